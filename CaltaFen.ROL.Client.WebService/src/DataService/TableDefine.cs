namespace CaltaFen.ROL.Client.Webservice.DataService
{
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TableDefine))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FieldDefine))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GroupDefine))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FieldGroup))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ROL.CaltaFen.com.cn")]
    public class BaseDefine {
        
        private int idField;
        
        private string titleField;
        
        private string orderField;
        
        /// <remarks/>
        public int ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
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
    public class FieldDefine : BaseDefine {
        
        private string codeField;
        
        private string descriptionField;
        
        private FieldType typeField;
        
        private int sizeField;
        
        private bool nullableField;
        
        private bool fixedSizeField;
        
        private bool globalUniqueField;
        
        private bool temporaryField;
        
        private bool isMoneyMeasureField;
        
        private bool needSynchronizeField;
        
        private byte fractionDigitsField;
        
        private FieldValueType valueTypeField;
        
        private FieldGatherType gatherTypeField;
        
        private bool allowUndDeineCodeField;
        
        private bool allowMultSelectField;
        
        private bool allowNotLeafNodeReferField;
        
        private string showFormatField;
        
        private string defaultValueField;
        
        private string verificationField;
        
        private string calculationField;
        
        private int ownerTableIDField;
        
        private int referFieldField;
        
        private string tableNameField;
        
        private string fieldNameField;
        
        private System.DateTime updateTimeField;
        
        private string serverCodeField;
        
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
        public FieldType Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }

        /// <remarks/>
        public int Size {
            get {
                return this.sizeField;
            }
            set {
                this.sizeField = value;
            }
        }
        
        /// <remarks/>
        public bool Nullable {
            get {
                return this.nullableField;
            }
            set {
                this.nullableField = value;
            }
        }
        
        /// <remarks/>
        public bool FixedSize {
            get {
                return this.fixedSizeField;
            }
            set {
                this.fixedSizeField = value;
            }
        }
        
        /// <remarks/>
        public bool GlobalUnique {
            get {
                return this.globalUniqueField;
            }
            set {
                this.globalUniqueField = value;
            }
        }
        
        /// <remarks/>
        public bool Temporary {
            get {
                return this.temporaryField;
            }
            set {
                this.temporaryField = value;
            }
        }
        
        /// <remarks/>
        public bool IsMoneyMeasure {
            get {
                return this.isMoneyMeasureField;
            }
            set {
                this.isMoneyMeasureField = value;
            }
        }
        
        /// <remarks/>
        public bool NeedSynchronize {
            get {
                return this.needSynchronizeField;
            }
            set {
                this.needSynchronizeField = value;
            }
        }
        
        /// <remarks/>
        public byte FractionDigits {
            get {
                return this.fractionDigitsField;
            }
            set {
                this.fractionDigitsField = value;
            }
        }
        
        /// <remarks/>
        public FieldValueType ValueType {
            get {
                return this.valueTypeField;
            }
            set {
                this.valueTypeField = value;
            }
        }
        
        /// <remarks/>
        public FieldGatherType GatherType {
            get {
                return this.gatherTypeField;
            }
            set {
                this.gatherTypeField = value;
            }
        }
        
        /// <remarks/>
        public bool AllowUndDeineCode {
            get {
                return this.allowUndDeineCodeField;
            }
            set {
                this.allowUndDeineCodeField = value;
            }
        }
        
        /// <remarks/>
        public bool AllowMultSelect {
            get {
                return this.allowMultSelectField;
            }
            set {
                this.allowMultSelectField = value;
            }
        }
        
        /// <remarks/>
        public bool AllowNotLeafNodeRefer {
            get {
                return this.allowNotLeafNodeReferField;
            }
            set {
                this.allowNotLeafNodeReferField = value;
            }
        }
        
        /// <remarks/>
        public string ShowFormat {
            get {
                return this.showFormatField;
            }
            set {
                this.showFormatField = value;
            }
        }
        
        /// <remarks/>
        public string DefaultValue {
            get {
                return this.defaultValueField;
            }
            set {
                this.defaultValueField = value;
            }
        }
        
        /// <remarks/>
        public string Verification {
            get {
                return this.verificationField;
            }
            set {
                this.verificationField = value;
            }
        }
        
        /// <remarks/>
        public string Calculation {
            get {
                return this.calculationField;
            }
            set {
                this.calculationField = value;
            }
        }
        
        /// <remarks/>
        public int OwnerTableID {
            get {
                return this.ownerTableIDField;
            }
            set {
                this.ownerTableIDField = value;
            }
        }
        
        /// <remarks/>
        public int ReferField {
            get {
                return this.referFieldField;
            }
            set {
                this.referFieldField = value;
            }
        }
        
        /// <remarks/>
        public string TableName {
            get {
                return this.tableNameField;
            }
            set {
                this.tableNameField = value;
            }
        }
        
        /// <remarks/>
        public string FieldName {
            get {
                return this.fieldNameField;
            }
            set {
                this.fieldNameField = value;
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
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ROL.CaltaFen.com.cn")]
    public class ParamObject {
        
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
    public class EnumDefineInfo {
        
        private string codeField;
        
        private string titleField;
        
        private int codeLenField;
        
        private EnumTreeType treeTypeField;
        
        private string codeStructField;
        
        private bool codeFixedField;
        
        private bool selLeafOnlyField;
        
        private bool allowTmpCodeField;
        
        private bool allowMultSelField;
        
        private bool isPeriodDictField;
        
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
        public string Title {
            get {
                return this.titleField;
            }
            set {
                this.titleField = value;
            }
        }
        
        /// <remarks/>
        public int CodeLen {
            get {
                return this.codeLenField;
            }
            set {
                this.codeLenField = value;
            }
        }
        
        /// <remarks/>
        public EnumTreeType TreeType {
            get {
                return this.treeTypeField;
            }
            set {
                this.treeTypeField = value;
            }
        }
        
        /// <remarks/>
        public string CodeStruct {
            get {
                return this.codeStructField;
            }
            set {
                this.codeStructField = value;
            }
        }
        
        /// <remarks/>
        public bool CodeFixed {
            get {
                return this.codeFixedField;
            }
            set {
                this.codeFixedField = value;
            }
        }
        
        /// <remarks/>
        public bool SelLeafOnly {
            get {
                return this.selLeafOnlyField;
            }
            set {
                this.selLeafOnlyField = value;
            }
        }
        
        /// <remarks/>
        public bool AllowTmpCode {
            get {
                return this.allowTmpCodeField;
            }
            set {
                this.allowTmpCodeField = value;
            }
        }
        
        /// <remarks/>
        public bool AllowMultSel {
            get {
                return this.allowMultSelField;
            }
            set {
                this.allowMultSelField = value;
            }
        }
        
        /// <remarks/>
        public bool IsPeriodDict {
            get {
                return this.isPeriodDictField;
            }
            set {
                this.isPeriodDictField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ROL.CaltaFen.com.cn")]
    public class ReturnObject {
        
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FieldGroup))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ROL.CaltaFen.com.cn")]
    public class GroupDefine : BaseDefine {
        
        private int parentIDField;
        
        /// <remarks/>
        public int ParentID {
            get {
                return this.parentIDField;
            }
            set {
                this.parentIDField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ROL.CaltaFen.com.cn")]
    public class FieldGroup : GroupDefine {
        
        private string descriptionField;
        
        private System.DateTime updateTimeField;
        
        private string serverCodeField;
        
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
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ROL.CaltaFen.com.cn")]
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
        public string TableName {
            get {
                return this.tableNameField;
            }
            set {
                this.tableNameField = value;
            }
        }
        
        /// <remarks/>
        public TableKind Kind {
            get {
                return this.kindField;
            }
            set {
                this.kindField = value;
            }
        }
        
        /// <remarks/>
        public bool UseDataAreas {
            get {
                return this.useDataAreasField;
            }
            set {
                this.useDataAreasField = value;
            }
        }
        
        /// <remarks/>
        public bool AllowBalanceGather {
            get {
                return this.allowBalanceGatherField;
            }
            set {
                this.allowBalanceGatherField = value;
            }
        }
        
        /// <remarks/>
        public bool HugeRecord {
            get {
                return this.hugeRecordField;
            }
            set {
                this.hugeRecordField = value;
            }
        }
        
        /// <remarks/>
        public bool SupportDatedVersion {
            get {
                return this.supportDatedVersionField;
            }
            set {
                this.supportDatedVersionField = value;
            }
        }
        
        /// <remarks/>
        public int OwnerGroupID {
            get {
                return this.ownerGroupIDField;
            }
            set {
                this.ownerGroupIDField = value;
            }
        }
        
        /// <remarks/>
        public TableGatherType GatherType {
            get {
                return this.gatherTypeField;
            }
            set {
                this.gatherTypeField = value;
            }
        }
        
        /// <remarks/>
        public int RowIDFieldID {
            get {
                return this.rowIDFieldIDField;
            }
            set {
                this.rowIDFieldIDField = value;
            }
        }
        
        /// <remarks/>
        public int PeriodFieldID {
            get {
                return this.periodFieldIDField;
            }
            set {
                this.periodFieldIDField = value;
            }
        }
        
        /// <remarks/>
        public string VersionFlag {
            get {
                return this.versionFlagField;
            }
            set {
                this.versionFlagField = value;
            }
        }
        
        /// <remarks/>
        public bool NeedSynchronize {
            get {
                return this.needSynchronizeField;
            }
            set {
                this.needSynchronizeField = value;
            }
        }
        
        /// <remarks/>
        public string BizKeyFieldsStr {
            get {
                return this.bizKeyFieldsStrField;
            }
            set {
                this.bizKeyFieldsStrField = value;
            }
        }
        
        /// <remarks/>
        public string DictTreeStruct {
            get {
                return this.dictTreeStructField;
            }
            set {
                this.dictTreeStructField = value;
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
        public string DimensionName {
            get {
                return this.dimensionNameField;
            }
            set {
                this.dimensionNameField = value;
            }
        }
        
        /// <remarks/>
        public string DimensionList {
            get {
                return this.dimensionListField;
            }
            set {
                this.dimensionListField = value;
            }
        }
    }
}
