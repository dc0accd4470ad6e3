/*
 * Keeps a static registry of named data sources, each with a version number. Entries come either
 * from direct Register calls or from DataSourceAttribute through the ExtensionPoint overrides.
 * Update increments a version and announces it with MSGDataSourceUpdated. GetDataSourceUrl puts
 * that version into the handler URL, so each update yields a new URL that the long cache lifetime
 * set in ProcessRequest does not cover. As an HTTP handler it streams a source's items as script
 * tags. These call appendData and then finish on an object looked up by name in
 * window.parent.parent.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Web;

namespace CaltaFen.ROL.UI.Model.Data
{
    using Framework.Asm;
    using Framework.Msg;
    using Types;

    [ExtensionTarget(typeof(DataSourceAttribute))]
    public class DataSourceService : ExtensionPoint, IHttpHandler
    {
        /// <summary>
        /// Both tables are keyed by data source name and kept in step by Register and UnRegister.
        /// Registering an existing name replaces both entries.
        /// </summary>
        private static readonly Hashtable DataSources = new Hashtable(32);
        private static readonly Hashtable Versions = new Hashtable(32);

        public static void Register(string name, IDataSource dataSource)
        {
            DataSources[name] = dataSource;
            Versions[name] = 0;
        }

        public static void Register(string name, IDataSource dataSource, int version)
        {
            DataSources[name] = dataSource;
            Versions[name] = version;
        }

        public static void UnRegister(string name)
        {
            DataSources.Remove(name);
            Versions.Remove(name);
        }

        public static IDataSource GetDataSource(string name)
        {
            return DataSources[name] as IDataSource;
        }

        public static int GetVersion(string name)
        {
            // The name must be registered. For an unknown name the lookup yields null, and
            // unboxing it to int throws NullReferenceException.
            return (int)Versions[name];
        }

        public static void Update(string name)
        {
            if (Versions.ContainsKey(name))
            {
                // Example: version 3 becomes 4, and the message carries 4. Names never registered
                // are ignored with no message sent.
                Versions[name] = (int)Versions[name] + 1;

                MessageService.SendMessage(DataSources[name],new MSGDataSourceUpdated(name, (int) Versions[name]));
            }
        }

        public static string GetDataSourceUrl(HttpContext context, string name)
        {
            // Example: application path "/shop", name "orders", version 2 gives
            // "/shop/DataSource.axd?name=orders&version=2". At the site root the result is
            // "/DataSource.axd?name=orders&version=2".
            string url = string.Format("~/DataSource.axd?name={0}&version={1}", name, GetVersion(name));
            if (context.Request.ApplicationPath != "/")
            {
                return url.Replace("~", context.Request.ApplicationPath);
            }

            return url.Replace("~", "");
        }

        public static bool Contains(string name)
        {
            return DataSources.ContainsKey(name);
        }

        public override void Register(Assembly assembly, ExtensionAttribute attribute)
        {
            var eAttrbute = attribute as DataSourceAttribute;
            if (eAttrbute != null)
            {
                // DataSourceType must have a public parameterless constructor. If the instance is
                // not a DataSource, the as cast gives null, and null is what gets registered under
                // the name.
                var dataSource =
                    eAttrbute.DataSourceType.GetConstructor(new Type[0]).Invoke(new object[0]) as DataSource;
                if (eAttrbute.DataSourceParam != null&&dataSource!=null)
                {
                    // The attribute's string becomes a JsonObject through JsonObject's explicit
                    // conversion from string.
                    dataSource.Params = (JsonObject)eAttrbute.DataSourceParam;
                }
                Register(eAttrbute.Name, dataSource, eAttrbute.Version);
            }
        }

        public override void UnRegister(Assembly assembly, ExtensionAttribute attribute)
        {
            var eAttrbute = attribute as DataSourceAttribute;
            if (eAttrbute != null)
            {
                UnRegister(eAttrbute.Name);
            }
        }

        /// <summary>
        /// ASP.NET may reuse one instance for many requests. The handler keeps no instance state;
        /// all of it lives in the static tables.
        /// </summary>
        public bool IsReusable
        {
            get { return true; }
        }

        public void ProcessRequest(HttpContext context)
        {
            context.Response.AddHeader("Content-Type", "text/html");
            // The long max-age relies on the version in the URL changing when the data changes.
            context.Response.AddHeader("Cache-Control", "public,max-age=999999999");
             
            var name = context.Request["name"];
            var request = context.Request["request"];

            // Without both name and request, or for an unknown name, only the headers are sent and
            // the body stays empty.
            if (name != null && request != null)
            {
                var dataSource = GetDataSource(name);
                if (dataSource != null)
                {
                    var v = context.Request["index"];
                    var i = 0;
                    if (v != null)
                    {
                        // A non-numeric index makes int.Parse throw; a missing one means 0.
                        i = int.Parse(v);
                    }

                    // The request value is echoed inside single-quoted script strings, so it is
                    // encoded for JavaScript first.
                    var encodedRequest = HttpUtility.JavaScriptStringEncode(request);

                    context.Response.Write("<script>var e = window.parent.parent.$.s('" + HttpUtility.JavaScriptStringEncode(name) + "');</script>");

                    // The source instance is shared by all requests, and Index is set on it just
                    // before loading. Locking it for the whole enumeration keeps another request's
                    // Index from taking effect mid-load, so requests for the same source run one
                    // at a time. Each item is written as a raw script expression, null becomes the
                    // literal null, and each is flushed so the browser can run it before the rest
                    // arrives.
                    lock (dataSource)
                    {
                        dataSource.Index = i;

                        foreach (var data in dataSource.LoadData())
                        {
                            context.Response.Write("<script>e.appendData('");
                            context.Response.Write(encodedRequest);
                            context.Response.Write("',");
                            context.Response.Write(data ?? "null");
                            context.Response.Write(");</script>");
                            context.Response.Flush();
                        }
                    }

                    // finish is written only after the lock is released and every item has been
                    // sent.
                    context.Response.Write("<script>e.finish('");
                    context.Response.Write(encodedRequest);
                    context.Response.Write("');</script>");
                }
            }
        }
    }
}
