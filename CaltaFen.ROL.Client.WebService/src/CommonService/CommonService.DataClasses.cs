namespace CaltaFen.ROL.Client.Webservice.CommonService {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ROL.CaltaFen.com.cn")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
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

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ROL.CaltaFen.com.cn")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class DetailItem {
        private int taskIDField;
        private int sechemeIDField;
        private int formIDField;

        public int TaskID {
            get {
                return this.taskIDField;
            }
            set {
                this.taskIDField = value;
            }
        }

        public int SechemeID {
            get {
                return this.sechemeIDField;
            }
            set {
                this.sechemeIDField = value;
            }
        }

        public int FormID {
            get {
                return this.formIDField;
            }
            set {
                this.formIDField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ROL.CaltaFen.com.cn")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class DirectCopyCollection {
        private bool isCheckAllTablesField;
        private TableDefine[] checkTablesField;
        private bool isCheckAllFormsField;
        private FormDefine[] checkFormsField;
        private bool isCheckAllFormulaFormsField;
        private DetailItem[] checkFormulaFormsField;
        private bool isCheckAllPrintTempletField;
        private DetailItem[] checkPrintTempletFormsField;
    
        public bool IsCheckAllTables {
            get {
                return this.isCheckAllTablesField;
            }
            set {
                this.isCheckAllTablesField = value;
            }
        }
    
        public TableDefine[] CheckTables {
            get {
                return this.checkTablesField;
            }
            set {
                this.checkTablesField = value;
            }
        }

        public bool IsCheckAllForms {
            get {
                return this.isCheckAllFormsField;
            }
            set {
                this.isCheckAllFormsField = value;
            }
        }
    
        public FormDefine[] CheckForms {
            get {
                return this.checkFormsField;
            }
            set {
                this.checkFormsField = value;
            }
        }
    
        public bool IsCheckAllFormulaForms {
            get {
                return this.isCheckAllFormulaFormsField;
            }
            set {
                this.isCheckAllFormulaFormsField = value;
            }
        }
    
        public DetailItem[] CheckFormulaForms {
            get {
                return this.checkFormulaFormsField;
            }
            set {
                this.checkFormulaFormsField = value;
            }
        }

        public bool IsCheckAllPrintTemplet {
            get {
                return this.isCheckAllPrintTempletField;
            }
            set {
                this.isCheckAllPrintTempletField = value;
            }
        }

        public DetailItem[] CheckPrintTempletForms {
            get {
                return this.checkPrintTempletFormsField;
            }
            set {
                this.checkPrintTempletFormsField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TaskDefine))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FormDefine))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TableDefine))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DataAreaDefine))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FieldDefine))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BusinessConfigIOProxy))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ROL.CaltaFen.com.cn")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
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

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ROL.CaltaFen.com.cn")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class TableDefine : BaseDefine {

        private string codeField;

        private string descriptionField;

        private string tableNameField;

        private TableKind kindField;

        private bool useDataAreasField;

        private bool allowBalanceGatherField;

        private bool hugeRecordField;

        private bool supportDatedVersionField;

        private int ownerGroupIDField;

        private TableGatherType gatherTypeField;

        private int rowIDFieldIDField;

        private int periodFieldIDField;

        private string versionFlagField;

        private bool needSynchronizeField;

        private string bizKeyFieldsStrField;

        private string dictTreeStructField;

        private System.DateTime updateTimeField;

        private string serverCodeField;

        private string dimensionNameField;

        private string dimensionListField;
        
        public string Code {
            get {
                return this.codeField;
            }
            set {
                this.codeField = value;
            }
        }
        
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }

        public string TableName {
            get {
                return this.tableNameField;
            }
            set {
                this.tableNameField = value;
            }
        }

        public TableKind Kind {
            get {
                return this.kindField;
            }
            set {
                this.kindField = value;
            }
        }

        public bool UseDataAreas {
            get {
                return this.useDataAreasField;
            }
            set {
                this.useDataAreasField = value;
            }
        }

        public bool AllowBalanceGather {
            get {
                return this.allowBalanceGatherField;
            }
            set {
                this.allowBalanceGatherField = value;
            }
        }

        public bool HugeRecord {
            get {
                return this.hugeRecordField;
            }
            set {
                this.hugeRecordField = value;
            }
        }
        
        public bool SupportDatedVersion {
            get {
                return this.supportDatedVersionField;
            }
            set {
                this.supportDatedVersionField = value;
            }
        }

        public int OwnerGroupID {
            get {
                return this.ownerGroupIDField;
            }
            set {
                this.ownerGroupIDField = value;
            }
        }

        public TableGatherType GatherType {
            get {
                return this.gatherTypeField;
            }
            set {
                this.gatherTypeField = value;
            }
        }
    
        public int RowIDFieldID {
            get {
                return this.rowIDFieldIDField;
            }
            set {
                this.rowIDFieldIDField = value;
            }
        }

        public int PeriodFieldID {
            get {
                return this.periodFieldIDField;
            }
            set {
                this.periodFieldIDField = value;
            }
        }

        public string VersionFlag {
            get {
                return this.versionFlagField;
            }
            set {
                this.versionFlagField = value;
            }
        }

        public bool NeedSynchronize {
            get {
                return this.needSynchronizeField;
            }
            set {
                this.needSynchronizeField = value;
            }
        }

        public string BizKeyFieldsStr {
            get {
                return this.bizKeyFieldsStrField;
            }
            set {
                this.bizKeyFieldsStrField = value;
            }
        }

        public string DictTreeStruct {
            get {
                return this.dictTreeStructField;
            }
            set {
                this.dictTreeStructField = value;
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

        public string DimensionName {
            get {
                return this.dimensionNameField;
            }
            set {
                this.dimensionNameField = value;
            }
        }

        public string DimensionList {
            get {
                return this.dimensionListField;
            }
            set {
                this.dimensionListField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ROL.CaltaFen.com.cn")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class BusinessConfigIOProxy : BaseDefine {
        private string businessCategoryField;

        private int taskIDField;

        private string configKeyField;

        private string descField;

        private string configStringField;
    
        public string BusinessCategory {
            get {
                return this.businessCategoryField;
            }
            set {
                this.businessCategoryField = value;
            }
        }
    
        public int TaskID {
            get {
                return this.taskIDField;
            }
            set {
                this.taskIDField = value;
            }
        }

        public string ConfigKey {
            get {
                return this.configKeyField;
            }
            set {
                this.configKeyField = value;
            }
        }

        public string Desc {
            get {
                return this.descField;
            }
            set {
                this.descField = value;
            }
        }
    
        public string ConfigString {
            get {
                return this.configStringField;
            }
            set {
                this.configStringField = value;
            }
        }
    }
}
