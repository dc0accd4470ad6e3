namespace CaltaFen.ROL.Client.Webservice.DataService {
    
    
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
    public enum EnumTreeType {
        
        // The tree names no member of this enum. None stands in so that the serializer
        // can reflect the type, which it refuses to do for an enum without members.
        None
    }
}
