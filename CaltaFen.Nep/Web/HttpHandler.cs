using System.Web;
using System.Web.SessionState;
using CaltaFen.Nep.DA;

namespace CaltaFen.Nep.Web
{
    /// <summary>
    /// Base of the platform's HTTP handlers: each request gets a context over the configured
    /// database, the request's session and user, current while the handler runs.
    /// </summary>
    public abstract class HttpHandler : IHttpHandler, IRequiresSessionState
    {
        public virtual bool IsReusable
        {
            get { return false; }
        }

        public void ProcessRequest(HttpContext httpContext)
        {
            IContextSession session = httpContext.Session == null ? null : new HttpSessionKeyValue(httpContext.Session);
            string userName = httpContext.User == null ? null : httpContext.User.Identity.Name;
            IContext context = new ContextImpl(new Dao(Dao.DefaultConnectionName), session, userName);
            AppUtils.CurrentContext = context;
            try
            {
                ProcessRequest(context, httpContext);
            }
            finally
            {
                AppUtils.CurrentContext = null;
            }
        }

        protected abstract void ProcessRequest(IContext context, HttpContext httpContext);
    }
}
