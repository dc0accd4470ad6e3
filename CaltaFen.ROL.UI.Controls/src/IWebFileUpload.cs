/*
 * Declares an empty file-upload model and its WebFileUploadProvider state, which exposes only the
 * read-only FileId.
 */
using CaltaFen.ROL.UI.Model.Common;

namespace CaltaFen.ROL.UI.Controls
{
    /// <summary>
    /// WEB文件上传控件
    /// </summary>
    [Model]
    public interface IWebFileUpload
    {
    }

    [ModelProvider(typeof(WebFileUploadProvider))]
    public interface IWebFileUploadProvider
    {
        string FileId { get; }
    }
}
