/*
 * Defines the entity scope choices and the string keys used by the gather detail page. Constants
 * prefixed Action_ hold action names. The others hold model and data item key names.
 */
namespace CaltaFen.ROL.Query.ShowDetail.CS
{
    public enum ShowEntityEnum
    {
        SameLevel,
        DirectChild,
        AllChild,
        /// <summary>the name the summary detail page uses</summary>
        OnlyDirectChild = DirectChild
    }

    /// <summary>
    /// These are const fields, so their values are copied into calling assemblies at compile time.
    /// Changing one means rebuilding every assembly that uses it.
    /// </summary>
    public static class GatherDetailConst
    {
        public const string Action_Export = "Export";
        public const string Action_Init = "Init";
        public const string Action_PageSelectChanged = "PageSelectChanged";
        public const string Action_RefreshGridData = "RefreshGridData";
        public const string Action_SaveData = "SaveData";
        public const string Action_SelectedEntityChanged = "SelectedEntityChanged";
        public const string AlertMessage = "AlertMessage";
        public const string ExcelData = "ExcelData";
        public const string FieldItems = "FieldItems";
        public const string GatherEntity = "GatherEntity";
        public const string GatherGrid = "GatherGrid";
        public const string GridData = "GridData";
        public const string IsHistory = "IsHistory";
        public const string IsUsedByEFDC = "IsUsedByEFDC";
        public const string ModelName = "ModelNGatherDetail";
        public const string ModelType = "ModelTGatherDetail";
        public const string PageCount = "PageCount";
        public const string PageIndex = "PageIndex";
        public const string PeriodItems = "PeriodItems";
        public const string QueryItem = "QueryItem";
        public const string TotalCount = "TotalCount";
    }
}
