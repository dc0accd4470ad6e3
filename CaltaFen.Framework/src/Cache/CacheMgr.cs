/*
 * Gives the whole process one static Cache, and with it one sweeper thread, behind static calls.
 * Adds default to a window starting now and lasting two minutes. Empty or reversed windows are
 * dropped here before they reach the cache, and Remove also closes a removed Stream, which
 * Cache.Remove leaves open.
 */
using System;

namespace CaltaFen.Framework.Cache
{
    public class CacheMgr
    {
        private static readonly Cache cache = new Cache();

        public static void Add(string key, Object value)
        {
            Add(key, value, null);
        }

        public static void Add(string key, Object value, CacheDisposeEventHandler handler)
        {
            // E.g. added at 10:00 with no span, the entry expires at 10:02 unless a Get or Update
            // restarts its window.
            Add(key, value, DateTime.Now, new TimeSpan(0, 2, 0), handler);
        }

        public static void Add(string key, Object value, TimeSpan timeSpan)
        {
            Add(key, value, DateTime.Now, timeSpan);
        }

        public static void Add(string key, Object value, DateTime startTime, DateTime endTime)
        {
            Add(key, value, startTime, endTime, null);
        }

        public static void Add(string key, Object value, DateTime startTime, DateTime endTime, CacheDisposeEventHandler handler)
        {
            if (startTime >= endTime)
            {
                return;
            }
            // A key already present makes Cache.Add throw, and that exception reaches the caller.
            cache.Add(key, value, startTime, endTime, handler);
        }

        public static void Add(string key, Object value, DateTime startTime, TimeSpan timeSpan)
        {
            Add(key, value, startTime, timeSpan,null);
        }

        public static void Add(string key, Object value, DateTime startTime, TimeSpan timeSpan,
                               CacheDisposeEventHandler handler)
        {
            if (timeSpan.Equals(TimeSpan.Zero))
            {
                return;
            }
            cache.Add(key, value, startTime, timeSpan, handler);
        }

        public static void Remove(string key)
        {
            var removedValue = cache.Remove(key);
            // The cache hands back the removed value without disposing it, so streams are closed
            // here.
            if (removedValue is System.IO.Stream)
            {
                ((System.IO.Stream)removedValue).Close();
            }
        }

        public static void Update(string key, Object value)
        {
            cache.Update(key, value);
        }

        public static void Update(string key, Object value, TimeSpan timeSpan)
        {
            // The new window starts now, e.g. a span of 5 minutes given at 10:03 ends at 10:08.
            Update(key, value, DateTime.Now, timeSpan);
        }

        public static void Update(string key, Object value, DateTime startTime, DateTime endTime)
        {
            if (startTime >= endTime)
            {
                return;
            }
            cache.Update(key, value, startTime, endTime);
        }

        public static void Update(string key, Object value, DateTime startTime, TimeSpan timeSpan)
        {
            if (timeSpan.Equals(TimeSpan.Zero))
            {
                return;
            }
            cache.Update(key, value, startTime, timeSpan);
        }

        public static Object Get(string key)
        {
            // Reading also restarts the entry's window; a missing or already swept key gives null.
            return cache.Get(key);
        }
    }
}
