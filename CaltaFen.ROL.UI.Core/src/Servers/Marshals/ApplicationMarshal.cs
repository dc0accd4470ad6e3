/*
 * Remoting entry point for application-wide data. Every instance forwards its indexer and Remove
 * to one static ApplicationServer, so all instances in an AppDomain share the same values.
 */
using System.Runtime.Remoting;
using CaltaFen.ROL.UI.Core.Entitys;
using CaltaFen.ROL.UI.Core.Servers.Internals;

namespace CaltaFen.ROL.UI.Core.Servers.Marshals
{
    public class ApplicationMarshal : Entity<ApplicationMarshal>, IApplicationMarshal
    {
        private static readonly ApplicationServer AppServer = new ApplicationServer();

        public static bool Local { get; set; }

        public ApplicationMarshal()
        {
            Name = "AppServer";
            // Local is static, so constructing any instance marks this AppDomain as hosting the
            // store. Servers.ApplicationServer.Dispose checks this flag.
            Local = true;
        }

        public object this[string key]
        {
            get { return AppServer[key]; }
            set { AppServer[key] = value; }
        }

        public void Remove(string key)
        {
            AppServer.Remove(key);
        }

        public string Name { get; private set; }
    }
}
