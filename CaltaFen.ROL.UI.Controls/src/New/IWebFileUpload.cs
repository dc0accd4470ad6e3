/*
 * Declares the New empty file-upload model and its WebFileUploadProvider state, which exposes only
 * a read-only FileId string.
 */
using CaltaFen.ROL.UI.Model.Common;

namespace CaltaFen.ROL.UI.Controls.New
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
