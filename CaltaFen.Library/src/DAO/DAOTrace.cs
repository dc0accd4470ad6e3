/*
 * Keeps a static, opt-in registry of DAOs that have been opened but not yet closed. Entries are
 * keyed by each DAO's hash code and hold a text stack trace of where the DAO was opened. Nothing
 * is recorded until StartDAOTrace creates the table. StopDAOTrace discards it, and after that
 * DaoOpened and DaoClosed do nothing. The open hooks stop adding entries once ShowCount entries
 * exist, and GetActiveDAOs copies the stored traces out for inspection.
 */
using System;
using System.Collections.Generic;
using System.Text;
using CaltaFen.Nep.DA;

namespace CaltaFen.Library.DAO
{
    /// <summary>
    /// DAO的追踪。
    ///  取消了对基于线程的DAO的追踪。
    /// </summary>
    public class DAOTrace
    {
        /// <summary>
        /// 对于非基于线程的DAO，默认为可见
        /// </summary>
        public static bool IsVisableForNotOnThreadDao { get; set; }

        private static int _showCount = 2000;
        /// <summary>
        /// 最大显示数。非法值的处理： 应该大于0，小于2000，否则将被设为  2000
        /// </summary>
        public static int ShowCount
        {
            get { return _showCount; }
            set
            {
                // Only 1 to 1999 are kept as given. For example, 500 stays 500, while 0, -5 or
                // 2500 all become 2000.
                if (value > 0 && value < 2000)
                {
                    _showCount = value;
                }
                else
                {
                    _showCount = 2000;
                }
            }
        }

        /// <summary>
        /// 是否打开了新的DAO
        /// </summary>
        public static bool IsDaoOpened
        {
            get
            {
                // True only when tracing has started and fewer than ShowCount entries are held, so
                // it turns false once the cap is reached. The stack-trace overload of DaoOpened
                // uses this test to decide whether to record.
                return OpenedDaos != null && OpenedDaos.Count < ShowCount;
            }
        }

        /// <summary>
        /// 记录DAO的打开
        /// </summary>
        /// <param name="dao"></param>
        /// <param name="stackTrace"></param>
        internal static void DaoOpened(IDao dao, string stackTrace)
        {
            if (IsDaoOpened)
            {
                // A DAO whose hash code is already present keeps its first trace, so a later DAO
                // with the same hash code is not recorded.
                if (!OpenedDaos.Contains(dao.GetHashCode()))
                {
                    OpenedDaos.Add(dao.GetHashCode(), stackTrace);
                }
            }
        }

        /// <summary>
        /// 记录DAO的打开
        /// </summary>
        /// <param name="dao"></param>
        /// <param name="daoType"></param>
        internal static void DaoOpened(IDao dao, DAOType daoType)
        {
            // Returns early unless the flag is false and the type is NotOnThread. With the flag at
            // its default of false, only NotOnThread DAOs reach the recording code below.
            if (IsVisableForNotOnThreadDao || daoType != DAOType.NotOnThread)
            {
                return;
            }
            if (OpenedDaos != null && OpenedDaos.Count < ShowCount)
            {
                // Captures the current call stack with file information requested; file names and
                // line numbers are filled in only when debug symbols are available.
                System.Diagnostics.StackTrace t = new System.Diagnostics.StackTrace(true);
                System.Diagnostics.StackFrame[] stackTraces = t.GetFrames();
                StringBuilder stringBuilder = new StringBuilder();
                stringBuilder.AppendFormat("Dao类型：{0},[{1}为基于线程的DAO]\r\n", daoType, DAOType.BaseOnThread);
                // When GetFrames returns null, nothing is recorded, not even the header line built
                // above.
                if (stackTraces != null)
                {
                    foreach (System.Diagnostics.StackFrame sf in stackTraces)
                    {
                        stringBuilder.AppendFormat("Method: {0}", sf.GetMethod()).Append("\r\n");
                        stringBuilder.AppendFormat("File: {0}", sf.GetFileName()).Append("\r\n");
                        stringBuilder.AppendFormat("Line Number:  {0}", sf.GetFileLineNumber()).Append("\r\n");
                    }
                    if (!OpenedDaos.Contains(dao.GetHashCode()))
                    {
                        OpenedDaos.Add(dao.GetHashCode(), stringBuilder.ToString());
                    }
                }
            }
        }

        /// <summary>
        /// 记录DAO对象关闭。
        /// </summary>
        /// <param name="dao"></param>
        internal static void DaoClosed(IDao dao)
        {
            // Removal is keyed only by hash code, so closing any DAO with the same hash code
            // removes the entry. Nothing happens while tracing is stopped.
            if (OpenedDaos != null && OpenedDaos.Contains(dao.GetHashCode()))
            {
                OpenedDaos.Remove(dao.GetHashCode());
            }
        }

        /// <summary>
        /// 记录DAO对象关闭。
        /// </summary>
        /// <param name="daoHashCode"></param>
        internal static void DaoClosed(int daoHashCode)
        {
            if (OpenedDaos != null && OpenedDaos.Contains(daoHashCode))
            {
                OpenedDaos.Remove(daoHashCode);
            }
        }

        /// <summary>
        /// Null means tracing is off. Otherwise it maps int hash codes to stack-trace strings.
        /// </summary>
        private static System.Collections.Hashtable OpenedDaos;

        /// <summary>
        /// DAO异常追踪是否已经启动
        /// </summary>
        public static bool DAOTraceStarted
        {
            get
            {
                return OpenedDaos != null;
            }
        }

        /// <summary>
        /// 启动dao异常追踪
        /// </summary>
        public static void StartDAOTrace()
        {
            if (OpenedDaos == null)
            {
                OpenedDaos = new System.Collections.Hashtable();
            }
        }

        /// <summary>
        /// 停止DAO追踪。
        /// </summary>
        public static void StopDAOTrace()
        {
            // Drops every recorded entry, so a later StartDAOTrace begins from an empty table.
            OpenedDaos = null;
        }

        /// <summary>
        /// 得到已打开的Dao列表
        /// </summary>
        /// <returns></returns>
        public static  List<string> GetActiveDAOs()
        {
            if (OpenedDaos == null)
            {
                return new List<string>(0);
            }
            // Returns a fresh list, so callers can change it without touching the registry. Its
            // order follows Hashtable enumeration, not the order in which DAOs were opened.
            List<string> stackTraces = new List<string>(OpenedDaos.Count);
            foreach (var item in OpenedDaos.Values)
            {
                stackTraces.Add(((string)item));
            }
            return stackTraces;
        }
    }
}
