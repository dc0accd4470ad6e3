/*
 * Nests TaskInfo, a serializable record of the task, period and data area chosen for data entry.
 * Each is kept as an id or code together with its display title.
 */
using System;

namespace CaltaFen.ROL.UI.EntityTree
{
    /// <summary>
    /// 数据录入实体树的模型数据
    /// </summary>
    public class DataInputEntityTreeModel
    {
        /// <summary>
        /// 选定的任务、时期与数据分区
        /// </summary>
        [Serializable]
        public class TaskInfo
        {
            public int TaskId { get; set; }

            public string TaskTitle { get; set; }

            /// <summary>
            /// 时期代码（PeriodWrapper 可解析的形式）
            /// </summary>
            public string PeriodKeyData { get; set; }

            public string PeriodTitle { get; set; }

            public string DataAreaCode { get; set; }
        }
    }
}
