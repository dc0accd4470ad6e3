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
    }
}
