using System;
using System.Drawing.Imaging;
using System.Web.Script.Serialization;

namespace CaltaFen.ROL.UI.Model.Types
{
    /// <summary>
    /// An uploaded picture: where the browser finds it, its size, and its data once taken in.
    /// </summary>
    [Serializable]
    public class PictureFile
    {
        public string FilePath { get; set; }

        public string FileName { get; set; }

        public int Width { get; set; }

        public int Height { get; set; }

        public int FileSize { get; set; }

        public string Base64Data { get; set; }

        [ScriptIgnore]
        public ImageFormat ImageFormat { get; set; }

        public string CreatedTime { get; set; }
    }
}
