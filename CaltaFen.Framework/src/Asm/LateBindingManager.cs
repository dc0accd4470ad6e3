/*
 * The extension point for LateBindingAttribute. Register and UnRegister keep a static map from
 * each binding type to the attributes declared for it, and NewBindingInstance picks one entry and
 * instantiates its implementation. Because the map is static, every instance ExtensionPoint
 * creates shares it.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace CaltaFen.Framework.Asm
{
    /// <summary>
    /// 后期绑定：按程序集声明的 LateBindingAttribute 创建接口（或基类）的实现实例，实现类可在调用方不引用的程序集中。
    /// </summary>
    [ExtensionTarget(typeof(LateBindingAttribute))]
    public class LateBindingManager : ExtensionPoint
    {
        private static readonly Dictionary<Type, List<LateBindingAttribute>> Bindings = new Dictionary<Type, List<LateBindingAttribute>>();

        /// <summary>
        /// 新建 T 的绑定实现的实例；没有绑定时抛出 ExtensionException。
        /// </summary>
        public static T NewBindingInstance<T>()
        {
            // Start ensures that the loaded assemblies, this one included, have been scanned, so
            // the map is filled before the first lookup; later calls return at once.
            Start();
            LateBindingAttribute binding = null;
            lock (Bindings)
            {
                List<LateBindingAttribute> list;
                if (Bindings.TryGetValue(typeof(T), out list))
                {
                    foreach (LateBindingAttribute item in list)
                    {
                        // The highest priority wins, and >= lets a later entry take a tie: with A
                        // Normal, B High and C High registered in that order, C is created. An
                        // empty list counts as no binding.
                        if (binding == null || item.Priority >= binding.Priority)
                            binding = item;
                    }
                }
            }
            if (binding == null)
            {
                throw new ExtensionException("No late binding for " + typeof(T).FullName);
            }
            // Needs a public parameterless constructor on the implementation type, and makes a new
            // instance on each call.
            return (T)Activator.CreateInstance(binding.ImplType);
        }

        public override void Register(Assembly assembly, ExtensionAttribute attribute)
        {
            var binding = (LateBindingAttribute)attribute;
            lock (Bindings)
            {
                List<LateBindingAttribute> list;
                if (!Bindings.TryGetValue(binding.BindingType, out list))
                {
                    list = new List<LateBindingAttribute>();
                    Bindings[binding.BindingType] = list;
                }
                list.Add(binding);
            }
        }

        public override void UnRegister(Assembly assembly, ExtensionAttribute attribute)
        {
            var binding = (LateBindingAttribute)attribute;
            lock (Bindings)
            {
                List<LateBindingAttribute> list;
                if (Bindings.TryGetValue(binding.BindingType, out list))
                {
                    list.Remove(binding);
                }
            }
        }
    }
}
