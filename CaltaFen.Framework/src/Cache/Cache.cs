/*
 * Holds keyed values for a time window and drops them once their end time passes. Callers add
 * entries with a start and an end, or a start and a length, then read, update or remove them by
 * key, each call working under a lock on the one dictionary. A background thread started in the
 * constructor sweeps that dictionary every 50 ms, invokes an expired entry's handler, closes the
 * value if it is a Stream and removes it. While the dictionary is empty the thread waits on an
 * event that Add sets. Reading or updating an entry restarts its window from now with the same
 * length.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace CaltaFen.Framework.Cache
{
    /// <summary>
    /// 一个缓存系统
    /// </summary>
    public class Cache
    {
        private readonly Dictionary<string, CacheItem> _fileCaches; //文件缓存容器
        private readonly Thread _thread; //多线程接口申明
        private readonly AutoResetEvent _asyncWaiter; //在一个线程等待一个事件发生

        public int Count
        {
            get { return _fileCaches.Count; }
        }

        public object Add(string key, object value, DateTime startTime, DateTime endTime)
        {
            return Add(key, value, startTime, endTime, null);
        }

        public object Add(string key, object value, DateTime startTime, DateTime endTime, CacheDisposeEventHandler handler)
        {
            object result;
            // Empty or reversed windows are refused with a null return and nothing is stored.
            if (startTime >= endTime)
            {
                return null;
            }
            lock (_fileCaches)
            {
                var item = new CacheItem
                {
                    Value = value,
                    StartTime = startTime,
                    EndTime = endTime,
                    Handler = handler
                };
                // Dictionary.Add throws ArgumentException when the key is already present, so a
                // key must be removed before it is added again.
                _fileCaches.Add(key, item);
                // Wakes the sweeper if it is waiting on an empty dictionary.
                _asyncWaiter.Set();
                result = value;

            }
            return result;
        }

        public object Add(string key, object value, DateTime startTime, TimeSpan timeSpan)
        {
            return Add(key, value, startTime, timeSpan, null);
        }

        /// <summary>
        /// 从某个时间开始,有效期为timeSpan的这段时间内缓存项有效
        /// </summary>
        /// <param name="key">关键字</param>
        /// <param name="value">值</param>
        /// <param name="startTime">有效期起始时间</param>
        /// <param name="timeSpan">当前时间起的有效期时间段</param>
        /// <returns>返回添加的值</returns>
        public object Add(string key, object value, DateTime startTime, TimeSpan timeSpan,
                                 CacheDisposeEventHandler handler)
        {
            object result;
            // Only a zero length is refused here; EndTime is startTime plus the span, e.g. 10:00
            // plus 2 minutes gives 10:02.
            if (timeSpan.Equals(TimeSpan.Zero)) //0长的有效期
            {
                return null;
            }
            lock (_fileCaches)
            {
                var item = new CacheItem
                {
                    Value = value,
                    StartTime = startTime,
                    EndTime = startTime.Add(timeSpan),
                    Handler = handler
                };
                _fileCaches.Add(key, item);
                _asyncWaiter.Set();
                result = value;
            }
            return result;
        }

        public Cache()
        {
            _fileCaches = new Dictionary<string, CacheItem>();
            _asyncWaiter = new AutoResetEvent(false);
            // As a background thread it does not keep the process alive; it loops for the life of
            // the cache.
            _thread = new Thread(TimeRecord) { IsBackground = true };
            _thread.Start();
        }

        private void TimeRecord() //缓存项回收
        {
            while (true)
            {
                if (_fileCaches.Count > 0)
                {
                    lock (_fileCaches)
                    {
                        // Walks from the last index down so that removing an entry does not shift
                        // the ones not yet checked; keys and values are read at the same index,
                        // relying on the dictionary listing both in the same order.
                        for (int i = _fileCaches.Count - 1; i >= 0; i--)
                        {
                            string key = _fileCaches.Keys.ElementAt(i);
                            CacheItem fileCache = _fileCaches.Values.ElementAt(i);
                            // Only EndTime decides expiry; StartTime serves to measure the window
                            // length for Get and Update.
                            if (DateTime.Now.CompareTo(fileCache.EndTime) >= 0) //缓存项的结束时间小于当前时间,开始回收
                            {
                                // The handler runs on the sweeper thread while the lock is held,
                                // and before a Stream value is closed, so it still sees the stream
                                // open.
                                if (fileCache.Handler != null)
                                {
                                    fileCache.Handler(new CacheDisposeArgs { Key = key, Value = fileCache.Value });
                                }
                                //处理回收资源
                                if (fileCache.Value is System.IO.Stream)
                                {
                                    ((System.IO.Stream)fileCache.Value).Close();
                                }
                                _fileCaches.Remove(key); //移除缓存项
                            }
                        }
                    }
                    // The pause between sweeps is taken outside the lock, so Add, Get and Update
                    // are not held off by it.
                    Thread.Sleep(50);
                }
                else
                {
                    _asyncWaiter.WaitOne();
                    Thread.Sleep(50);
                }
            }
            // ReSharper disable FunctionNeverReturns
        }

        /// <summary>
        /// 更新缓存项原有期限不变
        /// </summary>
        /// <param name="key"></param>
        /// <param name="value"></param>
        public void Update(string key, object value) //根据key来修改缓存项value值
        {
            lock (_fileCaches)
            {
                if (_fileCaches.ContainsKey(key))
                {
                    _fileCaches[key].Value = value;
                    // Keeps the window length and restarts it from now: start 10:00, end 10:05,
                    // updated at 10:03 gives start 10:03, end 10:08. EndTime is set first because
                    // it reads the old StartTime, and a missing key is ignored, not added.
                    _fileCaches[key].EndTime = DateTime.Now + (_fileCaches[key].EndTime - _fileCaches[key].StartTime);
                    _fileCaches[key].StartTime = DateTime.Now;
                }
            }
        }

        public void Update(string key, object value, DateTime startTime, DateTime endTime)
        {
            lock (_fileCaches)
            {
                // A missing key, or a window that does not end after it starts, leaves the entry
                // unchanged.
                if (_fileCaches.ContainsKey(key) && endTime.CompareTo(startTime) > 0)
                {
                    _fileCaches[key].Value = value;
                    _fileCaches[key].EndTime = endTime;
                    _fileCaches[key].StartTime = startTime;
                }
            }
        }

        public void Update(string key, object value, DateTime startTime, TimeSpan timeSpan)
        {
            lock (_fileCaches)
            {
                if (_fileCaches.ContainsKey(key) && !timeSpan.Equals(TimeSpan.Zero))
                {
                    _fileCaches[key].Value = value;
                    _fileCaches[key].EndTime = startTime.Add(timeSpan);
                    _fileCaches[key].StartTime = startTime;
                }
            }
        }

        public object this[string key]
        {
            get { return Get(key); }
            // Assigning through the indexer goes to Update, so it changes only existing keys and
            // never adds one.
            set { Update(key, value); }
        }

        public object Get(string key) //根据一个key来获取value值
        {
            lock (_fileCaches)
            {
                object value = null;
                if (_fileCaches.ContainsKey(key))
                {
                    var item = _fileCaches[key];
                    // Each read slides the window, so an entry read more often than its length
                    // never expires; StartTime is set after EndTime because the length is taken
                    // from the old values.
                    item.EndTime = DateTime.Now + (item.EndTime - item.StartTime);
                    item.StartTime = DateTime.Now;
                    value = item.Value;
                }
                return value;
            }
        }

        /// <summary>
        /// Takes the entry out without invoking its handler or closing a Stream value; the caller
        /// gets the value back to dispose of.
        /// </summary>
        public object Remove(string key) //根据一个key来移除value值
        {
            lock (_fileCaches)
            {
                object value = null;
                if (_fileCaches.ContainsKey(key))
                {
                    CacheItem item = _fileCaches[key];
                    value = item.Value;
                    _fileCaches.Remove(key);
                }
                return value;
            }
        }
    }

    /// <summary>
    /// 缓存项
    /// </summary>
    public class CacheItem
    {
        public object Value; //值
        public DateTime StartTime; //起始时间
        public DateTime EndTime; //结束时间
        /// <summary>
        /// Called with the key and value when the sweeper expires the item, not when Remove takes
        /// it out.
        /// </summary>
        public CacheDisposeEventHandler Handler;  //处理缓存项
    }

    public class CacheDisposeArgs
    {
        public string Key;
        public Object Value;
    }
}
