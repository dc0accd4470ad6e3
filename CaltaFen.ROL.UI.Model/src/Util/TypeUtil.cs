using System;
using System.Collections.Generic;
using System.Reflection;

namespace CaltaFen.ROL.UI.Model.Util
{
    /// <summary>
    /// Reflection as the model framework reads types: the methods a client may call, the properties
    /// it sees, and the name a type goes by.
    /// </summary>
    public static class TypeUtil
    {
        /// <summary>
        /// "Full.Name, Assembly": the name Type.GetType resolves back.
        /// </summary>
        public static string GetTypeName(Type type)
        {
            if (type == null)
            {
                return null;
            }
            return type.FullName + ", " + type.Assembly.GetName().Name;
        }

        /// <summary>
        /// The public instance methods a model offers: those of an interface and the interfaces it
        /// extends, or those a class declares below the framework's own base classes.
        /// </summary>
        public static MethodInfo[] GetMethods(Type type)
        {
            var result = new List<MethodInfo>();
            if (type.IsInterface)
            {
                result.AddRange(type.GetMethods());
                foreach (Type face in type.GetInterfaces())
                {
                    result.AddRange(face.GetMethods());
                }
            }
            else
            {
                foreach (MethodInfo method in type.GetMethods(BindingFlags.Public | BindingFlags.Instance))
                {
                    if (!IsFrameworkType(method.DeclaringType))
                    {
                        result.Add(method);
                    }
                }
            }
            return result.ToArray();
        }

        public static MethodInfo GetMethod(Type type, string name)
        {
            foreach (MethodInfo method in GetMethods(type))
            {
                if (method.Name == name && !method.IsSpecialName)
                {
                    return method;
                }
            }
            return null;
        }

        /// <summary>
        /// The public instance properties, with those of the interfaces an interface extends.
        /// </summary>
        public static PropertyInfo[] GetProperties(Type type)
        {
            var result = new List<PropertyInfo>(type.GetProperties(BindingFlags.Public | BindingFlags.Instance));
            if (type.IsInterface)
            {
                foreach (Type face in type.GetInterfaces())
                {
                    result.AddRange(face.GetProperties());
                }
            }
            return result.ToArray();
        }

        public static T[] GetCustomAttributes<T>(MemberInfo member) where T : Attribute
        {
            return (T[])Attribute.GetCustomAttributes(member, typeof(T), true);
        }

        private static bool IsFrameworkType(Type type)
        {
            if (type == typeof(object) || type == typeof(Model))
            {
                return true;
            }
            return type.IsGenericType && type.GetGenericTypeDefinition() == typeof(Model<>);
        }
    }
}
