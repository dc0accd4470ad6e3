/*
 * Extension attribute carrying the type whose attributed properties SystemOptionTypeManager scans
 * to fill its option caches. The type is set once in the constructor, because the setter is
 * private.
 */
using System;
using CaltaFen.Framework.Asm;

namespace CaltaFen.ROL.SystemOption
{
    /// <summary>
    /// 系统选项类扩展点
    /// </summary>
    public class SystemOptionTypeRegister : ExtensionAttribute
    {
        /// <summary>
        /// 系统选项类型
        /// </summary>
        public Type OptionType
        {
            get;
            private set;
        }

        /// <summary>
        /// 扩展点方法参数，系统选项集
        /// </summary>
        /// <param name="optionType">系统选项类型</param>
        public SystemOptionTypeRegister(Type optionType)
        {
            OptionType = optionType;           
        }		
    }
}
