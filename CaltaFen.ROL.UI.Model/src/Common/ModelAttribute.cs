/*
 * Attributes that mark model classes and their properties. ModelAttribute carries a name, and
 * ModelPropertyAttribute carries a PropertyCode. The getter and setter attributes carry script
 * code given either as a literal or read from a static string property of a resource type.
 */
namespace CaltaFen.ROL.UI.Model.Common
{
    using System;
    using System.Reflection;

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface, AllowMultiple = false, Inherited = true)]
    public class ModelAttribute : Attribute
    {
        public string Name { get; set; }
    }

    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
    public class ModelPropertyAttribute : Attribute
    {
        public ModelPropertyAttribute(PropertyCode propertyCode)
        {
            this.PropertyCode = propertyCode;
        }

        public PropertyCode PropertyCode { get; private set; }
    }

    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
    public class ModelScriptGetterAttribute : Attribute
    {
        public string ScriptCode { get; set; }

        public ModelScriptGetterAttribute(string scriptCode)
        {
            this.ScriptCode = scriptCode;
        }

        /// <summary>
        /// Looks up a public property by name and calls its getter with no target object, so the
        /// property must be static. If no such property exists, ScriptCode stays null. A value that
        /// is not a string also leaves null because of the as cast.
        /// </summary>
        public ModelScriptGetterAttribute(Type resourceType, string resourceName)
        {
            PropertyInfo property = resourceType.GetProperty(resourceName);

            if (property != null)
            {
                this.ScriptCode = property.GetGetMethod().Invoke(null, new object[] { }) as string;
            }
        }
    }

    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
    public class ModelScriptSetterAttribute : Attribute
    {
        public string ScriptCode { get; set; }

        public ModelScriptSetterAttribute(string scriptCode)
        {
            this.ScriptCode = scriptCode;
        }

        /// <summary>
        /// Same lookup as the getter attribute's resource constructor: a static public property is
        /// read, and ScriptCode stays null if the property is missing or not a string.
        /// </summary>
        public ModelScriptSetterAttribute(Type resourceType, string resourceName)
        {
            PropertyInfo property = resourceType.GetProperty(resourceName);

            if (property != null)
            {
                this.ScriptCode = property.GetGetMethod().Invoke(null, new object[] { }) as string;
            }
        }
    }
}
