using System;

namespace CaltaFen.Web.Json
{
    /// <summary>
    /// Maps types to the keys written as "__type" in JSON, and back.
    /// </summary>
    public interface ITypeResolver
    {
        Type ResolveType(string id);

        string ResolveTypeId(Type type);
    }
}
