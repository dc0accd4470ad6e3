/*
 * Fixes the provider type of WebFileUploadBase to IWebFileUploadProvider; this class only forwards
 * its constructors.
 */
using CaltaFen.ROL.UI.Model;
using CaltaFen.ROL.UI.Model.Service;
using System.Web;

namespace CaltaFen.ROL.UI.Controls
{
    public abstract class WebFileUpload : WebFileUploadBase<IWebFileUploadProvider> {
        protected WebFileUpload() { }
        protected WebFileUpload(string name, ScopeCode scope) : base(name, scope) { }
    }
}
