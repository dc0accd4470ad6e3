using System.Web;

namespace CaltaFen.ROL.UI.Model
{
    /// <summary>
    /// html laoder provider.
    /// </summary>
    /// <remarks>
    /// in app_config.js, you can override Global.HtmlLoaderProvider
    /// </remarks>
    public interface IHtmlLoaderProvider
    {
        /// <summary>
        /// load html by context, must call ProcessCore(context) in the end.
        /// </summary>
        /// <param name="context"></param>
        void Load(HttpContext context);
    }
}
