/*
 * Writes log messages as single lines appended to Scanner.log in the data folder; SendLog does all
 * writing, and the other senders only build text for it.
 */
using System;
using System.IO;
using System.Threading;
using Quest.Tuning.Common;

namespace Quest.Tuning.Common.Business.DebugLog
{
    public enum LogCategory
    {
        Scanner,
        Custom1
    }

    /// <summary>
    /// The program's log: one line per message, appended to Scanner.log in the data folder.
    /// </summary>
    public static partial class TBaseLogMessage
    {
        /// <summary>
        /// Serializes appends from this process's threads, so two lines are never written at once.
        /// </summary>
        private static readonly object FLock = new object();

        public static void SendLog(LogCategory aCategory, string aMessage)
        {
            // An IOException drops the message instead of reaching the caller; any other exception
            // still propagates.
            try
            {
                lock (FLock)
                {
                    // Each line reads: converted time, [managed thread id], category name, colon,
                    // message.
                    File.AppendAllText(Path.Combine(TCommon.DataFolder, "Scanner.log"), String.Format("{0} [{1}] {2}: {3}{4}",
                        TCommon.DateTimeToStrWithConversion(DateTime.Now), Thread.CurrentThread.ManagedThreadId, aCategory, aMessage, Environment.NewLine));
                }
            }
            catch (IOException)
            {
            }
        }

        public static void SendException(LogCategory aCategory, Exception aException)
        {
            SendLog(aCategory, aException.ToString());
        }
    }
}
