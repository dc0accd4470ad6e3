using System;

namespace CaltaFen.ROL.Definitions
{
    // The enums of the definition model. The ft_/fv_/fg_... members are the ones the web service
    // proxies carry (012's EnumConvert maps them name for name). Several later parts of the program
    // name the same member differently (FieldType.STRING, .String, .ftString ...); those names are
    // declared here as aliases of the member they stand for, so one stored value reads the same in
    // every part. Names with no counterpart get a value of their own.

    /// <summary>Storage type of a field.</summary>
    [Serializable]
    public enum FieldType
    {
        ft_Error = 0,
        ft_Float = 1,
        ft_String = 2,
        ft_Integer = 3,
        ft_Logic = 4,
        ft_Date = 5,
        ft_DateTime = 6,
        ft_Guid = 7,
        ft_Decimal = 8,
        ft_Text = 9,
        ft_Picture = 10,
        ft_Binary = 11,
        ft_TimeStamp = 12,

        Percent = 13,
        Price = 14,
        Quantity = 15,
        ExchangeRate = 16,
        EntityDimension = 17,
        ShowFieldValueCode = 18,
        IntegerShowXid = 19,
        AutoSerialNumber = 20,

        FieldTypeNone = ft_Error,
        FIELD_TYPE_NONE = ft_Error,
        FloatingPoint = ft_Float,
        FLOAT = ft_Float,
        ftFloat = ft_Float,
        FIELD_TYPE_DOUBLE = ft_Float,
        Number = ft_Float,
        String = ft_String,
        STRING = ft_String,
        ftString = ft_String,
        Integer = ft_Integer,
        INTEGER = ft_Integer,
        BOOLEAN = ft_Logic,
        Date = ft_Date,
        DATE = ft_Date,
        DateTime = ft_DateTime,
        DATETIME = ft_DateTime,
        Decimal = ft_Decimal,
        CURRENCY = ft_Decimal,
        Amount = ft_Decimal,
        Text = ft_Text,
        BinaryLargeObject = ft_Binary,
        BIG_DATA = ft_Binary
    }

    /// <summary>How a field's values are gathered (summed up) over rows.</summary>
    [Serializable]
    public enum FieldGatherType
    {
        fg_None = 0,
        fg_Sum = 1,
        fg_Count = 2,
        fg_Avg = 3,
        fg_Min = 4,
        fg_Max = 5,
        fg_ReCalculate = 6,

        None = fg_None,
        NONE = fg_None,
        Sum = fg_Sum,
        Count = fg_Count,
        Avg = fg_Avg,
        AVERAGE = fg_Avg,
        Min = fg_Min,
        Max = fg_Max,
        Recount = fg_ReCalculate
    }

    /// <summary>What a field's value means (period key, row version, order ...).</summary>
    [Serializable]
    public enum FieldValueType
    {
        fv_Default = 0,
        fv_TimePoint = 1,
        fv_Periodic = 2,
        fv_Percentage = 3,
        fv_PeriodValue = 4,
        fv_RowVersion = 5,
        fv_BizKeyOrder = 6,
        fv_UnitInfo = 7,
        fv_VersionDate = 8,
        fv_InputOrder = 9,
        fv_DataVersion = 10,

        Uuid = 11,

        Period = fv_Periodic,
        PeriodField = fv_Periodic,
        TimeQuantum = fv_Periodic,
        FieldView = fv_Periodic,
        PrimaryRowKey = fv_InputOrder,
        BizKeyOrder = fv_BizKeyOrder
    }

    /// <summary>Kind of a table.</summary>
    [Serializable]
    public enum TableKind
    {
        tk_Undefined = 0,
        tk_System = 1,
        tk_Entity = 2,
        tk_Dictionary = 3,
        tk_BizData = 4,
        tk_UserProfile = 5,

        BizRelatTree = 6
    }

    /// <summary>How the rows of a floating table are gathered.</summary>
    [Serializable]
    public enum TableGatherType
    {
        tg_None = 0,
        tg_Classify = 1,
        tg_List = 2,
        tg_Custom = 3,

        None = tg_None,
        FloatDimension = tg_Classify,
        FloatField = tg_List,
        FloatCondition = tg_Custom
    }

    /// <summary>How much of an entity view is cached.</summary>
    [Serializable]
    public enum EntityCacheMode
    {
        ec_Complete = 0,
        ec_Least = 1,
        ec_Normal = 2
    }

    /// <summary>Kind of a form.</summary>
    [Serializable]
    public enum FormType
    {
        ft_FixForm = 0,
        ft_FloatForm = 1,
        ft_TextInfo = 2,
        ft_Analysis = 3,
        ft_Attached = 4,
        ft_CardInput = 5,

        Summary = 6,
        Outline = 7,
        FixRelation = 8,
        FloatRelation = 9,
        VariableRelation = 10,

        Analysis = ft_Analysis
    }

    /// <summary>Kind of a data region on a form.</summary>
    [Serializable]
    public enum DataRegionKind
    {
        dr_Simple = 0,
        dr_Scroll = 1,
        dr_RowList = 2,
        dr_ColList = 3,

        Fixed = dr_Simple
    }

    /// <summary>Editor used for a data link cell.</summary>
    [Serializable]
    public enum DataLinkEditMode
    {
        dl_None = 0,
        dl_Default = 1,
        dl_DropDown = 2,
        dl_DropDownEdit = 3,
        dl_PopupDialog = 4,
        dl_CheckBox = 5,
        dl_ReadOnly = 6
    }

    /// <summary>
    /// How an enumerated (referencing) value is shown; code and title is the default. 012 casts it
    /// to and from the proxy enum through byte, so the first three values must stay as they are.
    /// </summary>
    [Serializable]
    public enum DataLinkEnumStyle
    {
        de_CodeTitle = 0,
        de_Code = 1,
        de_Title = 2,

        None = 3,

        Code = de_Code,
        OnlyCode = de_Code,
        Key = de_Code,
        只显示码值 = de_Code,
        CodeAndName = de_CodeTitle,
        Both = de_CodeTitle,
        Mix = de_CodeTitle,
        码值加名称 = de_CodeTitle,
        Title = de_Title,
        OnlyName = de_Title,
        Caption = de_Title,
        ShowTitle = de_Title
    }

    /// <summary>How a task is submitted and approved.</summary>
    [Serializable]
    public enum TaskRunOptions
    {
        tr_None = 0,
        tr_SubmitWholly = 1,
        tr_SubmitByForm = 2,
        tr_SubmitAndApproveWholly = 3,
        tr_SubmitAndApproveByForm = 4,
        tr_TrackingSubmitAndApproveWholly = 5,
        tr_TrackingSubmitAndApproveByForm = 6,
        tr_SubmitByBothUnitAndForm = 7,
        tr_SubmitAndApproveByBothUnitAndForm = 8,
        tr_TrackingSubmitAndApproveByBothUnitAndForm = 9
    }

    /// <summary>Severity of a check formula.</summary>
    [Serializable]
    public enum FormulaCheckKind
    {
        fc_None = 0,
        fc_Error = 1,
        fc_Warning = 2,
        fc_Hint = 3
    }

    /// <summary>Which check results may be ignored when a task is submitted.</summary>
    [Serializable]
    public enum TaskSubmitCheckLevel
    {
        ts_IgnoreAll = 0,
        ts_IgnoreHint = 1,
        ts_IgnoreWarnningAndHint = 2,
        ts_NoIgnore = 3
    }

    /// <summary>Authority mode of a table.</summary>
    [Serializable]
    public enum TableAuthMode
    {
        ta_ColAuth = 0,
        ta_CrossAuth = 1,
        ta_Default = 2,
        ta_NoAuth = 3,
        ta_RowAuth = 4
    }

    /// <summary>Whether a task period may be written.</summary>
    [Serializable]
    public enum TaskPeriodWriteType
    {
        tpw_Allow = 0,
        tpw_ByDate = 1,
        tpw_Denied = 2
    }

    /// <summary>
    /// Submit check strategy of a formula. 012 casts it to and from the proxy enum through byte.
    /// No caller names a member: None only lets XmlSerializer reflect the type, which it refuses
    /// for an enum without members.
    /// </summary>
    [Serializable]
    public enum SubmitCheckStrategy
    {
        None = 0
    }

    /// <summary>Kind of a data area. No caller names a member: None is there for XmlSerializer, as above.</summary>
    [Serializable]
    public enum DataAreaType
    {
        None = 0
    }
}
