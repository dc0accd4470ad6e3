using System.Diagnostics;
using System.Web.Services;
using System.ComponentModel;
using System.Web.Services.Protocols;
using System;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;

namespace CaltaFen.ROL.Client.Webservice.TaskLinkService {
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="TaskLinkServiceSoap", Namespace="http://ROL.CaltaFen.com.cn")]
    public class TaskLinkService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback InsertLinkOperationCompleted;
        
        private System.Threading.SendOrPostCallback InsertLinksOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateLinksOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateLinkOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteLinkByIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteLinksOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteLinksByTaskOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteLinkByLinkTaskOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteLinksByDefineOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteLinkByDefineOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteLinkOperationCompleted;
        
        private System.Threading.SendOrPostCallback QueryLinksByTaskOperationCompleted;
        
        private System.Threading.SendOrPostCallback QueryOneLinkOperationCompleted;
        
        private System.Threading.SendOrPostCallback QueryOneLinkByIdOperationCompleted;

        private InsertLinkCompletedEventHandler InsertLinkCompletedEvent;

        private InsertLinksCompletedEventHandler InsertLinksCompletedEvent;

        private UpdateLinksCompletedEventHandler UpdateLinksCompletedEvent;

        private UpdateLinkCompletedEventHandler UpdateLinkCompletedEvent;

        private DeleteLinkByIdCompletedEventHandler DeleteLinkByIdCompletedEvent;

        private DeleteLinksCompletedEventHandler DeleteLinksCompletedEvent;

        private DeleteLinksByTaskCompletedEventHandler DeleteLinksByTaskCompletedEvent;

        private DeleteLinkByLinkTaskCompletedEventHandler DeleteLinkByLinkTaskCompletedEvent;

        private DeleteLinksByDefineCompletedEventHandler DeleteLinksByDefineCompletedEvent;

        private DeleteLinkByDefineCompletedEventHandler DeleteLinkByDefineCompletedEvent;

        private DeleteLinkCompletedEventHandler DeleteLinkCompletedEvent;

        private QueryLinksByTaskCompletedEventHandler QueryLinksByTaskCompletedEvent;

        private QueryOneLinkCompletedEventHandler QueryOneLinkCompletedEvent;

        private QueryOneLinkByIdCompletedEventHandler QueryOneLinkByIdCompletedEvent;

        /// <remarks/>
        public TaskLinkService() {
            string urlSetting = System.Configuration.ConfigurationManager.AppSettings["TaskLinkServiceUrl"];
            if ((urlSetting != null)) {
                this.Url = urlSetting;
            }
            else {
                this.Url = "http://localhost:8036/webservice/TaskLinkService.asmx";
            }
        }
        
        /// <remarks/>
        public event InsertLinkCompletedEventHandler InsertLinkCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                this.InsertLinkCompletedEvent += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                this.InsertLinkCompletedEvent -= value;
            }
        }

        /// <remarks/>
        public event InsertLinksCompletedEventHandler InsertLinksCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                this.InsertLinksCompletedEvent += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                this.InsertLinksCompletedEvent -= value;
            }
        }

        /// <remarks/>
        public event UpdateLinksCompletedEventHandler UpdateLinksCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                this.UpdateLinksCompletedEvent += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                this.UpdateLinksCompletedEvent -= value;
            }
        }

        /// <remarks/>
        public event UpdateLinkCompletedEventHandler UpdateLinkCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                this.UpdateLinkCompletedEvent += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                this.UpdateLinkCompletedEvent -= value;
            }
        }

        /// <remarks/>
        public event DeleteLinkByIdCompletedEventHandler DeleteLinkByIdCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                this.DeleteLinkByIdCompletedEvent += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                this.DeleteLinkByIdCompletedEvent -= value;
            }
        }

        /// <remarks/>
        public event DeleteLinksCompletedEventHandler DeleteLinksCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                this.DeleteLinksCompletedEvent += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                this.DeleteLinksCompletedEvent -= value;
            }
        }

        /// <remarks/>
        public event DeleteLinksByTaskCompletedEventHandler DeleteLinksByTaskCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                this.DeleteLinksByTaskCompletedEvent += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                this.DeleteLinksByTaskCompletedEvent -= value;
            }
        }

        /// <remarks/>
        public event DeleteLinkByLinkTaskCompletedEventHandler DeleteLinkByLinkTaskCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                this.DeleteLinkByLinkTaskCompletedEvent += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                this.DeleteLinkByLinkTaskCompletedEvent -= value;
            }
        }

        /// <remarks/>
        public event DeleteLinksByDefineCompletedEventHandler DeleteLinksByDefineCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                this.DeleteLinksByDefineCompletedEvent += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                this.DeleteLinksByDefineCompletedEvent -= value;
            }
        }

        /// <remarks/>
        public event DeleteLinkByDefineCompletedEventHandler DeleteLinkByDefineCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                this.DeleteLinkByDefineCompletedEvent += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                this.DeleteLinkByDefineCompletedEvent -= value;
            }
        }

        /// <remarks/>
        public event DeleteLinkCompletedEventHandler DeleteLinkCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                this.DeleteLinkCompletedEvent += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                this.DeleteLinkCompletedEvent -= value;
            }
        }

        /// <remarks/>
        public event QueryLinksByTaskCompletedEventHandler QueryLinksByTaskCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                this.QueryLinksByTaskCompletedEvent += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                this.QueryLinksByTaskCompletedEvent -= value;
            }
        }

        /// <remarks/>
        public event QueryOneLinkCompletedEventHandler QueryOneLinkCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                this.QueryOneLinkCompletedEvent += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                this.QueryOneLinkCompletedEvent -= value;
            }
        }

        /// <remarks/>
        public event QueryOneLinkByIdCompletedEventHandler QueryOneLinkByIdCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                this.QueryOneLinkByIdCompletedEvent += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                this.QueryOneLinkByIdCompletedEvent -= value;
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/InsertLink", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int InsertLink(TaskLinkDefine taskLinkDefine) {
            object[] results = this.Invoke("InsertLink", new object[] {
                        taskLinkDefine});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginInsertLink(TaskLinkDefine taskLinkDefine, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("InsertLink", new object[] {
                        taskLinkDefine}, callback, asyncState);
        }
        
        /// <remarks/>
        public int EndInsertLink(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void InsertLinkAsync(TaskLinkDefine taskLinkDefine) {
            this.InsertLinkAsync(taskLinkDefine, null);
        }
        
        /// <remarks/>
        public void InsertLinkAsync(TaskLinkDefine taskLinkDefine, object userState) {
            if ((this.InsertLinkOperationCompleted == null)) {
                this.InsertLinkOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInsertLinkOperationCompleted);
            }
            this.InvokeAsync("InsertLink", new object[] {
                        taskLinkDefine}, this.InsertLinkOperationCompleted, userState);
        }
        
        private void OnInsertLinkOperationCompleted(object arg) {
            if ((this.InsertLinkCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.InsertLinkCompletedEvent(this, new InsertLinkCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/InsertLinks", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int[] InsertLinks(TaskLinkDefine[] taskLinkDefines) {
            object[] results = this.Invoke("InsertLinks", new object[] {
                        taskLinkDefines});
            return ((int[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginInsertLinks(TaskLinkDefine[] taskLinkDefines, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("InsertLinks", new object[] {
                        taskLinkDefines}, callback, asyncState);
        }
        
        /// <remarks/>
        public int[] EndInsertLinks(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int[])(results[0]));
        }
        
        /// <remarks/>
        public void InsertLinksAsync(TaskLinkDefine[] taskLinkDefines) {
            this.InsertLinksAsync(taskLinkDefines, null);
        }
        
        /// <remarks/>
        public void InsertLinksAsync(TaskLinkDefine[] taskLinkDefines, object userState) {
            if ((this.InsertLinksOperationCompleted == null)) {
                this.InsertLinksOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInsertLinksOperationCompleted);
            }
            this.InvokeAsync("InsertLinks", new object[] {
                        taskLinkDefines}, this.InsertLinksOperationCompleted, userState);
        }
        
        private void OnInsertLinksOperationCompleted(object arg) {
            if ((this.InsertLinksCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.InsertLinksCompletedEvent(this, new InsertLinksCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/UpdateLinks", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int[] UpdateLinks(TaskLinkDefine[] taskLinkDefines) {
            object[] results = this.Invoke("UpdateLinks", new object[] {
                        taskLinkDefines});
            return ((int[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginUpdateLinks(TaskLinkDefine[] taskLinkDefines, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UpdateLinks", new object[] {
                        taskLinkDefines}, callback, asyncState);
        }
        
        /// <remarks/>
        public int[] EndUpdateLinks(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int[])(results[0]));
        }
        
        /// <remarks/>
        public void UpdateLinksAsync(TaskLinkDefine[] taskLinkDefines) {
            this.UpdateLinksAsync(taskLinkDefines, null);
        }
        
        /// <remarks/>
        public void UpdateLinksAsync(TaskLinkDefine[] taskLinkDefines, object userState) {
            if ((this.UpdateLinksOperationCompleted == null)) {
                this.UpdateLinksOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateLinksOperationCompleted);
            }
            this.InvokeAsync("UpdateLinks", new object[] {
                        taskLinkDefines}, this.UpdateLinksOperationCompleted, userState);
        }
        
        private void OnUpdateLinksOperationCompleted(object arg) {
            if ((this.UpdateLinksCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateLinksCompletedEvent(this, new UpdateLinksCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/UpdateLink", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UpdateLink(TaskLinkDefine taskLinkDefine) {
            object[] results = this.Invoke("UpdateLink", new object[] {
                        taskLinkDefine});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginUpdateLink(TaskLinkDefine taskLinkDefine, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UpdateLink", new object[] {
                        taskLinkDefine}, callback, asyncState);
        }
        
        /// <remarks/>
        public int EndUpdateLink(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void UpdateLinkAsync(TaskLinkDefine taskLinkDefine) {
            this.UpdateLinkAsync(taskLinkDefine, null);
        }
        
        /// <remarks/>
        public void UpdateLinkAsync(TaskLinkDefine taskLinkDefine, object userState) {
            if ((this.UpdateLinkOperationCompleted == null)) {
                this.UpdateLinkOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateLinkOperationCompleted);
            }
            this.InvokeAsync("UpdateLink", new object[] {
                        taskLinkDefine}, this.UpdateLinkOperationCompleted, userState);
        }
        
        private void OnUpdateLinkOperationCompleted(object arg) {
            if ((this.UpdateLinkCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateLinkCompletedEvent(this, new UpdateLinkCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/DeleteLinkById", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int DeleteLinkById(int linkId) {
            object[] results = this.Invoke("DeleteLinkById", new object[] {
                        linkId});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginDeleteLinkById(int linkId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DeleteLinkById", new object[] {
                        linkId}, callback, asyncState);
        }
        
        /// <remarks/>
        public int EndDeleteLinkById(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void DeleteLinkByIdAsync(int linkId) {
            this.DeleteLinkByIdAsync(linkId, null);
        }
        
        /// <remarks/>
        public void DeleteLinkByIdAsync(int linkId, object userState) {
            if ((this.DeleteLinkByIdOperationCompleted == null)) {
                this.DeleteLinkByIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteLinkByIdOperationCompleted);
            }
            this.InvokeAsync("DeleteLinkById", new object[] {
                        linkId}, this.DeleteLinkByIdOperationCompleted, userState);
        }
        
        private void OnDeleteLinkByIdOperationCompleted(object arg) {
            if ((this.DeleteLinkByIdCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteLinkByIdCompletedEvent(this, new DeleteLinkByIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/DeleteLinks", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int DeleteLinks(int taskId, int[] code) {
            object[] results = this.Invoke("DeleteLinks", new object[] {
                        taskId,
                        code});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginDeleteLinks(int taskId, int[] code, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DeleteLinks", new object[] {
                        taskId,
                        code}, callback, asyncState);
        }
        
        /// <remarks/>
        public int EndDeleteLinks(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void DeleteLinksAsync(int taskId, int[] code) {
            this.DeleteLinksAsync(taskId, code, null);
        }
        
        /// <remarks/>
        public void DeleteLinksAsync(int taskId, int[] code, object userState) {
            if ((this.DeleteLinksOperationCompleted == null)) {
                this.DeleteLinksOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteLinksOperationCompleted);
            }
            this.InvokeAsync("DeleteLinks", new object[] {
                        taskId,
                        code}, this.DeleteLinksOperationCompleted, userState);
        }
        
        private void OnDeleteLinksOperationCompleted(object arg) {
            if ((this.DeleteLinksCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteLinksCompletedEvent(this, new DeleteLinksCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/DeleteLinksByTask", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int DeleteLinksByTask(int taskId) {
            object[] results = this.Invoke("DeleteLinksByTask", new object[] {
                        taskId});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginDeleteLinksByTask(int taskId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DeleteLinksByTask", new object[] {
                        taskId}, callback, asyncState);
        }
        
        /// <remarks/>
        public int EndDeleteLinksByTask(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void DeleteLinksByTaskAsync(int taskId) {
            this.DeleteLinksByTaskAsync(taskId, null);
        }
        
        /// <remarks/>
        public void DeleteLinksByTaskAsync(int taskId, object userState) {
            if ((this.DeleteLinksByTaskOperationCompleted == null)) {
                this.DeleteLinksByTaskOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteLinksByTaskOperationCompleted);
            }
            this.InvokeAsync("DeleteLinksByTask", new object[] {
                        taskId}, this.DeleteLinksByTaskOperationCompleted, userState);
        }
        
        private void OnDeleteLinksByTaskOperationCompleted(object arg) {
            if ((this.DeleteLinksByTaskCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteLinksByTaskCompletedEvent(this, new DeleteLinksByTaskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/DeleteLinkByLinkTask", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int DeleteLinkByLinkTask(int linkTaskId) {
            object[] results = this.Invoke("DeleteLinkByLinkTask", new object[] {
                        linkTaskId});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginDeleteLinkByLinkTask(int linkTaskId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DeleteLinkByLinkTask", new object[] {
                        linkTaskId}, callback, asyncState);
        }
        
        /// <remarks/>
        public int EndDeleteLinkByLinkTask(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void DeleteLinkByLinkTaskAsync(int linkTaskId) {
            this.DeleteLinkByLinkTaskAsync(linkTaskId, null);
        }
        
        /// <remarks/>
        public void DeleteLinkByLinkTaskAsync(int linkTaskId, object userState) {
            if ((this.DeleteLinkByLinkTaskOperationCompleted == null)) {
                this.DeleteLinkByLinkTaskOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteLinkByLinkTaskOperationCompleted);
            }
            this.InvokeAsync("DeleteLinkByLinkTask", new object[] {
                        linkTaskId}, this.DeleteLinkByLinkTaskOperationCompleted, userState);
        }
        
        private void OnDeleteLinkByLinkTaskOperationCompleted(object arg) {
            if ((this.DeleteLinkByLinkTaskCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteLinkByLinkTaskCompletedEvent(this, new DeleteLinkByLinkTaskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/DeleteLinksByDefine", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int DeleteLinksByDefine(TaskLinkDefine[] taskLinkDefines) {
            object[] results = this.Invoke("DeleteLinksByDefine", new object[] {
                        taskLinkDefines});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginDeleteLinksByDefine(TaskLinkDefine[] taskLinkDefines, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DeleteLinksByDefine", new object[] {
                        taskLinkDefines}, callback, asyncState);
        }
        
        /// <remarks/>
        public int EndDeleteLinksByDefine(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void DeleteLinksByDefineAsync(TaskLinkDefine[] taskLinkDefines) {
            this.DeleteLinksByDefineAsync(taskLinkDefines, null);
        }
        
        /// <remarks/>
        public void DeleteLinksByDefineAsync(TaskLinkDefine[] taskLinkDefines, object userState) {
            if ((this.DeleteLinksByDefineOperationCompleted == null)) {
                this.DeleteLinksByDefineOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteLinksByDefineOperationCompleted);
            }
            this.InvokeAsync("DeleteLinksByDefine", new object[] {
                        taskLinkDefines}, this.DeleteLinksByDefineOperationCompleted, userState);
        }
        
        private void OnDeleteLinksByDefineOperationCompleted(object arg) {
            if ((this.DeleteLinksByDefineCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteLinksByDefineCompletedEvent(this, new DeleteLinksByDefineCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/DeleteLinkByDefine", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int DeleteLinkByDefine(TaskLinkDefine taskLinkDefine) {
            object[] results = this.Invoke("DeleteLinkByDefine", new object[] {
                        taskLinkDefine});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginDeleteLinkByDefine(TaskLinkDefine taskLinkDefine, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DeleteLinkByDefine", new object[] {
                        taskLinkDefine}, callback, asyncState);
        }
        
        /// <remarks/>
        public int EndDeleteLinkByDefine(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void DeleteLinkByDefineAsync(TaskLinkDefine taskLinkDefine) {
            this.DeleteLinkByDefineAsync(taskLinkDefine, null);
        }
        
        /// <remarks/>
        public void DeleteLinkByDefineAsync(TaskLinkDefine taskLinkDefine, object userState) {
            if ((this.DeleteLinkByDefineOperationCompleted == null)) {
                this.DeleteLinkByDefineOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteLinkByDefineOperationCompleted);
            }
            this.InvokeAsync("DeleteLinkByDefine", new object[] {
                        taskLinkDefine}, this.DeleteLinkByDefineOperationCompleted, userState);
        }
        
        private void OnDeleteLinkByDefineOperationCompleted(object arg) {
            if ((this.DeleteLinkByDefineCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteLinkByDefineCompletedEvent(this, new DeleteLinkByDefineCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/DeleteLink", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int DeleteLink(int taskId, int code) {
            object[] results = this.Invoke("DeleteLink", new object[] {
                        taskId,
                        code});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginDeleteLink(int taskId, int code, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DeleteLink", new object[] {
                        taskId,
                        code}, callback, asyncState);
        }
        
        /// <remarks/>
        public int EndDeleteLink(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void DeleteLinkAsync(int taskId, int code) {
            this.DeleteLinkAsync(taskId, code, null);
        }
        
        /// <remarks/>
        public void DeleteLinkAsync(int taskId, int code, object userState) {
            if ((this.DeleteLinkOperationCompleted == null)) {
                this.DeleteLinkOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteLinkOperationCompleted);
            }
            this.InvokeAsync("DeleteLink", new object[] {
                        taskId,
                        code}, this.DeleteLinkOperationCompleted, userState);
        }
        
        private void OnDeleteLinkOperationCompleted(object arg) {
            if ((this.DeleteLinkCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteLinkCompletedEvent(this, new DeleteLinkCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/QueryLinksByTask", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public TaskLinkDefine[] QueryLinksByTask(int currentTaskId) {
            object[] results = this.Invoke("QueryLinksByTask", new object[] {
                        currentTaskId});
            return ((TaskLinkDefine[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginQueryLinksByTask(int currentTaskId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("QueryLinksByTask", new object[] {
                        currentTaskId}, callback, asyncState);
        }
        
        /// <remarks/>
        public TaskLinkDefine[] EndQueryLinksByTask(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((TaskLinkDefine[])(results[0]));
        }
        
        /// <remarks/>
        public void QueryLinksByTaskAsync(int currentTaskId) {
            this.QueryLinksByTaskAsync(currentTaskId, null);
        }
        
        /// <remarks/>
        public void QueryLinksByTaskAsync(int currentTaskId, object userState) {
            if ((this.QueryLinksByTaskOperationCompleted == null)) {
                this.QueryLinksByTaskOperationCompleted = new System.Threading.SendOrPostCallback(this.OnQueryLinksByTaskOperationCompleted);
            }
            this.InvokeAsync("QueryLinksByTask", new object[] {
                        currentTaskId}, this.QueryLinksByTaskOperationCompleted, userState);
        }
        
        private void OnQueryLinksByTaskOperationCompleted(object arg) {
            if ((this.QueryLinksByTaskCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.QueryLinksByTaskCompletedEvent(this, new QueryLinksByTaskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/QueryOneLink", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public TaskLinkDefine QueryOneLink(int currentTaskId, int code) {
            object[] results = this.Invoke("QueryOneLink", new object[] {
                        currentTaskId,
                        code});
            return ((TaskLinkDefine)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginQueryOneLink(int currentTaskId, int code, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("QueryOneLink", new object[] {
                        currentTaskId,
                        code}, callback, asyncState);
        }
        
        /// <remarks/>
        public TaskLinkDefine EndQueryOneLink(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((TaskLinkDefine)(results[0]));
        }
        
        /// <remarks/>
        public void QueryOneLinkAsync(int currentTaskId, int code) {
            this.QueryOneLinkAsync(currentTaskId, code, null);
        }
        
        /// <remarks/>
        public void QueryOneLinkAsync(int currentTaskId, int code, object userState) {
            if ((this.QueryOneLinkOperationCompleted == null)) {
                this.QueryOneLinkOperationCompleted = new System.Threading.SendOrPostCallback(this.OnQueryOneLinkOperationCompleted);
            }
            this.InvokeAsync("QueryOneLink", new object[] {
                        currentTaskId,
                        code}, this.QueryOneLinkOperationCompleted, userState);
        }
        
        private void OnQueryOneLinkOperationCompleted(object arg) {
            if ((this.QueryOneLinkCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.QueryOneLinkCompletedEvent(this, new QueryOneLinkCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/QueryOneLinkById", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public TaskLinkDefine QueryOneLinkById(int id) {
            object[] results = this.Invoke("QueryOneLinkById", new object[] {
                        id});
            return ((TaskLinkDefine)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginQueryOneLinkById(int id, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("QueryOneLinkById", new object[] {
                        id}, callback, asyncState);
        }
        
        /// <remarks/>
        public TaskLinkDefine EndQueryOneLinkById(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((TaskLinkDefine)(results[0]));
        }
        
        /// <remarks/>
        public void QueryOneLinkByIdAsync(int id) {
            this.QueryOneLinkByIdAsync(id, null);
        }
        
        /// <remarks/>
        public void QueryOneLinkByIdAsync(int id, object userState) {
            if ((this.QueryOneLinkByIdOperationCompleted == null)) {
                this.QueryOneLinkByIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OnQueryOneLinkByIdOperationCompleted);
            }
            this.InvokeAsync("QueryOneLinkById", new object[] {
                        id}, this.QueryOneLinkByIdOperationCompleted, userState);
        }
        
        private void OnQueryOneLinkByIdOperationCompleted(object arg) {
            if ((this.QueryOneLinkByIdCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.QueryOneLinkByIdCompletedEvent(this, new QueryOneLinkByIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
    }
}
