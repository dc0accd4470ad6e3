using System;
using System.IO;
using System.Reflection;
using System.Web;
using CaltaFen.Framework.Asm;

namespace CaltaFen.ROL.Web
{
    /// <summary>
    /// Starts the extension points when the site starts and loads the site's assemblies (bin), so
    /// their [assembly: ...] declarations (resources, data sources, html loaders) are registered
    /// before the first request needs them.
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
