namespace CaltaFen.ROL.Client.Webservice.TaskLinkService {
    using System.Xml.Serialization;

    #pragma warning disable 1591
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ROL.example")]
    public class TaskLinkDefine {
        
        private int registerIdField;
        
        private int codeField;
        
        private int taskIdField;
        
        private int linkTaskIdField;
        
        private string dataAreaField;
        
        private string linkDataAreaField;
        
        private string periodOffisetField;
        
        private string currentFormulaField;
        
        private string linkFormulaField;
        
        private string serverCodeField;
        
        private System.DateTime updateTimeField;
        
        private string description;

        public string Description
        {
            get { return description; }
            set { description = value; }
        }

        public bool IsLinkPeriod
        {
            get;
            set;
        }

        public int Id {
            get {
                return this.registerIdField;
            }
            set {
                this.registerIdField = value;
            }
        }
        
        public int Code {
            get {
                return this.codeField;
            }
            set {
                this.codeField = value;
            }
        }
        
        public int TaskId {
            get {
                return this.taskIdField;
            }
            set {
                this.taskIdField = value;
            }
        }
        
        public int LinkTaskId {
            get {
                return this.linkTaskIdField;
            }
            set {
                this.linkTaskIdField = value;
            }
        }
        
        public string DataArea {
            get {
                return this.dataAreaField;
            }
            set {
                this.dataAreaField = value;
            }
        }
        
        public string LinkDataArea {
            get {
                return this.linkDataAreaField;
            }
            set {
                this.linkDataAreaField = value;
            }
        }

        public string PeriodOffiset {
            get {
                return this.periodOffisetField;
            }
            set {
                this.periodOffisetField = value;
            }
        }
        
        public string CurrentFormula {
            get {
                return this.currentFormulaField;
            }
            set {
                this.currentFormulaField = value;
            }
        }
        
        public string LinkFormula {
            get {
                return this.linkFormulaField;
            }
            set {
                this.linkFormulaField = value;
            }
        }
        
        public string ServerCode {
            get {
                return this.serverCodeField;
            }
            set {
                this.serverCodeField = value;
            }
        }
        
        public System.DateTime UpdateTime {
            get {
                return this.updateTimeField;
            }
            set {
                this.updateTimeField = value;
            }
        }
    }

    #pragma warning restore 1591
}
