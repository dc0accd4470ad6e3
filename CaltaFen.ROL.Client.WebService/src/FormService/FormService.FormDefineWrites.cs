namespace CaltaFen.ROL.Client.Webservice.FormService {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    public partial class FormService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public event InsertDataRegionDefinesCompletedEventHandler InsertDataRegionDefinesCompleted;
        
        /// <remarks/>
        public event UpdateDataRegionDefinesCompletedEventHandler UpdateDataRegionDefinesCompleted;
        
        /// <remarks/>
        public event DeleteDataRegionDefinesCompletedEventHandler DeleteDataRegionDefinesCompleted;
        
        /// <remarks/>
        public event CreateDataRegionDefinesCompletedEventHandler CreateDataRegionDefinesCompleted;
        
        /// <remarks/>
        public event GetDataRegionsBySingleTableIDCompletedEventHandler GetDataRegionsBySingleTableIDCompleted;
        
        /// <remarks/>
        public event CreateDataLinkDefineCompletedEventHandler CreateDataLinkDefineCompleted;
        
        /// <remarks/>
        public event InsertDataLinkDefineCompletedEventHandler InsertDataLinkDefineCompleted;
        
        /// <remarks/>
        public event UpdateDataLinkDefineCompletedEventHandler UpdateDataLinkDefineCompleted;
        
        /// <remarks/>
        public event DeleteDataLinkDefineCompletedEventHandler DeleteDataLinkDefineCompleted;
        
        /// <remarks/>
        public event DeleteDataLinkDefineByRegionIdCompletedEventHandler DeleteDataLinkDefineByRegionIdCompleted;
        
        /// <remarks/>
        public event QueryDataLinkDefineByIdCompletedEventHandler QueryDataLinkDefineByIdCompleted;
        
        /// <remarks/>
        public event GetAllLinksInFormCompletedEventHandler GetAllLinksInFormCompleted;
        
        /// <remarks/>
        public event GetAllEnumsInFormsCompletedEventHandler GetAllEnumsInFormsCompleted;
        
        /// <remarks/>
        public event GetAllLinksInRegionCompletedEventHandler GetAllLinksInRegionCompleted;
        
        /// <remarks/>
        public event InsertDataLinkDefinesCompletedEventHandler InsertDataLinkDefinesCompleted;
        
        /// <remarks/>
        public event UpdateDataLinkDefinesCompletedEventHandler UpdateDataLinkDefinesCompleted;
        
        /// <remarks/>
        public event DeleteDataLinkDefinesCompletedEventHandler DeleteDataLinkDefinesCompleted;
        
        /// <remarks/>
        public event CreateDataLinkDefinesCompletedEventHandler CreateDataLinkDefinesCompleted;
        
        /// <remarks/>
        public event UpdateBinaryDataForFormCompletedEventHandler UpdateBinaryDataForFormCompleted;
        
        /// <remarks/>
        public event DeleteDataLinkDefinesByFieldIdCompletedEventHandler DeleteDataLinkDefinesByFieldIdCompleted;
        
        /// <remarks/>
        public event DeleteDataLinkDefinesByFieldIdsCompletedEventHandler DeleteDataLinkDefinesByFieldIdsCompleted;
        
        /// <remarks/>
        public event GetRefrencedDataLinkByFieldCompletedEventHandler GetRefrencedDataLinkByFieldCompleted;
        
        /// <remarks/>
        public event GetFormByFieldCompletedEventHandler GetFormByFieldCompleted;
        
        /// <remarks/>
        public event SynachrizeFormDefineCompletedEventHandler SynachrizeFormDefineCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/SynachrizeFormStyle", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ReturnObject SynachrizeFormStyle(FormDefine formDefine) {
            // The values in this array are matched to the method's parameters by position. They
            // must stay in the same order as the signature, or values are serialized under the
            // wrong element names.
            object[] results = this.Invoke("SynachrizeFormStyle", new object[] {
                        formDefine});
            // Element 0 holds the return value. A SOAP fault or transport failure is thrown from
            // Invoke instead, so this line only runs on a response. A null result passes through
            // the cast as null.
            return ((ReturnObject)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSynachrizeFormStyle(FormDefine formDefine, System.AsyncCallback callback, object asyncState) {
            // The callback passed here runs on a worker thread, not the caller's synchronization
            // context, unlike the Async form. asyncState comes back as the IAsyncResult's
            // AsyncState.
            return this.BeginInvoke("SynachrizeFormStyle", new object[] {
                        formDefine}, callback, asyncState);
        }
        
        /// <remarks/>
        public ReturnObject EndSynachrizeFormStyle(System.IAsyncResult asyncResult) {
            // asyncResult must be the one returned by BeginSynachrizeFormStyle on this instance.
            // Any failure of that call is rethrown here rather than in the callback.
            object[] results = this.EndInvoke(asyncResult);
            return ((ReturnObject)(results[0]));
        }
        
        /// <remarks/>
        public void SynachrizeFormStyleAsync(FormDefine formDefine) {
            // Forwards with no user state, so handlers see UserState as null.
            this.SynachrizeFormStyleAsync(formDefine, null);
        }
        
        /// <remarks/>
        public void SynachrizeFormStyleAsync(FormDefine formDefine, object userState) {
            // The callback delegate is created once per proxy instance and reused by every later
            // call of this operation. Proxies that only use the blocking or Begin/End forms never
            // allocate it.
            if ((this.SynachrizeFormStyleOperationCompleted == null)) {
                this.SynachrizeFormStyleOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSynachrizeFormStyleOperationCompleted);
            }
            // A non-null userState identifies this call among the async calls still pending on
            // this proxy instance. It must differ from every call still in flight, or InvokeAsync
            // raises an error. The completion is posted back through the synchronization context
            // captured when the call starts, so a UI caller gets SynachrizeFormStyleCompleted on
            // its own thread.
            this.InvokeAsync("SynachrizeFormStyle", new object[] {
                        formDefine}, this.SynachrizeFormStyleOperationCompleted, userState);
        }
        
        /// <summary>
        /// This method is reached only through the shared SendOrPostCallback passed to InvokeAsync.
        /// The framework hands it the InvokeCompletedEventArgs of the finished call.
        /// </summary>
        private void OnSynachrizeFormStyleOperationCompleted(object arg) {
            // With no handler attached, the result is dropped without notice, and so is any error
            // or cancellation. Attach to SynachrizeFormStyleCompleted before calling
            // SynachrizeFormStyleAsync, or a failed call goes unseen.
            if ((this.SynachrizeFormStyleCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState are copied into the typed event args
                // unchanged. If the call failed, Error is set, so handlers must check it before
                // using the result.
                this.SynachrizeFormStyleCompleted(this, new SynachrizeFormStyleCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/SyncFormLabels", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ReturnObject SyncFormLabels(FormDefine designtimeFormDefine) {
            // The design-time define is the only element of the request. Its contents are sent as
            // given, with no checks on this side.
            object[] results = this.Invoke("SyncFormLabels", new object[] {
                        designtimeFormDefine});
            return ((ReturnObject)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSyncFormLabels(FormDefine designtimeFormDefine, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SyncFormLabels", new object[] {
                        designtimeFormDefine}, callback, asyncState);
        }
        
        /// <remarks/>
        public ReturnObject EndSyncFormLabels(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ReturnObject)(results[0]));
        }
        
        /// <remarks/>
        public void SyncFormLabelsAsync(FormDefine designtimeFormDefine) {
            this.SyncFormLabelsAsync(designtimeFormDefine, null);
        }
        
        /// <remarks/>
        public void SyncFormLabelsAsync(FormDefine designtimeFormDefine, object userState) {
            // Same lazy, once-per-instance callback as in SynachrizeFormStyleAsync. It is shared
            // by all SyncFormLabels calls on this proxy.
            if ((this.SyncFormLabelsOperationCompleted == null)) {
                this.SyncFormLabelsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSyncFormLabelsOperationCompleted);
            }
            // A non-null userState must be unique among pending calls, as for the other Async
            // methods.
            this.InvokeAsync("SyncFormLabels", new object[] {
                        designtimeFormDefine}, this.SyncFormLabelsOperationCompleted, userState);
        }
        
        private void OnSyncFormLabelsOperationCompleted(object arg) {
            // The completion is dropped unless SyncFormLabelsCompleted has a handler at the moment
            // the call finishes.
            if ((this.SyncFormLabelsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SyncFormLabelsCompleted(this, new SyncFormLabelsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/GetAllFormGroupLink", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GroupDefine[] GetAllFormGroupLink() {
            // The operation takes no parameters, so an empty array is passed rather than null.
            object[] results = this.Invoke("GetAllFormGroupLink", new object[0]);
            // A null array passes through the cast as null. Callers must handle null as well as an
            // empty array.
            return ((GroupDefine[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetAllFormGroupLink(System.AsyncCallback callback, object asyncState) {
            // Same empty-argument convention as the blocking call. The callback runs outside the
            // caller's synchronization context.
            return this.BeginInvoke("GetAllFormGroupLink", new object[0], callback, asyncState);
        }
        
        /// <remarks/>
        public GroupDefine[] EndGetAllFormGroupLink(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((GroupDefine[])(results[0]));
        }
        
        /// <remarks/>
        public void GetAllFormGroupLinkAsync() {
            this.GetAllFormGroupLinkAsync(null);
        }
        
        /// <remarks/>
        public void GetAllFormGroupLinkAsync(object userState) {
            if ((this.GetAllFormGroupLinkOperationCompleted == null)) {
                this.GetAllFormGroupLinkOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAllFormGroupLinkOperationCompleted);
            }
            // Without a handler on GetAllFormGroupLinkCompleted, the groups fetched by this call
            // are discarded.
            this.InvokeAsync("GetAllFormGroupLink", new object[0], this.GetAllFormGroupLinkOperationCompleted, userState);
        }
        
        private void OnGetAllFormGroupLinkOperationCompleted(object arg) {
            if ((this.GetAllFormGroupLinkCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAllFormGroupLinkCompleted(this, new GetAllFormGroupLinkCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/GetAllFormGroups", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FormGroup[] GetAllFormGroups() {
            // No parameters are sent, so an empty array stands in for the argument list.
            object[] results = this.Invoke("GetAllFormGroups", new object[0]);
            // As with the other array results, the cast lets a null array through unchanged.
            return ((FormGroup[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetAllFormGroups(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetAllFormGroups", new object[0], callback, asyncState);
        }
        
        /// <remarks/>
        public FormGroup[] EndGetAllFormGroups(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((FormGroup[])(results[0]));
        }
        
        /// <remarks/>
        public void GetAllFormGroupsAsync() {
            this.GetAllFormGroupsAsync(null);
        }
        
        /// <remarks/>
        public void GetAllFormGroupsAsync(object userState) {
            if ((this.GetAllFormGroupsOperationCompleted == null)) {
                this.GetAllFormGroupsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAllFormGroupsOperationCompleted);
            }
            // Without a handler on GetAllFormGroupsCompleted, the result of this call is
            // discarded.
            this.InvokeAsync("GetAllFormGroups", new object[0], this.GetAllFormGroupsOperationCompleted, userState);
        }
        
        private void OnGetAllFormGroupsOperationCompleted(object arg) {
            if ((this.GetAllFormGroupsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAllFormGroupsCompleted(this, new GetAllFormGroupsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/GetFormGroupsByFormId", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FormGroup[] GetFormGroupsByFormId(int formID) {
            // formID is boxed into the argument array. No range check is made here, so zero or
            // negative values reach the service unchanged.
            object[] results = this.Invoke("GetFormGroupsByFormId", new object[] {
                        formID});
            // A null array passes through the cast. Callers must handle null as well as an empty
            // array.
            return ((FormGroup[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetFormGroupsByFormId(int formID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetFormGroupsByFormId", new object[] {
                        formID}, callback, asyncState);
        }
        
        /// <remarks/>
        public FormGroup[] EndGetFormGroupsByFormId(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((FormGroup[])(results[0]));
        }
        
        /// <remarks/>
        public void GetFormGroupsByFormIdAsync(int formID) {
            this.GetFormGroupsByFormIdAsync(formID, null);
        }
        
        /// <remarks/>
        public void GetFormGroupsByFormIdAsync(int formID, object userState) {
            if ((this.GetFormGroupsByFormIdOperationCompleted == null)) {
                this.GetFormGroupsByFormIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetFormGroupsByFormIdOperationCompleted);
            }
            // Same argument boxing as the blocking form. A non-null userState must not match one
            // still pending.
            this.InvokeAsync("GetFormGroupsByFormId", new object[] {
                        formID}, this.GetFormGroupsByFormIdOperationCompleted, userState);
        }
        
        private void OnGetFormGroupsByFormIdOperationCompleted(object arg) {
            if ((this.GetFormGroupsByFormIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetFormGroupsByFormIdCompleted(this, new GetFormGroupsByFormIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/CreateFormDefine", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FormDefine CreateFormDefine() {
            // No arguments are sent. The FormDefine returned is whatever object the response
            // deserializes to, and may be null.
            object[] results = this.Invoke("CreateFormDefine", new object[0]);
            return ((FormDefine)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginCreateFormDefine(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CreateFormDefine", new object[0], callback, asyncState);
        }
        
        /// <remarks/>
        public FormDefine EndCreateFormDefine(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((FormDefine)(results[0]));
        }
        
        /// <remarks/>
        public void CreateFormDefineAsync() {
            this.CreateFormDefineAsync(null);
        }
        
        /// <remarks/>
        public void CreateFormDefineAsync(object userState) {
            if ((this.CreateFormDefineOperationCompleted == null)) {
                this.CreateFormDefineOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreateFormDefineOperationCompleted);
            }
            // Without a handler on CreateFormDefineCompleted, the define produced by this call is
            // lost.
            this.InvokeAsync("CreateFormDefine", new object[0], this.CreateFormDefineOperationCompleted, userState);
        }
        
        private void OnCreateFormDefineOperationCompleted(object arg) {
            if ((this.CreateFormDefineCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CreateFormDefineCompleted(this, new CreateFormDefineCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/InsertFormDefine", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ReturnObject InsertFormDefine(FormDefine formDefine) {
            // The define is the single request element. Its content is not checked before sending.
            object[] results = this.Invoke("InsertFormDefine", new object[] {
                        formDefine});
            return ((ReturnObject)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginInsertFormDefine(FormDefine formDefine, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("InsertFormDefine", new object[] {
                        formDefine}, callback, asyncState);
        }
        
        /// <remarks/>
        public ReturnObject EndInsertFormDefine(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ReturnObject)(results[0]));
        }
        
        /// <remarks/>
        public void InsertFormDefineAsync(FormDefine formDefine) {
            this.InsertFormDefineAsync(formDefine, null);
        }
        
        /// <remarks/>
        public void InsertFormDefineAsync(FormDefine formDefine, object userState) {
            if ((this.InsertFormDefineOperationCompleted == null)) {
                this.InsertFormDefineOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInsertFormDefineOperationCompleted);
            }
            // A non-null userState must be unique among pending calls on this proxy.
            this.InvokeAsync("InsertFormDefine", new object[] {
                        formDefine}, this.InsertFormDefineOperationCompleted, userState);
        }
        
        private void OnInsertFormDefineOperationCompleted(object arg) {
            if ((this.InsertFormDefineCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.InsertFormDefineCompleted(this, new InsertFormDefineCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/AddNewFormDefine", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ReturnObject AddNewFormDefine(FormDefine formDefine, int ownerFormGroupId) {
            // The two values must stay in signature order: the define first, then the owning group
            // id. ownerFormGroupId is sent as given, with no check here.
            object[] results = this.Invoke("AddNewFormDefine", new object[] {
                        formDefine,
                        ownerFormGroupId});
            return ((ReturnObject)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginAddNewFormDefine(FormDefine formDefine, int ownerFormGroupId, System.AsyncCallback callback, object asyncState) {
            // Same two-element, signature-ordered array as the blocking form.
            return this.BeginInvoke("AddNewFormDefine", new object[] {
                        formDefine,
                        ownerFormGroupId}, callback, asyncState);
        }
        
        /// <remarks/>
        public ReturnObject EndAddNewFormDefine(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ReturnObject)(results[0]));
        }
        
        /// <remarks/>
        public void AddNewFormDefineAsync(FormDefine formDefine, int ownerFormGroupId) {
            // Forwards with a null userState, so handlers see UserState as null.
            this.AddNewFormDefineAsync(formDefine, ownerFormGroupId, null);
        }
        
        /// <remarks/>
        public void AddNewFormDefineAsync(FormDefine formDefine, int ownerFormGroupId, object userState) {
            if ((this.AddNewFormDefineOperationCompleted == null)) {
                this.AddNewFormDefineOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddNewFormDefineOperationCompleted);
            }
            // The argument order here must also follow the signature.
            this.InvokeAsync("AddNewFormDefine", new object[] {
                        formDefine,
                        ownerFormGroupId}, this.AddNewFormDefineOperationCompleted, userState);
        }
        
        private void OnAddNewFormDefineOperationCompleted(object arg) {
            if ((this.AddNewFormDefineCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AddNewFormDefineCompleted(this, new AddNewFormDefineCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/UpdateFormDefine", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ReturnObject UpdateFormDefine(FormDefine formDefine) {
            // The define is sent as the only request element.
            object[] results = this.Invoke("UpdateFormDefine", new object[] {
                        formDefine});
            return ((ReturnObject)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginUpdateFormDefine(FormDefine formDefine, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UpdateFormDefine", new object[] {
                        formDefine}, callback, asyncState);
        }
        
        /// <remarks/>
        public ReturnObject EndUpdateFormDefine(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ReturnObject)(results[0]));
        }
        
        /// <remarks/>
        public void UpdateFormDefineAsync(FormDefine formDefine) {
            this.UpdateFormDefineAsync(formDefine, null);
        }
        
        /// <remarks/>
        public void UpdateFormDefineAsync(FormDefine formDefine, object userState) {
            if ((this.UpdateFormDefineOperationCompleted == null)) {
                this.UpdateFormDefineOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateFormDefineOperationCompleted);
            }
            // Without a handler on UpdateFormDefineCompleted, errors from this update are not
            // reported.
            this.InvokeAsync("UpdateFormDefine", new object[] {
                        formDefine}, this.UpdateFormDefineOperationCompleted, userState);
        }
        
        private void OnUpdateFormDefineOperationCompleted(object arg) {
            if ((this.UpdateFormDefineCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateFormDefineCompleted(this, new UpdateFormDefineCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/UpdateFormDefineLabels", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ReturnObject UpdateFormDefineLabels(FormDefine formDefine, bool updateRuntimeFormTimeStamp) {
            // The flag is sent as the second element, after the define. Its effect is decided by
            // the service, and this method sends it unchanged.
            object[] results = this.Invoke("UpdateFormDefineLabels", new object[] {
                        formDefine,
                        updateRuntimeFormTimeStamp});
            return ((ReturnObject)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginUpdateFormDefineLabels(FormDefine formDefine, bool updateRuntimeFormTimeStamp, System.AsyncCallback callback, object asyncState) {
            // Same ordering as the blocking form: the define first, then the flag.
            return this.BeginInvoke("UpdateFormDefineLabels", new object[] {
                        formDefine,
                        updateRuntimeFormTimeStamp}, callback, asyncState);
        }
        
        /// <remarks/>
        public ReturnObject EndUpdateFormDefineLabels(System.IAsyncResult asyncResult) {
            // Failures of the call begun by BeginUpdateFormDefineLabels are rethrown here.
            object[] results = this.EndInvoke(asyncResult);
            return ((ReturnObject)(results[0]));
        }
        
        /// <remarks/>
        public void UpdateFormDefineLabelsAsync(FormDefine formDefine, bool updateRuntimeFormTimeStamp) {
            // Forwards with a null userState, keeping the flag value as passed.
            this.UpdateFormDefineLabelsAsync(formDefine, updateRuntimeFormTimeStamp, null);
        }
    }
}
