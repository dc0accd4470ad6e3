using CaltaFen.Nep;

namespace CaltaFen.ROL.SystemOption
{
    /// <summary>
    /// 扩展点方法参数，选项相关任务状态判断所传递的参数
    /// </summary>
    public class SystemOptionRelatedTaskStateMsg 
    {
        /// <summary>
        /// 设置当前选项标识
        /// </summary>
        public string Code { get; set; }

        /// <summary>
        /// 设置当前选项的组名
        /// </summary>
        public string Group { get; set; }
        

        /// <summary>
        /// 选项相关任务状态判断所传递的参数
        /// </summary>
        /// <param name="code">要设置的选项的代号</param>
        /// <param name="group">要设置的选项的组</param>
        public SystemOptionRelatedTaskStateMsg(string code,string group)
        {
            // Carries the option code and group to a task-state extension point.
            Code = code;
            Group = group;
        }
    }
}
