/*
 * Maps controller names to types and resolves a "controller/method" key to that type and its
 * public instance method taking (HttpRequest, IContext). Register and FindType share one
 * dictionary and both lock it.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Web;
using CaltaFen.Nep;

namespace CaltaFen.ROL.UI.Model
{
    /// <summary>
    /// The controllers EasyServiceHandler may run, keyed "controller/method": a registered
    /// controller's public method taking (HttpRequest, IContext).
    /// </summary>
    public static class ControllerTypeRegistory
    {
        private static readonly Dictionary<string, Type> Controllers = new Dictionary<string, Type>();

        public static void Register(string name, Type controllerType)
        {
            lock (Controllers)
            {
                // Registering a name again replaces the earlier type.
                Controllers[name] = controllerType;
            }
        }

        public static TypeStruct FindType(string key)
        {
            var result = new TypeStruct();
            // The key splits at its last slash. "a/b/list" looks up controller "a/b" and method
            // "list". A key with no slash returns an empty TypeStruct.
            int index = key.LastIndexOf('/');
            if (index < 0)
            {
                return result;
            }
            Type type;
            lock (Controllers)
            {
                Controllers.TryGetValue(key.Substring(0, index), out type);
            }
            if (type != null)
            {
                result.ClassType = type;
                // If no method matches that exact signature, MethodType stays null while ClassType
                // is still set.
                result.MethodType = type.GetMethod(key.Substring(index + 1), BindingFlags.Public | BindingFlags.Instance,
                                                   null, new[] { typeof(HttpRequest), typeof(IContext) }, null);
            }
            return result;
        }
    }
}
