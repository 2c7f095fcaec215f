using Quest.Tuning.Common;

namespace Quest.Tuning.Common.Util
{
    public static partial class TCommandExtension
    {
        /// <summary>
        /// The action of a command, whether it is wrapped in a TCommandWithCallerID or given bare.
        /// </summary>
        public static T ExtractCommand<T>(this object aCommand)
        {
            TCommandWithCallerID lCommand = aCommand as TCommandWithCallerID;
            return (T)(lCommand != null ? lCommand.ActionCommand : aCommand);
        }
    }
}
