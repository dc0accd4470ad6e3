/*
 * Wraps a reflected type for script generation. At construction it records the names of the type's
 * public, non-special methods and a provider mark taken from the first generic type argument found
 * up its base chain. WrappedTypeScriptBuilder turns these into a registerType call, and
 * ImplTypeGetter returns ImplType.
 */
using System;
using System.Reflection;
using CaltaFen.ROL.UI.Model.Common;
using CaltaFen.ROL.UI.Model.Types;
using CaltaFen.ROL.UI.Model.Util;
using CaltaFen.ROL.UI.Model.WrappedTypes.Visitor;

namespace CaltaFen.ROL.UI.Model.WrappedTypes
{
    class ModelType : WrappedType
    {
        internal readonly Type ImplType;
        internal readonly string ProviderTypeMark;
        internal JsonArray Methods
        {
            get;
            private set;
        }

        internal ModelType(Type type)
            : this(type, type)
        {
        }

        internal ModelType(Type originalType, Type implType)
            : base(originalType)
        {
            var methods = TypeUtil.GetMethods(originalType);
            JsonArray methodsss = new JsonArray();
            foreach (var item in methods)
            {
                // Non-public methods are skipped, as are special-name ones such as property
                // accessors. Overloads each add their name again.
                if (item.IsPublic && !item.IsSpecialName)
                {
                    methodsss.Add(item.Name);
                }
            }
            this.Methods = methodsss;
            this.ImplType = implType;
            this.ProviderTypeMark = GetProviderProviderMark(originalType);
        }

        /// <summary>
        /// Interfaces get an empty mark. A class deriving from Base&lt;Foo&gt;, or itself generic
        /// over Foo, gets Foo's name as given by TypeUtil.GetTypeName.
        /// </summary>
        static string GetProviderProviderMark(Type modelType)
        {
            if (modelType.IsInterface)
            {
                return string.Empty;
            }
            for (Type type = modelType; type != null; type = type.BaseType)
            {
                if (type.IsGenericType)
                {
                    var args = type.GetGenericArguments();
                    if (args.Length != 0)
                    {
                        return TypeUtil.GetTypeName(args[0]);
                    }
                }
            }
            // Reached when neither the type nor any base is generic, so building a ModelType for
            // such a class fails.
            throw new ApplicationException();
        }

        internal override void DoVisit<TArg>(IWrappedTypeVisitor<TArg> visitor, TArg arg)
        {
            visitor.OnModelType(this, arg);
        }

        internal override TResult DoVisit<TResult, TArg>(IWrappedTypeVisitor<TResult, TArg> visitor, TArg arg)
        {
            return visitor.OnModelType(this, arg);
        }
    }
}
