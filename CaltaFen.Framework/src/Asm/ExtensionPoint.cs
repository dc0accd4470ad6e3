/*
 * Finds extension point classes in loaded assemblies and feeds them the attributes that assemblies
 * declare at assembly level. All state is static and guarded by one lock: the assemblies handled
 * so far, and a list pairing each accepted attribute type with a point instance. Start hooks
 * AssemblyLoad and runs Load over the assemblies already in the AppDomain. Load creates the new
 * assembly's points, hands them the attributes of earlier assemblies, then hands the new
 * assembly's attributes to every point, so the outcome does not depend on which of two assemblies
 * loads first. UnLoad reverses this through UnRegister.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;

namespace CaltaFen.Framework.Asm
{
    /// <summary>
    /// 扩展点：接受程序集声明的扩展特性。
    /// 扩展点类（非抽象，带 ExtensionTargetAttribute）在其程序集装载时各建一个实例；
    /// 此后每个装载的程序集（引用 CaltaFen.Framework 的，或声明了扩展特性的）所声明的扩展特性，交给接受其类型的扩展点。
    /// Start 之后，AppDomain 中新装载的程序集自动处理。
    /// </summary>
    public abstract class ExtensionPoint
    {
        /// <summary>
        /// Called for each attribute of the point's accepted type, or a subclass of it, in an
        /// assembly, while the static lock is held; any exception is wrapped in ExtensionException
        /// by Dispatch.
        /// </summary>
        public abstract void Register(Assembly assembly, ExtensionAttribute attribute);

        public abstract void UnRegister(Assembly assembly, ExtensionAttribute attribute);

        private static readonly object Sync = new object();
        private static readonly List<Assembly> LoadedAssemblies = new List<Assembly>();
        private static readonly List<KeyValuePair<Type, ExtensionPoint>> Points = new List<KeyValuePair<Type, ExtensionPoint>>();
        /// <summary>
        /// Set inside the lock before any other work, so a second Start, or a nested one reached
        /// from a Register call, returns at once.
        /// </summary>
        private static bool _started;

        /// <summary>
        /// 处理已装载的程序集，并跟踪以后装载的程序集。多次调用只生效一次。
        /// </summary>
        public static void Start()
        {
            lock (Sync)
            {
                if (_started)
                    return;
                _started = true;
                // The handler is attached before the existing assemblies are listed, so none
                // loaded in between is missed; an assembly seen both ways is skipped by the
                // LoadedAssemblies check in Load.
                AppDomain.CurrentDomain.AssemblyLoad += OnAssemblyLoad;
                foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
                {
                    Load(assembly);
                }
            }
        }

        private static void OnAssemblyLoad(object sender, AssemblyLoadEventArgs args)
        {
            try
            {
                Load(args.LoadedAssembly);
            }
            catch (ExtensionException ex)
            {
                // An event handler must not break the load of the assembly itself.
                Trace.TraceError(ex.ToString());
            }
        }

        /// <summary>
        /// 装载一个程序集的扩展点与扩展特性。同一程序集只处理一次。
        /// </summary>
        public static void Load(Assembly assembly)
        {
            lock (Sync)
            {
                if (LoadedAssemblies.Contains(assembly) || !UsesFramework(assembly))
                    return;
                // Added before the dispatch loops, so the first loop skips it and the second gives
                // it its own attributes exactly once. For example, A is loaded with point P, then
                // B loads with point Q and an attribute that matches both: Q receives A's
                // attributes in the first loop, then P and Q each receive B's in the second.
                LoadedAssemblies.Add(assembly);

                // Points declared here first take the extensions of the assemblies already loaded.
                foreach (var point in CreatePoints(assembly))
                {
                    Points.Add(point);
                    foreach (Assembly loaded in LoadedAssemblies)
                    {
                        if (loaded != assembly)
                            Dispatch(loaded, point, true);
                    }
                }
                foreach (var point in Points)
                {
                    Dispatch(assembly, point, true);
                }
            }
        }

        /// <summary>
        /// 撤销一个程序集声明的扩展。
        /// </summary>
        public static void UnLoad(Assembly assembly)
        {
            lock (Sync)
            {
                if (!LoadedAssemblies.Remove(assembly))
                    return;
                foreach (var point in Points)
                {
                    Dispatch(assembly, point, false);
                }
                // The assembly's own points are dropped only after they, too, have been sent
                // UnRegister for its attributes.
                Points.RemoveAll(p => p.Value.GetType().Assembly == assembly);
            }
        }

        private static bool UsesFramework(Assembly assembly)
        {
            Assembly framework = typeof(ExtensionPoint).Assembly;
            if (assembly == framework)
                return true;
            if (assembly.IsDynamic)
                return false;
            // Matched by simple name, so any version of the Framework counts.
            string name = framework.GetName().Name;
            // An assembly that only declares extension attributes of another assembly's may hold
            // no reference of its own to the Framework.
            return assembly.GetReferencedAssemblies().Any(r => r.Name == name)
                || assembly.GetCustomAttributesData().Any(a => typeof(ExtensionAttribute).IsAssignableFrom(a.AttributeType));
        }

        private static IEnumerable<KeyValuePair<Type, ExtensionPoint>> CreatePoints(Assembly assembly)
        {
            Type[] types;
            try
            {
                types = assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException ex)
            {
                // When some types fail to load, the ones that did load are still searched; the
                // failed entries come back as null.
                types = ex.Types.Where(t => t != null).ToArray();
            }
            var points = new List<KeyValuePair<Type, ExtensionPoint>>();
            foreach (Type type in types)
            {
                if (type.IsAbstract || !typeof(ExtensionPoint).IsAssignableFrom(type))
                    continue;
                // Creates one instance per ExtensionTargetAttribute, so a class with two targets
                // gets two separate instances and a class with none is never created.
                foreach (ExtensionTargetAttribute target in type.GetCustomAttributes(typeof(ExtensionTargetAttribute), false))
                {
                    ExtensionPoint point;
                    try
                    {
                        // The true argument allows a non-public parameterless constructor.
                        point = (ExtensionPoint)Activator.CreateInstance(type, true);
                    }
                    catch (Exception ex)
                    {
                        throw new ExtensionException("Cannot create extension point " + type.FullName, ex);
                    }
                    points.Add(new KeyValuePair<Type, ExtensionPoint>(target.AttributeType, point));
                }
            }
            return points;
        }

        private static void Dispatch(Assembly assembly, KeyValuePair<Type, ExtensionPoint> point, bool register)
        {
            // GetCustomAttributes with the point's key returns that attribute type and its
            // subclasses; the first attribute that fails ends the loop, and the exception leaves
            // Load or UnLoad.
            foreach (object attribute in assembly.GetCustomAttributes(point.Key, false))
            {
                try
                {
                    if (register)
                        point.Value.Register(assembly, (ExtensionAttribute)attribute);
                    else
                        point.Value.UnRegister(assembly, (ExtensionAttribute)attribute);
                }
                catch (Exception ex)
                {
                    throw new ExtensionException(string.Format("{0} failed to {1} {2} of {3}",
                        point.Value.GetType().FullName, register ? "register" : "unregister",
                        attribute.GetType().FullName, assembly.FullName), ex);
                }
            }
        }
    }
}
