/*
 * Maps the key the client sends as __type to a WrappedType and back, and caches the provider type
 * of each model type, in static dictionaries shared by all threads under one lock. A key not yet
 * cached is resolved with Type.GetType and kept only when Wrap accepts the type.
 * RegisterModelAndRelatedTypes adds a model, its provider type and its ModelAttribute interfaces
 * to the cache and also collects them into the caller's set. GetKey answers only for types already
 * added through Add. ToProvider uses the cached provider type to turn a provider value into an
 * instance of its implementing type.
 */
using System;
using System.Collections.Generic;
using System.Web.Script.Serialization;
using CaltaFen.ROL.UI.Model.Common;
using CaltaFen.ROL.UI.Model.Util;

namespace CaltaFen.ROL.UI.Model.WrappedTypes
{
    /// <summary>
    /// The types known to the client, by the key sent as __type. Only models, model interfaces,
    /// providers and registered beans are ever resolved from a key.
    /// </summary>
    static class ClientTypeRegistory
    {
        /// <summary>
        /// Sync guards all three dictionaries; the reflection work in GetType and GetProviderType
        /// runs outside it.
        /// </summary>
        private static readonly object Sync = new object();
        /// <summary>
        /// Id2Types maps key to wrapped type; Type2Ids maps each original type, and a provider's
        /// differing ImplType, back to that key.
        /// </summary>
        private static readonly Dictionary<string, WrappedType> Id2Types = new Dictionary<string, WrappedType>();
        private static readonly Dictionary<Type, string> Type2Ids = new Dictionary<Type, string>();
        /// <summary>
        /// Null results are cached too, so a model type with no Model&lt;T&gt; base is walked only
        /// once.
        /// </summary>
        private static readonly Dictionary<Type, ProviderType> Model2Providers = new Dictionary<Type, ProviderType>();

        internal static WrappedType GetType(string id)
        {
            lock (Sync)
            {
                WrappedType type;
                if (Id2Types.TryGetValue(id, out type))
                {
                    return type;
                }
            }
            // A name that does not resolve gives null here, and the method then returns null.
            Type t = Type.GetType(id, false);
            if (t == null)
            {
                return null;
            }
            // Types Wrap rejects are not cached, so the same id goes through Type.GetType again on
            // every call.
            WrappedType wrapped = Wrap(t);
            if (wrapped != null)
            {
                Add(wrapped);
            }
            return wrapped;
        }

        internal static string GetKey(Type type)
        {
            lock (Sync)
            {
                string id;
                return Type2Ids.TryGetValue(type, out id) ? id : null;
            }
        }

        /// <summary>
        /// The provider type of a model type: the type argument of its Model&lt;T&gt;.
        /// </summary>
        internal static ProviderType GetProviderType(Type modelType)
        {
            lock (Sync)
            {
                ProviderType providerType;
                if (Model2Providers.TryGetValue(modelType, out providerType))
                {
                    return providerType;
                }
            }
            // Example: for Foo : Bar and Bar : Model<FooProvider>, the walk checks Foo, then Bar,
            // and returns FooProvider.
            Type arg = ProviderArgument(modelType);
            ProviderType result = arg == null ? null : new ProviderType(arg);
            lock (Sync)
            {
                Model2Providers[modelType] = result;
            }
            // Adding the provider type lets its key be resolved from __type and found by GetKey.
            if (result != null)
            {
                Add(result);
            }
            return result;
        }

        /// <summary>
        /// The provider as the model's provider type: a provider the client sent without its type
        /// comes as a dictionary, a model the client has no provider for gets a new one.
        /// </summary>
        internal static object ToProvider(Type modelType, object provider)
        {
            ProviderType providerType = GetProviderType(modelType);
            // With no provider type, or an ImplType that cannot be instantiated, the value is
            // passed through unchanged.
            if (providerType == null || providerType.ImplType.IsInterface || providerType.ImplType.IsAbstract)
            {
                return provider;
            }
            if (provider == null)
            {
                // The true argument lets Activator use a non-public parameterless constructor.
                return Activator.CreateInstance(providerType.ImplType, true);
            }
            var values = provider as IDictionary<string, object>;
            // Only a dictionary that is not already an ImplType is converted: JavaScriptSerializer
            // builds an ImplType from its entries.
            if (values != null && !providerType.ImplType.IsInstanceOfType(provider))
            {
                return new JavaScriptSerializer().ConvertToType(values, providerType.ImplType);
            }
            return provider;
        }

        internal static void RegisterModelAndRelatedTypes(ModelType modelType, HashSet<WrappedType> types)
        {
            RegisterWrappedType(modelType, types);
            ProviderType providerType = GetProviderType(modelType.Original);
            if (providerType != null)
            {
                types.Add(providerType);
            }
            // GetInterfaces includes interfaces inherited from base types; only those marked with
            // ModelAttribute are registered, each with its first UsingScript resource.
            foreach (Type face in modelType.Original.GetInterfaces())
            {
                if (face.IsDefined(typeof(ModelAttribute), true))
                {
                    RegisterWrappedType(InterfaceType(face), types);
                }
            }
        }

        internal static void RegisterWrappedType(WrappedType type, HashSet<WrappedType> types)
        {
            Add(type);
            types.Add(type);
        }

        private static void Add(WrappedType type)
        {
            lock (Sync)
            {
                // A later Add with the same id replaces the earlier entry.
                Id2Types[type.Id] = type;
                Type2Ids[type.Original] = type.Id;
                var providerType = type as ProviderType;
                // Mapping ImplType to the same key lets GetKey find the provider's key from an
                // instance's runtime type.
                if (providerType != null && providerType.ImplType != providerType.Original)
                {
                    Type2Ids[providerType.ImplType] = type.Id;
                }
            }
        }

        private static WrappedType Wrap(Type type)
        {
            // Only concrete Model subclasses become ModelTypes.
            if (typeof(Model).IsAssignableFrom(type) && !type.IsAbstract)
            {
                return new ModelType(type);
            }
            if (type.IsInterface && type.IsDefined(typeof(ModelAttribute), true))
            {
                return InterfaceType(type);
            }
            if (type.IsDefined(typeof(ModelProviderAttribute), true))
            {
                return new ProviderType(type);
            }
            return null;
        }

        private static ModelInterfaceType InterfaceType(Type face)
        {
            var scripts = TypeUtil.GetCustomAttributes<UsingScriptAttribute>(face);
            // The first UsingScriptAttribute's ResourceString is used; with none, the script is
            // null.
            string script = scripts.Length > 0 ? scripts[0].ResourceString : null;
            return new ModelInterfaceType(face, face, script);
        }

        private static Type ProviderArgument(Type modelType)
        {
            for (Type type = modelType; type != null; type = type.BaseType)
            {
                if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(Model<>))
                {
                    return type.GetGenericArguments()[0];
                }
            }
            return null;
        }
    }
}
