using System;

namespace CaltaFen.ROL.ParamIO.Common
{
    /// <summary>An exported parameter package: the export's id and its data.</summary>
    [Serializable]
    public class ExportReturnType
    {
        public Guid guid { get; set; }

        public byte[] ExportData { get; set; }
    }
}
