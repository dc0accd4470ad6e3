/*
 * Keeps a debugging record of DAO activity. For each key string it holds a stack of entries, each
 * with an optional title, a timestamp and a text dump of the call stack at the moment of writing.
 * All entries live in one static dictionary guarded by lockobj. The static constructor turns
 * tracing on when the DAOFullTrace appSetting reads true, and StartTrace and StopTrace switch the
 * _isTracing flag at run time. TraceWrite pushes an entry, TraceRemove pops the newest, TraceClear
 * empties a key's stack and RemoveDaoStack drops the key; all four do nothing while tracing is
 * off, and GetActiveDAOStacks renders every key's entries as text.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;
using System.Configuration;
namespace CaltaFen.Library.DAO
{
    /// <summary>
    /// One recorded call; DateTime holds preformatted text, not a System.DateTime value.
    /// </summary>
    class InvokeInfo
    {
        public string Title { get; set; }
        public string DateTime { get; set; }
        public string DetailInfo { get; set; }
    }
    /// <summary>
    /// DAO 调用跟踪类
    /// </summary>
    public class DAOFullTrace
    {
        /// <summary>
        /// 当前dao的所有调用stack
        ///     [GUID,堆栈明细历史]
        /// </summary>
        private static Dictionary<string, Stack<InvokeInfo>> OpenedDaos = null;
        /// <summary>
        /// Single lock used for creating, reading and changing OpenedDaos, and for flipping
        /// _isTracing in StartTrace and StopTrace.
        /// </summary>
        private static object lockobj = new object();
        /// <summary>
        /// Only passed as the dictionary's initial capacity; nothing in this class limits how many
        /// keys the dictionary later holds.
        /// </summary>
        private static readonly int DictionaryMaxLength = 1000;//字典最大长度
        /// <summary>
        /// Every write path checks this flag first, so while it is false the dictionary keeps
        /// whatever it already holds.
        /// </summary>
        private static Boolean _isTracing = false;

        /// <summary>
        /// Runs once, before the first use of any static member, so the config setting is read only
        /// once per AppDomain; turning tracing on later needs a call to StartTrace.
        /// </summary>
        static DAOFullTrace()
        {
            if (IsTrace())
            {
                StartTrace();
            }
        }
        public static Boolean IsTracing
        {
            get
            {
                return _isTracing;
            }
        }
        public static void StartTrace()
        {
            // Double-checked creation: the outer test skips the lock once the dictionary exists
            // and tracing is on, and the inner test keeps two racing threads from both creating it.
            if (DAOFullTrace.OpenedDaos == null || !_isTracing)
            {
                lock (lockobj)
                {
                    if (DAOFullTrace.OpenedDaos == null)
                    {
                        DAOFullTrace.OpenedDaos = new Dictionary<string, Stack<InvokeInfo>>(DictionaryMaxLength);
                    }
                    // Set even when the dictionary already existed, so calling StartTrace after
                    // StopTrace resumes tracing with the earlier entries still present.
                    _isTracing = true;
                }
            }
        }
        private static Boolean IsTrace()
        {
            string fulltrace = ConfigurationManager.AppSettings["DAOFullTrace"];
            // A value of " TRUE " becomes "true" and enables tracing. A missing key leaves null,
            // and "true".Equals(null) is false, so tracing stays off.
            if (fulltrace != null)
                fulltrace = fulltrace.Trim().ToLower();
            return "true".Equals(fulltrace);
        }
        /// <summary>
        /// 关闭dao堆栈跟踪
        /// </summary>
        public static void StopTrace()
        {
            lock (lockobj)
            {
                // Only the flag changes; stored stacks remain, and GetActiveDAOStacks, which
                // ignores the flag, still reports them.
                _isTracing = false;
            }
        }
        /// <summary>
        /// 清除跟踪信息
        /// </summary>
        public static void ClearTraceInfo()
        {
            // Works whether or not tracing is on, and removes every key, whereas RemoveDaoStack
            // drops just one.
            if (OpenedDaos == null || OpenedDaos.Count < 1)
            {
                return;
            }

            lock (lockobj)
            {
                OpenedDaos.Clear();
            }

        }
        #region 实际的注册堆栈方法
        /// <summary>
        /// 获得一个Stack,如果没有就新建
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        private static Stack<InvokeInfo> GetDaoStack(string key)
        {
            // The three early returns give null when tracing is off, when the key is null or
            // empty, or when the dictionary was never created, so every caller tests the result
            // for null.
            if (_isTracing == false)
            {
                return null;
            }
            if (string.IsNullOrEmpty(key))
            {
                return null;
            }
            if (OpenedDaos == null)
            {
                return null;
            }
            Stack<InvokeInfo> stackInfos;
            lock (lockobj)
            {
                // Creates the stack on first use of a key, so a pop or clear on an unknown key
                // still leaves an empty entry behind.
                if (!OpenedDaos.TryGetValue(key, out stackInfos))
                {
                    stackInfos = new Stack<InvokeInfo>();
                    OpenedDaos.Add(key, stackInfos);
                }

            }
            return stackInfos;
        }
        /// <summary>
        /// 通过key 写入一个堆栈信息
        /// </summary>
        /// <param name="key"></param>
        internal static void TraceWrite(string key)
        {
            // Writes an entry with a null title.
            TraceWrite(key, null);
        }
        /// <summary>
        /// 通过key 写入一个堆栈信息
        /// </summary>
        /// <param name="key"></param>
        /// <param name="title"></param>
        internal static void TraceWrite(string key, string title)
        {
            if (!_isTracing)
            {
                return;
            }

            InvokeInfo info = new InvokeInfo();
            info.Title = title;
            // Uses colons throughout the time part, with four fractional-second digits after the
            // last colon; for example, the time portion reads 14:05:09:1234.
            info.DateTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss:ffff");
            // The captured trace begins with frames from GetStackTraceInfo and TraceWrite
            // themselves, followed by the caller's frames.
            info.DetailInfo = GetStackTraceInfo();

            Stack<InvokeInfo> stackInfos = GetDaoStack(key);
            if (stackInfos != null)
                stackInfos.Push(info);

        }
        /// <summary>
        /// 通过key 删除一个堆栈信息
        /// </summary>
        /// <param name="key"></param>
        internal static void TraceRemove(string key)
        {
            if (!_isTracing)
            {
                return;
            }
            Stack<InvokeInfo> stackInfos = GetDaoStack(key);
            // Pops only the newest entry, matching TraceWrite's last push; an empty stack is left
            // alone.
            if (stackInfos != null && stackInfos.Count > 0)
                stackInfos.Pop();
        }
        /// <summary>
        /// 通过Key 那么清理该对象中所有的堆栈对象
        /// </summary>
        /// <param name="key"></param>
        internal static void TraceClear(string key)
        {
            // There is no flag check here because GetDaoStack already returns null when tracing is
            // off. The key stays in the dictionary with an empty stack.
            Stack<InvokeInfo> stackInfos = GetDaoStack(key);
            if (stackInfos != null && stackInfos.Count > 0)
                stackInfos.Clear();
        }
        /// <summary>
        /// 清楚该Dao的堆栈信息
        /// </summary>
        /// <param name="key"></param>
        internal static void RemoveDaoStack(string key)
        {
            if (!_isTracing)
            {
                return;
            }
            if (string.IsNullOrEmpty(key))
            {
                return;
            }
            if (OpenedDaos == null || OpenedDaos.Count < 1)
            {
                return;
            }

            lock (lockobj)
            {
                // Removing the key drops its whole history; a key that is not present is ignored.
                if (OpenedDaos.ContainsKey(key))
                {
                    OpenedDaos.Remove(key);
                }

            }
        }
        #endregion

        #region public
        /// <summary>
        /// 获得当前的调用堆栈信息
        /// </summary>
        /// <returns></returns>
        public static string GetStackTraceInfo()
        {
            if (!_isTracing)
            {
                return null;
            }
            // true requests file and line information; for frames without debugging symbols, File
            // prints empty and Line Number prints 0.
            StackTrace stackTrace = new StackTrace(true);
            StackFrame[] sframes = stackTrace.GetFrames();
            StringBuilder sb = new StringBuilder();
            // If GetFrames yields null, the result is an empty string rather than null; null comes
            // only from the tracing-off check.
            if (sframes != null)
            {
                sb.Append("堆栈情况--------begin--------\r\n");
                foreach (StackFrame sframe in sframes)
                {
                    sb.AppendFormat("Method: {0}", sframe.GetMethod()).Append("\r\n");
                    sb.AppendFormat("File: {0}", sframe.GetFileName()).Append("\r\n");
                    sb.AppendFormat("Line Number:  {0}", sframe.GetFileLineNumber()).Append("\r\n");
                }
                sb.Append("堆栈情况--------end--------\r\n");
            }
            return sb.ToString();
        }
        /// <summary>
        /// 获得活跃的堆栈信息
        /// </summary>
        /// <returns></returns>
        public static Dictionary<string, string> GetActiveDAOStacks()
        {
            Dictionary<string, string> dictInfo = new Dictionary<string, string>();
            StringBuilder dictDetailInfo=null;
            Stack<InvokeInfo> stackDaos=null;
            // Returns an empty dictionary rather than null when nothing is stored, and does not
            // look at _isTracing.
            if (OpenedDaos == null || OpenedDaos.Count < 1)
            {
                return dictInfo;
            }
            lock (lockobj)
            {
            // Enumerating a Stack yields the newest entry first, so each key's text lists calls
            // from the latest to the earliest.
            foreach (KeyValuePair<string, Stack<InvokeInfo>> kv in OpenedDaos)
            {
                dictDetailInfo= new StringBuilder();
                dictDetailInfo.AppendFormat("DAOGuid:{0}\r\n", kv.Key);
                stackDaos = kv.Value;
                foreach (InvokeInfo stackInfo in stackDaos)
                {
                    dictDetailInfo.AppendFormat("调用说明:{0} \r\n",stackInfo.Title);
                    dictDetailInfo.AppendFormat("调用时间:{0} \r\n", stackInfo.DateTime);
                    dictDetailInfo.AppendFormat("调用堆栈:{0}", stackInfo.DetailInfo);
                    dictDetailInfo.Append("调用堆栈结束----------------\r\n");
                }
                dictDetailInfo.Append("DAO调跟踪结束==================\r\n");
                // Keys are unique in OpenedDaos, so this Add never meets a duplicate.
                dictInfo.Add(kv.Key, dictDetailInfo.ToString());
            }
            }

            return dictInfo;
        }
        #endregion
    }
}
