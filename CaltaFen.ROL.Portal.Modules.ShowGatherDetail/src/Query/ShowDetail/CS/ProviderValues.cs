using CaltaFen.ROL.UI.Core;
using Newtonsoft.Json.Linq;

namespace CaltaFen.ROL.Query.ShowDetail.CS
{
    /// <summary>
    /// A model's provider value as its type. A JSON request through Engine.axd hands nested objects
    /// as JSON objects and integers as Int64; such a value is read into the type once and kept, so
    /// that changes to it go back with the reply.
    /// </summary>
    internal static class ProviderValues
    {
        public static T Value<T>(this IProvider provider, string key)
        {
            if (provider[key] != null && !(provider[key] is T))
            {
                provider[key] = JToken.FromObject(provider[key]).ToObject<T>();
            }
            return (T)provider[key];
        }
    }
}
