using System;
using System.Threading;
using CaltaFen.Framework.Cache;
using Xunit;

namespace CaltaFen.Framework.Tests
{
    public class CacheTests
    {
        [Fact]
        public void ExpiredItemGoesToItsHandlerOnABackgroundThread()
        {
            // The cleanup thread hands an expired item to its handler; being a background thread,
            // it does not keep a program alive after Main returns.
            var expired = new ManualResetEvent(false);
            object value = null;
            bool background = false;
            CacheMgr.Add("tests.expiring", "v1", DateTime.Now, TimeSpan.FromMilliseconds(10), e =>
            {
                value = e.Value;
                background = Thread.CurrentThread.IsBackground;
                expired.Set();
            });
            Assert.True(expired.WaitOne(10000));
            Assert.Equal("v1", value);
            Assert.True(background);
            Assert.Null(CacheMgr.Get("tests.expiring"));
        }

        [Fact]
        public void GetIsNotHeldOffByTheSweepWhileTheCacheHoldsAnItem()
        {
            var cache = new Cache.Cache();
            cache.Add("kept", "v", DateTime.Now, TimeSpan.FromMinutes(10));
            var watch = new System.Diagnostics.Stopwatch();
            for (int i = 0; i < 20; i++)
            {
                Thread.Sleep(15);
                watch.Start();
                Assert.Equal("v", cache.Get("kept"));
                watch.Stop();
            }
            // The sweep runs every 50 ms; a Get must not wait out its pause.
            Assert.True(watch.ElapsedMilliseconds < 1000, watch.ElapsedMilliseconds + " ms");
        }
    }
}
