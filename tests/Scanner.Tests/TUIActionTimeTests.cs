/*
 * Checks that a newer request's timestamp replaces an older one for the same UI action, and that
 * only the newest can remove it.
 */
using System.Threading;
using Quest.Tuning.SQLSvr.Scanner;
using Xunit;

namespace Scanner.Tests
{
    public class TUIActionTimeTests
    {
        [Fact]
        public void OnlyTheNewestRequestRemovesItsAction()
        {
            TUIActionTime lTimes = new TUIActionTime();
            long lOld = lTimes.AddAction(TScannerUIActions.SQLList_Request);
            // The pause makes the second timestamp differ from the first.
            Thread.Sleep(20);
            long lNew = lTimes.AddAction(TScannerUIActions.SQLList_Request);

            Assert.NotEqual(lOld, lNew);
            // Removing with the stale stamp fails and leaves the newer one in place.
            Assert.False(lTimes.RemoveAction(TScannerUIActions.SQLList_Request, lOld));
            Assert.Equal(lNew, lTimes.GetActionTimeStamp(TScannerUIActions.SQLList_Request));
            Assert.True(lTimes.RemoveAction(TScannerUIActions.SQLList_Request, lNew));
            // -1 means no timestamp is recorded for the action.
            Assert.Equal(-1, lTimes.GetActionTimeStamp(TScannerUIActions.SQLList_Request));
        }
    }
}
