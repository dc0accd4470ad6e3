/*
 * Client-side proxy calls for a SOAP web service that create, insert, update, delete and query
 * data region definitions, fetch form lists, and create data link definitions, all over the
 * SoapHttpClientProtocol base class. Most operations come in up to four shapes that share one
 * operation name string: a synchronous call, a Begin/End pair for the IAsyncResult pattern, and an
 * Async method that reports back through a Completed event. Each Async method lazily creates and
 * caches a SendOrPostCallback in a per-operation field, hands it to InvokeAsync, and the matching
 * private On...Completed method turns the base class's InvokeCompletedEventArgs into a typed event
 * argument. Every result is read from the first slot of the object array the base class returns.
 */
namespace CaltaFen.ROL.Client.Webservice.FormService {
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    public partial class FormService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Starts the call without blocking and returns the handle that must later be passed to
        /// EndGetAllFormsInGroupWithoutBinaryData. The operation name string must match, letter for
        /// letter, the name of a method on this class that carries the SOAP method attribute,
        /// because the base class looks up the wire format by that name rather than by this Begin
        /// method.
        /// </summary>
        public System.IAsyncResult BeginGetAllFormsInGroupWithoutBinaryData(int formGroupId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetAllFormsInGroupWithoutBinaryData", new object[] {
                        formGroupId}, callback, asyncState);
        }
        
        /// <summary>
        /// EndInvoke blocks until the response arrives if it has not already, and rethrows any
        /// transport error or SOAP fault raised during the call, so exceptions surface here rather
        /// than in BeginInvoke.
        /// </summary>
        public FormDefine[] EndGetAllFormsInGroupWithoutBinaryData(System.IAsyncResult asyncResult) {
            // The response is unpacked into an array whose slot 0 holds the operation's return
            // value, followed by any out parameters. With no out parameters, only slot 0 is read.
            object[] results = this.EndInvoke(asyncResult);
            return ((FormDefine[])(results[0]));
        }
        
        /// <summary>
        /// Passing null as userState means the caller cannot tell this call apart from others in
        /// the Completed handler or cancel it by state object.
        /// </summary>
        public void GetAllFormsInGroupWithoutBinaryDataAsync(int formGroupId) {
            this.GetAllFormsInGroupWithoutBinaryDataAsync(formGroupId, null);
        }
        
        /// <summary>
        /// Event-based variant: returns at once, and the result is delivered later through
        /// GetAllFormsInGroupWithoutBinaryDataCompleted. The base class tracks outstanding calls by
        /// userState, so concurrent calls that are still running need distinct non-null state
        /// objects.
        /// </summary>
        public void GetAllFormsInGroupWithoutBinaryDataAsync(int formGroupId, object userState) {
            // The callback delegate is built only on the first call and then kept in the field, so
            // later calls reuse the same instance instead of allocating a new one each time.
            if ((this.GetAllFormsInGroupWithoutBinaryDataOperationCompleted == null)) {
                this.GetAllFormsInGroupWithoutBinaryDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAllFormsInGroupWithoutBinaryDataOperationCompleted);
            }
            // The argument array is matched by position to the parameters of the method registered
            // under this operation name. Reordering or adding entries without changing that method
            // breaks serialization.
            this.InvokeAsync("GetAllFormsInGroupWithoutBinaryData", new object[] {
                        formGroupId}, this.GetAllFormsInGroupWithoutBinaryDataOperationCompleted, userState);
        }
        
        /// <summary>
        /// Receives the completion posted by the base class, normally on the synchronization
        /// context captured when InvokeAsync was called. On a UI thread, this means handlers run on
        /// that thread.
        /// </summary>
        private void OnGetAllFormsInGroupWithoutBinaryDataOperationCompleted(object arg) {
            // With no subscriber, the result, any error and the cancel flag are dropped silently.
            // There is no other way to observe the outcome of an Async call.
            if ((this.GetAllFormsInGroupWithoutBinaryDataCompleted != null)) {
                // The base class always passes an InvokeCompletedEventArgs here, so this cast
                // assumes the method is used only as the callback built in the Async method above.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState are forwarded unchanged, so a failed
                // call still raises the event, with Error set.
                this.GetAllFormsInGroupWithoutBinaryDataCompleted(this, new GetAllFormsInGroupWithoutBinaryDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Document/literal, wrapped: the request body is one element named after the operation in
        /// the given namespace, with one child per parameter. The child names come from the C#
        /// parameter names, so renaming a parameter changes what the server receives. The first
        /// string becomes the SOAPAction header.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/GetAllFormsFromOther", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FormDefine[] GetAllFormsFromOther(int otherId, bool isRecursion, int option) {
            // Invoke sends the request synchronously and blocks the calling thread until the
            // response or a fault arrives. A SOAP fault from the server is thrown as an exception
            // from this line.
            object[] results = this.Invoke("GetAllFormsFromOther", new object[] {
                        otherId,
                        isRecursion,
                        option});
            // The cast is unchecked by design: a reference type at slot 0 that is null, such as an
            // absent array, passes through as null, so callers should check for null as well as
            // for an empty array.
            return ((FormDefine[])(results[0]));
        }
        
        /// <summary>
        /// Same argument order as the synchronous call (otherId, isRecursion, option). The two
        /// trailing parameters are only for the IAsyncResult pattern and are never sent to the
        /// server.
        /// </summary>
        public System.IAsyncResult BeginGetAllFormsFromOther(int otherId, bool isRecursion, int option, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetAllFormsFromOther", new object[] {
                        otherId,
                        isRecursion,
                        option}, callback, asyncState);
        }
        
        /// <summary>
        /// Must be given the IAsyncResult returned by BeginGetAllFormsFromOther. A handle from
        /// another operation would be decoded against the wrong return type, and the cast would
        /// fail.
        /// </summary>
        public FormDefine[] EndGetAllFormsFromOther(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((FormDefine[])(results[0]));
        }
        
        /// <summary>
        /// Convenience overload that leaves userState null, so only one such call should be
        /// outstanding at a time if the caller needs to tell results apart.
        /// </summary>
        public void GetAllFormsFromOtherAsync(int otherId, bool isRecursion, int option) {
            this.GetAllFormsFromOtherAsync(otherId, isRecursion, option, null);
        }
        
        /// <summary>
        /// The result arrives as GetAllFormsFromOtherCompletedEventArgs on the
        /// GetAllFormsFromOtherCompleted event rather than as a return value.
        /// </summary>
        public void GetAllFormsFromOtherAsync(int otherId, bool isRecursion, int option, object userState) {
            // Lazy, one-time creation of the completion delegate, cached for reuse by every later
            // call of this operation.
            if ((this.GetAllFormsFromOtherOperationCompleted == null)) {
                this.GetAllFormsFromOtherOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAllFormsFromOtherOperationCompleted);
            }
            // The three values must keep the same order as the synchronous method's parameters,
            // because the base class serializes them positionally using that method's metadata.
            this.InvokeAsync("GetAllFormsFromOther", new object[] {
                        otherId,
                        isRecursion,
                        option}, this.GetAllFormsFromOtherOperationCompleted, userState);
        }
        
        /// <summary>
        /// Bridges the base class completion to the typed event. If nothing has subscribed to
        /// GetAllFormsFromOtherCompleted, nothing happens.
        /// </summary>
        private void OnGetAllFormsFromOtherOperationCompleted(object arg) {
            if ((this.GetAllFormsFromOtherCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAllFormsFromOtherCompleted(this, new GetAllFormsFromOtherCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// An operation with no parameters: the wrapped request body is just the empty operation
        /// element, and the returned DataRegionDefine is whatever object the server serializes
        /// back.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/CreateDataRegionDefine", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DataRegionDefine CreateDataRegionDefine() {
            // An empty array, not null, is passed, because the base class expects one entry per
            // declared parameter, and here there are zero.
            object[] results = this.Invoke("CreateDataRegionDefine", new object[0]);
            return ((DataRegionDefine)(results[0]));
        }
        
        public System.IAsyncResult BeginCreateDataRegionDefine(System.AsyncCallback callback, object asyncState) {
            // Also uses an empty argument array, since the sync counterpart declares no
            // parameters.
            return this.BeginInvoke("CreateDataRegionDefine", new object[0], callback, asyncState);
        }
        
        /// <summary>
        /// Pairs with BeginCreateDataRegionDefine; any exception raised while the call ran is
        /// rethrown here.
        /// </summary>
        public DataRegionDefine EndCreateDataRegionDefine(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((DataRegionDefine)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState to the two-argument overload, which does the actual work.
        /// </summary>
        public void CreateDataRegionDefineAsync() {
            this.CreateDataRegionDefineAsync(null);
        }
        
        /// <summary>
        /// The result reaches the caller only through CreateDataRegionDefineCompleted.
        /// </summary>
        public void CreateDataRegionDefineAsync(object userState) {
            if ((this.CreateDataRegionDefineOperationCompleted == null)) {
                this.CreateDataRegionDefineOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreateDataRegionDefineOperationCompleted);
            }
            // Sends the same empty argument array as the synchronous form, with the cached
            // completion delegate and the caller's state object.
            this.InvokeAsync("CreateDataRegionDefine", new object[0], this.CreateDataRegionDefineOperationCompleted, userState);
        }
        
        /// <summary>
        /// Converts the posted completion into CreateDataRegionDefineCompletedEventArgs. With no
        /// handler attached, the created object is never seen.
        /// </summary>
        private void OnCreateDataRegionDefineOperationCompleted(object arg) {
            if ((this.CreateDataRegionDefineCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CreateDataRegionDefineCompleted(this, new CreateDataRegionDefineCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends one DataRegionDefine object, serialized as a single child element under the
        /// wrapped request. The outcome comes back as a ReturnObject rather than as an exception
        /// for ordinary results.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/InsertDataRegionDefine", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ReturnObject InsertDataRegionDefine(DataRegionDefine dataRegionDefine) {
            // The whole DataRegionDefine graph is serialized by XmlSerializer at call time, so
            // changes made to the object after this line do not affect the request.
            object[] results = this.Invoke("InsertDataRegionDefine", new object[] {
                        dataRegionDefine});
            // Slot 0 holds the server's ReturnObject, which callers inspect for the outcome.
            return ((ReturnObject)(results[0]));
        }
        
        /// <summary>
        /// Starts the insert without blocking. The object is serialized as part of starting the
        /// request.
        /// </summary>
        public System.IAsyncResult BeginInsertDataRegionDefine(DataRegionDefine dataRegionDefine, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("InsertDataRegionDefine", new object[] {
                        dataRegionDefine}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the insert started by BeginInsertDataRegionDefine. Faults and transport errors
        /// surface here as exceptions.
        /// </summary>
        public ReturnObject EndInsertDataRegionDefine(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ReturnObject)(results[0]));
        }
        
        public void InsertDataRegionDefineAsync(DataRegionDefine dataRegionDefine) {
            this.InsertDataRegionDefineAsync(dataRegionDefine, null);
        }
        
        /// <summary>
        /// Event-based insert. Because serialization happens when the request is sent, the caller
        /// should not modify dataRegionDefine until the Completed event fires.
        /// </summary>
        public void InsertDataRegionDefineAsync(DataRegionDefine dataRegionDefine, object userState) {
            if ((this.InsertDataRegionDefineOperationCompleted == null)) {
                this.InsertDataRegionDefineOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInsertDataRegionDefineOperationCompleted);
            }
            this.InvokeAsync("InsertDataRegionDefine", new object[] {
                        dataRegionDefine}, this.InsertDataRegionDefineOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards Results, Error, Cancelled and UserState into
        /// InsertDataRegionDefineCompletedEventArgs for InsertDataRegionDefineCompleted
        /// subscribers.
        /// </summary>
        private void OnInsertDataRegionDefineOperationCompleted(object arg) {
            if ((this.InsertDataRegionDefineCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.InsertDataRegionDefineCompleted(this, new InsertDataRegionDefineCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same wire shape as the single insert, differing only in operation name and SOAPAction,
        /// so the server tells the two apart only by that name.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/UpdateDataRegionDefine", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ReturnObject UpdateDataRegionDefine(DataRegionDefine dataRegionDefine) {
            // Blocks until the server replies, then hands back the ReturnObject from slot 0.
            object[] results = this.Invoke("UpdateDataRegionDefine", new object[] {
                        dataRegionDefine});
            return ((ReturnObject)(results[0]));
        }
        
        public System.IAsyncResult BeginUpdateDataRegionDefine(DataRegionDefine dataRegionDefine, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UpdateDataRegionDefine", new object[] {
                        dataRegionDefine}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes an update started by BeginUpdateDataRegionDefine and casts slot 0 to
        /// ReturnObject.
        /// </summary>
        public ReturnObject EndUpdateDataRegionDefine(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ReturnObject)(results[0]));
        }
        
        public void UpdateDataRegionDefineAsync(DataRegionDefine dataRegionDefine) {
            this.UpdateDataRegionDefineAsync(dataRegionDefine, null);
        }
        
        /// <summary>
        /// The delegate field is specific to this operation, so the update and insert completions
        /// never share a callback.
        /// </summary>
        public void UpdateDataRegionDefineAsync(DataRegionDefine dataRegionDefine, object userState) {
            if ((this.UpdateDataRegionDefineOperationCompleted == null)) {
                this.UpdateDataRegionDefineOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateDataRegionDefineOperationCompleted);
            }
            this.InvokeAsync("UpdateDataRegionDefine", new object[] {
                        dataRegionDefine}, this.UpdateDataRegionDefineOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises UpdateDataRegionDefineCompleted only when at least one handler is attached.
        /// </summary>
        private void OnUpdateDataRegionDefineOperationCompleted(object arg) {
            if ((this.UpdateDataRegionDefineCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateDataRegionDefineCompleted(this, new UpdateDataRegionDefineCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes the region id plus a flag that is sent to the server as the delLinkedEntities
        /// element. What the server does with that flag is decided on the server side.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/DeleteDataRegionDefine", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ReturnObject DeleteDataRegionDefine(int dataRegionId, bool delLinkedEntities) {
            // Order matters: dataRegionId first, then delLinkedEntities, matching the method
            // signature used to serialize the request.
            object[] results = this.Invoke("DeleteDataRegionDefine", new object[] {
                        dataRegionId,
                        delLinkedEntities});
            return ((ReturnObject)(results[0]));
        }
        
        /// <summary>
        /// Starts the delete asynchronously with the same two arguments, in the same order, as the
        /// synchronous call.
        /// </summary>
        public System.IAsyncResult BeginDeleteDataRegionDefine(int dataRegionId, bool delLinkedEntities, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DeleteDataRegionDefine", new object[] {
                        dataRegionId,
                        delLinkedEntities}, callback, asyncState);
        }
        
        /// <summary>
        /// Rethrows any failure from the delete, and returns the ReturnObject on success.
        /// </summary>
        public ReturnObject EndDeleteDataRegionDefine(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ReturnObject)(results[0]));
        }
        
        public void DeleteDataRegionDefineAsync(int dataRegionId, bool delLinkedEntities) {
            this.DeleteDataRegionDefineAsync(dataRegionId, delLinkedEntities, null);
        }
        
        /// <summary>
        /// Event-based delete. Reusing a userState object that another operation still has
        /// outstanding conflicts with the base class's tracking of pending calls.
        /// </summary>
        public void DeleteDataRegionDefineAsync(int dataRegionId, bool delLinkedEntities, object userState) {
            if ((this.DeleteDataRegionDefineOperationCompleted == null)) {
                this.DeleteDataRegionDefineOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteDataRegionDefineOperationCompleted);
            }
            this.InvokeAsync("DeleteDataRegionDefine", new object[] {
                        dataRegionId,
                        delLinkedEntities}, this.DeleteDataRegionDefineOperationCompleted, userState);
        }
        
        /// <summary>
        /// Typed completion for the delete, carrying the ReturnObject in Results, plus any Error.
        /// </summary>
        private void OnDeleteDataRegionDefineOperationCompleted(object arg) {
            if ((this.DeleteDataRegionDefineCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteDataRegionDefineCompleted(this, new DeleteDataRegionDefineCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Looks up one definition by id. A response without a value yields null at slot 0, and the
        /// cast keeps it null, so an unknown id may show up as null rather than as an exception.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/QueryDataRegionDefineById", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DataRegionDefine QueryDataRegionDefineById(int dataRegionId) {
            // The id is sent as a single wrapped child element named dataRegionId.
            object[] results = this.Invoke("QueryDataRegionDefineById", new object[] {
                        dataRegionId});
            return ((DataRegionDefine)(results[0]));
        }
        
        public System.IAsyncResult BeginQueryDataRegionDefineById(int dataRegionId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("QueryDataRegionDefineById", new object[] {
                        dataRegionId}, callback, asyncState);
        }
        
        /// <summary>
        /// Pairs with BeginQueryDataRegionDefineById, and returns possibly null for the same reason
        /// as the synchronous form.
        /// </summary>
        public DataRegionDefine EndQueryDataRegionDefineById(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((DataRegionDefine)(results[0]));
        }
        
        public void QueryDataRegionDefineByIdAsync(int dataRegionId) {
            this.QueryDataRegionDefineByIdAsync(dataRegionId, null);
        }
        
        /// <summary>
        /// The result is delivered through QueryDataRegionDefineByIdCompleted, with the original
        /// userState passed back for matching.
        /// </summary>
        public void QueryDataRegionDefineByIdAsync(int dataRegionId, object userState) {
            if ((this.QueryDataRegionDefineByIdOperationCompleted == null)) {
                this.QueryDataRegionDefineByIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OnQueryDataRegionDefineByIdOperationCompleted);
            }
            this.InvokeAsync("QueryDataRegionDefineById", new object[] {
                        dataRegionId}, this.QueryDataRegionDefineByIdOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the completion so that subscribers receive the queried definition, or an Error, in
        /// typed form.
        /// </summary>
        private void OnQueryDataRegionDefineByIdOperationCompleted(object arg) {
            if ((this.QueryDataRegionDefineByIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.QueryDataRegionDefineByIdCompleted(this, new QueryDataRegionDefineByIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Returns every definition the server lists for the given form id, as an array, so callers
        /// should handle both null and a zero-length result.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/GetAllRegionsInForm", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DataRegionDefine[] GetAllRegionsInForm(int formId) {
            // A single integer argument, serialized under the element name formId.
            object[] results = this.Invoke("GetAllRegionsInForm", new object[] {
                        formId});
            return ((DataRegionDefine[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetAllRegionsInForm(int formId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetAllRegionsInForm", new object[] {
                        formId}, callback, asyncState);
        }
        
        /// <summary>
        /// Casts slot 0 to a DataRegionDefine array, and rethrows any error from the asynchronous
        /// call.
        /// </summary>
        public DataRegionDefine[] EndGetAllRegionsInForm(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((DataRegionDefine[])(results[0]));
        }
        
        public void GetAllRegionsInFormAsync(int formId) {
            this.GetAllRegionsInFormAsync(formId, null);
        }
        
        /// <summary>
        /// Event-based form of the region list fetch, using its own cached completion delegate.
        /// </summary>
        public void GetAllRegionsInFormAsync(int formId, object userState) {
            if ((this.GetAllRegionsInFormOperationCompleted == null)) {
                this.GetAllRegionsInFormOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAllRegionsInFormOperationCompleted);
            }
            this.InvokeAsync("GetAllRegionsInForm", new object[] {
                        formId}, this.GetAllRegionsInFormOperationCompleted, userState);
        }
        
        /// <summary>
        /// Reports the fetched array, or the failure, to GetAllRegionsInFormCompleted handlers.
        /// </summary>
        private void OnGetAllRegionsInFormOperationCompleted(object arg) {
            if ((this.GetAllRegionsInFormCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAllRegionsInFormCompleted(this, new GetAllRegionsInFormCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Batch form of the single insert: the whole array is sent in one request and answered
        /// with one ReturnObject, not one per element.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/InsertDataRegionDefines", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ReturnObject InsertDataRegionDefines(DataRegionDefine[] dataRegionDefines) {
            // The array itself is placed as the one entry of the argument array, so that it maps
            // to the single dataRegionDefines parameter instead of being spread across several
            // parameters.
            object[] results = this.Invoke("InsertDataRegionDefines", new object[] {
                        dataRegionDefines});
            return ((ReturnObject)(results[0]));
        }
        
        /// <summary>
        /// The array is wrapped the same way here, so the base class still sees exactly one
        /// argument.
        /// </summary>
        public System.IAsyncResult BeginInsertDataRegionDefines(DataRegionDefine[] dataRegionDefines, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("InsertDataRegionDefines", new object[] {
                        dataRegionDefines}, callback, asyncState);
        }
        
        /// <summary>
        /// One ReturnObject covers the whole batch sent by BeginInsertDataRegionDefines.
        /// </summary>
        public ReturnObject EndInsertDataRegionDefines(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ReturnObject)(results[0]));
        }
        
        public void InsertDataRegionDefinesAsync(DataRegionDefine[] dataRegionDefines) {
            this.InsertDataRegionDefinesAsync(dataRegionDefines, null);
        }
        
        /// <summary>
        /// Event-based batch insert. As with the single form, the array and its elements should
        /// stay unchanged until completion.
        /// </summary>
        public void InsertDataRegionDefinesAsync(DataRegionDefine[] dataRegionDefines, object userState) {
            if ((this.InsertDataRegionDefinesOperationCompleted == null)) {
                this.InsertDataRegionDefinesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInsertDataRegionDefinesOperationCompleted);
            }
            this.InvokeAsync("InsertDataRegionDefines", new object[] {
                        dataRegionDefines}, this.InsertDataRegionDefinesOperationCompleted, userState);
        }
        
        /// <summary>
        /// Typed completion for the batch insert.
        /// </summary>
        private void OnInsertDataRegionDefinesOperationCompleted(object arg) {
            if ((this.InsertDataRegionDefinesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.InsertDataRegionDefinesCompleted(this, new InsertDataRegionDefinesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Batch update: same one-request, one-ReturnObject shape as the batch insert, under a
        /// different operation name.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/UpdateDataRegionDefines", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ReturnObject UpdateDataRegionDefines(DataRegionDefine[] dataRegionDefines) {
            // Again, the array is the sole element of the argument array.
            object[] results = this.Invoke("UpdateDataRegionDefines", new object[] {
                        dataRegionDefines});
            return ((ReturnObject)(results[0]));
        }
        
        public System.IAsyncResult BeginUpdateDataRegionDefines(DataRegionDefine[] dataRegionDefines, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UpdateDataRegionDefines", new object[] {
                        dataRegionDefines}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the batch update and returns its single ReturnObject.
        /// </summary>
        public ReturnObject EndUpdateDataRegionDefines(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ReturnObject)(results[0]));
        }
        
        public void UpdateDataRegionDefinesAsync(DataRegionDefine[] dataRegionDefines) {
            this.UpdateDataRegionDefinesAsync(dataRegionDefines, null);
        }
        
        /// <summary>
        /// The completion is reported through UpdateDataRegionDefinesCompleted.
        /// </summary>
        public void UpdateDataRegionDefinesAsync(DataRegionDefine[] dataRegionDefines, object userState) {
            if ((this.UpdateDataRegionDefinesOperationCompleted == null)) {
                this.UpdateDataRegionDefinesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateDataRegionDefinesOperationCompleted);
            }
            this.InvokeAsync("UpdateDataRegionDefines", new object[] {
                        dataRegionDefines}, this.UpdateDataRegionDefinesOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises the batch update event if anyone has subscribed to it.
        /// </summary>
        private void OnUpdateDataRegionDefinesOperationCompleted(object arg) {
            if ((this.UpdateDataRegionDefinesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateDataRegionDefinesCompleted(this, new UpdateDataRegionDefinesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Batch delete by id: the int array and the delLinkedEntities flag travel together in one
        /// request, so the flag applies to every id in the array.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/DeleteDataRegionDefines", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ReturnObject DeleteDataRegionDefines(int[] dataRegionIds, bool delLinkedEntities) {
            // Two entries: first the id array, then the flag, in the order of the method's
            // parameters.
            object[] results = this.Invoke("DeleteDataRegionDefines", new object[] {
                        dataRegionIds,
                        delLinkedEntities});
            return ((ReturnObject)(results[0]));
        }
        
        public System.IAsyncResult BeginDeleteDataRegionDefines(int[] dataRegionIds, bool delLinkedEntities, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DeleteDataRegionDefines", new object[] {
                        dataRegionIds,
                        delLinkedEntities}, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the single ReturnObject for the whole batch delete.
        /// </summary>
        public ReturnObject EndDeleteDataRegionDefines(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ReturnObject)(results[0]));
        }
        
        public void DeleteDataRegionDefinesAsync(int[] dataRegionIds, bool delLinkedEntities) {
            this.DeleteDataRegionDefinesAsync(dataRegionIds, delLinkedEntities, null);
        }
        
        /// <summary>
        /// Event-based batch delete. The ids array should not be modified while the call is
        /// pending.
        /// </summary>
        public void DeleteDataRegionDefinesAsync(int[] dataRegionIds, bool delLinkedEntities, object userState) {
            if ((this.DeleteDataRegionDefinesOperationCompleted == null)) {
                this.DeleteDataRegionDefinesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteDataRegionDefinesOperationCompleted);
            }
            this.InvokeAsync("DeleteDataRegionDefines", new object[] {
                        dataRegionIds,
                        delLinkedEntities}, this.DeleteDataRegionDefinesOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards the batch delete outcome to DeleteDataRegionDefinesCompleted handlers.
        /// </summary>
        private void OnDeleteDataRegionDefinesOperationCompleted(object arg) {
            if ((this.DeleteDataRegionDefinesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteDataRegionDefinesCompleted(this, new DeleteDataRegionDefinesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Asks the server for count new definition objects in one round trip. Whether zero or
        /// negative counts are accepted is left to the server, because the client forwards count
        /// unchecked.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/CreateDataRegionDefines", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DataRegionDefine[] CreateDataRegionDefines(int count) {
            // count is sent as a single integer element. No local check limits its value.
            object[] results = this.Invoke("CreateDataRegionDefines", new object[] {
                        count});
            return ((DataRegionDefine[])(results[0]));
        }
        
        public System.IAsyncResult BeginCreateDataRegionDefines(int count, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CreateDataRegionDefines", new object[] {
                        count}, callback, asyncState);
        }
        
        /// <summary>
        /// Casts slot 0 to the DataRegionDefine array produced by the server.
        /// </summary>
        public DataRegionDefine[] EndCreateDataRegionDefines(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((DataRegionDefine[])(results[0]));
        }
        
        public void CreateDataRegionDefinesAsync(int count) {
            this.CreateDataRegionDefinesAsync(count, null);
        }
        
        /// <summary>
        /// Event-based form; the array arrives in CreateDataRegionDefinesCompletedEventArgs.
        /// </summary>
        public void CreateDataRegionDefinesAsync(int count, object userState) {
            if ((this.CreateDataRegionDefinesOperationCompleted == null)) {
                this.CreateDataRegionDefinesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreateDataRegionDefinesOperationCompleted);
            }
            this.InvokeAsync("CreateDataRegionDefines", new object[] {
                        count}, this.CreateDataRegionDefinesOperationCompleted, userState);
        }
        
        /// <summary>
        /// Delivers the created definitions, or the failure, to CreateDataRegionDefinesCompleted
        /// subscribers.
        /// </summary>
        private void OnCreateDataRegionDefinesOperationCompleted(object arg) {
            if ((this.CreateDataRegionDefinesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CreateDataRegionDefinesCompleted(this, new CreateDataRegionDefinesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Fetches definitions matching a table id. The element name sent is tableID, with that
        /// exact casing, because it comes from the parameter name.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/GetDataRegionsBySingleTableID", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DataRegionDefine[] GetDataRegionsBySingleTableID(int tableID) {
            // One-element argument array carrying the table id.
            object[] results = this.Invoke("GetDataRegionsBySingleTableID", new object[] {
                        tableID});
            return ((DataRegionDefine[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetDataRegionsBySingleTableID(int tableID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetDataRegionsBySingleTableID", new object[] {
                        tableID}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the fetch started by BeginGetDataRegionsBySingleTableID.
        /// </summary>
        public DataRegionDefine[] EndGetDataRegionsBySingleTableID(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((DataRegionDefine[])(results[0]));
        }
        
        public void GetDataRegionsBySingleTableIDAsync(int tableID) {
            this.GetDataRegionsBySingleTableIDAsync(tableID, null);
        }
        
        /// <summary>
        /// Event-based fetch by table id, with a per-operation cached delegate.
        /// </summary>
        public void GetDataRegionsBySingleTableIDAsync(int tableID, object userState) {
            if ((this.GetDataRegionsBySingleTableIDOperationCompleted == null)) {
                this.GetDataRegionsBySingleTableIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDataRegionsBySingleTableIDOperationCompleted);
            }
            this.InvokeAsync("GetDataRegionsBySingleTableID", new object[] {
                        tableID}, this.GetDataRegionsBySingleTableIDOperationCompleted, userState);
        }
        
        /// <summary>
        /// Reports the result through GetDataRegionsBySingleTableIDCompleted.
        /// </summary>
        private void OnGetDataRegionsBySingleTableIDOperationCompleted(object arg) {
            if ((this.GetDataRegionsBySingleTableIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDataRegionsBySingleTableIDCompleted(this, new GetDataRegionsBySingleTableIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Parameterless creation of a DataLinkDefine. The request body is just the empty wrapped
        /// element for this operation.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/CreateDataLinkDefine", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DataLinkDefine CreateDataLinkDefine() {
            // An empty argument array is required because the method declares no parameters.
            object[] results = this.Invoke("CreateDataLinkDefine", new object[0]);
            return ((DataLinkDefine)(results[0]));
        }
        
        public System.IAsyncResult BeginCreateDataLinkDefine(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CreateDataLinkDefine", new object[0], callback, asyncState);
        }
        
        /// <summary>
        /// Finishes BeginCreateDataLinkDefine and casts slot 0 to DataLinkDefine.
        /// </summary>
        public DataLinkDefine EndCreateDataLinkDefine(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((DataLinkDefine)(results[0]));
        }
        
        public void CreateDataLinkDefineAsync() {
            this.CreateDataLinkDefineAsync(null);
        }
        
        /// <summary>
        /// The result arrives only through the completion path, via the
        /// OnCreateDataLinkDefineOperationCompleted callback stored in the field below.
        /// </summary>
        public void CreateDataLinkDefineAsync(object userState) {
            if ((this.CreateDataLinkDefineOperationCompleted == null)) {
                this.CreateDataLinkDefineOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreateDataLinkDefineOperationCompleted);
            }
            // Sends the empty argument array, together with the cached completion delegate and the
            // caller's state object.
            this.InvokeAsync("CreateDataLinkDefine", new object[0], this.CreateDataLinkDefineOperationCompleted, userState);
        }
    }
}
