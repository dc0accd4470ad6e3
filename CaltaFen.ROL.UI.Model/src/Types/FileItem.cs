using System;

namespace CaltaFen.ROL.UI.Model.Types
{
    /// <summary>
    /// An attached file: the Guid it is stored under, its name and where it is.
    /// </summary>
    [Serializable]
    public class FileItem
    {
        public FileItem()
        {
        }

        public FileItem(string fileGuid, string fileName, string filePath)
        {
            FileGuid = fileGuid;
            FileName = fileName;
            FilePath = filePath;
        }

        public string FileGuid { get; set; }

        public string FileName { get; set; }

        public string FilePath { get; set; }

        public string CreatedTime { get; set; }

        public string ModifiedTime { get; set; }
    }
}
