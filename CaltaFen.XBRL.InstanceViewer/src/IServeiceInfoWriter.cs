using System;


namespace CaltaFen.XBRL.InstanceViewer
{
    /// <summary>
    /// Signature of the callback used to report a fact found to be a duplicate while an instance is
    /// loaded.
    /// </summary>
    delegate void DealLog(Exception ex, XbrlFact fact, XbrlContext context, string unitRef);
    /// <summary>
    /// 信息写入器接口
    /// </summary>
    interface IServeiceInfoWriter
    {
        /// <summary>
        /// 写入日志
        /// </summary>
        /// <param name="type">日志类型</param>
        /// <param name="info">日志信息</param>
        /// <param name="desc">日志描述</param>
        void Log(logType type, string info, string desc);
        /// <summary>
        /// 工作开始
        /// </summary>
        void BeginTask();
        /// <summary>
        /// 工作步骤
        /// </summary>
        /// <param name="step">步骤序号</param>
        /// <param name="msg">步骤信息</param>
        void StepInfo(int step, string msg);
        /// <summary>
        /// 工作结束
        /// </summary>
        /// <param name="hasError">工作是否出错</param>
        /// <param name="info">总结信息</param>
        /// <param name="ex">异常信息</param>
        void FinishTask(bool hasError,string info,Exception ex);
        
    }
    /// <summary>
    /// Log level passed to IServeiceInfoWriter.Log.
    /// </summary>
    enum logType
    {
        lt_Info,
        lt_Error,
        lt_Warnning
    }
}
