/*
 * Typed provider holding an upload's file id, with the matching key name kept as a constant.
 */
using System;
using CaltaFen.ROL.UI.Core;

namespace CaltaFen.ROL.UI.Controls.New
{
    public class WebFileUploadProviderConst
    {
        public const string FileId = "FileId";
    }

    public class WebFileUploadProvider : IWebFileUploadProvider
    {
        public String FileId
        {
            get;
            set;
        }
    }
}
