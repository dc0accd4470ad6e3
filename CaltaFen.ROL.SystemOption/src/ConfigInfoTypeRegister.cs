/*
 * Extension attribute naming a type whose properties ConfigInfoTypeManager scans for
 * ConfigInfoAttribute on register and unregister.
 */
using System;
using CaltaFen.Framework.Asm;

namespace CaltaFen.ROL.SystemOption
{   
    /// <summary>
    /// 注册扩展点项
    /// </summary>
    public class ConfigInfoTypeRegister : ExtensionAttribute
    {
        /// <summary>
        /// 扩展类型
        /// </summary>
        public Type ConfigInfoType { get; private set; }

        public ConfigInfoTypeRegister(Type configInfoType)
        {
            ConfigInfoType = configInfoType;
        }
    }
}
