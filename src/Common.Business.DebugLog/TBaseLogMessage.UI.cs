/*
 * Adds error and warning helpers to the program's log; each puts its level before the message and
 * hands it to SendLog.
 */
namespace Quest.Tuning.Common.Business.DebugLog
{
    public static partial class TBaseLogMessage
    {
        public static void SendError(LogCategory aCategory, string aMessage)
        {
            SendLog(aCategory, "Error: " + aMessage);
        }

        public static void SendWarning(LogCategory aCategory, string aMessage)
        {
            SendLog(aCategory, "Warning: " + aMessage);
        }
    }
}
