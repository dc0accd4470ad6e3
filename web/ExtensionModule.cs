using System;
using System.IO;
using System.Reflection;
using System.Web;
using CaltaFen.Framework.Asm;
using CaltaFen.ROL.UI.Core.Engine;

namespace CaltaFen.ROL.Web
{
    /// <summary>
    /// Starts the extension points when the site starts and loads the site's assemblies (bin), so
    /// their [assembly: ...] declarations (resources, data sources, html loaders) are registered
    /// before the first request needs them. The UI engine (021) is made first, so the models
    /// its extension point is handed ([assembly: ModelEntity]) are registered with it.
    /// </summary>
    public class ExtensionModule : IHttpModule
    {
        private static readonly object Sync = new object();
        private static bool _loaded;

        public void Init(HttpApplication context)
        {
            lock (Sync)
            {
                if (_loaded)
                {
                    return;
                }
                _loaded = true;
                new WebEngine(Path.Combine(HttpRuntime.AppDomainAppPath, "web.config"), false, false);
                ExtensionPoint.Start();
                foreach (string file in Directory.GetFiles(HttpRuntime.BinDirectory, "*.dll"))
                {
                    try
                    {
                        Assembly.Load(AssemblyName.GetAssemblyName(file));
                    }
                    catch (BadImageFormatException)
                    {
                        // not a .NET assembly
                    }
                }
            }
        }

        public void Dispose()
        {
        }
    }
}
