namespace Quest.Tuning.Common.Business.Concurrent
{
    /// <summary>
    /// What a request asks of the concurrency table, one value a purpose. The panels were written
    /// against several spellings, kept as second names of the purpose's value.
    /// </summary>
    public enum ConcurrentAction
    {
        /// <summary>Check the rule of the action and, when nothing clashes, register it as running.</summary>
        AddActionToConcurrent,
        SearchProcessing = AddActionToConcurrent, Single = AddActionToConcurrent, Add = AddActionToConcurrent,
        /// <summary>Check the rule of the action only.</summary>
        Execute,
        Search = Execute, HasKeyWithScheme = Execute,
        /// <summary>Check the rule of the action, if any, then store the status the request carries.</summary>
        Update,
        addOneAction = Update,
        /// <summary>Take a registered action out of the table.</summary>
        RemoveActionFromConcurrent,
        Remove = RemoveActionFromConcurrent, removeOneAction = RemoveActionFromConcurrent,
        /// <summary>Whether a status would change: JobkeyNotFound, StatusWontChange or Available.</summary>
        UpdateJobStatus,
        /// <summary>Change the status of a known key, else JobkeyNotFound.</summary>
        updateOneAction
    }

    /// <summary>Answers of the concurrency table, one value a purpose.</summary>
    public enum ConcurrentSearchingRtn
    {
        /// <summary>Nothing clashes: the action may run (and is registered when asked to be).</summary>
        Available = 0,
        /// <summary>A running sub-action or a do-nothing status under the key hits the rule.</summary>
        HitActionRule,
        /// <summary>Nothing clashes, but some keys already run this very action and were not added again.</summary>
        ActionAutoRemove,
        /// <summary>Per request: this key already runs this very action.</summary>
        ActionIdenticalToActionInfo,
        /// <summary>The key has no status in the table.</summary>
        JobkeyNotFound,
        /// <summary>The key already has this status.</summary>
        StatusWontChange,
        /// <summary>Set by callers when there is no key to ask about.</summary>
        isNoAction
    }
}
