/*
 * Maps type ids in the JSON to CLR types and back for the model service serializer.
 * Single-character ids are reserved for five service types. Other ids are looked up in
 * ClientTypeRegistory, and a registered wrapped type is turned into its implementation type by a
 * visitor. A single private instance is shared through Instance.
 */
using System;
using CaltaFen.ROL.UI.Model.WrappedTypes;
using CaltaFen.Web.Json;
using WtVisitors = CaltaFen.ROL.UI.Model.WrappedTypes.Visitor;
using Types = CaltaFen.ROL.UI.Model.Types;

namespace CaltaFen.ROL.UI.Model.Service
{
    internal class TypeResolver : System.Web.Script.Serialization.SimpleTypeResolver, ITypeResolver
    {
        private static readonly TypeResolver TheOnly = new TypeResolver();

        private TypeResolver()
        {

        }

        internal static TypeResolver Instance
        {
            get { return TheOnly; }
        }

        public sealed override Type ResolveType(string id)
        {
            // Any one-character id is treated as reserved: "Q" resolves to ModelRequest, while an
            // unknown one such as "X" throws instead of returning null.
            if (id.Length == 1)
            {
                return GetSpecialType(id);
            }
            WrappedType type = ClientTypeRegistory.GetType(id);
            if (type != null)
            {
                // The registry yields a wrapped type, and the ImplTypeGetter visitor returns its
                // concrete CLR type. An unregistered id returns null.
                return type.DoVisit<Type, Object>(WtVisitors.ImplTypeGetter.Instance, null);
            }
            return null;
        }

        /// <summary>
        /// Keys and types must stay paired between SpecialTypeKeys and SpecialTypes, because
        /// GetSpecialType and TryGetSpecialTypeId translate in opposite directions.
        /// </summary>
        private static class SpecialTypeKeys
        {
            internal const string ModelDefine = "D";
            internal const string ModelDomain = "M";
            internal const string ModelRequest = "Q";
            internal const string ModelResponse = "P";
            internal const string Sign = "S";
        }

        private static class SpecialTypes
        {
            internal static readonly Type ModelDefine = typeof(Service.ModelDefine);
            internal static readonly Type ModelDomain = typeof(Service.ModelDomain);
            internal static readonly Type ModelRequest = typeof(Service.ModelRequest);
            internal static readonly Type ModelResponse = typeof(Service.ModelResponse);
            internal static readonly Type Sign = typeof(Types.Sign);
        }

        private static Type GetSpecialType(string id)
        {
            if (id == SpecialTypeKeys.ModelDefine)
            {
                return SpecialTypes.ModelDefine;
            }
            if (id == SpecialTypeKeys.ModelDomain)
            {
                return SpecialTypes.ModelDomain;
            }
            if (id == SpecialTypeKeys.ModelRequest)
            {
                return SpecialTypes.ModelRequest;
            }
            if (id == SpecialTypeKeys.ModelResponse)
            {
                return SpecialTypes.ModelResponse;
            }
            if (id == SpecialTypeKeys.Sign)
            {
                return SpecialTypes.Sign;
            }
            throw new Exception("无法识别的类型标识：" + id);
        }

        /// <summary>
        /// The reserved types are checked first, so ModelResponse is written as "P". Any other type
        /// gets its registry key.
        /// </summary>
        public sealed override string ResolveTypeId(Type type)
        {
            string key;
            if (!TryGetSpecialTypeId(type, out key))
            {
                key = ClientTypeRegistory.GetKey(type);
            }
            return key;
        }

        private static bool TryGetSpecialTypeId(Type type, out string key)
        {
            key = null;
            if (type == SpecialTypes.ModelDefine)
            {
                key = SpecialTypeKeys.ModelDefine;
            }
            else if (type == SpecialTypes.ModelDomain)
            {
                key = SpecialTypeKeys.ModelDomain;
            }
            else if (type == SpecialTypes.ModelRequest)
            {
                key = SpecialTypeKeys.ModelRequest;
            }
            else if (type == SpecialTypes.ModelResponse)
            {
                key = SpecialTypeKeys.ModelResponse;
            }
            else if (type == SpecialTypes.Sign)
            {
                key = SpecialTypeKeys.Sign;
            }
            // Success is judged by whether a key was set, so an unmatched type leaves key null and
            // returns false.
            return key != null;
        }
    }
}
