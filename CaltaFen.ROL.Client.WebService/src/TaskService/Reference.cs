namespace CaltaFen.ROL.Client.Webservice.TaskService {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TaskDefine))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ROL.CaltaFen.com.cn")]
    public class BaseDefine {
        
        private int idField;
        
        private string titleField;
        
        private string orderField;
        
        public int ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        public string Title {
            get {
                return this.titleField;
            }
            set {
                this.titleField = value;
            }
        }
        
        public string Order {
            get {
                return this.orderField;
            }
            set {
                this.orderField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ROL.CaltaFen.com.cn")]
    public class TaskDefine : BaseDefine {
        
        private string descriptionField;
        
        private string fromPeriodField;
        
        private string toPeriodField;
        
        private TaskRunOptions runOptionsField;
        
        private string workingGuideField;
        
        private TaskSubmitCheckLevel submitCheckLevelField;
        
        private string taskSignField;
        
        private string taskFileFixField;
        
        private int taskPeriodOffsetField;
        
        private System.DateTime updateTimeField;
        
        private string serverCodeField;
        
        private bool useAnalField;
        
        private int analSoureTaskIdField;
        
        private string groupNameField;
        
        private string taskExtensionPropertyField;
        
        private bool bigDataChangedField;
        
        private string entitiesIDField;
        
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        public string FromPeriod {
            get {
                return this.fromPeriodField;
            }
            set {
                this.fromPeriodField = value;
            }
        }
        
        public string ToPeriod {
            get {
                return this.toPeriodField;
            }
            set {
                this.toPeriodField = value;
            }
        }
        
        public TaskRunOptions RunOptions {
            get {
                return this.runOptionsField;
            }
            set {
                this.runOptionsField = value;
            }
        }
        
        public string WorkingGuide {
            get {
                return this.workingGuideField;
            }
            set {
                this.workingGuideField = value;
            }
        }
        
        public TaskSubmitCheckLevel SubmitCheckLevel {
            get {
                return this.submitCheckLevelField;
            }
            set {
                this.submitCheckLevelField = value;
            }
        }
        
        public string TaskSign {
            get {
                return this.taskSignField;
            }
            set {
                this.taskSignField = value;
            }
        }
        
        public string TaskFileFix {
            get {
                return this.taskFileFixField;
            }
            set {
                this.taskFileFixField = value;
            }
        }
        
        public int TaskPeriodOffset {
            get {
                return this.taskPeriodOffsetField;
            }
            set {
                this.taskPeriodOffsetField = value;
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
        
        public string ServerCode {
            get {
                return this.serverCodeField;
            }
            set {
                this.serverCodeField = value;
            }
        }
        
        public bool UseAnal {
            get {
                return this.useAnalField;
            }
            set {
                this.useAnalField = value;
            }
        }
        
        public int AnalSoureTaskId {
            get {
                return this.analSoureTaskIdField;
            }
            set {
                this.analSoureTaskIdField = value;
            }
        }
        
        public string GroupName {
            get {
                return this.groupNameField;
            }
            set {
                this.groupNameField = value;
            }
        }
        
        public string TaskExtensionProperty {
            get {
                return this.taskExtensionPropertyField;
            }
            set {
                this.taskExtensionPropertyField = value;
            }
        }
        
        public bool BigDataChanged {
            get {
                return this.bigDataChangedField;
            }
            set {
                this.bigDataChangedField = value;
            }
        }
        
        public string EntitiesID {
            get {
                return this.entitiesIDField;
            }
            set {
                this.entitiesIDField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ROL.CaltaFen.com.cn")]
    public class TaskExpandDefine {
        
        private int taskIdField;
        
        private string taskFileFixField;
        
        private string taskSignField;
        
        private string paraVersionField;
        
        private int splitCountField;
        
        private string toolVerionField;
        
        private string periodStructField;
        
        private string periodTypeField;
        
        private byte[] jioDataField;
        
        private byte[] dataField;
        
        private string serverCodeField;
        
        private System.DateTime updateTimeField;
        
        public int TaskId {
            get {
                return this.taskIdField;
            }
            set {
                this.taskIdField = value;
            }
        }
        
        public string TaskFileFix {
            get {
                return this.taskFileFixField;
            }
            set {
                this.taskFileFixField = value;
            }
        }
        
        public string TaskSign {
            get {
                return this.taskSignField;
            }
            set {
                this.taskSignField = value;
            }
        }
        
        public string ParaVersion {
            get {
                return this.paraVersionField;
            }
            set {
                this.paraVersionField = value;
            }
        }
        
        public int SplitCount {
            get {
                return this.splitCountField;
            }
            set {
                this.splitCountField = value;
            }
        }
        
        public string ToolVerion {
            get {
                return this.toolVerionField;
            }
            set {
                this.toolVerionField = value;
            }
        }
        
        public string PeriodStruct {
            get {
                return this.periodStructField;
            }
            set {
                this.periodStructField = value;
            }
        }
        
        public string PeriodType {
            get {
                return this.periodTypeField;
            }
            set {
                this.periodTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] JioData {
            get {
                return this.jioDataField;
            }
            set {
                this.jioDataField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] Data {
            get {
                return this.dataField;
            }
            set {
                this.dataField = value;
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ROL.CaltaFen.com.cn")]
    public class TaskPeriodDurDefine {
        
        private int taskIdField;
        
        private string periodCodeField;
        
        private System.DateTime startDateField;
        
        private System.DateTime endDateField;
        
        private TaskPeriodWriteType writeTypeField;
        
        private System.Nullable<System.DateTime> writeStartDateField;
        
        private System.Nullable<System.DateTime> writeEndDateField;
        
        private string serverCodeField;
        
        private System.DateTime updateTimeField;
        
        public int TaskId {
            get {
                return this.taskIdField;
            }
            set {
                this.taskIdField = value;
            }
        }
        
        public string PeriodCode {
            get {
                return this.periodCodeField;
            }
            set {
                this.periodCodeField = value;
            }
        }
        
        public System.DateTime StartDate {
            get {
                return this.startDateField;
            }
            set {
                this.startDateField = value;
            }
        }
        
        public System.DateTime EndDate {
            get {
                return this.endDateField;
            }
            set {
                this.endDateField = value;
            }
        }
        
        public TaskPeriodWriteType WriteType {
            get {
                return this.writeTypeField;
            }
            set {
                this.writeTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> WriteStartDate {
            get {
                return this.writeStartDateField;
            }
            set {
                this.writeStartDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> WriteEndDate {
            get {
                return this.writeEndDateField;
            }
            set {
                this.writeEndDateField = value;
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ROL.CaltaFen.com.cn")]
    public class ReturnObject {
        
        private bool hasErrField;
        
        private string errMessageField;
        
        private object extInfoField;
        
        public bool HasErr {
            get {
                return this.hasErrField;
            }
            set {
                this.hasErrField = value;
            }
        }
        
        public string ErrMessage {
            get {
                return this.errMessageField;
            }
            set {
                this.errMessageField = value;
            }
        }
        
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
