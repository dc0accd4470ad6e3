using System;
using System.Collections.Generic;
using CaltaFen.ROL.Definitions;

namespace CaltaFen.ROL.BM.BusinessInterface
{
    /// <summary>A field and the definitions that refer to it.</summary>
    [Serializable]
    public class FieldRefrenceInfo
    {
        public FieldDefine Field { get; set; }

        public bool MiniMode { get; set; }

        public List<FieldDefine> RefrencedField { get; set; }

        public List<DataLinkDefine> RefrencedDataLink { get; set; }

        public List<TableDefine> RefrencedTable { get; set; }
    }

    /// <summary>A server of the platform: its code, title and the code its formulas use.</summary>
    [Serializable]
    public class ServerInfo
    {
        public string Code { get; set; }

        public string Title { get; set; }

        public string FormulaCode { get; set; }
    }

    /// <summary>An item of the formula function list (a group, function, operator or variable).</summary>
    [Serializable]
    public class FormulaFunItem
    {
        public string Code { get; set; }

        public string Title { get; set; }

        public string ShowText { get; set; }

        public string Description { get; set; }

        public string TreeCode { get; set; }

        public string ParentCode { get; set; }

        public bool HasChild { get; set; }

        public bool IsGroup { get; set; }

        public FormulaFunType FunType { get; set; }
    }
}
