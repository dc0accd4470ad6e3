using System;
using System.Reflection;

namespace CaltaFen.ROL.UI.Model.Common
{
    /// <summary>
    /// A script object the client mixes into the model's script type (registerModel).
    /// </summary>
    [AttributeUsage(AttributeTargets.Interface | AttributeTargets.Class, AllowMultiple = true, Inherited = true)]
    public class ModelScriptExpansionAttribute : Attribute
    {
        public ModelScriptExpansionAttribute(string scriptObject)
        {
            ScriptObject = scriptObject;
        }

        /// <summary>
        /// The script is the value of a static string property (a resource) of resourceType.
        /// </summary>
        public ModelScriptExpansionAttribute(Type resourceType, string resourceName)
        {
            PropertyInfo property = resourceType.GetProperty(resourceName,
                BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
            if (property != null)
            {
                ScriptObject = property.GetGetMethod(true).Invoke(null, new object[0]) as string;
            }
        }

        public string ScriptObject { get; private set; }
    }
}
