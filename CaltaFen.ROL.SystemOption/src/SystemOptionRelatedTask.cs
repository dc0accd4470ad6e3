/*
 * Holds one task-specific override of a system option: its code, its group, an integer task id and
 * the value used for that task. The setters are internal, so outside this assembly instances are
 * read-only. The default provider builds instances with the parameterless constructor and setters,
 * and matches TaskId against Int32.Parse of a string task id.
 */
using System;

namespace CaltaFen.ROL.SystemOption
{
    /// <summary>
    /// 系统选项和任务相关选项业务模型
    /// </summary>
    [Serializable]
    public class SystemOptionRelatedTask
    {
        #region [属性定义]

        private string _group;
        /// <summary>
        /// 选项组名
        /// </summary>	
        public string Group
        {
            get { return _group; }
            internal set { _group = value; }
        }		

        private string _code;
        /// <summary>
        /// 选项标识
        /// </summary>	
        public string Code
        {
            get { return _code; }
            internal set { _code = value; }
        }

        private int _taskid;
        /// <summary>
        /// 任务标识
        /// </summary>	
        public int TaskId
        {
            get { return _taskid; }
            internal set { _taskid = value; }
        }

        private object _usevalue;
        /// <summary>
        /// 选项应用值
        /// </summary>	
        public object UseValue
        {
            get { return _usevalue; }
            internal set { _usevalue = value; }
        }		

        #endregion [属性定义]

        #region [构造函数]

        public SystemOptionRelatedTask()
        {
        }

        /// <summary>
        /// Stores the arguments as given; note that group comes before code.
        /// </summary>
        public SystemOptionRelatedTask(string group, string code, int taskid, object usevalue)
        {
            _group = group;
            _code = code;
            _taskid = taskid;
            _usevalue = usevalue;
        }
        #endregion [构造函数]
    }
}
