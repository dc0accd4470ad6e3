using System.Web;
using System.Web.SessionState;
using CaltaFen.ROL.UI.Core.Engine;

namespace CaltaFen.ROL.Web
{
    /// <summary>
    /// Engine.axd: hands each request to the site's UI engine (021's WebEngine, which
    /// ExtensionModule starts), JSON in and JSON out.
    /// </summary>
    public class EngineHandler : IHttpHandler, IRequiresSessionState
    {
        public bool IsReusable
        {
            get { return true; }
        }

        public void ProcessRequest(HttpContext context)
        {
            ((WebEngine)Engine.Current).ProcessRequest(context);
        }
    }
}
