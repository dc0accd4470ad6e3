/*
 * Serves as a base for upload models: OnLoad looks up an upload context from the provider's
 * FileId, and OnDestroy disposes that context before calling the base OnDestroy. OnLoad must run
 * before UploadContext is read. When FileId is null the property stays null and disposal is
 * skipped.
 */
using CaltaFen.ROL.UI.Model;
using CaltaFen.ROL.UI.Core;
using CaltaFen.ROL.UI.Model.Service;
using System.Web;

namespace CaltaFen.ROL.UI.Controls.New
{
    public abstract class WebFileUpload : Model<IWebFileUploadProvider>, IWebFileUpload
    {
        protected WebFileUpload() { }
        protected WebFileUpload(string name, ScopeCode scope) : base(name, scope) { }

        public override void OnLoad(HttpContext context)
        {
            if (this.Provider.FileId != null)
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
        public ModelUploadServiceHandler.UploadContext UploadContext { get; private set; }
    }
}
