namespace CaltaFen.ROL.Client.Webservice.CommonService {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    /// <remarks/>
    public partial class CommonService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public void ResetDataBaseAsync(object userState) {
            // The delegate is built on the first async call and reused by every later one for this
            // operation.
            if ((this.ResetDataBaseOperationCompleted == null)) {
                this.ResetDataBaseOperationCompleted = new System.Threading.SendOrPostCallback(this.OnResetDataBaseOperationCompleted);
            }
            // The operation name must equal the name of a method on this class that carries a
            // SoapDocumentMethodAttribute. The proxy takes the SOAP action and message shape from
            // that method, so renaming the method without this string breaks the call at run time.
            // The userState comes back unchanged in the completion args and is the only way to
            // tell concurrent calls apart.
            this.InvokeAsync("ResetDataBase", new object[0], this.ResetDataBaseOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs on the synchronization context captured when InvokeAsync was called, so in a
        /// Windows Forms or WPF client the handler runs on the UI thread and may touch controls
        /// directly.
        /// </summary>
        private void OnResetDataBaseOperationCompleted(object arg) {
            // With no subscriber the outcome is dropped, errors included, so an async call that
            // fails while nobody listens leaves no trace.
            if ((this.ResetDataBaseCompleted != null)) {
                // The cast holds because InvokeAsync passes an InvokeCompletedEventArgs to the
                // callback it was given.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // A server fault or transport failure arrives in Error rather than being thrown,
                // and Cancelled is set after CancelAsync. Handlers should check both before using
                // the result.
                this.ResetDataBaseCompleted(this, new ResetDataBaseCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/ResetDataBaseExceptTab", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ReturnObject ResetDataBaseExceptTab() {
            // Invoke blocks the calling thread until the response arrives. It throws SoapException
            // for a server fault and WebException for a transport failure. The empty array means
            // the wrapper element in the request has no children.
            object[] results = this.Invoke("ResetDataBaseExceptTab", new object[0]);
            // Index 0 holds the return value, and any out or ref values would follow it. A nil
            // return element deserializes to null, so callers must allow for a null ReturnObject.
            return ((ReturnObject)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginResetDataBaseExceptTab(System.AsyncCallback callback, object asyncState) {
            // Returns at once. The callback runs on a worker thread, not the caller's context, and
            // must call EndResetDataBaseExceptTab to get the result and to surface any failure.
            return this.BeginInvoke("ResetDataBaseExceptTab", new object[0], callback, asyncState);
        }
        
        /// <remarks/>
        public ReturnObject EndResetDataBaseExceptTab(System.IAsyncResult asyncResult) {
            // Must be given the IAsyncResult from the matching Begin call. It blocks while the
            // call is still running and rethrows any exception the request raised.
            object[] results = this.EndInvoke(asyncResult);
            return ((ReturnObject)(results[0]));
        }
        
        /// <remarks/>
        public void ResetDataBaseExceptTabAsync() {
            // Passing null state leaves the completion handler nothing to identify this particular
            // call by.
            this.ResetDataBaseExceptTabAsync(null);
        }
        
        /// <remarks/>
        public void ResetDataBaseExceptTabAsync(object userState) {
            if ((this.ResetDataBaseExceptTabOperationCompleted == null)) {
                this.ResetDataBaseExceptTabOperationCompleted = new System.Threading.SendOrPostCallback(this.OnResetDataBaseExceptTabOperationCompleted);
            }
            // The completion is raised through ResetDataBaseExceptTabCompleted, not
            // ResetDataBaseCompleted, so handlers for the two operations must be wired separately.
            this.InvokeAsync("ResetDataBaseExceptTab", new object[0], this.ResetDataBaseExceptTabOperationCompleted, userState);
        }
        
        private void OnResetDataBaseExceptTabOperationCompleted(object arg) {
            if ((this.ResetDataBaseExceptTabCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ResetDataBaseExceptTabCompleted(this, new ResetDataBaseExceptTabCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/UpdateSeqCurVal", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ReturnObject UpdateSeqCurVal(int curVal) {
            // Arguments must stay in the same order as the parameters of this method, because the
            // serializer maps array entries to parameters by position, not by name.
            object[] results = this.Invoke("UpdateSeqCurVal", new object[] {
                        curVal});
            // curVal is sent as it is, with no range check on the client, so zero and negative
            // values reach the server unchanged.
            return ((ReturnObject)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginUpdateSeqCurVal(int curVal, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UpdateSeqCurVal", new object[] {
                        curVal}, callback, asyncState);
        }
        
        /// <remarks/>
        public ReturnObject EndUpdateSeqCurVal(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ReturnObject)(results[0]));
        }
        
        /// <remarks/>
        public void UpdateSeqCurValAsync(int curVal) {
            // Delegates to the overload with state, so all UpdateSeqCurVal completions go through
            // one handler whether or not state was supplied.
            this.UpdateSeqCurValAsync(curVal, null);
        }
        
        /// <remarks/>
        public void UpdateSeqCurValAsync(int curVal, object userState) {
            if ((this.UpdateSeqCurValOperationCompleted == null)) {
                this.UpdateSeqCurValOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateSeqCurValOperationCompleted);
            }
            // The boxed curVal is placed in the array when this line runs, so changing the
            // caller's variable afterwards does not affect the request.
            this.InvokeAsync("UpdateSeqCurVal", new object[] {
                        curVal}, this.UpdateSeqCurValOperationCompleted, userState);
        }
        
        private void OnUpdateSeqCurValOperationCompleted(object arg) {
            if ((this.UpdateSeqCurValCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateSeqCurValCompleted(this, new UpdateSeqCurValCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/CreateAllSeq", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ReturnObject CreateAllSeq() {
            // Like the other parameterless operations here, the request carries no data, so what
            // it acts on is decided entirely on the server.
            object[] results = this.Invoke("CreateAllSeq", new object[0]);
            return ((ReturnObject)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginCreateAllSeq(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CreateAllSeq", new object[0], callback, asyncState);
        }
        
        /// <remarks/>
        public ReturnObject EndCreateAllSeq(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ReturnObject)(results[0]));
        }
        
        /// <remarks/>
        public void CreateAllSeqAsync() {
            this.CreateAllSeqAsync(null);
        }
        
        /// <remarks/>
        public void CreateAllSeqAsync(object userState) {
            if ((this.CreateAllSeqOperationCompleted == null)) {
                this.CreateAllSeqOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreateAllSeqOperationCompleted);
            }
            this.InvokeAsync("CreateAllSeq", new object[0], this.CreateAllSeqOperationCompleted, userState);
        }
        
        private void OnCreateAllSeqOperationCompleted(object arg) {
            if ((this.CreateAllSeqCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CreateAllSeqCompleted(this, new CreateAllSeqCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/InitAllTable", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ReturnObject InitAllTable() {
            // A server fault is thrown from this line as SoapException instead of being reported
            // through the returned ReturnObject.
            object[] results = this.Invoke("InitAllTable", new object[0]);
            return ((ReturnObject)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginInitAllTable(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("InitAllTable", new object[0], callback, asyncState);
        }
        
        /// <remarks/>
        public ReturnObject EndInitAllTable(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ReturnObject)(results[0]));
        }
        
        /// <remarks/>
        public void InitAllTableAsync() {
            this.InitAllTableAsync(null);
        }
        
        /// <remarks/>
        public void InitAllTableAsync(object userState) {
            if ((this.InitAllTableOperationCompleted == null)) {
                this.InitAllTableOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInitAllTableOperationCompleted);
            }
            this.InvokeAsync("InitAllTable", new object[0], this.InitAllTableOperationCompleted, userState);
        }
        
        private void OnInitAllTableOperationCompleted(object arg) {
            if ((this.InitAllTableCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.InitAllTableCompleted(this, new InitAllTableCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/Publish", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Guid Publish() {
            // The response is expected to carry a Guid, unlike the database operations above that
            // return a ReturnObject.
            object[] results = this.Invoke("Publish", new object[0]);
            // Unboxing throws InvalidCastException if results[0] is not a Guid, so a change to the
            // service's return type fails here instead of yielding Guid.Empty.
            return ((System.Guid)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginPublish(System.AsyncCallback callback, object asyncState) {
            // Several Begin calls may be outstanding at once. Each IAsyncResult must go to
            // EndPublish exactly once to collect its own Guid.
            return this.BeginInvoke("Publish", new object[0], callback, asyncState);
        }
        
        /// <remarks/>
        public System.Guid EndPublish(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Guid)(results[0]));
        }
        
        /// <remarks/>
        public void PublishAsync() {
            this.PublishAsync(null);
        }
        
        /// <remarks/>
        public void PublishAsync(object userState) {
            if ((this.PublishOperationCompleted == null)) {
                this.PublishOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPublishOperationCompleted);
            }
            this.InvokeAsync("Publish", new object[0], this.PublishOperationCompleted, userState);
        }
        
        private void OnPublishOperationCompleted(object arg) {
            if ((this.PublishCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.PublishCompleted(this, new PublishCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/PublishToDefaultDataAreaByTask", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Guid PublishToDefaultDataAreaByTask(int taskId) {
            // taskId is sent without validation, and a task id that does not exist is reported
            // only through whatever the server returns or throws.
            object[] results = this.Invoke("PublishToDefaultDataAreaByTask", new object[] {
                        taskId});
            return ((System.Guid)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginPublishToDefaultDataAreaByTask(int taskId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("PublishToDefaultDataAreaByTask", new object[] {
                        taskId}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Guid EndPublishToDefaultDataAreaByTask(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Guid)(results[0]));
        }
        
        /// <remarks/>
        public void PublishToDefaultDataAreaByTaskAsync(int taskId) {
            this.PublishToDefaultDataAreaByTaskAsync(taskId, null);
        }
        
        /// <remarks/>
        public void PublishToDefaultDataAreaByTaskAsync(int taskId, object userState) {
            if ((this.PublishToDefaultDataAreaByTaskOperationCompleted == null)) {
                this.PublishToDefaultDataAreaByTaskOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPublishToDefaultDataAreaByTaskOperationCompleted);
            }
            this.InvokeAsync("PublishToDefaultDataAreaByTask", new object[] {
                        taskId}, this.PublishToDefaultDataAreaByTaskOperationCompleted, userState);
        }
        
        private void OnPublishToDefaultDataAreaByTaskOperationCompleted(object arg) {
            if ((this.PublishToDefaultDataAreaByTaskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The Guid is inside invokeArgs.Results, and that array is not populated when
                // Error is set.
                this.PublishToDefaultDataAreaByTaskCompleted(this, new PublishToDefaultDataAreaByTaskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/PublishParameterToDataArea", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Guid PublishParameterToDataArea(DataAreaDefine areaDefine, bool publisAssignedAreaOnly) {
            // The element names in the wrapped request come from the parameter names. Renaming
            // publisAssignedAreaOnly, misspelling and all, changes the XML the server receives, so
            // it has to stay as the service declares it.
            object[] results = this.Invoke("PublishParameterToDataArea", new object[] {
                        areaDefine,
                        publisAssignedAreaOnly});
            return ((System.Guid)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginPublishParameterToDataArea(DataAreaDefine areaDefine, bool publisAssignedAreaOnly, System.AsyncCallback callback, object asyncState) {
            // areaDefine is serialized when the request is written, so changes made to the object
            // after BeginInvoke returns may or may not be sent.
            return this.BeginInvoke("PublishParameterToDataArea", new object[] {
                        areaDefine,
                        publisAssignedAreaOnly}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Guid EndPublishParameterToDataArea(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Guid)(results[0]));
        }
        
        /// <remarks/>
        public void PublishParameterToDataAreaAsync(DataAreaDefine areaDefine, bool publisAssignedAreaOnly) {
            this.PublishParameterToDataAreaAsync(areaDefine, publisAssignedAreaOnly, null);
        }
        
        /// <remarks/>
        public void PublishParameterToDataAreaAsync(DataAreaDefine areaDefine, bool publisAssignedAreaOnly, object userState) {
            if ((this.PublishParameterToDataAreaOperationCompleted == null)) {
                this.PublishParameterToDataAreaOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPublishParameterToDataAreaOperationCompleted);
            }
            this.InvokeAsync("PublishParameterToDataArea", new object[] {
                        areaDefine,
                        publisAssignedAreaOnly}, this.PublishParameterToDataAreaOperationCompleted, userState);
        }
        
        private void OnPublishParameterToDataAreaOperationCompleted(object arg) {
            if ((this.PublishParameterToDataAreaCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.PublishParameterToDataAreaCompleted(this, new PublishParameterToDataAreaCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/ParameterPublishByTable", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Guid ParameterPublishByTable(TableDefine[] tableDefines, DataAreaDefine[] areaDefines, bool publisAssignedAreaOnly) {
            // Both arrays are passed as given, with no client-side check for null or empty. Each
            // becomes a list of child elements in the order of the array.
            object[] results = this.Invoke("ParameterPublishByTable", new object[] {
                        tableDefines,
                        areaDefines,
                        publisAssignedAreaOnly});
            return ((System.Guid)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginParameterPublishByTable(TableDefine[] tableDefines, DataAreaDefine[] areaDefines, bool publisAssignedAreaOnly, System.AsyncCallback callback, object asyncState) {
            // The three arguments are positional. Swapping tableDefines and areaDefines would fail
            // at compile time here, but the order inside this array is checked only at run time.
            return this.BeginInvoke("ParameterPublishByTable", new object[] {
                        tableDefines,
                        areaDefines,
                        publisAssignedAreaOnly}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Guid EndParameterPublishByTable(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Guid)(results[0]));
        }
        
        /// <remarks/>
        public void ParameterPublishByTableAsync(TableDefine[] tableDefines, DataAreaDefine[] areaDefines, bool publisAssignedAreaOnly) {
            this.ParameterPublishByTableAsync(tableDefines, areaDefines, publisAssignedAreaOnly, null);
        }
        
        /// <remarks/>
        public void ParameterPublishByTableAsync(TableDefine[] tableDefines, DataAreaDefine[] areaDefines, bool publisAssignedAreaOnly, object userState) {
            if ((this.ParameterPublishByTableOperationCompleted == null)) {
                this.ParameterPublishByTableOperationCompleted = new System.Threading.SendOrPostCallback(this.OnParameterPublishByTableOperationCompleted);
            }
            // ParameterPublishByTable, ParameterPublishByForm and ParameterPublishByTask differ
            // only in the first array's element type and in the action name. Each keeps its own
            // completion delegate and event.
            this.InvokeAsync("ParameterPublishByTable", new object[] {
                        tableDefines,
                        areaDefines,
                        publisAssignedAreaOnly}, this.ParameterPublishByTableOperationCompleted, userState);
        }
        
        private void OnParameterPublishByTableOperationCompleted(object arg) {
            if ((this.ParameterPublishByTableCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ParameterPublishByTableCompleted(this, new ParameterPublishByTableCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/ParameterPublishByForm", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Guid ParameterPublishByForm(FormDefine[] formDefines, DataAreaDefine[] areaDefines, bool publisAssignedAreaOnly) {
            // formDefines travels under the element name formDefines, so the server must declare a
            // parameter of that exact name for the values to bind.
            object[] results = this.Invoke("ParameterPublishByForm", new object[] {
                        formDefines,
                        areaDefines,
                        publisAssignedAreaOnly});
            return ((System.Guid)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginParameterPublishByForm(FormDefine[] formDefines, DataAreaDefine[] areaDefines, bool publisAssignedAreaOnly, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ParameterPublishByForm", new object[] {
                        formDefines,
                        areaDefines,
                        publisAssignedAreaOnly}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Guid EndParameterPublishByForm(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Guid)(results[0]));
        }
        
        /// <remarks/>
        public void ParameterPublishByFormAsync(FormDefine[] formDefines, DataAreaDefine[] areaDefines, bool publisAssignedAreaOnly) {
            this.ParameterPublishByFormAsync(formDefines, areaDefines, publisAssignedAreaOnly, null);
        }
        
        /// <remarks/>
        public void ParameterPublishByFormAsync(FormDefine[] formDefines, DataAreaDefine[] areaDefines, bool publisAssignedAreaOnly, object userState) {
            if ((this.ParameterPublishByFormOperationCompleted == null)) {
                this.ParameterPublishByFormOperationCompleted = new System.Threading.SendOrPostCallback(this.OnParameterPublishByFormOperationCompleted);
            }
            this.InvokeAsync("ParameterPublishByForm", new object[] {
                        formDefines,
                        areaDefines,
                        publisAssignedAreaOnly}, this.ParameterPublishByFormOperationCompleted, userState);
        }
        
        private void OnParameterPublishByFormOperationCompleted(object arg) {
            if ((this.ParameterPublishByFormCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ParameterPublishByFormCompleted(this, new ParameterPublishByFormCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/ParameterPublishByTask", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Guid ParameterPublishByTask(TaskDefine[] taskDefines, DataAreaDefine[] areaDefines, bool publisAssignedAreaOnly) {
            // taskDefines and areaDefines are independent arrays. Nothing on the client pairs
            // their entries or requires equal lengths.
            object[] results = this.Invoke("ParameterPublishByTask", new object[] {
                        taskDefines,
                        areaDefines,
                        publisAssignedAreaOnly});
            return ((System.Guid)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginParameterPublishByTask(TaskDefine[] taskDefines, DataAreaDefine[] areaDefines, bool publisAssignedAreaOnly, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ParameterPublishByTask", new object[] {
                        taskDefines,
                        areaDefines,
                        publisAssignedAreaOnly}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Guid EndParameterPublishByTask(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Guid)(results[0]));
        }
        
        /// <remarks/>
        public void ParameterPublishByTaskAsync(TaskDefine[] taskDefines, DataAreaDefine[] areaDefines, bool publisAssignedAreaOnly) {
            this.ParameterPublishByTaskAsync(taskDefines, areaDefines, publisAssignedAreaOnly, null);
        }
        
        /// <remarks/>
        public void ParameterPublishByTaskAsync(TaskDefine[] taskDefines, DataAreaDefine[] areaDefines, bool publisAssignedAreaOnly, object userState) {
            if ((this.ParameterPublishByTaskOperationCompleted == null)) {
                this.ParameterPublishByTaskOperationCompleted = new System.Threading.SendOrPostCallback(this.OnParameterPublishByTaskOperationCompleted);
            }
            this.InvokeAsync("ParameterPublishByTask", new object[] {
                        taskDefines,
                        areaDefines,
                        publisAssignedAreaOnly}, this.ParameterPublishByTaskOperationCompleted, userState);
        }
        
        private void OnParameterPublishByTaskOperationCompleted(object arg) {
            if ((this.ParameterPublishByTaskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ParameterPublishByTaskCompleted(this, new ParameterPublishByTaskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/GetPublishLogByState", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetPublishLogByState() {
            // Takes no filter argument, so the server decides which publish state the log covers.
            object[] results = this.Invoke("GetPublishLogByState", new object[0]);
            // The cast yields null when the response carries no value, so callers must handle a
            // null string as well as an empty one.
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetPublishLogByState(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetPublishLogByState", new object[0], callback, asyncState);
        }
        
        /// <remarks/>
        public string EndGetPublishLogByState(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetPublishLogByStateAsync() {
            this.GetPublishLogByStateAsync(null);
        }
        
        /// <remarks/>
        public void GetPublishLogByStateAsync(object userState) {
            if ((this.GetPublishLogByStateOperationCompleted == null)) {
                this.GetPublishLogByStateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPublishLogByStateOperationCompleted);
            }
            this.InvokeAsync("GetPublishLogByState", new object[0], this.GetPublishLogByStateOperationCompleted, userState);
        }
        
        private void OnGetPublishLogByStateOperationCompleted(object arg) {
            if ((this.GetPublishLogByStateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPublishLogByStateCompleted(this, new GetPublishLogByStateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/SyncAssigendParamRecord", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ReturnObject SyncAssigendParamRecord(ParamTableType tableType, int id) {
            // The XML serializer writes tableType by member name, not by numeric value. Renaming a
            // ParamTableType member therefore changes the request even though the number stays the
            // same.
            object[] results = this.Invoke("SyncAssigendParamRecord", new object[] {
                        tableType,
                        id});
            // The operation name keeps the spelling SyncAssigend because it must match both the
            // method name on this class and the name of the service operation.
            return ((ReturnObject)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSyncAssigendParamRecord(ParamTableType tableType, int id, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SyncAssigendParamRecord", new object[] {
                        tableType,
                        id}, callback, asyncState);
        }
        
        /// <remarks/>
        public ReturnObject EndSyncAssigendParamRecord(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ReturnObject)(results[0]));
        }
        
        /// <remarks/>
        public void SyncAssigendParamRecordAsync(ParamTableType tableType, int id) {
            this.SyncAssigendParamRecordAsync(tableType, id, null);
        }
        
        /// <remarks/>
        public void SyncAssigendParamRecordAsync(ParamTableType tableType, int id, object userState) {
            if ((this.SyncAssigendParamRecordOperationCompleted == null)) {
                this.SyncAssigendParamRecordOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSyncAssigendParamRecordOperationCompleted);
            }
            this.InvokeAsync("SyncAssigendParamRecord", new object[] {
                        tableType,
                        id}, this.SyncAssigendParamRecordOperationCompleted, userState);
        }
        
        private void OnSyncAssigendParamRecordOperationCompleted(object arg) {
            if ((this.SyncAssigendParamRecordCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SyncAssigendParamRecordCompleted(this, new SyncAssigendParamRecordCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/SyncAssigendParamGroupLinkRecord", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ReturnObject SyncAssigendParamGroupLinkRecord(ParamTableType tableType, int id, int groupId) {
            // id and groupId are both int. Swapping them at a call site compiles and is sent
            // without complaint, so the order matters to callers.
            object[] results = this.Invoke("SyncAssigendParamGroupLinkRecord", new object[] {
                        tableType,
                        id,
                        groupId});
            return ((ReturnObject)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSyncAssigendParamGroupLinkRecord(ParamTableType tableType, int id, int groupId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SyncAssigendParamGroupLinkRecord", new object[] {
                        tableType,
                        id,
                        groupId}, callback, asyncState);
        }
        
        /// <remarks/>
        public ReturnObject EndSyncAssigendParamGroupLinkRecord(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ReturnObject)(results[0]));
        }
        
        /// <remarks/>
        public void SyncAssigendParamGroupLinkRecordAsync(ParamTableType tableType, int id, int groupId) {
            this.SyncAssigendParamGroupLinkRecordAsync(tableType, id, groupId, null);
        }
        
        /// <remarks/>
        public void SyncAssigendParamGroupLinkRecordAsync(ParamTableType tableType, int id, int groupId, object userState) {
            if ((this.SyncAssigendParamGroupLinkRecordOperationCompleted == null)) {
                this.SyncAssigendParamGroupLinkRecordOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSyncAssigendParamGroupLinkRecordOperationCompleted);
            }
            // The order in this array must match the order in the synchronous method: tableType,
            // then id, then groupId.
            this.InvokeAsync("SyncAssigendParamGroupLinkRecord", new object[] {
                        tableType,
                        id,
                        groupId}, this.SyncAssigendParamGroupLinkRecordOperationCompleted, userState);
        }
        
        private void OnSyncAssigendParamGroupLinkRecordOperationCompleted(object arg) {
            if ((this.SyncAssigendParamGroupLinkRecordCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SyncAssigendParamGroupLinkRecordCompleted(this, new SyncAssigendParamGroupLinkRecordCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/ResetCacheManual", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ReturnObject ResetCacheManual() {
            // Runs synchronously like the other reset calls. A long server-side rebuild holds the
            // calling thread for its whole length, up to the proxy's Timeout.
            object[] results = this.Invoke("ResetCacheManual", new object[0]);
            return ((ReturnObject)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginResetCacheManual(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ResetCacheManual", new object[0], callback, asyncState);
        }
        
        /// <remarks/>
        public ReturnObject EndResetCacheManual(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ReturnObject)(results[0]));
        }
        
        /// <remarks/>
        public void ResetCacheManualAsync() {
            this.ResetCacheManualAsync(null);
        }
        
        /// <remarks/>
        public void ResetCacheManualAsync(object userState) {
            // Every async reset shares one delegate. Completions of overlapping calls are told
            // apart only by the userState each caller supplied.
            if ((this.ResetCacheManualOperationCompleted == null)) {
                this.ResetCacheManualOperationCompleted = new System.Threading.SendOrPostCallback(this.OnResetCacheManualOperationCompleted);
            }
            this.InvokeAsync("ResetCacheManual", new object[0], this.ResetCacheManualOperationCompleted, userState);
        }
        
        private void OnResetCacheManualOperationCompleted(object arg) {
            if ((this.ResetCacheManualCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The event args carry the same userState that was passed to
                // ResetCacheManualAsync, or null for the parameterless overload.
                this.ResetCacheManualCompleted(this, new ResetCacheManualCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}
