namespace CaltaFen.ROL.Client.Webservice.EntityViewService {
    
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EntityViewDefine))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ROL.CaltaFen.com.cn")]
    public partial class BaseDefine {
        
        private int iDField;
        
        private string titleField;
        
        private string orderField;
        
        /// <remarks/>
        public int ID {
            get {
                return this.iDField;
            }
            set {
                this.iDField = value;
            }
        }
        
        /// <remarks/>
        public string Title {
            get {
                return this.titleField;
            }
            set {
                this.titleField = value;
            }
        }
        
        /// <remarks/>
        public string Order {
            get {
                return this.orderField;
            }
            set {
                this.orderField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ROL.CaltaFen.com.cn")]
    public partial class EntityViewDefine : BaseDefine {
        
        private int tableIDField;
        
        private bool isDefaultField;
        
        private int iconIdField;
        
        private int parentPointerFieldIDField;
        
        private int parentPrefixCodeFieldIDField;
        
        private string sortFieldsListField;
        
        private string rowFilterExprField;
        
        private EntityCacheMode cacheModeField;
        
        private bool allowUserSignsField;
        
        private System.DateTime updateTimeField;
        
        private string serverCodeField;
        
        private string captionFieldsStrField;
        
        private bool showCodeField;
        
        private string enumItemMappingExpField;
        
        private bool filterRowByAuthorityField;
        
        private bool inheritAuthorityField;
        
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
        public bool IsDefault {
            get {
                return this.isDefaultField;
            }
            set {
                this.isDefaultField = value;
            }
        }
        
        /// <remarks/>
        public int IconId {
            get {
                return this.iconIdField;
            }
            set {
                this.iconIdField = value;
            }
        }
        
        /// <remarks/>
        public int ParentPointerFieldID {
            get {
                return this.parentPointerFieldIDField;
            }
            set {
                this.parentPointerFieldIDField = value;
            }
        }
        
        /// <remarks/>
        public int ParentPrefixCodeFieldID {
            get {
                return this.parentPrefixCodeFieldIDField;
            }
            set {
                this.parentPrefixCodeFieldIDField = value;
            }
        }
        
        /// <remarks/>
        public string SortFieldsList {
            get {
                return this.sortFieldsListField;
            }
            set {
                this.sortFieldsListField = value;
            }
        }
        
        /// <remarks/>
        public string RowFilterExpr {
            get {
                return this.rowFilterExprField;
            }
            set {
                this.rowFilterExprField = value;
            }
        }
        
        /// <remarks/>
        public EntityCacheMode CacheMode {
            get {
                return this.cacheModeField;
            }
            set {
                this.cacheModeField = value;
            }
        }
        
        /// <remarks/>
        public bool AllowUserSigns {
            get {
                return this.allowUserSignsField;
            }
            set {
                this.allowUserSignsField = value;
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
        
        /// <remarks/>
        public string CaptionFieldsStr {
            get {
                return this.captionFieldsStrField;
            }
            set {
                this.captionFieldsStrField = value;
            }
        }
        
        /// <remarks/>
        public bool ShowCode {
            get {
                return this.showCodeField;
            }
            set {
                this.showCodeField = value;
            }
        }
        
        /// <remarks/>
        public string EnumItemMappingExp {
            get {
                return this.enumItemMappingExpField;
            }
            set {
                this.enumItemMappingExpField = value;
            }
        }
        
        /// <remarks/>
        public bool FilterRowByAuthority {
            get {
                return this.filterRowByAuthorityField;
            }
            set {
                this.filterRowByAuthorityField = value;
            }
        }
        
        /// <remarks/>
        public bool InheritAuthority {
            get {
                return this.inheritAuthorityField;
            }
            set {
                this.inheritAuthorityField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ROL.CaltaFen.com.cn")]
    public enum EntityCacheMode {
        
        /// <remarks/>
        ec_Complete,
        
        /// <remarks/>
        ec_Least,
        
        /// <remarks/>
        ec_Normal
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
