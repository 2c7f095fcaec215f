namespace Quest.Tuning.Common.Business
{
    /// <summary>
    /// One entry of a controller's dispatcher queues: a command with its context (a batch merged into one).
    /// </summary>
    public partial class ADispatcher
    {
        public object Command { get; internal set; }
        public object Context { get; internal set; }
        public TActionInDispatcher Action { get; set; }
        internal string[] ConnectionProfiles;
        internal int Queue;
        internal bool Immediately;
    }
}
