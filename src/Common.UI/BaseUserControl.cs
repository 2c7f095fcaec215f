using System.Collections.Generic;
using System.Windows.Forms;
using Quest.Tuning.Common.Business.Concurrent;

namespace Quest.Tuning.Common
{
    /// <summary>
    /// A synchronous or queued entry point of a controller, as the UI calls it.
    /// </summary>
    public delegate object TExecuteInController(object aCommand, object aMessage);

    /// <summary>
    /// The workspace of a module: the registry of its panels by id, the router of commands to them,
    /// the links to the controller's entry points and the concurrency table the panels consult.
    /// </summary>
    public partial class BaseUserControl : UserControl
    {
        private readonly Dictionary<object, Control> FUserControls = new Dictionary<object, Control>();
        private readonly TConcurrentManager FConcurrentManager;
        private readonly TMessageLocation FMessageLocation;

        /// <summary>The controller's synchronous entry point (a bare action); null until linked.</summary>
        public TExecuteInController ExecuteInController;
        /// <summary>The controller's queued entry point (a TCommandWithCallerID); null until linked.</summary>
        public TExecuteInController ExecuteInController_Dispatcher;

        public BaseUserControl(TMessageLocation aMessageLocation)
        {
            FMessageLocation = aMessageLocation;
            FConcurrentManager = new TConcurrentManager(ConcurrentStatusShouldCompleted);
        }

        /// <summary>
        /// The callback handed to the controller. A command with a caller id goes to that panel.
        /// </summary>
        public virtual object ExecuteInUI(object aObject, object bObject)
        {
            TCommandWithCallerID lCommand = aObject as TCommandWithCallerID;
            return lCommand == null ? null : ExecuteInUIToUserControl(lCommand, bObject);
        }

        /// <summary>
        /// Registers a control under its id. A panel gets this workspace as its base and remembers
        /// its id as the caller id of its queued requests.
        /// </summary>
        public void AddUserControlToBase(object aUserControlID, Control aUserControl)
        {
            BaseUserControlMidLvl lPanel = aUserControl as BaseUserControlMidLvl;
            if (lPanel != null)
            {
                lPanel.BaseUserControlObj = this;
                lPanel.UserControlID = aUserControlID;
            }
            lock (FUserControls)
                FUserControls[aUserControlID] = aUserControl;
        }

        /// <summary>
        /// Hands the command's action to the control registered under its caller id and returns its
        /// answer; null when nothing is registered under that id.
        /// </summary>
        public object ExecuteInUIToUserControl(TCommandWithCallerID aCommand, object aObject)
        {
            Control lControl;
            lock (FUserControls)
                FUserControls.TryGetValue(aCommand.UserControlID, out lControl);
            if (lControl is BaseUserControlMidLvl)
                return ((BaseUserControlMidLvl)lControl).ExecuteInUIFromUserControl(aCommand.ActionCommand, aObject);
            if (lControl is BaseUserControl)
                return ((BaseUserControl)lControl).ExecuteInUI(aCommand.ActionCommand, aObject);
            return null;
        }

        #region Concurrency
        /// <summary>
        /// Adds the rule of a main action: the sub-actions it must not overlap with on related keys
        /// and the statuses of related keys under which it does nothing. aParentStatus is the status
        /// a key starts with when the action is the first thing registered on it.
        /// </summary>
        public void AddConcurrentRule(object aMainAction, object aParentStatus, List<object> aSubActions, List<object> aDoNothingStatuses)
        {
            FConcurrentManager.AddRule(aMainAction, aParentStatus, aSubActions, aDoNothingStatuses);
        }

        /// <summary>
        /// Whether nothing runs any more under a status; a status under which work runs blocks the
        /// actions whose rule lists it.
        /// </summary>
        public virtual bool ConcurrentStatusShouldCompleted(object aStatus)
        {
            return true;
        }

        /// <summary>
        /// Runs the requests against the concurrency table; each request gets its own answer in
        /// HitConcurrentRuleRtn, the return value sums them up.
        /// </summary>
        public ConcurrentSearchingRtn ConcurrentManipulation(ref List<TConcurrentSearchingObj> aSearchingObjs)
        {
            return FConcurrentManager.Manipulate(aSearchingObjs);
        }
        #endregion
    }
}
