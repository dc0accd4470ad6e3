using System.Web;

namespace CaltaFen.ROL.UI.Model
{
    /// <summary>
    /// the delegate for model domain load event.
    /// </summary>
    /// <param name="context">the context.</param>
    /// <param name="isPostBack">is the html postback.</param>
    public delegate void OnLoad(HttpContext context, bool isPostBack);
    /// <summary>
    /// the delegate for model domain dispose event.
    /// </summary>
    /// <param name="context">the context.</param>
    public delegate void OnDispose(HttpContext context);
    /// <summary>
    /// the event watch the model domain load/dispose.
    /// </summary>
    public interface IModelDomainScheduling
    {
        /// <summary>
        /// the event when load the model domain.
        /// </summary>
        event OnLoad DomainLoad;
        /// <summary>
        /// the event when dispose the model domain.
        /// </summary>
        event OnDispose DomainDispose;
    }
}
