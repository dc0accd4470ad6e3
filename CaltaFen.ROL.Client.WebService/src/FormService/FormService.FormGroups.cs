/*
 * Calls a remote SOAP form service to read a form's report data, to create, insert, update, delete
 * and query form groups, to list root and child groups, and to link forms to groups. Most
 * operations come in four shapes that all lead into the base SoapHttpClientProtocol: a blocking
 * call through Invoke, a Begin/End pair over BeginInvoke and EndInvoke, and an ...Async method
 * that goes through InvokeAsync and later raises a ...Completed event. The string each wrapper
 * passes must match the name of the attribute-marked synchronous method, because the base class
 * looks up the SOAP metadata under that name. The Async path keeps one SendOrPostCallback field
 * per operation, created on first use and reused.
 */
namespace CaltaFen.ROL.Client.Webservice.FormService {
    using CaltaFen.ROL.Client.Webservice;
    
    
    public partial class FormService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        /// <summary>
        /// Runs when an InvokeAsync call for SetReportDataToForm finishes. The base class posts it
        /// through the SynchronizationContext captured when the call started, so in a UI
        /// application subscribers run on the UI thread and can touch controls directly.
        /// </summary>
        private void OnSetReportDataToFormOperationCompleted(object arg) {
            // With no subscriber the finished call is discarded: its response, error and user
            // state are never seen. Callers of the Async method must attach the event before
            // starting the call.
            if ((this.SetReportDataToFormCompleted != null)) {
                // InvokeAsync hands its completion callback an InvokeCompletedEventArgs typed as
                // object. That object carries the deserialized response array, the exception if
                // the call failed, the cancellation flag and the caller's token.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results is passed on whole as the response's object array. When Error is set the
                // call failed and that array should not be relied on. UserState is the same object
                // given to the Async call, which lets one handler tell overlapping calls apart.
                this.SetReportDataToFormCompleted(this, new SetReportDataToFormCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Binds this method to a SOAP operation; the first argument becomes the SOAPAction header.
        /// Literal with Wrapped means the request body is one element named after the operation, in
        /// the given namespace, holding one child element per parameter. Each child is named after
        /// its parameter, so renaming formId changes what goes over the wire.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/GetReportDataFromForm", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public CaltaFen.ROL.Client.Webservice.FormService.ReturnObject GetReportDataFromForm(int formId) {
            // Invoke serializes the argument array with XmlSerializer, posts it to Url and blocks
            // the calling thread until the response arrives. A SOAP fault from the server surfaces
            // as a thrown SoapException, and a transport failure as a WebException.
            object[] results = this.Invoke("GetReportDataFromForm", new object[] {
                        formId});
            // The base call returns the return value first, followed by any out or ref parameters.
            // This operation has none of those, so only index 0 is read and cast to the proxy's
            // ReturnObject type.
            return ((CaltaFen.ROL.Client.Webservice.FormService.ReturnObject)(results[0]));
        }
        
        /// <summary>
        /// Starts the same request without blocking and returns an IAsyncResult. The callback, if
        /// given, runs when the response arrives, and asyncState comes back unchanged as
        /// IAsyncResult.AsyncState. The literal operation name must stay equal to the synchronous
        /// method's name.
        /// </summary>
        public System.IAsyncResult BeginGetReportDataFromForm(int formId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetReportDataFromForm", new object[] {
                        formId}, callback, asyncState);
        }
        
        /// <summary>
        /// Must receive the IAsyncResult returned by BeginGetReportDataFromForm, and waits if that
        /// call is still running. A failure of the request is rethrown here rather than in Begin,
        /// so error handling belongs around this call.
        /// </summary>
        public CaltaFen.ROL.Client.Webservice.FormService.ReturnObject EndGetReportDataFromForm(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((CaltaFen.ROL.Client.Webservice.FormService.ReturnObject)(results[0]));
        }
        
        /// <summary>
        /// Passes a null user state. A completion handler then cannot tell this call apart from
        /// other pending calls of the same operation by UserState, and CancelAsync cannot single it
        /// out.
        /// </summary>
        public void GetReportDataFromFormAsync(int formId) {
            this.GetReportDataFromFormAsync(formId, null);
        }
        
        public void GetReportDataFromFormAsync(int formId, object userState) {
            // The completion delegate is built on the first Async call of this operation and kept
            // in a field for every later call, so no new delegate is made per request.
            if ((this.GetReportDataFromFormOperationCompleted == null)) {
                this.GetReportDataFromFormOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetReportDataFromFormOperationCompleted);
            }
            // InvokeAsync returns at once, capturing the current SynchronizationContext to post
            // the delegate through later. userState is also the key that
            // HttpWebClientProtocol.CancelAsync takes to cancel this pending call, after which
            // Cancelled is set in the event args.
            this.InvokeAsync("GetReportDataFromForm", new object[] {
                        formId}, this.GetReportDataFromFormOperationCompleted, userState);
        }
        
        /// <summary>
        /// Same shape as the other completion handlers: the outcome reaches
        /// GetReportDataFromFormCompleted only if something is subscribed.
        /// </summary>
        private void OnGetReportDataFromFormOperationCompleted(object arg) {
            if ((this.GetReportDataFromFormCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The event args wrap the raw Results array. A handler should check Error and
                // Cancelled before using the result they carry.
                this.GetReportDataFromFormCompleted(this, new GetReportDataFromFormCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes no arguments and returns a FormGroup built by the server. That object is
        /// deserialized from the response, so each call yields a new proxy object rather than a
        /// shared instance.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/CreateFormGroup", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public CaltaFen.ROL.Client.Webservice.FormService.FormGroup CreateFormGroup() {
            // An empty argument array still produces the operation's wrapper element, only with no
            // children. The server's result is again found at index 0.
            object[] results = this.Invoke("CreateFormGroup", new object[0]);
            return ((CaltaFen.ROL.Client.Webservice.FormService.FormGroup)(results[0]));
        }
        
        public System.IAsyncResult BeginCreateFormGroup(System.AsyncCallback callback, object asyncState) {
            // The argument array is empty because the operation has no parameters; callback and
            // asyncState go straight through to the base class.
            return this.BeginInvoke("CreateFormGroup", new object[0], callback, asyncState);
        }
        
        public CaltaFen.ROL.Client.Webservice.FormService.FormGroup EndCreateFormGroup(System.IAsyncResult asyncResult) {
            // EndInvoke also rethrows any SOAP fault or transport error raised while the request
            // was pending.
            object[] results = this.EndInvoke(asyncResult);
            return ((CaltaFen.ROL.Client.Webservice.FormService.FormGroup)(results[0]));
        }
        
        public void CreateFormGroupAsync() {
            this.CreateFormGroupAsync(null);
        }
        
        /// <summary>
        /// As with every two-argument Async overload in this class, the userState given here is
        /// what the Completed event reports back and what CancelAsync matches against.
        /// </summary>
        public void CreateFormGroupAsync(object userState) {
            if ((this.CreateFormGroupOperationCompleted == null)) {
                this.CreateFormGroupOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreateFormGroupOperationCompleted);
            }
            // No arguments are queued; only the shared completion delegate and the caller's token
            // travel with the request.
            this.InvokeAsync("CreateFormGroup", new object[0], this.CreateFormGroupOperationCompleted, userState);
        }
        
        private void OnCreateFormGroupOperationCompleted(object arg) {
            // Without a subscriber, the FormGroup the server created in response to this
            // asynchronous call is lost.
            if ((this.CreateFormGroupCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CreateFormGroupCompleted(this, new CreateFormGroupCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends the whole FormGroup as the single wrapped parameter, written out by XmlSerializer
        /// from its public members. Because the object is serialized, any change the server makes
        /// is not copied back into the caller's instance; only the ReturnObject comes back.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/InsertFormGroup", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public CaltaFen.ROL.Client.Webservice.FormService.ReturnObject InsertFormGroup(CaltaFen.ROL.Client.Webservice.FormService.FormGroup formGroup) {
            // The array has one element because the operation has one parameter. Its position is
            // matched against this method's parameter list when the request is serialized.
            object[] results = this.Invoke("InsertFormGroup", new object[] {
                        formGroup});
            return ((CaltaFen.ROL.Client.Webservice.FormService.ReturnObject)(results[0]));
        }
        
        /// <summary>
        /// Takes the same formGroup as InsertFormGroup. asyncState means nothing to the base class
        /// and is only handed back through the IAsyncResult.
        /// </summary>
        public System.IAsyncResult BeginInsertFormGroup(CaltaFen.ROL.Client.Webservice.FormService.FormGroup formGroup, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("InsertFormGroup", new object[] {
                        formGroup}, callback, asyncState);
        }
        
        /// <summary>
        /// Yields the same ReturnObject that InsertFormGroup would return, or rethrows the failure
        /// of the pending call.
        /// </summary>
        public CaltaFen.ROL.Client.Webservice.FormService.ReturnObject EndInsertFormGroup(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((CaltaFen.ROL.Client.Webservice.FormService.ReturnObject)(results[0]));
        }
        
        public void InsertFormGroupAsync(CaltaFen.ROL.Client.Webservice.FormService.FormGroup formGroup) {
            this.InsertFormGroupAsync(formGroup, null);
        }
        
        /// <summary>
        /// Each operation owns a separate completion field and event. Subscribers to
        /// InsertFormGroupCompleted are not told when an update, delete or query finishes.
        /// </summary>
        public void InsertFormGroupAsync(CaltaFen.ROL.Client.Webservice.FormService.FormGroup formGroup, object userState) {
            if ((this.InsertFormGroupOperationCompleted == null)) {
                this.InsertFormGroupOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInsertFormGroupOperationCompleted);
            }
            this.InvokeAsync("InsertFormGroup", new object[] {
                        formGroup}, this.InsertFormGroupOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises InsertFormGroupCompleted on the captured context and passes along the caller's
        /// token unchanged.
        /// </summary>
        private void OnInsertFormGroupOperationCompleted(object arg) {
            if ((this.InsertFormGroupCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.InsertFormGroupCompleted(this, new InsertFormGroupCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same wire shape as InsertFormGroup, differing only in the SOAPAction and the wrapper
        /// element name. The group is sent whole, not as a set of changed fields.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/UpdateFormGroup", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public CaltaFen.ROL.Client.Webservice.FormService.ReturnObject UpdateFormGroup(CaltaFen.ROL.Client.Webservice.FormService.FormGroup formGroup) {
            object[] results = this.Invoke("UpdateFormGroup", new object[] {
                        formGroup});
            return ((CaltaFen.ROL.Client.Webservice.FormService.ReturnObject)(results[0]));
        }
        
        /// <summary>
        /// asyncState is the caller's own object; the base class never inspects it.
        /// </summary>
        public System.IAsyncResult BeginUpdateFormGroup(CaltaFen.ROL.Client.Webservice.FormService.FormGroup formGroup, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UpdateFormGroup", new object[] {
                        formGroup}, callback, asyncState);
        }
        
        /// <summary>
        /// Must be paired with the IAsyncResult from BeginUpdateFormGroup; pairing it with a
        /// different operation's result mixes up which response is read.
        /// </summary>
        public CaltaFen.ROL.Client.Webservice.FormService.ReturnObject EndUpdateFormGroup(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((CaltaFen.ROL.Client.Webservice.FormService.ReturnObject)(results[0]));
        }
        
        public void UpdateFormGroupAsync(CaltaFen.ROL.Client.Webservice.FormService.FormGroup formGroup) {
            this.UpdateFormGroupAsync(formGroup, null);
        }
        
        /// <summary>
        /// The field is checked for null so that the delegate is created only once across any
        /// number of update calls on this proxy instance.
        /// </summary>
        public void UpdateFormGroupAsync(CaltaFen.ROL.Client.Webservice.FormService.FormGroup formGroup, object userState) {
            if ((this.UpdateFormGroupOperationCompleted == null)) {
                this.UpdateFormGroupOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateFormGroupOperationCompleted);
            }
            this.InvokeAsync("UpdateFormGroup", new object[] {
                        formGroup}, this.UpdateFormGroupOperationCompleted, userState);
        }
        
        private void OnUpdateFormGroupOperationCompleted(object arg) {
            // No subscriber means the ReturnObject of the update is never seen by anyone.
            if ((this.UpdateFormGroupCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateFormGroupCompleted(this, new UpdateFormGroupCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Identifies the group to delete by its integer id alone, written as the formGroupId child
        /// element. The proxy does no checking of its own, so how an unknown or zero id is handled
        /// is decided by the server and reported in the ReturnObject.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/DeleteFormGroup", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public CaltaFen.ROL.Client.Webservice.FormService.ReturnObject DeleteFormGroup(int formGroupId) {
            object[] results = this.Invoke("DeleteFormGroup", new object[] {
                        formGroupId});
            return ((CaltaFen.ROL.Client.Webservice.FormService.ReturnObject)(results[0]));
        }
        
        /// <summary>
        /// Same single-id request as DeleteFormGroup, started without blocking the caller.
        /// </summary>
        public System.IAsyncResult BeginDeleteFormGroup(int formGroupId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DeleteFormGroup", new object[] {
                        formGroupId}, callback, asyncState);
        }
        
        /// <summary>
        /// Any SOAP fault from the delete appears here as a thrown exception, not in the returned
        /// ReturnObject.
        /// </summary>
        public CaltaFen.ROL.Client.Webservice.FormService.ReturnObject EndDeleteFormGroup(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((CaltaFen.ROL.Client.Webservice.FormService.ReturnObject)(results[0]));
        }
        
        public void DeleteFormGroupAsync(int formGroupId) {
            this.DeleteFormGroupAsync(formGroupId, null);
        }
        
        /// <summary>
        /// The delete request is queued with the shared DeleteFormGroup completion delegate,
        /// created here on first use.
        /// </summary>
        public void DeleteFormGroupAsync(int formGroupId, object userState) {
            if ((this.DeleteFormGroupOperationCompleted == null)) {
                this.DeleteFormGroupOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteFormGroupOperationCompleted);
            }
            this.InvokeAsync("DeleteFormGroup", new object[] {
                        formGroupId}, this.DeleteFormGroupOperationCompleted, userState);
        }
        
        private void OnDeleteFormGroupOperationCompleted(object arg) {
            // The caller's token returns through UserState, so a handler can tell which of several
            // pending deletes just finished.
            if ((this.DeleteFormGroupCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteFormGroupCompleted(this, new DeleteFormGroupCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Returns the deserialized FormGroup itself rather than a ReturnObject wrapping an
        /// outcome.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/QueryFormGroupById", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public CaltaFen.ROL.Client.Webservice.FormService.FormGroup QueryFormGroupById(int formGroupId) {
            object[] results = this.Invoke("QueryFormGroupById", new object[] {
                        formGroupId});
            return ((CaltaFen.ROL.Client.Webservice.FormService.FormGroup)(results[0]));
        }
        
        public System.IAsyncResult BeginQueryFormGroupById(int formGroupId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("QueryFormGroupById", new object[] {
                        formGroupId}, callback, asyncState);
        }
        
        /// <summary>
        /// Casts the first response element to FormGroup, just as the blocking call does.
        /// </summary>
        public CaltaFen.ROL.Client.Webservice.FormService.FormGroup EndQueryFormGroupById(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((CaltaFen.ROL.Client.Webservice.FormService.FormGroup)(results[0]));
        }
        
        public void QueryFormGroupByIdAsync(int formGroupId) {
            this.QueryFormGroupByIdAsync(formGroupId, null);
        }
        
        /// <summary>
        /// Lazily creates the completion delegate for this query, then queues the request with the
        /// id as its only argument.
        /// </summary>
        public void QueryFormGroupByIdAsync(int formGroupId, object userState) {
            if ((this.QueryFormGroupByIdOperationCompleted == null)) {
                this.QueryFormGroupByIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OnQueryFormGroupByIdOperationCompleted);
            }
            this.InvokeAsync("QueryFormGroupById", new object[] {
                        formGroupId}, this.QueryFormGroupByIdOperationCompleted, userState);
        }
        
        private void OnQueryFormGroupByIdOperationCompleted(object arg) {
            // Hands the queried group to subscribers of QueryFormGroupByIdCompleted, if any.
            if ((this.QueryFormGroupByIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.QueryFormGroupByIdCompleted(this, new QueryFormGroupByIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The title travels as one string element, and the proxy does not check it, so a null or
        /// empty title is not rejected here. The result is an array of groups rather than a single
        /// one.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/QueryFormGroupByTitle", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public CaltaFen.ROL.Client.Webservice.FormService.FormGroup[] QueryFormGroupByTitle(string formGroupTitle) {
            object[] results = this.Invoke("QueryFormGroupByTitle", new object[] {
                        formGroupTitle});
            // The cast to FormGroup[] relies on the deserializer having built an array from the
            // repeated group elements in the response. Callers should be ready for it to hold any
            // number of groups.
            return ((CaltaFen.ROL.Client.Webservice.FormService.FormGroup[])(results[0]));
        }
        
        public System.IAsyncResult BeginQueryFormGroupByTitle(string formGroupTitle, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("QueryFormGroupByTitle", new object[] {
                        formGroupTitle}, callback, asyncState);
        }
        
        /// <summary>
        /// Reads index 0 of the finished response and casts it to FormGroup[], matching
        /// QueryFormGroupByTitle.
        /// </summary>
        public CaltaFen.ROL.Client.Webservice.FormService.FormGroup[] EndQueryFormGroupByTitle(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((CaltaFen.ROL.Client.Webservice.FormService.FormGroup[])(results[0]));
        }
        
        public void QueryFormGroupByTitleAsync(string formGroupTitle) {
            this.QueryFormGroupByTitleAsync(formGroupTitle, null);
        }
        
        /// <summary>
        /// Only the title is queued as an argument; the shared delegate reports completion back on
        /// the caller's context.
        /// </summary>
        public void QueryFormGroupByTitleAsync(string formGroupTitle, object userState) {
            if ((this.QueryFormGroupByTitleOperationCompleted == null)) {
                this.QueryFormGroupByTitleOperationCompleted = new System.Threading.SendOrPostCallback(this.OnQueryFormGroupByTitleOperationCompleted);
            }
            this.InvokeAsync("QueryFormGroupByTitle", new object[] {
                        formGroupTitle}, this.QueryFormGroupByTitleOperationCompleted, userState);
        }
        
        private void OnQueryFormGroupByTitleOperationCompleted(object arg) {
            // Without a subscriber the array of matching groups is dropped.
            if ((this.QueryFormGroupByTitleCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.QueryFormGroupByTitleCompleted(this, new QueryFormGroupByTitleCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Two parameters are sent as two child elements in declared order: taskId first, then
        /// formGroupTitle.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/QueryFormGroupByTitleInTask", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public CaltaFen.ROL.Client.Webservice.FormService.FormGroup[] QueryFormGroupByTitleInTask(int taskId, string formGroupTitle) {
            // The object array must list arguments in the same order as this method's parameters.
            // For taskId 12 and title "A", slot 0 holds 12 and slot 1 holds "A"; swapping them
            // would pair a string with the int part during serialization.
            object[] results = this.Invoke("QueryFormGroupByTitleInTask", new object[] {
                        taskId,
                        formGroupTitle});
            return ((CaltaFen.ROL.Client.Webservice.FormService.FormGroup[])(results[0]));
        }
        
        public System.IAsyncResult BeginQueryFormGroupByTitleInTask(int taskId, string formGroupTitle, System.AsyncCallback callback, object asyncState) {
            // Keeps the same two-slot argument order as the blocking call; the order here is not
            // checked against the parameter names.
            return this.BeginInvoke("QueryFormGroupByTitleInTask", new object[] {
                        taskId,
                        formGroupTitle}, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the same FormGroup[] as QueryFormGroupByTitleInTask once the pending call has
        /// finished.
        /// </summary>
        public CaltaFen.ROL.Client.Webservice.FormService.FormGroup[] EndQueryFormGroupByTitleInTask(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((CaltaFen.ROL.Client.Webservice.FormService.FormGroup[])(results[0]));
        }
        
        public void QueryFormGroupByTitleInTaskAsync(int taskId, string formGroupTitle) {
            this.QueryFormGroupByTitleInTaskAsync(taskId, formGroupTitle, null);
        }
        
        /// <summary>
        /// Three-argument overload: taskId and formGroupTitle form the request, and userState only
        /// tags the completion.
        /// </summary>
        public void QueryFormGroupByTitleInTaskAsync(int taskId, string formGroupTitle, object userState) {
            if ((this.QueryFormGroupByTitleInTaskOperationCompleted == null)) {
                this.QueryFormGroupByTitleInTaskOperationCompleted = new System.Threading.SendOrPostCallback(this.OnQueryFormGroupByTitleInTaskOperationCompleted);
            }
            // The argument order taskId, formGroupTitle must match the attributed method, just as
            // in the blocking and Begin forms.
            this.InvokeAsync("QueryFormGroupByTitleInTask", new object[] {
                        taskId,
                        formGroupTitle}, this.QueryFormGroupByTitleInTaskOperationCompleted, userState);
        }
        
        private void OnQueryFormGroupByTitleInTaskOperationCompleted(object arg) {
            // Forwards the task-scoped query result to QueryFormGroupByTitleInTaskCompleted when
            // someone listens.
            if ((this.QueryFormGroupByTitleInTaskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.QueryFormGroupByTitleInTaskCompleted(this, new QueryFormGroupByTitleInTaskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Lists top-level groups, with no argument to narrow the query, unlike
        /// GetRootFormGroupsByTask.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/GetRootFormGroups", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public CaltaFen.ROL.Client.Webservice.FormService.FormGroup[] GetRootFormGroups() {
            // The request carries no parameters; the whole answer is the group array at index 0.
            object[] results = this.Invoke("GetRootFormGroups", new object[0]);
            return ((CaltaFen.ROL.Client.Webservice.FormService.FormGroup[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetRootFormGroups(System.AsyncCallback callback, object asyncState) {
            // Parameterless Begin form; only the callback and state object are supplied.
            return this.BeginInvoke("GetRootFormGroups", new object[0], callback, asyncState);
        }
        
        public CaltaFen.ROL.Client.Webservice.FormService.FormGroup[] EndGetRootFormGroups(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((CaltaFen.ROL.Client.Webservice.FormService.FormGroup[])(results[0]));
        }
        
        public void GetRootFormGroupsAsync() {
            this.GetRootFormGroupsAsync(null);
        }
        
        /// <summary>
        /// With no request arguments, the user state is the only thing that tells two concurrent
        /// root listings apart.
        /// </summary>
        public void GetRootFormGroupsAsync(object userState) {
            if ((this.GetRootFormGroupsOperationCompleted == null)) {
                this.GetRootFormGroupsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetRootFormGroupsOperationCompleted);
            }
            this.InvokeAsync("GetRootFormGroups", new object[0], this.GetRootFormGroupsOperationCompleted, userState);
        }
        
        private void OnGetRootFormGroupsOperationCompleted(object arg) {
            // Raises GetRootFormGroupsCompleted with the root array, or with the error that ended
            // the call.
            if ((this.GetRootFormGroupsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetRootFormGroupsCompleted(this, new GetRootFormGroupsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same result type as GetRootFormGroups, but scoped by a task id sent as the only
        /// parameter.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/GetRootFormGroupsByTask", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public CaltaFen.ROL.Client.Webservice.FormService.FormGroup[] GetRootFormGroupsByTask(int taskId) {
            object[] results = this.Invoke("GetRootFormGroupsByTask", new object[] {
                        taskId});
            return ((CaltaFen.ROL.Client.Webservice.FormService.FormGroup[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetRootFormGroupsByTask(int taskId, System.AsyncCallback callback, object asyncState) {
            // Passes taskId as the single argument slot of the BeginInvoke call.
            return this.BeginInvoke("GetRootFormGroupsByTask", new object[] {
                        taskId}, callback, asyncState);
        }
        
        public CaltaFen.ROL.Client.Webservice.FormService.FormGroup[] EndGetRootFormGroupsByTask(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((CaltaFen.ROL.Client.Webservice.FormService.FormGroup[])(results[0]));
        }
        
        public void GetRootFormGroupsByTaskAsync(int taskId) {
            this.GetRootFormGroupsByTaskAsync(taskId, null);
        }
        
        /// <summary>
        /// Creates the completion delegate on first use, then queues the task-scoped request.
        /// </summary>
        public void GetRootFormGroupsByTaskAsync(int taskId, object userState) {
            if ((this.GetRootFormGroupsByTaskOperationCompleted == null)) {
                this.GetRootFormGroupsByTaskOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetRootFormGroupsByTaskOperationCompleted);
            }
            this.InvokeAsync("GetRootFormGroupsByTask", new object[] {
                        taskId}, this.GetRootFormGroupsByTaskOperationCompleted, userState);
        }
        
        private void OnGetRootFormGroupsByTaskOperationCompleted(object arg) {
            // If nothing is attached to GetRootFormGroupsByTaskCompleted, the returned groups are
            // discarded.
            if ((this.GetRootFormGroupsByTaskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetRootFormGroupsByTaskCompleted(this, new GetRootFormGroupsByTaskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The id sent names the group whose child groups the server returns as an array. The proxy
        /// does not recurse, so reading each further level of the group tree takes another call.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/GetChildFormGroups", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public CaltaFen.ROL.Client.Webservice.FormService.FormGroup[] GetChildFormGroups(int formGroupId) {
            object[] results = this.Invoke("GetChildFormGroups", new object[] {
                        formGroupId});
            return ((CaltaFen.ROL.Client.Webservice.FormService.FormGroup[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetChildFormGroups(int formGroupId, System.AsyncCallback callback, object asyncState) {
            // Starts the child lookup for one parent id without blocking.
            return this.BeginInvoke("GetChildFormGroups", new object[] {
                        formGroupId}, callback, asyncState);
        }
        
        public CaltaFen.ROL.Client.Webservice.FormService.FormGroup[] EndGetChildFormGroups(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((CaltaFen.ROL.Client.Webservice.FormService.FormGroup[])(results[0]));
        }
        
        public void GetChildFormGroupsAsync(int formGroupId) {
            this.GetChildFormGroupsAsync(formGroupId, null);
        }
        
        public void GetChildFormGroupsAsync(int formGroupId, object userState) {
            // Reuses one completion delegate for all child lookups made through this proxy
            // instance.
            if ((this.GetChildFormGroupsOperationCompleted == null)) {
                this.GetChildFormGroupsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetChildFormGroupsOperationCompleted);
            }
            this.InvokeAsync("GetChildFormGroups", new object[] {
                        formGroupId}, this.GetChildFormGroupsOperationCompleted, userState);
        }
        
        private void OnGetChildFormGroupsOperationCompleted(object arg) {
            // Each completed child lookup is reported separately; a handler walking a tree can use
            // UserState to tell which parent a result belongs to.
            if ((this.GetChildFormGroupsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetChildFormGroupsCompleted(this, new GetChildFormGroupsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Both parameters are ints, so the compiler cannot catch swapped arguments.
        /// AddFormToGroup(7, 3) sends formId 7 and formGroupId 3, while AddFormToGroup(3, 7)
        /// compiles just as well and sends the reverse.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/AddFormToGroup", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public CaltaFen.ROL.Client.Webservice.FormService.ReturnObject AddFormToGroup(int formId, int formGroupId) {
            // Slot 0 holds formId and slot 1 holds formGroupId, matching the declared parameter
            // order that names the request's child elements.
            object[] results = this.Invoke("AddFormToGroup", new object[] {
                        formId,
                        formGroupId});
            return ((CaltaFen.ROL.Client.Webservice.FormService.ReturnObject)(results[0]));
        }
        
        public System.IAsyncResult BeginAddFormToGroup(int formId, int formGroupId, System.AsyncCallback callback, object asyncState) {
            // The same two-slot order as the blocking call; a mismatch here would silently send
            // the ids under the wrong element names.
            return this.BeginInvoke("AddFormToGroup", new object[] {
                        formId,
                        formGroupId}, callback, asyncState);
        }
        
        public CaltaFen.ROL.Client.Webservice.FormService.ReturnObject EndAddFormToGroup(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((CaltaFen.ROL.Client.Webservice.FormService.ReturnObject)(results[0]));
        }
        
        public void AddFormToGroupAsync(int formId, int formGroupId) {
            this.AddFormToGroupAsync(formId, formGroupId, null);
        }
        
        /// <summary>
        /// Queues both ids in declared order, with the caller's token used only to identify the
        /// completion.
        /// </summary>
        public void AddFormToGroupAsync(int formId, int formGroupId, object userState) {
            if ((this.AddFormToGroupOperationCompleted == null)) {
                this.AddFormToGroupOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddFormToGroupOperationCompleted);
            }
            this.InvokeAsync("AddFormToGroup", new object[] {
                        formId,
                        formGroupId}, this.AddFormToGroupOperationCompleted, userState);
        }
        
        private void OnAddFormToGroupOperationCompleted(object arg) {
            // Delivers the ReturnObject of the link operation to AddFormToGroupCompleted
            // subscribers.
            if ((this.AddFormToGroupCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AddFormToGroupCompleted(this, new AddFormToGroupCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Has the same two-int signature as AddFormToGroup, so it carries the same risk that
        /// swapped ids go unnoticed at compile time.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/RemoveFormFromGroup", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public CaltaFen.ROL.Client.Webservice.FormService.ReturnObject RemoveFormFromGroup(int formId, int formGroupId) {
            // formId fills slot 0 and formGroupId slot 1, the order in which they appear in the
            // wrapped request.
            object[] results = this.Invoke("RemoveFormFromGroup", new object[] {
                        formId,
                        formGroupId});
            return ((CaltaFen.ROL.Client.Webservice.FormService.ReturnObject)(results[0]));
        }
        
        public System.IAsyncResult BeginRemoveFormFromGroup(int formId, int formGroupId, System.AsyncCallback callback, object asyncState) {
            // Begin form of the unlink, keeping the formId, formGroupId argument order.
            return this.BeginInvoke("RemoveFormFromGroup", new object[] {
                        formId,
                        formGroupId}, callback, asyncState);
        }
        
        /// <summary>
        /// The request's failure, if any, surfaces here as an exception rather than in the
        /// ReturnObject.
        /// </summary>
        public CaltaFen.ROL.Client.Webservice.FormService.ReturnObject EndRemoveFormFromGroup(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((CaltaFen.ROL.Client.Webservice.FormService.ReturnObject)(results[0]));
        }
        
        public void RemoveFormFromGroupAsync(int formId, int formGroupId) {
            this.RemoveFormFromGroupAsync(formId, formGroupId, null);
        }
        
        /// <summary>
        /// The lazily created delegate for this operation is shared by all its pending calls.
        /// </summary>
        public void RemoveFormFromGroupAsync(int formId, int formGroupId, object userState) {
            if ((this.RemoveFormFromGroupOperationCompleted == null)) {
                this.RemoveFormFromGroupOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRemoveFormFromGroupOperationCompleted);
            }
            this.InvokeAsync("RemoveFormFromGroup", new object[] {
                        formId,
                        formGroupId}, this.RemoveFormFromGroupOperationCompleted, userState);
        }
        
        private void OnRemoveFormFromGroupOperationCompleted(object arg) {
            // Without a subscriber, the outcome of removing the form from the group is never
            // observed.
            if ((this.RemoveFormFromGroupCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RemoveFormFromGroupCompleted(this, new RemoveFormFromGroupCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Returns form definitions, not groups. The cast type must match what the response schema
        /// deserializes to, or the cast fails at run time.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/GetAllFormsInGroup", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public CaltaFen.ROL.Client.Webservice.FormService.FormDefine[] GetAllFormsInGroup(int formGroupId) {
            object[] results = this.Invoke("GetAllFormsInGroup", new object[] {
                        formGroupId});
            return ((CaltaFen.ROL.Client.Webservice.FormService.FormDefine[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetAllFormsInGroup(int formGroupId, System.AsyncCallback callback, object asyncState) {
            // Sends the group id as the only argument of the pending request.
            return this.BeginInvoke("GetAllFormsInGroup", new object[] {
                        formGroupId}, callback, asyncState);
        }
        
        /// <summary>
        /// Yields the FormDefine[] read from index 0 of the finished response.
        /// </summary>
        public CaltaFen.ROL.Client.Webservice.FormService.FormDefine[] EndGetAllFormsInGroup(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((CaltaFen.ROL.Client.Webservice.FormService.FormDefine[])(results[0]));
        }
        
        public void GetAllFormsInGroupAsync(int formGroupId) {
            this.GetAllFormsInGroupAsync(formGroupId, null);
        }
        
        /// <summary>
        /// Creates the completion delegate once, then queues the group id with the caller's token.
        /// </summary>
        public void GetAllFormsInGroupAsync(int formGroupId, object userState) {
            if ((this.GetAllFormsInGroupOperationCompleted == null)) {
                this.GetAllFormsInGroupOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAllFormsInGroupOperationCompleted);
            }
            this.InvokeAsync("GetAllFormsInGroup", new object[] {
                        formGroupId}, this.GetAllFormsInGroupOperationCompleted, userState);
        }
        
        private void OnGetAllFormsInGroupOperationCompleted(object arg) {
            // Raises GetAllFormsInGroupCompleted with the form array, or with the error or
            // cancellation that ended the call.
            if ((this.GetAllFormsInGroupCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAllFormsInGroupCompleted(this, new GetAllFormsInGroupCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Has its own SOAP action but the same formGroupId parameter and FormDefine[] result type
        /// as GetAllFormsInGroup. Only a blocking form is declared for it, so the calling thread
        /// waits until the server answers.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/GetAllFormsInGroupWithoutBinaryData", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public CaltaFen.ROL.Client.Webservice.FormService.FormDefine[] GetAllFormsInGroupWithoutBinaryData(int formGroupId) {
            object[] results = this.Invoke("GetAllFormsInGroupWithoutBinaryData", new object[] {
                        formGroupId});
            // The result is cast exactly as in GetAllFormsInGroup; the proxy itself does not strip
            // or check any field of the returned definitions.
            return ((CaltaFen.ROL.Client.Webservice.FormService.FormDefine[])(results[0]));
        }
    }
}
