using System;

namespace CaltaFen.ROL.UI.Model
{
    /// <summary>
    /// 系统状态定义
    /// </summary>
    public class SystemStateDefine
    {
        /// <summary>
        /// The warning lead time defaults to 10 minutes; with a start time of 14:00, a warning
        /// would fall due from 13:50.
        /// </summary>
        public SystemStateDefine()
        {
            //10分钟预警
            WarnningTime = 10;
        }
        /// <summary>
        /// 状态
        /// </summary>
        public SystemState State { get; set; }
        /// <summary>
        /// 开始时间
        /// </summary>
        public DateTime StartTime { get; set; }
        /// <summary>
        /// 结束时间
        /// </summary>
        public DateTime EndTime { get; set; }
        /// <summary>
        /// 预警时间（分钟）
        /// </summary>
        public int WarnningTime { get; set; }
        /// <summary>
        /// 通知路径
        /// </summary>
        public string Url { get; set; }
    }
}
