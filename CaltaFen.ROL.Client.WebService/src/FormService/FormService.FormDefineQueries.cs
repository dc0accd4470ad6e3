namespace CaltaFen.ROL.Client.Webservice.FormService {
    using System.Diagnostics;
    using System.Web.Services;
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    
    
    /// <remarks/>
    public partial class FormService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Each operation on this proxy comes in four forms: a blocking call, a Begin/End pair, and
        /// an event-based Async pair. The completion event fires for every call of the operation
        /// made through this instance, so userState is what tells concurrent calls apart. It is
        /// handed back unchanged as UserState in the event arguments.
        /// </summary>
        public void UpdateFormDefineLabelsAsync(FormDefine formDefine, bool updateRuntimeFormTimeStamp, object userState) {
            // The callback delegate is built on first use and then kept on the instance, so later
            // calls of this operation reuse it instead of allocating one per call.
            if ((this.UpdateFormDefineLabelsOperationCompleted == null)) {
                this.UpdateFormDefineLabelsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateFormDefineLabelsOperationCompleted);
            }
            // The argument order must match the parameters of the method carrying the SOAP
            // attribute, because the base class serializes them by position into the wrapped
            // request element. Completion is posted back to the synchronization context that was
            // current when this call was made.
            this.InvokeAsync("UpdateFormDefineLabels", new object[] {
                        formDefine,
                        updateRuntimeFormTimeStamp}, this.UpdateFormDefineLabelsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs after the base class has finished the call, on the context captured when the call
        /// started, not necessarily on a worker thread.
        /// </summary>
        private void OnUpdateFormDefineLabelsOperationCompleted(object arg) {
            // With no subscriber, the result and any fault in Error are dropped without a trace,
            // so a handler must be attached before the call can complete.
            if ((this.UpdateFormDefineLabelsCompleted != null)) {
                // The base class passes InvokeCompletedEventArgs to callbacks given to
                // InvokeAsync, so this cast holds as long as the delegate is only used there.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Error and Cancelled are passed through next to the raw results, so handlers must
                // check them before trusting the results.
                this.UpdateFormDefineLabelsCompleted(this, new UpdateFormDefineLabelsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/DeleteFormDefine", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ReturnObject DeleteFormDefine(int formId, bool delLinkedEntities) {
            // With wrapped literal binding, each argument goes out as a child element named after
            // its parameter. Renaming formId or delLinkedEntities therefore changes what the
            // server receives, even though the call still compiles.
            object[] results = this.Invoke("DeleteFormDefine", new object[] {
                        formId,
                        delLinkedEntities});
            // The response carries a single return value, at index 0. A response without that
            // element comes back as null here, not as an empty ReturnObject.
            return ((ReturnObject)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginDeleteFormDefine(int formId, bool delLinkedEntities, System.AsyncCallback callback, object asyncState) {
            // The IAsyncResult returned here must be passed to EndDeleteFormDefine, not to another
            // operation's End method. The argument order is the same as in the blocking call.
            return this.BeginInvoke("DeleteFormDefine", new object[] {
                        formId,
                        delLinkedEntities}, callback, asyncState);
        }
        
        /// <remarks/>
        public ReturnObject EndDeleteFormDefine(System.IAsyncResult asyncResult) {
            // A SOAP fault or transport error that happened during the call is rethrown here.
            object[] results = this.EndInvoke(asyncResult);
            return ((ReturnObject)(results[0]));
        }
        
        /// <remarks/>
        public void DeleteFormDefineAsync(int formId, bool delLinkedEntities) {
            // A null userState gives the completion event no token to tell this call from other
            // DeleteFormDefine calls still running on the same instance.
            this.DeleteFormDefineAsync(formId, delLinkedEntities, null);
        }
        
        /// <remarks/>
        public void DeleteFormDefineAsync(int formId, bool delLinkedEntities, object userState) {
            if ((this.DeleteFormDefineOperationCompleted == null)) {
                this.DeleteFormDefineOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteFormDefineOperationCompleted);
            }
            this.InvokeAsync("DeleteFormDefine", new object[] {
                        formId,
                        delLinkedEntities}, this.DeleteFormDefineOperationCompleted, userState);
        }
        
        /// <summary>
        /// Shared by every DeleteFormDefine call on this instance, including ones started with
        /// different userState values.
        /// </summary>
        private void OnDeleteFormDefineOperationCompleted(object arg) {
            if ((this.DeleteFormDefineCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteFormDefineCompleted(this, new DeleteFormDefineCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/QueryFormDefineById", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FormDefine QueryFormDefineById(int formId) {
            // The string must equal this method's name. Invoke looks the method up by that name to
            // read its SOAP attribute, so renaming the method without the string breaks every
            // call.
            object[] results = this.Invoke("QueryFormDefineById", new object[] {
                        formId});
            // A response without a FormDefine element is returned as null, not thrown, so callers
            // must handle null.
            return ((FormDefine)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginQueryFormDefineById(int formId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("QueryFormDefineById", new object[] {
                        formId}, callback, asyncState);
        }
        
        /// <remarks/>
        public FormDefine EndQueryFormDefineById(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((FormDefine)(results[0]));
        }
        
        /// <remarks/>
        public void QueryFormDefineByIdAsync(int formId) {
            // Same as the overload below, with no userState to identify the call.
            this.QueryFormDefineByIdAsync(formId, null);
        }
        
        /// <remarks/>
        public void QueryFormDefineByIdAsync(int formId, object userState) {
            if ((this.QueryFormDefineByIdOperationCompleted == null)) {
                this.QueryFormDefineByIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OnQueryFormDefineByIdOperationCompleted);
            }
            this.InvokeAsync("QueryFormDefineById", new object[] {
                        formId}, this.QueryFormDefineByIdOperationCompleted, userState);
        }
        
        private void OnQueryFormDefineByIdOperationCompleted(object arg) {
            if ((this.QueryFormDefineByIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.QueryFormDefineByIdCompleted(this, new QueryFormDefineByIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/QueryRuntimeFormDefineById", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FormDefine QueryRuntimeFormDefineById(int formId) {
            // This is a separate SOAP action from QueryFormDefineById with the same signature.
            // Swapping the two strings still compiles but runs the other operation.
            object[] results = this.Invoke("QueryRuntimeFormDefineById", new object[] {
                        formId});
            // The return type is the same FormDefine as QueryFormDefineById, so the type alone
            // does not show which of the two operations produced an instance.
            return ((FormDefine)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginQueryRuntimeFormDefineById(int formId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("QueryRuntimeFormDefineById", new object[] {
                        formId}, callback, asyncState);
        }
        
        /// <remarks/>
        public FormDefine EndQueryRuntimeFormDefineById(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((FormDefine)(results[0]));
        }
        
        /// <remarks/>
        public void QueryRuntimeFormDefineByIdAsync(int formId) {
            this.QueryRuntimeFormDefineByIdAsync(formId, null);
        }
        
        /// <remarks/>
        public void QueryRuntimeFormDefineByIdAsync(int formId, object userState) {
            if ((this.QueryRuntimeFormDefineByIdOperationCompleted == null)) {
                this.QueryRuntimeFormDefineByIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OnQueryRuntimeFormDefineByIdOperationCompleted);
            }
            this.InvokeAsync("QueryRuntimeFormDefineById", new object[] {
                        formId}, this.QueryRuntimeFormDefineByIdOperationCompleted, userState);
        }
        
        private void OnQueryRuntimeFormDefineByIdOperationCompleted(object arg) {
            if ((this.QueryRuntimeFormDefineByIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.QueryRuntimeFormDefineByIdCompleted(this, new QueryRuntimeFormDefineByIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/QueryFormDefineByIdWithoutBinaryData", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FormDefine QueryFormDefineByIdWithoutBinaryData(int formId) {
            // The return type is again FormDefine, so nothing in the returned object marks it as
            // coming from this operation rather than QueryFormDefineById.
            object[] results = this.Invoke("QueryFormDefineByIdWithoutBinaryData", new object[] {
                        formId});
            return ((FormDefine)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginQueryFormDefineByIdWithoutBinaryData(int formId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("QueryFormDefineByIdWithoutBinaryData", new object[] {
                        formId}, callback, asyncState);
        }
        
        /// <remarks/>
        public FormDefine EndQueryFormDefineByIdWithoutBinaryData(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((FormDefine)(results[0]));
        }
        
        /// <remarks/>
        public void QueryFormDefineByIdWithoutBinaryDataAsync(int formId) {
            this.QueryFormDefineByIdWithoutBinaryDataAsync(formId, null);
        }
        
        /// <remarks/>
        public void QueryFormDefineByIdWithoutBinaryDataAsync(int formId, object userState) {
            if ((this.QueryFormDefineByIdWithoutBinaryDataOperationCompleted == null)) {
                this.QueryFormDefineByIdWithoutBinaryDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnQueryFormDefineByIdWithoutBinaryDataOperationCompleted);
            }
            this.InvokeAsync("QueryFormDefineByIdWithoutBinaryData", new object[] {
                        formId}, this.QueryFormDefineByIdWithoutBinaryDataOperationCompleted, userState);
        }
        
        private void OnQueryFormDefineByIdWithoutBinaryDataOperationCompleted(object arg) {
            if ((this.QueryFormDefineByIdWithoutBinaryDataCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.QueryFormDefineByIdWithoutBinaryDataCompleted(this, new QueryFormDefineByIdWithoutBinaryDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/QueryFormDefineByCode", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FormDefine[] QueryFormDefineByCode(string formDefineCode) {
            // No client-side check is made on formDefineCode. A null or empty code is still
            // serialized and sent.
            object[] results = this.Invoke("QueryFormDefineByCode", new object[] {
                        formDefineCode});
            // Unlike the InTask lookup by code, this returns an array. It comes back as null, not
            // as an empty array, when the response carries no array element.
            return ((FormDefine[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginQueryFormDefineByCode(string formDefineCode, System.AsyncCallback callback, object asyncState) {
            // The same string rule applies to Begin and async calls: the name must match an
            // operation with a SOAP attribute on this type.
            return this.BeginInvoke("QueryFormDefineByCode", new object[] {
                        formDefineCode}, callback, asyncState);
        }
        
        /// <remarks/>
        public FormDefine[] EndQueryFormDefineByCode(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((FormDefine[])(results[0]));
        }
        
        /// <remarks/>
        public void QueryFormDefineByCodeAsync(string formDefineCode) {
            this.QueryFormDefineByCodeAsync(formDefineCode, null);
        }
        
        /// <remarks/>
        public void QueryFormDefineByCodeAsync(string formDefineCode, object userState) {
            if ((this.QueryFormDefineByCodeOperationCompleted == null)) {
                this.QueryFormDefineByCodeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnQueryFormDefineByCodeOperationCompleted);
            }
            this.InvokeAsync("QueryFormDefineByCode", new object[] {
                        formDefineCode}, this.QueryFormDefineByCodeOperationCompleted, userState);
        }
        
        private void OnQueryFormDefineByCodeOperationCompleted(object arg) {
            if ((this.QueryFormDefineByCodeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.QueryFormDefineByCodeCompleted(this, new QueryFormDefineByCodeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/QueryFormDefineByCodeWithoutBinaryData", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FormDefine[] QueryFormDefineByCodeWithoutBinaryData(string formDefineCode) {
            // Same shape as QueryFormDefineByCode. Only the action name differs, so the two are
            // easy to swap by mistake.
            object[] results = this.Invoke("QueryFormDefineByCodeWithoutBinaryData", new object[] {
                        formDefineCode});
            return ((FormDefine[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginQueryFormDefineByCodeWithoutBinaryData(string formDefineCode, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("QueryFormDefineByCodeWithoutBinaryData", new object[] {
                        formDefineCode}, callback, asyncState);
        }
        
        /// <remarks/>
        public FormDefine[] EndQueryFormDefineByCodeWithoutBinaryData(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((FormDefine[])(results[0]));
        }
        
        /// <remarks/>
        public void QueryFormDefineByCodeWithoutBinaryDataAsync(string formDefineCode) {
            this.QueryFormDefineByCodeWithoutBinaryDataAsync(formDefineCode, null);
        }
        
        /// <remarks/>
        public void QueryFormDefineByCodeWithoutBinaryDataAsync(string formDefineCode, object userState) {
            if ((this.QueryFormDefineByCodeWithoutBinaryDataOperationCompleted == null)) {
                this.QueryFormDefineByCodeWithoutBinaryDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnQueryFormDefineByCodeWithoutBinaryDataOperationCompleted);
            }
            this.InvokeAsync("QueryFormDefineByCodeWithoutBinaryData", new object[] {
                        formDefineCode}, this.QueryFormDefineByCodeWithoutBinaryDataOperationCompleted, userState);
        }
        
        private void OnQueryFormDefineByCodeWithoutBinaryDataOperationCompleted(object arg) {
            if ((this.QueryFormDefineByCodeWithoutBinaryDataCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.QueryFormDefineByCodeWithoutBinaryDataCompleted(this, new QueryFormDefineByCodeWithoutBinaryDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/QueryFormDefineByCodeInTask", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FormDefine QueryFormDefineByCodeInTask(int taskId, string formDefineCode) {
            // Both values go in as object. Swapping taskId and formDefineCode here compiles but
            // breaks the request, since each is serialized by its position.
            object[] results = this.Invoke("QueryFormDefineByCodeInTask", new object[] {
                        taskId,
                        formDefineCode});
            // Unlike QueryFormDefineByCode, this returns a single FormDefine, which is null when
            // the response has no element.
            return ((FormDefine)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginQueryFormDefineByCodeInTask(int taskId, string formDefineCode, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("QueryFormDefineByCodeInTask", new object[] {
                        taskId,
                        formDefineCode}, callback, asyncState);
        }
        
        /// <remarks/>
        public FormDefine EndQueryFormDefineByCodeInTask(System.IAsyncResult asyncResult) {
            // The cast fails at run time if the IAsyncResult came from a Begin method of an
            // operation returning another type.
            object[] results = this.EndInvoke(asyncResult);
            return ((FormDefine)(results[0]));
        }
        
        /// <remarks/>
        public void QueryFormDefineByCodeInTaskAsync(int taskId, string formDefineCode) {
            this.QueryFormDefineByCodeInTaskAsync(taskId, formDefineCode, null);
        }
        
        /// <remarks/>
        public void QueryFormDefineByCodeInTaskAsync(int taskId, string formDefineCode, object userState) {
            if ((this.QueryFormDefineByCodeInTaskOperationCompleted == null)) {
                this.QueryFormDefineByCodeInTaskOperationCompleted = new System.Threading.SendOrPostCallback(this.OnQueryFormDefineByCodeInTaskOperationCompleted);
            }
            this.InvokeAsync("QueryFormDefineByCodeInTask", new object[] {
                        taskId,
                        formDefineCode}, this.QueryFormDefineByCodeInTaskOperationCompleted, userState);
        }
        
        private void OnQueryFormDefineByCodeInTaskOperationCompleted(object arg) {
            if ((this.QueryFormDefineByCodeInTaskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.QueryFormDefineByCodeInTaskCompleted(this, new QueryFormDefineByCodeInTaskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/QueryFormDefineByCodeInTaskWithoutBinaryData", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FormDefine QueryFormDefineByCodeInTaskWithoutBinaryData(int taskId, string formDefineCode) {
            // The argument order is taskId, then formDefineCode, matching the blocking
            // QueryFormDefineByCodeInTask.
            object[] results = this.Invoke("QueryFormDefineByCodeInTaskWithoutBinaryData", new object[] {
                        taskId,
                        formDefineCode});
            return ((FormDefine)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginQueryFormDefineByCodeInTaskWithoutBinaryData(int taskId, string formDefineCode, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("QueryFormDefineByCodeInTaskWithoutBinaryData", new object[] {
                        taskId,
                        formDefineCode}, callback, asyncState);
        }
        
        /// <remarks/>
        public FormDefine EndQueryFormDefineByCodeInTaskWithoutBinaryData(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((FormDefine)(results[0]));
        }
        
        /// <remarks/>
        public void QueryFormDefineByCodeInTaskWithoutBinaryDataAsync(int taskId, string formDefineCode) {
            this.QueryFormDefineByCodeInTaskWithoutBinaryDataAsync(taskId, formDefineCode, null);
        }
        
        /// <remarks/>
        public void QueryFormDefineByCodeInTaskWithoutBinaryDataAsync(int taskId, string formDefineCode, object userState) {
            if ((this.QueryFormDefineByCodeInTaskWithoutBinaryDataOperationCompleted == null)) {
                this.QueryFormDefineByCodeInTaskWithoutBinaryDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnQueryFormDefineByCodeInTaskWithoutBinaryDataOperationCompleted);
            }
            this.InvokeAsync("QueryFormDefineByCodeInTaskWithoutBinaryData", new object[] {
                        taskId,
                        formDefineCode}, this.QueryFormDefineByCodeInTaskWithoutBinaryDataOperationCompleted, userState);
        }
        
        private void OnQueryFormDefineByCodeInTaskWithoutBinaryDataOperationCompleted(object arg) {
            if ((this.QueryFormDefineByCodeInTaskWithoutBinaryDataCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.QueryFormDefineByCodeInTaskWithoutBinaryDataCompleted(this, new QueryFormDefineByCodeInTaskWithoutBinaryDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/GetAllFormDefines", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FormDefine[] GetAllFormDefines() {
            // Parameterless operations still pass an empty array, because Invoke expects one entry
            // per parameter. The wrapped request element is then sent with no children.
            object[] results = this.Invoke("GetAllFormDefines", new object[0]);
            // The whole list comes back in one response, so the array is fully materialized before
            // this returns. Callers must handle both null and an empty array.
            return ((FormDefine[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetAllFormDefines(System.AsyncCallback callback, object asyncState) {
            // An empty array again, never null, so the parameter count seen by the base class
            // stays zero.
            return this.BeginInvoke("GetAllFormDefines", new object[0], callback, asyncState);
        }
        
        /// <remarks/>
        public FormDefine[] EndGetAllFormDefines(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((FormDefine[])(results[0]));
        }
        
        /// <remarks/>
        public void GetAllFormDefinesAsync() {
            this.GetAllFormDefinesAsync(null);
        }
        
        /// <remarks/>
        public void GetAllFormDefinesAsync(object userState) {
            if ((this.GetAllFormDefinesOperationCompleted == null)) {
                this.GetAllFormDefinesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAllFormDefinesOperationCompleted);
            }
            // The no-argument async form still supplies an empty array for the same reason as the
            // blocking call.
            this.InvokeAsync("GetAllFormDefines", new object[0], this.GetAllFormDefinesOperationCompleted, userState);
        }
        
        private void OnGetAllFormDefinesOperationCompleted(object arg) {
            if ((this.GetAllFormDefinesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAllFormDefinesCompleted(this, new GetAllFormDefinesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/GetAllFormDefinesWithoutBinaryData", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FormDefine[] GetAllFormDefinesWithoutBinaryData() {
            // Same as GetAllFormDefines apart from the action name. Callers cannot tell the
            // results apart by type.
            object[] results = this.Invoke("GetAllFormDefinesWithoutBinaryData", new object[0]);
            return ((FormDefine[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetAllFormDefinesWithoutBinaryData(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetAllFormDefinesWithoutBinaryData", new object[0], callback, asyncState);
        }
        
        /// <remarks/>
        public FormDefine[] EndGetAllFormDefinesWithoutBinaryData(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((FormDefine[])(results[0]));
        }
        
        /// <remarks/>
        public void GetAllFormDefinesWithoutBinaryDataAsync() {
            this.GetAllFormDefinesWithoutBinaryDataAsync(null);
        }
        
        /// <remarks/>
        public void GetAllFormDefinesWithoutBinaryDataAsync(object userState) {
            if ((this.GetAllFormDefinesWithoutBinaryDataOperationCompleted == null)) {
                this.GetAllFormDefinesWithoutBinaryDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAllFormDefinesWithoutBinaryDataOperationCompleted);
            }
            this.InvokeAsync("GetAllFormDefinesWithoutBinaryData", new object[0], this.GetAllFormDefinesWithoutBinaryDataOperationCompleted, userState);
        }
        
        private void OnGetAllFormDefinesWithoutBinaryDataOperationCompleted(object arg) {
            if ((this.GetAllFormDefinesWithoutBinaryDataCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAllFormDefinesWithoutBinaryDataCompleted(this, new GetAllFormDefinesWithoutBinaryDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/GetAllFormDefinesInTask", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FormDefine[] GetAllFormDefinesInTask(int taskId) {
            // taskId is sent as given. No range check happens here, so zero or negative ids reach
            // the server unchanged.
            object[] results = this.Invoke("GetAllFormDefinesInTask", new object[] {
                        taskId});
            return ((FormDefine[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetAllFormDefinesInTask(int taskId, System.AsyncCallback callback, object asyncState) {
            // The IAsyncResult must go back to EndGetAllFormDefinesInTask. Ending it through
            // another operation's End method breaks the result cast.
            return this.BeginInvoke("GetAllFormDefinesInTask", new object[] {
                        taskId}, callback, asyncState);
        }
        
        /// <remarks/>
        public FormDefine[] EndGetAllFormDefinesInTask(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((FormDefine[])(results[0]));
        }
        
        /// <remarks/>
        public void GetAllFormDefinesInTaskAsync(int taskId) {
            this.GetAllFormDefinesInTaskAsync(taskId, null);
        }
        
        /// <remarks/>
        public void GetAllFormDefinesInTaskAsync(int taskId, object userState) {
            if ((this.GetAllFormDefinesInTaskOperationCompleted == null)) {
                this.GetAllFormDefinesInTaskOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAllFormDefinesInTaskOperationCompleted);
            }
            this.InvokeAsync("GetAllFormDefinesInTask", new object[] {
                        taskId}, this.GetAllFormDefinesInTaskOperationCompleted, userState);
        }
        
        private void OnGetAllFormDefinesInTaskOperationCompleted(object arg) {
            if ((this.GetAllFormDefinesInTaskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAllFormDefinesInTaskCompleted(this, new GetAllFormDefinesInTaskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/GetAllFormDefinesInTaskWithoutBinaryData", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FormDefine[] GetAllFormDefinesInTaskWithoutBinaryData(int taskId) {
            // Same argument rules as GetAllFormDefinesInTask. Only the action name differs.
            object[] results = this.Invoke("GetAllFormDefinesInTaskWithoutBinaryData", new object[] {
                        taskId});
            return ((FormDefine[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetAllFormDefinesInTaskWithoutBinaryData(int taskId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetAllFormDefinesInTaskWithoutBinaryData", new object[] {
                        taskId}, callback, asyncState);
        }
        
        /// <remarks/>
        public FormDefine[] EndGetAllFormDefinesInTaskWithoutBinaryData(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((FormDefine[])(results[0]));
        }
        
        /// <remarks/>
        public void GetAllFormDefinesInTaskWithoutBinaryDataAsync(int taskId) {
            this.GetAllFormDefinesInTaskWithoutBinaryDataAsync(taskId, null);
        }
        
        /// <remarks/>
        public void GetAllFormDefinesInTaskWithoutBinaryDataAsync(int taskId, object userState) {
            if ((this.GetAllFormDefinesInTaskWithoutBinaryDataOperationCompleted == null)) {
                this.GetAllFormDefinesInTaskWithoutBinaryDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAllFormDefinesInTaskWithoutBinaryDataOperationCompleted);
            }
            this.InvokeAsync("GetAllFormDefinesInTaskWithoutBinaryData", new object[] {
                        taskId}, this.GetAllFormDefinesInTaskWithoutBinaryDataOperationCompleted, userState);
        }
        
        private void OnGetAllFormDefinesInTaskWithoutBinaryDataOperationCompleted(object arg) {
            if ((this.GetAllFormDefinesInTaskWithoutBinaryDataCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAllFormDefinesInTaskWithoutBinaryDataCompleted(this, new GetAllFormDefinesInTaskWithoutBinaryDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/SetReportDataToForm", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ReturnObject SetReportDataToForm(int formId, string reportData) {
            // reportData travels as the text of one element. XML serialization escapes any markup
            // in it, so the server receives it as text, not as embedded XML nodes.
            object[] results = this.Invoke("SetReportDataToForm", new object[] {
                        formId,
                        reportData});
            // The outcome is returned as a ReturnObject. Transport and SOAP faults are thrown
            // rather than folded into it.
            return ((ReturnObject)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSetReportDataToForm(int formId, string reportData, System.AsyncCallback callback, object asyncState) {
            // The Begin form serializes the same two arguments in the same order as the blocking
            // call.
            return this.BeginInvoke("SetReportDataToForm", new object[] {
                        formId,
                        reportData}, callback, asyncState);
        }
        
        /// <remarks/>
        public ReturnObject EndSetReportDataToForm(System.IAsyncResult asyncResult) {
            // A fault raised by the server during the call surfaces here, when the call is ended.
            object[] results = this.EndInvoke(asyncResult);
            return ((ReturnObject)(results[0]));
        }
        
        /// <remarks/>
        public void SetReportDataToFormAsync(int formId, string reportData) {
            // A null userState leaves concurrent SetReportDataToForm calls indistinguishable in
            // their completion.
            this.SetReportDataToFormAsync(formId, reportData, null);
        }
        
        /// <remarks/>
        public void SetReportDataToFormAsync(int formId, string reportData, object userState) {
            // The delegate is created once per proxy instance and reused by every later
            // SetReportDataToForm call.
            if ((this.SetReportDataToFormOperationCompleted == null)) {
                this.SetReportDataToFormOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetReportDataToFormOperationCompleted);
            }
            // The array order must stay formId, then reportData, matching the blocking call and
            // its SOAP attribute.
            this.InvokeAsync("SetReportDataToForm", new object[] {
                        formId,
                        reportData}, this.SetReportDataToFormOperationCompleted, userState);
        }
    }
}
