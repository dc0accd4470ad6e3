/*
 * A SOAP client for a remote form service. It manages data-link definitions, the enum sets of
 * forms, and a form's binary data. Each remote operation is exposed three ways: a blocking call, a
 * Begin/End pair, and an event-based Async method. Arguments are packed into an object array in
 * declared order and handed to the base class's Invoke, BeginInvoke or InvokeAsync, which send the
 * request as document/literal wrapped SOAP. Element 0 of the returned array is cast to the
 * declared return type. Async methods lazily create a SendOrPostCallback, cache it in a field, and
 * use it to raise the matching Completed event; an End method needs the IAsyncResult from its own
 * Begin method.
 */
namespace CaltaFen.ROL.Client.Webservice.FormService {
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;

    #pragma warning disable 1591

    public partial class FormService : System.Web.Services.Protocols.SoapHttpClientProtocol {

        /// <summary>
        /// Runs when an asynchronous CreateDataLinkDefine call finishes. As a SendOrPostCallback
        /// target it receives the library's InvokeCompletedEventArgs as a plain object and re-wraps
        /// it into the operation-specific args type.
        /// </summary>
        private void OnCreateDataLinkDefineOperationCompleted(object arg) {
            // If no handler is subscribed when the call completes, the outcome, including any
            // Error it carries, is dropped and reaches no caller.
            if ((this.CreateDataLinkDefineCompleted != null)) {
                // The cast holds because InvokeAsync is the only thing that feeds this callback.
                // Any other argument type would throw InvalidCastException here.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState are forwarded unchanged, so UserState is
                // the same object the caller handed to the Async method and identifies which call
                // finished.
                this.CreateDataLinkDefineCompleted(this, new CreateDataLinkDefineCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The first argument becomes the SOAPAction header. Wrapped plus Literal means the body is
        /// one element named after the operation in the given namespace, with each parameter as a
        /// child element named after the C# parameter.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.example/InsertDataLinkDefine", RequestNamespace="http://ROL.example", ResponseNamespace="http://ROL.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ReturnObject InsertDataLinkDefine(DataLinkDefine dataLinkDefine) {
            // Blocks the calling thread until the response is read. The string must match this
            // method's name, because the base class finds the SOAP mapping by that name; a server
            // fault is thrown from here as a SoapException.
            object[] results = this.Invoke("InsertDataLinkDefine", new object[] {
                        dataLinkDefine});
            // The results array holds the deserialized return value first, followed by any out
            // parameters. This operation has none, so only index 0 is read, and a null element
            // casts to null rather than throwing.
            return ((ReturnObject)(results[0]));
        }
        
        /// <summary>
        /// Sends the same request without blocking. The callback may run on a different thread from
        /// the caller, and the returned IAsyncResult must later be passed to
        /// EndInsertDataLinkDefine to collect the result.
        /// </summary>
        public System.IAsyncResult BeginInsertDataLinkDefine(DataLinkDefine dataLinkDefine, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("InsertDataLinkDefine", new object[] {
                        dataLinkDefine}, callback, asyncState);
        }
        
        /// <summary>
        /// Waits if the call begun by BeginInsertDataLinkDefine is still running. Faults and
        /// transport errors raised during the call surface here, not in the Begin method.
        /// </summary>
        public ReturnObject EndInsertDataLinkDefine(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ReturnObject)(results[0]));
        }
        
        /// <summary>
        /// Passes a null user state, so the completion event reports UserState as null and cannot
        /// tell overlapping calls apart.
        /// </summary>
        public void InsertDataLinkDefineAsync(DataLinkDefine dataLinkDefine) {
            this.InsertDataLinkDefineAsync(dataLinkDefine, null);
        }
        
        /// <summary>
        /// Returns at once. The completion handler is posted through the synchronization context
        /// that was current when this method ran, so a handler started from a UI thread runs back
        /// on that thread.
        /// </summary>
        public void InsertDataLinkDefineAsync(DataLinkDefine dataLinkDefine, object userState) {
            // The delegate is created on first use and kept in the field. Later calls reuse that
            // one instance instead of allocating a new delegate per request.
            if ((this.InsertDataLinkDefineOperationCompleted == null)) {
                this.InsertDataLinkDefineOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInsertDataLinkDefineOperationCompleted);
            }
            // The base class tracks pending calls by userState, so two overlapping calls with the
            // same non-null userState are rejected with an exception.
            this.InvokeAsync("InsertDataLinkDefine", new object[] {
                        dataLinkDefine}, this.InsertDataLinkDefineOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion target for insert. It raises InsertDataLinkDefineCompleted with the outcome
        /// of the request, and does nothing when no handler is attached.
        /// </summary>
        private void OnInsertDataLinkDefineOperationCompleted(object arg) {
            if ((this.InsertDataLinkDefineCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.InsertDataLinkDefineCompleted(this, new InsertDataLinkDefineCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Update sends the whole DataLinkDefine. XmlSerializer writes all of its public read/write
        /// members, so every value on the object travels, not just the ones that changed.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.example/UpdateDataLinkDefine", RequestNamespace="http://ROL.example", ResponseNamespace="http://ROL.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ReturnObject UpdateDataLinkDefine(DataLinkDefine dataLinkDefine) {
            // Invoke takes parameters positionally, so even a single argument goes into a
            // one-element array in declared order.
            object[] results = this.Invoke("UpdateDataLinkDefine", new object[] {
                        dataLinkDefine});
            return ((ReturnObject)(results[0]));
        }
        
        /// <summary>
        /// Same request as UpdateDataLinkDefine, started without blocking. The caller owns the
        /// IAsyncResult until it hands it to EndUpdateDataLinkDefine.
        /// </summary>
        public System.IAsyncResult BeginUpdateDataLinkDefine(DataLinkDefine dataLinkDefine, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UpdateDataLinkDefine", new object[] {
                        dataLinkDefine}, callback, asyncState);
        }
        
        /// <summary>
        /// Expects the IAsyncResult returned by BeginUpdateDataLinkDefine on this same client
        /// instance.
        /// </summary>
        public ReturnObject EndUpdateDataLinkDefine(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ReturnObject)(results[0]));
        }
        
        /// <summary>
        /// Shorthand for the overload below with a null userState.
        /// </summary>
        public void UpdateDataLinkDefineAsync(DataLinkDefine dataLinkDefine) {
            this.UpdateDataLinkDefineAsync(dataLinkDefine, null);
        }
        
        /// <summary>
        /// The outcome arrives only through UpdateDataLinkDefineCompleted, so subscribe before
        /// calling or the result is lost.
        /// </summary>
        public void UpdateDataLinkDefineAsync(DataLinkDefine dataLinkDefine, object userState) {
            // The null check runs on every call but creates the delegate only once.
            if ((this.UpdateDataLinkDefineOperationCompleted == null)) {
                this.UpdateDataLinkDefineOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateDataLinkDefineOperationCompleted);
            }
            this.InvokeAsync("UpdateDataLinkDefine", new object[] {
                        dataLinkDefine}, this.UpdateDataLinkDefineOperationCompleted, userState);
        }
        
        /// <summary>
        /// Unwraps the library's completion data into UpdateDataLinkDefineCompletedEventArgs and
        /// raises the update event.
        /// </summary>
        private void OnUpdateDataLinkDefineOperationCompleted(object arg) {
            if ((this.UpdateDataLinkDefineCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateDataLinkDefineCompleted(this, new UpdateDataLinkDefineCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Deletes by a single integer id. Wrapped style makes the parameter name dataLinkId the
        /// XML element name, so renaming the C# parameter changes what goes on the wire.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.example/DeleteDataLinkDefine", RequestNamespace="http://ROL.example", ResponseNamespace="http://ROL.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ReturnObject DeleteDataLinkDefine(int dataLinkId) {
            // The int is boxed into the parameter array, and the serializer writes it as an XML
            // integer element.
            object[] results = this.Invoke("DeleteDataLinkDefine", new object[] {
                        dataLinkId});
            return ((ReturnObject)(results[0]));
        }
        
        /// <summary>
        /// A non-blocking delete. Any failure stays hidden until EndDeleteDataLinkDefine is called
        /// with this IAsyncResult.
        /// </summary>
        public System.IAsyncResult BeginDeleteDataLinkDefine(int dataLinkId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DeleteDataLinkDefine", new object[] {
                        dataLinkId}, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the ReturnObject the server sent for the delete, or throws the error captured
        /// during the call.
        /// </summary>
        public ReturnObject EndDeleteDataLinkDefine(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ReturnObject)(results[0]));
        }
        
        /// <summary>
        /// Delegates with a null user state.
        /// </summary>
        public void DeleteDataLinkDefineAsync(int dataLinkId) {
            this.DeleteDataLinkDefineAsync(dataLinkId, null);
        }
        
        /// <summary>
        /// Concurrent deletes need distinct userState values to be told apart in the completed
        /// event and to pass the base class's uniqueness check.
        /// </summary>
        public void DeleteDataLinkDefineAsync(int dataLinkId, object userState) {
            if ((this.DeleteDataLinkDefineOperationCompleted == null)) {
                this.DeleteDataLinkDefineOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteDataLinkDefineOperationCompleted);
            }
            this.InvokeAsync("DeleteDataLinkDefine", new object[] {
                        dataLinkId}, this.DeleteDataLinkDefineOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises DeleteDataLinkDefineCompleted with the outcome, or does nothing if no handler is
        /// subscribed.
        /// </summary>
        private void OnDeleteDataLinkDefineOperationCompleted(object arg) {
            if ((this.DeleteDataLinkDefineCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteDataLinkDefineCompleted(this, new DeleteDataLinkDefineCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Deletes by region id rather than link id. The operation name and SOAPAction here are
        /// what route the request to the by-region deletion on the server.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.example/DeleteDataLinkDefineByRegionId", RequestNamespace="http://ROL.example", ResponseNamespace="http://ROL.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ReturnObject DeleteDataLinkDefineByRegionId(int dataRegionId) {
            // dataRegionId is sent as the only child element of the request wrapper.
            object[] results = this.Invoke("DeleteDataLinkDefineByRegionId", new object[] {
                        dataRegionId});
            return ((ReturnObject)(results[0]));
        }
        
        /// <summary>
        /// The caller passes the region id, a callback and its own state object, which comes back
        /// through IAsyncResult.AsyncState.
        /// </summary>
        public System.IAsyncResult BeginDeleteDataLinkDefineByRegionId(int dataRegionId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DeleteDataLinkDefineByRegionId", new object[] {
                        dataRegionId}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the by-region delete and casts element 0 to ReturnObject.
        /// </summary>
        public ReturnObject EndDeleteDataLinkDefineByRegionId(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ReturnObject)(results[0]));
        }
        
        public void DeleteDataLinkDefineByRegionIdAsync(int dataRegionId) {
            this.DeleteDataLinkDefineByRegionIdAsync(dataRegionId, null);
        }
        
        /// <summary>
        /// Starts the by-region delete with the event-based pattern, caching its own callback field
        /// separate from the single-id delete.
        /// </summary>
        public void DeleteDataLinkDefineByRegionIdAsync(int dataRegionId, object userState) {
            if ((this.DeleteDataLinkDefineByRegionIdOperationCompleted == null)) {
                this.DeleteDataLinkDefineByRegionIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteDataLinkDefineByRegionIdOperationCompleted);
            }
            this.InvokeAsync("DeleteDataLinkDefineByRegionId", new object[] {
                        dataRegionId}, this.DeleteDataLinkDefineByRegionIdOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises DeleteDataLinkDefineByRegionIdCompleted, built from the four values carried by
        /// the library's completion data.
        /// </summary>
        private void OnDeleteDataLinkDefineByRegionIdOperationCompleted(object arg) {
            if ((this.DeleteDataLinkDefineByRegionIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteDataLinkDefineByRegionIdCompleted(this, new DeleteDataLinkDefineByRegionIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Unlike the write operations, this returns the DataLinkDefine the server deserializes
        /// into the response rather than a ReturnObject status.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.example/QueryDataLinkDefineById", RequestNamespace="http://ROL.example", ResponseNamespace="http://ROL.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DataLinkDefine QueryDataLinkDefineById(int dataLinkId) {
            object[] results = this.Invoke("QueryDataLinkDefineById", new object[] {
                        dataLinkId});
            // If the response element is nil, the cast yields null, so callers should check before
            // using the returned object.
            return ((DataLinkDefine)(results[0]));
        }
        
        /// <summary>
        /// The non-blocking lookup by link id. The result is read later through
        /// EndQueryDataLinkDefineById.
        /// </summary>
        public System.IAsyncResult BeginQueryDataLinkDefineById(int dataLinkId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("QueryDataLinkDefineById", new object[] {
                        dataLinkId}, callback, asyncState);
        }
        
        /// <summary>
        /// Casts element 0 to DataLinkDefine, the same as the blocking query.
        /// </summary>
        public DataLinkDefine EndQueryDataLinkDefineById(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((DataLinkDefine)(results[0]));
        }
        
        public void QueryDataLinkDefineByIdAsync(int dataLinkId) {
            this.QueryDataLinkDefineByIdAsync(dataLinkId, null);
        }
        
        /// <summary>
        /// The looked-up object is delivered through QueryDataLinkDefineByIdCompleted once the
        /// response arrives.
        /// </summary>
        public void QueryDataLinkDefineByIdAsync(int dataLinkId, object userState) {
            if ((this.QueryDataLinkDefineByIdOperationCompleted == null)) {
                this.QueryDataLinkDefineByIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OnQueryDataLinkDefineByIdOperationCompleted);
            }
            this.InvokeAsync("QueryDataLinkDefineById", new object[] {
                        dataLinkId}, this.QueryDataLinkDefineByIdOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards the query's completion to its event, keeping Error and Cancelled so a handler
        /// can check them before reading any result.
        /// </summary>
        private void OnQueryDataLinkDefineByIdOperationCompleted(object arg) {
            if ((this.QueryDataLinkDefineByIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.QueryDataLinkDefineByIdCompleted(this, new QueryDataLinkDefineByIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Fetches every link for one form id and returns them as an array in whatever order the
        /// response lists them.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.example/GetAllLinksInForm", RequestNamespace="http://ROL.example", ResponseNamespace="http://ROL.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DataLinkDefine[] GetAllLinksInForm(int formId) {
            object[] results = this.Invoke("GetAllLinksInForm", new object[] {
                        formId});
            // The array comes straight from the response element. A null result and an empty array
            // are different outcomes, so callers iterating it should handle both.
            return ((DataLinkDefine[])(results[0]));
        }
        
        /// <summary>
        /// The non-blocking fetch of a form's links.
        /// </summary>
        public System.IAsyncResult BeginGetAllLinksInForm(int formId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetAllLinksInForm", new object[] {
                        formId}, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the DataLinkDefine array, or rethrows any error from the call.
        /// </summary>
        public DataLinkDefine[] EndGetAllLinksInForm(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((DataLinkDefine[])(results[0]));
        }
        
        public void GetAllLinksInFormAsync(int formId) {
            this.GetAllLinksInFormAsync(formId, null);
        }
        
        /// <summary>
        /// The event-based fetch. Several forms can be fetched at once if each call is given its
        /// own userState.
        /// </summary>
        public void GetAllLinksInFormAsync(int formId, object userState) {
            if ((this.GetAllLinksInFormOperationCompleted == null)) {
                this.GetAllLinksInFormOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAllLinksInFormOperationCompleted);
            }
            this.InvokeAsync("GetAllLinksInForm", new object[] {
                        formId}, this.GetAllLinksInFormOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetAllLinksInFormCompleted with the library's completion values.
        /// </summary>
        private void OnGetAllLinksInFormOperationCompleted(object arg) {
            if ((this.GetAllLinksInFormCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAllLinksInFormCompleted(this, new GetAllLinksInFormCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends an array of whole FormDefine objects and receives EnumSetObject entries, so the
        /// request grows with both the number of forms and the size of each one.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.example/GetAllEnumsInForms", RequestNamespace="http://ROL.example", ResponseNamespace="http://ROL.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public EnumSetObject[] GetAllEnumsInForms(FormDefine[] forms) {
            // The forms array must sit inside a new object array. Array covariance would let a
            // FormDefine[] pass as the object[] itself, which would send each form as a separate
            // parameter.
            object[] results = this.Invoke("GetAllEnumsInForms", new object[] {
                        forms});
            return ((EnumSetObject[])(results[0]));
        }
        
        /// <summary>
        /// Same nesting rule for the non-blocking variant: the array travels as the single first
        /// parameter.
        /// </summary>
        public System.IAsyncResult BeginGetAllEnumsInForms(FormDefine[] forms, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetAllEnumsInForms", new object[] {
                        forms}, callback, asyncState);
        }
        
        /// <summary>
        /// Casts element 0 to EnumSetObject[], which may be null if the response carries no
        /// element.
        /// </summary>
        public EnumSetObject[] EndGetAllEnumsInForms(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((EnumSetObject[])(results[0]));
        }
        
        public void GetAllEnumsInFormsAsync(FormDefine[] forms) {
            this.GetAllEnumsInFormsAsync(forms, null);
        }
        
        /// <summary>
        /// Starts the enum request with the event-based pattern, using its own cached callback.
        /// </summary>
        public void GetAllEnumsInFormsAsync(FormDefine[] forms, object userState) {
            if ((this.GetAllEnumsInFormsOperationCompleted == null)) {
                this.GetAllEnumsInFormsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAllEnumsInFormsOperationCompleted);
            }
            this.InvokeAsync("GetAllEnumsInForms", new object[] {
                        forms}, this.GetAllEnumsInFormsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetAllEnumsInFormsCompleted when the request finishes, forwarding the caller's
        /// userState.
        /// </summary>
        private void OnGetAllEnumsInFormsOperationCompleted(object arg) {
            if ((this.GetAllEnumsInFormsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAllEnumsInFormsCompleted(this, new GetAllEnumsInFormsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Lists links by data region instead of by form. Its result has the same type as
        /// GetAllLinksInForm.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.example/GetAllLinksInRegion", RequestNamespace="http://ROL.example", ResponseNamespace="http://ROL.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DataLinkDefine[] GetAllLinksInRegion(int dataRegionId) {
            // The region id is boxed and sent as the single dataRegionId element.
            object[] results = this.Invoke("GetAllLinksInRegion", new object[] {
                        dataRegionId});
            return ((DataLinkDefine[])(results[0]));
        }
        
        /// <summary>
        /// The non-blocking region listing.
        /// </summary>
        public System.IAsyncResult BeginGetAllLinksInRegion(int dataRegionId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetAllLinksInRegion", new object[] {
                        dataRegionId}, callback, asyncState);
        }
        
        /// <summary>
        /// Collects the region's links from the finished call.
        /// </summary>
        public DataLinkDefine[] EndGetAllLinksInRegion(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((DataLinkDefine[])(results[0]));
        }
        
        public void GetAllLinksInRegionAsync(int dataRegionId) {
            this.GetAllLinksInRegionAsync(dataRegionId, null);
        }
        
        /// <summary>
        /// Results arrive only through GetAllLinksInRegionCompleted.
        /// </summary>
        public void GetAllLinksInRegionAsync(int dataRegionId, object userState) {
            if ((this.GetAllLinksInRegionOperationCompleted == null)) {
                this.GetAllLinksInRegionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAllLinksInRegionOperationCompleted);
            }
            this.InvokeAsync("GetAllLinksInRegion", new object[] {
                        dataRegionId}, this.GetAllLinksInRegionOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetAllLinksInRegionCompleted when the region listing finishes.
        /// </summary>
        private void OnGetAllLinksInRegionOperationCompleted(object arg) {
            if ((this.GetAllLinksInRegionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAllLinksInRegionCompleted(this, new GetAllLinksInRegionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Inserts many definitions in one request and gets back one ReturnObject for the whole
        /// batch, not one per item.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.example/InsertDataLinkDefines", RequestNamespace="http://ROL.example", ResponseNamespace="http://ROL.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ReturnObject InsertDataLinkDefines(DataLinkDefine[] dataLinkDefines) {
            // The DataLinkDefine array is nested so it counts as one parameter; unwrapped,
            // covariance would spread its items into separate arguments.
            object[] results = this.Invoke("InsertDataLinkDefines", new object[] {
                        dataLinkDefines});
            return ((ReturnObject)(results[0]));
        }
        
        /// <summary>
        /// The batch insert without blocking, nesting the array in the same way.
        /// </summary>
        public System.IAsyncResult BeginInsertDataLinkDefines(DataLinkDefine[] dataLinkDefines, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("InsertDataLinkDefines", new object[] {
                        dataLinkDefines}, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the single batch-level ReturnObject.
        /// </summary>
        public ReturnObject EndInsertDataLinkDefines(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ReturnObject)(results[0]));
        }
        
        public void InsertDataLinkDefinesAsync(DataLinkDefine[] dataLinkDefines) {
            this.InsertDataLinkDefinesAsync(dataLinkDefines, null);
        }
        
        /// <summary>
        /// Every batch call shares one cached callback. Distinct userState values keep overlapping
        /// batches apart.
        /// </summary>
        public void InsertDataLinkDefinesAsync(DataLinkDefine[] dataLinkDefines, object userState) {
            if ((this.InsertDataLinkDefinesOperationCompleted == null)) {
                this.InsertDataLinkDefinesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInsertDataLinkDefinesOperationCompleted);
            }
            this.InvokeAsync("InsertDataLinkDefines", new object[] {
                        dataLinkDefines}, this.InsertDataLinkDefinesOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises InsertDataLinkDefinesCompleted for the finished batch.
        /// </summary>
        private void OnInsertDataLinkDefinesOperationCompleted(object arg) {
            if ((this.InsertDataLinkDefinesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.InsertDataLinkDefinesCompleted(this, new InsertDataLinkDefinesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The batch update. All items and all their public members are serialized into one
        /// request.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.example/UpdateDataLinkDefines", RequestNamespace="http://ROL.example", ResponseNamespace="http://ROL.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ReturnObject UpdateDataLinkDefines(DataLinkDefine[] dataLinkDefines) {
            // The DataLinkDefine array is again nested inside the parameter array, so it travels
            // as one argument.
            object[] results = this.Invoke("UpdateDataLinkDefines", new object[] {
                        dataLinkDefines});
            return ((ReturnObject)(results[0]));
        }
        
        public System.IAsyncResult BeginUpdateDataLinkDefines(DataLinkDefine[] dataLinkDefines, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UpdateDataLinkDefines", new object[] {
                        dataLinkDefines}, callback, asyncState);
        }
        
        /// <summary>
        /// Reads the batch update's ReturnObject from element 0.
        /// </summary>
        public ReturnObject EndUpdateDataLinkDefines(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ReturnObject)(results[0]));
        }
        
        public void UpdateDataLinkDefinesAsync(DataLinkDefine[] dataLinkDefines) {
            this.UpdateDataLinkDefinesAsync(dataLinkDefines, null);
        }
        
        /// <summary>
        /// The event-based batch update.
        /// </summary>
        public void UpdateDataLinkDefinesAsync(DataLinkDefine[] dataLinkDefines, object userState) {
            if ((this.UpdateDataLinkDefinesOperationCompleted == null)) {
                this.UpdateDataLinkDefinesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateDataLinkDefinesOperationCompleted);
            }
            this.InvokeAsync("UpdateDataLinkDefines", new object[] {
                        dataLinkDefines}, this.UpdateDataLinkDefinesOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises UpdateDataLinkDefinesCompleted with the four values the library supplies on
        /// completion.
        /// </summary>
        private void OnUpdateDataLinkDefinesOperationCompleted(object arg) {
            if ((this.UpdateDataLinkDefinesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateDataLinkDefinesCompleted(this, new UpdateDataLinkDefinesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Deletes several ids in one request. An int[] cannot pass as object[], but it is still
        /// wrapped because the base method takes the parameter list as one array.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.example/DeleteDataLinkDefines", RequestNamespace="http://ROL.example", ResponseNamespace="http://ROL.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ReturnObject DeleteDataLinkDefines(int[] dataLinkIds) {
            // The id array becomes one element whose children are the individual ids, in array
            // order.
            object[] results = this.Invoke("DeleteDataLinkDefines", new object[] {
                        dataLinkIds});
            return ((ReturnObject)(results[0]));
        }
        
        public System.IAsyncResult BeginDeleteDataLinkDefines(int[] dataLinkIds, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DeleteDataLinkDefines", new object[] {
                        dataLinkIds}, callback, asyncState);
        }
        
        /// <summary>
        /// Returns one ReturnObject covering every id sent.
        /// </summary>
        public ReturnObject EndDeleteDataLinkDefines(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ReturnObject)(results[0]));
        }
        
        public void DeleteDataLinkDefinesAsync(int[] dataLinkIds) {
            this.DeleteDataLinkDefinesAsync(dataLinkIds, null);
        }
        
        /// <summary>
        /// The event-based multi-delete. Reusing a userState while an earlier call is still pending
        /// is refused by the base class.
        /// </summary>
        public void DeleteDataLinkDefinesAsync(int[] dataLinkIds, object userState) {
            if ((this.DeleteDataLinkDefinesOperationCompleted == null)) {
                this.DeleteDataLinkDefinesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteDataLinkDefinesOperationCompleted);
            }
            this.InvokeAsync("DeleteDataLinkDefines", new object[] {
                        dataLinkIds}, this.DeleteDataLinkDefinesOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises DeleteDataLinkDefinesCompleted when the multi-delete finishes.
        /// </summary>
        private void OnDeleteDataLinkDefinesOperationCompleted(object arg) {
            if ((this.DeleteDataLinkDefinesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteDataLinkDefinesCompleted(this, new DeleteDataLinkDefinesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Asks the server to create count definitions and return them. count is forwarded without
        /// any local check, so zero or negative values reach the server as-is.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.example/CreateDataLinkDefines", RequestNamespace="http://ROL.example", ResponseNamespace="http://ROL.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DataLinkDefine[] CreateDataLinkDefines(int count) {
            // count is the only argument, boxed into the parameter array.
            object[] results = this.Invoke("CreateDataLinkDefines", new object[] {
                        count});
            return ((DataLinkDefine[])(results[0]));
        }
        
        public System.IAsyncResult BeginCreateDataLinkDefines(int count, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CreateDataLinkDefines", new object[] {
                        count}, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the created array from element 0, which may be null or shorter than requested,
        /// depending on the response.
        /// </summary>
        public DataLinkDefine[] EndCreateDataLinkDefines(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((DataLinkDefine[])(results[0]));
        }
        
        public void CreateDataLinkDefinesAsync(int count) {
            this.CreateDataLinkDefinesAsync(count, null);
        }
        
        /// <summary>
        /// The event-based create. The new definitions are delivered to the completed event.
        /// </summary>
        public void CreateDataLinkDefinesAsync(int count, object userState) {
            if ((this.CreateDataLinkDefinesOperationCompleted == null)) {
                this.CreateDataLinkDefinesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreateDataLinkDefinesOperationCompleted);
            }
            this.InvokeAsync("CreateDataLinkDefines", new object[] {
                        count}, this.CreateDataLinkDefinesOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises CreateDataLinkDefinesCompleted for the plural create, separate from the
        /// single-object handler at the top.
        /// </summary>
        private void OnCreateDataLinkDefinesOperationCompleted(object arg) {
            if ((this.CreateDataLinkDefinesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CreateDataLinkDefinesCompleted(this, new CreateDataLinkDefinesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The base64Binary attribute makes the byte array travel as base64 text, which is about
        /// four thirds the size of the raw bytes. For example, 3,000 bytes become 4,000 characters
        /// in the message.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.example/UpdateBinaryDataForForm", RequestNamespace="http://ROL.example", ResponseNamespace="http://ROL.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ReturnObject UpdateBinaryDataForForm(int formId, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] data, string fileName) {
            // The three values must stay in declared order, because the mapping pairs array
            // positions with the parameters formId, data and fileName.
            object[] results = this.Invoke("UpdateBinaryDataForForm", new object[] {
                        formId,
                        data,
                        fileName});
            return ((ReturnObject)(results[0]));
        }
        
        /// <summary>
        /// This signature has no base64 attribute, but the request still uses the attributed
        /// blocking method's serialization, because the base class looks up the mapping by
        /// operation name.
        /// </summary>
        public System.IAsyncResult BeginUpdateBinaryDataForForm(int formId, byte[] data, string fileName, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UpdateBinaryDataForForm", new object[] {
                        formId,
                        data,
                        fileName}, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the ReturnObject for the upload once the call finishes.
        /// </summary>
        public ReturnObject EndUpdateBinaryDataForForm(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ReturnObject)(results[0]));
        }
        
        /// <summary>
        /// Passes the three arguments on with a null user state.
        /// </summary>
        public void UpdateBinaryDataForFormAsync(int formId, byte[] data, string fileName) {
            this.UpdateBinaryDataForFormAsync(formId, data, fileName, null);
        }
        
        /// <summary>
        /// Keeps the upload's byte array in the parameter array until the request is written, so
        /// large uploads hold that memory for the whole call.
        /// </summary>
        public void UpdateBinaryDataForFormAsync(int formId, byte[] data, string fileName, object userState) {
            if ((this.UpdateBinaryDataForFormOperationCompleted == null)) {
                this.UpdateBinaryDataForFormOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateBinaryDataForFormOperationCompleted);
            }
            this.InvokeAsync("UpdateBinaryDataForForm", new object[] {
                        formId,
                        data,
                        fileName}, this.UpdateBinaryDataForFormOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises UpdateBinaryDataForFormCompleted when the upload finishes, including a cancelled
        /// or failed upload.
        /// </summary>
        private void OnUpdateBinaryDataForFormOperationCompleted(object arg) {
            if ((this.UpdateBinaryDataForFormCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateBinaryDataForFormCompleted(this, new UpdateBinaryDataForFormCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }

    #pragma warning restore 1591
}
