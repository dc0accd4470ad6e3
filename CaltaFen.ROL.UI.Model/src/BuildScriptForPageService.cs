/*
 * Builds the client-side JavaScript for a page type from the model and bean types listed in its
 * attributes, and caches one result per page type for the life of the process. GetScriptObject
 * first looks up the cache under a shared read lock. On a miss it rechecks under an upgradeable
 * lock, builds the script with GetTypesInPage and then BuildPageTypesString, and stores it under a
 * write lock. GetTypesInPage reads UsingModelsAttribute and UsingBeansAttribute and passes each
 * listed type to ClientTypeRegistory along with one shared set. RegistAllClientTypes runs
 * GetTypesInPage over every page or user-control subclass in the loaded assemblies.
 */
namespace CaltaFen.ROL.UI.Model
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using System.Text;
    using System.Threading;

    using CaltaFen.ROL.UI.Model.Common;
    using CaltaFen.ROL.UI.Model.WrappedTypes;
    using CaltaFen.ROL.UI.Model.WrappedTypes.Visitor;

    public class BuildScriptForPageService
    {
        /// <summary>
        /// Cache from page type to its finished script. Entries are only ever added, never removed,
        /// so a script is built at most once per type.
        /// </summary>
        private static readonly Dictionary<Type, string> Page2WrappedTypeScripts = new Dictionary<Type, string>();

        private static readonly ReaderWriterLockSlim Page2WrappedTypeScriptsLock = new ReaderWriterLockSlim();

        internal static string GetScriptObject(Type pageType)
        {
            string result;
            Page2WrappedTypeScriptsLock.EnterReadLock();
            try
            {
                if (Page2WrappedTypeScripts.TryGetValue(pageType, out result))
                {
                    return result;
                }
            }
            finally
            {
                Page2WrappedTypeScriptsLock.ExitReadLock();
            }

            // Only one thread at a time can hold the upgradeable lock, while plain readers can
            // still get in. This makes the recheck and build below happen one at a time. Without
            // the recheck, a second thread that missed the cache in the same window would build
            // again, and Dictionary.Add would throw on the duplicate key.
            Page2WrappedTypeScriptsLock.EnterUpgradeableReadLock();
            try
            {
                if (Page2WrappedTypeScripts.TryGetValue(pageType, out result))
                {
                    return result;
                }

                // The script is built before taking the write lock. Readers of other page types
                // are blocked only for the short Add.
                string script = BuildPageTypesString(GetTypesInPage(pageType));
                Page2WrappedTypeScriptsLock.EnterWriteLock();
                try
                {
                    Page2WrappedTypeScripts.Add(pageType, script);
                    return script;
                }
                finally
                {
                    Page2WrappedTypeScriptsLock.ExitWriteLock();
                }
            }
            finally
            {
                Page2WrappedTypeScriptsLock.ExitUpgradeableReadLock();
            }
        }

        private static string BuildPageTypesString(HashSet<WrappedType> wrapperBaseTypes)
        {
            // A page that declares no models or beans gets an empty string. That empty string is
            // cached like any other result.
            if (wrapperBaseTypes.Count == 0)
            {
                return string.Empty;
            }

            var stringBuilder = new StringBuilder(2000);
            // Output layout: one package wrapper holding what WrappedTypeScriptBuilder writes for
            // every type, then the wrapper is closed. What ModelInterfaceTypeScriptBuilder writes
            // for the same types follows, outside the wrapper.
            stringBuilder.Append("$.Package('CaltaFen.UI.Runtime',function(){");
            foreach (WrappedType type in wrapperBaseTypes)
            {
                type.DoVisit(WrappedTypeScriptBuilder.Instance, stringBuilder);
            }

            stringBuilder.Append("});");
            foreach (WrappedType type in wrapperBaseTypes)
            {
                type.DoVisit(ModelInterfaceTypeScriptBuilder.Instance, stringBuilder);
            }

            return stringBuilder.ToString();
        }

        private static HashSet<WrappedType> GetTypesInPage(Type pageType)
        {
            var types = new HashSet<WrappedType>();
            // Both attributes are declared with Inherited = false. Even with inherit set to true,
            // only attributes written on pageType itself are returned, not those on its base
            // classes.
            object[] models = pageType.GetCustomAttributes(typeof(UsingModelsAttribute), true);
            foreach (UsingModelsAttribute attribute in models)
            {
                Type[] theModels = attribute.UsedModels;
                foreach (Type subModel in theModels)
                {
                    ClientTypeRegistory.RegisterModelAndRelatedTypes(new ModelType(subModel), types);
                }
            }

            var beans = pageType.GetCustomAttributes(typeof(UsingBeansAttribute), true);
            foreach (UsingBeansAttribute one in beans)
            {
                Type[] uBeans = one.UsingBeanTypes;
                foreach (Type bean in uBeans)
                {
                    ClientTypeRegistory.RegisterWrappedType(new BeanType(bean), types);
                }
            }

            return types;
        }

        /// <summary>
        /// Scans every loaded assembly for strict subclasses of ModelPage or ModelUserControl. The
        /// base classes themselves are excluded by IsSubclassOf. GetTypesInPage runs for each match
        /// and its returned set is discarded. A failure in one type skips only that type. A failure
        /// in assembly.GetTypes skips the whole assembly.
        /// </summary>
        public static void RegistAllClientTypes()
        {
            var pageType = typeof(ModelPage);
            var ucPageType = typeof(ModelUserControl);

            var domain = AppDomain.CurrentDomain;
            var assemblys = domain.GetAssemblies();
            foreach (Assembly assembly in assemblys)
            {
                try
                {
                    Type[] types = assembly.GetTypes();
                    foreach (Type type in types)
                    {
                        if (type.IsSubclassOf(pageType) || type.IsSubclassOf(ucPageType))
                        {
                            try
                            {
                                GetTypesInPage(type);
                            }
                            catch (Exception)
                            {
                            }
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
        }
    }
}
