/*
 * Client-side SOAP proxy methods for a remote service covering table export, import, splitting,
 * database reset, field-code queries and user login, password and profile calls. Each operation
 * appears in up to three calling styles that all end in the base class. The blocking form goes
 * through Invoke. The Begin/End pair goes through BeginInvoke and EndInvoke. The event-based Async
 * form goes through InvokeAsync, a lazily created SendOrPostCallback field, and a private
 * On…OperationCompleted handler that raises the matching Completed event. Every style sends its
 * arguments as a positional object array and reads the operation's return value from index 0 of
 * the results array.
 */
namespace CaltaFen.ROL.Client.Webservice.CommonService {
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.ComponentModel;
    using System.Web.Services;

    public partial class CommonService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        /// <remarks/>
        public ExpReturnType EndExportAllTables(System.IAsyncResult asyncResult) {
            // EndInvoke blocks until the call started by the matching BeginExportAllTables
            // finishes, then rethrows any SOAP fault or transport error raised by that call. It
            // must receive the IAsyncResult that the Begin call returned.
            object[] results = this.EndInvoke(asyncResult);
            // Index 0 of the results array holds the deserialized return value of the operation;
            // the cast must match the return type of the SOAP method.
            return ((ExpReturnType)(results[0]));
        }

        /// <remarks/>
        public void ExportAllTablesAsync() {
            // Forwards with a null user state, so handlers of the completion event see UserState
            // as null.
            this.ExportAllTablesAsync(null);
        }

        /// <remarks/>
        public void ExportAllTablesAsync(object userState) {
            // The callback delegate is built only on the first asynchronous call and then reused,
            // so repeated calls on one proxy instance share a single delegate.
            if ((this.ExportAllTablesOperationCompleted == null)) {
                this.ExportAllTablesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnExportAllTablesOperationCompleted);
            }
            // The operation takes no arguments, so an empty array is sent. The name string must
            // equal the proxy method carrying the SOAP attribute, because the base class looks
            // that method up by name to find its action and message layout.
            this.InvokeAsync("ExportAllTables", new object[0], this.ExportAllTablesOperationCompleted, userState);
        }
        
        /// <summary>
        /// InvokeAsync routes completion through the synchronization context captured when the call
        /// started, so in a UI app this handler runs on the thread that issued the call.
        /// </summary>
        private void OnExportAllTablesOperationCompleted(object arg) {
            // With no subscriber attached, the completion is dropped, including any error carried
            // in the arguments.
            if ((this.ExportAllTablesCompleted != null)) {
                // The base class always passes InvokeCompletedEventArgs here, which carries the
                // results array, the error, the cancelled flag and the caller's state.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The raw fields are repackaged into the operation-specific event args so
                // subscribers receive the typed wrapper for this operation.
                this.ExportAllTablesCompleted(this, new ExportAllTablesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/ImportAllTables", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Guid ImportAllTables([System.Xml.Serialization.XmlElement(DataType="base64Binary")] byte[] zipData, int currentCount, int readLength, int totalCount) {
            // The synchronous call blocks until the response arrives. Invoke maps the array
            // elements by position to the parameters of ImportAllTables, so their order must stay
            // zipData, currentCount, readLength, totalCount. The byte array is written as base64
            // text because of the XmlElement data type on that parameter.
            object[] results = this.Invoke("ImportAllTables", new object[] {
                        zipData,
                        currentCount,
                        readLength,
                        totalCount});
            // The response is unboxed to a Guid, so results[0] must hold a boxed Guid for the cast
            // to succeed.
            return ((System.Guid)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginImportAllTables(byte[] zipData, int currentCount, int readLength, int totalCount, System.AsyncCallback callback, object asyncState) {
            // BeginInvoke returns at once with an IAsyncResult. The callback, if given, is not
            // marshaled back to the caller's synchronization context. EndImportAllTables must
            // later be called with the returned value to get the Guid and surface any fault.
            return this.BeginInvoke("ImportAllTables", new object[] {
                        zipData,
                        currentCount,
                        readLength,
                        totalCount}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Guid EndImportAllTables(System.IAsyncResult asyncResult) {
            // Waits on the pending import call and rethrows any fault before the results array is
            // read.
            object[] results = this.EndInvoke(asyncResult);
            // Unboxes the same Guid that the synchronous ImportAllTables returns.
            return ((System.Guid)(results[0]));
        }
        
        /// <remarks/>
        public void ImportAllTablesAsync(byte[] zipData, int currentCount, int readLength, int totalCount) {
            // Passes null as user state, leaving subscribers nothing to tell concurrent import
            // calls apart by.
            this.ImportAllTablesAsync(zipData, currentCount, readLength, totalCount, null);
        }
        
        /// <remarks/>
        public void ImportAllTablesAsync(byte[] zipData, int currentCount, int readLength, int totalCount, object userState) {
            // Lazily creates the shared completion delegate, as the other Async methods in this
            // class do.
            if ((this.ImportAllTablesOperationCompleted == null)) {
                this.ImportAllTablesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnImportAllTablesOperationCompleted);
            }
            // The argument array must keep the same positional order as in the synchronous call,
            // since the same method metadata drives serialization.
            this.InvokeAsync("ImportAllTables", new object[] {
                        zipData,
                        currentCount,
                        readLength,
                        totalCount}, this.ImportAllTablesOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs after an asynchronous import finishes and forwards the outcome to the
        /// ImportAllTablesCompleted event.
        /// </summary>
        private void OnImportAllTablesOperationCompleted(object arg) {
            // If nobody subscribed, the returned Guid and any error are discarded.
            if ((this.ImportAllTablesCompleted != null)) {
                // Casts the completion payload produced by InvokeAsync.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Hands over the results array, error, cancellation flag and user state unchanged.
                this.ImportAllTablesCompleted(this, new ImportAllTablesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/GetImpExpJobState", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public JobStateWapper GetImpExpJobState(System.Guid jobID) {
            // Sends the single Guid as the only element of the wrapped request and blocks for the
            // reply.
            object[] results = this.Invoke("GetImpExpJobState", new object[] {
                        jobID});
            // Casts the first result to JobStateWapper, the type declared as this operation's
            // return value.
            return ((JobStateWapper)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetImpExpJobState(System.Guid jobID, System.AsyncCallback callback, object asyncState) {
            // Starts the state query without blocking. EndGetImpExpJobState must be called with
            // the returned IAsyncResult to get the state.
            return this.BeginInvoke("GetImpExpJobState", new object[] {
                        jobID}, callback, asyncState);
        }
        
        /// <remarks/>
        public JobStateWapper EndGetImpExpJobState(System.IAsyncResult asyncResult) {
            // Blocks until the state query completes and rethrows any failure from it.
            object[] results = this.EndInvoke(asyncResult);
            // Reads the deserialized state object from the first slot of the results.
            return ((JobStateWapper)(results[0]));
        }
        
        /// <remarks/>
        public void GetImpExpJobStateAsync(System.Guid jobID) {
            // Convenience overload that supplies a null user state.
            this.GetImpExpJobStateAsync(jobID, null);
        }
        
        /// <remarks/>
        public void GetImpExpJobStateAsync(System.Guid jobID, object userState) {
            // Creates the completion delegate once per proxy instance.
            if ((this.GetImpExpJobStateOperationCompleted == null)) {
                this.GetImpExpJobStateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetImpExpJobStateOperationCompleted);
            }
            // A polling caller can issue this repeatedly with the same Guid. Each call is an
            // independent request that reports through the same event.
            this.InvokeAsync("GetImpExpJobState", new object[] {
                        jobID}, this.GetImpExpJobStateOperationCompleted, userState);
        }
        
        /// <summary>
        /// Delivers each asynchronous state-query result to GetImpExpJobStateCompleted subscribers.
        /// </summary>
        private void OnGetImpExpJobStateOperationCompleted(object arg) {
            // Without a subscriber, the state and any error from this call are lost.
            if ((this.GetImpExpJobStateCompleted != null)) {
                // Unpacks the generic completion data from the base class.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the results so subscribers get the typed job-state event args.
                this.GetImpExpJobStateCompleted(this, new GetImpExpJobStateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/SendStopImpExpRequest", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SendStopImpExpRequest(System.Guid jobID) {
            // The operation has no return value, so the results array is ignored. The call still
            // blocks for the response, and a server fault still surfaces as an exception.
            this.Invoke("SendStopImpExpRequest", new object[] {
                        jobID});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSendStopImpExpRequest(System.Guid jobID, System.AsyncCallback callback, object asyncState) {
            // Starts the stop request asynchronously. EndSendStopImpExpRequest must still be
            // called to observe completion or errors.
            return this.BeginInvoke("SendStopImpExpRequest", new object[] {
                        jobID}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndSendStopImpExpRequest(System.IAsyncResult asyncResult) {
            // EndInvoke is called only to wait for the call and rethrow any fault; its results
            // array is not needed for a void operation.
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void SendStopImpExpRequestAsync(System.Guid jobID) {
            // Uses a null user state for the stop request.
            this.SendStopImpExpRequestAsync(jobID, null);
        }
        
        /// <remarks/>
        public void SendStopImpExpRequestAsync(System.Guid jobID, object userState) {
            // Builds the completion delegate on first use only.
            if ((this.SendStopImpExpRequestOperationCompleted == null)) {
                this.SendStopImpExpRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSendStopImpExpRequestOperationCompleted);
            }
            // Sends the job Guid as the sole argument, matching the synchronous form.
            this.InvokeAsync("SendStopImpExpRequest", new object[] {
                        jobID}, this.SendStopImpExpRequestOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises SendStopImpExpRequestCompleted once the asynchronous stop call has finished.
        /// </summary>
        private void OnSendStopImpExpRequestOperationCompleted(object arg) {
            // If no handler is attached, any error from the stop call goes unreported.
            if ((this.SendStopImpExpRequestCompleted != null)) {
                // Obtains the completion payload from InvokeAsync.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The plain AsyncCompletedEventArgs is used because a void operation has no result
                // to carry, so invokeArgs.Results is not passed on.
                this.SendStopImpExpRequestCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/GetExportResult", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ExpReturnType GetExportResult(int currentNum, bool isBackup) {
            // Serializes currentNum and then isBackup as the two child elements of the wrapped
            // request, in that order, and blocks for the reply.
            object[] results = this.Invoke("GetExportResult", new object[] {
                        currentNum,
                        isBackup});
            // Returns the same result type as EndExportAllTables, taken from the first slot of the
            // response.
            return ((ExpReturnType)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetExportResult(int currentNum, bool isBackup, System.AsyncCallback callback, object asyncState) {
            // Starts the export-result request without waiting; the callback receives the
            // IAsyncResult to pass to EndGetExportResult.
            return this.BeginInvoke("GetExportResult", new object[] {
                        currentNum,
                        isBackup}, callback, asyncState);
        }
        
        /// <remarks/>
        public ExpReturnType EndGetExportResult(System.IAsyncResult asyncResult) {
            // Waits for completion and rethrows any fault raised by the export-result call.
            object[] results = this.EndInvoke(asyncResult);
            // Casts the deserialized return value to ExpReturnType.
            return ((ExpReturnType)(results[0]));
        }
        
        /// <remarks/>
        public void GetExportResultAsync(int currentNum, bool isBackup) {
            // Forwards both arguments with a null user state.
            this.GetExportResultAsync(currentNum, isBackup, null);
        }
        
        /// <remarks/>
        public void GetExportResultAsync(int currentNum, bool isBackup, object userState) {
            // Creates the shared completion delegate lazily.
            if ((this.GetExportResultOperationCompleted == null)) {
                this.GetExportResultOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetExportResultOperationCompleted);
            }
            // Keeps the argument order currentNum, isBackup required by the method metadata.
            this.InvokeAsync("GetExportResult", new object[] {
                        currentNum,
                        isBackup}, this.GetExportResultOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for asynchronous export-result calls.
        /// </summary>
        private void OnGetExportResultOperationCompleted(object arg) {
            // Skips event raising when no handler is subscribed.
            if ((this.GetExportResultCompleted != null)) {
                // Unpacks the InvokeCompletedEventArgs supplied by the base class.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Forwards results, error, cancellation and user state to the typed event args.
                this.GetExportResultCompleted(this, new GetExportResultCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/SplitTable", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ReturnObject SplitTable() {
            // The request carries no arguments; the call blocks until the server replies or a
            // fault is thrown.
            object[] results = this.Invoke("SplitTable", new object[0]);
            // Casts the first result to ReturnObject, the return type shared by most operations in
            // this class.
            return ((ReturnObject)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSplitTable(System.AsyncCallback callback, object asyncState) {
            // Begins the no-argument split call; pair it with EndSplitTable.
            return this.BeginInvoke("SplitTable", new object[0], callback, asyncState);
        }
        
        /// <remarks/>
        public ReturnObject EndSplitTable(System.IAsyncResult asyncResult) {
            // Blocks until the split call completes and rethrows any error.
            object[] results = this.EndInvoke(asyncResult);
            // Returns the ReturnObject from the first result slot.
            return ((ReturnObject)(results[0]));
        }
        
        /// <remarks/>
        public void SplitTableAsync() {
            // Null user state overload for the split call.
            this.SplitTableAsync(null);
        }
        
        /// <remarks/>
        public void SplitTableAsync(object userState) {
            // Initializes the completion delegate on first asynchronous use.
            if ((this.SplitTableOperationCompleted == null)) {
                this.SplitTableOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSplitTableOperationCompleted);
            }
            // An empty argument array matches the parameterless operation.
            this.InvokeAsync("SplitTable", new object[0], this.SplitTableOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises SplitTableCompleted when the asynchronous split finishes.
        /// </summary>
        private void OnSplitTableOperationCompleted(object arg) {
            // Completion data is dropped when there is no subscriber.
            if ((this.SplitTableCompleted != null)) {
                // Casts the base-class completion argument.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Builds the typed event args from the raw completion fields.
                this.SplitTableCompleted(this, new SplitTableCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/SplitTableByFormID", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ReturnObject SplitTableByFormID(int formid) {
            // Boxes formid as the single request element and blocks for the reply.
            object[] results = this.Invoke("SplitTableByFormID", new object[] {
                        formid});
            // Reads the ReturnObject produced for this form-specific split.
            return ((ReturnObject)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSplitTableByFormID(int formid, System.AsyncCallback callback, object asyncState) {
            // Non-blocking start of the form-specific split; EndSplitTableByFormID must be called
            // with the result.
            return this.BeginInvoke("SplitTableByFormID", new object[] {
                        formid}, callback, asyncState);
        }
        
        /// <remarks/>
        public ReturnObject EndSplitTableByFormID(System.IAsyncResult asyncResult) {
            // Waits for the form split and rethrows any fault before reading results.
            object[] results = this.EndInvoke(asyncResult);
            // Casts the first result to ReturnObject.
            return ((ReturnObject)(results[0]));
        }
        
        /// <remarks/>
        public void SplitTableByFormIDAsync(int formid) {
            // Forwards formid with a null user state.
            this.SplitTableByFormIDAsync(formid, null);
        }
        
        /// <remarks/>
        public void SplitTableByFormIDAsync(int formid, object userState) {
            // Creates the completion delegate once and reuses it afterwards.
            if ((this.SplitTableByFormIDOperationCompleted == null)) {
                this.SplitTableByFormIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSplitTableByFormIDOperationCompleted);
            }
            // Sends formid as the only argument, matching the synchronous signature.
            this.InvokeAsync("SplitTableByFormID", new object[] {
                        formid}, this.SplitTableByFormIDOperationCompleted, userState);
        }
        
        /// <summary>
        /// Routes asynchronous completion to SplitTableByFormIDCompleted.
        /// </summary>
        private void OnSplitTableByFormIDOperationCompleted(object arg) {
            // With no handler attached, the outcome is not reported anywhere.
            if ((this.SplitTableByFormIDCompleted != null)) {
                // Extracts the results and status passed in by InvokeAsync.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps them in the typed event args for this operation.
                this.SplitTableByFormIDCompleted(this, new SplitTableByFormIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/Login", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ReturnObject Login(string userName, string password) {
            // Sends userName then password as the two wrapped request elements and blocks for the
            // login reply.
            object[] results = this.Invoke("Login", new object[] {
                        userName,
                        password});
            // The server's answer to the login is read from the first slot as a ReturnObject.
            return ((ReturnObject)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginLogin(string userName, string password, System.AsyncCallback callback, object asyncState) {
            // Starts the login call asynchronously; call EndLogin with the returned IAsyncResult
            // to obtain the answer.
            return this.BeginInvoke("Login", new object[] {
                        userName,
                        password}, callback, asyncState);
        }
        
        /// <remarks/>
        public ReturnObject EndLogin(System.IAsyncResult asyncResult) {
            // Blocks until the login call completes and rethrows any fault.
            object[] results = this.EndInvoke(asyncResult);
            // Casts the login reply to ReturnObject.
            return ((ReturnObject)(results[0]));
        }
        
        /// <remarks/>
        public void LoginAsync(string userName, string password) {
            // Forwards credentials with a null user state.
            this.LoginAsync(userName, password, null);
        }
        
        /// <remarks/>
        public void LoginAsync(string userName, string password, object userState) {
            // Creates the login completion delegate lazily, once per instance.
            if ((this.LoginOperationCompleted == null)) {
                this.LoginOperationCompleted = new System.Threading.SendOrPostCallback(this.OnLoginOperationCompleted);
            }
            // Keeps the argument order userName, password as declared on the synchronous method.
            this.InvokeAsync("Login", new object[] {
                        userName,
                        password}, this.LoginOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises LoginCompleted after an asynchronous login returns.
        /// </summary>
        private void OnLoginOperationCompleted(object arg) {
            // If no subscriber exists, the login result and any error are discarded.
            if ((this.LoginCompleted != null)) {
                // Casts the completion payload from the base class.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes the login results and status into the typed event args.
                this.LoginCompleted(this, new LoginCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/RetrieveUserPwd", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ReturnObject RetrieveUserPwd(string userName, string userEmail) {
            // Sends userName then userEmail and waits for the server's reply.
            object[] results = this.Invoke("RetrieveUserPwd", new object[] {
                        userName,
                        userEmail});
            // Returns the reply as a ReturnObject from the first result slot.
            return ((ReturnObject)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginRetrieveUserPwd(string userName, string userEmail, System.AsyncCallback callback, object asyncState) {
            // Asynchronous start of the retrieval call; pair it with EndRetrieveUserPwd.
            return this.BeginInvoke("RetrieveUserPwd", new object[] {
                        userName,
                        userEmail}, callback, asyncState);
        }
        
        /// <remarks/>
        public ReturnObject EndRetrieveUserPwd(System.IAsyncResult asyncResult) {
            // Waits for completion and rethrows any fault.
            object[] results = this.EndInvoke(asyncResult);
            // Casts the first result to ReturnObject.
            return ((ReturnObject)(results[0]));
        }
        
        /// <remarks/>
        public void RetrieveUserPwdAsync(string userName, string userEmail) {
            // Supplies a null user state.
            this.RetrieveUserPwdAsync(userName, userEmail, null);
        }
        
        /// <remarks/>
        public void RetrieveUserPwdAsync(string userName, string userEmail, object userState) {
            // Lazily initializes the completion delegate.
            if ((this.RetrieveUserPwdOperationCompleted == null)) {
                this.RetrieveUserPwdOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRetrieveUserPwdOperationCompleted);
            }
            // The two strings are sent in the same order as in the synchronous call.
            this.InvokeAsync("RetrieveUserPwd", new object[] {
                        userName,
                        userEmail}, this.RetrieveUserPwdOperationCompleted, userState);
        }
        
        /// <summary>
        /// Delivers the asynchronous result to RetrieveUserPwdCompleted.
        /// </summary>
        private void OnRetrieveUserPwdOperationCompleted(object arg) {
            // Nothing is raised, and the outcome is lost, when no handler is subscribed.
            if ((this.RetrieveUserPwdCompleted != null)) {
                // Unpacks the InvokeCompletedEventArgs.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Forwards its fields to the typed event args.
                this.RetrieveUserPwdCompleted(this, new RetrieveUserPwdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/UpdatePwd", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ReturnObject UpdatePwd(string userName, string oldPwd, string Pwd) {
            // Sends three strings in the fixed order userName, oldPwd, Pwd and blocks for the
            // reply. Swapping the two password arguments here would send them under each other's
            // element names.
            object[] results = this.Invoke("UpdatePwd", new object[] {
                        userName,
                        oldPwd,
                        Pwd});
            // Returns the server's ReturnObject for the update.
            return ((ReturnObject)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginUpdatePwd(string userName, string oldPwd, string Pwd, System.AsyncCallback callback, object asyncState) {
            // Begins the password update; EndUpdatePwd must be called to read the answer and
            // surface faults.
            return this.BeginInvoke("UpdatePwd", new object[] {
                        userName,
                        oldPwd,
                        Pwd}, callback, asyncState);
        }
        
        /// <remarks/>
        public ReturnObject EndUpdatePwd(System.IAsyncResult asyncResult) {
            // Blocks until the update call finishes and rethrows any error.
            object[] results = this.EndInvoke(asyncResult);
            // Casts the first result to ReturnObject.
            return ((ReturnObject)(results[0]));
        }
        
        /// <remarks/>
        public void UpdatePwdAsync(string userName, string oldPwd, string Pwd) {
            // Forwards all three strings with a null user state.
            this.UpdatePwdAsync(userName, oldPwd, Pwd, null);
        }
        
        /// <remarks/>
        public void UpdatePwdAsync(string userName, string oldPwd, string Pwd, object userState) {
            // Creates the completion delegate only on first use.
            if ((this.UpdatePwdOperationCompleted == null)) {
                this.UpdatePwdOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdatePwdOperationCompleted);
            }
            // Argument order must match the synchronous method's parameters, as Invoke and
            // InvokeAsync map them by position.
            this.InvokeAsync("UpdatePwd", new object[] {
                        userName,
                        oldPwd,
                        Pwd}, this.UpdatePwdOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises UpdatePwdCompleted when the asynchronous update finishes.
        /// </summary>
        private void OnUpdatePwdOperationCompleted(object arg) {
            // Skipped entirely when there is no subscriber.
            if ((this.UpdatePwdCompleted != null)) {
                // Casts the completion payload.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes results, error, cancellation and state to the typed event args.
                this.UpdatePwdCompleted(this, new UpdatePwdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/UserProfileInit", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public UserProfileClass UserProfileInit(string userName) {
            // Sends only the user name and blocks for the profile object.
            object[] results = this.Invoke("UserProfileInit", new object[] {
                        userName});
            // The response element is deserialized by XmlSerializer into a UserProfileClass.
            return ((UserProfileClass)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginUserProfileInit(string userName, System.AsyncCallback callback, object asyncState) {
            // Starts the profile fetch; EndUserProfileInit must be called with the returned value.
            return this.BeginInvoke("UserProfileInit", new object[] {
                        userName}, callback, asyncState);
        }
        
        /// <remarks/>
        public UserProfileClass EndUserProfileInit(System.IAsyncResult asyncResult) {
            // Waits for the fetch and rethrows any fault.
            object[] results = this.EndInvoke(asyncResult);
            // Casts the first result to UserProfileClass.
            return ((UserProfileClass)(results[0]));
        }
        
        /// <remarks/>
        public void UserProfileInitAsync(string userName) {
            // Forwards userName with a null user state.
            this.UserProfileInitAsync(userName, null);
        }
        
        /// <remarks/>
        public void UserProfileInitAsync(string userName, object userState) {
            // Lazily sets up the completion delegate.
            if ((this.UserProfileInitOperationCompleted == null)) {
                this.UserProfileInitOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUserProfileInitOperationCompleted);
            }
            // The single argument array mirrors the synchronous form.
            this.InvokeAsync("UserProfileInit", new object[] {
                        userName}, this.UserProfileInitOperationCompleted, userState);
        }
        
        /// <summary>
        /// Delivers the asynchronous profile result to UserProfileInitCompleted.
        /// </summary>
        private void OnUserProfileInitOperationCompleted(object arg) {
            // The profile is discarded when no handler is attached.
            if ((this.UserProfileInitCompleted != null)) {
                // Casts the base-class completion argument.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the profile results in the typed event args.
                this.UserProfileInitCompleted(this, new UserProfileInitCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/UserProfileSave", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ReturnObject UserProfileSave(UserProfileClass userProfileClass) {
            // XmlSerializer writes the public members of the profile object as the request body,
            // so members it cannot serialize are not sent.
            object[] results = this.Invoke("UserProfileSave", new object[] {
                        userProfileClass});
            // The save outcome comes back as a ReturnObject in the first slot.
            return ((ReturnObject)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginUserProfileSave(UserProfileClass userProfileClass, System.AsyncCallback callback, object asyncState) {
            // Starts the save call asynchronously; pair it with EndUserProfileSave.
            return this.BeginInvoke("UserProfileSave", new object[] {
                        userProfileClass}, callback, asyncState);
        }
        
        /// <remarks/>
        public ReturnObject EndUserProfileSave(System.IAsyncResult asyncResult) {
            // Waits for the save and rethrows any fault.
            object[] results = this.EndInvoke(asyncResult);
            // Casts the first result to ReturnObject.
            return ((ReturnObject)(results[0]));
        }
        
        /// <remarks/>
        public void UserProfileSaveAsync(UserProfileClass userProfileClass) {
            // Forwards the profile with a null user state.
            this.UserProfileSaveAsync(userProfileClass, null);
        }
        
        /// <remarks/>
        public void UserProfileSaveAsync(UserProfileClass userProfileClass, object userState) {
            // Creates the completion delegate the first time only.
            if ((this.UserProfileSaveOperationCompleted == null)) {
                this.UserProfileSaveOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUserProfileSaveOperationCompleted);
            }
            // Passes the profile object as the sole argument.
            this.InvokeAsync("UserProfileSave", new object[] {
                        userProfileClass}, this.UserProfileSaveOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises UserProfileSaveCompleted on asynchronous completion.
        /// </summary>
        private void OnUserProfileSaveOperationCompleted(object arg) {
            // With no subscriber, the save result and any error are dropped.
            if ((this.UserProfileSaveCompleted != null)) {
                // Unpacks the completion data.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Forwards it as typed event args.
                this.UserProfileSaveCompleted(this, new UserProfileSaveCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/NewLogin", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ReturnObject NewLogin(string userName, string password) {
            // Same argument shape as Login but targets the separate NewLogin SOAP action, so the
            // server treats it as a distinct operation.
            object[] results = this.Invoke("NewLogin", new object[] {
                        userName,
                        password});
            // Returns the NewLogin reply from the first result slot.
            return ((ReturnObject)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginNewLogin(string userName, string password, System.AsyncCallback callback, object asyncState) {
            // Non-blocking start; EndNewLogin retrieves the result.
            return this.BeginInvoke("NewLogin", new object[] {
                        userName,
                        password}, callback, asyncState);
        }
        
        /// <remarks/>
        public ReturnObject EndNewLogin(System.IAsyncResult asyncResult) {
            // Blocks until NewLogin completes and rethrows any fault.
            object[] results = this.EndInvoke(asyncResult);
            // Casts the reply to ReturnObject.
            return ((ReturnObject)(results[0]));
        }
        
        /// <remarks/>
        public void NewLoginAsync(string userName, string password) {
            // Forwards credentials with a null user state.
            this.NewLoginAsync(userName, password, null);
        }
        
        /// <remarks/>
        public void NewLoginAsync(string userName, string password, object userState) {
            // Creates the NewLogin completion delegate once per instance.
            if ((this.NewLoginOperationCompleted == null)) {
                this.NewLoginOperationCompleted = new System.Threading.SendOrPostCallback(this.OnNewLoginOperationCompleted);
            }
            // Arguments are sent in the order userName, password.
            this.InvokeAsync("NewLogin", new object[] {
                        userName,
                        password}, this.NewLoginOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises NewLoginCompleted when the asynchronous call returns.
        /// </summary>
        private void OnNewLoginOperationCompleted(object arg) {
            // Completion is ignored if nothing is subscribed.
            if ((this.NewLoginCompleted != null)) {
                // Casts the base-class completion argument.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Hands the results and status to the typed event args.
                this.NewLoginCompleted(this, new NewLoginCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/GetFieldCodeGlobalUnique", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool GetFieldCodeGlobalUnique() {
            // A parameterless request; the reply carries a single boolean.
            object[] results = this.Invoke("GetFieldCodeGlobalUnique", new object[0]);
            // Unboxes results[0] as a bool, so the response must hold a boxed Boolean for the cast
            // to succeed.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetFieldCodeGlobalUnique(System.AsyncCallback callback, object asyncState) {
            // Starts the boolean query; EndGetFieldCodeGlobalUnique returns the value.
            return this.BeginInvoke("GetFieldCodeGlobalUnique", new object[0], callback, asyncState);
        }
        
        /// <remarks/>
        public bool EndGetFieldCodeGlobalUnique(System.IAsyncResult asyncResult) {
            // Waits for the query and rethrows any fault.
            object[] results = this.EndInvoke(asyncResult);
            // Unboxes the same bool as the synchronous method.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void GetFieldCodeGlobalUniqueAsync() {
            // Null user state overload.
            this.GetFieldCodeGlobalUniqueAsync(null);
        }
        
        /// <remarks/>
        public void GetFieldCodeGlobalUniqueAsync(object userState) {
            // Sets up the completion delegate lazily.
            if ((this.GetFieldCodeGlobalUniqueOperationCompleted == null)) {
                this.GetFieldCodeGlobalUniqueOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetFieldCodeGlobalUniqueOperationCompleted);
            }
            // No arguments are sent for this operation.
            this.InvokeAsync("GetFieldCodeGlobalUnique", new object[0], this.GetFieldCodeGlobalUniqueOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards the asynchronous boolean result to its Completed event.
        /// </summary>
        private void OnGetFieldCodeGlobalUniqueOperationCompleted(object arg) {
            // The value is dropped when no handler is attached.
            if ((this.GetFieldCodeGlobalUniqueCompleted != null)) {
                // Casts the completion payload.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps it in the typed event args.
                this.GetFieldCodeGlobalUniqueCompleted(this, new GetFieldCodeGlobalUniqueCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/GetGlobalFieldCode", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool GetGlobalFieldCode() {
            // A separate SOAP action from GetFieldCodeGlobalUnique, although both take no
            // arguments and return a bool.
            object[] results = this.Invoke("GetGlobalFieldCode", new object[0]);
            // Unboxes the boolean reply from the first slot.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetGlobalFieldCode(System.AsyncCallback callback, object asyncState) {
            // Begins the query; pair it with EndGetGlobalFieldCode.
            return this.BeginInvoke("GetGlobalFieldCode", new object[0], callback, asyncState);
        }
        
        /// <remarks/>
        public bool EndGetGlobalFieldCode(System.IAsyncResult asyncResult) {
            // Blocks for completion and rethrows any fault.
            object[] results = this.EndInvoke(asyncResult);
            // Unboxes the bool result.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void GetGlobalFieldCodeAsync() {
            // Forwards with a null user state.
            this.GetGlobalFieldCodeAsync(null);
        }
        
        /// <remarks/>
        public void GetGlobalFieldCodeAsync(object userState) {
            // Creates the completion delegate on first use.
            if ((this.GetGlobalFieldCodeOperationCompleted == null)) {
                this.GetGlobalFieldCodeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetGlobalFieldCodeOperationCompleted);
            }
            // Sends an empty argument array.
            this.InvokeAsync("GetGlobalFieldCode", new object[0], this.GetGlobalFieldCodeOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetGlobalFieldCodeCompleted after the asynchronous call.
        /// </summary>
        private void OnGetGlobalFieldCodeOperationCompleted(object arg) {
            // Without a subscriber, the result and any error are lost.
            if ((this.GetGlobalFieldCodeCompleted != null)) {
                // Casts the base-class completion argument.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Builds the typed event args from the raw completion data.
                this.GetGlobalFieldCodeCompleted(this, new GetGlobalFieldCodeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/ResetDataBase", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ReturnObject ResetDataBase() {
            // The call blocks with no arguments until the server replies, and returns only after
            // the server's reset call has completed.
            object[] results = this.Invoke("ResetDataBase", new object[0]);
            // The reset outcome is read as a ReturnObject from the first slot.
            return ((ReturnObject)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginResetDataBase(System.AsyncCallback callback, object asyncState) {
            // Starts the reset without blocking; the caller must still call EndResetDataBase to
            // see the outcome or any fault.
            return this.BeginInvoke("ResetDataBase", new object[0], callback, asyncState);
        }
        
        /// <remarks/>
        public ReturnObject EndResetDataBase(System.IAsyncResult asyncResult) {
            // Waits for the reset and rethrows any error raised by it.
            object[] results = this.EndInvoke(asyncResult);
            // Casts the first result to ReturnObject.
            return ((ReturnObject)(results[0]));
        }
        
        /// <remarks/>
        public void ResetDataBaseAsync() {
            // Forwards to the overload that takes a user state, passing null.
            this.ResetDataBaseAsync(null);
        }
    }
}
