/*
 * Generic upload base for any provider type implementing IWebFileUploadProvider. OnLoad fetches
 * the upload context for the provider's FileId, and OnDestroy disposes that context before the
 * base cleanup runs. With a null FileId, UploadContext stays null.
 */
using CaltaFen.ROL.UI.Model;
using CaltaFen.ROL.UI.Model.Service;
using System.Web;

namespace CaltaFen.ROL.UI.Controls
{
    public abstract class WebFileUploadBase<T> : Model<T>, IWebFileUpload where T : IWebFileUploadProvider
    {
        protected WebFileUploadBase() { }
        protected WebFileUploadBase(string name, ScopeCode scope) : base(name, scope) { }

        public override void OnLoad(HttpContext context)
        {
            T Provider = base.Provider;
            if (Provider.FileId != null)
            {
                UploadContext = ModelUploadServiceHandler.GetUploadContext(this.Provider.FileId, this.HttpContext);
            }
        }
        public override void OnDestroy()
        {
            if (this.UploadContext != null)
            {
                this.UploadContext.Dispose();
            }
            base.OnDestroy();
        }
        /// <summary>
        /// Set only by OnLoad, so it is null before OnLoad runs.
        /// </summary>
        public ModelUploadServiceHandler.UploadContext UploadContext { get; private set; }
    }
}
