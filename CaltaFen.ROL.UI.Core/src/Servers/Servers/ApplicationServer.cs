/*
 * Chooses where application-wide data lives. With no UI.AppServerUrl setting it creates a local
 * ApplicationMarshal; otherwise it obtains a proxy for the marshal at that URL. Every member
 * forwards to that marshal, so callers use the same code in both cases. Dispose releases the
 * marshal only when an ApplicationMarshal was constructed in this AppDomain.
 */
using System;
using System.Runtime.Remoting;
using CaltaFen.ROL.UI.Core.Engine;
using CaltaFen.ROL.UI.Core.Servers.Marshals;

namespace CaltaFen.ROL.UI.Core.Servers.Servers
{
    public class ApplicationServer : IApplicationServer
    {
        public IApplicationMarshal ApplicationMarshal { get; private set; }

        public ApplicationServer()
        {
            string appServerUrl = Engine.Engine.AppSettings["UI.AppServerUrl"];
            if (string.IsNullOrEmpty(appServerUrl))
            {
                ApplicationMarshal = new ApplicationMarshal();
            }
            else
            {
                // Activator.GetObject only builds a proxy. The URL is not contacted until the
                // first member call, so a bad address shows up there rather than here.
                ApplicationMarshal = (IApplicationMarshal)Activator.GetObject(typeof(IApplicationMarshal), appServerUrl);
            }
        }
        public ObjRef ObjRef { get { return ApplicationMarshal.ObjRef; } }
        public object this[string key]
        {
            get
            {
                return ApplicationMarshal[key];
            }
            set
            {
                ((IApplication)ApplicationMarshal)[key] = value;
            }
        }

        public void Remove(string key)
        {
            ApplicationMarshal.Remove(key);
        }

        public string Name
        {
            get
            {
                return ApplicationMarshal.Name;
            }
        }

        public void Dispose()
        {
            // Local is static: it is true if any ApplicationMarshal was constructed in this
            // AppDomain, not necessarily this server's own marshal.
            if (Marshals.ApplicationMarshal.Local)
            {
                ApplicationMarshal.Dispose();
            }
        }

        public string RemotingAppName
        {
            get { return  ApplicationMarshal.RemotingAppName; }
        }

        public int Level
        {
            get { return ApplicationMarshal.Level; }
        }

        public void SetRelated(string key, object data)
        {
            ApplicationMarshal.SetRelated(key, data);
        }

        public object GetRelated(string key)
        {
            return ApplicationMarshal.GetRelated(key);
        }
    }
}
