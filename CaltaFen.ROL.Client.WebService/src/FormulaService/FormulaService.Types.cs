namespace CaltaFen.ROL.Client.Webservice.FormulaService {
    
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FormulaVarDefine))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FormulaDefine))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FormulaSchemeDefine))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ROL.CaltaFen.com.cn")]
    public partial class FormulaSchemeDefine : BaseDefine {
        
        private int taskIDField;
        
        private string descriptionField;
        
        private bool autoExecuteField;
        
        private bool listInMenuField;
        
        private bool useCalculateField;
        
        private bool useCheckField;
        
        private bool useBalanceField;
        
        private bool useFinacialExtractField;
        
        private string serverCodeField;
        
        /// <remarks/>
        public int TaskID {
            get {
                return this.taskIDField;
            }
            set {
                this.taskIDField = value;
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
        public bool AutoExecute {
            get {
                return this.autoExecuteField;
            }
            set {
                this.autoExecuteField = value;
            }
        }
        
        /// <remarks/>
        public bool ListInMenu {
            get {
                return this.listInMenuField;
            }
            set {
                this.listInMenuField = value;
            }
        }
        
        /// <remarks/>
        public bool UseCalculate {
            get {
                return this.useCalculateField;
            }
            set {
                this.useCalculateField = value;
            }
        }
        
        /// <remarks/>
        public bool UseCheck {
            get {
                return this.useCheckField;
            }
            set {
                this.useCheckField = value;
            }
        }
        
        /// <remarks/>
        public bool UseBalance {
            get {
                return this.useBalanceField;
            }
            set {
                this.useBalanceField = value;
            }
        }
        
        /// <remarks/>
        public bool UseFinacialExtract {
            get {
                return this.useFinacialExtractField;
            }
            set {
                this.useFinacialExtractField = value;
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ROL.CaltaFen.com.cn")]
    public partial class FormulaDefine : BaseDefine {
        
        private int schemeIDField;
        
        private int formIDField;
        
        private string codeField;
        
        private string descriptionField;
        
        private string expressionField;
        
        private FormulaCheckKind checkTypeField;
        
        private bool autoExecuteField;
        
        private bool useCalculateField;
        
        private bool useBalanceField;
        
        private string dataItemsField;
        
        private string adjustItemsField;
        
        private string serverCodeField;
        
        private string formulaLevelCodeField;
        
        private SubmitCheckStrategy submitCheckStrategyField;
        
        /// <remarks/>
        public int SchemeID {
            get {
                return this.schemeIDField;
            }
            set {
                this.schemeIDField = value;
            }
        }
        
        /// <remarks/>
        public int FormID {
            get {
                return this.formIDField;
            }
            set {
                this.formIDField = value;
            }
        }
        
        /// <remarks/>
        public string Code {
            get {
                return this.codeField;
            }
            set {
                this.codeField = value;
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
        public string Expression {
            get {
                return this.expressionField;
            }
            set {
                this.expressionField = value;
            }
        }
        
        /// <remarks/>
        public FormulaCheckKind CheckType {
            get {
                return this.checkTypeField;
            }
            set {
                this.checkTypeField = value;
            }
        }
        
        /// <remarks/>
        public bool AutoExecute {
            get {
                return this.autoExecuteField;
            }
            set {
                this.autoExecuteField = value;
            }
        }
        
        /// <remarks/>
        public bool UseCalculate {
            get {
                return this.useCalculateField;
            }
            set {
                this.useCalculateField = value;
            }
        }
        
        /// <remarks/>
        public bool UseBalance {
            get {
                return this.useBalanceField;
            }
            set {
                this.useBalanceField = value;
            }
        }
        
        /// <remarks/>
        public string DataItems {
            get {
                return this.dataItemsField;
            }
            set {
                this.dataItemsField = value;
            }
        }
        
        /// <remarks/>
        public string AdjustItems {
            get {
                return this.adjustItemsField;
            }
            set {
                this.adjustItemsField = value;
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
        public string FormulaLevelCode {
            get {
                return this.formulaLevelCodeField;
            }
            set {
                this.formulaLevelCodeField = value;
            }
        }
        
        /// <remarks/>
        public SubmitCheckStrategy SubmitCheckStrategy {
            get {
                return this.submitCheckStrategyField;
            }
            set {
                this.submitCheckStrategyField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ROL.CaltaFen.com.cn")]
    public partial class FormulaVarDefine : BaseDefine {
        
        private int taskIdField;
        
        private string varCodeField;
        
        private VariableType varTypeField;
        
        private int varLenField;
        
        private int fractionDigitsField;
        
        private VarInitType initTypeField;
        
        private string initValField;
        
        private int enumIdNumberField;
        
        private System.DateTime updateTimeField;
        
        private string serverCodeField;
        
        /// <remarks/>
        public int TaskId {
            get {
                return this.taskIdField;
            }
            set {
                this.taskIdField = value;
            }
        }
        
        /// <remarks/>
        public string VarCode {
            get {
                return this.varCodeField;
            }
            set {
                this.varCodeField = value;
            }
        }
        
        /// <remarks/>
        public VariableType VarType {
            get {
                return this.varTypeField;
            }
            set {
                this.varTypeField = value;
            }
        }
        
        /// <remarks/>
        public int VarLen {
            get {
                return this.varLenField;
            }
            set {
                this.varLenField = value;
            }
        }
        
        /// <remarks/>
        public int FractionDigits {
            get {
                return this.fractionDigitsField;
            }
            set {
                this.fractionDigitsField = value;
            }
        }
        
        /// <remarks/>
        public VarInitType InitType {
            get {
                return this.initTypeField;
            }
            set {
                this.initTypeField = value;
            }
        }
        
        /// <remarks/>
        public string InitVal {
            get {
                return this.initValField;
            }
            set {
                this.initValField = value;
            }
        }
        
        /// <remarks/>
        public int EnumIdNumber {
            get {
                return this.enumIdNumberField;
            }
            set {
                this.enumIdNumberField = value;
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ROL.CaltaFen.com.cn")]
    public partial class FormulaScriptDefine {
        
        private int taskIdField;
        
        private string scriptField;
        
        /// <remarks/>
        public int TaskId {
            get {
                return this.taskIdField;
            }
            set {
                this.taskIdField = value;
            }
        }
        
        /// <remarks/>
        public string Script {
            get {
                return this.scriptField;
            }
            set {
                this.scriptField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ROL.CaltaFen.com.cn")]
    public partial class CompilerError {
        
        private int lineField;
        
        private int columnField;
        
        private string errorNumberField;
        
        private string errorTextField;
        
        private bool isWarningField;
        
        private string fileNameField;
        
        /// <remarks/>
        public int Line {
            get {
                return this.lineField;
            }
            set {
                this.lineField = value;
            }
        }
        
        /// <remarks/>
        public int Column {
            get {
                return this.columnField;
            }
            set {
                this.columnField = value;
            }
        }
        
        /// <remarks/>
        public string ErrorNumber {
            get {
                return this.errorNumberField;
            }
            set {
                this.errorNumberField = value;
            }
        }
        
        /// <remarks/>
        public string ErrorText {
            get {
                return this.errorTextField;
            }
            set {
                this.errorTextField = value;
            }
        }
        
        /// <remarks/>
        public bool IsWarning {
            get {
                return this.isWarningField;
            }
            set {
                this.isWarningField = value;
            }
        }
        
        /// <remarks/>
        public string FileName {
            get {
                return this.fileNameField;
            }
            set {
                this.fileNameField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ROL.CaltaFen.com.cn")]
    public enum FormulaCheckKind {
        
        /// <remarks/>
        fc_None,
        
        /// <remarks/>
        fc_Error,
        
        /// <remarks/>
        fc_Warning,
        
        /// <remarks/>
        fc_Hint
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ROL.CaltaFen.com.cn")]
    public enum SubmitCheckStrategy {
        
        // The tree names no member of this enum. None stands in so that the serializer
        // can reflect the type, which it refuses to do for an enum without members.
        None
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ROL.CaltaFen.com.cn")]
    public enum VariableType {
        
        /// <remarks/>
        Int,
        
        /// <remarks/>
        Currency,
        
        /// <remarks/>
        DateTime,
        
        /// <remarks/>
        String,
        
        /// <remarks/>
        Bool,
        
        /// <remarks/>
        Void
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ROL.CaltaFen.com.cn")]
    public enum VarInitType {
        
        /// <remarks/>
        CustomerSupport,
        
        /// <remarks/>
        Const,
        
        /// <remarks/>
        TypeDefault
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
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
