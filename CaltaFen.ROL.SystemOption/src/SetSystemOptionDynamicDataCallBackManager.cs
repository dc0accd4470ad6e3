/*
 * Holds a process-wide registry of callback implementation types that is keyed by system option
 * code and group, and turns it into new objects on request. The extension framework feeds the
 * registry by calling Register and UnRegister with a SetSystemOptionDynamicDataCallBackRegister
 * attribute, and both methods build the same trimmed "Code|Group" key. NewInstance reads every
 * registered type across all keys, skips null lists and null types, and creates one instance per
 * remaining type through its parameterless constructor.
 */
using System;
using System.Collections.Generic;
using CaltaFen.Framework.Asm;
using System.Reflection;
namespace CaltaFen.ROL.SystemOption
{
    [ExtensionTarget(typeof(SetSystemOptionDynamicDataCallBackRegister))]
    public class SetSystemOptionDynamicDataCallBackManager : CaltaFen.Framework.Asm.ExtensionPoint
    {

        /// <summary>
        /// Static, so every manager instance shares one registry that lasts for the process; each
        /// key maps to every type registered under it.
        /// </summary>
        internal static Dictionary<string, List<Type>> _callBackType = new Dictionary<string, List<Type>>();
        #region ExtensionPoint 成员

        /// <summary>
        /// 注册系统选项动态方法结果回调实现类
        /// </summary>
        /// <param name="assembly"></param>
        /// <param name="attribute"></param>
        public override void Register(System.Reflection.Assembly assembly, CaltaFen.Framework.Asm.ExtensionAttribute attribute)
        {
            var attr = (SetSystemOptionDynamicDataCallBackRegister)attribute;
            List<Type> types;
            // For example, Code " Opt " and Group "Log " give the key "Opt|Log". A null Code or
            // Group makes Trim throw NullReferenceException.
            string key = attr.Code.Trim() + "|" + attr.Group.Trim();
            // A key that already exists gets the new type appended, so registering the same type
            // twice stores it twice, and NewInstance then creates it twice.
            if (_callBackType.TryGetValue(key, out types))
            {
                if (types == null) { types = new List<Type>(); }
                types.Add(attr.CallBackImplType);
                _callBackType[key] = types;
            }
            else
            {
                if (types == null) { types = new List<Type>(); }
                types.Add(attr.CallBackImplType);
                _callBackType.Add(key, types);
            }
        }

        public override void UnRegister(System.Reflection.Assembly assembly, CaltaFen.Framework.Asm.ExtensionAttribute attribute)
        {
            var attr = (SetSystemOptionDynamicDataCallBackRegister)attribute;
            string key = attr.Code.Trim() + "|" + attr.Group.Trim();
            if (_callBackType.ContainsKey(key))
            {
                // This removes the whole list for the key, so any other types registered under the
                // same code and group are dropped as well.
                _callBackType.Remove(key);
            }
        }
        #endregion
        /// <summary>
        /// 获取所有继承ISetSystemOptionDynamicDataCallBack接口的实例
        /// </summary>
        /// <returns></returns>
        public static List<ISetSystemOptionDynamicDataCallBack> NewInstance()
        {
            List<Type> types = new List<Type>();
            List<ISetSystemOptionDynamicDataCallBack> result = null;
            foreach (var list in _callBackType.Values)
            {
                if (list != null)
                    foreach (var typeValue in list)
                    {
                        if (typeValue != null)
                        {
                            types.Add(typeValue);
                        }
                    }
            }
            // The result stays null when no usable type was found; it is only created inside this
            // loop.
            if (types.Count != 0)
            {
                foreach (Type t in types)
                {
                    // GetConstructor returns null for a type with no public parameterless
                    // constructor, and the Invoke call then throws.
                    ConstructorInfo ctor = t.GetConstructor(new Type[] { });
                    // The cast throws InvalidCastException if the registered type does not
                    // implement ISetSystemOptionDynamicDataCallBack.
                    ISetSystemOptionDynamicDataCallBack callBack = (ISetSystemOptionDynamicDataCallBack)ctor.Invoke(new object[] { });
                    if (result == null) { result = new List<ISetSystemOptionDynamicDataCallBack>(); }
                    result.Add(callBack);
                }
            }
            // Returns null, not an empty list, when nothing is registered, so callers must check
            // for null.
            return result;
        }
    }
}
