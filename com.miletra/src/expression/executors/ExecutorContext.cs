/*
 * Holds state that executors share. The supervisor and variable manager can be set only by
 * subclasses, and the context also carries exception handlers, a debug log writer and an execution
 * level. The constructor installs ExceptionHandler as the default for HandleException.
 */
namespace com.miletra.expression.executors
{
    using Variables = com.miletra.expression.@var.VariableManager;
    using System;
    using System.IO;

    /// <summary>
    /// 执行环境的接口
    /// <p>
    /// 记录执行环境，便于各种执行器访问执行环境中提供的数据
    /// </p>
    /// <p>
    /// 可以根据不同的执行环境实现该接口
    /// </p>
    /// <p>
    /// 封装了环境中的主管
    /// </p>
    /// </summary>
    public class ExecutorContext
    {
        /// <summary>
        /// 构造方法
        /// </summary>
        public ExecutorContext()
        {
            HandleException = this.ExceptionHandler;
        }

        /// <summary>
        /// 任务调度器（只读）
        /// </summary>
        public ExecutorCenter Supervisor { get; protected set; }

        /// <summary>
        /// 变量管理器（只读）
        /// </summary>
        public Variables Variables { get; protected set; }
        /// <summary>
        /// 依赖分析异常处理
        /// </summary>
        public ExceptionHandler CalcOrderException { get; set; }

        public ExceptionHandler HandleException { get; set; }

        /// <summary>
        /// 日志打印器
        /// </summary>
        public StreamWriter DebugLogger { get; set; }
        /// <summary>
        /// 执行层次
        /// </summary>
        public int ExecuteLevel { get; set; }

        /// <summary>
        /// Matches the handler shape so it can be assigned to HandleException. The cause argument
        /// is ignored; the message and stack trace go to DebugLogger when it is set, otherwise to
        /// standard error.
        /// </summary>
        public void ExceptionHandler(Object cause, Exception exception)
        {
            if (DebugLogger != null)
            {
                DebugLogger.WriteLine(exception.Message);
                DebugLogger.WriteLine(exception.StackTrace);
            }
            else
            {
                Console.Error.WriteLine(exception.Message);
                Console.Error.WriteLine(exception.StackTrace);
            }
        }
    }
}
