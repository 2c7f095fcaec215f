namespace Quest.Tuning.Common
{
    /// <summary>
    /// An action with the id of the panel that asked for it, so the replies go back to that panel.
    /// </summary>
    public partial class TCommandWithCallerID
    {
        private object FActionCommand;
        private object FUserControlID;

        public TCommandWithCallerID(object aActionCommand, object aUserControlID)
        {
            FActionCommand = aActionCommand;
            FUserControlID = aUserControlID;
        }

        public object ActionCommand
        {
            get { return FActionCommand; }
        }

        public object UserControlID
        {
            get { return FUserControlID; }
        }

        public override string ToString()
        {
            return FActionCommand + "@" + FUserControlID;
        }
    }
}
