namespace CaltaFen.ROL.Client.Webservice.FormService {
    using System.Xml.Serialization;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System;
    using System.ComponentModel;
    
    
    public partial class FormService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/DeleteDataLinkDefinesByFieldId", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ReturnObject DeleteDataLinkDefinesByFieldId(ParamObject paramObject, int fieldid) {
            object[] results = this.Invoke("DeleteDataLinkDefinesByFieldId", new object[] {
                        paramObject,
                        fieldid});
            return ((ReturnObject)(results[0]));
        }
        
        public System.IAsyncResult BeginDeleteDataLinkDefinesByFieldId(ParamObject paramObject, int fieldid, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DeleteDataLinkDefinesByFieldId", new object[] {
                        paramObject,
                        fieldid}, callback, asyncState);
        }
        
        public ReturnObject EndDeleteDataLinkDefinesByFieldId(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ReturnObject)(results[0]));
        }
        
        public void DeleteDataLinkDefinesByFieldIdAsync(ParamObject paramObject, int fieldid) {
            this.DeleteDataLinkDefinesByFieldIdAsync(paramObject, fieldid, null);
        }
        
        public void DeleteDataLinkDefinesByFieldIdAsync(ParamObject paramObject, int fieldid, object userState) {
            if ((this.DeleteDataLinkDefinesByFieldIdOperationCompleted == null)) {
                this.DeleteDataLinkDefinesByFieldIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteDataLinkDefinesByFieldIdOperationCompleted);
            }
            this.InvokeAsync("DeleteDataLinkDefinesByFieldId", new object[] {
                        paramObject,
                        fieldid}, this.DeleteDataLinkDefinesByFieldIdOperationCompleted, userState);
        }
        
        private void OnDeleteDataLinkDefinesByFieldIdOperationCompleted(object arg) {
            if ((this.DeleteDataLinkDefinesByFieldIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteDataLinkDefinesByFieldIdCompleted(this, new DeleteDataLinkDefinesByFieldIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/DeleteDataLinkDefinesByFieldIds", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ReturnObject DeleteDataLinkDefinesByFieldIds(ParamObject paramObject, int[] fieldids) {
            object[] results = this.Invoke("DeleteDataLinkDefinesByFieldIds", new object[] {
                        paramObject,
                        fieldids});
            return ((ReturnObject)(results[0]));
        }
        
        public System.IAsyncResult BeginDeleteDataLinkDefinesByFieldIds(ParamObject paramObject, int[] fieldids, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DeleteDataLinkDefinesByFieldIds", new object[] {
                        paramObject,
                        fieldids}, callback, asyncState);
        }
        
        public ReturnObject EndDeleteDataLinkDefinesByFieldIds(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ReturnObject)(results[0]));
        }
        
        public void DeleteDataLinkDefinesByFieldIdsAsync(ParamObject paramObject, int[] fieldids) {
            this.DeleteDataLinkDefinesByFieldIdsAsync(paramObject, fieldids, null);
        }
        
        public void DeleteDataLinkDefinesByFieldIdsAsync(ParamObject paramObject, int[] fieldids, object userState) {
            if ((this.DeleteDataLinkDefinesByFieldIdsOperationCompleted == null)) {
                this.DeleteDataLinkDefinesByFieldIdsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteDataLinkDefinesByFieldIdsOperationCompleted);
            }
            this.InvokeAsync("DeleteDataLinkDefinesByFieldIds", new object[] {
                        paramObject,
                        fieldids}, this.DeleteDataLinkDefinesByFieldIdsOperationCompleted, userState);
        }
        
        private void OnDeleteDataLinkDefinesByFieldIdsOperationCompleted(object arg) {
            if ((this.DeleteDataLinkDefinesByFieldIdsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteDataLinkDefinesByFieldIdsCompleted(this, new DeleteDataLinkDefinesByFieldIdsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/GetRefrencedDataLinkByField", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DataLinkDefine[] GetRefrencedDataLinkByField(int fieldID) {
            object[] results = this.Invoke("GetRefrencedDataLinkByField", new object[] {
                        fieldID});
            return ((DataLinkDefine[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetRefrencedDataLinkByField(int fieldID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetRefrencedDataLinkByField", new object[] {
                        fieldID}, callback, asyncState);
        }
        
        public DataLinkDefine[] EndGetRefrencedDataLinkByField(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((DataLinkDefine[])(results[0]));
        }
        
        public void GetRefrencedDataLinkByFieldAsync(int fieldID) {
            this.GetRefrencedDataLinkByFieldAsync(fieldID, null);
        }
        
        public void GetRefrencedDataLinkByFieldAsync(int fieldID, object userState) {
            if ((this.GetRefrencedDataLinkByFieldOperationCompleted == null)) {
                this.GetRefrencedDataLinkByFieldOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetRefrencedDataLinkByFieldOperationCompleted);
            }
            this.InvokeAsync("GetRefrencedDataLinkByField", new object[] {
                        fieldID}, this.GetRefrencedDataLinkByFieldOperationCompleted, userState);
        }
        
        private void OnGetRefrencedDataLinkByFieldOperationCompleted(object arg) {
            if ((this.GetRefrencedDataLinkByFieldCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetRefrencedDataLinkByFieldCompleted(this, new GetRefrencedDataLinkByFieldCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/GetFormByField", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute(NestingLevel=1)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("ArrayOfFormDefine")]
        public FormDefine[][] GetFormByField(FieldDefine[] fieldDefines, int taskId) {
            object[] results = this.Invoke("GetFormByField", new object[] {
                        fieldDefines,
                        taskId});
            return ((FormDefine[][])(results[0]));
        }
        
        public System.IAsyncResult BeginGetFormByField(FieldDefine[] fieldDefines, int taskId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetFormByField", new object[] {
                        fieldDefines,
                        taskId}, callback, asyncState);
        }
        
        public FormDefine[][] EndGetFormByField(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((FormDefine[][])(results[0]));
        }
        
        public void GetFormByFieldAsync(FieldDefine[] fieldDefines, int taskId) {
            this.GetFormByFieldAsync(fieldDefines, taskId, null);
        }
        
        public void GetFormByFieldAsync(FieldDefine[] fieldDefines, int taskId, object userState) {
            if ((this.GetFormByFieldOperationCompleted == null)) {
                this.GetFormByFieldOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetFormByFieldOperationCompleted);
            }
            this.InvokeAsync("GetFormByField", new object[] {
                        fieldDefines,
                        taskId}, this.GetFormByFieldOperationCompleted, userState);
        }
        
        private void OnGetFormByFieldOperationCompleted(object arg) {
            if ((this.GetFormByFieldCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetFormByFieldCompleted(this, new GetFormByFieldCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/SynachrizeFormDefine", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ReturnObject SynachrizeFormDefine(FormDefine formDefine) {
            object[] results = this.Invoke("SynachrizeFormDefine", new object[] {
                        formDefine});
            return ((ReturnObject)(results[0]));
        }
        
        public System.IAsyncResult BeginSynachrizeFormDefine(FormDefine formDefine, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SynachrizeFormDefine", new object[] {
                        formDefine}, callback, asyncState);
        }
        
        public ReturnObject EndSynachrizeFormDefine(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ReturnObject)(results[0]));
        }
        
        public void SynachrizeFormDefineAsync(FormDefine formDefine) {
            this.SynachrizeFormDefineAsync(formDefine, null);
        }
        
        public void SynachrizeFormDefineAsync(FormDefine formDefine, object userState) {
            if ((this.SynachrizeFormDefineOperationCompleted == null)) {
                this.SynachrizeFormDefineOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSynachrizeFormDefineOperationCompleted);
            }
            this.InvokeAsync("SynachrizeFormDefine", new object[] {
                        formDefine}, this.SynachrizeFormDefineOperationCompleted, userState);
        }
        
        private void OnSynachrizeFormDefineOperationCompleted(object arg) {
            if ((this.SynachrizeFormDefineCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SynachrizeFormDefineCompleted(this, new SynachrizeFormDefineCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ROL.CaltaFen.com.cn")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FieldDefine))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TableDefine))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DataLinkDefine))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DataRegionDefine))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GroupDefine))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FormGroup))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FormDefine))]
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
        
        public int TaskId {
            get {
                return this.taskIdField;
            }
            set {
                this.taskIdField = value;
            }
        }
        
        public string Code {
            get {
                return this.codeField;
            }
            set {
                this.codeField = value;
            }
        }
        
        public string SubTitle {
            get {
                return this.subTitleField;
            }
            set {
                this.subTitleField = value;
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
        
        public string SerialNumber {
            get {
                return this.serialNumberField;
            }
            set {
                this.serialNumberField = value;
            }
        }
        
        public string MeasureUnit {
            get {
                return this.measureUnitField;
            }
            set {
                this.measureUnitField = value;
            }
        }
        
        public string ActiveCondition {
            get {
                return this.activeConditionField;
            }
            set {
                this.activeConditionField = value;
            }
        }
        
        public string FillingGuide {
            get {
                return this.fillingGuideField;
            }
            set {
                this.fillingGuideField = value;
            }
        }
        
        public string TextData {
            get {
                return this.textDataField;
            }
            set {
                this.textDataField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] BinaryData {
            get {
                return this.binaryDataField;
            }
            set {
                this.binaryDataField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] XlsData {
            get {
                return this.xlsDataField;
            }
            set {
                this.xlsDataField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] AnalData {
            get {
                return this.analDataField;
            }
            set {
                this.analDataField = value;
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
        
        public FormType FormType {
            get {
                return this.formTypeField;
            }
            set {
                this.formTypeField = value;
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
        
        public bool FormulaShare {
            get {
                return this.formulaShareField;
            }
            set {
                this.formulaShareField = value;
            }
        }
        
        public string FetchCondition {
            get {
                return this.fetchConditionField;
            }
            set {
                this.fetchConditionField = value;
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ROL.CaltaFen.com.cn")]
    public class ParamObject {
        
        private bool isDesignField;
        
        private string userRingField;
        
        public bool IsDesign {
            get {
                return this.isDesignField;
            }
            set {
                this.isDesignField = value;
            }
        }
        
        public string UserRing {
            get {
                return this.userRingField;
            }
            set {
                this.userRingField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ROL.CaltaFen.com.cn")]
    public class EnumSetObject {
        
        private DataLinkDefine dataLinkField;
        
        private TableDefine tableField;
        
        private FieldDefine fieldField;
        
        private FormDefine formField;
        
        public DataLinkDefine DataLink {
            get {
                return this.dataLinkField;
            }
            set {
                this.dataLinkField = value;
            }
        }
        
        public TableDefine Table {
            get {
                return this.tableField;
            }
            set {
                this.tableField = value;
            }
        }
        
        public FieldDefine Field {
            get {
                return this.fieldField;
            }
            set {
                this.fieldField = value;
            }
        }
        
        public FormDefine Form {
            get {
                return this.formField;
            }
            set {
                this.formField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ROL.CaltaFen.com.cn")]
    public class DataLinkDefine : BaseDefine {
        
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
        
        private bool filterEnumItemByAuthorityField;
        
        public int DataRegionID {
            get {
                return this.dataRegionIDField;
            }
            set {
                this.dataRegionIDField = value;
            }
        }
        
        public string LinkExpression {
            get {
                return this.linkExpressionField;
            }
            set {
                this.linkExpressionField = value;
            }
        }
        
        public string BindingExpression {
            get {
                return this.bindingExpressionField;
            }
            set {
                this.bindingExpressionField = value;
            }
        }
        
        public int PosX {
            get {
                return this.posXField;
            }
            set {
                this.posXField = value;
            }
        }
        
        public int PosY {
            get {
                return this.posYField;
            }
            set {
                this.posYField = value;
            }
        }
        
        public int ColNum {
            get {
                return this.colNumField;
            }
            set {
                this.colNumField = value;
            }
        }
        
        public int RowNum {
            get {
                return this.rowNumField;
            }
            set {
                this.rowNumField = value;
            }
        }
        
        public int SelectorViewID {
            get {
                return this.selectorViewIDField;
            }
            set {
                this.selectorViewIDField = value;
            }
        }
        
        public DataLinkEditMode EditMode {
            get {
                return this.editModeField;
            }
            set {
                this.editModeField = value;
            }
        }
        
        public DataLinkEnumStyle EnumStyle {
            get {
                return this.enumStyleField;
            }
            set {
                this.enumStyleField = value;
            }
        }
        
        public bool FormMaked {
            get {
                return this.formMakedField;
            }
            set {
                this.formMakedField = value;
            }
        }
        
        public object RuntimeInfo {
            get {
                return this.runtimeInfoField;
            }
            set {
                this.runtimeInfoField = value;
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
        
        public bool UseRowCond {
            get {
                return this.useRowCondField;
            }
            set {
                this.useRowCondField = value;
            }
        }
        
        public bool UseColCond {
            get {
                return this.useColCondField;
            }
            set {
                this.useColCondField = value;
            }
        }
        
        public bool FilterEnumItemByAuthority {
            get {
                return this.filterEnumItemByAuthorityField;
            }
            set {
                this.filterEnumItemByAuthorityField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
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
        
        public FieldType Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        public int Size {
            get {
                return this.sizeField;
            }
            set {
                this.sizeField = value;
            }
        }
        
        public bool Nullable {
            get {
                return this.nullableField;
            }
            set {
                this.nullableField = value;
            }
        }
        
        public bool FixedSize {
            get {
                return this.fixedSizeField;
            }
            set {
                this.fixedSizeField = value;
            }
        }
        
        public bool GlobalUnique {
            get {
                return this.globalUniqueField;
            }
            set {
                this.globalUniqueField = value;
            }
        }
        
        public bool Temporary {
            get {
                return this.temporaryField;
            }
            set {
                this.temporaryField = value;
            }
        }
        
        public bool IsMoneyMeasure {
            get {
                return this.isMoneyMeasureField;
            }
            set {
                this.isMoneyMeasureField = value;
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
        
        public byte FractionDigits {
            get {
                return this.fractionDigitsField;
            }
            set {
                this.fractionDigitsField = value;
            }
        }
        
        public FieldValueType ValueType {
            get {
                return this.valueTypeField;
            }
            set {
                this.valueTypeField = value;
            }
        }
        
        public FieldGatherType GatherType {
            get {
                return this.gatherTypeField;
            }
            set {
                this.gatherTypeField = value;
            }
        }
        
        public bool AllowUndDeineCode {
            get {
                return this.allowUndDeineCodeField;
            }
            set {
                this.allowUndDeineCodeField = value;
            }
        }
        
        public bool AllowMultSelect {
            get {
                return this.allowMultSelectField;
            }
            set {
                this.allowMultSelectField = value;
            }
        }
        
        public bool AllowNotLeafNodeRefer {
            get {
                return this.allowNotLeafNodeReferField;
            }
            set {
                this.allowNotLeafNodeReferField = value;
            }
        }
        
        public string ShowFormat {
            get {
                return this.showFormatField;
            }
            set {
                this.showFormatField = value;
            }
        }
        
        public string DefaultValue {
            get {
                return this.defaultValueField;
            }
            set {
                this.defaultValueField = value;
            }
        }
        
        public string Verification {
            get {
                return this.verificationField;
            }
            set {
                this.verificationField = value;
            }
        }
        
        public string Calculation {
            get {
                return this.calculationField;
            }
            set {
                this.calculationField = value;
            }
        }
        
        public int OwnerTableID {
            get {
                return this.ownerTableIDField;
            }
            set {
                this.ownerTableIDField = value;
            }
        }
        
        public int ReferField {
            get {
                return this.referFieldField;
            }
            set {
                this.referFieldField = value;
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
        
        public string FieldName {
            get {
                return this.fieldNameField;
            }
            set {
                this.fieldNameField = value;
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
