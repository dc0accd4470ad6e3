using System;
using CaltaFen.Framework.Asm;

namespace CaltaFen.ROL.SystemOption
{
    /// <summary>
    /// 设置系统选项回调接口的扩展点
    /// </summary>
    public class SetSystemOptionCallBackRegister : ExtensionAttribute
    {
        /// <summary>
        /// 选项的代号
        /// </summary>
        public string Code { get; set; }
        /// <summary>
        /// 选项的组名
        /// </summary>
        public string Group { get; set; }
        /// <summary>
        /// 实现类
        /// </summary>
        public Type CallBackImplType { get; set; }

        /// <summary>
        /// 扩展点方法参数，系统选项集
        /// </summary>
        /// <param name="code">选项的代号</param>
        /// <param name="group">选项的组名</param>
        /// <param name="type">实现类</param>
        public SetSystemOptionCallBackRegister(string code, string group, Type type)
        {
            // Code and group are trimmed only when the key is built, so surrounding spaces here do
            // not matter.
            Code = code;
            Group = group;
            CallBackImplType = type;
        }
    }
}
