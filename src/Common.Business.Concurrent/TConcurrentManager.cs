using System;
using System.Collections.Generic;

namespace Quest.Tuning.Common.Business.Concurrent
{
    /// <summary>
    /// The concurrency table of a workspace. A rule, per main action, names the sub-actions that
    /// must not run on a related key (the same key, a key above or below it) and the scan statuses
    /// of related keys under which the main action does nothing. Requests register, check and
    /// remove running actions and keep the last scan status of each key.
    /// </summary>
    public partial class TConcurrentManager
    {
        class TRule
        {
            public object ParentStatus;
            public List<object> SubActions;
            public List<object> DoNothingStatuses;
        }

        readonly Dictionary<object, TRule> FRules = new Dictionary<object, TRule>();
        readonly List<TConcurrentObj> FRunning = new List<TConcurrentObj>();
        readonly List<TConcurrentObj> FStatuses = new List<TConcurrentObj>();
        readonly Func<object, bool> FStatusCompleted;
        readonly object FLock = new object();

        /// <param name="aStatusCompleted">true for a status under which nothing is running any more</param>
        public TConcurrentManager(Func<object, bool> aStatusCompleted)
        {
            FStatusCompleted = aStatusCompleted;
        }

        public void AddRule(object aMainAction, object aParentStatus, List<object> aSubActions, List<object> aDoNothingStatuses)
        {
            lock (FLock)
                FRules[aMainAction] = new TRule { ParentStatus = aParentStatus, SubActions = aSubActions ?? new List<object>(), DoNothingStatuses = aDoNothingStatuses ?? new List<object>() };
        }

        public ConcurrentSearchingRtn Manipulate(List<TConcurrentSearchingObj> aList)
        {
            ConcurrentSearchingRtn lResult = ConcurrentSearchingRtn.Available;
            lock (FLock)
            {
                List<TConcurrentSearchingObj> lRegister = new List<TConcurrentSearchingObj>();
                foreach (TConcurrentSearchingObj lObj in aList)
                {
                    TConcurrentObj lEntry = lObj.ConcurrentObj;
                    switch (lObj.Action)
                    {
                        case ConcurrentAction.AddActionToConcurrent:
                            lObj.HitConcurrentRuleRtn = RunningCount(lEntry) > 0 ? ConcurrentSearchingRtn.HitActionRule
                                : FRunning.Exists(r => Equals(r.JobProcessing, lEntry.JobProcessing) && SameKeys(r.Keys, lEntry.Keys)) ? ConcurrentSearchingRtn.ActionIdenticalToActionInfo
                                : ConcurrentSearchingRtn.Available;
                            if (lObj.HitConcurrentRuleRtn == ConcurrentSearchingRtn.Available)
                                lRegister.Add(lObj);
                            break;
                        case ConcurrentAction.Execute:
                        case ConcurrentAction.Update:
                            lObj.HitConcurrentRuleRtn = RunningCount(lEntry) > 0 ? ConcurrentSearchingRtn.HitActionRule : ConcurrentSearchingRtn.Available;
                            if (lObj.Action == ConcurrentAction.Update && lEntry.Status != null && lObj.HitConcurrentRuleRtn == ConcurrentSearchingRtn.Available)
                                StoreStatus(lEntry.Keys, lEntry.Status);
                            break;
                        case ConcurrentAction.RemoveActionFromConcurrent:
                            FRunning.RemoveAll(r => Equals(r.JobProcessing, lEntry.JobProcessing) && SameKeys(r.Keys, lEntry.Keys));
                            lObj.HitConcurrentRuleRtn = ConcurrentSearchingRtn.Available;
                            break;
                        case ConcurrentAction.UpdateJobStatus:
                        case ConcurrentAction.updateOneAction:
                            TConcurrentObj lKnown = FStatuses.Find(s => SameKeys(s.Keys, lEntry.Keys));
                            if (lKnown == null)
                                // An unknown key is worth recording only while something runs under it.
                                lObj.HitConcurrentRuleRtn = lObj.Action == ConcurrentAction.updateOneAction || FStatusCompleted(lEntry.Status)
                                    ? ConcurrentSearchingRtn.JobkeyNotFound : ConcurrentSearchingRtn.Available;
                            else if (Equals(lKnown.Status, lEntry.Status))
                                lObj.HitConcurrentRuleRtn = ConcurrentSearchingRtn.StatusWontChange;
                            else
                            {
                                lObj.HitConcurrentRuleRtn = ConcurrentSearchingRtn.Available;
                                if (lObj.Action == ConcurrentAction.updateOneAction)
                                    lKnown.Status = lEntry.Status;
                            }
                            break;
                    }
                    if (lObj.HitConcurrentRuleRtn == ConcurrentSearchingRtn.HitActionRule)
                        lResult = ConcurrentSearchingRtn.HitActionRule;
                    else if (lObj.HitConcurrentRuleRtn != ConcurrentSearchingRtn.Available && lResult == ConcurrentSearchingRtn.Available)
                        lResult = lObj.HitConcurrentRuleRtn == ConcurrentSearchingRtn.ActionIdenticalToActionInfo ? ConcurrentSearchingRtn.ActionAutoRemove : lObj.HitConcurrentRuleRtn;
                }
                // A batch registers all or nothing: one refused key refuses the whole action.
                if (lResult != ConcurrentSearchingRtn.HitActionRule)
                    foreach (TConcurrentSearchingObj lObj in lRegister)
                    {
                        TConcurrentObj lEntry = lObj.ConcurrentObj;
                        FRunning.Add(new TConcurrentObj(new List<string>(lEntry.Keys), lEntry.JobProcessing));
                        TRule lRule;
                        if (FRules.TryGetValue(lEntry.JobProcessing, out lRule) && lRule.ParentStatus != null && !FStatuses.Exists(s => SameKeys(s.Keys, lEntry.Keys)))
                            FStatuses.Add(new TConcurrentObj(new List<string>(lEntry.Keys), null, lRule.ParentStatus));
                    }
            }
            return lResult;
        }

        /// <summary>
        /// Counts what, under the rule of the entry's action, is running on keys related to its
        /// keys: registered sub-actions, and statuses from the do-nothing list that are not
        /// completed yet. An action without a rule clashes with nothing.
        /// </summary>
        int RunningCount(TConcurrentObj aEntry)
        {
            TRule lRule;
            if (aEntry.JobProcessing == null || !FRules.TryGetValue(aEntry.JobProcessing, out lRule))
                return 0;
            int lCount = 0;
            foreach (TConcurrentObj lRunning in FRunning)
                if (Related(lRunning.Keys, aEntry.Keys) && lRule.SubActions.Contains(lRunning.JobProcessing)
                    && !(Equals(lRunning.JobProcessing, aEntry.JobProcessing) && SameKeys(lRunning.Keys, aEntry.Keys)))
                    lCount++;
            foreach (TConcurrentObj lStatus in FStatuses)
                if (Related(lStatus.Keys, aEntry.Keys) && lRule.DoNothingStatuses.Contains(lStatus.Status) && !FStatusCompleted(lStatus.Status))
                    lCount++;
            return lCount;
        }

        void StoreStatus(List<string> aKeys, object aStatus)
        {
            TConcurrentObj lKnown = FStatuses.Find(s => SameKeys(s.Keys, aKeys));
            if (lKnown != null)
                lKnown.Status = aStatus;
            else
                FStatuses.Add(new TConcurrentObj(new List<string>(aKeys), null, aStatus));
        }

        static bool SameKeys(List<string> aKeys, List<string> bKeys)
        {
            if (aKeys.Count != bKeys.Count)
                return false;
            for (int i = 0; i < aKeys.Count; i++)
                if (aKeys[i] != bKeys[i])
                    return false;
            return true;
        }

        /// <summary>Keys are related when they agree on their common length; a null part matches anything.</summary>
        static bool Related(List<string> aKeys, List<string> bKeys)
        {
            for (int i = 0; i < Math.Min(aKeys.Count, bKeys.Count); i++)
                if (aKeys[i] != null && bKeys[i] != null && aKeys[i] != bKeys[i])
                    return false;
            return true;
        }
    }
}
