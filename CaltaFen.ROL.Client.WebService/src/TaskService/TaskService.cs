#pragma warning disable 1591

namespace CaltaFen.ROL.Client.Webservice.TaskService {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="TaskServiceSoap", Namespace="http://services.example")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BaseDefine))]
    public class TaskService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback CreateTaskDefineOperationCompleted;
        
        private System.Threading.SendOrPostCallback InsertTaskDefineOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateTaskDefineOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateTaskDefineExOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteTaskDefineOperationCompleted;
        
        private System.Threading.SendOrPostCallback QueryTaskDefineByIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback QueryTaskDefineByCodeOperationCompleted;
        
        private System.Threading.SendOrPostCallback QueryTaskDefineByFilefixOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAllTaskDefinesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAllTaskPeriodDurDefinesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetTaskPeriodDurDefinesByTaskIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetTaskPeriodDurDefineOperationCompleted;
        
        private System.Threading.SendOrPostCallback DelTaskPeriodDurDefinesByTaskIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddTaskPeriodDurDefineOperationCompleted;
        
        private System.Threading.SendOrPostCallback DelTaskPeriodDurDefineOperationCompleted;
        
        private System.Threading.SendOrPostCallback DelTaskPeriodDurDefineByTaskNPeriodCodeOperationCompleted;
        
        private System.Threading.SendOrPostCallback InsertTaskPeriodDurDefinesOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateTaskPeriodDurDefineOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAllTaskExpandDefinesOperationCompleted;
        
        private System.Threading.SendOrPostCallback QueryTaskExpandDefineByTaskIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddTaskExpandDefineOperationCompleted;
        
        private System.Threading.SendOrPostCallback DelTaskExpandDefineOperationCompleted;
        
        private System.Threading.SendOrPostCallback DelTaskExpandDefineByTaskIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateTaskExpandDefineOperationCompleted;
        
        public TaskService() {
            string urlSetting = System.Configuration.ConfigurationManager.AppSettings["TaskServiceUrl"];
            if ((urlSetting != null)) {
                this.Url = urlSetting;
            }
            else {
                this.Url = "http://localhost:6668/webservice/Taskservice.asmx";
            }
        }
        
        public event CreateTaskDefineCompletedEventHandler CreateTaskDefineCompleted;
        
        public event InsertTaskDefineCompletedEventHandler InsertTaskDefineCompleted;
        
        public event UpdateTaskDefineCompletedEventHandler UpdateTaskDefineCompleted;
        
        public event UpdateTaskDefineExCompletedEventHandler UpdateTaskDefineExCompleted;
        
        public event DeleteTaskDefineCompletedEventHandler DeleteTaskDefineCompleted;
        
        public event QueryTaskDefineByIdCompletedEventHandler QueryTaskDefineByIdCompleted;
        
        public event QueryTaskDefineByCodeCompletedEventHandler QueryTaskDefineByCodeCompleted;
        
        public event QueryTaskDefineByFilefixCompletedEventHandler QueryTaskDefineByFilefixCompleted;
        
        public event GetAllTaskDefinesCompletedEventHandler GetAllTaskDefinesCompleted;
        
        public event GetAllTaskPeriodDurDefinesCompletedEventHandler GetAllTaskPeriodDurDefinesCompleted;
        
        public event GetTaskPeriodDurDefinesByTaskIdCompletedEventHandler GetTaskPeriodDurDefinesByTaskIdCompleted;
        
        public event GetTaskPeriodDurDefineCompletedEventHandler GetTaskPeriodDurDefineCompleted;
        
        public event DelTaskPeriodDurDefinesByTaskIdCompletedEventHandler DelTaskPeriodDurDefinesByTaskIdCompleted;
        
        public event AddTaskPeriodDurDefineCompletedEventHandler AddTaskPeriodDurDefineCompleted;
        
        public event DelTaskPeriodDurDefineCompletedEventHandler DelTaskPeriodDurDefineCompleted;
        
        public event DelTaskPeriodDurDefineByTaskNPeriodCodeCompletedEventHandler DelTaskPeriodDurDefineByTaskNPeriodCodeCompleted;
        
        public event InsertTaskPeriodDurDefinesCompletedEventHandler InsertTaskPeriodDurDefinesCompleted;
        
        public event UpdateTaskPeriodDurDefineCompletedEventHandler UpdateTaskPeriodDurDefineCompleted;
        
        public event GetAllTaskExpandDefinesCompletedEventHandler GetAllTaskExpandDefinesCompleted;
        
        public event QueryTaskExpandDefineByTaskIdCompletedEventHandler QueryTaskExpandDefineByTaskIdCompleted;
        
        public event AddTaskExpandDefineCompletedEventHandler AddTaskExpandDefineCompleted;
        
        public event DelTaskExpandDefineCompletedEventHandler DelTaskExpandDefineCompleted;
        
        public event DelTaskExpandDefineByTaskIdCompletedEventHandler DelTaskExpandDefineByTaskIdCompleted;
        
        public event UpdateTaskExpandDefineCompletedEventHandler UpdateTaskExpandDefineCompleted;
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/CreateTaskDefine", RequestNamespace="http://services.example", ResponseNamespace="http://services.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public TaskDefine CreateTaskDefine() {
            object[] results = this.Invoke("CreateTaskDefine", new object[0]);
            return ((TaskDefine)(results[0]));
        }
        
        public System.IAsyncResult BeginCreateTaskDefine(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CreateTaskDefine", new object[0], callback, asyncState);
        }
        
        public TaskDefine EndCreateTaskDefine(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((TaskDefine)(results[0]));
        }
        
        public void CreateTaskDefineAsync() {
            this.CreateTaskDefineAsync(null);
        }
        
        public void CreateTaskDefineAsync(object userState) {
            if ((this.CreateTaskDefineOperationCompleted == null)) {
                this.CreateTaskDefineOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreateTaskDefineOperationCompleted);
            }
            this.InvokeAsync("CreateTaskDefine", new object[0], this.CreateTaskDefineOperationCompleted, userState);
        }
        
        private void OnCreateTaskDefineOperationCompleted(object arg) {
            if ((this.CreateTaskDefineCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CreateTaskDefineCompleted(this, new CreateTaskDefineCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/InsertTaskDefine", RequestNamespace="http://services.example", ResponseNamespace="http://services.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ReturnObject InsertTaskDefine(TaskDefine taskDefine) {
            object[] results = this.Invoke("InsertTaskDefine", new object[] {
                        taskDefine});
            return ((ReturnObject)(results[0]));
        }
        
        public System.IAsyncResult BeginInsertTaskDefine(TaskDefine taskDefine, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("InsertTaskDefine", new object[] {
                        taskDefine}, callback, asyncState);
        }
        
        public ReturnObject EndInsertTaskDefine(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ReturnObject)(results[0]));
        }
        
        public void InsertTaskDefineAsync(TaskDefine taskDefine) {
            this.InsertTaskDefineAsync(taskDefine, null);
        }
        
        public void InsertTaskDefineAsync(TaskDefine taskDefine, object userState) {
            if ((this.InsertTaskDefineOperationCompleted == null)) {
                this.InsertTaskDefineOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInsertTaskDefineOperationCompleted);
            }
            this.InvokeAsync("InsertTaskDefine", new object[] {
                        taskDefine}, this.InsertTaskDefineOperationCompleted, userState);
        }
        
        private void OnInsertTaskDefineOperationCompleted(object arg) {
            if ((this.InsertTaskDefineCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.InsertTaskDefineCompleted(this, new InsertTaskDefineCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/UpdateTaskDefine", RequestNamespace="http://services.example", ResponseNamespace="http://services.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ReturnObject UpdateTaskDefine(TaskDefine taskDefine) {
            object[] results = this.Invoke("UpdateTaskDefine", new object[] {
                        taskDefine});
            return ((ReturnObject)(results[0]));
        }
        
        public System.IAsyncResult BeginUpdateTaskDefine(TaskDefine taskDefine, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UpdateTaskDefine", new object[] {
                        taskDefine}, callback, asyncState);
        }
        
        public ReturnObject EndUpdateTaskDefine(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ReturnObject)(results[0]));
        }
        
        public void UpdateTaskDefineAsync(TaskDefine taskDefine) {
            this.UpdateTaskDefineAsync(taskDefine, null);
        }
        
        public void UpdateTaskDefineAsync(TaskDefine taskDefine, object userState) {
            if ((this.UpdateTaskDefineOperationCompleted == null)) {
                this.UpdateTaskDefineOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateTaskDefineOperationCompleted);
            }
            this.InvokeAsync("UpdateTaskDefine", new object[] {
                        taskDefine}, this.UpdateTaskDefineOperationCompleted, userState);
        }
        
        private void OnUpdateTaskDefineOperationCompleted(object arg) {
            if ((this.UpdateTaskDefineCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateTaskDefineCompleted(this, new UpdateTaskDefineCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/UpdateTaskDefineEx", RequestNamespace="http://services.example", ResponseNamespace="http://services.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ReturnObject UpdateTaskDefineEx(TaskDefine taskDefine, bool updateRelatedParam) {
            object[] results = this.Invoke("UpdateTaskDefineEx", new object[] {
                        taskDefine,
                        updateRelatedParam});
            return ((ReturnObject)(results[0]));
        }
        
        public System.IAsyncResult BeginUpdateTaskDefineEx(TaskDefine taskDefine, bool updateRelatedParam, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UpdateTaskDefineEx", new object[] {
                        taskDefine,
                        updateRelatedParam}, callback, asyncState);
        }
        
        public ReturnObject EndUpdateTaskDefineEx(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ReturnObject)(results[0]));
        }
        
        public void UpdateTaskDefineExAsync(TaskDefine taskDefine, bool updateRelatedParam) {
            this.UpdateTaskDefineExAsync(taskDefine, updateRelatedParam, null);
        }
        
        public void UpdateTaskDefineExAsync(TaskDefine taskDefine, bool updateRelatedParam, object userState) {
            if ((this.UpdateTaskDefineExOperationCompleted == null)) {
                this.UpdateTaskDefineExOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateTaskDefineExOperationCompleted);
            }
            this.InvokeAsync("UpdateTaskDefineEx", new object[] {
                        taskDefine,
                        updateRelatedParam}, this.UpdateTaskDefineExOperationCompleted, userState);
        }
        
        private void OnUpdateTaskDefineExOperationCompleted(object arg) {
            if ((this.UpdateTaskDefineExCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateTaskDefineExCompleted(this, new UpdateTaskDefineExCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/DeleteTaskDefine", RequestNamespace="http://services.example", ResponseNamespace="http://services.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ReturnObject DeleteTaskDefine(int taskId, bool delLinkedEntities) {
            object[] results = this.Invoke("DeleteTaskDefine", new object[] {
                        taskId,
                        delLinkedEntities});
            return ((ReturnObject)(results[0]));
        }
        
        public System.IAsyncResult BeginDeleteTaskDefine(int taskId, bool delLinkedEntities, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DeleteTaskDefine", new object[] {
                        taskId,
                        delLinkedEntities}, callback, asyncState);
        }
        
        public ReturnObject EndDeleteTaskDefine(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ReturnObject)(results[0]));
        }
        
        public void DeleteTaskDefineAsync(int taskId, bool delLinkedEntities) {
            this.DeleteTaskDefineAsync(taskId, delLinkedEntities, null);
        }
        
        public void DeleteTaskDefineAsync(int taskId, bool delLinkedEntities, object userState) {
            if ((this.DeleteTaskDefineOperationCompleted == null)) {
                this.DeleteTaskDefineOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteTaskDefineOperationCompleted);
            }
            this.InvokeAsync("DeleteTaskDefine", new object[] {
                        taskId,
                        delLinkedEntities}, this.DeleteTaskDefineOperationCompleted, userState);
        }
        
        private void OnDeleteTaskDefineOperationCompleted(object arg) {
            if ((this.DeleteTaskDefineCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteTaskDefineCompleted(this, new DeleteTaskDefineCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/QueryTaskDefineById", RequestNamespace="http://services.example", ResponseNamespace="http://services.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public TaskDefine QueryTaskDefineById(int taskId) {
            object[] results = this.Invoke("QueryTaskDefineById", new object[] {
                        taskId});
            return ((TaskDefine)(results[0]));
        }
        
        public System.IAsyncResult BeginQueryTaskDefineById(int taskId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("QueryTaskDefineById", new object[] {
                        taskId}, callback, asyncState);
        }
        
        public TaskDefine EndQueryTaskDefineById(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((TaskDefine)(results[0]));
        }
        
        public void QueryTaskDefineByIdAsync(int taskId) {
            this.QueryTaskDefineByIdAsync(taskId, null);
        }
        
        public void QueryTaskDefineByIdAsync(int taskId, object userState) {
            if ((this.QueryTaskDefineByIdOperationCompleted == null)) {
                this.QueryTaskDefineByIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OnQueryTaskDefineByIdOperationCompleted);
            }
            this.InvokeAsync("QueryTaskDefineById", new object[] {
                        taskId}, this.QueryTaskDefineByIdOperationCompleted, userState);
        }
        
        private void OnQueryTaskDefineByIdOperationCompleted(object arg) {
            if ((this.QueryTaskDefineByIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.QueryTaskDefineByIdCompleted(this, new QueryTaskDefineByIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/QueryTaskDefineByCode", RequestNamespace="http://services.example", ResponseNamespace="http://services.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public TaskDefine QueryTaskDefineByCode(string taskCode) {
            object[] results = this.Invoke("QueryTaskDefineByCode", new object[] {
                        taskCode});
            return ((TaskDefine)(results[0]));
        }
        
        public System.IAsyncResult BeginQueryTaskDefineByCode(string taskCode, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("QueryTaskDefineByCode", new object[] {
                        taskCode}, callback, asyncState);
        }
        
        public TaskDefine EndQueryTaskDefineByCode(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((TaskDefine)(results[0]));
        }
        
        public void QueryTaskDefineByCodeAsync(string taskCode) {
            this.QueryTaskDefineByCodeAsync(taskCode, null);
        }
        
        public void QueryTaskDefineByCodeAsync(string taskCode, object userState) {
            if ((this.QueryTaskDefineByCodeOperationCompleted == null)) {
                this.QueryTaskDefineByCodeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnQueryTaskDefineByCodeOperationCompleted);
            }
            this.InvokeAsync("QueryTaskDefineByCode", new object[] {
                        taskCode}, this.QueryTaskDefineByCodeOperationCompleted, userState);
        }
        
        private void OnQueryTaskDefineByCodeOperationCompleted(object arg) {
            if ((this.QueryTaskDefineByCodeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.QueryTaskDefineByCodeCompleted(this, new QueryTaskDefineByCodeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/QueryTaskDefineByFilefix", RequestNamespace="http://services.example", ResponseNamespace="http://services.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public TaskDefine QueryTaskDefineByFilefix(string filefix) {
            object[] results = this.Invoke("QueryTaskDefineByFilefix", new object[] {
                        filefix});
            return ((TaskDefine)(results[0]));
        }
        
        public System.IAsyncResult BeginQueryTaskDefineByFilefix(string filefix, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("QueryTaskDefineByFilefix", new object[] {
                        filefix}, callback, asyncState);
        }
        
        public TaskDefine EndQueryTaskDefineByFilefix(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((TaskDefine)(results[0]));
        }
        
        public void QueryTaskDefineByFilefixAsync(string filefix) {
            this.QueryTaskDefineByFilefixAsync(filefix, null);
        }
        
        public void QueryTaskDefineByFilefixAsync(string filefix, object userState) {
            if ((this.QueryTaskDefineByFilefixOperationCompleted == null)) {
                this.QueryTaskDefineByFilefixOperationCompleted = new System.Threading.SendOrPostCallback(this.OnQueryTaskDefineByFilefixOperationCompleted);
            }
            this.InvokeAsync("QueryTaskDefineByFilefix", new object[] {
                        filefix}, this.QueryTaskDefineByFilefixOperationCompleted, userState);
        }
        
        private void OnQueryTaskDefineByFilefixOperationCompleted(object arg) {
            if ((this.QueryTaskDefineByFilefixCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.QueryTaskDefineByFilefixCompleted(this, new QueryTaskDefineByFilefixCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/GetAllTaskDefines", RequestNamespace="http://services.example", ResponseNamespace="http://services.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public TaskDefine[] GetAllTaskDefines() {
            object[] results = this.Invoke("GetAllTaskDefines", new object[0]);
            return ((TaskDefine[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetAllTaskDefines(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetAllTaskDefines", new object[0], callback, asyncState);
        }
        
        public TaskDefine[] EndGetAllTaskDefines(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((TaskDefine[])(results[0]));
        }
        
        public void GetAllTaskDefinesAsync() {
            this.GetAllTaskDefinesAsync(null);
        }
        
        public void GetAllTaskDefinesAsync(object userState) {
            if ((this.GetAllTaskDefinesOperationCompleted == null)) {
                this.GetAllTaskDefinesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAllTaskDefinesOperationCompleted);
            }
            this.InvokeAsync("GetAllTaskDefines", new object[0], this.GetAllTaskDefinesOperationCompleted, userState);
        }
        
        private void OnGetAllTaskDefinesOperationCompleted(object arg) {
            if ((this.GetAllTaskDefinesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAllTaskDefinesCompleted(this, new GetAllTaskDefinesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/GetAllTaskPeriodDurDefines", RequestNamespace="http://services.example", ResponseNamespace="http://services.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public TaskPeriodDurDefine[] GetAllTaskPeriodDurDefines() {
            object[] results = this.Invoke("GetAllTaskPeriodDurDefines", new object[0]);
            return ((TaskPeriodDurDefine[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetAllTaskPeriodDurDefines(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetAllTaskPeriodDurDefines", new object[0], callback, asyncState);
        }
        
        public TaskPeriodDurDefine[] EndGetAllTaskPeriodDurDefines(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((TaskPeriodDurDefine[])(results[0]));
        }
        
        public void GetAllTaskPeriodDurDefinesAsync() {
            this.GetAllTaskPeriodDurDefinesAsync(null);
        }
        
        public void GetAllTaskPeriodDurDefinesAsync(object userState) {
            if ((this.GetAllTaskPeriodDurDefinesOperationCompleted == null)) {
                this.GetAllTaskPeriodDurDefinesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAllTaskPeriodDurDefinesOperationCompleted);
            }
            this.InvokeAsync("GetAllTaskPeriodDurDefines", new object[0], this.GetAllTaskPeriodDurDefinesOperationCompleted, userState);
        }
        
        private void OnGetAllTaskPeriodDurDefinesOperationCompleted(object arg) {
            if ((this.GetAllTaskPeriodDurDefinesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAllTaskPeriodDurDefinesCompleted(this, new GetAllTaskPeriodDurDefinesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/GetTaskPeriodDurDefinesByTaskId", RequestNamespace="http://services.example", ResponseNamespace="http://services.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public TaskPeriodDurDefine[] GetTaskPeriodDurDefinesByTaskId(int taskId) {
            object[] results = this.Invoke("GetTaskPeriodDurDefinesByTaskId", new object[] {
                        taskId});
            return ((TaskPeriodDurDefine[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetTaskPeriodDurDefinesByTaskId(int taskId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetTaskPeriodDurDefinesByTaskId", new object[] {
                        taskId}, callback, asyncState);
        }
        
        public TaskPeriodDurDefine[] EndGetTaskPeriodDurDefinesByTaskId(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((TaskPeriodDurDefine[])(results[0]));
        }
        
        public void GetTaskPeriodDurDefinesByTaskIdAsync(int taskId) {
            this.GetTaskPeriodDurDefinesByTaskIdAsync(taskId, null);
        }
        
        public void GetTaskPeriodDurDefinesByTaskIdAsync(int taskId, object userState) {
            if ((this.GetTaskPeriodDurDefinesByTaskIdOperationCompleted == null)) {
                this.GetTaskPeriodDurDefinesByTaskIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetTaskPeriodDurDefinesByTaskIdOperationCompleted);
            }
            this.InvokeAsync("GetTaskPeriodDurDefinesByTaskId", new object[] {
                        taskId}, this.GetTaskPeriodDurDefinesByTaskIdOperationCompleted, userState);
        }
        
        private void OnGetTaskPeriodDurDefinesByTaskIdOperationCompleted(object arg) {
            if ((this.GetTaskPeriodDurDefinesByTaskIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetTaskPeriodDurDefinesByTaskIdCompleted(this, new GetTaskPeriodDurDefinesByTaskIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/GetTaskPeriodDurDefine", RequestNamespace="http://services.example", ResponseNamespace="http://services.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public TaskPeriodDurDefine GetTaskPeriodDurDefine(int taskId, string periodCode) {
            object[] results = this.Invoke("GetTaskPeriodDurDefine", new object[] {
                        taskId,
                        periodCode});
            return ((TaskPeriodDurDefine)(results[0]));
        }
        
        public System.IAsyncResult BeginGetTaskPeriodDurDefine(int taskId, string periodCode, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetTaskPeriodDurDefine", new object[] {
                        taskId,
                        periodCode}, callback, asyncState);
        }
        
        public TaskPeriodDurDefine EndGetTaskPeriodDurDefine(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((TaskPeriodDurDefine)(results[0]));
        }
        
        public void GetTaskPeriodDurDefineAsync(int taskId, string periodCode) {
            this.GetTaskPeriodDurDefineAsync(taskId, periodCode, null);
        }
        
        public void GetTaskPeriodDurDefineAsync(int taskId, string periodCode, object userState) {
            if ((this.GetTaskPeriodDurDefineOperationCompleted == null)) {
                this.GetTaskPeriodDurDefineOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetTaskPeriodDurDefineOperationCompleted);
            }
            this.InvokeAsync("GetTaskPeriodDurDefine", new object[] {
                        taskId,
                        periodCode}, this.GetTaskPeriodDurDefineOperationCompleted, userState);
        }
        
        private void OnGetTaskPeriodDurDefineOperationCompleted(object arg) {
            if ((this.GetTaskPeriodDurDefineCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetTaskPeriodDurDefineCompleted(this, new GetTaskPeriodDurDefineCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/DelTaskPeriodDurDefinesByTaskId", RequestNamespace="http://services.example", ResponseNamespace="http://services.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool DelTaskPeriodDurDefinesByTaskId(int taskId) {
            object[] results = this.Invoke("DelTaskPeriodDurDefinesByTaskId", new object[] {
                        taskId});
            return ((bool)(results[0]));
        }
        
        public System.IAsyncResult BeginDelTaskPeriodDurDefinesByTaskId(int taskId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DelTaskPeriodDurDefinesByTaskId", new object[] {
                        taskId}, callback, asyncState);
        }
        
        public bool EndDelTaskPeriodDurDefinesByTaskId(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        public void DelTaskPeriodDurDefinesByTaskIdAsync(int taskId) {
            this.DelTaskPeriodDurDefinesByTaskIdAsync(taskId, null);
        }
        
        public void DelTaskPeriodDurDefinesByTaskIdAsync(int taskId, object userState) {
            if ((this.DelTaskPeriodDurDefinesByTaskIdOperationCompleted == null)) {
                this.DelTaskPeriodDurDefinesByTaskIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDelTaskPeriodDurDefinesByTaskIdOperationCompleted);
            }
            this.InvokeAsync("DelTaskPeriodDurDefinesByTaskId", new object[] {
                        taskId}, this.DelTaskPeriodDurDefinesByTaskIdOperationCompleted, userState);
        }
        
        private void OnDelTaskPeriodDurDefinesByTaskIdOperationCompleted(object arg) {
            if ((this.DelTaskPeriodDurDefinesByTaskIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DelTaskPeriodDurDefinesByTaskIdCompleted(this, new DelTaskPeriodDurDefinesByTaskIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/AddTaskPeriodDurDefine", RequestNamespace="http://services.example", ResponseNamespace="http://services.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool AddTaskPeriodDurDefine(TaskPeriodDurDefine taskPeriodDurDefine) {
            object[] results = this.Invoke("AddTaskPeriodDurDefine", new object[] {
                        taskPeriodDurDefine});
            return ((bool)(results[0]));
        }
        
        public System.IAsyncResult BeginAddTaskPeriodDurDefine(TaskPeriodDurDefine taskPeriodDurDefine, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("AddTaskPeriodDurDefine", new object[] {
                        taskPeriodDurDefine}, callback, asyncState);
        }
        
        public bool EndAddTaskPeriodDurDefine(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        public void AddTaskPeriodDurDefineAsync(TaskPeriodDurDefine taskPeriodDurDefine) {
            this.AddTaskPeriodDurDefineAsync(taskPeriodDurDefine, null);
        }
        
        public void AddTaskPeriodDurDefineAsync(TaskPeriodDurDefine taskPeriodDurDefine, object userState) {
            if ((this.AddTaskPeriodDurDefineOperationCompleted == null)) {
                this.AddTaskPeriodDurDefineOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddTaskPeriodDurDefineOperationCompleted);
            }
            this.InvokeAsync("AddTaskPeriodDurDefine", new object[] {
                        taskPeriodDurDefine}, this.AddTaskPeriodDurDefineOperationCompleted, userState);
        }
        
        private void OnAddTaskPeriodDurDefineOperationCompleted(object arg) {
            if ((this.AddTaskPeriodDurDefineCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AddTaskPeriodDurDefineCompleted(this, new AddTaskPeriodDurDefineCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/DelTaskPeriodDurDefine", RequestNamespace="http://services.example", ResponseNamespace="http://services.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool DelTaskPeriodDurDefine(TaskPeriodDurDefine taskPeriodDurDefine) {
            object[] results = this.Invoke("DelTaskPeriodDurDefine", new object[] {
                        taskPeriodDurDefine});
            return ((bool)(results[0]));
        }
        
        public System.IAsyncResult BeginDelTaskPeriodDurDefine(TaskPeriodDurDefine taskPeriodDurDefine, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DelTaskPeriodDurDefine", new object[] {
                        taskPeriodDurDefine}, callback, asyncState);
        }
        
        public bool EndDelTaskPeriodDurDefine(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        public void DelTaskPeriodDurDefineAsync(TaskPeriodDurDefine taskPeriodDurDefine) {
            this.DelTaskPeriodDurDefineAsync(taskPeriodDurDefine, null);
        }
        
        public void DelTaskPeriodDurDefineAsync(TaskPeriodDurDefine taskPeriodDurDefine, object userState) {
            if ((this.DelTaskPeriodDurDefineOperationCompleted == null)) {
                this.DelTaskPeriodDurDefineOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDelTaskPeriodDurDefineOperationCompleted);
            }
            this.InvokeAsync("DelTaskPeriodDurDefine", new object[] {
                        taskPeriodDurDefine}, this.DelTaskPeriodDurDefineOperationCompleted, userState);
        }
        
        private void OnDelTaskPeriodDurDefineOperationCompleted(object arg) {
            if ((this.DelTaskPeriodDurDefineCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DelTaskPeriodDurDefineCompleted(this, new DelTaskPeriodDurDefineCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/DelTaskPeriodDurDefineByTaskNPeriodCode", RequestNamespace="http://services.example", ResponseNamespace="http://services.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool DelTaskPeriodDurDefineByTaskNPeriodCode(int taskId, string periodCode) {
            object[] results = this.Invoke("DelTaskPeriodDurDefineByTaskNPeriodCode", new object[] {
                        taskId,
                        periodCode});
            return ((bool)(results[0]));
        }
        
        public System.IAsyncResult BeginDelTaskPeriodDurDefineByTaskNPeriodCode(int taskId, string periodCode, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DelTaskPeriodDurDefineByTaskNPeriodCode", new object[] {
                        taskId,
                        periodCode}, callback, asyncState);
        }
        
        public bool EndDelTaskPeriodDurDefineByTaskNPeriodCode(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        public void DelTaskPeriodDurDefineByTaskNPeriodCodeAsync(int taskId, string periodCode) {
            this.DelTaskPeriodDurDefineByTaskNPeriodCodeAsync(taskId, periodCode, null);
        }
        
        public void DelTaskPeriodDurDefineByTaskNPeriodCodeAsync(int taskId, string periodCode, object userState) {
            if ((this.DelTaskPeriodDurDefineByTaskNPeriodCodeOperationCompleted == null)) {
                this.DelTaskPeriodDurDefineByTaskNPeriodCodeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDelTaskPeriodDurDefineByTaskNPeriodCodeOperationCompleted);
            }
            this.InvokeAsync("DelTaskPeriodDurDefineByTaskNPeriodCode", new object[] {
                        taskId,
                        periodCode}, this.DelTaskPeriodDurDefineByTaskNPeriodCodeOperationCompleted, userState);
        }
        
        private void OnDelTaskPeriodDurDefineByTaskNPeriodCodeOperationCompleted(object arg) {
            if ((this.DelTaskPeriodDurDefineByTaskNPeriodCodeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DelTaskPeriodDurDefineByTaskNPeriodCodeCompleted(this, new DelTaskPeriodDurDefineByTaskNPeriodCodeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/InsertTaskPeriodDurDefines", RequestNamespace="http://services.example", ResponseNamespace="http://services.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool InsertTaskPeriodDurDefines(TaskPeriodDurDefine[] taskPeriodDurDefines) {
            object[] results = this.Invoke("InsertTaskPeriodDurDefines", new object[] {
                        taskPeriodDurDefines});
            return ((bool)(results[0]));
        }
        
        public System.IAsyncResult BeginInsertTaskPeriodDurDefines(TaskPeriodDurDefine[] taskPeriodDurDefines, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("InsertTaskPeriodDurDefines", new object[] {
                        taskPeriodDurDefines}, callback, asyncState);
        }
        
        public bool EndInsertTaskPeriodDurDefines(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        public void InsertTaskPeriodDurDefinesAsync(TaskPeriodDurDefine[] taskPeriodDurDefines) {
            this.InsertTaskPeriodDurDefinesAsync(taskPeriodDurDefines, null);
        }
        
        public void InsertTaskPeriodDurDefinesAsync(TaskPeriodDurDefine[] taskPeriodDurDefines, object userState) {
            if ((this.InsertTaskPeriodDurDefinesOperationCompleted == null)) {
                this.InsertTaskPeriodDurDefinesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInsertTaskPeriodDurDefinesOperationCompleted);
            }
            this.InvokeAsync("InsertTaskPeriodDurDefines", new object[] {
                        taskPeriodDurDefines}, this.InsertTaskPeriodDurDefinesOperationCompleted, userState);
        }
        
        private void OnInsertTaskPeriodDurDefinesOperationCompleted(object arg) {
            if ((this.InsertTaskPeriodDurDefinesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.InsertTaskPeriodDurDefinesCompleted(this, new InsertTaskPeriodDurDefinesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/UpdateTaskPeriodDurDefine", RequestNamespace="http://services.example", ResponseNamespace="http://services.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdateTaskPeriodDurDefine(TaskPeriodDurDefine taskPeriodDurDefine) {
            object[] results = this.Invoke("UpdateTaskPeriodDurDefine", new object[] {
                        taskPeriodDurDefine});
            return ((bool)(results[0]));
        }
        
        public System.IAsyncResult BeginUpdateTaskPeriodDurDefine(TaskPeriodDurDefine taskPeriodDurDefine, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UpdateTaskPeriodDurDefine", new object[] {
                        taskPeriodDurDefine}, callback, asyncState);
        }
        
        public bool EndUpdateTaskPeriodDurDefine(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        public void UpdateTaskPeriodDurDefineAsync(TaskPeriodDurDefine taskPeriodDurDefine) {
            this.UpdateTaskPeriodDurDefineAsync(taskPeriodDurDefine, null);
        }
        
        public void UpdateTaskPeriodDurDefineAsync(TaskPeriodDurDefine taskPeriodDurDefine, object userState) {
            if ((this.UpdateTaskPeriodDurDefineOperationCompleted == null)) {
                this.UpdateTaskPeriodDurDefineOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateTaskPeriodDurDefineOperationCompleted);
            }
            this.InvokeAsync("UpdateTaskPeriodDurDefine", new object[] {
                        taskPeriodDurDefine}, this.UpdateTaskPeriodDurDefineOperationCompleted, userState);
        }
        
        private void OnUpdateTaskPeriodDurDefineOperationCompleted(object arg) {
            if ((this.UpdateTaskPeriodDurDefineCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateTaskPeriodDurDefineCompleted(this, new UpdateTaskPeriodDurDefineCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/GetAllTaskExpandDefines", RequestNamespace="http://services.example", ResponseNamespace="http://services.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public TaskExpandDefine[] GetAllTaskExpandDefines() {
            object[] results = this.Invoke("GetAllTaskExpandDefines", new object[0]);
            return ((TaskExpandDefine[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetAllTaskExpandDefines(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetAllTaskExpandDefines", new object[0], callback, asyncState);
        }
        
        public TaskExpandDefine[] EndGetAllTaskExpandDefines(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((TaskExpandDefine[])(results[0]));
        }
        
        public void GetAllTaskExpandDefinesAsync() {
            this.GetAllTaskExpandDefinesAsync(null);
        }
        
        public void GetAllTaskExpandDefinesAsync(object userState) {
            if ((this.GetAllTaskExpandDefinesOperationCompleted == null)) {
                this.GetAllTaskExpandDefinesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAllTaskExpandDefinesOperationCompleted);
            }
            this.InvokeAsync("GetAllTaskExpandDefines", new object[0], this.GetAllTaskExpandDefinesOperationCompleted, userState);
        }
        
        private void OnGetAllTaskExpandDefinesOperationCompleted(object arg) {
            if ((this.GetAllTaskExpandDefinesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAllTaskExpandDefinesCompleted(this, new GetAllTaskExpandDefinesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/QueryTaskExpandDefineByTaskId", RequestNamespace="http://services.example", ResponseNamespace="http://services.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public TaskExpandDefine QueryTaskExpandDefineByTaskId(int taskId) {
            object[] results = this.Invoke("QueryTaskExpandDefineByTaskId", new object[] {
                        taskId});
            return ((TaskExpandDefine)(results[0]));
        }
        
        public System.IAsyncResult BeginQueryTaskExpandDefineByTaskId(int taskId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("QueryTaskExpandDefineByTaskId", new object[] {
                        taskId}, callback, asyncState);
        }
        
        public TaskExpandDefine EndQueryTaskExpandDefineByTaskId(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((TaskExpandDefine)(results[0]));
        }
        
        public void QueryTaskExpandDefineByTaskIdAsync(int taskId) {
            this.QueryTaskExpandDefineByTaskIdAsync(taskId, null);
        }
        
        public void QueryTaskExpandDefineByTaskIdAsync(int taskId, object userState) {
            if ((this.QueryTaskExpandDefineByTaskIdOperationCompleted == null)) {
                this.QueryTaskExpandDefineByTaskIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OnQueryTaskExpandDefineByTaskIdOperationCompleted);
            }
            this.InvokeAsync("QueryTaskExpandDefineByTaskId", new object[] {
                        taskId}, this.QueryTaskExpandDefineByTaskIdOperationCompleted, userState);
        }
        
        private void OnQueryTaskExpandDefineByTaskIdOperationCompleted(object arg) {
            if ((this.QueryTaskExpandDefineByTaskIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.QueryTaskExpandDefineByTaskIdCompleted(this, new QueryTaskExpandDefineByTaskIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/AddTaskExpandDefine", RequestNamespace="http://services.example", ResponseNamespace="http://services.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool AddTaskExpandDefine(TaskExpandDefine taskExpandDefine) {
            object[] results = this.Invoke("AddTaskExpandDefine", new object[] {
                        taskExpandDefine});
            return ((bool)(results[0]));
        }
        
        public System.IAsyncResult BeginAddTaskExpandDefine(TaskExpandDefine taskExpandDefine, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("AddTaskExpandDefine", new object[] {
                        taskExpandDefine}, callback, asyncState);
        }
        
        public bool EndAddTaskExpandDefine(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        public void AddTaskExpandDefineAsync(TaskExpandDefine taskExpandDefine) {
            this.AddTaskExpandDefineAsync(taskExpandDefine, null);
        }
        
        public void AddTaskExpandDefineAsync(TaskExpandDefine taskExpandDefine, object userState) {
            if ((this.AddTaskExpandDefineOperationCompleted == null)) {
                this.AddTaskExpandDefineOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddTaskExpandDefineOperationCompleted);
            }
            this.InvokeAsync("AddTaskExpandDefine", new object[] {
                        taskExpandDefine}, this.AddTaskExpandDefineOperationCompleted, userState);
        }
        
        private void OnAddTaskExpandDefineOperationCompleted(object arg) {
            if ((this.AddTaskExpandDefineCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AddTaskExpandDefineCompleted(this, new AddTaskExpandDefineCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/DelTaskExpandDefine", RequestNamespace="http://services.example", ResponseNamespace="http://services.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool DelTaskExpandDefine(TaskExpandDefine taskExpandDefine) {
            object[] results = this.Invoke("DelTaskExpandDefine", new object[] {
                        taskExpandDefine});
            return ((bool)(results[0]));
        }
        
        public System.IAsyncResult BeginDelTaskExpandDefine(TaskExpandDefine taskExpandDefine, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DelTaskExpandDefine", new object[] {
                        taskExpandDefine}, callback, asyncState);
        }
        
        public bool EndDelTaskExpandDefine(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        public void DelTaskExpandDefineAsync(TaskExpandDefine taskExpandDefine) {
            this.DelTaskExpandDefineAsync(taskExpandDefine, null);
        }
        
        public void DelTaskExpandDefineAsync(TaskExpandDefine taskExpandDefine, object userState) {
            if ((this.DelTaskExpandDefineOperationCompleted == null)) {
                this.DelTaskExpandDefineOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDelTaskExpandDefineOperationCompleted);
            }
            this.InvokeAsync("DelTaskExpandDefine", new object[] {
                        taskExpandDefine}, this.DelTaskExpandDefineOperationCompleted, userState);
        }
        
        private void OnDelTaskExpandDefineOperationCompleted(object arg) {
            if ((this.DelTaskExpandDefineCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DelTaskExpandDefineCompleted(this, new DelTaskExpandDefineCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/DelTaskExpandDefineByTaskId", RequestNamespace="http://services.example", ResponseNamespace="http://services.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool DelTaskExpandDefineByTaskId(int taskId) {
            object[] results = this.Invoke("DelTaskExpandDefineByTaskId", new object[] {
                        taskId});
            return ((bool)(results[0]));
        }
        
        public System.IAsyncResult BeginDelTaskExpandDefineByTaskId(int taskId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DelTaskExpandDefineByTaskId", new object[] {
                        taskId}, callback, asyncState);
        }
        
        public bool EndDelTaskExpandDefineByTaskId(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        public void DelTaskExpandDefineByTaskIdAsync(int taskId) {
            this.DelTaskExpandDefineByTaskIdAsync(taskId, null);
        }
        
        public void DelTaskExpandDefineByTaskIdAsync(int taskId, object userState) {
            if ((this.DelTaskExpandDefineByTaskIdOperationCompleted == null)) {
                this.DelTaskExpandDefineByTaskIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDelTaskExpandDefineByTaskIdOperationCompleted);
            }
            this.InvokeAsync("DelTaskExpandDefineByTaskId", new object[] {
                        taskId}, this.DelTaskExpandDefineByTaskIdOperationCompleted, userState);
        }
        
        private void OnDelTaskExpandDefineByTaskIdOperationCompleted(object arg) {
            if ((this.DelTaskExpandDefineByTaskIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DelTaskExpandDefineByTaskIdCompleted(this, new DelTaskExpandDefineByTaskIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/UpdateTaskExpandDefine", RequestNamespace="http://services.example", ResponseNamespace="http://services.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdateTaskExpandDefine(TaskExpandDefine taskExpandDefine) {
            object[] results = this.Invoke("UpdateTaskExpandDefine", new object[] {
                        taskExpandDefine});
            return ((bool)(results[0]));
        }
        
        public System.IAsyncResult BeginUpdateTaskExpandDefine(TaskExpandDefine taskExpandDefine, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UpdateTaskExpandDefine", new object[] {
                        taskExpandDefine}, callback, asyncState);
        }
        
        public bool EndUpdateTaskExpandDefine(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        public void UpdateTaskExpandDefineAsync(TaskExpandDefine taskExpandDefine) {
            this.UpdateTaskExpandDefineAsync(taskExpandDefine, null);
        }
        
        public void UpdateTaskExpandDefineAsync(TaskExpandDefine taskExpandDefine, object userState) {
            if ((this.UpdateTaskExpandDefineOperationCompleted == null)) {
                this.UpdateTaskExpandDefineOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateTaskExpandDefineOperationCompleted);
            }
            this.InvokeAsync("UpdateTaskExpandDefine", new object[] {
                        taskExpandDefine}, this.UpdateTaskExpandDefineOperationCompleted, userState);
        }
        
        private void OnUpdateTaskExpandDefineOperationCompleted(object arg) {
            if ((this.UpdateTaskExpandDefineCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateTaskExpandDefineCompleted(this, new UpdateTaskExpandDefineCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
    }
}

#pragma warning restore 1591
