/*
 * Wraps a provider type as a list of properties plus the type to instantiate. Each property
 * carries a getter/setter code and optional custom script bodies. Interfaces derive the code from
 * which accessors exist, while classes take it from ModelPropertyAttribute or default to both.
 * WrappedTypeScriptBuilder later turns each property into get/set functions inside a registerType
 * call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CaltaFen.ROL.UI.Model.Common;
using CaltaFen.ROL.UI.Model.Util;
using CaltaFen.ROL.UI.Model.WrappedTypes.Visitor;

namespace CaltaFen.ROL.UI.Model.WrappedTypes
{
    sealed class ProviderType : WrappedType
    {
        /// <summary>
        /// Holds the ModelProviderAttribute's ProviderImplType when present, otherwise the wrapped
        /// type itself. ImplTypeGetter returns it.
        /// </summary>
        internal readonly Type ImplType;
        internal Property[] Properties
        {
            get;
            private set;
        }

        internal ProviderType(Type type)
            : base(type)
        {
            this.Properties = type.IsInterface ? GeneratePropertysForInterface(type) : GeneratePropertysForClass(type);
            var attrs = TypeUtil.GetCustomAttributes<ModelProviderAttribute>(type);
            // Only the first attribute found is used.
            this.ImplType = attrs.Length > 0 ? attrs[0].ProviderImplType : type;
        }

        /// <summary>
        /// Accessor existence is not checked here. Without ModelPropertyAttribute, a read-only
        /// property still gets Getter|Setter, so a setter function is emitted for it.
        /// </summary>
        static Property[] GeneratePropertysForClass(Type type)
        {
            List<Property> result = new List<Property>();
            var propertysInfos = TypeUtil.GetProperties(type);
            foreach (PropertyInfo prop in propertysInfos)
            {
                var propertyAttrs = TypeUtil.GetCustomAttributes<ModelPropertyAttribute>(prop);
                PropertyCode code;
                // ClientSet equals Getter, so a property marked ClientSet is treated exactly like
                // a getter-only one.
                if (propertyAttrs.Length > 0)
                {
                    // model property attribute wins.
                    code = propertyAttrs[0].PropertyCode;
                }
                else
                {
                    // default setter/getter.
                    code = PropertyCode.Getter | PropertyCode.Setter;
                }
                // Script attributes are read only for the bits set in code. For example, code
                // Setter with a ModelScriptGetterAttribute leaves getterScript null, and the
                // builder then emits only a default setter.
                string getterScript = null;
                string setterScript = null;

                // getter.
                if ((code & PropertyCode.Getter) == PropertyCode.Getter)
                {
                    // script getter.
                    var attrs = TypeUtil.GetCustomAttributes<ModelScriptGetterAttribute>(prop);
                    if (attrs.Length > 0)
                    {
                        getterScript = attrs[0].ScriptCode;
                    }
                }
                // setter.
                if ((code & PropertyCode.Setter) == PropertyCode.Setter)
                {
                    // script setter.
                    var attrs = TypeUtil.GetCustomAttributes<ModelScriptSetterAttribute>(prop);
                    if (attrs.Length > 0)
                    {
                        setterScript = attrs[0].ScriptCode;

                    }
                }
                // Properties keep the order TypeUtil.GetProperties returns, which is the order
                // their functions appear in the script.
                result.Add(new Property(prop.Name, code, getterScript, setterScript));
            }
            return result.ToArray();
        }

        /// <summary>
        /// Here the code follows the reflected accessors and ModelPropertyAttribute is not
        /// consulted. A get-only property gets Getter alone, so no setter function is generated for
        /// it.
        /// </summary>
        static Property[] GeneratePropertysForInterface(Type type)
        {
            List<Property> result = new List<Property>();
            var propertysInfos = TypeUtil.GetProperties(type);
            foreach (PropertyInfo prop in propertysInfos)
            {
                PropertyCode code = PropertyCode.None;
                string getterScript = null;
                string setterScript = null;
                if (prop.CanRead)
                {
                    code |= PropertyCode.Getter;
                    // script getter.
                    var attrs = TypeUtil.GetCustomAttributes<ModelScriptGetterAttribute>(prop);
                    if (attrs.Length > 0)
                    {
                        getterScript = attrs[0].ScriptCode;
                    }
                }
                if (prop.CanWrite)
                {
                    code |= PropertyCode.Setter;
                    // script setter.
                    var attrs = TypeUtil.GetCustomAttributes<ModelScriptSetterAttribute>(prop);
                    if (attrs.Length > 0)
                    {
                        setterScript = attrs[0].ScriptCode;
                    }
                }
                result.Add(new Property(prop.Name, code, getterScript, setterScript));
            }
            return result.ToArray();
        }
        /// <summary>
        /// Each DoVisit override routes to the visitor method for its own wrapper kind.
        /// </summary>
        internal override void DoVisit<TArg>(IWrappedTypeVisitor<TArg> visitor, TArg arg)
        {
            visitor.OnProviderType(this, arg);
        }

        internal override TResult DoVisit<TResult, TArg>(IWrappedTypeVisitor<TResult, TArg> visitor, TArg arg)
        {
            return visitor.OnProviderType(this, arg);
        }
    }
}
