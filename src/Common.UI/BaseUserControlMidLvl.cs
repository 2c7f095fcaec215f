using System.Collections.Generic;
using System.Windows.Forms;
using Quest.Tuning.Common.Business.Concurrent;

namespace Quest.Tuning.Common
{
    /// <summary>
    /// A panel of a workspace: it is registered in the workspace under an id, receives the
    /// commands routed to that id and reaches the controller and the concurrency table through
    /// the workspace.
    /// </summary>
    public partial class BaseUserControlMidLvl : UserControl
    {
        public BaseUserControl BaseUserControlObj { get; set; }

        /// <summary>The id the panel is registered under; the caller id of its queued requests.</summary>
        public object UserControlID { get; set; }

        public virtual object ExecuteInUIFromUserControl(object aAction, object aObject)
        {
            return null;
        }

        public void AddUserControlToBase(object aUserControlID, BaseUserControlMidLvl aUserControl)
        {
            BaseUserControlObj.AddUserControlToBase(aUserControlID, aUserControl);
        }

        /// <summary>The controller's synchronous entry point; null while the workspace is not linked.</summary>
        public TExecuteInController ExecuteInController
        {
            get { return BaseUserControlObj == null ? null : BaseUserControlObj.ExecuteInController; }
        }

        /// <summary>
        /// Queues the action at the controller with this panel's id, so the replies come back here.
        /// </summary>
        public object ExecuteInController_Dispatcher(object aAction, object aObject)
        {
            return BaseUserControlObj.ExecuteInController_Dispatcher(new TCommandWithCallerID(aAction, UserControlID), aObject);
        }

        public ConcurrentSearchingRtn ConcurrentManipulation(ref List<TConcurrentSearchingObj> aSearchingObjs)
        {
            return BaseUserControlObj.ConcurrentManipulation(ref aSearchingObjs);
        }
    }
}
