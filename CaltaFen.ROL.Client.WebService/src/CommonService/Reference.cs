namespace CaltaFen.ROL.Client.Webservice.CommonService {

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ROL.CaltaFen.com.cn")]
    public class TaskDefine : BaseDefine {
        private string descriptionField;
        private bool isSupportVersionField;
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
        /// <remarks/>
        public string Description
        {
            get
            {
                return this.descriptionField;
            }
            set
            {
                this.descriptionField = value;
            }
        }
        /// <remarks/>
        public bool IsSupportVersion
        {
            get
            {
                return this.isSupportVersionField;
            }
            set
            {
                this.isSupportVersionField = value;
            }
        }
        /// <remarks/>
        public string FromPeriod
        {
            get
            {
                return this.fromPeriodField;
            }
            set
            {
                this.fromPeriodField = value;
            }
        }
        /// <remarks/>
        public string ToPeriod
        {
            get
            {
                return this.toPeriodField;
            }
            set
            {
                this.toPeriodField = value;
            }
        }
        /// <remarks/>
        public TaskRunOptions RunOptions
        {
            get
            {
                return this.runOptionsField;
            }
            set
            {
                this.runOptionsField = value;
            }
        }
        /// <remarks/>
        public string WorkingGuide
        {
            get
            {
                return this.workingGuideField;
            }
            set
            {
                this.workingGuideField = value;
            }
        }
        /// <remarks/>
        public TaskSubmitCheckLevel SubmitCheckLevel
        {
            get
            {
                return this.submitCheckLevelField;
            }
            set
            {
                this.submitCheckLevelField = value;
            }
        }
        /// <remarks/>
        public string TaskSign
        {
            get
            {
                return this.taskSignField;
            }
            set
            {
                this.taskSignField = value;
            }
        }
        /// <remarks/>
        public string TaskFileFix
        {
            get
            {
                return this.taskFileFixField;
            }
            set
            {
                this.taskFileFixField = value;
            }
        }
        /// <remarks/>
        public int TaskPeriodOffset
        {
            get
            {
                return this.taskPeriodOffsetField;
            }
            set
            {
                this.taskPeriodOffsetField = value;
            }
        }
        /// <remarks/>
        public System.DateTime UpdateTime
        {
            get
            {
                return this.updateTimeField;
            }
            set
            {
                this.updateTimeField = value;
            }
        }
        /// <remarks/>
        public string ServerCode
        {
            get
            {
                return this.serverCodeField;
            }
            set
            {
                this.serverCodeField = value;
            }
        }
        /// <remarks/>
        public bool UseAnal
        {
            get
            {
                return this.useAnalField;
            }
            set
            {
                this.useAnalField = value;
            }
        }
        /// <remarks/>
        public int AnalSoureTaskId
        {
            get
            {
                return this.analSoureTaskIdField;
            }
            set
            {
                this.analSoureTaskIdField = value;
            }
        }
        /// <remarks/>
        public string GroupName
        {
            get
            {
                return this.groupNameField;
            }
            set
            {
                this.groupNameField = value;
            }
        }
        /// <remarks/>
        public string TaskExtensionProperty
        {
            get
            {
                return this.taskExtensionPropertyField;
            }
            set
            {
                this.taskExtensionPropertyField = value;
            }
        }
        /// <remarks/>
        public bool BigDataChanged
        {
            get
            {
                return this.bigDataChangedField;
            }
            set
            {
                this.bigDataChangedField = value;
            }
        }
        /// <remarks/>
        public string EntitiesID
        {
            get
            {
                return this.entitiesIDField;
            }
            set
            {
                this.entitiesIDField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ROL.CaltaFen.com.cn")]
    public class FormDefine : BaseDefine {
        private int taskIdField;
        private string codeField;
        private string subTitleField;
        private string descriptionField;
        private string serialNumberField;
        private string measureUnitField;
        private string activeConditionField;
        private string fillingGuideField;
        private string textDataField;
        private byte[] binaryDataField;
        private byte[] xlsDataField;
        private byte[] analDataField;
        private string versionFlagField;
        private FormType formTypeField;
        private System.DateTime updateTimeField;
        private string serverCodeField;
        private bool formulaShareField;
        private string fetchConditionField;
        private bool bigDataChangedField;
        /// <remarks/>
        public int TaskId
        {
            get
            {
                return this.taskIdField;
            }
            set
            {
                this.taskIdField = value;
            }
        }
        /// <remarks/>
        public string Code
        {
            get
            {
                return this.codeField;
            }
            set
            {
                this.codeField = value;
            }
        }
        /// <remarks/>
        public string SubTitle
        {
            get
            {
                return this.subTitleField;
            }
            set
            {
                this.subTitleField = value;
            }
        }
        /// <remarks/>
        public string Description
        {
            get
            {
                return this.descriptionField;
            }
            set
            {
                this.descriptionField = value;
            }
        }
        /// <remarks/>
        public string SerialNumber
        {
            get
            {
                return this.serialNumberField;
            }
            set
            {
                this.serialNumberField = value;
            }
        }
        /// <remarks/>
        public string MeasureUnit
        {
            get
            {
                return this.measureUnitField;
            }
            set
            {
                this.measureUnitField = value;
            }
        }
        /// <remarks/>
        public string ActiveCondition
        {
            get
            {
                return this.activeConditionField;
            }
            set
            {
                this.activeConditionField = value;
            }
        }
        /// <remarks/>
        public string FillingGuide
        {
            get
            {
                return this.fillingGuideField;
            }
            set
            {
                this.fillingGuideField = value;
            }
        }
        /// <remarks/>
        public string TextData
        {
            get
            {
                return this.textDataField;
            }
            set
            {
                this.textDataField = value;
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] BinaryData
        {
            get
            {
                return this.binaryDataField;
            }
            set
            {
                this.binaryDataField = value;
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] XlsData
        {
            get
            {
                return this.xlsDataField;
            }
            set
            {
                this.xlsDataField = value;
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] AnalData
        {
            get
            {
                return this.analDataField;
            }
            set
            {
                this.analDataField = value;
            }
        }
        /// <remarks/>
        public string VersionFlag
        {
            get
            {
                return this.versionFlagField;
            }
            set
            {
                this.versionFlagField = value;
            }
        }
        /// <remarks/>
        public FormType FormType
        {
            get
            {
                return this.formTypeField;
            }
            set
            {
                this.formTypeField = value;
            }
        }
        /// <remarks/>
        public System.DateTime UpdateTime
        {
            get
            {
                return this.updateTimeField;
            }
            set
            {
                this.updateTimeField = value;
            }
        }
        /// <remarks/>
        public string ServerCode
        {
            get
            {
                return this.serverCodeField;
            }
            set
            {
                this.serverCodeField = value;
            }
        }
        /// <remarks/>
        public bool FormulaShare
        {
            get
            {
                return this.formulaShareField;
            }
            set
            {
                this.formulaShareField = value;
            }
        }
        /// <remarks/>
        public string FetchCondition
        {
            get
            {
                return this.fetchConditionField;
            }
            set
            {
                this.fetchConditionField = value;
            }
        }
        /// <remarks/>
        public bool BigDataChanged
        {
            get
            {
                return this.bigDataChangedField;
            }
            set
            {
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
    public class DataAreaDefine : BaseDefine {
        private string codeField;
        private string descriptionField;
        private string tableSpaceField;
        private bool isTemporaryField;
        private bool keepSynchronizedField;
        private DataAreaType areaTypeField;
        private System.DateTime updateTimeField;
        private string serverCodeField;
        /// <remarks/>
        public string Code
        {
            get
            {
                return this.codeField;
            }
            set
            {
                this.codeField = value;
            }
        }
        /// <remarks/>
        public string Description
        {
            get
            {
                return this.descriptionField;
            }
            set
            {
                this.descriptionField = value;
            }
        }
        /// <remarks/>
        public string TableSpace
        {
            get
            {
                return this.tableSpaceField;
            }
            set
            {
                this.tableSpaceField = value;
            }
        }
        /// <remarks/>
        public bool IsTemporary
        {
            get
            {
                return this.isTemporaryField;
            }
            set
            {
                this.isTemporaryField = value;
            }
        }
        /// <remarks/>
        public bool KeepSynchronized
        {
            get
            {
                return this.keepSynchronizedField;
            }
            set
            {
                this.keepSynchronizedField = value;
            }
        }
        /// <remarks/>
        public DataAreaType AreaType
        {
            get
            {
                return this.areaTypeField;
            }
            set
            {
                this.areaTypeField = value;
            }
        }
        /// <remarks/>
        public System.DateTime UpdateTime
        {
            get
            {
                return this.updateTimeField;
            }
            set
            {
                this.updateTimeField = value;
            }
        }
        /// <remarks/>
        public string ServerCode
        {
            get
            {
                return this.serverCodeField;
            }
            set
            {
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
        public string Code
        {
            get
            {
                return this.codeField;
            }
            set
            {
                this.codeField = value;
            }
        }
        /// <remarks/>
        public string Description
        {
            get
            {
                return this.descriptionField;
            }
            set
            {
                this.descriptionField = value;
            }
        }
        /// <remarks/>
        public FieldType Type
        {
            get
            {
                return this.typeField;
            }
            set
            {
                this.typeField = value;
            }
        }
        /// <remarks/>
        public int Size
        {
            get
            {
                return this.sizeField;
            }
            set
            {
                this.sizeField = value;
            }
        }
        /// <remarks/>
        public bool Nullable
        {
            get
            {
                return this.nullableField;
            }
            set
            {
                this.nullableField = value;
            }
        }
        /// <remarks/>
        public bool FixedSize
        {
            get
            {
                return this.fixedSizeField;
            }
            set
            {
                this.fixedSizeField = value;
            }
        }
        /// <remarks/>
        public bool GlobalUnique
        {
            get
            {
                return this.globalUniqueField;
            }
            set
            {
                this.globalUniqueField = value;
            }
        }
        /// <remarks/>
        public bool Temporary
        {
            get
            {
                return this.temporaryField;
            }
            set
            {
                this.temporaryField = value;
            }
        }
        /// <remarks/>
        public bool IsMoneyMeasure
        {
            get
            {
                return this.isMoneyMeasureField;
            }
            set
            {
                this.isMoneyMeasureField = value;
            }
        }
        /// <remarks/>
        public bool NeedSynchronize
        {
            get
            {
                return this.needSynchronizeField;
            }
            set
            {
                this.needSynchronizeField = value;
            }
        }
        /// <remarks/>
        public byte FractionDigits
        {
            get
            {
                return this.fractionDigitsField;
            }
            set
            {
                this.fractionDigitsField = value;
            }
        }
        /// <remarks/>
        public FieldValueType ValueType
        {
            get
            {
                return this.valueTypeField;
            }
            set
            {
                this.valueTypeField = value;
            }
        }
        /// <remarks/>
        public FieldGatherType GatherType
        {
            get
            {
                return this.gatherTypeField;
            }
            set
            {
                this.gatherTypeField = value;
            }
        }
        /// <remarks/>
        public bool AllowUndDeineCode
        {
            get
            {
                return this.allowUndDeineCodeField;
            }
            set
            {
                this.allowUndDeineCodeField = value;
            }
        }
        /// <remarks/>
        public bool AllowMultSelect
        {
            get
            {
                return this.allowMultSelectField;
            }
            set
            {
                this.allowMultSelectField = value;
            }
        }
        /// <remarks/>
        public bool AllowNotLeafNodeRefer
        {
            get
            {
                return this.allowNotLeafNodeReferField;
            }
            set
            {
                this.allowNotLeafNodeReferField = value;
            }
        }
        /// <remarks/>
        public string ShowFormat
        {
            get
            {
                return this.showFormatField;
            }
            set
            {
                this.showFormatField = value;
            }
        }
        /// <remarks/>
        public string DefaultValue
        {
            get
            {
                return this.defaultValueField;
            }
            set
            {
                this.defaultValueField = value;
            }
        }
        /// <remarks/>
        public string Verification
        {
            get
            {
                return this.verificationField;
            }
            set
            {
                this.verificationField = value;
            }
        }
        /// <remarks/>
        public string Calculation
        {
            get
            {
                return this.calculationField;
            }
            set
            {
                this.calculationField = value;
            }
        }
        /// <remarks/>
        public int OwnerTableID
        {
            get
            {
                return this.ownerTableIDField;
            }
            set
            {
                this.ownerTableIDField = value;
            }
        }
        /// <remarks/>
        public int ReferField
        {
            get
            {
                return this.referFieldField;
            }
            set
            {
                this.referFieldField = value;
            }
        }
        /// <remarks/>
        public string TableName
        {
            get
            {
                return this.tableNameField;
            }
            set
            {
                this.tableNameField = value;
            }
        }
        /// <remarks/>
        public string FieldName
        {
            get
            {
                return this.fieldNameField;
            }
            set
            {
                this.fieldNameField = value;
            }
        }
        /// <remarks/>
        public System.DateTime UpdateTime
        {
            get
            {
                return this.updateTimeField;
            }
            set
            {
                this.updateTimeField = value;
            }
        }
        /// <remarks/>
        public string ServerCode
        {
            get
            {
                return this.serverCodeField;
            }
            set
            {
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
    public class SearchConfig {
        private FieldSearchStrategy fieldSearchStrategyField;
        private TableSearchStrategy tableSearchStrategyField;
        private FormSearchStrategy formSearchStrategyField;
        private TaskSearchStrategy taskSearchStrategyField;
        private EntityViewSearchStrategy entityViewSearchStrategyField;
        private DataLinkSearchStrategy dataLinkSearchStrategyField;
        /// <remarks/>
        public FieldSearchStrategy FieldSearchStrategy
        {
            get
            {
                return this.fieldSearchStrategyField;
            }
            set
            {
                this.fieldSearchStrategyField = value;
            }
        }
        /// <remarks/>
        public TableSearchStrategy TableSearchStrategy
        {
            get
            {
                return this.tableSearchStrategyField;
            }
            set
            {
                this.tableSearchStrategyField = value;
            }
        }
        /// <remarks/>
        public FormSearchStrategy FormSearchStrategy
        {
            get
            {
                return this.formSearchStrategyField;
            }
            set
            {
                this.formSearchStrategyField = value;
            }
        }
        /// <remarks/>
        public TaskSearchStrategy TaskSearchStrategy
        {
            get
            {
                return this.taskSearchStrategyField;
            }
            set
            {
                this.taskSearchStrategyField = value;
            }
        }
        /// <remarks/>
        public EntityViewSearchStrategy EntityViewSearchStrategy
        {
            get
            {
                return this.entityViewSearchStrategyField;
            }
            set
            {
                this.entityViewSearchStrategyField = value;
            }
        }
        /// <remarks/>
        public DataLinkSearchStrategy DataLinkSearchStrategy
        {
            get
            {
                return this.dataLinkSearchStrategyField;
            }
            set
            {
                this.dataLinkSearchStrategyField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ROL.CaltaFen.com.cn")]
    public class CheckLog {
        private System.Guid jobIdField;
        private int idField;
        private string objectCodeField;
        private int objectIdField;
        private string objectTitleField;
        private string errorInfoField;
        private Serverity serverityField;
        private MasterEntityType entityTypeField;
        private System.DateTime checkTimeField;
        private string exceptionNumField;
        private string ownerObjIDField;
        private ObjType objectTypeField;
        private ExceptionUpdateType exceptionUpdateTypeField;
        /// <remarks/>
        public System.Guid JobId
        {
            get
            {
                return this.jobIdField;
            }
            set
            {
                this.jobIdField = value;
            }
        }
        /// <remarks/>
        public int Id
        {
            get
            {
                return this.idField;
            }
            set
            {
                this.idField = value;
            }
        }
        /// <remarks/>
        public string ObjectCode
        {
            get
            {
                return this.objectCodeField;
            }
            set
            {
                this.objectCodeField = value;
            }
        }
        /// <remarks/>
        public int ObjectId
        {
            get
            {
                return this.objectIdField;
            }
            set
            {
                this.objectIdField = value;
            }
        }
        /// <remarks/>
        public string ObjectTitle
        {
            get
            {
                return this.objectTitleField;
            }
            set
            {
                this.objectTitleField = value;
            }
        }
        /// <remarks/>
        public string ErrorInfo
        {
            get
            {
                return this.errorInfoField;
            }
            set
            {
                this.errorInfoField = value;
            }
        }
        /// <remarks/>
        public Serverity Serverity
        {
            get
            {
                return this.serverityField;
            }
            set
            {
                this.serverityField = value;
            }
        }
        /// <remarks/>
        public MasterEntityType EntityType
        {
            get
            {
                return this.entityTypeField;
            }
            set
            {
                this.entityTypeField = value;
            }
        }
        /// <remarks/>
        public System.DateTime CheckTime
        {
            get
            {
                return this.checkTimeField;
            }
            set
            {
                this.checkTimeField = value;
            }
        }
        /// <remarks/>
        public string ExceptionNum
        {
            get
            {
                return this.exceptionNumField;
            }
            set
            {
                this.exceptionNumField = value;
            }
        }
        /// <remarks/>
        public string OwnerObjID
        {
            get
            {
                return this.ownerObjIDField;
            }
            set
            {
                this.ownerObjIDField = value;
            }
        }
        /// <remarks/>
        public ObjType ObjectType
        {
            get
            {
                return this.objectTypeField;
            }
            set
            {
                this.objectTypeField = value;
            }
        }
        /// <remarks/>
        public ExceptionUpdateType ExceptionUpdateType
        {
            get
            {
                return this.exceptionUpdateTypeField;
            }
            set
            {
                this.exceptionUpdateTypeField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ROL.CaltaFen.com.cn")]
    public class CheckFormInfo {
        private int taskIDField;
        private int sechemeIDField;
        private int formIDField;
        /// <remarks/>
        public int TaskID
        {
            get
            {
                return this.taskIDField;
            }
            set
            {
                this.taskIDField = value;
            }
        }
        /// <remarks/>
        public int SechemeID
        {
            get
            {
                return this.sechemeIDField;
            }
            set
            {
                this.sechemeIDField = value;
            }
        }
        /// <remarks/>
        public int FormID
        {
            get
            {
                return this.formIDField;
            }
            set
            {
                this.formIDField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ROL.CaltaFen.com.cn")]
    public class ParamCheckInfo {
        private bool isCheckAllTablesField;
        private TableDefine[] checkTablesField;
        private bool isCheckAllFormsField;
        private FormDefine[] checkFormsField;
        private bool isCheckAllFormulaFormsField;
        private CheckFormInfo[] checkFormulaFormsField;
        private bool isCheckAllPrintTempletField;
        private CheckFormInfo[] checkPrintTempletFormsField;
        private Serverity serverityField;
        /// <remarks/>
        public bool IsCheckAllTables
        {
            get
            {
                return this.isCheckAllTablesField;
            }
            set
            {
                this.isCheckAllTablesField = value;
            }
        }
        /// <remarks/>
        public TableDefine[] CheckTables
        {
            get
            {
                return this.checkTablesField;
            }
            set
            {
                this.checkTablesField = value;
            }
        }
        /// <remarks/>
        public bool IsCheckAllForms
        {
            get
            {
                return this.isCheckAllFormsField;
            }
            set
            {
                this.isCheckAllFormsField = value;
            }
        }
        /// <remarks/>
        public FormDefine[] CheckForms
        {
            get
            {
                return this.checkFormsField;
            }
            set
            {
                this.checkFormsField = value;
            }
        }
        /// <remarks/>
        public bool IsCheckAllFormulaForms
        {
            get
            {
                return this.isCheckAllFormulaFormsField;
            }
            set
            {
                this.isCheckAllFormulaFormsField = value;
            }
        }
        /// <remarks/>
        public CheckFormInfo[] CheckFormulaForms
        {
            get
            {
                return this.checkFormulaFormsField;
            }
            set
            {
                this.checkFormulaFormsField = value;
            }
        }
        /// <remarks/>
        public bool IsCheckAllPrintTemplet
        {
            get
            {
                return this.isCheckAllPrintTempletField;
            }
            set
            {
                this.isCheckAllPrintTempletField = value;
            }
        }
        /// <remarks/>
        public CheckFormInfo[] CheckPrintTempletForms
        {
            get
            {
                return this.checkPrintTempletFormsField;
            }
            set
            {
                this.checkPrintTempletFormsField = value;
            }
        }
        /// <remarks/>
        public Serverity Serverity
        {
            get
            {
                return this.serverityField;
            }
            set
            {
                this.serverityField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ROL.CaltaFen.com.cn")]
    public class ExportReturnType {
        private System.Guid guidField;
        private byte[] exportDataField;
        /// <remarks/>
        public System.Guid guid
        {
            get
            {
                return this.guidField;
            }
            set
            {
                this.guidField = value;
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] ExportData
        {
            get
            {
                return this.exportDataField;
            }
            set
            {
                this.exportDataField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ROL.CaltaFen.com.cn")]
    public class UserProfileClass {
        private string loginNameField;
        private string userNameField;
        private string userMobileField;
        private string userEmailField;
        private string alertMessageField;
        private string oldPwdField;
        private string newPwdField;
        private bool isSavePwdChangeField;
        private bool allowChangePwdField;
        /// <remarks/>
        public string LoginName
        {
            get
            {
                return this.loginNameField;
            }
            set
            {
                this.loginNameField = value;
            }
        }
        /// <remarks/>
        public string UserName
        {
            get
            {
                return this.userNameField;
            }
            set
            {
                this.userNameField = value;
            }
        }
        /// <remarks/>
        public string UserMobile
        {
            get
            {
                return this.userMobileField;
            }
            set
            {
                this.userMobileField = value;
            }
        }
        /// <remarks/>
        public string UserEmail
        {
            get
            {
                return this.userEmailField;
            }
            set
            {
                this.userEmailField = value;
            }
        }
        /// <remarks/>
        public string AlertMessage
        {
            get
            {
                return this.alertMessageField;
            }
            set
            {
                this.alertMessageField = value;
            }
        }
        /// <remarks/>
        public string OldPwd
        {
            get
            {
                return this.oldPwdField;
            }
            set
            {
                this.oldPwdField = value;
            }
        }
        /// <remarks/>
        public string NewPwd
        {
            get
            {
                return this.newPwdField;
            }
            set
            {
                this.newPwdField = value;
            }
        }
        /// <remarks/>
        public bool IsSavePwdChange
        {
            get
            {
                return this.isSavePwdChangeField;
            }
            set
            {
                this.isSavePwdChangeField = value;
            }
        }
        /// <remarks/>
        public bool AllowChangePwd
        {
            get
            {
                return this.allowChangePwdField;
            }
            set
            {
                this.allowChangePwdField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ROL.CaltaFen.com.cn")]
    public class JobStateWapper {
        private System.Guid guidField;
        private string titleField;
        private int ownerUserField;
        private string ownerModuleField;
        private string currentMessageField;
        private int currentStepField;
        private int totalStepCountField;
        private System.DateTime startTimeField;
        private System.DateTime endTimeField;
        private bool isFinishedField;
        private int resultCodeField;
        private string resultMessageField;
        private string errorExceptionField;
        private byte[] exportDataField;
        /// <remarks/>
        public System.Guid Guid
        {
            get
            {
                return this.guidField;
            }
            set
            {
                this.guidField = value;
            }
        }
        /// <remarks/>
        public string Title
        {
            get
            {
                return this.titleField;
            }
            set
            {
                this.titleField = value;
            }
        }
        /// <remarks/>
        public int OwnerUser
        {
            get
            {
                return this.ownerUserField;
            }
            set
            {
                this.ownerUserField = value;
            }
        }
        /// <remarks/>
        public string OwnerModule
        {
            get
            {
                return this.ownerModuleField;
            }
            set
            {
                this.ownerModuleField = value;
            }
        }
        /// <remarks/>
        public string CurrentMessage
        {
            get
            {
                return this.currentMessageField;
            }
            set
            {
                this.currentMessageField = value;
            }
        }
        /// <remarks/>
        public int CurrentStep
        {
            get
            {
                return this.currentStepField;
            }
            set
            {
                this.currentStepField = value;
            }
        }
        /// <remarks/>
        public int TotalStepCount
        {
            get
            {
                return this.totalStepCountField;
            }
            set
            {
                this.totalStepCountField = value;
            }
        }
        /// <remarks/>
        public System.DateTime StartTime
        {
            get
            {
                return this.startTimeField;
            }
            set
            {
                this.startTimeField = value;
            }
        }
        /// <remarks/>
        public System.DateTime EndTime
        {
            get
            {
                return this.endTimeField;
            }
            set
            {
                this.endTimeField = value;
            }
        }
        /// <remarks/>
        public bool IsFinished
        {
            get
            {
                return this.isFinishedField;
            }
            set
            {
                this.isFinishedField = value;
            }
        }
        /// <remarks/>
        public int ResultCode
        {
            get
            {
                return this.resultCodeField;
            }
            set
            {
                this.resultCodeField = value;
            }
        }
        /// <remarks/>
        public string ResultMessage
        {
            get
            {
                return this.resultMessageField;
            }
            set
            {
                this.resultMessageField = value;
            }
        }
        /// <remarks/>
        public string ErrorException
        {
            get
            {
                return this.errorExceptionField;
            }
            set
            {
                this.errorExceptionField = value;
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] ExportData
        {
            get
            {
                return this.exportDataField;
            }
            set
            {
                this.exportDataField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ROL.CaltaFen.com.cn")]
    public class ExpReturnType {
        private System.Guid guidField;
        private byte[] exportDataField;
        private int totalCountField;
        private int readLengthField;
        /// <remarks/>
        public System.Guid guid
        {
            get
            {
                return this.guidField;
            }
            set
            {
                this.guidField = value;
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] ExportData
        {
            get
            {
                return this.exportDataField;
            }
            set
            {
                this.exportDataField = value;
            }
        }
        /// <remarks/>
        public int TotalCount
        {
            get
            {
                return this.totalCountField;
            }
            set
            {
                this.totalCountField = value;
            }
        }
        /// <remarks/>
        public int ReadLength
        {
            get
            {
                return this.readLengthField;
            }
            set
            {
                this.readLengthField = value;
            }
        }
    }
}
