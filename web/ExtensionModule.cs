using System;
using System.IO;
using System.Reflection;
using System.Web;
using CaltaFen.Framework;
using CaltaFen.Framework.Asm;
using CaltaFen.Nep;
using CaltaFen.Nep.DA;
using CaltaFen.ROL.Authority;
using CaltaFen.ROL.DataAccess;
using CaltaFen.ROL.DataAccess.Impl.Definitions;
using CaltaFen.ROL.DataAccess.Impl.Formula;
using CaltaFen.ROL.Query.DataAccess.Common;
using CaltaFen.ROL.UI.Core.Engine;

namespace CaltaFen.ROL.Web
{
    /// <summary>
    /// Starts the extension points when the site starts and loads the site's assemblies (bin), so
    /// their [assembly: ...] declarations (resources, data sources, html loaders) are registered
    /// before the first request needs them. The UI engine (021) is made first, so the models
    /// its extension point is handed ([assembly: ModelEntity]) are registered with it. Like a
    /// request, the start runs in a context over the site's database, which registrations read
    /// (016's system options and config info). The start also gives the platform's instance its
    /// definition, script and formula caches and the authority integration, which queries read,
    /// and starts the query provider (014), which fills the query cache.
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
                IContext previous = AppUtils.CurrentContext;
                AppUtils.CurrentContext = new ContextImpl(new Dao(Dao.DefaultConnectionName), new KeyValueSession("site-start"), null);
                try
                {
                    ROLInstance instance = Context.GetRolContext(AppUtils.CurrentContext).Instance;
                    instance.CompiledCache = new DefinitionsCache();
                    instance.ScriptCache = new ScriptManager();
                    instance.FormulaCache = new FormulaCacheManager();
                    ROLAuthorityIntegration.InitDefaultIntegration();
                    new InitQueryProvider();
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
                finally
                {
                    AppUtils.CurrentContext = previous;
                }
            }
        }

        public void Dispose()
        {
        }
    }
}
