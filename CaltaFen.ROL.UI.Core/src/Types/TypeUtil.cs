using System;
using System.Collections.Generic;
using System.Reflection;

namespace CaltaFen.ROL.UI.Utils
{
    /// <summary>
    /// Reflection as the engine reads a provider type.
    /// </summary>
    public static class TypeUtil
    {
        /// <summary>
        /// The public instance properties, with those of the interfaces an interface extends.
        /// </summary>
        public static IEnumerable<PropertyInfo> GetProperties(Type type)
        {
            var result = new List<PropertyInfo>(type.GetProperties(BindingFlags.Public | BindingFlags.Instance));
            if (type.IsInterface)
            {
                foreach (Type face in type.GetInterfaces())
                {
                    result.AddRange(face.GetProperties());
                }
            }
            return result;
        }

        /// <summary>
        /// "Full.Name, Assembly": the name Type.GetType resolves back.
        /// </summary>
        public static string GetTypeName(Type type)
        {
            return type.FullName + ", " + type.Assembly.GetName().Name;
        }

        public static Version GetVersion(Type type)
        {
            return type.Assembly.GetName().Version;
        }
    }
}
