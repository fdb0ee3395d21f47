/*
 * Tests for dbAcc's address queue, its update rows and its stored encodings. xUnit builds a new
 * instance for each Fact, so the constructor gives every test its own database copy and default
 * settings. Each test calls the dbAcc methods in the order a download run would use them. It then
 * asserts the counts and finish flags after each step.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Xunit;

namespace CWS.Tests
{
    /// <summary>
    /// 下载数据库：dbAcc 经 OleDb 替代品写入模板的副本。
    /// </summary>
    public class dbAccTests
    {
        /// <summary>
        /// Lies under the host and path of the root given to freshRun.
        /// </summary>
        const string a = "http://host/site/a.htm";

        public dbAccTests()
        {
            testSupport.freshRun("http://host/site/index.htm");
        }

        [Fact]
        public void addressQueuedOnceHandedOutOnceAndFinished()
        {
            dbAcc.addNew(a, "");
            int all = cwsConfig.cwsAllUrlCount;
            // Adding the same address again, or one on another host, must leave the total count
            // unchanged and the table holding just the one row.
            dbAcc.addNew(a, "");
            dbAcc.addNew("http://other/a.htm", "");
            Assert.Equal(all, cwsConfig.cwsAllUrlCount);
            Assert.Equal(1, dbAcc.getAllCount());

            string url = "";
            Assert.True(dbAcc.getNextURL(ref url));
            Assert.Equal(a, url);
            // A handed-out address is not handed out again while it is still open.
            Assert.False(dbAcc.getNextURL(ref url));
            // Handing out alone does not count as finished; only finishRes closes the address.
            Assert.False(dbAcc.IsAllURLFinish());
            dbAcc.finishRes(a);
            Assert.True(dbAcc.IsAllURLFinish());
            Assert.Equal(1, dbAcc.getFinishCount());
            Assert.True(dbAcc.IsValidSource(a));
        }

        [Fact]
        public void stalledAddressGivenBackAfterWaitTimeThenDropped()
        {
            // This test runs with a limit of 1. The first reset comes within the one-minute
            // default waitTime, so nothing is given back.
            cwsConfig.failureLimit = 1;
            dbAcc.addNew(a, "");
            string url = "";
            dbAcc.getNextURL(ref url);
            dbAcc.resetTimeoutUrl();
            Assert.False(dbAcc.getNextURL(ref url));

            cwsConfig.waitTime = TimeSpan.Zero;
            // Sleeping just over a second makes the hand-out time strictly older than now, so a
            // zero waitTime counts it as stalled.
            Thread.Sleep(1100);
            dbAcc.resetTimeoutUrl();
            Assert.True(dbAcc.getNextURL(ref url));
            Thread.Sleep(1100);
            // The second stall passes failureLimit 1, so the address is dropped instead of queued,
            // and the run counts as finished.
            dbAcc.resetTimeoutUrl();
            Assert.False(dbAcc.getNextURL(ref url));
            Assert.True(dbAcc.IsAllURLFinish());
        }

        [Fact]
        public void failedFetchRetriedUntilFailureLimit()
        {
            cwsConfig.failureLimit = 1;
            dbAcc.addNew(a, "");
            string url = "";
            Assert.True(dbAcc.getNextURL(ref url));
            // With a limit of 1, the first failure queues the address again and the second drops
            // it, so it is tried twice in all.
            dbAcc.seturlViewFailure(a);
            Assert.True(dbAcc.getNextURL(ref url));
            dbAcc.seturlViewFailure(a);
            Assert.False(dbAcc.getNextURL(ref url));
            Assert.True(dbAcc.IsAllURLFinish());
        }

        [Fact]
        public void updateRowsHandedOutBySourceAndClosed()
        {
            dbAcc.AddNewUpdatefile(a, "http://host/site/x.htm", 10, 20);
            dbAcc.AddNewUpdatefile("http://host/site/b.htm", "http://host/site/x.htm", 5, 9);
            dbAcc.AddNewUpdatefile(a, "http://host/site/y.htm", 30, 40);
            // Three rows but only two distinct sources, so the count is per source.
            Assert.Equal(2, dbAcc.getAllUpdateFile());
            Assert.False(dbAcc.IsAllFilesUpdated());

            string source = "";
            List<UrlClass> targets = new List<UrlClass>();
            // Source a comes first, with both of its rows in the order they were added.
            Assert.True(dbAcc.getNextUpdateFile(ref source, ref targets));
            Assert.Equal(a, source);
            Assert.Equal(2, targets.Count);
            Assert.Equal("http://host/site/y.htm", targets[1].url);
            Assert.Equal(30, targets[1].startpoint);
            Assert.Equal(40, targets[1].endpoint);
            dbAcc.finishUpdate(source);

            // The list goes in by ref, so clearing it keeps the next count to this call's rows.
            targets.Clear();
            Assert.True(dbAcc.getNextUpdateFile(ref source, ref targets));
            Assert.Equal("http://host/site/b.htm", source);
            Assert.Single(targets);
            Assert.False(dbAcc.IsAllFilesUpdated());
            // An invalid source is closed like a finished one, which leaves no update work.
            dbAcc.setInvalidDownFile(source);
            Assert.True(dbAcc.IsAllFilesUpdated());
            Assert.Equal(0, dbAcc.getLeftUpdateFile());
            Assert.False(dbAcc.getNextUpdateFile(ref source, ref targets));
        }

        [Fact]
        public void encodingFallsBackToParentThenUtf8()
        {
            dbAcc.addNew(a, "gb2312");
            dbAcc.addNew("http://host/site/b.htm", "");
            Assert.Equal("gb2312", dbAcc.getMyEncording(a));
            // The test name says a blank encoding falls back to the parent and then to utf-8.
            Assert.Equal("gb2312", dbAcc.getParentEncording(a));
            dbAcc.setMyEncording(a, "big5");
            Assert.Equal("big5", dbAcc.getMyEncording(a));
            Assert.Equal("utf-8", dbAcc.getMyEncording("http://host/site/b.htm"));
            // An address not in the table gets an empty string rather than utf-8.
            Assert.Equal("", dbAcc.getMyEncording("http://host/site/none.htm"));
        }
    }
}
