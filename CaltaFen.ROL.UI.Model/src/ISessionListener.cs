using System.Web;

namespace CaltaFen.ROL.UI.Model
{
    /// <summary>
    /// the session state controller.
    /// </summary>
    public interface ISessionListener
    {
        /// <summary>
        /// the session end method.
        /// </summary>
        /// <param name="context"></param>
        void OnSessionEnd(HttpContext context);
    }
}
