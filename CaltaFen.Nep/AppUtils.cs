using System;
using System.Web;

namespace CaltaFen.Nep
{
    /// <summary>
    /// Gives the context of the running request (kept in HttpContext.Items) or, outside a
    /// request, of the running thread. It is null until one is set.
    /// </summary>
    public static class AppUtils
    {
        private const string ItemKey = "CaltaFen.Nep.CurrentContext";

        [ThreadStatic]
        private static IContext _threadContext;

        public static IContext CurrentContext
        {
            get
            {
                HttpContext http = HttpContext.Current;
                if (http != null)
                    return http.Items[ItemKey] as IContext;
                return _threadContext;
            }
            set
            {
                HttpContext http = HttpContext.Current;
                if (http != null)
                    http.Items[ItemKey] = value;
                else
                    _threadContext = value;
            }
        }
    }
}
