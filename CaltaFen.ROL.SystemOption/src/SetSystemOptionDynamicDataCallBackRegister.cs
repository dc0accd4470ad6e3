/*
 * Attribute that declares a callback type for one system option, identified by its code and group.
 * SetSystemOptionDynamicDataCallBackManager reads these values in Register and UnRegister and
 * stores CallBackImplType under the trimmed "Code|Group" key.
 */
using System;
using CaltaFen.Framework.Asm;
namespace CaltaFen.ROL.SystemOption
{
    /// <summary>
    /// 系统选项动态方法拓展点类
    /// </summary>
    public class SetSystemOptionDynamicDataCallBackRegister : CaltaFen.Framework.Asm.ExtensionAttribute
    {

        #region PropertyTypeRegisterAttribute 成员
        /// <summary>
        /// 系统选项编码
        /// </summary>
        public string Code
        {
            get;
            set;
        }

        /// <summary>
        /// Combined with Code after trimming to form the registry key, so it must not be null.
        /// </summary>
        public string Group
        {
            get;
            set;
        }
        /// <summary>
        /// 回调类类型
        /// </summary>
        public Type CallBackImplType { get; set; }
        /// <summary>
        /// 配置回调类
        /// </summary>
        /// <param name="code">配置项编码</param>
        /// <param name="group">分组项</param>
        /// <param name="type">回调类</param>
        public SetSystemOptionDynamicDataCallBackRegister(string code, string group, Type type)
        {
            this.Code = code;
            this.Group = group;
            // NewInstance creates this type through a public parameterless constructor and casts
            // it to ISetSystemOptionDynamicDataCallBack, so it needs both.
            CallBackImplType = type;
        }
        #endregion

    }
}
