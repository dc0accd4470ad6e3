namespace CaltaFen.ROL.Client.Webservice.BMBusinessService {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TableDefine))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FieldDefine))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DataLinkDefine))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EntityViewDefine))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ROL.CaltaFen.com.cn")]
    public partial class BaseDefine {
        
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
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ROL.CaltaFen.com.cn")]
    public partial class FieldDefine : BaseDefine {
        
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
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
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
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ROL.CaltaFen.com.cn")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class TableDefine : BaseDefine {
        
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
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ROL.CaltaFen.com.cn")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class DataLinkDefine : BaseDefine {
        
        private int dataRegionIDField;
        
        private string linkExpressionField;
        
        private string bindingExpressionField;
        
        private int posXField;
        
        private int posYField;
        
        private int colNumField;
        
        private int rowNumField;
        
        private int selectorViewIDField;
        
        private DataLinkEditMode editModeField;
        
        private DataLinkEnumStyle enumStyleField;
        
        private bool formMakedField;
        
        private object runtimeInfoField;
        
        private System.DateTime updateTimeField;
        
        private string serverCodeField;
        
        private bool useRowCondField;
        
        private bool useColCondField;

        private bool filterEnumItemByAuthority;

        /// <remarks/>
        public bool FilterEnumItemByAuthority {
            get {
                return this.filterEnumItemByAuthority;
            }
            set {
                this.filterEnumItemByAuthority = value;
            }
        }
        
        /// <remarks/>
        public int DataRegionID {
            get {
                return this.dataRegionIDField;
            }
            set {
                this.dataRegionIDField = value;
            }
        }
        
        /// <remarks/>
        public string LinkExpression {
            get {
                return this.linkExpressionField;
            }
            set {
                this.linkExpressionField = value;
            }
        }
        
        /// <remarks/>
        public string BindingExpression {
            get {
                return this.bindingExpressionField;
            }
            set {
                this.bindingExpressionField = value;
            }
        }
        
        /// <remarks/>
        public int PosX {
            get {
                return this.posXField;
            }
            set {
                this.posXField = value;
            }
        }
        
        /// <remarks/>
        public int PosY {
            get {
                return this.posYField;
            }
            set {
                this.posYField = value;
            }
        }
        
        /// <remarks/>
        public int ColNum {
            get {
                return this.colNumField;
            }
            set {
                this.colNumField = value;
            }
        }
        
        /// <remarks/>
        public int RowNum {
            get {
                return this.rowNumField;
            }
            set {
                this.rowNumField = value;
            }
        }
        
        /// <remarks/>
        public int SelectorViewID {
            get {
                return this.selectorViewIDField;
            }
            set {
                this.selectorViewIDField = value;
            }
        }
        
        /// <remarks/>
        public DataLinkEditMode EditMode {
            get {
                return this.editModeField;
            }
            set {
                this.editModeField = value;
            }
        }
        
        /// <remarks/>
        public DataLinkEnumStyle EnumStyle {
            get {
                return this.enumStyleField;
            }
            set {
                this.enumStyleField = value;
            }
        }
        
        /// <remarks/>
        public bool FormMaked {
            get {
                return this.formMakedField;
            }
            set {
                this.formMakedField = value;
            }
        }
        
        /// <remarks/>
        public object RuntimeInfo {
            get {
                return this.runtimeInfoField;
            }
            set {
                this.runtimeInfoField = value;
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
        public bool UseRowCond {
            get {
                return this.useRowCondField;
            }
            set {
                this.useRowCondField = value;
            }
        }
        
        /// <remarks/>
        public bool UseColCond {
            get {
                return this.useColCondField;
            }
            set {
                this.useColCondField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ROL.CaltaFen.com.cn")]
    public partial class SystemStateDefine {
        
        private SystemState stateField;
        
        private System.DateTime startTimeField;
        
        private System.DateTime endTimeField;
        
        private int warnningTimeField;
        
        private string urlField;
        
        /// <remarks/>
        public SystemState State {
            get {
                return this.stateField;
            }
            set {
                this.stateField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime StartTime {
            get {
                return this.startTimeField;
            }
            set {
                this.startTimeField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime EndTime {
            get {
                return this.endTimeField;
            }
            set {
                this.endTimeField = value;
            }
        }
        
        /// <remarks/>
        public int WarnningTime {
            get {
                return this.warnningTimeField;
            }
            set {
                this.warnningTimeField = value;
            }
        }
        
        /// <remarks/>
        public string Url {
            get {
                return this.urlField;
            }
            set {
                this.urlField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ROL.CaltaFen.com.cn")]
    public partial class FormulaFunItem {
        
        private string codeField;
        
        private string titleField;
        
        private string showTextField;
        
        private string descriptionField;
        
        private string treeCodeField;
        
        private string parentCodeField;
        
        private bool hasChildField;
        
        private bool isGroupField;
        
        private FormulaFunType funTypeField;
        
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
        public string ShowText {
            get {
                return this.showTextField;
            }
            set {
                this.showTextField = value;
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
        public string TreeCode {
            get {
                return this.treeCodeField;
            }
            set {
                this.treeCodeField = value;
            }
        }
        
        /// <remarks/>
        public string ParentCode {
            get {
                return this.parentCodeField;
            }
            set {
                this.parentCodeField = value;
            }
        }
        
        /// <remarks/>
        public bool HasChild {
            get {
                return this.hasChildField;
            }
            set {
                this.hasChildField = value;
            }
        }
        
        /// <remarks/>
        public bool IsGroup {
            get {
                return this.isGroupField;
            }
            set {
                this.isGroupField = value;
            }
        }
        
        /// <remarks/>
        public FormulaFunType FunType {
            get {
                return this.funTypeField;
            }
            set {
                this.funTypeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ROL.CaltaFen.com.cn")]
    public partial class ServerInfo {
        
        private string codeField;
        
        private string titleField;
        
        private string formulaCodeField;
        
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
        public string FormulaCode {
            get {
                return this.formulaCodeField;
            }
            set {
                this.formulaCodeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ROL.CaltaFen.com.cn")]
    public partial class FieldRefrenceInfo {
        
        private FieldDefine fieldField;
        
        private bool miniModeField;
        
        private EntityViewDefine[] refrencedEntityViewField;
        
        private FieldDefine[] refrencedFieldField;
        
        private TableDefine[] refrencedTableField;
        
        private DataLinkDefine[] refrencedDataLinkField;
        
        /// <remarks/>
        public FieldDefine Field {
            get {
                return this.fieldField;
            }
            set {
                this.fieldField = value;
            }
        }
        
        /// <remarks/>
        public bool MiniMode {
            get {
                return this.miniModeField;
            }
            set {
                this.miniModeField = value;
            }
        }
        
        /// <remarks/>
        public EntityViewDefine[] RefrencedEntityView {
            get {
                return this.refrencedEntityViewField;
            }
            set {
                this.refrencedEntityViewField = value;
            }
        }
        
        /// <remarks/>
        public FieldDefine[] RefrencedField {
            get {
                return this.refrencedFieldField;
            }
            set {
                this.refrencedFieldField = value;
            }
        }
        
        /// <remarks/>
        public TableDefine[] RefrencedTable {
            get {
                return this.refrencedTableField;
            }
            set {
                this.refrencedTableField = value;
            }
        }
        
        /// <remarks/>
        public DataLinkDefine[] RefrencedDataLink {
            get {
                return this.refrencedDataLinkField;
            }
            set {
                this.refrencedDataLinkField = value;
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
