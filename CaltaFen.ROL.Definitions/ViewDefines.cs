/*
 * Defines the serializable form-side definitions of a task: entity views, forms, form groups, data
 * regions, data links, print templates and template groups. Most of them link to one another by id
 * fields, such as FormDefine.TaskId, DataRegionDefine.FormID, DataLinkDefine.DataRegionID and
 * PrintTemplet.FormId. RunTimeViewController's list queries filter on the matching table columns
 * to walk from a task down to its links. Apart from the derived CaptionFieldsID, the classes only
 * store values.
 */
using System;

namespace CaltaFen.ROL.Definitions
{
    /// <summary>A view on an entity table: how its rows are captioned, sorted and cached.</summary>
    [Serializable]
    public class EntityViewDefine : BaseDefine
    {
        public int TableID { get; set; }
        public bool IsDefault { get; set; }
        public int IconId { get; set; }
        public bool ShowCode { get; set; }
        /// <summary>
        /// This string is the stored form of the caption fields. CaptionFieldsID is derived from it
        /// and has no setter, so set this string to change them.
        /// </summary>
        public string CaptionFieldsStr { get; set; }
        public int ParentPointerFieldID { get; set; }
        public int ParentPrefixCodeFieldID { get; set; }
        public string SortFieldsList { get; set; }
        public string RowFilterExpr { get; set; }
        public EntityCacheMode CacheMode { get; set; }
        public bool AllowUserSigns { get; set; }
        public string EnumItemMappingExp { get; set; }
        public bool FilterRowByAuthority { get; set; }
        public bool InheritAuthority { get; set; }
        public string ServerCode { get; set; }

        /// <summary>Ids of the fields that make up a row's caption, as CaptionFieldsStr lists them.</summary>
        public int[] CaptionFieldsID
        {
            // Parsed on every read and not cached, so the result always follows CaptionFieldsStr.
            // The splitting rules are IdList.Parse's.
            get { return IdList.Parse(CaptionFieldsStr); }
        }
    }

    /// <summary>A form of a task.</summary>
    [Serializable]
    public class FormDefine : BaseDefine
    {
        /// <summary>
        /// Forms are listed per group by a GroupID column in SYS_FORM_DEFINE, not by this TaskId,
        /// so a form's task and its group are kept separately.
        /// </summary>
        public int TaskId { get; set; }
        public string Code { get; set; }
        public string SubTitle { get; set; }
        public string Description { get; set; }
        public string SerialNumber { get; set; }
        public string MeasureUnit { get; set; }
        public string ActiveCondition { get; set; }
        public string FillingGuide { get; set; }
        public string TextData { get; set; }
        public byte[] BinaryData { get; set; }
        public byte[] XlsData { get; set; }
        public byte[] AnalData { get; set; }
        public string VersionFlag { get; set; }
        public FormType FormType { get; set; }
        public string ServerCode { get; set; }
        public bool FormulaShare { get; set; }
        public string FetchCondition { get; set; }
        public bool BigDataChanged { get; set; }
    }

    /// <summary>A group in the form tree of a task.</summary>
    [Serializable]
    public class FormGroup : GroupDefine
    {
        public string Description { get; set; }
        /// <summary>
        /// QueryRootGroupsByTask matches this TaskId together with ParentID 0. Child groups are
        /// found by their parent alone, so they are not filtered by task.
        /// </summary>
        public int TaskId { get; set; }
        public string ServerCode { get; set; }
        public string FetchCondition { get; set; }
    }

    /// <summary>A region of a form bound to a table (fixed or floating rows).</summary>
    [Serializable]
    public class DataRegionDefine : BaseDefine
    {
        /// <summary>
        /// GetAllRegionsInForm selects regions on this column and orders them by OrderKey, then ID.
        /// </summary>
        public int FormID { get; set; }
        public DataRegionKind RegionKind { get; set; }
        public int RegionTop { get; set; }
        public int RegionLeft { get; set; }
        public int RegionBottom { get; set; }
        public int RegionRight { get; set; }
        public int RowsInFloatRegion { get; set; }
        public int SingleTableID { get; set; }
        public string BindingExpression { get; set; }
        public string FilterCondition { get; set; }
        public bool FormHasDataProof { get; set; }
        public bool FullDeleteByForm { get; set; }
        public int InputOrderFieldID { get; set; }
        public int ListPageSize { get; set; }
        public string SortFieldsList { get; set; }
        public string GetherSetting { get; set; }
        public string GatherFields { get; set; }
        public int CardInputFormID { get; set; }
        public string ServerCode { get; set; }
    }

    /// <summary>A cell of a form linked to a field (LinkExpression holds the field id or an expression).</summary>
    [Serializable]
    public class DataLinkDefine : BaseDefine
    {
        /// <summary>
        /// GetAllLinksInRegion selects links on this column and orders them by OrderKey, then ID.
        /// </summary>
        public int DataRegionID { get; set; }
        public int PosX { get; set; }
        public int PosY { get; set; }
        public int RowNum { get; set; }
        public int ColNum { get; set; }
        public string LinkExpression { get; set; }
        public string BindingExpression { get; set; }
        public DataLinkEditMode EditMode { get; set; }
        public DataLinkEnumStyle EnumStyle { get; set; }
        public int SelectorViewID { get; set; }
        /// <summary>
        /// This property is typed as object. Under binary serialization, whatever is stored here
        /// must itself be serializable, or serializing the whole link fails.
        /// </summary>
        public object RuntimeInfo { get; set; }
        public bool FormMaked { get; set; }
        public bool UseRowCond { get; set; }
        public bool UseColCond { get; set; }
        public bool FilterEnumItemByAuthority { get; set; }
        public string ServerCode { get; set; }
        public DateTime UpdateTime { get; set; }
    }

    /// <summary>A print template of a form.</summary>
    [Serializable]
    public class PrintTemplet : BaseDefine
    {
        public int FormId { get; set; }
        public int TempletGroupId { get; set; }
        /// <summary>
        /// Held by reference like the other byte arrays here. Changing the array's contents changes
        /// what this template carries.
        /// </summary>
        public byte[] PrintData { get; set; }
        public string PrintLabels { get; set; }
        public string ServerCode { get; set; }
        public bool BigDataChanged { get; set; }
    }

    /// <summary>A group of print templates.</summary>
    [Serializable]
    public class PrintTempletGroup : BaseDefine
    {
        public int ParentID { get; set; }
        public int TaskId { get; set; }
        public string Description { get; set; }
        public bool CurGroup { get; set; }
        public int Version { get; set; }
        public byte[] PrintData { get; set; }
        public string ActiveCondition { get; set; }
        public byte[] GatherCoverData { get; set; }
        public bool BigDataChanged { get; set; }
        public string ServerCode { get; set; }
    }
}
