namespace CaltaFen.ROL.Client.Webservice.CommonService {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ROL.CaltaFen.com.cn")]
    public enum FieldType {
        
        /// <remarks/>
        ft_Error,
        
        /// <remarks/>
        ft_Float,
        
        /// <remarks/>
        ft_String,
        
        /// <remarks/>
        ft_Integer,
        
        /// <remarks/>
        ft_Logic,
        
        /// <remarks/>
        ft_Date,
        
        /// <remarks/>
        ft_DateTime,
        
        /// <remarks/>
        ft_Guid,
        
        /// <remarks/>
        ft_Decimal,
        
        /// <remarks/>
        ft_Text,
        
        /// <remarks/>
        ft_Picture,
        
        /// <remarks/>
        ft_Binary,
        
        /// <remarks/>
        ft_TimeStamp
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ROL.CaltaFen.com.cn")]
    public enum FieldGatherType {
        
        /// <remarks/>
        fg_None,
        
        /// <remarks/>
        fg_Sum,
        
        /// <remarks/>
        fg_Count,
        
        /// <remarks/>
        fg_Avg,
        
        /// <remarks/>
        fg_Min,
        
        /// <remarks/>
        fg_Max,
        
        /// <remarks/>
        fg_ReCalculate
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ROL.CaltaFen.com.cn")]
    public enum FieldValueType {
        
        /// <remarks/>
        fv_Default,
        
        /// <remarks/>
        fv_TimePoint,
        
        /// <remarks/>
        fv_Periodic,
        
        /// <remarks/>
        fv_Percentage,
        
        /// <remarks/>
        fv_PeriodValue,
        
        /// <remarks/>
        fv_RowVersion,
        
        /// <remarks/>
        fv_BizKeyOrder,
        
        /// <remarks/>
        fv_UnitInfo,
        
        /// <remarks/>
        fv_VersionDate,
        
        /// <remarks/>
        fv_InputOrder,
        
        /// <remarks/>
        fv_DataVersion
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ROL.CaltaFen.com.cn")]
    public enum TableKind {
        
        /// <remarks/>
        tk_Undefined,
        
        /// <remarks/>
        tk_System,
        
        /// <remarks/>
        tk_Entity,
        
        /// <remarks/>
        tk_Dictionary,
        
        /// <remarks/>
        tk_BizData,
        
        /// <remarks/>
        tk_UserProfile
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ROL.CaltaFen.com.cn")]
    public enum TableGatherType {
        
        /// <remarks/>
        tg_None,
        
        /// <remarks/>
        tg_Classify,
        
        /// <remarks/>
        tg_List,
        
        /// <remarks/>
        tg_Custom
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ROL.CaltaFen.com.cn")]
    public enum FormType {
        
        /// <remarks/>
        ft_FixForm,
        
        /// <remarks/>
        ft_FloatForm,
        
        /// <remarks/>
        ft_TextInfo,
        
        /// <remarks/>
        ft_Analysis,
        
        /// <remarks/>
        ft_Attached,
        
        /// <remarks/>
        ft_CardInput
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ROL.CaltaFen.com.cn")]
    public enum TaskRunOptions {
        
        /// <remarks/>
        tr_None,
        
        /// <remarks/>
        tr_SubmitWholly,
        
        /// <remarks/>
        tr_SubmitByForm,
        
        /// <remarks/>
        tr_SubmitAndApproveWholly,
        
        /// <remarks/>
        tr_SubmitAndApproveByForm,
        
        /// <remarks/>
        tr_TrackingSubmitAndApproveWholly,
        
        /// <remarks/>
        tr_TrackingSubmitAndApproveByForm,
        
        /// <remarks/>
        tr_SubmitByBothUnitAndForm,
        
        /// <remarks/>
        tr_SubmitAndApproveByBothUnitAndForm,
        
        /// <remarks/>
        tr_TrackingSubmitAndApproveByBothUnitAndForm
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ROL.CaltaFen.com.cn")]
    public enum TaskSubmitCheckLevel {
        
        /// <remarks/>
        ts_IgnoreAll,
        
        /// <remarks/>
        ts_IgnoreHint,
        
        /// <remarks/>
        ts_IgnoreWarnningAndHint,
        
        /// <remarks/>
        ts_NoIgnore
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ROL.CaltaFen.com.cn")]
    public enum DataAreaType {
        
        // The tree names no member of this enum. None stands in so that the serializer
        // can reflect the type, which it refuses to do for an enum without members.
        None
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ROL.CaltaFen.com.cn")]
    public enum MasterEntityType {
        
        /// <remarks/>
        me_None,
        
        /// <remarks/>
        me_DataLink,
        
        /// <remarks/>
        me_EntityView,
        
        /// <remarks/>
        me_Field,
        
        /// <remarks/>
        me_Form,
        
        /// <remarks/>
        me_Formula,
        
        /// <remarks/>
        me_PrintTemplet,
        
        /// <remarks/>
        me_Region,
        
        /// <remarks/>
        me_Table,
        
        /// <remarks/>
        me_Task,
        
        /// <remarks/>
        me_TaskLink,
        
        /// <remarks/>
        me_FormGroup,
        
        /// <remarks/>
        me_FormulaScheme
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ROL.CaltaFen.com.cn")]
    public enum Serverity {
        
        /// <remarks/>
        None,
        
        /// <remarks/>
        Critical,
        
        /// <remarks/>
        Fatal,
        
        /// <remarks/>
        Suggestion,
        
        /// <remarks/>
        Warning
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ROL.CaltaFen.com.cn")]
    public enum ObjType {
        
        /// <remarks/>
        None,
        
        /// <remarks/>
        Field,
        
        /// <remarks/>
        Form,
        
        /// <remarks/>
        Formula
    }
    
    /// <remarks/>
    [System.FlagsAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ROL.CaltaFen.com.cn")]
    public enum ExceptionUpdateType {
        
        /// <remarks/>
        Auto = 1,
        
        /// <remarks/>
        Manual = 2,
        
        /// <remarks/>
        UnHandler = 4,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ROL.CaltaFen.com.cn")]
    public enum ParamTableType {
        
        // The tree names no member of this enum. None stands in so that the serializer
        // can reflect the type, which it refuses to do for an enum without members.
        None
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ROL.CaltaFen.com.cn")]
    public enum FieldSearchStrategy {
        
        /// <remarks/>
        fs_None,
        
        /// <remarks/>
        fs_FieldOwnTable,
        
        /// <remarks/>
        fs_LookUpAllRefField,
        
        /// <remarks/>
        fs_OwnTableBizKey,
        
        /// <remarks/>
        fs_OwnTablePeriodField,
        
        /// <remarks/>
        fs_OwnTableRowId,
        
        /// <remarks/>
        fs_RefField,
        
        /// <remarks/>
        fs_Self,
        
        /// <remarks/>
        fs_UsedDataLink,
        
        /// <remarks/>
        fs_UsedEntity,
        
        /// <remarks/>
        fs_UsedForm,
        
        /// <remarks/>
        fs_UsedField,
        
        /// <remarks/>
        fs_AllRefFieldOwnTable
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ROL.CaltaFen.com.cn")]
    public enum FormSearchStrategy {
        
        /// <remarks/>
        fs_None,
        
        /// <remarks/>
        fs_AllRelTables,
        
        /// <remarks/>
        fs_AllRelTasks,
        
        /// <remarks/>
        fs_EntitysField,
        
        /// <remarks/>
        fs_EntitysTable,
        
        /// <remarks/>
        fs_EntitysTableNField,
        
        /// <remarks/>
        fs_Formula,
        
        /// <remarks/>
        fs_OwnDataLink,
        
        /// <remarks/>
        fs_OwnRegion,
        
        /// <remarks/>
        fs_OwnRegionsInputOrderField,
        
        /// <remarks/>
        fs_Print,
        
        /// <remarks/>
        fs_Self,
        
        /// <remarks/>
        fs_UsedEntity
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ROL.CaltaFen.com.cn")]
    public enum TableSearchStrategy {
        
        /// <remarks/>
        ts_None,
        
        /// <remarks/>
        ts_AllRefFieldOwnerTable,
        
        /// <remarks/>
        ts_DataLink,
        
        /// <remarks/>
        ts_Entity,
        
        /// <remarks/>
        ts_FieldRefField,
        
        /// <remarks/>
        ts_Form,
        
        /// <remarks/>
        ts_LookUpAllRefField,
        
        /// <remarks/>
        ts_OwnField,
        
        /// <remarks/>
        ts_RefFieldOwnerTable,
        
        /// <remarks/>
        ts_Self,
        
        /// <remarks/>
        ts_TaskByDataLink,
        
        /// <remarks/>
        ts_TaskByMasterEntity,
        
        /// <remarks/>
        ts_UsedFieldInTable
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ROL.CaltaFen.com.cn")]
    public enum EntityViewSearchStrategy {
        
        /// <remarks/>
        es_None,
        
        /// <remarks/>
        es_Forms,
        
        /// <remarks/>
        es_Self,
        
        /// <remarks/>
        es_Tables,
        
        /// <remarks/>
        es_TaskMasterEntites,
        
        /// <remarks/>
        es_Tasks
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ROL.CaltaFen.com.cn")]
    public enum DataLinkSearchStrategy {
        
        /// <remarks/>
        ds_None,
        
        /// <remarks/>
        ds_Forms,
        
        /// <remarks/>
        ds_FormulasInOwnerForms,
        
        /// <remarks/>
        ds_Region,
        
        /// <remarks/>
        ds_Self,
        
        /// <remarks/>
        ds_Table,
        
        /// <remarks/>
        ds_TaskMasterEntities,
        
        /// <remarks/>
        ds_Tasks
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ROL.CaltaFen.com.cn")]
    public enum TaskSearchStrategy {
        
        // The tree names no member of this enum. None stands in so that the serializer
        // can reflect the type, which it refuses to do for an enum without members.
        None
    }
}
