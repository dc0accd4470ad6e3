/*
 * Shows how an option is declared and read. Each property carries a SystemOptionAttribute for an
 * option in the group "日志选项", and its getter reads the current value from SystemOptionManager for
 * the task id given to the constructor.
 */
namespace CaltaFen.ROL.SystemOption
{
    public class SystemOptionDemo
    {
        private int _taskId;
        public SystemOptionDemo(int taskId)
        {
            _taskId = taskId;
        }

        [SystemOptionAttribute("LogAlarmMessage", "是否记录警告类日志", "日志选项", false, 1)]
        public bool KeepAlarmLog
        {
            get
            {
                // The code and group here must match the attribute's arguments; otherwise the
                // getter reads a different option.
                return SystemOptionManager.GetSystemOptionValue<bool>("LogAlarmMessage", "日志选项", _taskId.ToString());
            }
        }
        [SystemOptionAttribute("LogErrorMessage", "是否记录错误类日志", "日志选项", true, 0)]
        public bool KeepErrorLog
        {
            get
            {
                return SystemOptionManager.GetSystemOptionValue<bool>("LogErrorMessage", "日志选项", _taskId.ToString());
            }
        }

    }
}
