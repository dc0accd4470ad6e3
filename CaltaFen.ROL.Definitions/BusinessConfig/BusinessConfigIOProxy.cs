using System;

namespace CaltaFen.ROL.Definitions.BusinessConfig
{
    /// <summary>A business configuration entry of a task, as it is imported and exported.</summary>
    [Serializable]
    public class BusinessConfigIOProxy : BaseDefine
    {
        public string BusinessCategory { get; set; }
        public int TaskID { get; set; }
        public string ConfigKey { get; set; }
        public string Desc { get; set; }
        public string ConfigString { get; set; }
    }
}
