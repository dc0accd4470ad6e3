namespace CaltaFen.ROL.Client.Webservice.FormService {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ROL.CaltaFen.com.cn")]
    public enum DataLinkEditMode {
        
        /// <remarks/>
        dl_None,
        
        /// <remarks/>
        dl_Default,
        
        /// <remarks/>
        dl_DropDown,
        
        /// <remarks/>
        dl_DropDownEdit,
        
        /// <remarks/>
        dl_PopupDialog,
        
        /// <remarks/>
        dl_CheckBox,
        
        /// <remarks/>
        dl_ReadOnly
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ROL.CaltaFen.com.cn")]
    public enum DataLinkEnumStyle {
        
        /// <remarks/>
        de_CodeTitle,
        
        /// <remarks/>
        de_Code,
        
        /// <remarks/>
        de_Title
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ROL.CaltaFen.com.cn")]
    public enum DataRegionKind {
        
        /// <remarks/>
        dr_Simple,
        
        /// <remarks/>
        dr_Scroll,
        
        /// <remarks/>
        dr_RowList,
        
        /// <remarks/>
        dr_ColList
    }
}
