using System;

namespace CaltaFen.ROL.ImportAndExport.Common
{
    /// <summary>
    /// A piece of an export read in parts: the export's id, the data read, how much has been read
    /// and the total.
    /// </summary>
    [Serializable]
    public class ExpReturnType
    {
        public Guid guid { get; set; }

        public byte[] ExportData { get; set; }

        public int TotalCount { get; set; }

        public int ReadLength { get; set; }
    }
}
