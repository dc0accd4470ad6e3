/*
 * Marks a class as an extension point for one attribute type. The constructor rejects types not
 * derived from ExtensionAttribute; because attribute constructors run when reflection reads the
 * attribute, that error appears from CreatePoints at load time.
 */
using System;

namespace CaltaFen.Framework.Asm
{
    /// <summary>
    /// 放在扩展点类上，说明它接受的扩展特性类型（含其子类）。
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = false)]
    public sealed class ExtensionTargetAttribute : Attribute
    {
        public ExtensionTargetAttribute(Type attributeType)
        {
            if (!typeof(ExtensionAttribute).IsAssignableFrom(attributeType))
            {
                throw new ArgumentException(attributeType.FullName + " not derives from " + typeof(ExtensionAttribute).FullName);
            }
            AttributeType = attributeType;
        }

        public Type AttributeType { get; private set; }
    }
}
