using System;

namespace CaltaFen.ROL.Definitions
{
    /// <summary>
    /// What every definition has: its id, title and order key. Order is a string so that items
    /// sort by their dotted order codes.
    /// </summary>
    [Serializable]
    public class BaseDefine
    {
        public int ID { get; set; }

        public string Title { get; set; }

        public string Order { get; set; }
    }

    /// <summary>A node of a definition tree (field groups, form groups).</summary>
    [Serializable]
    public class GroupDefine : BaseDefine
    {
        public int ParentID { get; set; }
    }

    /// <summary>Result of a definition service call.</summary>
    [Serializable]
    public class ReturnObject
    {
        public bool HasErr { get; set; }

        public string ErrMessage { get; set; }
    }
}
