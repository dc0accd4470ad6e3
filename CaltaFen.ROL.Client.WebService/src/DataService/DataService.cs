using System.Diagnostics;
using System.Xml.Serialization;
using System;
using System.Web.Services.Protocols;
using System.Web.Services;
using System.ComponentModel;

namespace CaltaFen.ROL.Client.Webservice.DataService
{

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="DataServiceSoap", Namespace="http://ROL.CaltaFen.example")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BaseDefine))]
    public class DataService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback GetFieldsByFieldValueTypeOperationCompleted;
        
        private System.Threading.SendOrPostCallback QueryTableDefinesByTableKindOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetReferencedFieldByFieldOperationCompleted;
        
        private System.Threading.SendOrPostCallback CreateTableDefineOperationCompleted;
        
        private System.Threading.SendOrPostCallback InsertTableDefineNoOrderOperationCompleted;
        
        private System.Threading.SendOrPostCallback InsertTableDefineOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateTableDefineNoOrderOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateTableDefineOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteTableDefineOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteTableDefineByTaskOperationCompleted;
        
        private System.Threading.SendOrPostCallback QueryTableDefineByGroupIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback QueryTableDefineByIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback QueryTableDefineByCodeInTaskOperationCompleted;
        
        private System.Threading.SendOrPostCallback QueryTableDefinesByCodeOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAllTableDefinesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAllTableDefinesByTaskOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAllTableDefinesByFormOperationCompleted;
        
        private System.Threading.SendOrPostCallback InsertTableDefinesOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateTableDefinesOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteTableDefinesOperationCompleted;
        
        private System.Threading.SendOrPostCallback CreateTableDefinesOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddExtColumnForEnumOperationCompleted;
        
        private System.Threading.SendOrPostCallback CreateTaskPeriodEnumOperationCompleted;
        
        private System.Threading.SendOrPostCallback CreateTableDefineForEnumOperationCompleted;
        
        private System.Threading.SendOrPostCallback ClearTableDataForEnumOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateTableStructureForEnumOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateTableDataForEnumOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetEnumDataOperationCompleted;
        
        private System.Threading.SendOrPostCallback CreateFieldDefineOperationCompleted;
        
        private System.Threading.SendOrPostCallback InsertFieldDefineOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateFieldDefineOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteFieldDefineOperationCompleted;
        
        private System.Threading.SendOrPostCallback QueryFieldDefineByIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback QueryFieldDefineByCodeOperationCompleted;
        
        private System.Threading.SendOrPostCallback QueryFieldDefineByCodeInTableOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAllFieldsInTableOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAllFieldsInTableByFieldTypeOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAllFieldsInFormOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAllFieldsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAllFieldCodesOperationCompleted;
        
        private System.Threading.SendOrPostCallback CreateOrderFieldOperationCompleted;
        
        private System.Threading.SendOrPostCallback InsertFieldDefinesOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateFieldDefinesOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteFieldDefinesOperationCompleted;
        
        private System.Threading.SendOrPostCallback CreateFieldDefinesOperationCompleted;
        
        private System.Threading.SendOrPostCallback CreateFieldGroupOperationCompleted;
        
        private System.Threading.SendOrPostCallback InsertFieldGroupOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateFieldGroupOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteFieldGroupOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteFieldGroupByTaskOperationCompleted;
        
        private System.Threading.SendOrPostCallback QueryFieldGroupByIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback QueryFieldGroupByTitleInTaskOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetRootFieldGroupsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetALLFieldGroupsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetRootFieldGroupsByTaskOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetChildFieldGroupsOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddFieldToGroupOperationCompleted;
        
        private System.Threading.SendOrPostCallback RemoveFieldFromGroupOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAllFieldsInGroupOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPortByTypeOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetUpDateFileCountOperationCompleted;
        
        private System.Threading.SendOrPostCallback QueryFieldDefinesOperationCompleted;
        
        private System.Threading.SendOrPostCallback QueryFieldDefinesByTablesOperationCompleted;
        
        private System.Threading.SendOrPostCallback QueryTableDefinesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAllTableDefinesByTableKindOperationCompleted;
        
        public DataService() {
            string urlSetting = System.Configuration.ConfigurationManager.AppSettings["DataServiceUrl"];
            if ((urlSetting != null)) {
                this.Url = urlSetting;
            }
            else {
                this.Url = "http://localhost:6668/webservice/DataService.asmx";
            }
        }
        
        public event GetFieldsByFieldValueTypeCompletedEventHandler GetFieldsByFieldValueTypeCompleted;
        
        public event QueryTableDefinesByTableKindCompletedEventHandler QueryTableDefinesByTableKindCompleted;
        
        public event GetReferencedFieldByFieldCompletedEventHandler GetReferencedFieldByFieldCompleted;
        
        public event CreateTableDefineCompletedEventHandler CreateTableDefineCompleted;
        
        public event InsertTableDefineNoOrderCompletedEventHandler InsertTableDefineNoOrderCompleted;
        
        public event InsertTableDefineCompletedEventHandler InsertTableDefineCompleted;
        
        public event UpdateTableDefineNoOrderCompletedEventHandler UpdateTableDefineNoOrderCompleted;
        
        public event UpdateTableDefineCompletedEventHandler UpdateTableDefineCompleted;
        
        public event DeleteTableDefineCompletedEventHandler DeleteTableDefineCompleted;
        
        public event DeleteTableDefineByTaskCompletedEventHandler DeleteTableDefineByTaskCompleted;
        
        public event QueryTableDefineByGroupIdCompletedEventHandler QueryTableDefineByGroupIdCompleted;
        
        public event QueryTableDefineByIdCompletedEventHandler QueryTableDefineByIdCompleted;
        
        public event QueryTableDefineByCodeInTaskCompletedEventHandler QueryTableDefineByCodeInTaskCompleted;
        
        public event QueryTableDefinesByCodeCompletedEventHandler QueryTableDefinesByCodeCompleted;
        
        public event GetAllTableDefinesCompletedEventHandler GetAllTableDefinesCompleted;
        
        public event GetAllTableDefinesByTaskCompletedEventHandler GetAllTableDefinesByTaskCompleted;
        
        public event GetAllTableDefinesByFormCompletedEventHandler GetAllTableDefinesByFormCompleted;
        
        public event InsertTableDefinesCompletedEventHandler InsertTableDefinesCompleted;
        
        public event UpdateTableDefinesCompletedEventHandler UpdateTableDefinesCompleted;
        
        public event DeleteTableDefinesCompletedEventHandler DeleteTableDefinesCompleted;
        
        public event CreateTableDefinesCompletedEventHandler CreateTableDefinesCompleted;
        
        public event AddExtColumnForEnumCompletedEventHandler AddExtColumnForEnumCompleted;
        
        public event CreateTaskPeriodEnumCompletedEventHandler CreateTaskPeriodEnumCompleted;
        
        public event CreateTableDefineForEnumCompletedEventHandler CreateTableDefineForEnumCompleted;
        
        public event ClearTableDataForEnumCompletedEventHandler ClearTableDataForEnumCompleted;
        
        public event UpdateTableStructureForEnumCompletedEventHandler UpdateTableStructureForEnumCompleted;
        
        public event UpdateTableDataForEnumCompletedEventHandler UpdateTableDataForEnumCompleted;
        
        public event GetEnumDataCompletedEventHandler GetEnumDataCompleted;
        
        public event CreateFieldDefineCompletedEventHandler CreateFieldDefineCompleted;
        
        public event InsertFieldDefineCompletedEventHandler InsertFieldDefineCompleted;
        
        public event UpdateFieldDefineCompletedEventHandler UpdateFieldDefineCompleted;
        
        public event DeleteFieldDefineCompletedEventHandler DeleteFieldDefineCompleted;
        
        public event QueryFieldDefineByIdCompletedEventHandler QueryFieldDefineByIdCompleted;
        
        public event QueryFieldDefineByCodeCompletedEventHandler QueryFieldDefineByCodeCompleted;
        
        public event QueryFieldDefineByCodeInTableCompletedEventHandler QueryFieldDefineByCodeInTableCompleted;
        
        public event GetAllFieldsInTableCompletedEventHandler GetAllFieldsInTableCompleted;
        
        public event GetAllFieldsInTableByFieldTypeCompletedEventHandler GetAllFieldsInTableByFieldTypeCompleted;
        
        public event GetAllFieldsInFormCompletedEventHandler GetAllFieldsInFormCompleted;
        
        public event GetAllFieldsCompletedEventHandler GetAllFieldsCompleted;
        
        public event GetAllFieldCodesCompletedEventHandler GetAllFieldCodesCompleted;
        
        public event CreateOrderFieldCompletedEventHandler CreateOrderFieldCompleted;
        
        public event InsertFieldDefinesCompletedEventHandler InsertFieldDefinesCompleted;
        
        public event UpdateFieldDefinesCompletedEventHandler UpdateFieldDefinesCompleted;
        
        public event DeleteFieldDefinesCompletedEventHandler DeleteFieldDefinesCompleted;
        
        public event CreateFieldDefinesCompletedEventHandler CreateFieldDefinesCompleted;
        
        public event CreateFieldGroupCompletedEventHandler CreateFieldGroupCompleted;
        
        public event InsertFieldGroupCompletedEventHandler InsertFieldGroupCompleted;
        
        public event UpdateFieldGroupCompletedEventHandler UpdateFieldGroupCompleted;
        
        public event DeleteFieldGroupCompletedEventHandler DeleteFieldGroupCompleted;
        
        public event DeleteFieldGroupByTaskCompletedEventHandler DeleteFieldGroupByTaskCompleted;
        
        public event QueryFieldGroupByIdCompletedEventHandler QueryFieldGroupByIdCompleted;
        
        public event QueryFieldGroupByTitleInTaskCompletedEventHandler QueryFieldGroupByTitleInTaskCompleted;
        
        public event GetRootFieldGroupsCompletedEventHandler GetRootFieldGroupsCompleted;
        
        public event GetALLFieldGroupsCompletedEventHandler GetALLFieldGroupsCompleted;
        
        public event GetRootFieldGroupsByTaskCompletedEventHandler GetRootFieldGroupsByTaskCompleted;
        
        public event GetChildFieldGroupsCompletedEventHandler GetChildFieldGroupsCompleted;
        
        public event AddFieldToGroupCompletedEventHandler AddFieldToGroupCompleted;
        
        public event RemoveFieldFromGroupCompletedEventHandler RemoveFieldFromGroupCompleted;
        
        public event GetAllFieldsInGroupCompletedEventHandler GetAllFieldsInGroupCompleted;
        
        public event GetPortByTypeCompletedEventHandler GetPortByTypeCompleted;
        
        public event GetUpDateFileCountCompletedEventHandler GetUpDateFileCountCompleted;
        
        public event QueryFieldDefinesCompletedEventHandler QueryFieldDefinesCompleted;
        
        public event QueryFieldDefinesByTablesCompletedEventHandler QueryFieldDefinesByTablesCompleted;
        
        public event QueryTableDefinesCompletedEventHandler QueryTableDefinesCompleted;
        
        public event GetAllTableDefinesByTableKindCompletedEventHandler GetAllTableDefinesByTableKindCompleted;
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.example/GetFieldsByFieldValueType", RequestNamespace="http://ROL.CaltaFen.example", ResponseNamespace="http://ROL.CaltaFen.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FieldDefine[] GetFieldsByFieldValueType(FieldValueType valueType) {
            object[] results = this.Invoke("GetFieldsByFieldValueType", new object[] {
                        valueType});
            return ((FieldDefine[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetFieldsByFieldValueType(FieldValueType valueType, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetFieldsByFieldValueType", new object[] {
                        valueType}, callback, asyncState);
        }
        
        public FieldDefine[] EndGetFieldsByFieldValueType(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((FieldDefine[])(results[0]));
        }
        
        public void GetFieldsByFieldValueTypeAsync(FieldValueType valueType) {
            this.GetFieldsByFieldValueTypeAsync(valueType, null);
        }
        
        public void GetFieldsByFieldValueTypeAsync(FieldValueType valueType, object userState) {
            if ((this.GetFieldsByFieldValueTypeOperationCompleted == null)) {
                this.GetFieldsByFieldValueTypeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetFieldsByFieldValueTypeOperationCompleted);
            }
            this.InvokeAsync("GetFieldsByFieldValueType", new object[] {
                        valueType}, this.GetFieldsByFieldValueTypeOperationCompleted, userState);
        }
        
        private void OnGetFieldsByFieldValueTypeOperationCompleted(object arg) {
            if ((this.GetFieldsByFieldValueTypeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetFieldsByFieldValueTypeCompleted(this, new GetFieldsByFieldValueTypeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.example/QueryTableDefinesByTableKind", RequestNamespace="http://ROL.CaltaFen.example", ResponseNamespace="http://ROL.CaltaFen.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public TableDefine[] QueryTableDefinesByTableKind(int[] tableIds, int tableKind) {
            object[] results = this.Invoke("QueryTableDefinesByTableKind", new object[] {
                        tableIds,
                        tableKind});
            return ((TableDefine[])(results[0]));
        }
        
        public System.IAsyncResult BeginQueryTableDefinesByTableKind(int[] tableIds, int tableKind, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("QueryTableDefinesByTableKind", new object[] {
                        tableIds,
                        tableKind}, callback, asyncState);
        }
        
        public TableDefine[] EndQueryTableDefinesByTableKind(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((TableDefine[])(results[0]));
        }
        
        public void QueryTableDefinesByTableKindAsync(int[] tableIds, int tableKind) {
            this.QueryTableDefinesByTableKindAsync(tableIds, tableKind, null);
        }
        
        public void QueryTableDefinesByTableKindAsync(int[] tableIds, int tableKind, object userState) {
            if ((this.QueryTableDefinesByTableKindOperationCompleted == null)) {
                this.QueryTableDefinesByTableKindOperationCompleted = new System.Threading.SendOrPostCallback(this.OnQueryTableDefinesByTableKindOperationCompleted);
            }
            this.InvokeAsync("QueryTableDefinesByTableKind", new object[] {
                        tableIds,
                        tableKind}, this.QueryTableDefinesByTableKindOperationCompleted, userState);
        }
        
        private void OnQueryTableDefinesByTableKindOperationCompleted(object arg) {
            if ((this.QueryTableDefinesByTableKindCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.QueryTableDefinesByTableKindCompleted(this, new QueryTableDefinesByTableKindCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.example/GetReferencedFieldByField", RequestNamespace="http://ROL.CaltaFen.example", ResponseNamespace="http://ROL.CaltaFen.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FieldDefine[] GetReferencedFieldByField(FieldDefine field) {
            object[] results = this.Invoke("GetReferencedFieldByField", new object[] {
                        field});
            return ((FieldDefine[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetReferencedFieldByField(FieldDefine field, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetReferencedFieldByField", new object[] {
                        field}, callback, asyncState);
        }
        
        public FieldDefine[] EndGetReferencedFieldByField(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((FieldDefine[])(results[0]));
        }
        
        public void GetReferencedFieldByFieldAsync(FieldDefine field) {
            this.GetReferencedFieldByFieldAsync(field, null);
        }
        
        public void GetReferencedFieldByFieldAsync(FieldDefine field, object userState) {
            if ((this.GetReferencedFieldByFieldOperationCompleted == null)) {
                this.GetReferencedFieldByFieldOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetReferencedFieldByFieldOperationCompleted);
            }
            this.InvokeAsync("GetReferencedFieldByField", new object[] {
                        field}, this.GetReferencedFieldByFieldOperationCompleted, userState);
        }
        
        private void OnGetReferencedFieldByFieldOperationCompleted(object arg) {
            if ((this.GetReferencedFieldByFieldCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetReferencedFieldByFieldCompleted(this, new GetReferencedFieldByFieldCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.example/CreateTableDefine", RequestNamespace="http://ROL.CaltaFen.example", ResponseNamespace="http://ROL.CaltaFen.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public TableDefine CreateTableDefine() {
            object[] results = this.Invoke("CreateTableDefine", new object[0]);
            return ((TableDefine)(results[0]));
        }
        
        public System.IAsyncResult BeginCreateTableDefine(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CreateTableDefine", new object[0], callback, asyncState);
        }
        
        public TableDefine EndCreateTableDefine(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((TableDefine)(results[0]));
        }
        
        public void CreateTableDefineAsync() {
            this.CreateTableDefineAsync(null);
        }
        
        public void CreateTableDefineAsync(object userState) {
            if ((this.CreateTableDefineOperationCompleted == null)) {
                this.CreateTableDefineOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreateTableDefineOperationCompleted);
            }
            this.InvokeAsync("CreateTableDefine", new object[0], this.CreateTableDefineOperationCompleted, userState);
        }
        
        private void OnCreateTableDefineOperationCompleted(object arg) {
            if ((this.CreateTableDefineCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CreateTableDefineCompleted(this, new CreateTableDefineCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.example/InsertTableDefineNoOrder", RequestNamespace="http://ROL.CaltaFen.example", ResponseNamespace="http://ROL.CaltaFen.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ReturnObject InsertTableDefineNoOrder(TableDefine tableDefine) {
            object[] results = this.Invoke("InsertTableDefineNoOrder", new object[] {
                        tableDefine});
            return ((ReturnObject)(results[0]));
        }
        
        public System.IAsyncResult BeginInsertTableDefineNoOrder(TableDefine tableDefine, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("InsertTableDefineNoOrder", new object[] {
                        tableDefine}, callback, asyncState);
        }
        
        public ReturnObject EndInsertTableDefineNoOrder(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ReturnObject)(results[0]));
        }
        
        public void InsertTableDefineNoOrderAsync(TableDefine tableDefine) {
            this.InsertTableDefineNoOrderAsync(tableDefine, null);
        }
        
        public void InsertTableDefineNoOrderAsync(TableDefine tableDefine, object userState) {
            if ((this.InsertTableDefineNoOrderOperationCompleted == null)) {
                this.InsertTableDefineNoOrderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInsertTableDefineNoOrderOperationCompleted);
            }
            this.InvokeAsync("InsertTableDefineNoOrder", new object[] {
                        tableDefine}, this.InsertTableDefineNoOrderOperationCompleted, userState);
        }
        
        private void OnInsertTableDefineNoOrderOperationCompleted(object arg) {
            if ((this.InsertTableDefineNoOrderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.InsertTableDefineNoOrderCompleted(this, new InsertTableDefineNoOrderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.example/InsertTableDefine", RequestNamespace="http://ROL.CaltaFen.example", ResponseNamespace="http://ROL.CaltaFen.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ReturnObject InsertTableDefine(TableDefine tableDefine) {
            object[] results = this.Invoke("InsertTableDefine", new object[] {
                        tableDefine});
            return ((ReturnObject)(results[0]));
        }
        
        public System.IAsyncResult BeginInsertTableDefine(TableDefine tableDefine, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("InsertTableDefine", new object[] {
                        tableDefine}, callback, asyncState);
        }
        
        public ReturnObject EndInsertTableDefine(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ReturnObject)(results[0]));
        }
        
        public void InsertTableDefineAsync(TableDefine tableDefine) {
            this.InsertTableDefineAsync(tableDefine, null);
        }
        
        public void InsertTableDefineAsync(TableDefine tableDefine, object userState) {
            if ((this.InsertTableDefineOperationCompleted == null)) {
                this.InsertTableDefineOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInsertTableDefineOperationCompleted);
            }
            this.InvokeAsync("InsertTableDefine", new object[] {
                        tableDefine}, this.InsertTableDefineOperationCompleted, userState);
        }
        
        private void OnInsertTableDefineOperationCompleted(object arg) {
            if ((this.InsertTableDefineCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.InsertTableDefineCompleted(this, new InsertTableDefineCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.example/UpdateTableDefineNoOrder", RequestNamespace="http://ROL.CaltaFen.example", ResponseNamespace="http://ROL.CaltaFen.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ReturnObject UpdateTableDefineNoOrder(TableDefine tableDefine) {
            object[] results = this.Invoke("UpdateTableDefineNoOrder", new object[] {
                        tableDefine});
            return ((ReturnObject)(results[0]));
        }
        
        public System.IAsyncResult BeginUpdateTableDefineNoOrder(TableDefine tableDefine, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UpdateTableDefineNoOrder", new object[] {
                        tableDefine}, callback, asyncState);
        }
        
        public ReturnObject EndUpdateTableDefineNoOrder(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ReturnObject)(results[0]));
        }
        
        public void UpdateTableDefineNoOrderAsync(TableDefine tableDefine) {
            this.UpdateTableDefineNoOrderAsync(tableDefine, null);
        }
        
        public void UpdateTableDefineNoOrderAsync(TableDefine tableDefine, object userState) {
            if ((this.UpdateTableDefineNoOrderOperationCompleted == null)) {
                this.UpdateTableDefineNoOrderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateTableDefineNoOrderOperationCompleted);
            }
            this.InvokeAsync("UpdateTableDefineNoOrder", new object[] {
                        tableDefine}, this.UpdateTableDefineNoOrderOperationCompleted, userState);
        }
        
        private void OnUpdateTableDefineNoOrderOperationCompleted(object arg) {
            if ((this.UpdateTableDefineNoOrderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateTableDefineNoOrderCompleted(this, new UpdateTableDefineNoOrderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.example/UpdateTableDefine", RequestNamespace="http://ROL.CaltaFen.example", ResponseNamespace="http://ROL.CaltaFen.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ReturnObject UpdateTableDefine(TableDefine tableDefine) {
            object[] results = this.Invoke("UpdateTableDefine", new object[] {
                        tableDefine});
            return ((ReturnObject)(results[0]));
        }
        
        public System.IAsyncResult BeginUpdateTableDefine(TableDefine tableDefine, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UpdateTableDefine", new object[] {
                        tableDefine}, callback, asyncState);
        }
        
        public ReturnObject EndUpdateTableDefine(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ReturnObject)(results[0]));
        }
        
        public void UpdateTableDefineAsync(TableDefine tableDefine) {
            this.UpdateTableDefineAsync(tableDefine, null);
        }
        
        public void UpdateTableDefineAsync(TableDefine tableDefine, object userState) {
            if ((this.UpdateTableDefineOperationCompleted == null)) {
                this.UpdateTableDefineOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateTableDefineOperationCompleted);
            }
            this.InvokeAsync("UpdateTableDefine", new object[] {
                        tableDefine}, this.UpdateTableDefineOperationCompleted, userState);
        }
        
        private void OnUpdateTableDefineOperationCompleted(object arg) {
            if ((this.UpdateTableDefineCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateTableDefineCompleted(this, new UpdateTableDefineCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.example/DeleteTableDefine", RequestNamespace="http://ROL.CaltaFen.example", ResponseNamespace="http://ROL.CaltaFen.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ReturnObject DeleteTableDefine(int tableId, bool delLinkedEnities) {
            object[] results = this.Invoke("DeleteTableDefine", new object[] {
                        tableId,
                        delLinkedEnities});
            return ((ReturnObject)(results[0]));
        }
        
        public System.IAsyncResult BeginDeleteTableDefine(int tableId, bool delLinkedEnities, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DeleteTableDefine", new object[] {
                        tableId,
                        delLinkedEnities}, callback, asyncState);
        }
        
        public ReturnObject EndDeleteTableDefine(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ReturnObject)(results[0]));
        }
        
        public void DeleteTableDefineAsync(int tableId, bool delLinkedEnities) {
            this.DeleteTableDefineAsync(tableId, delLinkedEnities, null);
        }
        
        public void DeleteTableDefineAsync(int tableId, bool delLinkedEnities, object userState) {
            if ((this.DeleteTableDefineOperationCompleted == null)) {
                this.DeleteTableDefineOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteTableDefineOperationCompleted);
            }
            this.InvokeAsync("DeleteTableDefine", new object[] {
                        tableId,
                        delLinkedEnities}, this.DeleteTableDefineOperationCompleted, userState);
        }
        
        private void OnDeleteTableDefineOperationCompleted(object arg) {
            if ((this.DeleteTableDefineCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteTableDefineCompleted(this, new DeleteTableDefineCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.example/DeleteTableDefineByTask", RequestNamespace="http://ROL.CaltaFen.example", ResponseNamespace="http://ROL.CaltaFen.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ReturnObject DeleteTableDefineByTask(int taskId) {
            object[] results = this.Invoke("DeleteTableDefineByTask", new object[] {
                        taskId});
            return ((ReturnObject)(results[0]));
        }
        
        public System.IAsyncResult BeginDeleteTableDefineByTask(int taskId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DeleteTableDefineByTask", new object[] {
                        taskId}, callback, asyncState);
        }
        
        public ReturnObject EndDeleteTableDefineByTask(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ReturnObject)(results[0]));
        }
        
        public void DeleteTableDefineByTaskAsync(int taskId) {
            this.DeleteTableDefineByTaskAsync(taskId, null);
        }
        
        public void DeleteTableDefineByTaskAsync(int taskId, object userState) {
            if ((this.DeleteTableDefineByTaskOperationCompleted == null)) {
                this.DeleteTableDefineByTaskOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteTableDefineByTaskOperationCompleted);
            }
            this.InvokeAsync("DeleteTableDefineByTask", new object[] {
                        taskId}, this.DeleteTableDefineByTaskOperationCompleted, userState);
        }
        
        private void OnDeleteTableDefineByTaskOperationCompleted(object arg) {
            if ((this.DeleteTableDefineByTaskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteTableDefineByTaskCompleted(this, new DeleteTableDefineByTaskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.example/QueryTableDefineByGroupId", RequestNamespace="http://ROL.CaltaFen.example", ResponseNamespace="http://ROL.CaltaFen.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public TableDefine[] QueryTableDefineByGroupId(int groupId) {
            object[] results = this.Invoke("QueryTableDefineByGroupId", new object[] {
                        groupId});
            return ((TableDefine[])(results[0]));
        }
        
        public System.IAsyncResult BeginQueryTableDefineByGroupId(int groupId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("QueryTableDefineByGroupId", new object[] {
                        groupId}, callback, asyncState);
        }
        
        public TableDefine[] EndQueryTableDefineByGroupId(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((TableDefine[])(results[0]));
        }
        
        public void QueryTableDefineByGroupIdAsync(int groupId) {
            this.QueryTableDefineByGroupIdAsync(groupId, null);
        }
        
        public void QueryTableDefineByGroupIdAsync(int groupId, object userState) {
            if ((this.QueryTableDefineByGroupIdOperationCompleted == null)) {
                this.QueryTableDefineByGroupIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OnQueryTableDefineByGroupIdOperationCompleted);
            }
            this.InvokeAsync("QueryTableDefineByGroupId", new object[] {
                        groupId}, this.QueryTableDefineByGroupIdOperationCompleted, userState);
        }
        
        private void OnQueryTableDefineByGroupIdOperationCompleted(object arg) {
            if ((this.QueryTableDefineByGroupIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.QueryTableDefineByGroupIdCompleted(this, new QueryTableDefineByGroupIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.example/QueryTableDefineById", RequestNamespace="http://ROL.CaltaFen.example", ResponseNamespace="http://ROL.CaltaFen.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public TableDefine QueryTableDefineById(int tableId) {
            object[] results = this.Invoke("QueryTableDefineById", new object[] {
                        tableId});
            return ((TableDefine)(results[0]));
        }
        
        public System.IAsyncResult BeginQueryTableDefineById(int tableId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("QueryTableDefineById", new object[] {
                        tableId}, callback, asyncState);
        }
        
        public TableDefine EndQueryTableDefineById(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((TableDefine)(results[0]));
        }
        
        public void QueryTableDefineByIdAsync(int tableId) {
            this.QueryTableDefineByIdAsync(tableId, null);
        }
        
        public void QueryTableDefineByIdAsync(int tableId, object userState) {
            if ((this.QueryTableDefineByIdOperationCompleted == null)) {
                this.QueryTableDefineByIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OnQueryTableDefineByIdOperationCompleted);
            }
            this.InvokeAsync("QueryTableDefineById", new object[] {
                        tableId}, this.QueryTableDefineByIdOperationCompleted, userState);
        }
        
        private void OnQueryTableDefineByIdOperationCompleted(object arg) {
            if ((this.QueryTableDefineByIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.QueryTableDefineByIdCompleted(this, new QueryTableDefineByIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.example/QueryTableDefineByCodeInTask", RequestNamespace="http://ROL.CaltaFen.example", ResponseNamespace="http://ROL.CaltaFen.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public TableDefine QueryTableDefineByCodeInTask(int taskId, string tableCode) {
            object[] results = this.Invoke("QueryTableDefineByCodeInTask", new object[] {
                        taskId,
                        tableCode});
            return ((TableDefine)(results[0]));
        }
        
        public System.IAsyncResult BeginQueryTableDefineByCodeInTask(int taskId, string tableCode, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("QueryTableDefineByCodeInTask", new object[] {
                        taskId,
                        tableCode}, callback, asyncState);
        }
        
        public TableDefine EndQueryTableDefineByCodeInTask(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((TableDefine)(results[0]));
        }
        
        public void QueryTableDefineByCodeInTaskAsync(int taskId, string tableCode) {
            this.QueryTableDefineByCodeInTaskAsync(taskId, tableCode, null);
        }
        
        public void QueryTableDefineByCodeInTaskAsync(int taskId, string tableCode, object userState) {
            if ((this.QueryTableDefineByCodeInTaskOperationCompleted == null)) {
                this.QueryTableDefineByCodeInTaskOperationCompleted = new System.Threading.SendOrPostCallback(this.OnQueryTableDefineByCodeInTaskOperationCompleted);
            }
            this.InvokeAsync("QueryTableDefineByCodeInTask", new object[] {
                        taskId,
                        tableCode}, this.QueryTableDefineByCodeInTaskOperationCompleted, userState);
        }
        
        private void OnQueryTableDefineByCodeInTaskOperationCompleted(object arg) {
            if ((this.QueryTableDefineByCodeInTaskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.QueryTableDefineByCodeInTaskCompleted(this, new QueryTableDefineByCodeInTaskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.example/QueryTableDefinesByCode", RequestNamespace="http://ROL.CaltaFen.example", ResponseNamespace="http://ROL.CaltaFen.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public TableDefine QueryTableDefinesByCode(string tableCode) {
            object[] results = this.Invoke("QueryTableDefinesByCode", new object[] {
                        tableCode});
            return ((TableDefine)(results[0]));
        }
        
        public System.IAsyncResult BeginQueryTableDefinesByCode(string tableCode, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("QueryTableDefinesByCode", new object[] {
                        tableCode}, callback, asyncState);
        }
        
        public TableDefine EndQueryTableDefinesByCode(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((TableDefine)(results[0]));
        }
        
        public void QueryTableDefinesByCodeAsync(string tableCode) {
            this.QueryTableDefinesByCodeAsync(tableCode, null);
        }
        
        public void QueryTableDefinesByCodeAsync(string tableCode, object userState) {
            if ((this.QueryTableDefinesByCodeOperationCompleted == null)) {
                this.QueryTableDefinesByCodeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnQueryTableDefinesByCodeOperationCompleted);
            }
            this.InvokeAsync("QueryTableDefinesByCode", new object[] {
                        tableCode}, this.QueryTableDefinesByCodeOperationCompleted, userState);
        }
        
        private void OnQueryTableDefinesByCodeOperationCompleted(object arg) {
            if ((this.QueryTableDefinesByCodeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.QueryTableDefinesByCodeCompleted(this, new QueryTableDefinesByCodeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.example/GetAllTableDefines", RequestNamespace="http://ROL.CaltaFen.example", ResponseNamespace="http://ROL.CaltaFen.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public TableDefine[] GetAllTableDefines() {
            object[] results = this.Invoke("GetAllTableDefines", new object[0]);
            return ((TableDefine[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetAllTableDefines(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetAllTableDefines", new object[0], callback, asyncState);
        }
        
        public TableDefine[] EndGetAllTableDefines(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((TableDefine[])(results[0]));
        }
        
        public void GetAllTableDefinesAsync() {
            this.GetAllTableDefinesAsync(null);
        }
        
        public void GetAllTableDefinesAsync(object userState) {
            if ((this.GetAllTableDefinesOperationCompleted == null)) {
                this.GetAllTableDefinesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAllTableDefinesOperationCompleted);
            }
            this.InvokeAsync("GetAllTableDefines", new object[0], this.GetAllTableDefinesOperationCompleted, userState);
        }
        
        private void OnGetAllTableDefinesOperationCompleted(object arg) {
            if ((this.GetAllTableDefinesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAllTableDefinesCompleted(this, new GetAllTableDefinesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.example/GetAllTableDefinesByTask", RequestNamespace="http://ROL.CaltaFen.example", ResponseNamespace="http://ROL.CaltaFen.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public TableDefine[] GetAllTableDefinesByTask(int taskId) {
            object[] results = this.Invoke("GetAllTableDefinesByTask", new object[] {
                        taskId});
            return ((TableDefine[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetAllTableDefinesByTask(int taskId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetAllTableDefinesByTask", new object[] {
                        taskId}, callback, asyncState);
        }
        
        public TableDefine[] EndGetAllTableDefinesByTask(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((TableDefine[])(results[0]));
        }
        
        public void GetAllTableDefinesByTaskAsync(int taskId) {
            this.GetAllTableDefinesByTaskAsync(taskId, null);
        }
        
        public void GetAllTableDefinesByTaskAsync(int taskId, object userState) {
            if ((this.GetAllTableDefinesByTaskOperationCompleted == null)) {
                this.GetAllTableDefinesByTaskOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAllTableDefinesByTaskOperationCompleted);
            }
            this.InvokeAsync("GetAllTableDefinesByTask", new object[] {
                        taskId}, this.GetAllTableDefinesByTaskOperationCompleted, userState);
        }
        
        private void OnGetAllTableDefinesByTaskOperationCompleted(object arg) {
            if ((this.GetAllTableDefinesByTaskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAllTableDefinesByTaskCompleted(this, new GetAllTableDefinesByTaskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.example/GetAllTableDefinesByForm", RequestNamespace="http://ROL.CaltaFen.example", ResponseNamespace="http://ROL.CaltaFen.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public TableDefine[] GetAllTableDefinesByForm(int formId) {
            object[] results = this.Invoke("GetAllTableDefinesByForm", new object[] {
                        formId});
            return ((TableDefine[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetAllTableDefinesByForm(int formId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetAllTableDefinesByForm", new object[] {
                        formId}, callback, asyncState);
        }
        
        public TableDefine[] EndGetAllTableDefinesByForm(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((TableDefine[])(results[0]));
        }
        
        public void GetAllTableDefinesByFormAsync(int formId) {
            this.GetAllTableDefinesByFormAsync(formId, null);
        }
        
        public void GetAllTableDefinesByFormAsync(int formId, object userState) {
            if ((this.GetAllTableDefinesByFormOperationCompleted == null)) {
                this.GetAllTableDefinesByFormOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAllTableDefinesByFormOperationCompleted);
            }
            this.InvokeAsync("GetAllTableDefinesByForm", new object[] {
                        formId}, this.GetAllTableDefinesByFormOperationCompleted, userState);
        }
        
        private void OnGetAllTableDefinesByFormOperationCompleted(object arg) {
            if ((this.GetAllTableDefinesByFormCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAllTableDefinesByFormCompleted(this, new GetAllTableDefinesByFormCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.example/InsertTableDefines", RequestNamespace="http://ROL.CaltaFen.example", ResponseNamespace="http://ROL.CaltaFen.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ReturnObject InsertTableDefines(TableDefine[] tableDefines) {
            object[] results = this.Invoke("InsertTableDefines", new object[] {
                        tableDefines});
            return ((ReturnObject)(results[0]));
        }
        
        public System.IAsyncResult BeginInsertTableDefines(TableDefine[] tableDefines, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("InsertTableDefines", new object[] {
                        tableDefines}, callback, asyncState);
        }
        
        public ReturnObject EndInsertTableDefines(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ReturnObject)(results[0]));
        }
        
        public void InsertTableDefinesAsync(TableDefine[] tableDefines) {
            this.InsertTableDefinesAsync(tableDefines, null);
        }
        
        public void InsertTableDefinesAsync(TableDefine[] tableDefines, object userState) {
            if ((this.InsertTableDefinesOperationCompleted == null)) {
                this.InsertTableDefinesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInsertTableDefinesOperationCompleted);
            }
            this.InvokeAsync("InsertTableDefines", new object[] {
                        tableDefines}, this.InsertTableDefinesOperationCompleted, userState);
        }
        
        private void OnInsertTableDefinesOperationCompleted(object arg) {
            if ((this.InsertTableDefinesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.InsertTableDefinesCompleted(this, new InsertTableDefinesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.example/UpdateTableDefines", RequestNamespace="http://ROL.CaltaFen.example", ResponseNamespace="http://ROL.CaltaFen.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ReturnObject UpdateTableDefines(TableDefine[] tableDefines) {
            object[] results = this.Invoke("UpdateTableDefines", new object[] {
                        tableDefines});
            return ((ReturnObject)(results[0]));
        }
        
        public System.IAsyncResult BeginUpdateTableDefines(TableDefine[] tableDefines, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UpdateTableDefines", new object[] {
                        tableDefines}, callback, asyncState);
        }
        
        public ReturnObject EndUpdateTableDefines(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ReturnObject)(results[0]));
        }
        
        public void UpdateTableDefinesAsync(TableDefine[] tableDefines) {
            this.UpdateTableDefinesAsync(tableDefines, null);
        }
        
        public void UpdateTableDefinesAsync(TableDefine[] tableDefines, object userState) {
            if ((this.UpdateTableDefinesOperationCompleted == null)) {
                this.UpdateTableDefinesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateTableDefinesOperationCompleted);
            }
            this.InvokeAsync("UpdateTableDefines", new object[] {
                        tableDefines}, this.UpdateTableDefinesOperationCompleted, userState);
        }
        
        private void OnUpdateTableDefinesOperationCompleted(object arg) {
            if ((this.UpdateTableDefinesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateTableDefinesCompleted(this, new UpdateTableDefinesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.example/DeleteTableDefines", RequestNamespace="http://ROL.CaltaFen.example", ResponseNamespace="http://ROL.CaltaFen.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ReturnObject DeleteTableDefines(int[] tableIds, bool delFieldDefine) {
            object[] results = this.Invoke("DeleteTableDefines", new object[] {
                        tableIds,
                        delFieldDefine});
            return ((ReturnObject)(results[0]));
        }
        
        public System.IAsyncResult BeginDeleteTableDefines(int[] tableIds, bool delFieldDefine, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DeleteTableDefines", new object[] {
                        tableIds,
                        delFieldDefine}, callback, asyncState);
        }
        
        public ReturnObject EndDeleteTableDefines(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ReturnObject)(results[0]));
        }
        
        public void DeleteTableDefinesAsync(int[] tableIds, bool delFieldDefine) {
            this.DeleteTableDefinesAsync(tableIds, delFieldDefine, null);
        }
        
        public void DeleteTableDefinesAsync(int[] tableIds, bool delFieldDefine, object userState) {
            if ((this.DeleteTableDefinesOperationCompleted == null)) {
                this.DeleteTableDefinesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteTableDefinesOperationCompleted);
            }
            this.InvokeAsync("DeleteTableDefines", new object[] {
                        tableIds,
                        delFieldDefine}, this.DeleteTableDefinesOperationCompleted, userState);
        }
        
        private void OnDeleteTableDefinesOperationCompleted(object arg) {
            if ((this.DeleteTableDefinesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteTableDefinesCompleted(this, new DeleteTableDefinesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.example/CreateTableDefines", RequestNamespace="http://ROL.CaltaFen.example", ResponseNamespace="http://ROL.CaltaFen.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public TableDefine[] CreateTableDefines(int count) {
            object[] results = this.Invoke("CreateTableDefines", new object[] {
                        count});
            return ((TableDefine[])(results[0]));
        }
        
        public System.IAsyncResult BeginCreateTableDefines(int count, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CreateTableDefines", new object[] {
                        count}, callback, asyncState);
        }
        
        public TableDefine[] EndCreateTableDefines(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((TableDefine[])(results[0]));
        }
        
        public void CreateTableDefinesAsync(int count) {
            this.CreateTableDefinesAsync(count, null);
        }
        
        public void CreateTableDefinesAsync(int count, object userState) {
            if ((this.CreateTableDefinesOperationCompleted == null)) {
                this.CreateTableDefinesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreateTableDefinesOperationCompleted);
            }
            this.InvokeAsync("CreateTableDefines", new object[] {
                        count}, this.CreateTableDefinesOperationCompleted, userState);
        }
        
        private void OnCreateTableDefinesOperationCompleted(object arg) {
            if ((this.CreateTableDefinesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CreateTableDefinesCompleted(this, new CreateTableDefinesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.example/AddExtColumnForEnum", RequestNamespace="http://ROL.CaltaFen.example", ResponseNamespace="http://ROL.CaltaFen.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ReturnObject AddExtColumnForEnum(int tableDefineId, FieldDefine[] extFieldList) {
            object[] results = this.Invoke("AddExtColumnForEnum", new object[] {
                        tableDefineId,
                        extFieldList});
            return ((ReturnObject)(results[0]));
        }
        
        public System.IAsyncResult BeginAddExtColumnForEnum(int tableDefineId, FieldDefine[] extFieldList, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("AddExtColumnForEnum", new object[] {
                        tableDefineId,
                        extFieldList}, callback, asyncState);
        }
        
        public ReturnObject EndAddExtColumnForEnum(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ReturnObject)(results[0]));
        }
        
        public void AddExtColumnForEnumAsync(int tableDefineId, FieldDefine[] extFieldList) {
            this.AddExtColumnForEnumAsync(tableDefineId, extFieldList, null);
        }
        
        public void AddExtColumnForEnumAsync(int tableDefineId, FieldDefine[] extFieldList, object userState) {
            if ((this.AddExtColumnForEnumOperationCompleted == null)) {
                this.AddExtColumnForEnumOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddExtColumnForEnumOperationCompleted);
            }
            this.InvokeAsync("AddExtColumnForEnum", new object[] {
                        tableDefineId,
                        extFieldList}, this.AddExtColumnForEnumOperationCompleted, userState);
        }
        
        private void OnAddExtColumnForEnumOperationCompleted(object arg) {
            if ((this.AddExtColumnForEnumCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AddExtColumnForEnumCompleted(this, new AddExtColumnForEnumCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.example/CreateTaskPeriodEnum", RequestNamespace="http://ROL.CaltaFen.example", ResponseNamespace="http://ROL.CaltaFen.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public TableDefine CreateTaskPeriodEnum(int taskId, EnumDefineInfo enumDefineInfo) {
            object[] results = this.Invoke("CreateTaskPeriodEnum", new object[] {
                        taskId,
                        enumDefineInfo});
            return ((TableDefine)(results[0]));
        }
        
        public System.IAsyncResult BeginCreateTaskPeriodEnum(int taskId, EnumDefineInfo enumDefineInfo, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CreateTaskPeriodEnum", new object[] {
                        taskId,
                        enumDefineInfo}, callback, asyncState);
        }
        
        public TableDefine EndCreateTaskPeriodEnum(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((TableDefine)(results[0]));
        }
        
        public void CreateTaskPeriodEnumAsync(int taskId, EnumDefineInfo enumDefineInfo) {
            this.CreateTaskPeriodEnumAsync(taskId, enumDefineInfo, null);
        }
        
        public void CreateTaskPeriodEnumAsync(int taskId, EnumDefineInfo enumDefineInfo, object userState) {
            if ((this.CreateTaskPeriodEnumOperationCompleted == null)) {
                this.CreateTaskPeriodEnumOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreateTaskPeriodEnumOperationCompleted);
            }
            this.InvokeAsync("CreateTaskPeriodEnum", new object[] {
                        taskId,
                        enumDefineInfo}, this.CreateTaskPeriodEnumOperationCompleted, userState);
        }
        
        private void OnCreateTaskPeriodEnumOperationCompleted(object arg) {
            if ((this.CreateTaskPeriodEnumCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CreateTaskPeriodEnumCompleted(this, new CreateTaskPeriodEnumCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.example/CreateTableDefineForEnum", RequestNamespace="http://ROL.CaltaFen.example", ResponseNamespace="http://ROL.CaltaFen.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public TableDefine CreateTableDefineForEnum(EnumDefineInfo enumDefineInfo) {
            object[] results = this.Invoke("CreateTableDefineForEnum", new object[] {
                        enumDefineInfo});
            return ((TableDefine)(results[0]));
        }
        
        public System.IAsyncResult BeginCreateTableDefineForEnum(EnumDefineInfo enumDefineInfo, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CreateTableDefineForEnum", new object[] {
                        enumDefineInfo}, callback, asyncState);
        }
        
        public TableDefine EndCreateTableDefineForEnum(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((TableDefine)(results[0]));
        }
        
        public void CreateTableDefineForEnumAsync(EnumDefineInfo enumDefineInfo) {
            this.CreateTableDefineForEnumAsync(enumDefineInfo, null);
        }
        
        public void CreateTableDefineForEnumAsync(EnumDefineInfo enumDefineInfo, object userState) {
            if ((this.CreateTableDefineForEnumOperationCompleted == null)) {
                this.CreateTableDefineForEnumOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreateTableDefineForEnumOperationCompleted);
            }
            this.InvokeAsync("CreateTableDefineForEnum", new object[] {
                        enumDefineInfo}, this.CreateTableDefineForEnumOperationCompleted, userState);
        }
        
        private void OnCreateTableDefineForEnumOperationCompleted(object arg) {
            if ((this.CreateTableDefineForEnumCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CreateTableDefineForEnumCompleted(this, new CreateTableDefineForEnumCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.example/ClearTableDataForEnum", RequestNamespace="http://ROL.CaltaFen.example", ResponseNamespace="http://ROL.CaltaFen.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ReturnObject ClearTableDataForEnum(int tableDefineId) {
            object[] results = this.Invoke("ClearTableDataForEnum", new object[] {
                        tableDefineId});
            return ((ReturnObject)(results[0]));
        }
        
        public System.IAsyncResult BeginClearTableDataForEnum(int tableDefineId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ClearTableDataForEnum", new object[] {
                        tableDefineId}, callback, asyncState);
        }
        
        public ReturnObject EndClearTableDataForEnum(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ReturnObject)(results[0]));
        }
        
        public void ClearTableDataForEnumAsync(int tableDefineId) {
            this.ClearTableDataForEnumAsync(tableDefineId, null);
        }
        
        public void ClearTableDataForEnumAsync(int tableDefineId, object userState) {
            if ((this.ClearTableDataForEnumOperationCompleted == null)) {
                this.ClearTableDataForEnumOperationCompleted = new System.Threading.SendOrPostCallback(this.OnClearTableDataForEnumOperationCompleted);
            }
            this.InvokeAsync("ClearTableDataForEnum", new object[] {
                        tableDefineId}, this.ClearTableDataForEnumOperationCompleted, userState);
        }
        
        private void OnClearTableDataForEnumOperationCompleted(object arg) {
            if ((this.ClearTableDataForEnumCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ClearTableDataForEnumCompleted(this, new ClearTableDataForEnumCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.example/UpdateTableStructureForEnum", RequestNamespace="http://ROL.CaltaFen.example", ResponseNamespace="http://ROL.CaltaFen.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ReturnObject UpdateTableStructureForEnum(int tableId, EnumDefineInfo enumDefineInfo, string unDelFieldCodes) {
            object[] results = this.Invoke("UpdateTableStructureForEnum", new object[] {
                        tableId,
                        enumDefineInfo,
                        unDelFieldCodes});
            return ((ReturnObject)(results[0]));
        }
        
        public System.IAsyncResult BeginUpdateTableStructureForEnum(int tableId, EnumDefineInfo enumDefineInfo, string unDelFieldCodes, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UpdateTableStructureForEnum", new object[] {
                        tableId,
                        enumDefineInfo,
                        unDelFieldCodes}, callback, asyncState);
        }
        
        public ReturnObject EndUpdateTableStructureForEnum(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ReturnObject)(results[0]));
        }
        
        public void UpdateTableStructureForEnumAsync(int tableId, EnumDefineInfo enumDefineInfo, string unDelFieldCodes) {
            this.UpdateTableStructureForEnumAsync(tableId, enumDefineInfo, unDelFieldCodes, null);
        }
        
        public void UpdateTableStructureForEnumAsync(int tableId, EnumDefineInfo enumDefineInfo, string unDelFieldCodes, object userState) {
            if ((this.UpdateTableStructureForEnumOperationCompleted == null)) {
                this.UpdateTableStructureForEnumOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateTableStructureForEnumOperationCompleted);
            }
            this.InvokeAsync("UpdateTableStructureForEnum", new object[] {
                        tableId,
                        enumDefineInfo,
                        unDelFieldCodes}, this.UpdateTableStructureForEnumOperationCompleted, userState);
        }
        
        private void OnUpdateTableStructureForEnumOperationCompleted(object arg) {
            if ((this.UpdateTableStructureForEnumCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateTableStructureForEnumCompleted(this, new UpdateTableStructureForEnumCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.example/UpdateTableDataForEnum", RequestNamespace="http://ROL.CaltaFen.example", ResponseNamespace="http://ROL.CaltaFen.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ReturnObject UpdateTableDataForEnum(int tableDefineId, string dataStr) {
            object[] results = this.Invoke("UpdateTableDataForEnum", new object[] {
                        tableDefineId,
                        dataStr});
            return ((ReturnObject)(results[0]));
        }
        
        public System.IAsyncResult BeginUpdateTableDataForEnum(int tableDefineId, string dataStr, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UpdateTableDataForEnum", new object[] {
                        tableDefineId,
                        dataStr}, callback, asyncState);
        }
        
        public ReturnObject EndUpdateTableDataForEnum(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ReturnObject)(results[0]));
        }
        
        public void UpdateTableDataForEnumAsync(int tableDefineId, string dataStr) {
            this.UpdateTableDataForEnumAsync(tableDefineId, dataStr, null);
        }
        
        public void UpdateTableDataForEnumAsync(int tableDefineId, string dataStr, object userState) {
            if ((this.UpdateTableDataForEnumOperationCompleted == null)) {
                this.UpdateTableDataForEnumOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateTableDataForEnumOperationCompleted);
            }
            this.InvokeAsync("UpdateTableDataForEnum", new object[] {
                        tableDefineId,
                        dataStr}, this.UpdateTableDataForEnumOperationCompleted, userState);
        }
        
        private void OnUpdateTableDataForEnumOperationCompleted(object arg) {
            if ((this.UpdateTableDataForEnumCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateTableDataForEnumCompleted(this, new UpdateTableDataForEnumCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.example/GetEnumData", RequestNamespace="http://ROL.CaltaFen.example", ResponseNamespace="http://ROL.CaltaFen.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ReturnObject GetEnumData(int tableDefineId) {
            object[] results = this.Invoke("GetEnumData", new object[] {
                        tableDefineId});
            return ((ReturnObject)(results[0]));
        }
        
        public System.IAsyncResult BeginGetEnumData(int tableDefineId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetEnumData", new object[] {
                        tableDefineId}, callback, asyncState);
        }
        
        public ReturnObject EndGetEnumData(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ReturnObject)(results[0]));
        }
        
        public void GetEnumDataAsync(int tableDefineId) {
            this.GetEnumDataAsync(tableDefineId, null);
        }
        
        public void GetEnumDataAsync(int tableDefineId, object userState) {
            if ((this.GetEnumDataOperationCompleted == null)) {
                this.GetEnumDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetEnumDataOperationCompleted);
            }
            this.InvokeAsync("GetEnumData", new object[] {
                        tableDefineId}, this.GetEnumDataOperationCompleted, userState);
        }
        
        private void OnGetEnumDataOperationCompleted(object arg) {
            if ((this.GetEnumDataCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetEnumDataCompleted(this, new GetEnumDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.example/CreateFieldDefine", RequestNamespace="http://ROL.CaltaFen.example", ResponseNamespace="http://ROL.CaltaFen.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FieldDefine CreateFieldDefine() {
            object[] results = this.Invoke("CreateFieldDefine", new object[0]);
            return ((FieldDefine)(results[0]));
        }
        
        public System.IAsyncResult BeginCreateFieldDefine(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CreateFieldDefine", new object[0], callback, asyncState);
        }
        
        public FieldDefine EndCreateFieldDefine(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((FieldDefine)(results[0]));
        }
        
        public void CreateFieldDefineAsync() {
            this.CreateFieldDefineAsync(null);
        }
        
        public void CreateFieldDefineAsync(object userState) {
            if ((this.CreateFieldDefineOperationCompleted == null)) {
                this.CreateFieldDefineOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreateFieldDefineOperationCompleted);
            }
            this.InvokeAsync("CreateFieldDefine", new object[0], this.CreateFieldDefineOperationCompleted, userState);
        }
        
        private void OnCreateFieldDefineOperationCompleted(object arg) {
            if ((this.CreateFieldDefineCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CreateFieldDefineCompleted(this, new CreateFieldDefineCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.example/InsertFieldDefine", RequestNamespace="http://ROL.CaltaFen.example", ResponseNamespace="http://ROL.CaltaFen.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ReturnObject InsertFieldDefine(FieldDefine fieldDefine) {
            object[] results = this.Invoke("InsertFieldDefine", new object[] {
                        fieldDefine});
            return ((ReturnObject)(results[0]));
        }
        
        public System.IAsyncResult BeginInsertFieldDefine(FieldDefine fieldDefine, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("InsertFieldDefine", new object[] {
                        fieldDefine}, callback, asyncState);
        }
        
        public ReturnObject EndInsertFieldDefine(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ReturnObject)(results[0]));
        }
        
        public void InsertFieldDefineAsync(FieldDefine fieldDefine) {
            this.InsertFieldDefineAsync(fieldDefine, null);
        }
        
        public void InsertFieldDefineAsync(FieldDefine fieldDefine, object userState) {
            if ((this.InsertFieldDefineOperationCompleted == null)) {
                this.InsertFieldDefineOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInsertFieldDefineOperationCompleted);
            }
            this.InvokeAsync("InsertFieldDefine", new object[] {
                        fieldDefine}, this.InsertFieldDefineOperationCompleted, userState);
        }
        
        private void OnInsertFieldDefineOperationCompleted(object arg) {
            if ((this.InsertFieldDefineCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.InsertFieldDefineCompleted(this, new InsertFieldDefineCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.example/UpdateFieldDefine", RequestNamespace="http://ROL.CaltaFen.example", ResponseNamespace="http://ROL.CaltaFen.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ReturnObject UpdateFieldDefine(FieldDefine fieldDefine) {
            object[] results = this.Invoke("UpdateFieldDefine", new object[] {
                        fieldDefine});
            return ((ReturnObject)(results[0]));
        }
        
        public System.IAsyncResult BeginUpdateFieldDefine(FieldDefine fieldDefine, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UpdateFieldDefine", new object[] {
                        fieldDefine}, callback, asyncState);
        }
        
        public ReturnObject EndUpdateFieldDefine(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ReturnObject)(results[0]));
        }
        
        public void UpdateFieldDefineAsync(FieldDefine fieldDefine) {
            this.UpdateFieldDefineAsync(fieldDefine, null);
        }
        
        public void UpdateFieldDefineAsync(FieldDefine fieldDefine, object userState) {
            if ((this.UpdateFieldDefineOperationCompleted == null)) {
                this.UpdateFieldDefineOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateFieldDefineOperationCompleted);
            }
            this.InvokeAsync("UpdateFieldDefine", new object[] {
                        fieldDefine}, this.UpdateFieldDefineOperationCompleted, userState);
        }
        
        private void OnUpdateFieldDefineOperationCompleted(object arg) {
            if ((this.UpdateFieldDefineCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateFieldDefineCompleted(this, new UpdateFieldDefineCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.example/DeleteFieldDefine", RequestNamespace="http://ROL.CaltaFen.example", ResponseNamespace="http://ROL.CaltaFen.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ReturnObject DeleteFieldDefine(int fieldId) {
            object[] results = this.Invoke("DeleteFieldDefine", new object[] {
                        fieldId});
            return ((ReturnObject)(results[0]));
        }
        
        public System.IAsyncResult BeginDeleteFieldDefine(int fieldId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DeleteFieldDefine", new object[] {
                        fieldId}, callback, asyncState);
        }
        
        public ReturnObject EndDeleteFieldDefine(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ReturnObject)(results[0]));
        }
        
        public void DeleteFieldDefineAsync(int fieldId) {
            this.DeleteFieldDefineAsync(fieldId, null);
        }
        
        public void DeleteFieldDefineAsync(int fieldId, object userState) {
            if ((this.DeleteFieldDefineOperationCompleted == null)) {
                this.DeleteFieldDefineOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteFieldDefineOperationCompleted);
            }
            this.InvokeAsync("DeleteFieldDefine", new object[] {
                        fieldId}, this.DeleteFieldDefineOperationCompleted, userState);
        }
        
        private void OnDeleteFieldDefineOperationCompleted(object arg) {
            if ((this.DeleteFieldDefineCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteFieldDefineCompleted(this, new DeleteFieldDefineCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.example/QueryFieldDefineById", RequestNamespace="http://ROL.CaltaFen.example", ResponseNamespace="http://ROL.CaltaFen.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FieldDefine QueryFieldDefineById(int fieldId) {
            object[] results = this.Invoke("QueryFieldDefineById", new object[] {
                        fieldId});
            return ((FieldDefine)(results[0]));
        }
        
        public System.IAsyncResult BeginQueryFieldDefineById(int fieldId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("QueryFieldDefineById", new object[] {
                        fieldId}, callback, asyncState);
        }
        
        public FieldDefine EndQueryFieldDefineById(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((FieldDefine)(results[0]));
        }
        
        public void QueryFieldDefineByIdAsync(int fieldId) {
            this.QueryFieldDefineByIdAsync(fieldId, null);
        }
        
        public void QueryFieldDefineByIdAsync(int fieldId, object userState) {
            if ((this.QueryFieldDefineByIdOperationCompleted == null)) {
                this.QueryFieldDefineByIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OnQueryFieldDefineByIdOperationCompleted);
            }
            this.InvokeAsync("QueryFieldDefineById", new object[] {
                        fieldId}, this.QueryFieldDefineByIdOperationCompleted, userState);
        }
        
        private void OnQueryFieldDefineByIdOperationCompleted(object arg) {
            if ((this.QueryFieldDefineByIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.QueryFieldDefineByIdCompleted(this, new QueryFieldDefineByIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.example/QueryFieldDefineByCode", RequestNamespace="http://ROL.CaltaFen.example", ResponseNamespace="http://ROL.CaltaFen.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FieldDefine QueryFieldDefineByCode(string fieldDefineCode) {
            object[] results = this.Invoke("QueryFieldDefineByCode", new object[] {
                        fieldDefineCode});
            return ((FieldDefine)(results[0]));
        }
        
        public System.IAsyncResult BeginQueryFieldDefineByCode(string fieldDefineCode, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("QueryFieldDefineByCode", new object[] {
                        fieldDefineCode}, callback, asyncState);
        }
        
        public FieldDefine EndQueryFieldDefineByCode(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((FieldDefine)(results[0]));
        }
        
        public void QueryFieldDefineByCodeAsync(string fieldDefineCode) {
            this.QueryFieldDefineByCodeAsync(fieldDefineCode, null);
        }
        
        public void QueryFieldDefineByCodeAsync(string fieldDefineCode, object userState) {
            if ((this.QueryFieldDefineByCodeOperationCompleted == null)) {
                this.QueryFieldDefineByCodeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnQueryFieldDefineByCodeOperationCompleted);
            }
            this.InvokeAsync("QueryFieldDefineByCode", new object[] {
                        fieldDefineCode}, this.QueryFieldDefineByCodeOperationCompleted, userState);
        }
        
        private void OnQueryFieldDefineByCodeOperationCompleted(object arg) {
            if ((this.QueryFieldDefineByCodeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.QueryFieldDefineByCodeCompleted(this, new QueryFieldDefineByCodeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.example/QueryFieldDefineByCodeInTable", RequestNamespace="http://ROL.CaltaFen.example", ResponseNamespace="http://ROL.CaltaFen.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FieldDefine QueryFieldDefineByCodeInTable(string fieldDefineCode, int tableId) {
            object[] results = this.Invoke("QueryFieldDefineByCodeInTable", new object[] {
                        fieldDefineCode,
                        tableId});
            return ((FieldDefine)(results[0]));
        }
        
        public System.IAsyncResult BeginQueryFieldDefineByCodeInTable(string fieldDefineCode, int tableId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("QueryFieldDefineByCodeInTable", new object[] {
                        fieldDefineCode,
                        tableId}, callback, asyncState);
        }
        
        public FieldDefine EndQueryFieldDefineByCodeInTable(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((FieldDefine)(results[0]));
        }
        
        public void QueryFieldDefineByCodeInTableAsync(string fieldDefineCode, int tableId) {
            this.QueryFieldDefineByCodeInTableAsync(fieldDefineCode, tableId, null);
        }
        
        public void QueryFieldDefineByCodeInTableAsync(string fieldDefineCode, int tableId, object userState) {
            if ((this.QueryFieldDefineByCodeInTableOperationCompleted == null)) {
                this.QueryFieldDefineByCodeInTableOperationCompleted = new System.Threading.SendOrPostCallback(this.OnQueryFieldDefineByCodeInTableOperationCompleted);
            }
            this.InvokeAsync("QueryFieldDefineByCodeInTable", new object[] {
                        fieldDefineCode,
                        tableId}, this.QueryFieldDefineByCodeInTableOperationCompleted, userState);
        }
        
        private void OnQueryFieldDefineByCodeInTableOperationCompleted(object arg) {
            if ((this.QueryFieldDefineByCodeInTableCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.QueryFieldDefineByCodeInTableCompleted(this, new QueryFieldDefineByCodeInTableCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.example/GetAllFieldsInTable", RequestNamespace="http://ROL.CaltaFen.example", ResponseNamespace="http://ROL.CaltaFen.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FieldDefine[] GetAllFieldsInTable(int tableId) {
            object[] results = this.Invoke("GetAllFieldsInTable", new object[] {
                        tableId});
            return ((FieldDefine[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetAllFieldsInTable(int tableId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetAllFieldsInTable", new object[] {
                        tableId}, callback, asyncState);
        }
        
        public FieldDefine[] EndGetAllFieldsInTable(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((FieldDefine[])(results[0]));
        }
        
        public void GetAllFieldsInTableAsync(int tableId) {
            this.GetAllFieldsInTableAsync(tableId, null);
        }
        
        public void GetAllFieldsInTableAsync(int tableId, object userState) {
            if ((this.GetAllFieldsInTableOperationCompleted == null)) {
                this.GetAllFieldsInTableOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAllFieldsInTableOperationCompleted);
            }
            this.InvokeAsync("GetAllFieldsInTable", new object[] {
                        tableId}, this.GetAllFieldsInTableOperationCompleted, userState);
        }
        
        private void OnGetAllFieldsInTableOperationCompleted(object arg) {
            if ((this.GetAllFieldsInTableCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAllFieldsInTableCompleted(this, new GetAllFieldsInTableCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.example/GetAllFieldsInTableByFieldType", RequestNamespace="http://ROL.CaltaFen.example", ResponseNamespace="http://ROL.CaltaFen.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FieldDefine[] GetAllFieldsInTableByFieldType(int tableId, int fieldType) {
            object[] results = this.Invoke("GetAllFieldsInTableByFieldType", new object[] {
                        tableId,
                        fieldType});
            return ((FieldDefine[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetAllFieldsInTableByFieldType(int tableId, int fieldType, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetAllFieldsInTableByFieldType", new object[] {
                        tableId,
                        fieldType}, callback, asyncState);
        }
        
        public FieldDefine[] EndGetAllFieldsInTableByFieldType(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((FieldDefine[])(results[0]));
        }
        
        public void GetAllFieldsInTableByFieldTypeAsync(int tableId, int fieldType) {
            this.GetAllFieldsInTableByFieldTypeAsync(tableId, fieldType, null);
        }
        
        public void GetAllFieldsInTableByFieldTypeAsync(int tableId, int fieldType, object userState) {
            if ((this.GetAllFieldsInTableByFieldTypeOperationCompleted == null)) {
                this.GetAllFieldsInTableByFieldTypeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAllFieldsInTableByFieldTypeOperationCompleted);
            }
            this.InvokeAsync("GetAllFieldsInTableByFieldType", new object[] {
                        tableId,
                        fieldType}, this.GetAllFieldsInTableByFieldTypeOperationCompleted, userState);
        }
        
        private void OnGetAllFieldsInTableByFieldTypeOperationCompleted(object arg) {
            if ((this.GetAllFieldsInTableByFieldTypeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAllFieldsInTableByFieldTypeCompleted(this, new GetAllFieldsInTableByFieldTypeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.example/GetAllFieldsInForm", RequestNamespace="http://ROL.CaltaFen.example", ResponseNamespace="http://ROL.CaltaFen.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FieldDefine[] GetAllFieldsInForm(int formId) {
            object[] results = this.Invoke("GetAllFieldsInForm", new object[] {
                        formId});
            return ((FieldDefine[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetAllFieldsInForm(int formId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetAllFieldsInForm", new object[] {
                        formId}, callback, asyncState);
        }
        
        public FieldDefine[] EndGetAllFieldsInForm(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((FieldDefine[])(results[0]));
        }
        
        public void GetAllFieldsInFormAsync(int formId) {
            this.GetAllFieldsInFormAsync(formId, null);
        }
        
        public void GetAllFieldsInFormAsync(int formId, object userState) {
            if ((this.GetAllFieldsInFormOperationCompleted == null)) {
                this.GetAllFieldsInFormOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAllFieldsInFormOperationCompleted);
            }
            this.InvokeAsync("GetAllFieldsInForm", new object[] {
                        formId}, this.GetAllFieldsInFormOperationCompleted, userState);
        }
        
        private void OnGetAllFieldsInFormOperationCompleted(object arg) {
            if ((this.GetAllFieldsInFormCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAllFieldsInFormCompleted(this, new GetAllFieldsInFormCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.example/GetAllFields", RequestNamespace="http://ROL.CaltaFen.example", ResponseNamespace="http://ROL.CaltaFen.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FieldDefine[] GetAllFields() {
            object[] results = this.Invoke("GetAllFields", new object[0]);
            return ((FieldDefine[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetAllFields(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetAllFields", new object[0], callback, asyncState);
        }
        
        public FieldDefine[] EndGetAllFields(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((FieldDefine[])(results[0]));
        }
        
        public void GetAllFieldsAsync() {
            this.GetAllFieldsAsync(null);
        }
        
        public void GetAllFieldsAsync(object userState) {
            if ((this.GetAllFieldsOperationCompleted == null)) {
                this.GetAllFieldsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAllFieldsOperationCompleted);
            }
            this.InvokeAsync("GetAllFields", new object[0], this.GetAllFieldsOperationCompleted, userState);
        }
        
        private void OnGetAllFieldsOperationCompleted(object arg) {
            if ((this.GetAllFieldsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAllFieldsCompleted(this, new GetAllFieldsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.example/GetAllFieldCodes", RequestNamespace="http://ROL.CaltaFen.example", ResponseNamespace="http://ROL.CaltaFen.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string[] GetAllFieldCodes() {
            object[] results = this.Invoke("GetAllFieldCodes", new object[0]);
            return ((string[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetAllFieldCodes(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetAllFieldCodes", new object[0], callback, asyncState);
        }
        
        public string[] EndGetAllFieldCodes(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string[])(results[0]));
        }
        
        public void GetAllFieldCodesAsync() {
            this.GetAllFieldCodesAsync(null);
        }
        
        public void GetAllFieldCodesAsync(object userState) {
            if ((this.GetAllFieldCodesOperationCompleted == null)) {
                this.GetAllFieldCodesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAllFieldCodesOperationCompleted);
            }
            this.InvokeAsync("GetAllFieldCodes", new object[0], this.GetAllFieldCodesOperationCompleted, userState);
        }
        
        private void OnGetAllFieldCodesOperationCompleted(object arg) {
            if ((this.GetAllFieldCodesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAllFieldCodesCompleted(this, new GetAllFieldCodesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.example/CreateOrderField", RequestNamespace="http://ROL.CaltaFen.example", ResponseNamespace="http://ROL.CaltaFen.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FieldDefine CreateOrderField(int tableId) {
            object[] results = this.Invoke("CreateOrderField", new object[] {
                        tableId});
            return ((FieldDefine)(results[0]));
        }
        
        public System.IAsyncResult BeginCreateOrderField(int tableId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CreateOrderField", new object[] {
                        tableId}, callback, asyncState);
        }
        
        public FieldDefine EndCreateOrderField(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((FieldDefine)(results[0]));
        }
        
        public void CreateOrderFieldAsync(int tableId) {
            this.CreateOrderFieldAsync(tableId, null);
        }
        
        public void CreateOrderFieldAsync(int tableId, object userState) {
            if ((this.CreateOrderFieldOperationCompleted == null)) {
                this.CreateOrderFieldOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreateOrderFieldOperationCompleted);
            }
            this.InvokeAsync("CreateOrderField", new object[] {
                        tableId}, this.CreateOrderFieldOperationCompleted, userState);
        }
        
        private void OnCreateOrderFieldOperationCompleted(object arg) {
            if ((this.CreateOrderFieldCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CreateOrderFieldCompleted(this, new CreateOrderFieldCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.example/InsertFieldDefines", RequestNamespace="http://ROL.CaltaFen.example", ResponseNamespace="http://ROL.CaltaFen.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ReturnObject InsertFieldDefines(FieldDefine[] fieldDefines) {
            object[] results = this.Invoke("InsertFieldDefines", new object[] {
                        fieldDefines});
            return ((ReturnObject)(results[0]));
        }
        
        public System.IAsyncResult BeginInsertFieldDefines(FieldDefine[] fieldDefines, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("InsertFieldDefines", new object[] {
                        fieldDefines}, callback, asyncState);
        }
        
        public ReturnObject EndInsertFieldDefines(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ReturnObject)(results[0]));
        }
        
        public void InsertFieldDefinesAsync(FieldDefine[] fieldDefines) {
            this.InsertFieldDefinesAsync(fieldDefines, null);
        }
        
        public void InsertFieldDefinesAsync(FieldDefine[] fieldDefines, object userState) {
            if ((this.InsertFieldDefinesOperationCompleted == null)) {
                this.InsertFieldDefinesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInsertFieldDefinesOperationCompleted);
            }
            this.InvokeAsync("InsertFieldDefines", new object[] {
                        fieldDefines}, this.InsertFieldDefinesOperationCompleted, userState);
        }
        
        private void OnInsertFieldDefinesOperationCompleted(object arg) {
            if ((this.InsertFieldDefinesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.InsertFieldDefinesCompleted(this, new InsertFieldDefinesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.example/UpdateFieldDefines", RequestNamespace="http://ROL.CaltaFen.example", ResponseNamespace="http://ROL.CaltaFen.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ReturnObject UpdateFieldDefines(FieldDefine[] fieldDefines) {
            object[] results = this.Invoke("UpdateFieldDefines", new object[] {
                        fieldDefines});
            return ((ReturnObject)(results[0]));
        }
        
        public System.IAsyncResult BeginUpdateFieldDefines(FieldDefine[] fieldDefines, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UpdateFieldDefines", new object[] {
                        fieldDefines}, callback, asyncState);
        }
        
        public ReturnObject EndUpdateFieldDefines(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ReturnObject)(results[0]));
        }
        
        public void UpdateFieldDefinesAsync(FieldDefine[] fieldDefines) {
            this.UpdateFieldDefinesAsync(fieldDefines, null);
        }
        
        public void UpdateFieldDefinesAsync(FieldDefine[] fieldDefines, object userState) {
            if ((this.UpdateFieldDefinesOperationCompleted == null)) {
                this.UpdateFieldDefinesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateFieldDefinesOperationCompleted);
            }
            this.InvokeAsync("UpdateFieldDefines", new object[] {
                        fieldDefines}, this.UpdateFieldDefinesOperationCompleted, userState);
        }
        
        private void OnUpdateFieldDefinesOperationCompleted(object arg) {
            if ((this.UpdateFieldDefinesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateFieldDefinesCompleted(this, new UpdateFieldDefinesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.example/DeleteFieldDefines", RequestNamespace="http://ROL.CaltaFen.example", ResponseNamespace="http://ROL.CaltaFen.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ReturnObject DeleteFieldDefines(int[] fieldIds) {
            object[] results = this.Invoke("DeleteFieldDefines", new object[] {
                        fieldIds});
            return ((ReturnObject)(results[0]));
        }
        
        public System.IAsyncResult BeginDeleteFieldDefines(int[] fieldIds, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DeleteFieldDefines", new object[] {
                        fieldIds}, callback, asyncState);
        }
        
        public ReturnObject EndDeleteFieldDefines(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ReturnObject)(results[0]));
        }
        
        public void DeleteFieldDefinesAsync(int[] fieldIds) {
            this.DeleteFieldDefinesAsync(fieldIds, null);
        }
        
        public void DeleteFieldDefinesAsync(int[] fieldIds, object userState) {
            if ((this.DeleteFieldDefinesOperationCompleted == null)) {
                this.DeleteFieldDefinesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteFieldDefinesOperationCompleted);
            }
            this.InvokeAsync("DeleteFieldDefines", new object[] {
                        fieldIds}, this.DeleteFieldDefinesOperationCompleted, userState);
        }
        
        private void OnDeleteFieldDefinesOperationCompleted(object arg) {
            if ((this.DeleteFieldDefinesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteFieldDefinesCompleted(this, new DeleteFieldDefinesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.example/CreateFieldDefines", RequestNamespace="http://ROL.CaltaFen.example", ResponseNamespace="http://ROL.CaltaFen.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FieldDefine[] CreateFieldDefines(int count) {
            object[] results = this.Invoke("CreateFieldDefines", new object[] {
                        count});
            return ((FieldDefine[])(results[0]));
        }
        
        public System.IAsyncResult BeginCreateFieldDefines(int count, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CreateFieldDefines", new object[] {
                        count}, callback, asyncState);
        }
        
        public FieldDefine[] EndCreateFieldDefines(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((FieldDefine[])(results[0]));
        }
        
        public void CreateFieldDefinesAsync(int count) {
            this.CreateFieldDefinesAsync(count, null);
        }
        
        public void CreateFieldDefinesAsync(int count, object userState) {
            if ((this.CreateFieldDefinesOperationCompleted == null)) {
                this.CreateFieldDefinesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreateFieldDefinesOperationCompleted);
            }
            this.InvokeAsync("CreateFieldDefines", new object[] {
                        count}, this.CreateFieldDefinesOperationCompleted, userState);
        }
        
        private void OnCreateFieldDefinesOperationCompleted(object arg) {
            if ((this.CreateFieldDefinesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CreateFieldDefinesCompleted(this, new CreateFieldDefinesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.example/CreateFieldGroup", RequestNamespace="http://ROL.CaltaFen.example", ResponseNamespace="http://ROL.CaltaFen.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FieldGroup CreateFieldGroup() {
            object[] results = this.Invoke("CreateFieldGroup", new object[0]);
            return ((FieldGroup)(results[0]));
        }
        
        public System.IAsyncResult BeginCreateFieldGroup(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CreateFieldGroup", new object[0], callback, asyncState);
        }
        
        public FieldGroup EndCreateFieldGroup(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((FieldGroup)(results[0]));
        }
        
        public void CreateFieldGroupAsync() {
            this.CreateFieldGroupAsync(null);
        }
        
        public void CreateFieldGroupAsync(object userState) {
            if ((this.CreateFieldGroupOperationCompleted == null)) {
                this.CreateFieldGroupOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreateFieldGroupOperationCompleted);
            }
            this.InvokeAsync("CreateFieldGroup", new object[0], this.CreateFieldGroupOperationCompleted, userState);
        }
        
        private void OnCreateFieldGroupOperationCompleted(object arg) {
            if ((this.CreateFieldGroupCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CreateFieldGroupCompleted(this, new CreateFieldGroupCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.example/InsertFieldGroup", RequestNamespace="http://ROL.CaltaFen.example", ResponseNamespace="http://ROL.CaltaFen.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ReturnObject InsertFieldGroup(FieldGroup fieldGroup) {
            object[] results = this.Invoke("InsertFieldGroup", new object[] {
                        fieldGroup});
            return ((ReturnObject)(results[0]));
        }
        
        public System.IAsyncResult BeginInsertFieldGroup(FieldGroup fieldGroup, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("InsertFieldGroup", new object[] {
                        fieldGroup}, callback, asyncState);
        }
        
        public ReturnObject EndInsertFieldGroup(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ReturnObject)(results[0]));
        }
        
        public void InsertFieldGroupAsync(FieldGroup fieldGroup) {
            this.InsertFieldGroupAsync(fieldGroup, null);
        }
        
        public void InsertFieldGroupAsync(FieldGroup fieldGroup, object userState) {
            if ((this.InsertFieldGroupOperationCompleted == null)) {
                this.InsertFieldGroupOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInsertFieldGroupOperationCompleted);
            }
            this.InvokeAsync("InsertFieldGroup", new object[] {
                        fieldGroup}, this.InsertFieldGroupOperationCompleted, userState);
        }
        
        private void OnInsertFieldGroupOperationCompleted(object arg) {
            if ((this.InsertFieldGroupCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.InsertFieldGroupCompleted(this, new InsertFieldGroupCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.example/UpdateFieldGroup", RequestNamespace="http://ROL.CaltaFen.example", ResponseNamespace="http://ROL.CaltaFen.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ReturnObject UpdateFieldGroup(FieldGroup fieldGroup) {
            object[] results = this.Invoke("UpdateFieldGroup", new object[] {
                        fieldGroup});
            return ((ReturnObject)(results[0]));
        }
        
        public System.IAsyncResult BeginUpdateFieldGroup(FieldGroup fieldGroup, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UpdateFieldGroup", new object[] {
                        fieldGroup}, callback, asyncState);
        }
        
        public ReturnObject EndUpdateFieldGroup(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ReturnObject)(results[0]));
        }
        
        public void UpdateFieldGroupAsync(FieldGroup fieldGroup) {
            this.UpdateFieldGroupAsync(fieldGroup, null);
        }
        
        public void UpdateFieldGroupAsync(FieldGroup fieldGroup, object userState) {
            if ((this.UpdateFieldGroupOperationCompleted == null)) {
                this.UpdateFieldGroupOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateFieldGroupOperationCompleted);
            }
            this.InvokeAsync("UpdateFieldGroup", new object[] {
                        fieldGroup}, this.UpdateFieldGroupOperationCompleted, userState);
        }
        
        private void OnUpdateFieldGroupOperationCompleted(object arg) {
            if ((this.UpdateFieldGroupCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateFieldGroupCompleted(this, new UpdateFieldGroupCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.example/DeleteFieldGroup", RequestNamespace="http://ROL.CaltaFen.example", ResponseNamespace="http://ROL.CaltaFen.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ReturnObject DeleteFieldGroup(int fieldGroupId, bool delLinkedEntities) {
            object[] results = this.Invoke("DeleteFieldGroup", new object[] {
                        fieldGroupId,
                        delLinkedEntities});
            return ((ReturnObject)(results[0]));
        }
        
        public System.IAsyncResult BeginDeleteFieldGroup(int fieldGroupId, bool delLinkedEntities, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DeleteFieldGroup", new object[] {
                        fieldGroupId,
                        delLinkedEntities}, callback, asyncState);
        }
        
        public ReturnObject EndDeleteFieldGroup(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ReturnObject)(results[0]));
        }
        
        public void DeleteFieldGroupAsync(int fieldGroupId, bool delLinkedEntities) {
            this.DeleteFieldGroupAsync(fieldGroupId, delLinkedEntities, null);
        }
        
        public void DeleteFieldGroupAsync(int fieldGroupId, bool delLinkedEntities, object userState) {
            if ((this.DeleteFieldGroupOperationCompleted == null)) {
                this.DeleteFieldGroupOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteFieldGroupOperationCompleted);
            }
            this.InvokeAsync("DeleteFieldGroup", new object[] {
                        fieldGroupId,
                        delLinkedEntities}, this.DeleteFieldGroupOperationCompleted, userState);
        }
        
        private void OnDeleteFieldGroupOperationCompleted(object arg) {
            if ((this.DeleteFieldGroupCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteFieldGroupCompleted(this, new DeleteFieldGroupCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.example/DeleteFieldGroupByTask", RequestNamespace="http://ROL.CaltaFen.example", ResponseNamespace="http://ROL.CaltaFen.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ReturnObject DeleteFieldGroupByTask(int tasId) {
            object[] results = this.Invoke("DeleteFieldGroupByTask", new object[] {
                        tasId});
            return ((ReturnObject)(results[0]));
        }
        
        public System.IAsyncResult BeginDeleteFieldGroupByTask(int tasId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DeleteFieldGroupByTask", new object[] {
                        tasId}, callback, asyncState);
        }
        
        public ReturnObject EndDeleteFieldGroupByTask(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ReturnObject)(results[0]));
        }
        
        public void DeleteFieldGroupByTaskAsync(int tasId) {
            this.DeleteFieldGroupByTaskAsync(tasId, null);
        }
        
        public void DeleteFieldGroupByTaskAsync(int tasId, object userState) {
            if ((this.DeleteFieldGroupByTaskOperationCompleted == null)) {
                this.DeleteFieldGroupByTaskOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteFieldGroupByTaskOperationCompleted);
            }
            this.InvokeAsync("DeleteFieldGroupByTask", new object[] {
                        tasId}, this.DeleteFieldGroupByTaskOperationCompleted, userState);
        }
        
        private void OnDeleteFieldGroupByTaskOperationCompleted(object arg) {
            if ((this.DeleteFieldGroupByTaskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteFieldGroupByTaskCompleted(this, new DeleteFieldGroupByTaskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.example/QueryFieldGroupById", RequestNamespace="http://ROL.CaltaFen.example", ResponseNamespace="http://ROL.CaltaFen.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FieldGroup QueryFieldGroupById(int fieldGroupId) {
            object[] results = this.Invoke("QueryFieldGroupById", new object[] {
                        fieldGroupId});
            return ((FieldGroup)(results[0]));
        }
        
        public System.IAsyncResult BeginQueryFieldGroupById(int fieldGroupId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("QueryFieldGroupById", new object[] {
                        fieldGroupId}, callback, asyncState);
        }
        
        public FieldGroup EndQueryFieldGroupById(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((FieldGroup)(results[0]));
        }
        
        public void QueryFieldGroupByIdAsync(int fieldGroupId) {
            this.QueryFieldGroupByIdAsync(fieldGroupId, null);
        }
        
        public void QueryFieldGroupByIdAsync(int fieldGroupId, object userState) {
            if ((this.QueryFieldGroupByIdOperationCompleted == null)) {
                this.QueryFieldGroupByIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OnQueryFieldGroupByIdOperationCompleted);
            }
            this.InvokeAsync("QueryFieldGroupById", new object[] {
                        fieldGroupId}, this.QueryFieldGroupByIdOperationCompleted, userState);
        }
        
        private void OnQueryFieldGroupByIdOperationCompleted(object arg) {
            if ((this.QueryFieldGroupByIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.QueryFieldGroupByIdCompleted(this, new QueryFieldGroupByIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.example/QueryFieldGroupByTitleInTask", RequestNamespace="http://ROL.CaltaFen.example", ResponseNamespace="http://ROL.CaltaFen.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FieldGroup[] QueryFieldGroupByTitleInTask(int taskId, string fieldGroupTitle) {
            object[] results = this.Invoke("QueryFieldGroupByTitleInTask", new object[] {
                        taskId,
                        fieldGroupTitle});
            return ((FieldGroup[])(results[0]));
        }
        
        public System.IAsyncResult BeginQueryFieldGroupByTitleInTask(int taskId, string fieldGroupTitle, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("QueryFieldGroupByTitleInTask", new object[] {
                        taskId,
                        fieldGroupTitle}, callback, asyncState);
        }
        
        public FieldGroup[] EndQueryFieldGroupByTitleInTask(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((FieldGroup[])(results[0]));
        }
        
        public void QueryFieldGroupByTitleInTaskAsync(int taskId, string fieldGroupTitle) {
            this.QueryFieldGroupByTitleInTaskAsync(taskId, fieldGroupTitle, null);
        }
        
        public void QueryFieldGroupByTitleInTaskAsync(int taskId, string fieldGroupTitle, object userState) {
            if ((this.QueryFieldGroupByTitleInTaskOperationCompleted == null)) {
                this.QueryFieldGroupByTitleInTaskOperationCompleted = new System.Threading.SendOrPostCallback(this.OnQueryFieldGroupByTitleInTaskOperationCompleted);
            }
            this.InvokeAsync("QueryFieldGroupByTitleInTask", new object[] {
                        taskId,
                        fieldGroupTitle}, this.QueryFieldGroupByTitleInTaskOperationCompleted, userState);
        }
        
        private void OnQueryFieldGroupByTitleInTaskOperationCompleted(object arg) {
            if ((this.QueryFieldGroupByTitleInTaskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.QueryFieldGroupByTitleInTaskCompleted(this, new QueryFieldGroupByTitleInTaskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.example/GetRootFieldGroups", RequestNamespace="http://ROL.CaltaFen.example", ResponseNamespace="http://ROL.CaltaFen.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FieldGroup[] GetRootFieldGroups() {
            object[] results = this.Invoke("GetRootFieldGroups", new object[0]);
            return ((FieldGroup[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetRootFieldGroups(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetRootFieldGroups", new object[0], callback, asyncState);
        }
        
        public FieldGroup[] EndGetRootFieldGroups(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((FieldGroup[])(results[0]));
        }
        
        public void GetRootFieldGroupsAsync() {
            this.GetRootFieldGroupsAsync(null);
        }
        
        public void GetRootFieldGroupsAsync(object userState) {
            if ((this.GetRootFieldGroupsOperationCompleted == null)) {
                this.GetRootFieldGroupsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetRootFieldGroupsOperationCompleted);
            }
            this.InvokeAsync("GetRootFieldGroups", new object[0], this.GetRootFieldGroupsOperationCompleted, userState);
        }
        
        private void OnGetRootFieldGroupsOperationCompleted(object arg) {
            if ((this.GetRootFieldGroupsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetRootFieldGroupsCompleted(this, new GetRootFieldGroupsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.example/GetALLFieldGroups", RequestNamespace="http://ROL.CaltaFen.example", ResponseNamespace="http://ROL.CaltaFen.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FieldGroup[] GetALLFieldGroups() {
            object[] results = this.Invoke("GetALLFieldGroups", new object[0]);
            return ((FieldGroup[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetALLFieldGroups(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetALLFieldGroups", new object[0], callback, asyncState);
        }
        
        public FieldGroup[] EndGetALLFieldGroups(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((FieldGroup[])(results[0]));
        }
        
        public void GetALLFieldGroupsAsync() {
            this.GetALLFieldGroupsAsync(null);
        }
        
        public void GetALLFieldGroupsAsync(object userState) {
            if ((this.GetALLFieldGroupsOperationCompleted == null)) {
                this.GetALLFieldGroupsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetALLFieldGroupsOperationCompleted);
            }
            this.InvokeAsync("GetALLFieldGroups", new object[0], this.GetALLFieldGroupsOperationCompleted, userState);
        }
        
        private void OnGetALLFieldGroupsOperationCompleted(object arg) {
            if ((this.GetALLFieldGroupsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetALLFieldGroupsCompleted(this, new GetALLFieldGroupsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.example/GetRootFieldGroupsByTask", RequestNamespace="http://ROL.CaltaFen.example", ResponseNamespace="http://ROL.CaltaFen.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FieldGroup[] GetRootFieldGroupsByTask(int taskId) {
            object[] results = this.Invoke("GetRootFieldGroupsByTask", new object[] {
                        taskId});
            return ((FieldGroup[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetRootFieldGroupsByTask(int taskId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetRootFieldGroupsByTask", new object[] {
                        taskId}, callback, asyncState);
        }
        
        public FieldGroup[] EndGetRootFieldGroupsByTask(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((FieldGroup[])(results[0]));
        }
        
        public void GetRootFieldGroupsByTaskAsync(int taskId) {
            this.GetRootFieldGroupsByTaskAsync(taskId, null);
        }
        
        public void GetRootFieldGroupsByTaskAsync(int taskId, object userState) {
            if ((this.GetRootFieldGroupsByTaskOperationCompleted == null)) {
                this.GetRootFieldGroupsByTaskOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetRootFieldGroupsByTaskOperationCompleted);
            }
            this.InvokeAsync("GetRootFieldGroupsByTask", new object[] {
                        taskId}, this.GetRootFieldGroupsByTaskOperationCompleted, userState);
        }
        
        private void OnGetRootFieldGroupsByTaskOperationCompleted(object arg) {
            if ((this.GetRootFieldGroupsByTaskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetRootFieldGroupsByTaskCompleted(this, new GetRootFieldGroupsByTaskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.example/GetChildFieldGroups", RequestNamespace="http://ROL.CaltaFen.example", ResponseNamespace="http://ROL.CaltaFen.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FieldGroup[] GetChildFieldGroups(int fieldGroupId) {
            object[] results = this.Invoke("GetChildFieldGroups", new object[] {
                        fieldGroupId});
            return ((FieldGroup[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetChildFieldGroups(int fieldGroupId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetChildFieldGroups", new object[] {
                        fieldGroupId}, callback, asyncState);
        }
        
        public FieldGroup[] EndGetChildFieldGroups(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((FieldGroup[])(results[0]));
        }
        
        public void GetChildFieldGroupsAsync(int fieldGroupId) {
            this.GetChildFieldGroupsAsync(fieldGroupId, null);
        }
        
        public void GetChildFieldGroupsAsync(int fieldGroupId, object userState) {
            if ((this.GetChildFieldGroupsOperationCompleted == null)) {
                this.GetChildFieldGroupsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetChildFieldGroupsOperationCompleted);
            }
            this.InvokeAsync("GetChildFieldGroups", new object[] {
                        fieldGroupId}, this.GetChildFieldGroupsOperationCompleted, userState);
        }
        
        private void OnGetChildFieldGroupsOperationCompleted(object arg) {
            if ((this.GetChildFieldGroupsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetChildFieldGroupsCompleted(this, new GetChildFieldGroupsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.example/AddFieldToGroup", RequestNamespace="http://ROL.CaltaFen.example", ResponseNamespace="http://ROL.CaltaFen.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ReturnObject AddFieldToGroup(int fieldId, int fieldGroupId) {
            object[] results = this.Invoke("AddFieldToGroup", new object[] {
                        fieldId,
                        fieldGroupId});
            return ((ReturnObject)(results[0]));
        }
        
        public System.IAsyncResult BeginAddFieldToGroup(int fieldId, int fieldGroupId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("AddFieldToGroup", new object[] {
                        fieldId,
                        fieldGroupId}, callback, asyncState);
        }
        
        public ReturnObject EndAddFieldToGroup(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ReturnObject)(results[0]));
        }
        
        public void AddFieldToGroupAsync(int fieldId, int fieldGroupId) {
            this.AddFieldToGroupAsync(fieldId, fieldGroupId, null);
        }
        
        public void AddFieldToGroupAsync(int fieldId, int fieldGroupId, object userState) {
            if ((this.AddFieldToGroupOperationCompleted == null)) {
                this.AddFieldToGroupOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddFieldToGroupOperationCompleted);
            }
            this.InvokeAsync("AddFieldToGroup", new object[] {
                        fieldId,
                        fieldGroupId}, this.AddFieldToGroupOperationCompleted, userState);
        }
        
        private void OnAddFieldToGroupOperationCompleted(object arg) {
            if ((this.AddFieldToGroupCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AddFieldToGroupCompleted(this, new AddFieldToGroupCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.example/RemoveFieldFromGroup", RequestNamespace="http://ROL.CaltaFen.example", ResponseNamespace="http://ROL.CaltaFen.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ReturnObject RemoveFieldFromGroup(int fieldId, int fieldGroupId) {
            object[] results = this.Invoke("RemoveFieldFromGroup", new object[] {
                        fieldId,
                        fieldGroupId});
            return ((ReturnObject)(results[0]));
        }
        
        public System.IAsyncResult BeginRemoveFieldFromGroup(int fieldId, int fieldGroupId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RemoveFieldFromGroup", new object[] {
                        fieldId,
                        fieldGroupId}, callback, asyncState);
        }
        
        public ReturnObject EndRemoveFieldFromGroup(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ReturnObject)(results[0]));
        }
        
        public void RemoveFieldFromGroupAsync(int fieldId, int fieldGroupId) {
            this.RemoveFieldFromGroupAsync(fieldId, fieldGroupId, null);
        }
        
        public void RemoveFieldFromGroupAsync(int fieldId, int fieldGroupId, object userState) {
            if ((this.RemoveFieldFromGroupOperationCompleted == null)) {
                this.RemoveFieldFromGroupOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRemoveFieldFromGroupOperationCompleted);
            }
            this.InvokeAsync("RemoveFieldFromGroup", new object[] {
                        fieldId,
                        fieldGroupId}, this.RemoveFieldFromGroupOperationCompleted, userState);
        }
        
        private void OnRemoveFieldFromGroupOperationCompleted(object arg) {
            if ((this.RemoveFieldFromGroupCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RemoveFieldFromGroupCompleted(this, new RemoveFieldFromGroupCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.example/GetAllFieldsInGroup", RequestNamespace="http://ROL.CaltaFen.example", ResponseNamespace="http://ROL.CaltaFen.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FieldDefine[] GetAllFieldsInGroup(int fieldGroupId) {
            object[] results = this.Invoke("GetAllFieldsInGroup", new object[] {
                        fieldGroupId});
            return ((FieldDefine[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetAllFieldsInGroup(int fieldGroupId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetAllFieldsInGroup", new object[] {
                        fieldGroupId}, callback, asyncState);
        }
        
        public FieldDefine[] EndGetAllFieldsInGroup(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((FieldDefine[])(results[0]));
        }
        
        public void GetAllFieldsInGroupAsync(int fieldGroupId) {
            this.GetAllFieldsInGroupAsync(fieldGroupId, null);
        }
        
        public void GetAllFieldsInGroupAsync(int fieldGroupId, object userState) {
            if ((this.GetAllFieldsInGroupOperationCompleted == null)) {
                this.GetAllFieldsInGroupOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAllFieldsInGroupOperationCompleted);
            }
            this.InvokeAsync("GetAllFieldsInGroup", new object[] {
                        fieldGroupId}, this.GetAllFieldsInGroupOperationCompleted, userState);
        }
        
        private void OnGetAllFieldsInGroupOperationCompleted(object arg) {
            if ((this.GetAllFieldsInGroupCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAllFieldsInGroupCompleted(this, new GetAllFieldsInGroupCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.example/GetPortByType", RequestNamespace="http://ROL.CaltaFen.example", ResponseNamespace="http://ROL.CaltaFen.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetPortByType(string portType) {
            object[] results = this.Invoke("GetPortByType", new object[] {
                        portType});
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult BeginGetPortByType(string portType, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetPortByType", new object[] {
                        portType}, callback, asyncState);
        }
        
        public string EndGetPortByType(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        public void GetPortByTypeAsync(string portType) {
            this.GetPortByTypeAsync(portType, null);
        }
        
        public void GetPortByTypeAsync(string portType, object userState) {
            if ((this.GetPortByTypeOperationCompleted == null)) {
                this.GetPortByTypeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPortByTypeOperationCompleted);
            }
            this.InvokeAsync("GetPortByType", new object[] {
                        portType}, this.GetPortByTypeOperationCompleted, userState);
        }
        
        private void OnGetPortByTypeOperationCompleted(object arg) {
            if ((this.GetPortByTypeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPortByTypeCompleted(this, new GetPortByTypeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.example/GetUpDateFileCount", RequestNamespace="http://ROL.CaltaFen.example", ResponseNamespace="http://ROL.CaltaFen.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetUpDateFileCount() {
            object[] results = this.Invoke("GetUpDateFileCount", new object[0]);
            return ((int)(results[0]));
        }
        
        public System.IAsyncResult BeginGetUpDateFileCount(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetUpDateFileCount", new object[0], callback, asyncState);
        }
        
        public int EndGetUpDateFileCount(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        public void GetUpDateFileCountAsync() {
            this.GetUpDateFileCountAsync(null);
        }
        
        public void GetUpDateFileCountAsync(object userState) {
            if ((this.GetUpDateFileCountOperationCompleted == null)) {
                this.GetUpDateFileCountOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetUpDateFileCountOperationCompleted);
            }
            this.InvokeAsync("GetUpDateFileCount", new object[0], this.GetUpDateFileCountOperationCompleted, userState);
        }
        
        private void OnGetUpDateFileCountOperationCompleted(object arg) {
            if ((this.GetUpDateFileCountCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetUpDateFileCountCompleted(this, new GetUpDateFileCountCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.example/QueryFieldDefines", RequestNamespace="http://ROL.CaltaFen.example", ResponseNamespace="http://ROL.CaltaFen.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FieldDefine[] QueryFieldDefines(ParamObject paramObject, int[] fieldIds) {
            object[] results = this.Invoke("QueryFieldDefines", new object[] {
                        paramObject,
                        fieldIds});
            return ((FieldDefine[])(results[0]));
        }
        
        public System.IAsyncResult BeginQueryFieldDefines(ParamObject paramObject, int[] fieldIds, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("QueryFieldDefines", new object[] {
                        paramObject,
                        fieldIds}, callback, asyncState);
        }
        
        public FieldDefine[] EndQueryFieldDefines(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((FieldDefine[])(results[0]));
        }
        
        public void QueryFieldDefinesAsync(ParamObject paramObject, int[] fieldIds) {
            this.QueryFieldDefinesAsync(paramObject, fieldIds, null);
        }
        
        public void QueryFieldDefinesAsync(ParamObject paramObject, int[] fieldIds, object userState) {
            if ((this.QueryFieldDefinesOperationCompleted == null)) {
                this.QueryFieldDefinesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnQueryFieldDefinesOperationCompleted);
            }
            this.InvokeAsync("QueryFieldDefines", new object[] {
                        paramObject,
                        fieldIds}, this.QueryFieldDefinesOperationCompleted, userState);
        }
        
        private void OnQueryFieldDefinesOperationCompleted(object arg) {
            if ((this.QueryFieldDefinesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.QueryFieldDefinesCompleted(this, new QueryFieldDefinesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.example/QueryFieldDefinesByTables", RequestNamespace="http://ROL.CaltaFen.example", ResponseNamespace="http://ROL.CaltaFen.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FieldDefine[] QueryFieldDefinesByTables(ParamObject paramObject, int[] tableIds) {
            object[] results = this.Invoke("QueryFieldDefinesByTables", new object[] {
                        paramObject,
                        tableIds});
            return ((FieldDefine[])(results[0]));
        }
        
        public System.IAsyncResult BeginQueryFieldDefinesByTables(ParamObject paramObject, int[] tableIds, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("QueryFieldDefinesByTables", new object[] {
                        paramObject,
                        tableIds}, callback, asyncState);
        }
        
        public FieldDefine[] EndQueryFieldDefinesByTables(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((FieldDefine[])(results[0]));
        }
        
        public void QueryFieldDefinesByTablesAsync(ParamObject paramObject, int[] tableIds) {
            this.QueryFieldDefinesByTablesAsync(paramObject, tableIds, null);
        }
        
        public void QueryFieldDefinesByTablesAsync(ParamObject paramObject, int[] tableIds, object userState) {
            if ((this.QueryFieldDefinesByTablesOperationCompleted == null)) {
                this.QueryFieldDefinesByTablesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnQueryFieldDefinesByTablesOperationCompleted);
            }
            this.InvokeAsync("QueryFieldDefinesByTables", new object[] {
                        paramObject,
                        tableIds}, this.QueryFieldDefinesByTablesOperationCompleted, userState);
        }
        
        private void OnQueryFieldDefinesByTablesOperationCompleted(object arg) {
            if ((this.QueryFieldDefinesByTablesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.QueryFieldDefinesByTablesCompleted(this, new QueryFieldDefinesByTablesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.example/QueryTableDefines", RequestNamespace="http://ROL.CaltaFen.example", ResponseNamespace="http://ROL.CaltaFen.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public TableDefine[] QueryTableDefines(ParamObject paramObject, int[] tableIds) {
            object[] results = this.Invoke("QueryTableDefines", new object[] {
                        paramObject,
                        tableIds});
            return ((TableDefine[])(results[0]));
        }
        
        public System.IAsyncResult BeginQueryTableDefines(ParamObject paramObject, int[] tableIds, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("QueryTableDefines", new object[] {
                        paramObject,
                        tableIds}, callback, asyncState);
        }
        
        public TableDefine[] EndQueryTableDefines(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((TableDefine[])(results[0]));
        }
        
        public void QueryTableDefinesAsync(ParamObject paramObject, int[] tableIds) {
            this.QueryTableDefinesAsync(paramObject, tableIds, null);
        }
        
        public void QueryTableDefinesAsync(ParamObject paramObject, int[] tableIds, object userState) {
            if ((this.QueryTableDefinesOperationCompleted == null)) {
                this.QueryTableDefinesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnQueryTableDefinesOperationCompleted);
            }
            this.InvokeAsync("QueryTableDefines", new object[] {
                        paramObject,
                        tableIds}, this.QueryTableDefinesOperationCompleted, userState);
        }
        
        private void OnQueryTableDefinesOperationCompleted(object arg) {
            if ((this.QueryTableDefinesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.QueryTableDefinesCompleted(this, new QueryTableDefinesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.example/GetAllTableDefinesByTableKind", RequestNamespace="http://ROL.CaltaFen.example", ResponseNamespace="http://ROL.CaltaFen.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public TableDefine[] GetAllTableDefinesByTableKind(int tableKind) {
            object[] results = this.Invoke("GetAllTableDefinesByTableKind", new object[] {
                        tableKind});
            return ((TableDefine[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetAllTableDefinesByTableKind(int tableKind, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetAllTableDefinesByTableKind", new object[] {
                        tableKind}, callback, asyncState);
        }
        
        public TableDefine[] EndGetAllTableDefinesByTableKind(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((TableDefine[])(results[0]));
        }
        
        public void GetAllTableDefinesByTableKindAsync(int tableKind) {
            this.GetAllTableDefinesByTableKindAsync(tableKind, null);
        }
        
        public void GetAllTableDefinesByTableKindAsync(int tableKind, object userState) {
            if ((this.GetAllTableDefinesByTableKindOperationCompleted == null)) {
                this.GetAllTableDefinesByTableKindOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAllTableDefinesByTableKindOperationCompleted);
            }
            this.InvokeAsync("GetAllTableDefinesByTableKind", new object[] {
                        tableKind}, this.GetAllTableDefinesByTableKindOperationCompleted, userState);
        }
        
        private void OnGetAllTableDefinesByTableKindOperationCompleted(object arg) {
            if ((this.GetAllTableDefinesByTableKindCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAllTableDefinesByTableKindCompleted(this, new GetAllTableDefinesByTableKindCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
    }
}
