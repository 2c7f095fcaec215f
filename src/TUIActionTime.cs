/*
 * Records the latest tick timestamp for each UI action in two parallel lists that share indexes.
 * AddAction stamps an action and returns the stamp. RemoveAction drops the action only when given
 * that same stamp, so a caller holding an older stamp leaves a re-stamped action in place.
 * ClearAction drops it regardless of stamp.
 */
using System;
using System.Collections.Generic;

namespace Quest.Tuning.SQLSvr.Scanner
{
    public class TUIActionTime
    {
        // private members
        private List<TScannerUIActions> FUIActions;
        /// <summary>
        /// Kept index-aligned with FUIActions, since every add and remove changes both lists
        /// together.
        /// </summary>
        private List<long> FTimeStamp;

        public TUIActionTime()
        {
            FUIActions = new List<TScannerUIActions>();
            FTimeStamp = new List<long>();
        }

        public long AddAction(TScannerUIActions aAction)
        {
            int lIndex = FUIActions.IndexOf(aAction);
            if (lIndex >= 0)
            {
                // Adding an action that is already listed overwrites its stamp, so any earlier
                // stamp no longer matches in RemoveAction.
                FTimeStamp[lIndex] = DateTime.Now.Ticks;
            }
            else
            {
                FUIActions.Add(aAction);
                FTimeStamp.Add(DateTime.Now.Ticks);
                lIndex = FUIActions.IndexOf(aAction);
            }
            return FTimeStamp[lIndex];
        }

        public bool RemoveAction(TScannerUIActions aAction, long aTimestamp)
        {
            // will only remove an action if it's there and has the correct timestamp
            int lIndex = FUIActions.IndexOf(aAction);
            if (lIndex >= 0)
            {
                if (FTimeStamp[lIndex] == aTimestamp)
                {
                    FUIActions.RemoveAt(lIndex);
                    FTimeStamp.RemoveAt(lIndex);
                    return true;
                }
            }
            return false;
        }

        public void ClearAction(TScannerUIActions aAction)
        {
            // will just remove the action regardless of timestamps
            int lIndex = FUIActions.IndexOf(aAction);
            if (lIndex >= 0)
            {
                FUIActions.RemoveAt(lIndex);
                FTimeStamp.RemoveAt(lIndex);
            }
        }

        public long GetActionTimeStamp(TScannerUIActions aAction)
        {
            // will find an action and return the timestamp
            int lIndex = FUIActions.IndexOf(aAction);
            if (lIndex >= 0)
            {
                return FTimeStamp[lIndex];
            }
            else
            {
                // -1 cannot be a real stamp, because DateTime.Now ticks are never negative.
                return -1;  // that action isn't in our list
            }
        }
    }
}
