using System;

namespace CaltaFen.ROL.Definitions
{
    /// <summary>A field (column) of a table.</summary>
    [Serializable]
    public class FieldDefine : BaseDefine
    {
        public string Code { get; set; }
        public string Description { get; set; }
        public FieldType Type { get; set; }
        public int Size { get; set; }
        public bool Nullable { get; set; }
        public bool FixedSize { get; set; }
        public bool GlobalUnique { get; set; }
        public bool Temporary { get; set; }
        public bool IsMoneyMeasure { get; set; }
        public bool NeedSynchronize { get; set; }
        public byte FractionDigits { get; set; }
        public FieldValueType ValueType { get; set; }
        public FieldGatherType GatherType { get; set; }
        public bool AllowUndDeineCode { get; set; }
        public bool AllowMultSelect { get; set; }
        public bool AllowNotLeafNodeRefer { get; set; }
        public string ShowFormat { get; set; }
        public string DefaultValue { get; set; }
        public string Verification { get; set; }
        public string Calculation { get; set; }
        public int OwnerTableID { get; set; }
        /// <summary>Id of the field this one refers to (an enumerated value), 0 for none.</summary>
        public int ReferField { get; set; }
        public string TableName { get; set; }
        public string FieldName { get; set; }
        public string ServerCode { get; set; }
    }

    /// <summary>A table: an entity, dictionary or business data table.</summary>
    [Serializable]
    public class TableDefine : BaseDefine
    {
        /// <summary>
        /// The version date that asks a dated-version table for its rows of every version: no
        /// version starts after it.
        /// </summary>
        public static readonly DateTime DateVersionForAll = DateTime.MaxValue;

        public string Code { get; set; }
        public string Description { get; set; }
        public TableKind Kind { get; set; }
        public TableGatherType GatherType { get; set; }
        public bool AllowBalanceGather { get; set; }
        public string BizKeyFieldsStr { get; set; }
        public string DictTreeStruct { get; set; }
        public string DimensionList { get; set; }
        public string DimensionName { get; set; }
        public bool HugeRecord { get; set; }
        public bool NeedSynchronize { get; set; }
        public int OwnerGroupID { get; set; }
        public int PeriodFieldID { get; set; }
        public int RowIDFieldID { get; set; }
        public bool SupportDatedVersion { get; set; }
        public string TableName { get; set; }
        public bool UseDataAreas { get; set; }
        public string VersionFlag { get; set; }
        public string ServerCode { get; set; }
        public DateTime UpdateTime { get; set; }

        /// <summary>Ids of the business key fields, in the order BizKeyFieldsStr lists them.</summary>
        public int[] BizKeyFieldsID
        {
            get { return IdList.Parse(BizKeyFieldsStr); }
        }

        public int BizKeyFieldCount
        {
            get { return BizKeyFieldsID.Length; }
        }

        /// <summary>
        /// The part of a dictionary code that names its ancestor at the given level (0 = top).
        /// DictTreeStruct lists the code length of each level, e.g. "2,2,3": level 1 of "0102005"
        /// is "0102". A code that is already that short, or a table with no tree structure, gives
        /// the code back unchanged.
        /// </summary>
        public string GetDictCodeByLevel(string code, int level)
        {
            if (code == null || string.IsNullOrEmpty(DictTreeStruct) || level < 0)
                return code;
            string[] lengths = DictTreeStruct.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            int length = 0;
            for (int i = 0; i <= level && i < lengths.Length; i++)
                length += int.Parse(lengths[i].Trim());
            return code.Length > length ? code.Substring(0, length) : code;
        }
    }

    /// <summary>A group in the field tree.</summary>
    [Serializable]
    public class FieldGroup : GroupDefine
    {
        public string Description { get; set; }
        public string ServerCode { get; set; }
    }

    /// <summary>Authority settings of a table.</summary>
    [Serializable]
    public class TableAuthorityDefine
    {
        public int TableID { get; set; }
        public TableAuthMode AuthMode { get; set; }
        public string AuthDeriveFieldsStr { get; set; }
        public DateTime UpdateTime { get; set; }
        public string ServerCode { get; set; }
    }

    /// <summary>A data area (a separate storage space for tables).</summary>
    [Serializable]
    public class DataAreaDefine : BaseDefine
    {
        public DataAreaType AreaType { get; set; }
        public string Code { get; set; }
        public string Description { get; set; }
        public bool IsTemporary { get; set; }
        public bool KeepSynchronized { get; set; }
        public string TableSpace { get; set; }
        public string ServerCode { get; set; }
        public DateTime UpdateTime { get; set; }
    }
}
