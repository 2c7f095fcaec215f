using System;
using System.IO;
using System.Reflection;

namespace Quest.Tuning.Common.Business
{
    /// <summary>
    /// Wraps a scan engine assembly (no COM here): FPathedEngine names the DLL, relative to the working directory or else
    /// beside the program; its public class QTScanLib.ScanEngine answers Execute(commandXml, reply) once per reply.
    /// </summary>
    public partial class TSQLTuningBaseCOMWrapper
    {
        protected string FPathedEngine;
        private Action<string, Action<string>> FExecute;
        private readonly object FLoadLock = new object();

        public TSQLTuningBaseCOMWrapper()
        {
        }

        /// <summary>
        /// Runs one command on the calling thread; aReply gets each reply in order. The engine is loaded on first use.
        /// </summary>
        public void Execute(string aCommandXml, Action<string> aReply)
        {
            lock (FLoadLock)
            {
                if (FExecute == null)
                {
                    string lPath = FPathedEngine.Replace('\\', Path.DirectorySeparatorChar);
                    if (!File.Exists(lPath))
                    {
                        lPath = Path.Combine(Path.GetDirectoryName(typeof(TSQLTuningBaseCOMWrapper).Assembly.Location), Path.GetFileName(lPath));
                    }
                    object lEngine = Activator.CreateInstance(Assembly.LoadFrom(lPath).GetType("QTScanLib.ScanEngine", true));
                    FExecute = (Action<string, Action<string>>)Delegate.CreateDelegate(typeof(Action<string, Action<string>>), lEngine, "Execute");
                }
            }
            FExecute(aCommandXml, aReply);
        }
    }

    /// <summary>
    /// The engine wrapper of the WinForms modules.
    /// </summary>
    public partial class TWinSQLTuningBaseCOMWrapper : TSQLTuningBaseCOMWrapper
    {
    }
}
