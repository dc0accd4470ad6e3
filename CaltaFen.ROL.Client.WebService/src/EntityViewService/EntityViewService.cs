namespace CaltaFen.ROL.Client.Webservice.EntityViewService {
    using System;
    using System.Xml.Serialization;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="EntityViewServiceSoap", Namespace="http://ROL.CaltaFen.com.cn")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BaseDefine))]
    public class EntityViewService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback CreateEntityViewOperationCompleted;
        private System.Threading.SendOrPostCallback InsertEntityViewOperationCompleted;
        private System.Threading.SendOrPostCallback UpdateEntityViewOperationCompleted;
        private System.Threading.SendOrPostCallback DeleteEntityViewOperationCompleted;
        private System.Threading.SendOrPostCallback QueryEntityViewByIdOperationCompleted;
        private System.Threading.SendOrPostCallback GetAllEntityViewOperationCompleted;
        private System.Threading.SendOrPostCallback GetEntityViewByTableOperationCompleted;
        private System.Threading.SendOrPostCallback GetEntityViewByTaskDefineOperationCompleted;
        private System.Threading.SendOrPostCallback GetPeriodViewDefineByTaskDefineOperationCompleted;
        private System.Threading.SendOrPostCallback InsertEntityViewDefinesOperationCompleted;
        private System.Threading.SendOrPostCallback UpdateEntityViewDefinesOperationCompleted;
        private System.Threading.SendOrPostCallback DeleteEntityViewDefinesOperationCompleted;
        private System.Threading.SendOrPostCallback CreateDataRegionDefinesOperationCompleted;
        private System.Threading.SendOrPostCallback GetEntityViewsByTableOperationCompleted;
        /// <remarks/>
        public event CreateEntityViewCompletedEventHandler CreateEntityViewCompleted;
        
        /// <remarks/>
        public event InsertEntityViewCompletedEventHandler InsertEntityViewCompleted;
        
        /// <remarks/>
        public event UpdateEntityViewCompletedEventHandler UpdateEntityViewCompleted;
        
        /// <remarks/>
        public event DeleteEntityViewCompletedEventHandler DeleteEntityViewCompleted;
        
        /// <remarks/>
        public event QueryEntityViewByIdCompletedEventHandler QueryEntityViewByIdCompleted;
        
        /// <remarks/>
        public event GetAllEntityViewCompletedEventHandler GetAllEntityViewCompleted;
        
        /// <remarks/>
        public event GetEntityViewByTableCompletedEventHandler GetEntityViewByTableCompleted;
        
        /// <remarks/>
        public event GetEntityViewByTaskDefineCompletedEventHandler GetEntityViewByTaskDefineCompleted;
        
        /// <remarks/>
        public event GetPeriodViewDefineByTaskDefineCompletedEventHandler GetPeriodViewDefineByTaskDefineCompleted;
        
        /// <remarks/>
        public event InsertEntityViewDefinesCompletedEventHandler InsertEntityViewDefinesCompleted;
        
        /// <remarks/>
        public event UpdateEntityViewDefinesCompletedEventHandler UpdateEntityViewDefinesCompleted;
        
        /// <remarks/>
        public event DeleteEntityViewDefinesCompletedEventHandler DeleteEntityViewDefinesCompleted;
        
        /// <remarks/>
        public event CreateDataRegionDefinesCompletedEventHandler CreateDataRegionDefinesCompleted;
        
        /// <remarks/>
        public event GetEntityViewsByTableCompletedEventHandler GetEntityViewsByTableCompleted;
        
        /// <remarks/>
        public EntityViewService() {
            string urlSetting = System.Configuration.ConfigurationManager.AppSettings["EntityViewServiceUrl"];
            if ((urlSetting != null)) {
                this.Url = urlSetting;
            }
            else {
                this.Url = "http://localhost:6667/webservice/EntityViewService.asmx";
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/CreateEntityView", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public EntityViewDefine CreateEntityView() {
            object[] results = this.Invoke("CreateEntityView", new object[0]);
            return ((EntityViewDefine)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginCreateEntityView(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CreateEntityView", new object[0], callback, asyncState);
        }
        
        /// <remarks/>
        public EntityViewDefine EndCreateEntityView(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((EntityViewDefine)(results[0]));
        }
        
        /// <remarks/>
        public void CreateEntityViewAsync() {
            this.CreateEntityViewAsync(null);
        }
        
        /// <remarks/>
        public void CreateEntityViewAsync(object userState) {
            if ((this.CreateEntityViewOperationCompleted == null)) {
                this.CreateEntityViewOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreateEntityViewOperationCompleted);
            }
            this.InvokeAsync("CreateEntityView", new object[0], this.CreateEntityViewOperationCompleted, userState);
        }
        
        private void OnCreateEntityViewOperationCompleted(object arg) {
            if ((this.CreateEntityViewCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CreateEntityViewCompleted(this, new CreateEntityViewCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/InsertEntityView", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ReturnObject InsertEntityView(EntityViewDefine entityView) {
            object[] results = this.Invoke("InsertEntityView", new object[] {
                        entityView});
            return ((ReturnObject)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginInsertEntityView(EntityViewDefine entityView, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("InsertEntityView", new object[] {
                        entityView}, callback, asyncState);
        }
        
        /// <remarks/>
        public ReturnObject EndInsertEntityView(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ReturnObject)(results[0]));
        }
        
        /// <remarks/>
        public void InsertEntityViewAsync(EntityViewDefine entityView) {
            this.InsertEntityViewAsync(entityView, null);
        }
        
        /// <remarks/>
        public void InsertEntityViewAsync(EntityViewDefine entityView, object userState) {
            if ((this.InsertEntityViewOperationCompleted == null)) {
                this.InsertEntityViewOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInsertEntityViewOperationCompleted);
            }
            this.InvokeAsync("InsertEntityView", new object[] {
                        entityView}, this.InsertEntityViewOperationCompleted, userState);
        }
        
        private void OnInsertEntityViewOperationCompleted(object arg) {
            if ((this.InsertEntityViewCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.InsertEntityViewCompleted(this, new InsertEntityViewCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/UpdateEntityView", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ReturnObject UpdateEntityView(EntityViewDefine entityView) {
            object[] results = this.Invoke("UpdateEntityView", new object[] {
                        entityView});
            return ((ReturnObject)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginUpdateEntityView(EntityViewDefine entityView, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UpdateEntityView", new object[] {
                        entityView}, callback, asyncState);
        }
        
        /// <remarks/>
        public ReturnObject EndUpdateEntityView(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ReturnObject)(results[0]));
        }
        
        /// <remarks/>
        public void UpdateEntityViewAsync(EntityViewDefine entityView) {
            this.UpdateEntityViewAsync(entityView, null);
        }
        
        /// <remarks/>
        public void UpdateEntityViewAsync(EntityViewDefine entityView, object userState) {
            if ((this.UpdateEntityViewOperationCompleted == null)) {
                this.UpdateEntityViewOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateEntityViewOperationCompleted);
            }
            this.InvokeAsync("UpdateEntityView", new object[] {
                        entityView}, this.UpdateEntityViewOperationCompleted, userState);
        }
        
        private void OnUpdateEntityViewOperationCompleted(object arg) {
            if ((this.UpdateEntityViewCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateEntityViewCompleted(this, new UpdateEntityViewCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/DeleteEntityView", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ReturnObject DeleteEntityView(int entityViewId) {
            object[] results = this.Invoke("DeleteEntityView", new object[] {
                        entityViewId});
            return ((ReturnObject)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginDeleteEntityView(int entityViewId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DeleteEntityView", new object[] {
                        entityViewId}, callback, asyncState);
        }
        
        /// <remarks/>
        public ReturnObject EndDeleteEntityView(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ReturnObject)(results[0]));
        }
        
        /// <remarks/>
        public void DeleteEntityViewAsync(int entityViewId) {
            this.DeleteEntityViewAsync(entityViewId, null);
        }
        
        /// <remarks/>
        public void DeleteEntityViewAsync(int entityViewId, object userState) {
            if ((this.DeleteEntityViewOperationCompleted == null)) {
                this.DeleteEntityViewOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteEntityViewOperationCompleted);
            }
            this.InvokeAsync("DeleteEntityView", new object[] {
                        entityViewId}, this.DeleteEntityViewOperationCompleted, userState);
        }
        
        private void OnDeleteEntityViewOperationCompleted(object arg) {
            if ((this.DeleteEntityViewCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteEntityViewCompleted(this, new DeleteEntityViewCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/QueryEntityViewById", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public EntityViewDefine QueryEntityViewById(int entityViewId) {
            object[] results = this.Invoke("QueryEntityViewById", new object[] {
                        entityViewId});
            return ((EntityViewDefine)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginQueryEntityViewById(int entityViewId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("QueryEntityViewById", new object[] {
                        entityViewId}, callback, asyncState);
        }
        
        /// <remarks/>
        public EntityViewDefine EndQueryEntityViewById(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((EntityViewDefine)(results[0]));
        }
        
        /// <remarks/>
        public void QueryEntityViewByIdAsync(int entityViewId) {
            this.QueryEntityViewByIdAsync(entityViewId, null);
        }
        
        /// <remarks/>
        public void QueryEntityViewByIdAsync(int entityViewId, object userState) {
            if ((this.QueryEntityViewByIdOperationCompleted == null)) {
                this.QueryEntityViewByIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OnQueryEntityViewByIdOperationCompleted);
            }
            this.InvokeAsync("QueryEntityViewById", new object[] {
                        entityViewId}, this.QueryEntityViewByIdOperationCompleted, userState);
        }
        
        private void OnQueryEntityViewByIdOperationCompleted(object arg) {
            if ((this.QueryEntityViewByIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.QueryEntityViewByIdCompleted(this, new QueryEntityViewByIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/GetAllEntityView", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public EntityViewDefine[] GetAllEntityView() {
            object[] results = this.Invoke("GetAllEntityView", new object[0]);
            return ((EntityViewDefine[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetAllEntityView(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetAllEntityView", new object[0], callback, asyncState);
        }
        
        /// <remarks/>
        public EntityViewDefine[] EndGetAllEntityView(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((EntityViewDefine[])(results[0]));
        }
        
        /// <remarks/>
        public void GetAllEntityViewAsync() {
            this.GetAllEntityViewAsync(null);
        }
        
        /// <remarks/>
        public void GetAllEntityViewAsync(object userState) {
            if ((this.GetAllEntityViewOperationCompleted == null)) {
                this.GetAllEntityViewOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAllEntityViewOperationCompleted);
            }
            this.InvokeAsync("GetAllEntityView", new object[0], this.GetAllEntityViewOperationCompleted, userState);
        }
        
        private void OnGetAllEntityViewOperationCompleted(object arg) {
            if ((this.GetAllEntityViewCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAllEntityViewCompleted(this, new GetAllEntityViewCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/GetEntityViewByTable", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public EntityViewDefine[] GetEntityViewByTable(int tableId) {
            object[] results = this.Invoke("GetEntityViewByTable", new object[] {
                        tableId});
            return ((EntityViewDefine[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetEntityViewByTable(int tableId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetEntityViewByTable", new object[] {
                        tableId}, callback, asyncState);
        }
        
        /// <remarks/>
        public EntityViewDefine[] EndGetEntityViewByTable(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((EntityViewDefine[])(results[0]));
        }
        
        /// <remarks/>
        public void GetEntityViewByTableAsync(int tableId) {
            this.GetEntityViewByTableAsync(tableId, null);
        }
        
        /// <remarks/>
        public void GetEntityViewByTableAsync(int tableId, object userState) {
            if ((this.GetEntityViewByTableOperationCompleted == null)) {
                this.GetEntityViewByTableOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetEntityViewByTableOperationCompleted);
            }
            this.InvokeAsync("GetEntityViewByTable", new object[] {
                        tableId}, this.GetEntityViewByTableOperationCompleted, userState);
        }
        
        private void OnGetEntityViewByTableOperationCompleted(object arg) {
            if ((this.GetEntityViewByTableCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetEntityViewByTableCompleted(this, new GetEntityViewByTableCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/GetEntityViewByTaskDefine", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public EntityViewDefine GetEntityViewByTaskDefine(int taskId) {
            object[] results = this.Invoke("GetEntityViewByTaskDefine", new object[] {
                        taskId});
            return ((EntityViewDefine)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetEntityViewByTaskDefine(int taskId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetEntityViewByTaskDefine", new object[] {
                        taskId}, callback, asyncState);
        }
        
        /// <remarks/>
        public EntityViewDefine EndGetEntityViewByTaskDefine(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((EntityViewDefine)(results[0]));
        }
        
        /// <remarks/>
        public void GetEntityViewByTaskDefineAsync(int taskId) {
            this.GetEntityViewByTaskDefineAsync(taskId, null);
        }
        
        /// <remarks/>
        public void GetEntityViewByTaskDefineAsync(int taskId, object userState) {
            if ((this.GetEntityViewByTaskDefineOperationCompleted == null)) {
                this.GetEntityViewByTaskDefineOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetEntityViewByTaskDefineOperationCompleted);
            }
            this.InvokeAsync("GetEntityViewByTaskDefine", new object[] {
                        taskId}, this.GetEntityViewByTaskDefineOperationCompleted, userState);
        }
        
        private void OnGetEntityViewByTaskDefineOperationCompleted(object arg) {
            if ((this.GetEntityViewByTaskDefineCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetEntityViewByTaskDefineCompleted(this, new GetEntityViewByTaskDefineCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/GetPeriodViewDefineByTaskDefine", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public EntityViewDefine GetPeriodViewDefineByTaskDefine(int taskId) {
            object[] results = this.Invoke("GetPeriodViewDefineByTaskDefine", new object[] {
                        taskId});
            return ((EntityViewDefine)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetPeriodViewDefineByTaskDefine(int taskId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetPeriodViewDefineByTaskDefine", new object[] {
                        taskId}, callback, asyncState);
        }
        
        /// <remarks/>
        public EntityViewDefine EndGetPeriodViewDefineByTaskDefine(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((EntityViewDefine)(results[0]));
        }
        
        /// <remarks/>
        public void GetPeriodViewDefineByTaskDefineAsync(int taskId) {
            this.GetPeriodViewDefineByTaskDefineAsync(taskId, null);
        }
        
        /// <remarks/>
        public void GetPeriodViewDefineByTaskDefineAsync(int taskId, object userState) {
            if ((this.GetPeriodViewDefineByTaskDefineOperationCompleted == null)) {
                this.GetPeriodViewDefineByTaskDefineOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPeriodViewDefineByTaskDefineOperationCompleted);
            }
            this.InvokeAsync("GetPeriodViewDefineByTaskDefine", new object[] {
                        taskId}, this.GetPeriodViewDefineByTaskDefineOperationCompleted, userState);
        }
        
        private void OnGetPeriodViewDefineByTaskDefineOperationCompleted(object arg) {
            if ((this.GetPeriodViewDefineByTaskDefineCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPeriodViewDefineByTaskDefineCompleted(this, new GetPeriodViewDefineByTaskDefineCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/InsertEntityViewDefines", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ReturnObject InsertEntityViewDefines(EntityViewDefine[] entityViewDefines) {
            object[] results = this.Invoke("InsertEntityViewDefines", new object[] {
                        entityViewDefines});
            return ((ReturnObject)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginInsertEntityViewDefines(EntityViewDefine[] entityViewDefines, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("InsertEntityViewDefines", new object[] {
                        entityViewDefines}, callback, asyncState);
        }
        
        /// <remarks/>
        public ReturnObject EndInsertEntityViewDefines(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ReturnObject)(results[0]));
        }
        
        /// <remarks/>
        public void InsertEntityViewDefinesAsync(EntityViewDefine[] entityViewDefines) {
            this.InsertEntityViewDefinesAsync(entityViewDefines, null);
        }
        
        /// <remarks/>
        public void InsertEntityViewDefinesAsync(EntityViewDefine[] entityViewDefines, object userState) {
            if ((this.InsertEntityViewDefinesOperationCompleted == null)) {
                this.InsertEntityViewDefinesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInsertEntityViewDefinesOperationCompleted);
            }
            this.InvokeAsync("InsertEntityViewDefines", new object[] {
                        entityViewDefines}, this.InsertEntityViewDefinesOperationCompleted, userState);
        }
        
        private void OnInsertEntityViewDefinesOperationCompleted(object arg) {
            if ((this.InsertEntityViewDefinesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.InsertEntityViewDefinesCompleted(this, new InsertEntityViewDefinesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/UpdateEntityViewDefines", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ReturnObject UpdateEntityViewDefines(EntityViewDefine[] entityViewDefines) {
            object[] results = this.Invoke("UpdateEntityViewDefines", new object[] {
                        entityViewDefines});
            return ((ReturnObject)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginUpdateEntityViewDefines(EntityViewDefine[] entityViewDefines, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UpdateEntityViewDefines", new object[] {
                        entityViewDefines}, callback, asyncState);
        }
        
        /// <remarks/>
        public ReturnObject EndUpdateEntityViewDefines(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ReturnObject)(results[0]));
        }
        
        /// <remarks/>
        public void UpdateEntityViewDefinesAsync(EntityViewDefine[] entityViewDefines) {
            this.UpdateEntityViewDefinesAsync(entityViewDefines, null);
        }
        
        /// <remarks/>
        public void UpdateEntityViewDefinesAsync(EntityViewDefine[] entityViewDefines, object userState) {
            if ((this.UpdateEntityViewDefinesOperationCompleted == null)) {
                this.UpdateEntityViewDefinesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateEntityViewDefinesOperationCompleted);
            }
            this.InvokeAsync("UpdateEntityViewDefines", new object[] {
                        entityViewDefines}, this.UpdateEntityViewDefinesOperationCompleted, userState);
        }
        
        private void OnUpdateEntityViewDefinesOperationCompleted(object arg) {
            if ((this.UpdateEntityViewDefinesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateEntityViewDefinesCompleted(this, new UpdateEntityViewDefinesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/DeleteEntityViewDefines", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ReturnObject DeleteEntityViewDefines(int[] entityViewIds) {
            object[] results = this.Invoke("DeleteEntityViewDefines", new object[] {
                        entityViewIds});
            return ((ReturnObject)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginDeleteEntityViewDefines(int[] entityViewIds, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DeleteEntityViewDefines", new object[] {
                        entityViewIds}, callback, asyncState);
        }
        
        /// <remarks/>
        public ReturnObject EndDeleteEntityViewDefines(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ReturnObject)(results[0]));
        }
        
        /// <remarks/>
        public void DeleteEntityViewDefinesAsync(int[] entityViewIds) {
            this.DeleteEntityViewDefinesAsync(entityViewIds, null);
        }
        
        /// <remarks/>
        public void DeleteEntityViewDefinesAsync(int[] entityViewIds, object userState) {
            if ((this.DeleteEntityViewDefinesOperationCompleted == null)) {
                this.DeleteEntityViewDefinesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteEntityViewDefinesOperationCompleted);
            }
            this.InvokeAsync("DeleteEntityViewDefines", new object[] {
                        entityViewIds}, this.DeleteEntityViewDefinesOperationCompleted, userState);
        }
        
        private void OnDeleteEntityViewDefinesOperationCompleted(object arg) {
            if ((this.DeleteEntityViewDefinesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteEntityViewDefinesCompleted(this, new DeleteEntityViewDefinesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/CreateDataRegionDefines", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public EntityViewDefine[] CreateDataRegionDefines(int count) {
            object[] results = this.Invoke("CreateDataRegionDefines", new object[] {
                        count});
            return ((EntityViewDefine[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginCreateDataRegionDefines(int count, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CreateDataRegionDefines", new object[] {
                        count}, callback, asyncState);
        }
        
        /// <remarks/>
        public EntityViewDefine[] EndCreateDataRegionDefines(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((EntityViewDefine[])(results[0]));
        }
        
        /// <remarks/>
        public void CreateDataRegionDefinesAsync(int count) {
            this.CreateDataRegionDefinesAsync(count, null);
        }
        
        /// <remarks/>
        public void CreateDataRegionDefinesAsync(int count, object userState) {
            if ((this.CreateDataRegionDefinesOperationCompleted == null)) {
                this.CreateDataRegionDefinesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreateDataRegionDefinesOperationCompleted);
            }
            this.InvokeAsync("CreateDataRegionDefines", new object[] {
                        count}, this.CreateDataRegionDefinesOperationCompleted, userState);
        }
        
        private void OnCreateDataRegionDefinesOperationCompleted(object arg) {
            if ((this.CreateDataRegionDefinesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CreateDataRegionDefinesCompleted(this, new CreateDataRegionDefinesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/GetEntityViewsByTable", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public EntityViewDefine[] GetEntityViewsByTable(int[] tableIds) {
            object[] results = this.Invoke("GetEntityViewsByTable", new object[] {
                        tableIds});
            return ((EntityViewDefine[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetEntityViewsByTable(int[] tableIds, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetEntityViewsByTable", new object[] {
                        tableIds}, callback, asyncState);
        }
        
        /// <remarks/>
        public EntityViewDefine[] EndGetEntityViewsByTable(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((EntityViewDefine[])(results[0]));
        }
        
        /// <remarks/>
        public void GetEntityViewsByTableAsync(int[] tableIds) {
            this.GetEntityViewsByTableAsync(tableIds, null);
        }
        
        /// <remarks/>
        public void GetEntityViewsByTableAsync(int[] tableIds, object userState) {
            if ((this.GetEntityViewsByTableOperationCompleted == null)) {
                this.GetEntityViewsByTableOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetEntityViewsByTableOperationCompleted);
            }
            this.InvokeAsync("GetEntityViewsByTable", new object[] {
                        tableIds}, this.GetEntityViewsByTableOperationCompleted, userState);
        }
        
        private void OnGetEntityViewsByTableOperationCompleted(object arg) {
            if ((this.GetEntityViewsByTableCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetEntityViewsByTableCompleted(this, new GetEntityViewsByTableCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
    }
}
#pragma warning restore 1591
