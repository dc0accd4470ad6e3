/*
 * Collects the callback implementation types announced through SetSystemOptionCallBackRegister and
 * builds fresh instances of them on demand. Register and UnRegister keep a static map from the
 * trimmed key code|group to a list of implementation types. NewInstance rebuilds the same key and
 * creates one new object per registered type on every call.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using CaltaFen.Framework.Asm;

namespace CaltaFen.ROL.SystemOption
{
    /// <summary>
    /// 设置系统选项回调接口的扩展点实现
    /// </summary>
    [ExtensionTarget(typeof(SetSystemOptionCallBackRegister))]
    public class SetSystemOptionCallBackManager : ExtensionPoint
    {
        //保存所有使用扩展点的类
        internal static Dictionary<string, List<Type>> _callBackType = new Dictionary<string, List<Type>>();

        public override void Register(Assembly assembly, ExtensionAttribute attribute)
        {
            SetSystemOptionCallBackRegister rel = (SetSystemOptionCallBackRegister)attribute;

            List<Type> class_list;

            //保存的key值
            string key = rel.Code.Trim() + "|" + rel.Group.Trim();
            //如果该key已经存在
            if (_callBackType.TryGetValue(key, out class_list))
            {
                // TryGetValue can find the key with a null list, so a list is created before
                // adding. A second registration for the same code and group appends another type
                // to the list.
                if (class_list == null)
                {
                    class_list = new List<Type>();
                }

                class_list.Add(rel.CallBackImplType);

                _callBackType[key] = class_list;

                return;
            }

            // The key was not found, so TryGetValue left class_list null and a new list starts
            // with this type.
            if (class_list == null)
            {
                class_list = new List<Type>();
            }

            class_list.Add(rel.CallBackImplType);

            _callBackType.Add(key, class_list);
        }

        public override void UnRegister(Assembly assembly, ExtensionAttribute attribute)
        {
            SetSystemOptionCallBackRegister rel = (SetSystemOptionCallBackRegister)attribute;
            string key = rel.Code.Trim() + "|" + rel.Group.Trim();
            // Drops the whole list for the key, including types added by other registrations with
            // the same code and group.
            if (_callBackType.ContainsKey(key))
            {
                _callBackType.Remove(key);
            }
        }

        /// <summary>
        /// 创建出实现类所有实例
        /// </summary>
        /// <param name="code">选项标识</param>
        /// <param name="group">选项组名称</param>
        public static List<ISetSystemOptionCallBack> NewInstance(string code, string group)
        {
            // Returns null, not an empty list, when the key is unknown. Each registered type needs
            // a public parameterless constructor, because GetConstructor with an empty type array
            // looks only for that one.
            string key = code.Trim() + "|" + group.Trim();

            List<Type> class_list = null;

            List<ISetSystemOptionCallBack> instance_list = null;

            bool isGetClatss = _callBackType.TryGetValue(key, out class_list);

            if (isGetClatss)
            {
                foreach (Type class_ in class_list)
                {
                    ConstructorInfo ci = class_.GetConstructor(new Type[] { });
                    ISetSystemOptionCallBack set_so_cb = (ISetSystemOptionCallBack)ci.Invoke(new object[] { });

                    if (instance_list == null)
                    {
                        instance_list = new List<ISetSystemOptionCallBack>();
                    }

                    instance_list.Add(set_so_cb);
                }
            }

            return instance_list;
        }
    }
}
