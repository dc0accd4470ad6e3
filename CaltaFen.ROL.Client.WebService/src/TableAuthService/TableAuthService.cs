namespace CaltaFen.ROL.Client.Webservice.TableAuthService {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="TableAuthServiceSoap", Namespace="http://ROL.CaltaFen.com.cn")]
    public class TableAuthService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback CreateTableAuthDefineOperationCompleted;
        
        private System.Threading.SendOrPostCallback InsertTableAuthDefineOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateTableAuthDefineOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteTableAuthDefineOperationCompleted;
        
        private System.Threading.SendOrPostCallback QueryTableAuthDefineByIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback CreateTableAuthDefinesOperationCompleted;
        
        private System.Threading.SendOrPostCallback InsertTableAuthDefinesOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateTableAuthDefinesOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteTableAuthDefinesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAllTableAuthDefinesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetTableAuthDefinesByIdsOperationCompleted;
        
        /// <remarks/>
        public TableAuthService() {
            string urlSetting = System.Configuration.ConfigurationManager.AppSettings["TableAuthServiceUrl"];
            if ((urlSetting != null)) {
                this.Url = urlSetting;
            }
            else {
                this.Url = "http://localhost:6667/webservice/TableAuthService.asmx";
            }
        }
        
        /// <remarks/>
        public event CreateTableAuthDefineCompletedEventHandler CreateTableAuthDefineCompleted;
        
        /// <remarks/>
        public event InsertTableAuthDefineCompletedEventHandler InsertTableAuthDefineCompleted;
        
        /// <remarks/>
        public event UpdateTableAuthDefineCompletedEventHandler UpdateTableAuthDefineCompleted;
        
        /// <remarks/>
        public event DeleteTableAuthDefineCompletedEventHandler DeleteTableAuthDefineCompleted;
        
        /// <remarks/>
        public event QueryTableAuthDefineByIdCompletedEventHandler QueryTableAuthDefineByIdCompleted;
        
        /// <remarks/>
        public event CreateTableAuthDefinesCompletedEventHandler CreateTableAuthDefinesCompleted;
        
        /// <remarks/>
        public event InsertTableAuthDefinesCompletedEventHandler InsertTableAuthDefinesCompleted;
        
        /// <remarks/>
        public event UpdateTableAuthDefinesCompletedEventHandler UpdateTableAuthDefinesCompleted;
        
        /// <remarks/>
        public event DeleteTableAuthDefinesCompletedEventHandler DeleteTableAuthDefinesCompleted;
        
        /// <remarks/>
        public event GetAllTableAuthDefinesCompletedEventHandler GetAllTableAuthDefinesCompleted;
        
        /// <remarks/>
        public event GetTableAuthDefinesByIdsCompletedEventHandler GetTableAuthDefinesByIdsCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/CreateTableAuthDefine", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public TableAuthorityDefine CreateTableAuthDefine(ParamObject paramObject) {
            object[] results = this.Invoke("CreateTableAuthDefine", new object[] {
                        paramObject});
            return ((TableAuthorityDefine)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginCreateTableAuthDefine(ParamObject paramObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CreateTableAuthDefine", new object[] {
                        paramObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public TableAuthorityDefine EndCreateTableAuthDefine(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((TableAuthorityDefine)(results[0]));
        }
        
        /// <remarks/>
        public void CreateTableAuthDefineAsync(ParamObject paramObject) {
            this.CreateTableAuthDefineAsync(paramObject, null);
        }
        
        /// <remarks/>
        public void CreateTableAuthDefineAsync(ParamObject paramObject, object userState) {
            if ((this.CreateTableAuthDefineOperationCompleted == null)) {
                this.CreateTableAuthDefineOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreateTableAuthDefineOperationCompleted);
            }
            this.InvokeAsync("CreateTableAuthDefine", new object[] {
                        paramObject}, this.CreateTableAuthDefineOperationCompleted, userState);
        }
        
        private void OnCreateTableAuthDefineOperationCompleted(object arg) {
            if ((this.CreateTableAuthDefineCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CreateTableAuthDefineCompleted(this, new CreateTableAuthDefineCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/InsertTableAuthDefine", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ReturnObject InsertTableAuthDefine(ParamObject paramObject, TableAuthorityDefine tableAuthDefine) {
            object[] results = this.Invoke("InsertTableAuthDefine", new object[] {
                        paramObject,
                        tableAuthDefine});
            return ((ReturnObject)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginInsertTableAuthDefine(ParamObject paramObject, TableAuthorityDefine tableAuthDefine, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("InsertTableAuthDefine", new object[] {
                        paramObject,
                        tableAuthDefine}, callback, asyncState);
        }
        
        /// <remarks/>
        public ReturnObject EndInsertTableAuthDefine(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ReturnObject)(results[0]));
        }
        
        /// <remarks/>
        public void InsertTableAuthDefineAsync(ParamObject paramObject, TableAuthorityDefine tableAuthDefine) {
            this.InsertTableAuthDefineAsync(paramObject, tableAuthDefine, null);
        }
        
        /// <remarks/>
        public void InsertTableAuthDefineAsync(ParamObject paramObject, TableAuthorityDefine tableAuthDefine, object userState) {
            if ((this.InsertTableAuthDefineOperationCompleted == null)) {
                this.InsertTableAuthDefineOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInsertTableAuthDefineOperationCompleted);
            }
            this.InvokeAsync("InsertTableAuthDefine", new object[] {
                        paramObject,
                        tableAuthDefine}, this.InsertTableAuthDefineOperationCompleted, userState);
        }
        
        private void OnInsertTableAuthDefineOperationCompleted(object arg) {
            if ((this.InsertTableAuthDefineCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.InsertTableAuthDefineCompleted(this, new InsertTableAuthDefineCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/UpdateTableAuthDefine", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ReturnObject UpdateTableAuthDefine(ParamObject paramObject, TableAuthorityDefine tableAuthDefine) {
            object[] results = this.Invoke("UpdateTableAuthDefine", new object[] {
                        paramObject,
                        tableAuthDefine});
            return ((ReturnObject)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginUpdateTableAuthDefine(ParamObject paramObject, TableAuthorityDefine tableAuthDefine, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UpdateTableAuthDefine", new object[] {
                        paramObject,
                        tableAuthDefine}, callback, asyncState);
        }
        
        /// <remarks/>
        public ReturnObject EndUpdateTableAuthDefine(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ReturnObject)(results[0]));
        }
        
        /// <remarks/>
        public void UpdateTableAuthDefineAsync(ParamObject paramObject, TableAuthorityDefine tableAuthDefine) {
            this.UpdateTableAuthDefineAsync(paramObject, tableAuthDefine, null);
        }
        
        /// <remarks/>
        public void UpdateTableAuthDefineAsync(ParamObject paramObject, TableAuthorityDefine tableAuthDefine, object userState) {
            if ((this.UpdateTableAuthDefineOperationCompleted == null)) {
                this.UpdateTableAuthDefineOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateTableAuthDefineOperationCompleted);
            }
            this.InvokeAsync("UpdateTableAuthDefine", new object[] {
                        paramObject,
                        tableAuthDefine}, this.UpdateTableAuthDefineOperationCompleted, userState);
        }
        
        private void OnUpdateTableAuthDefineOperationCompleted(object arg) {
            if ((this.UpdateTableAuthDefineCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateTableAuthDefineCompleted(this, new UpdateTableAuthDefineCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/DeleteTableAuthDefine", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ReturnObject DeleteTableAuthDefine(ParamObject paramObject, int tableAuthDefineId) {
            object[] results = this.Invoke("DeleteTableAuthDefine", new object[] {
                        paramObject,
                        tableAuthDefineId});
            return ((ReturnObject)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginDeleteTableAuthDefine(ParamObject paramObject, int tableAuthDefineId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DeleteTableAuthDefine", new object[] {
                        paramObject,
                        tableAuthDefineId}, callback, asyncState);
        }
        
        /// <remarks/>
        public ReturnObject EndDeleteTableAuthDefine(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ReturnObject)(results[0]));
        }
        
        /// <remarks/>
        public void DeleteTableAuthDefineAsync(ParamObject paramObject, int tableAuthDefineId) {
            this.DeleteTableAuthDefineAsync(paramObject, tableAuthDefineId, null);
        }
        
        /// <remarks/>
        public void DeleteTableAuthDefineAsync(ParamObject paramObject, int tableAuthDefineId, object userState) {
            if ((this.DeleteTableAuthDefineOperationCompleted == null)) {
                this.DeleteTableAuthDefineOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteTableAuthDefineOperationCompleted);
            }
            this.InvokeAsync("DeleteTableAuthDefine", new object[] {
                        paramObject,
                        tableAuthDefineId}, this.DeleteTableAuthDefineOperationCompleted, userState);
        }
        
        private void OnDeleteTableAuthDefineOperationCompleted(object arg) {
            if ((this.DeleteTableAuthDefineCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteTableAuthDefineCompleted(this, new DeleteTableAuthDefineCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/QueryTableAuthDefineById", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public TableAuthorityDefine QueryTableAuthDefineById(ParamObject paramObject, int tableAuthDefineId) {
            object[] results = this.Invoke("QueryTableAuthDefineById", new object[] {
                        paramObject,
                        tableAuthDefineId});
            return ((TableAuthorityDefine)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginQueryTableAuthDefineById(ParamObject paramObject, int tableAuthDefineId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("QueryTableAuthDefineById", new object[] {
                        paramObject,
                        tableAuthDefineId}, callback, asyncState);
        }
        
        /// <remarks/>
        public TableAuthorityDefine EndQueryTableAuthDefineById(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((TableAuthorityDefine)(results[0]));
        }
        
        /// <remarks/>
        public void QueryTableAuthDefineByIdAsync(ParamObject paramObject, int tableAuthDefineId) {
            this.QueryTableAuthDefineByIdAsync(paramObject, tableAuthDefineId, null);
        }
        
        /// <remarks/>
        public void QueryTableAuthDefineByIdAsync(ParamObject paramObject, int tableAuthDefineId, object userState) {
            if ((this.QueryTableAuthDefineByIdOperationCompleted == null)) {
                this.QueryTableAuthDefineByIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OnQueryTableAuthDefineByIdOperationCompleted);
            }
            this.InvokeAsync("QueryTableAuthDefineById", new object[] {
                        paramObject,
                        tableAuthDefineId}, this.QueryTableAuthDefineByIdOperationCompleted, userState);
        }
        
        private void OnQueryTableAuthDefineByIdOperationCompleted(object arg) {
            if ((this.QueryTableAuthDefineByIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.QueryTableAuthDefineByIdCompleted(this, new QueryTableAuthDefineByIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/CreateTableAuthDefines", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public TableAuthorityDefine[] CreateTableAuthDefines(ParamObject paramObject, int count) {
            object[] results = this.Invoke("CreateTableAuthDefines", new object[] {
                        paramObject,
                        count});
            return ((TableAuthorityDefine[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginCreateTableAuthDefines(ParamObject paramObject, int count, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CreateTableAuthDefines", new object[] {
                        paramObject,
                        count}, callback, asyncState);
        }
        
        /// <remarks/>
        public TableAuthorityDefine[] EndCreateTableAuthDefines(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((TableAuthorityDefine[])(results[0]));
        }
        
        /// <remarks/>
        public void CreateTableAuthDefinesAsync(ParamObject paramObject, int count) {
            this.CreateTableAuthDefinesAsync(paramObject, count, null);
        }
        
        /// <remarks/>
        public void CreateTableAuthDefinesAsync(ParamObject paramObject, int count, object userState) {
            if ((this.CreateTableAuthDefinesOperationCompleted == null)) {
                this.CreateTableAuthDefinesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreateTableAuthDefinesOperationCompleted);
            }
            this.InvokeAsync("CreateTableAuthDefines", new object[] {
                        paramObject,
                        count}, this.CreateTableAuthDefinesOperationCompleted, userState);
        }
        
        private void OnCreateTableAuthDefinesOperationCompleted(object arg) {
            if ((this.CreateTableAuthDefinesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CreateTableAuthDefinesCompleted(this, new CreateTableAuthDefinesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/InsertTableAuthDefines", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ReturnObject InsertTableAuthDefines(ParamObject paramObject, TableAuthorityDefine[] tableAuthDefines) {
            object[] results = this.Invoke("InsertTableAuthDefines", new object[] {
                        paramObject,
                        tableAuthDefines});
            return ((ReturnObject)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginInsertTableAuthDefines(ParamObject paramObject, TableAuthorityDefine[] tableAuthDefines, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("InsertTableAuthDefines", new object[] {
                        paramObject,
                        tableAuthDefines}, callback, asyncState);
        }
        
        /// <remarks/>
        public ReturnObject EndInsertTableAuthDefines(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ReturnObject)(results[0]));
        }
        
        /// <remarks/>
        public void InsertTableAuthDefinesAsync(ParamObject paramObject, TableAuthorityDefine[] tableAuthDefines) {
            this.InsertTableAuthDefinesAsync(paramObject, tableAuthDefines, null);
        }
        
        /// <remarks/>
        public void InsertTableAuthDefinesAsync(ParamObject paramObject, TableAuthorityDefine[] tableAuthDefines, object userState) {
            if ((this.InsertTableAuthDefinesOperationCompleted == null)) {
                this.InsertTableAuthDefinesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInsertTableAuthDefinesOperationCompleted);
            }
            this.InvokeAsync("InsertTableAuthDefines", new object[] {
                        paramObject,
                        tableAuthDefines}, this.InsertTableAuthDefinesOperationCompleted, userState);
        }
        
        private void OnInsertTableAuthDefinesOperationCompleted(object arg) {
            if ((this.InsertTableAuthDefinesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.InsertTableAuthDefinesCompleted(this, new InsertTableAuthDefinesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/UpdateTableAuthDefines", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ReturnObject UpdateTableAuthDefines(ParamObject paramObject, TableAuthorityDefine[] tableAuthDefines) {
            object[] results = this.Invoke("UpdateTableAuthDefines", new object[] {
                        paramObject,
                        tableAuthDefines});
            return ((ReturnObject)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginUpdateTableAuthDefines(ParamObject paramObject, TableAuthorityDefine[] tableAuthDefines, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UpdateTableAuthDefines", new object[] {
                        paramObject,
                        tableAuthDefines}, callback, asyncState);
        }
        
        /// <remarks/>
        public ReturnObject EndUpdateTableAuthDefines(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ReturnObject)(results[0]));
        }
        
        /// <remarks/>
        public void UpdateTableAuthDefinesAsync(ParamObject paramObject, TableAuthorityDefine[] tableAuthDefines) {
            this.UpdateTableAuthDefinesAsync(paramObject, tableAuthDefines, null);
        }
        
        /// <remarks/>
        public void UpdateTableAuthDefinesAsync(ParamObject paramObject, TableAuthorityDefine[] tableAuthDefines, object userState) {
            if ((this.UpdateTableAuthDefinesOperationCompleted == null)) {
                this.UpdateTableAuthDefinesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateTableAuthDefinesOperationCompleted);
            }
            this.InvokeAsync("UpdateTableAuthDefines", new object[] {
                        paramObject,
                        tableAuthDefines}, this.UpdateTableAuthDefinesOperationCompleted, userState);
        }
        
        private void OnUpdateTableAuthDefinesOperationCompleted(object arg) {
            if ((this.UpdateTableAuthDefinesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateTableAuthDefinesCompleted(this, new UpdateTableAuthDefinesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/DeleteTableAuthDefines", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ReturnObject DeleteTableAuthDefines(ParamObject paramObject, int[] tableAuthDefineIds) {
            object[] results = this.Invoke("DeleteTableAuthDefines", new object[] {
                        paramObject,
                        tableAuthDefineIds});
            return ((ReturnObject)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginDeleteTableAuthDefines(ParamObject paramObject, int[] tableAuthDefineIds, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DeleteTableAuthDefines", new object[] {
                        paramObject,
                        tableAuthDefineIds}, callback, asyncState);
        }
        
        /// <remarks/>
        public ReturnObject EndDeleteTableAuthDefines(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ReturnObject)(results[0]));
        }
        
        /// <remarks/>
        public void DeleteTableAuthDefinesAsync(ParamObject paramObject, int[] tableAuthDefineIds) {
            this.DeleteTableAuthDefinesAsync(paramObject, tableAuthDefineIds, null);
        }
        
        /// <remarks/>
        public void DeleteTableAuthDefinesAsync(ParamObject paramObject, int[] tableAuthDefineIds, object userState) {
            if ((this.DeleteTableAuthDefinesOperationCompleted == null)) {
                this.DeleteTableAuthDefinesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteTableAuthDefinesOperationCompleted);
            }
            this.InvokeAsync("DeleteTableAuthDefines", new object[] {
                        paramObject,
                        tableAuthDefineIds}, this.DeleteTableAuthDefinesOperationCompleted, userState);
        }
        
        private void OnDeleteTableAuthDefinesOperationCompleted(object arg) {
            if ((this.DeleteTableAuthDefinesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteTableAuthDefinesCompleted(this, new DeleteTableAuthDefinesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/GetAllTableAuthDefines", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public TableAuthorityDefine[] GetAllTableAuthDefines(ParamObject paramObject) {
            object[] results = this.Invoke("GetAllTableAuthDefines", new object[] {
                        paramObject});
            return ((TableAuthorityDefine[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetAllTableAuthDefines(ParamObject paramObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetAllTableAuthDefines", new object[] {
                        paramObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public TableAuthorityDefine[] EndGetAllTableAuthDefines(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((TableAuthorityDefine[])(results[0]));
        }
        
        /// <remarks/>
        public void GetAllTableAuthDefinesAsync(ParamObject paramObject) {
            this.GetAllTableAuthDefinesAsync(paramObject, null);
        }
        
        /// <remarks/>
        public void GetAllTableAuthDefinesAsync(ParamObject paramObject, object userState) {
            if ((this.GetAllTableAuthDefinesOperationCompleted == null)) {
                this.GetAllTableAuthDefinesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAllTableAuthDefinesOperationCompleted);
            }
            this.InvokeAsync("GetAllTableAuthDefines", new object[] {
                        paramObject}, this.GetAllTableAuthDefinesOperationCompleted, userState);
        }
        
        private void OnGetAllTableAuthDefinesOperationCompleted(object arg) {
            if ((this.GetAllTableAuthDefinesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAllTableAuthDefinesCompleted(this, new GetAllTableAuthDefinesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/GetTableAuthDefinesByIds", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public TableAuthorityDefine[] GetTableAuthDefinesByIds(ParamObject paramObject, int[] tableAuthDefineIds) {
            object[] results = this.Invoke("GetTableAuthDefinesByIds", new object[] {
                        paramObject,
                        tableAuthDefineIds});
            return ((TableAuthorityDefine[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetTableAuthDefinesByIds(ParamObject paramObject, int[] tableAuthDefineIds, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetTableAuthDefinesByIds", new object[] {
                        paramObject,
                        tableAuthDefineIds}, callback, asyncState);
        }
        
        /// <remarks/>
        public TableAuthorityDefine[] EndGetTableAuthDefinesByIds(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((TableAuthorityDefine[])(results[0]));
        }
        
        /// <remarks/>
        public void GetTableAuthDefinesByIdsAsync(ParamObject paramObject, int[] tableAuthDefineIds) {
            this.GetTableAuthDefinesByIdsAsync(paramObject, tableAuthDefineIds, null);
        }
        
        /// <remarks/>
        public void GetTableAuthDefinesByIdsAsync(ParamObject paramObject, int[] tableAuthDefineIds, object userState) {
            if ((this.GetTableAuthDefinesByIdsOperationCompleted == null)) {
                this.GetTableAuthDefinesByIdsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetTableAuthDefinesByIdsOperationCompleted);
            }
            this.InvokeAsync("GetTableAuthDefinesByIds", new object[] {
                        paramObject,
                        tableAuthDefineIds}, this.GetTableAuthDefinesByIdsOperationCompleted, userState);
        }
        
        private void OnGetTableAuthDefinesByIdsOperationCompleted(object arg) {
            if ((this.GetTableAuthDefinesByIdsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetTableAuthDefinesByIdsCompleted(this, new GetTableAuthDefinesByIdsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
    }
}
