namespace CaltaFen.CommonControl
{
    /// <summary>
    /// CommonInputDialog 的值确认回调：返回 false 时 msg 为提示信息，对话框保持打开
    /// </summary>
    public delegate bool DelegateOnGetValue(string value, out string msg);

    /// <summary>
    /// Progressor 在后台线程中执行的任务
    /// </summary>
    public delegate void ThreadTaskMethod();

    /// <summary>
    /// StatusBarManager 的状态栏消息处理
    /// </summary>
    public delegate void StatusBarEventHandler(string key, string message);
}
