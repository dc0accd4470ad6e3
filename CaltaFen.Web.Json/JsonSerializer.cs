/*
 * Serializes objects to JSON and back through JavaScriptSerializer. A private adapter passes every
 * type-id lookup on to the ITypeResolver given to the constructor. That resolver decides which
 * "__type" key is written for a type and which type a key becomes when reading.
 */
using System;
using System.Web.Script.Serialization;

namespace CaltaFen.Web.Json
{
    /// <summary>
    /// JSON in and out, objects carrying their type as "__type" through an ITypeResolver.
    /// </summary>
    public class JsonSerializer
    {
        private readonly JavaScriptSerializer _serializer;

        public JsonSerializer(ITypeResolver resolver)
        {
            // Raising MaxJsonLength to int.MaxValue lifts the serializer's default length limit,
            // so large documents can be serialized without failing for length.
            _serializer = new JavaScriptSerializer(new Resolver(resolver)) { MaxJsonLength = int.MaxValue };
        }

        public string Serialize(object obj)
        {
            return _serializer.Serialize(obj);
        }

        public T Deserialize<T>(string json)
        {
            return _serializer.Deserialize<T>(json);
        }

        /// <summary>
        /// Adapts ITypeResolver to the JavaScriptTypeResolver that JavaScriptSerializer expects,
        /// passing every call on unchanged.
        /// </summary>
        private sealed class Resolver : JavaScriptTypeResolver
        {
            private readonly ITypeResolver _resolver;

            internal Resolver(ITypeResolver resolver)
            {
                _resolver = resolver;
            }

            public override Type ResolveType(string id)
            {
                return _resolver.ResolveType(id);
            }

            public override string ResolveTypeId(Type type)
            {
                return _resolver.ResolveTypeId(type);
            }
        }
    }
}
