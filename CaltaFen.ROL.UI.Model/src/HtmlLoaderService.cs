/*
 * Registry of named IHtmlLoaderProvider instances, and the HTTP handler that serves them. The
 * ExtensionPoint overrides add and remove entries from HtmlLoaderAttribute. Register, UnRegister
 * and Get each lock the dictionary, so these calls never overlap. ProcessRequest passes the whole
 * request to the provider named in the query string.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace CaltaFen.ROL.UI.Model
{
    using Framework.Asm;

    [ExtensionTarget(typeof(HtmlLoaderAttribute))]
    public class HtmlLoaderService : ExtensionPoint, System.Web.IHttpHandler
    {
        private static readonly Dictionary<string, IHtmlLoaderProvider> Providers;

        static HtmlLoaderService()
        {
            Providers = new Dictionary<string, IHtmlLoaderProvider>();
        }

        public static void Register(string name, IHtmlLoaderProvider provider)
        {
            lock (Providers)
            {
                Providers[name] = provider;
            }
        }

        public static void UnRegister(string name)
        {
            lock (Providers)
            {
                Providers.Remove(name);
            }
        }

        public static IHtmlLoaderProvider Get(string name)
        {
            IHtmlLoaderProvider provider;
            lock (Providers)
            {
                // The dictionary indexer throws KeyNotFoundException for an unknown name and
                // ArgumentNullException for a null name.
                provider = Providers[name];
            }
            return provider;
        }

        public override void Register(Assembly assembly, ExtensionAttribute attribute)
        {
            var eAttrbute = attribute as HtmlLoaderAttribute;
            if (eAttrbute != null)
            {
                // ProviderType must have a public parameterless constructor. An instance that is
                // not an IHtmlLoaderProvider is registered as null.
                Register(eAttrbute.Name,
                         eAttrbute.ProviderType.GetConstructor(new Type[0]).Invoke(new object[0]) as IHtmlLoaderProvider);
            }
        }

        public bool IsReusable
        {
            get { return true; }
        }

        /// <summary>
        /// HtmlLoaderService.axd?name=...: the provider registered under the name writes the response.
        /// </summary>
        public void ProcessRequest(System.Web.HttpContext context)
        {
            // A missing or unknown name throws inside Get before anything is written.
            Get(context.Request["name"]).Load(context);
        }

        public override void UnRegister(Assembly assembly, ExtensionAttribute attribute)
        {
            var eAttrbute = attribute as HtmlLoaderAttribute;
            if (eAttrbute != null)
            {
                UnRegister(eAttrbute.Name);
            }
        }
    }
}
