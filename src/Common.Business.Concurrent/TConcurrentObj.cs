using System.Collections.Generic;

namespace Quest.Tuning.Common.Business.Concurrent
{
    /// <summary>
    /// One entry of the concurrency table: the keys it works on ([GroupID], [GroupID, JobID], a null
    /// part matching any value), the action running on them and/or the scan status they are in.
    /// </summary>
    public partial class TConcurrentObj
    {
        public List<string> Keys;
        public object JobProcessing;
        public object Status;

        public TConcurrentObj(List<string> aKeys, object aJobProcessing, object aStatus = null)
        {
            Keys = aKeys;
            JobProcessing = aJobProcessing;
            Status = aStatus;
        }
    }

    /// <summary>
    /// A request to the concurrency table and, once ConcurrentManipulation has run, its own answer.
    /// </summary>
    public partial class TConcurrentSearchingObj
    {
        public TConcurrentObj ConcurrentObj;
        public ConcurrentAction Action;
        public ConcurrentSearchingRtn HitConcurrentRuleRtn = ConcurrentSearchingRtn.Available;

        public TConcurrentSearchingObj(TConcurrentObj aConcurrentObj, ConcurrentAction aAction)
        {
            ConcurrentObj = aConcurrentObj;
            Action = aAction;
        }
    }
}
