/*
 * Carries a single file identifier string for file upload.
 */
namespace CaltaFen.ROL.UI.Controls
{
    public class WebFileUploadProvider : IWebFileUploadProvider
    {
        public string FileId { get; set; }
    }
}
