namespace CaltaFen.Library.ThreadManager
{
    /// <summary>
    /// 工作委托类型
    /// </summary>
    /// <param name="arg"></param>
    public delegate void HandlerForOnJob(ThreadHandlerEventArgs arg);

    /// <summary>
    /// 终止线程类型
    /// </summary>
    /// <param name="arg"></param>
    public delegate void HandlerForOnAbort(ThreadHandlerEventArgs arg);

    /// <summary>
    /// 终结线程类型
    /// </summary>
    /// <param name="arg"></param>
    public delegate void HandlerForOnTerminate(ThreadHandlerEventArgs arg);

    /// <summary>
    /// 完成线程类型
    /// </summary>
    /// <param name="arg"></param>
    public delegate void HandlerForOnFinish(ThreadHandlerEventArgs arg);

    /// <summary>
    /// 出现异常类型
    /// </summary>
    /// <param name="arg"></param>
    public delegate void HandlerForOnException(ThreadHandlerExceptionArgs arg);
}
