/*
 * Declares at assembly level that one type is implemented by another; LateBindingManager collects
 * these declarations and picks one per binding type.
 */
using System;

namespace CaltaFen.Framework.Asm
{
    /// <summary>
    /// 声明后期绑定：bindingType 由 implType 实现（implType 需有公共无参构造函数）。
    /// 同一 bindingType 有多个实现时，优先级高者生效，同优先级以后装载者为准。
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true, Inherited = true)]
    public class LateBindingAttribute : ExtensionAttribute
    {
        /// <summary>
        /// The two-argument form uses BindingPriority.Normal.
        /// </summary>
        public LateBindingAttribute(Type bindingType, Type implType)
            : this(bindingType, implType, BindingPriority.Normal)
        {
        }

        public LateBindingAttribute(Type bindingType, Type implType, BindingPriority priority)
        {
            // The check runs when reflection reads the attribute, so an implType that neither
            // derives from nor implements bindingType fails during ExtensionPoint.Load, not at
            // compile time.
            if (!bindingType.IsAssignableFrom(implType))
            {
                throw new ArgumentException(implType.FullName + " not implements " + bindingType.FullName);
            }
            BindingType = bindingType;
            ImplType = implType;
            Priority = priority;
        }

        public Type BindingType { get; private set; }

        public Type ImplType { get; private set; }

        public BindingPriority Priority { get; private set; }
    }
}
