namespace CaltaFen.ROL.Client.Webservice.PrintTempletService {
    
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PrintTempletGroup))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PrintTemplet))]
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
    public partial class PrintTemplet : BaseDefine {
        
        private int formIdField;
        
        private int templetGroupIdField;
        
        private byte[] printDataField;
        
        private string printLabelsField;
        
        private string serverCodeField;
        
        private bool bigDataChangedField;
        
        /// <remarks/>
        public int FormId {
            get {
                return this.formIdField;
            }
            set {
                this.formIdField = value;
            }
        }
        
        /// <remarks/>
        public int TempletGroupId {
            get {
                return this.templetGroupIdField;
            }
            set {
                this.templetGroupIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] PrintData {
            get {
                return this.printDataField;
            }
            set {
                this.printDataField = value;
            }
        }
        
        /// <remarks/>
        public string PrintLabels {
            get {
                return this.printLabelsField;
            }
            set {
                this.printLabelsField = value;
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
        public bool BigDataChanged {
            get {
                return this.bigDataChangedField;
            }
            set {
                this.bigDataChangedField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ROL.CaltaFen.com.cn")]
    public partial class PrintTempletGroup : BaseDefine {
        
        private int parentIDField;
        
        private string descriptionField;
        
        private bool curGroupField;
        
        private int versionField;
        
        private byte[] printDataField;
        
        private string serverCodeField;
        
        private string activeConditionField;
        
        private bool bigDataChangedField;
        
        private byte[] gatherCoverDataField;
        
        private int taskIdField;
        
        /// <remarks/>
        public int ParentID {
            get {
                return this.parentIDField;
            }
            set {
                this.parentIDField = value;
            }
        }
        
        /// <remarks/>
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        /// <remarks/>
        public bool CurGroup {
            get {
                return this.curGroupField;
            }
            set {
                this.curGroupField = value;
            }
        }
        
        /// <remarks/>
        public int Version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] PrintData {
            get {
                return this.printDataField;
            }
            set {
                this.printDataField = value;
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
        public string ActiveCondition {
            get {
                return this.activeConditionField;
            }
            set {
                this.activeConditionField = value;
            }
        }
        
        /// <remarks/>
        public bool BigDataChanged {
            get {
                return this.bigDataChangedField;
            }
            set {
                this.bigDataChangedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] GatherCoverData {
            get {
                return this.gatherCoverDataField;
            }
            set {
                this.gatherCoverDataField = value;
            }
        }
        
        /// <remarks/>
        public int TaskId {
            get {
                return this.taskIdField;
            }
            set {
                this.taskIdField = value;
            }
        }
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
