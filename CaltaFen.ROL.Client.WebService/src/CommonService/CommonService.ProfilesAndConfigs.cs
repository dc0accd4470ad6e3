/*
 * Client-side SOAP calls for remote operations that save a profile, upload and export parameter
 * packages, and query, insert, update and delete configuration records. Each operation is offered
 * three ways: a blocking call through Invoke, a Begin/End pair for the IAsyncResult pattern, and a
 * pair of Async overloads that end by raising a Completed event. Each operation keeps one
 * SendOrPostCallback field, created on first use. The base class calls it when the reply arrives,
 * and it wraps the raw InvokeCompletedEventArgs in that operation's event args type. Operations
 * that return a value read it from the first element of the results array, and void operations
 * ignore that array.
 */
namespace CaltaFen.ROL.Client.Webservice.CommonService {
    using System.Web.Services;
    using System.ComponentModel;
    using System.Xml.Serialization;
    
    
    public partial class CommonService : System.Web.Services.Protocols.SoapHttpClientProtocol {

        /// <summary>
        /// Runs when the GetBMProfile reply started by InvokeAsync is posted back. If no handler is
        /// attached to GetBMProfileCompleted at that moment, the result and any Error are dropped
        /// without notice.
        /// </summary>
        private void OnGetBMProfileOperationCompleted(object arg) {
            if ((this.GetBMProfileCompleted != null)) {
                // The base class hands over InvokeCompletedEventArgs as a plain object because
                // SendOrPostCallback takes an object, so this cast recovers Results, Error,
                // Cancelled and UserState.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Error and Cancelled are passed on rather than thrown here, so a failed call only
                // shows up in the handler, which should check them before using the result.
                this.GetBMProfileCompleted(this, new GetBMProfileCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The attribute gives the SOAPAction and the request and response namespaces. Literal use
        /// with the Wrapped style sends the parameters as child elements of one element named after
        /// the operation, so editing these strings or the parameter names changes the message the
        /// service receives.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.service.example/SaveBMProfile", RequestNamespace="http://ROL.service.example", ResponseNamespace="http://ROL.service.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ReturnObject SaveBMProfile(string user, string profileString) {
            // Invoke finds this method's SOAP metadata by the name string, so the string must
            // match the method name exactly. The array values are bound to parameters by position,
            // so their order must follow the signature. The call blocks until the reply arrives
            // and throws if the service returns a fault.
            object[] results = this.Invoke("SaveBMProfile", new object[] {
                        user,
                        profileString});
            // The return value of a SOAP call is the first element of the results array, and any
            // out parameters would follow it.
            return ((ReturnObject)(results[0]));
        }
        
        /// <summary>
        /// Starts the same call without blocking. The callback runs once the reply is in, and
        /// asyncState is handed back on the returned IAsyncResult.
        /// </summary>
        public System.IAsyncResult BeginSaveBMProfile(string user, string profileString, System.AsyncCallback callback, object asyncState) {
            // Uses the same operation name and argument order as the blocking call, so both paths
            // reach the same remote method.
            return this.BeginInvoke("SaveBMProfile", new object[] {
                        user,
                        profileString}, callback, asyncState);
        }
        
        /// <summary>
        /// Takes the IAsyncResult returned by BeginSaveBMProfile. EndInvoke waits if the call is
        /// still running and rethrows any error the call produced.
        /// </summary>
        public ReturnObject EndSaveBMProfile(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ReturnObject)(results[0]));
        }

        /// <summary>
        /// Starts the event-based call with no user state, so the handler sees null in UserState.
        /// </summary>
        public void SaveBMProfileAsync(string user, string profileString) {
            this.SaveBMProfileAsync(user, profileString, null);
        }
        
        public void SaveBMProfileAsync(string user, string profileString, object userState) {
            // The delegate is built on the first Async call and reused by later ones. It only
            // points back to OnSaveBMProfileOperationCompleted, so concurrent calls can share it
            // without mixing their data.
            if ((this.SaveBMProfileOperationCompleted == null)) {
                this.SaveBMProfileOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSaveBMProfileOperationCompleted);
            }
            // InvokeAsync captures the caller's synchronization context, so the callback and the
            // SaveBMProfileCompleted event run on that context, such as a UI thread, instead of a
            // network thread. userState travels with the call and returns in the event args.
            this.InvokeAsync("SaveBMProfile", new object[] {
                        user,
                        profileString}, this.SaveBMProfileOperationCompleted, userState);
        }
        
        /// <summary>
        /// Follows the same route as the GetBMProfile handler above: cast the raw args, wrap them
        /// in the typed event args, and raise the event only if a handler is attached.
        /// </summary>
        private void OnSaveBMProfileOperationCompleted(object arg) {
            if ((this.SaveBMProfileCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SaveBMProfileCompleted(this, new SaveBMProfileCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The base64Binary data type on zipData sends the bytes as base64 text, which takes four
        /// characters for every three bytes, rounded up. A 3,000,000-byte package becomes 4,000,000
        /// characters in the request.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.service.example/UploadSqlldrParamPackageForCheckRecordTable", RequestNamespace="http://ROL.service.example", ResponseNamespace="http://ROL.service.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Guid UploadSqlldrParamPackageForCheckRecordTable([System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] zipData, bool recoverType, bool ImportEntityData, int taskID) {
            // Blocks for the whole upload and the reply. The four values must stay in signature
            // order.
            object[] results = this.Invoke("UploadSqlldrParamPackageForCheckRecordTable", new object[] {
                        zipData,
                        recoverType,
                        ImportEntityData,
                        taskID});
            // Unboxing needs results[0] to hold a Guid. A null there would throw
            // NullReferenceException rather than give Guid.Empty.
            return ((System.Guid)(results[0]));
        }
        
        /// <summary>
        /// The asynchronous start of the same upload. The whole zipData array is still serialized
        /// into one request.
        /// </summary>
        public System.IAsyncResult BeginUploadSqlldrParamPackageForCheckRecordTable(byte[] zipData, bool recoverType, bool ImportEntityData, int taskID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UploadSqlldrParamPackageForCheckRecordTable", new object[] {
                        zipData,
                        recoverType,
                        ImportEntityData,
                        taskID}, callback, asyncState);
        }
        
        /// <summary>
        /// Rethrows any fault from the upload and unboxes the Guid the same way as the blocking
        /// call.
        /// </summary>
        public System.Guid EndUploadSqlldrParamPackageForCheckRecordTable(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Guid)(results[0]));
        }

        /// <summary>
        /// Starts the upload with no user state.
        /// </summary>
        public void UploadSqlldrParamPackageForCheckRecordTableAsync(byte[] zipData, bool recoverType, bool ImportEntityData, int taskID) {
            this.UploadSqlldrParamPackageForCheckRecordTableAsync(zipData, recoverType, ImportEntityData, taskID, null);
        }
        
        public void UploadSqlldrParamPackageForCheckRecordTableAsync(byte[] zipData, bool recoverType, bool ImportEntityData, int taskID, object userState) {
            // The delegate is created once and reused for every later upload started through the
            // Async overloads.
            if ((this.UploadSqlldrParamPackageForCheckRecordTableOperationCompleted == null)) {
                this.UploadSqlldrParamPackageForCheckRecordTableOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUploadSqlldrParamPackageForCheckRecordTableOperationCompleted);
            }
            // The completion is posted to the context captured here, and userState comes back
            // unchanged in the event args.
            this.InvokeAsync("UploadSqlldrParamPackageForCheckRecordTable", new object[] {
                        zipData,
                        recoverType,
                        ImportEntityData,
                        taskID}, this.UploadSqlldrParamPackageForCheckRecordTableOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the raw completion in
        /// UploadSqlldrParamPackageForCheckRecordTableCompletedEventArgs, and only when a handler
        /// is subscribed.
        /// </summary>
        private void OnUploadSqlldrParamPackageForCheckRecordTableOperationCompleted(object arg) {
            if ((this.UploadSqlldrParamPackageForCheckRecordTableCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UploadSqlldrParamPackageForCheckRecordTableCompleted(this, new UploadSqlldrParamPackageForCheckRecordTableCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// XmlSerializer writes byObjectClass from its public members, and writes serverCode as one
        /// element with a child element for each array entry.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.service.example/ExportParamPackageByCheckRecordTable", RequestNamespace="http://ROL.service.example", ResponseNamespace="http://ROL.service.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ExportReturnType ExportParamPackageByCheckRecordTable(ParamCheckInfo byObjectClass, bool exportEntityData, bool ExportRelationObject, string[] serverCode) {
            // The ParamCheckInfo object and the string array are serialized in this order,
            // matching the signature.
            object[] results = this.Invoke("ExportParamPackageByCheckRecordTable", new object[] {
                        byObjectClass,
                        exportEntityData,
                        ExportRelationObject,
                        serverCode});
            // The cast returns the deserialized ExportReturnType object as the reply produced it.
            // The proxy does not copy it.
            return ((ExportReturnType)(results[0]));
        }
        
        /// <summary>
        /// The Begin form of the export. asyncState is returned on the IAsyncResult and is not sent
        /// to the service.
        /// </summary>
        public System.IAsyncResult BeginExportParamPackageByCheckRecordTable(ParamCheckInfo byObjectClass, bool exportEntityData, bool ExportRelationObject, string[] serverCode, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ExportParamPackageByCheckRecordTable", new object[] {
                        byObjectClass,
                        exportEntityData,
                        ExportRelationObject,
                        serverCode}, callback, asyncState);
        }
        
        /// <summary>
        /// Waits for the export if it is still running, rethrows its error, and returns the first
        /// result.
        /// </summary>
        public ExportReturnType EndExportParamPackageByCheckRecordTable(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ExportReturnType)(results[0]));
        }
        
        /// <summary>
        /// Starts the export with no user state.
        /// </summary>
        public void ExportParamPackageByCheckRecordTableAsync(ParamCheckInfo byObjectClass, bool exportEntityData, bool ExportRelationObject, string[] serverCode) {
            this.ExportParamPackageByCheckRecordTableAsync(byObjectClass, exportEntityData, ExportRelationObject, serverCode, null);
        }
        
        public void ExportParamPackageByCheckRecordTableAsync(ParamCheckInfo byObjectClass, bool exportEntityData, bool ExportRelationObject, string[] serverCode, object userState) {
            // The callback is created once and shared by every Async export call.
            if ((this.ExportParamPackageByCheckRecordTableOperationCompleted == null)) {
                this.ExportParamPackageByCheckRecordTableOperationCompleted = new System.Threading.SendOrPostCallback(this.OnExportParamPackageByCheckRecordTableOperationCompleted);
            }
            // The export runs without blocking, and its result arrives through
            // ExportParamPackageByCheckRecordTableCompleted.
            this.InvokeAsync("ExportParamPackageByCheckRecordTable", new object[] {
                        byObjectClass,
                        exportEntityData,
                        ExportRelationObject,
                        serverCode}, this.ExportParamPackageByCheckRecordTableOperationCompleted, userState);
        }
        
        /// <summary>
        /// Error, Cancelled and UserState are passed on unchanged, so the handler decides how to
        /// treat a failed export.
        /// </summary>
        private void OnExportParamPackageByCheckRecordTableOperationCompleted(object arg) {
            if ((this.ExportParamPackageByCheckRecordTableCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ExportParamPackageByCheckRecordTableCompleted(this, new ExportParamPackageByCheckRecordTableCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes one int and sends it as the only child of the request element.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.service.example/QueryConfigsByTaskID", RequestNamespace="http://ROL.service.example", ResponseNamespace="http://ROL.service.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public BusinessConfigIOProxy[] QueryConfigsByTaskID(int taskID) {
            object[] results = this.Invoke("QueryConfigsByTaskID", new object[] {
                        taskID});
            // The array is returned as deserialized from the reply, without filtering or copying.
            return ((BusinessConfigIOProxy[])(results[0]));
        }
        
        /// <summary>
        /// The asynchronous form of the task query.
        /// </summary>
        public System.IAsyncResult BeginQueryConfigsByTaskID(int taskID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("QueryConfigsByTaskID", new object[] {
                        taskID}, callback, asyncState);
        }
        
        /// <summary>
        /// Must be paired with the IAsyncResult from BeginQueryConfigsByTaskID, because EndInvoke
        /// returns the results of the call that result stands for.
        /// </summary>
        public BusinessConfigIOProxy[] EndQueryConfigsByTaskID(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((BusinessConfigIOProxy[])(results[0]));
        }
        
        /// <summary>
        /// Starts the query with no user state.
        /// </summary>
        public void QueryConfigsByTaskIDAsync(int taskID) {
            this.QueryConfigsByTaskIDAsync(taskID, null);
        }
        
        public void QueryConfigsByTaskIDAsync(int taskID, object userState) {
            // The callback is created on first use and reused afterwards.
            if ((this.QueryConfigsByTaskIDOperationCompleted == null)) {
                this.QueryConfigsByTaskIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnQueryConfigsByTaskIDOperationCompleted);
            }
            this.InvokeAsync("QueryConfigsByTaskID", new object[] {
                        taskID}, this.QueryConfigsByTaskIDOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises QueryConfigsByTaskIDCompleted with the typed args only if a handler is attached.
        /// </summary>
        private void OnQueryConfigsByTaskIDOperationCompleted(object arg) {
            if ((this.QueryConfigsByTaskIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.QueryConfigsByTaskIDCompleted(this, new QueryConfigsByTaskIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The service's reply to an insert is a single int.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.service.example/InsertConfig", RequestNamespace="http://ROL.service.example", ResponseNamespace="http://ROL.service.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int InsertConfig(BusinessConfigIOProxy config) {
            object[] results = this.Invoke("InsertConfig", new object[] {
                        config});
            // The int is unboxed from results[0], so results[0] must hold an int.
            return ((int)(results[0]));
        }
        
        public System.IAsyncResult BeginInsertConfig(BusinessConfigIOProxy config, System.AsyncCallback callback, object asyncState) {
            // The asynchronous insert. config is serialized when the request is written.
            return this.BeginInvoke("InsertConfig", new object[] {
                        config}, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the same int as the blocking InsertConfig and rethrows any fault.
        /// </summary>
        public int EndInsertConfig(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Starts the insert with no user state.
        /// </summary>
        public void InsertConfigAsync(BusinessConfigIOProxy config) {
            this.InsertConfigAsync(config, null);
        }
        
        public void InsertConfigAsync(BusinessConfigIOProxy config, object userState) {
            // The callback is created on first use and reused afterwards.
            if ((this.InsertConfigOperationCompleted == null)) {
                this.InsertConfigOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInsertConfigOperationCompleted);
            }
            this.InvokeAsync("InsertConfig", new object[] {
                        config}, this.InsertConfigOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the insert result in InsertConfigCompletedEventArgs for the InsertConfigCompleted
        /// event.
        /// </summary>
        private void OnInsertConfigOperationCompleted(object arg) {
            if ((this.InsertConfigCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.InsertConfigCompleted(this, new InsertConfigCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The operation returns nothing, so the results of Invoke are discarded. A fault still
        /// throws.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.service.example/UpdateConfig", RequestNamespace="http://ROL.service.example", ResponseNamespace="http://ROL.service.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UpdateConfig(BusinessConfigIOProxy config) {
            this.Invoke("UpdateConfig", new object[] {
                        config});
        }
        
        /// <summary>
        /// The Begin form of the update, with the same name and argument.
        /// </summary>
        public System.IAsyncResult BeginUpdateConfig(BusinessConfigIOProxy config, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UpdateConfig", new object[] {
                        config}, callback, asyncState);
        }
        
        /// <summary>
        /// Has no value to return, but still has to be called: the error of a failed update only
        /// reaches the caller through EndInvoke.
        /// </summary>
        public void EndUpdateConfig(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// Starts the update with no user state.
        /// </summary>
        public void UpdateConfigAsync(BusinessConfigIOProxy config) {
            this.UpdateConfigAsync(config, null);
        }
        
        public void UpdateConfigAsync(BusinessConfigIOProxy config, object userState) {
            // The callback is created on first use and reused afterwards.
            if ((this.UpdateConfigOperationCompleted == null)) {
                this.UpdateConfigOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateConfigOperationCompleted);
            }
            this.InvokeAsync("UpdateConfig", new object[] {
                        config}, this.UpdateConfigOperationCompleted, userState);
        }
        
        /// <summary>
        /// Void operations have no result to carry, so the handler raises the event with a plain
        /// AsyncCompletedEventArgs.
        /// </summary>
        private void OnUpdateConfigOperationCompleted(object arg) {
            if ((this.UpdateConfigCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results is left out because the reply has no return value. Only Error, Cancelled
                // and UserState reach the handler.
                this.UpdateConfigCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// A call with no parameters: the wrapped request element is sent with no children.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.service.example/QueryAllConfig", RequestNamespace="http://ROL.service.example", ResponseNamespace="http://ROL.service.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public BusinessConfigIOProxy[] QueryAllConfig() {
            // An empty array stands for "no parameters". Invoke is passed an empty array here,
            // never null.
            object[] results = this.Invoke("QueryAllConfig", new object[0]);
            return ((BusinessConfigIOProxy[])(results[0]));
        }
        
        public System.IAsyncResult BeginQueryAllConfig(System.AsyncCallback callback, object asyncState) {
            // Passes the same empty argument array and hands back the IAsyncResult for
            // EndQueryAllConfig.
            return this.BeginInvoke("QueryAllConfig", new object[0], callback, asyncState);
        }
        
        /// <summary>
        /// Rethrows any fault and casts the first result to the config array.
        /// </summary>
        public BusinessConfigIOProxy[] EndQueryAllConfig(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((BusinessConfigIOProxy[])(results[0]));
        }
        
        /// <summary>
        /// Starts the query with no user state.
        /// </summary>
        public void QueryAllConfigAsync() {
            this.QueryAllConfigAsync(null);
        }
        
        public void QueryAllConfigAsync(object userState) {
            // The callback is created on first use and reused afterwards.
            if ((this.QueryAllConfigOperationCompleted == null)) {
                this.QueryAllConfigOperationCompleted = new System.Threading.SendOrPostCallback(this.OnQueryAllConfigOperationCompleted);
            }
            this.InvokeAsync("QueryAllConfig", new object[0], this.QueryAllConfigOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises QueryAllConfigCompleted with the typed args only when someone is subscribed.
        /// </summary>
        private void OnQueryAllConfigOperationCompleted(object arg) {
            if ((this.QueryAllConfigCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.QueryAllConfigCompleted(this, new QueryAllConfigCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends only the int configId. The reply carries no value.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.service.example/DeleteConfig", RequestNamespace="http://ROL.service.example", ResponseNamespace="http://ROL.service.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeleteConfig(int configId) {
            this.Invoke("DeleteConfig", new object[] {
                        configId});
        }
        
        /// <summary>
        /// The asynchronous delete.
        /// </summary>
        public System.IAsyncResult BeginDeleteConfig(int configId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DeleteConfig", new object[] {
                        configId}, callback, asyncState);
        }
        
        /// <summary>
        /// Must be called to observe a failed delete, because nothing is returned.
        /// </summary>
        public void EndDeleteConfig(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// Starts the delete with no user state.
        /// </summary>
        public void DeleteConfigAsync(int configId) {
            this.DeleteConfigAsync(configId, null);
        }
        
        public void DeleteConfigAsync(int configId, object userState) {
            // The callback is created on first use and reused afterwards.
            if ((this.DeleteConfigOperationCompleted == null)) {
                this.DeleteConfigOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteConfigOperationCompleted);
            }
            this.InvokeAsync("DeleteConfig", new object[] {
                        configId}, this.DeleteConfigOperationCompleted, userState);
        }
        
        /// <summary>
        /// Like UpdateConfig, this uses a plain AsyncCompletedEventArgs because there is no result.
        /// </summary>
        private void OnDeleteConfigOperationCompleted(object arg) {
            if ((this.DeleteConfigCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteConfigCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// The new modifier hides the base method, but the body only forwards to it, so the call
        /// behaves the same through this type or the base type. userState selects which call
        /// started by an Async overload is cancelled, so it should be the value passed to that
        /// overload.
        /// </summary>
        public new void CancelAsync(object userState)
        {
            base.CancelAsync(userState);
        }
    }
}
