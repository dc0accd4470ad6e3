namespace CaltaFen.ROL.Client.Webservice.TableAuthService {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ROL.CaltaFen.com.cn")]
    public partial class TableAuthorityDefine {
        
        private int tableIDField;
        
        private TableAuthMode authModeField;
        
        private string authDeriveFieldsStrField;
        
        private System.DateTime updateTimeField;
        
        private string serverCodeField;
        
        /// <remarks/>
        public int TableID {
            get {
                return this.tableIDField;
            }
            set {
                this.tableIDField = value;
            }
        }
        
        /// <remarks/>
        public TableAuthMode AuthMode {
            get {
                return this.authModeField;
            }
            set {
                this.authModeField = value;
            }
        }
        
        /// <remarks/>
        public string AuthDeriveFieldsStr {
            get {
                return this.authDeriveFieldsStrField;
            }
            set {
                this.authDeriveFieldsStrField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime UpdateTime {
            get {
                return this.updateTimeField;
            }
            set {
                this.updateTimeField = value;
            }
        }
        
        /// <remarks/>
        public string ServerCode {
            get {
                return this.serverCodeField;
            }
            set {
                this.serverCodeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ROL.CaltaFen.com.cn")]
    public enum TableAuthMode {
        
        /// <remarks/>
        ta_ColAuth,
        
        /// <remarks/>
        ta_CrossAuth,
        
        /// <remarks/>
        ta_Default,
        
        /// <remarks/>
        ta_NoAuth,
        
        /// <remarks/>
        ta_RowAuth
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ROL.CaltaFen.com.cn")]
    public partial class ParamObject {
        
        private bool isDesignField;
        
        private string userRingField;
        
        /// <remarks/>
        public bool IsDesign {
            get {
                return this.isDesignField;
            }
            set {
                this.isDesignField = value;
            }
        }
        
        /// <remarks/>
        public string UserRing {
            get {
                return this.userRingField;
            }
            set {
                this.userRingField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ROL.CaltaFen.com.cn")]
    public partial class ReturnObject {
        
        private bool hasErrField;
        
        private string errMessageField;
        
        private object extInfoField;
        
        /// <remarks/>
        public bool HasErr {
            get {
                return this.hasErrField;
            }
            set {
                this.hasErrField = value;
            }
        }
        
        /// <remarks/>
        public string ErrMessage {
            get {
                return this.errMessageField;
            }
            set {
                this.errMessageField = value;
            }
        }
        
        /// <remarks/>
        public object ExtInfo {
            get {
                return this.extInfoField;
            }
            set {
                this.extInfoField = value;
            }
        }
    }
}
