/*
 * Attribute limited to properties, recording each property's position in a generated JavaScript
 * constructor call, how its argument is formed, an optional member name and type, and whether a
 * subclass may override it.
 */
using System;

namespace CaltaFen.JavaLib.Util
{
    [AttributeUsage(AttributeTargets.Property)]
    public class JsConstructAttribute : Attribute
    {
        // 摘要:
        //     索引的位置。
        public int ConstructOrder { get; private set; }

        public string MemberName { get; set; }

        public Type MemberType { get; set; }

        /// <summary>
        /// Shorthand constructor: the argument kind defaults to ParamType.Value and subclass
        /// override is off.
        /// </summary>
        public JsConstructAttribute(int constructOrder)
        {
            this.ConstructOrder = constructOrder;
            this.ParamType = ParamType.Value;
            this.CanSubClassOverride = false;
        }
        public ParamType ParamType { get; private set; }

        public bool CanSubClassOverride { get; private set; }

        public JsConstructAttribute(int constructOrder, ParamType paramType, bool canSubClassOverride)
        {
            this.ConstructOrder = constructOrder;
            this.ParamType = paramType;
            this.CanSubClassOverride = canSubClassOverride;
        }
    }
}
