using System.Collections.Generic;

namespace Quest.Tuning.Common.Business
{
    /// <summary>
    /// The plan views' preferences: views that show plan costs register here for a change of those preferences.
    /// </summary>
    public static partial class TExplainPlan
    {
        public delegate void PrefUpdate();

        private static readonly List<PrefUpdate> FHandles = new List<PrefUpdate>();

        public static void AddPrefUpdateHandle(PrefUpdate aHandle)
        {
            lock (FHandles)
            {
                FHandles.Add(aHandle);
            }
        }
    }
}
