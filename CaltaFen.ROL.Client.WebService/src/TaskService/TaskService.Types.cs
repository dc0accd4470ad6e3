namespace CaltaFen.ROL.Client.Webservice.TaskService {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ROL.CaltaFen.com.cn")]
    public enum TaskPeriodWriteType {
        
        /// <remarks/>
        tpw_Allow,
        
        /// <remarks/>
        tpw_ByDate,
        
        /// <remarks/>
        tpw_Denied
    }
}
