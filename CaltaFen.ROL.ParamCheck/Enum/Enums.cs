using System;

namespace CaltaFen.ROL.ParamCheck.Enum
{
    // The parameter check's enums, with the members that 012's EnumConvert maps name for name onto
    // the CommonService proxy's enums of the same name.

    /// <summary>Kind of definition a check log entry is about.</summary>
    [Serializable]
    public enum MasterEntityType
    {
        me_None,
        me_DataLink,
        me_EntityView,
        me_Field,
        me_Form,
        me_Formula,
        me_PrintTemplet,
        me_Region,
        me_Table,
        me_Task,
        me_TaskLink,
        me_FormGroup,
        me_FormulaScheme
    }

    /// <summary>How grave a check finding is.</summary>
    [Serializable]
    public enum Serverity
    {
        None,
        Critical,
        Fatal,
        Suggestion,
        Warning
    }

    /// <summary>Which fields a relation search follows from a field.</summary>
    [Serializable]
    public enum FieldSearchStrategy
    {
        fs_None,
        fs_FieldOwnTable,
        fs_LookUpAllRefField,
        fs_OwnTableBizKey,
        fs_OwnTablePeriodField,
        fs_OwnTableRowId,
        fs_RefField,
        fs_Self,
        fs_UsedDataLink,
        fs_UsedEntity,
        fs_UsedForm,
        fs_UsedField,
        fs_AllRefFieldOwnTable
    }

    /// <summary>What a relation search follows from a form.</summary>
    [Serializable]
    public enum FormSearchStrategy
    {
        fs_None,
        fs_AllRelTables,
        fs_AllRelTasks,
        fs_EntitysField,
        fs_EntitysTable,
        fs_EntitysTableNField,
        fs_Formula,
        fs_OwnDataLink,
        fs_OwnRegion,
        fs_OwnRegionsInputOrderField,
        fs_Print,
        fs_Self,
        fs_UsedEntity
    }

    /// <summary>What a relation search follows from a table.</summary>
    [Serializable]
    public enum TableSearchStrategy
    {
        ts_None,
        ts_AllRefFieldOwnerTable,
        ts_DataLink,
        ts_Entity,
        ts_FieldRefField,
        ts_Form,
        ts_LookUpAllRefField,
        ts_OwnField,
        ts_RefFieldOwnerTable,
        ts_Self,
        ts_TaskByDataLink,
        ts_TaskByMasterEntity,
        ts_UsedFieldInTable
    }

    /// <summary>What a relation search follows from an entity view.</summary>
    [Serializable]
    public enum EntityViewSearchStrategy
    {
        es_None,
        es_Forms,
        es_Self,
        es_Tables,
        es_TaskMasterEntites,
        es_Tasks
    }

    /// <summary>What a relation search follows from a data link.</summary>
    [Serializable]
    public enum DataLinkSearchStrategy
    {
        ds_None,
        ds_Forms,
        ds_FormulasInOwnerForms,
        ds_Region,
        ds_Self,
        ds_Table,
        ds_TaskMasterEntities,
        ds_Tasks
    }
}
