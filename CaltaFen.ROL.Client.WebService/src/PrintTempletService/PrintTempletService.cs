namespace CaltaFen.ROL.Client.Webservice.PrintTempletService {
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="PrintTempletServiceSoap", Namespace="http://ROL.CaltaFen.com.cn")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BaseDefine))]
    public class PrintTempletService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        private System.Threading.SendOrPostCallback GetAllPrintTempletGroupOperationCompleted;
        private System.Threading.SendOrPostCallback CreatePrintTempletGroupOperationCompleted;
        private System.Threading.SendOrPostCallback DeletePrintTempletGroupOperationCompleted;
        private System.Threading.SendOrPostCallback InsertPrintTempletGroupOperationCompleted;
        private System.Threading.SendOrPostCallback UpdatePrintTempletGroupOperationCompleted;
        private System.Threading.SendOrPostCallback QueryPrintTempletGroupByIdOperationCompleted;
        private System.Threading.SendOrPostCallback CreatePrintTempletOperationCompleted;
        private System.Threading.SendOrPostCallback InsertPrintTempletOperationCompleted;
        private System.Threading.SendOrPostCallback UpdatePrintTempletOperationCompleted;
        private System.Threading.SendOrPostCallback DeletePrintTempletOperationCompleted;
        private System.Threading.SendOrPostCallback DeletePrintTempletByFormIdOperationCompleted;
        private System.Threading.SendOrPostCallback QueryPrintTempletByIdOperationCompleted;
        private System.Threading.SendOrPostCallback QueryPrintTempletByFormIdOperationCompleted;
        private System.Threading.SendOrPostCallback GetPrintTempletByGroupOperationCompleted;
        private System.Threading.SendOrPostCallback GetPrintTempletByGroupWithoutPrintDataOperationCompleted;
        private System.Threading.SendOrPostCallback GetRootPrintTempletGroupOperationCompleted;
        private System.Threading.SendOrPostCallback GetPrintTempletGroupInGroupOperationCompleted;
        private System.Threading.SendOrPostCallback QueryPrintTempletGroupByTitleInRootOperationCompleted;
        private System.Threading.SendOrPostCallback QueryPrintTempletGroupByTitleInGroupOperationCompleted;
        private System.Threading.SendOrPostCallback InsertPrintTempletsOperationCompleted;
        private System.Threading.SendOrPostCallback UpdatePrintTempletsOperationCompleted;
        private System.Threading.SendOrPostCallback DeletePrintTempletsOperationCompleted;
        private System.Threading.SendOrPostCallback CreatePrintTempletsOperationCompleted;
        private System.Threading.SendOrPostCallback DelAllPrintTempletByFormIdOperationCompleted;
        private System.Threading.SendOrPostCallback DelPrintTempletByGroupIdOperationCompleted;
        private System.Threading.SendOrPostCallback DelAllPrintTempletByTaskIdOperationCompleted;
        private System.Threading.SendOrPostCallback DelAllPrintTempletByFormIdsOperationCompleted;
        private System.Threading.SendOrPostCallback GetPrintTempletInGroupByFormIdOperationCompleted;
        private System.Threading.SendOrPostCallback DeleteRuntimePrintTempletByFormIdOperationCompleted;
        private System.Threading.SendOrPostCallback SynchonousPrintTempletOperationCompleted;
        private System.Threading.SendOrPostCallback SynchonousPrintTempletsOperationCompleted;
        private System.Threading.SendOrPostCallback SynchonousPrintTempletGroupOperationCompleted;
        private System.Threading.SendOrPostCallback SynchonousAllSchemesOperationCompleted;
        /// <remarks/>
        public event GetAllPrintTempletGroupCompletedEventHandler GetAllPrintTempletGroupCompleted;
        /// <remarks/>
        public event CreatePrintTempletGroupCompletedEventHandler CreatePrintTempletGroupCompleted;
        /// <remarks/>
        public event DeletePrintTempletGroupCompletedEventHandler DeletePrintTempletGroupCompleted;
        /// <remarks/>
        public event InsertPrintTempletGroupCompletedEventHandler InsertPrintTempletGroupCompleted;
        /// <remarks/>
        public event UpdatePrintTempletGroupCompletedEventHandler UpdatePrintTempletGroupCompleted;
        /// <remarks/>
        public event QueryPrintTempletGroupByIdCompletedEventHandler QueryPrintTempletGroupByIdCompleted;
        /// <remarks/>
        public event CreatePrintTempletCompletedEventHandler CreatePrintTempletCompleted;
        /// <remarks/>
        public event InsertPrintTempletCompletedEventHandler InsertPrintTempletCompleted;
        /// <remarks/>
        public event UpdatePrintTempletCompletedEventHandler UpdatePrintTempletCompleted;
        /// <remarks/>
        public event DeletePrintTempletCompletedEventHandler DeletePrintTempletCompleted;
        /// <remarks/>
        public event DeletePrintTempletByFormIdCompletedEventHandler DeletePrintTempletByFormIdCompleted;
        /// <remarks/>
        public event QueryPrintTempletByIdCompletedEventHandler QueryPrintTempletByIdCompleted;
        /// <remarks/>
        public event QueryPrintTempletByFormIdCompletedEventHandler QueryPrintTempletByFormIdCompleted;
        /// <remarks/>
        public event GetPrintTempletByGroupCompletedEventHandler GetPrintTempletByGroupCompleted;
        /// <remarks/>
        public event GetPrintTempletByGroupWithoutPrintDataCompletedEventHandler GetPrintTempletByGroupWithoutPrintDataCompleted;
        /// <remarks/>
        public event GetRootPrintTempletGroupCompletedEventHandler GetRootPrintTempletGroupCompleted;
        /// <remarks/>
        public event GetPrintTempletGroupInGroupCompletedEventHandler GetPrintTempletGroupInGroupCompleted;
        /// <remarks/>
        public event QueryPrintTempletGroupByTitleInRootCompletedEventHandler QueryPrintTempletGroupByTitleInRootCompleted;
        /// <remarks/>
        public event QueryPrintTempletGroupByTitleInGroupCompletedEventHandler QueryPrintTempletGroupByTitleInGroupCompleted;
        /// <remarks/>
        public event InsertPrintTempletsCompletedEventHandler InsertPrintTempletsCompleted;
        /// <remarks/>
        public event UpdatePrintTempletsCompletedEventHandler UpdatePrintTempletsCompleted;
        /// <remarks/>
        public event DeletePrintTempletsCompletedEventHandler DeletePrintTempletsCompleted;
        /// <remarks/>
        public event CreatePrintTempletsCompletedEventHandler CreatePrintTempletsCompleted;
        /// <remarks/>
        public event DelAllPrintTempletByFormIdCompletedEventHandler DelAllPrintTempletByFormIdCompleted;
        /// <remarks/>
        public event DelPrintTempletByGroupIdCompletedEventHandler DelPrintTempletByGroupIdCompleted;
        /// <remarks/>
        public event DelAllPrintTempletByTaskIdCompletedEventHandler DelAllPrintTempletByTaskIdCompleted;
        /// <remarks/>
        public event DelAllPrintTempletByFormIdsCompletedEventHandler DelAllPrintTempletByFormIdsCompleted;
        /// <remarks/>
        public event GetPrintTempletInGroupByFormIdCompletedEventHandler GetPrintTempletInGroupByFormIdCompleted;
        /// <remarks/>
        public event DeleteRuntimePrintTempletByFormIdCompletedEventHandler DeleteRuntimePrintTempletByFormIdCompleted;
        /// <remarks/>
        public event SynchonousPrintTempletCompletedEventHandler SynchonousPrintTempletCompleted;
        /// <remarks/>
        public event SynchonousPrintTempletsCompletedEventHandler SynchonousPrintTempletsCompleted;
        /// <remarks/>
        public event SynchonousPrintTempletGroupCompletedEventHandler SynchonousPrintTempletGroupCompleted;
        /// <remarks/>
        public event SynchonousAllSchemesCompletedEventHandler SynchonousAllSchemesCompleted;
        /// <remarks/>
        public PrintTempletService() {
            string urlSetting = System.Configuration.ConfigurationManager.AppSettings["PrintTempletServiceUrl"];
            if ((urlSetting != null)) {
                this.Url = urlSetting;
            }
            else {
                this.Url = "http://localhost:6668/webservice/PrintTempletService.asmx";
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/GetAllPrintTempletGroup", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PrintTempletGroup[] GetAllPrintTempletGroup() {
            object[] results = this.Invoke("GetAllPrintTempletGroup", new object[0]);
            return ((PrintTempletGroup[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetAllPrintTempletGroup(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetAllPrintTempletGroup", new object[0], callback, asyncState);
        }
        
        /// <remarks/>
        public PrintTempletGroup[] EndGetAllPrintTempletGroup(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((PrintTempletGroup[])(results[0]));
        }
        
        /// <remarks/>
        public void GetAllPrintTempletGroupAsync() {
            this.GetAllPrintTempletGroupAsync(null);
        }
        
        /// <remarks/>
        public void GetAllPrintTempletGroupAsync(object userState) {
            if ((this.GetAllPrintTempletGroupOperationCompleted == null)) {
                this.GetAllPrintTempletGroupOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAllPrintTempletGroupOperationCompleted);
            }
            this.InvokeAsync("GetAllPrintTempletGroup", new object[0], this.GetAllPrintTempletGroupOperationCompleted, userState);
        }
        
        private void OnGetAllPrintTempletGroupOperationCompleted(object arg) {
            if ((this.GetAllPrintTempletGroupCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAllPrintTempletGroupCompleted(this, new GetAllPrintTempletGroupCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/CreatePrintTempletGroup", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PrintTempletGroup CreatePrintTempletGroup() {
            object[] results = this.Invoke("CreatePrintTempletGroup", new object[0]);
            return ((PrintTempletGroup)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginCreatePrintTempletGroup(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CreatePrintTempletGroup", new object[0], callback, asyncState);
        }
        
        /// <remarks/>
        public PrintTempletGroup EndCreatePrintTempletGroup(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((PrintTempletGroup)(results[0]));
        }
        
        /// <remarks/>
        public void CreatePrintTempletGroupAsync() {
            this.CreatePrintTempletGroupAsync(null);
        }
        
        /// <remarks/>
        public void CreatePrintTempletGroupAsync(object userState) {
            if ((this.CreatePrintTempletGroupOperationCompleted == null)) {
                this.CreatePrintTempletGroupOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreatePrintTempletGroupOperationCompleted);
            }
            this.InvokeAsync("CreatePrintTempletGroup", new object[0], this.CreatePrintTempletGroupOperationCompleted, userState);
        }
        
        private void OnCreatePrintTempletGroupOperationCompleted(object arg) {
            if ((this.CreatePrintTempletGroupCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CreatePrintTempletGroupCompleted(this, new CreatePrintTempletGroupCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/DeletePrintTempletGroup", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ReturnObject DeletePrintTempletGroup(int Id) {
            object[] results = this.Invoke("DeletePrintTempletGroup", new object[] {
                        Id});
            return ((ReturnObject)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginDeletePrintTempletGroup(int Id, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DeletePrintTempletGroup", new object[] {
                        Id}, callback, asyncState);
        }
        
        /// <remarks/>
        public ReturnObject EndDeletePrintTempletGroup(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ReturnObject)(results[0]));
        }
        
        /// <remarks/>
        public void DeletePrintTempletGroupAsync(int Id) {
            this.DeletePrintTempletGroupAsync(Id, null);
        }
        
        /// <remarks/>
        public void DeletePrintTempletGroupAsync(int Id, object userState) {
            if ((this.DeletePrintTempletGroupOperationCompleted == null)) {
                this.DeletePrintTempletGroupOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeletePrintTempletGroupOperationCompleted);
            }
            this.InvokeAsync("DeletePrintTempletGroup", new object[] {
                        Id}, this.DeletePrintTempletGroupOperationCompleted, userState);
        }
        
        private void OnDeletePrintTempletGroupOperationCompleted(object arg) {
            if ((this.DeletePrintTempletGroupCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeletePrintTempletGroupCompleted(this, new DeletePrintTempletGroupCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/InsertPrintTempletGroup", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ReturnObject InsertPrintTempletGroup(PrintTempletGroup ptg) {
            object[] results = this.Invoke("InsertPrintTempletGroup", new object[] {
                        ptg});
            return ((ReturnObject)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginInsertPrintTempletGroup(PrintTempletGroup ptg, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("InsertPrintTempletGroup", new object[] {
                        ptg}, callback, asyncState);
        }
        
        /// <remarks/>
        public ReturnObject EndInsertPrintTempletGroup(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ReturnObject)(results[0]));
        }
        
        /// <remarks/>
        public void InsertPrintTempletGroupAsync(PrintTempletGroup ptg) {
            this.InsertPrintTempletGroupAsync(ptg, null);
        }
        
        /// <remarks/>
        public void InsertPrintTempletGroupAsync(PrintTempletGroup ptg, object userState) {
            if ((this.InsertPrintTempletGroupOperationCompleted == null)) {
                this.InsertPrintTempletGroupOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInsertPrintTempletGroupOperationCompleted);
            }
            this.InvokeAsync("InsertPrintTempletGroup", new object[] {
                        ptg}, this.InsertPrintTempletGroupOperationCompleted, userState);
        }
        
        private void OnInsertPrintTempletGroupOperationCompleted(object arg) {
            if ((this.InsertPrintTempletGroupCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.InsertPrintTempletGroupCompleted(this, new InsertPrintTempletGroupCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/UpdatePrintTempletGroup", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ReturnObject UpdatePrintTempletGroup(PrintTempletGroup ptg) {
            object[] results = this.Invoke("UpdatePrintTempletGroup", new object[] {
                        ptg});
            return ((ReturnObject)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginUpdatePrintTempletGroup(PrintTempletGroup ptg, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UpdatePrintTempletGroup", new object[] {
                        ptg}, callback, asyncState);
        }
        
        /// <remarks/>
        public ReturnObject EndUpdatePrintTempletGroup(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ReturnObject)(results[0]));
        }
        
        /// <remarks/>
        public void UpdatePrintTempletGroupAsync(PrintTempletGroup ptg) {
            this.UpdatePrintTempletGroupAsync(ptg, null);
        }
        
        /// <remarks/>
        public void UpdatePrintTempletGroupAsync(PrintTempletGroup ptg, object userState) {
            if ((this.UpdatePrintTempletGroupOperationCompleted == null)) {
                this.UpdatePrintTempletGroupOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdatePrintTempletGroupOperationCompleted);
            }
            this.InvokeAsync("UpdatePrintTempletGroup", new object[] {
                        ptg}, this.UpdatePrintTempletGroupOperationCompleted, userState);
        }
        
        private void OnUpdatePrintTempletGroupOperationCompleted(object arg) {
            if ((this.UpdatePrintTempletGroupCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdatePrintTempletGroupCompleted(this, new UpdatePrintTempletGroupCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/QueryPrintTempletGroupById", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PrintTempletGroup QueryPrintTempletGroupById(int Id) {
            object[] results = this.Invoke("QueryPrintTempletGroupById", new object[] {
                        Id});
            return ((PrintTempletGroup)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginQueryPrintTempletGroupById(int Id, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("QueryPrintTempletGroupById", new object[] {
                        Id}, callback, asyncState);
        }
        
        /// <remarks/>
        public PrintTempletGroup EndQueryPrintTempletGroupById(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((PrintTempletGroup)(results[0]));
        }
        
        /// <remarks/>
        public void QueryPrintTempletGroupByIdAsync(int Id) {
            this.QueryPrintTempletGroupByIdAsync(Id, null);
        }
        
        /// <remarks/>
        public void QueryPrintTempletGroupByIdAsync(int Id, object userState) {
            if ((this.QueryPrintTempletGroupByIdOperationCompleted == null)) {
                this.QueryPrintTempletGroupByIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OnQueryPrintTempletGroupByIdOperationCompleted);
            }
            this.InvokeAsync("QueryPrintTempletGroupById", new object[] {
                        Id}, this.QueryPrintTempletGroupByIdOperationCompleted, userState);
        }
        
        private void OnQueryPrintTempletGroupByIdOperationCompleted(object arg) {
            if ((this.QueryPrintTempletGroupByIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.QueryPrintTempletGroupByIdCompleted(this, new QueryPrintTempletGroupByIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/CreatePrintTemplet", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PrintTemplet CreatePrintTemplet() {
            object[] results = this.Invoke("CreatePrintTemplet", new object[0]);
            return ((PrintTemplet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginCreatePrintTemplet(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CreatePrintTemplet", new object[0], callback, asyncState);
        }
        
        /// <remarks/>
        public PrintTemplet EndCreatePrintTemplet(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((PrintTemplet)(results[0]));
        }
        
        /// <remarks/>
        public void CreatePrintTempletAsync() {
            this.CreatePrintTempletAsync(null);
        }
        
        /// <remarks/>
        public void CreatePrintTempletAsync(object userState) {
            if ((this.CreatePrintTempletOperationCompleted == null)) {
                this.CreatePrintTempletOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreatePrintTempletOperationCompleted);
            }
            this.InvokeAsync("CreatePrintTemplet", new object[0], this.CreatePrintTempletOperationCompleted, userState);
        }
        
        private void OnCreatePrintTempletOperationCompleted(object arg) {
            if ((this.CreatePrintTempletCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CreatePrintTempletCompleted(this, new CreatePrintTempletCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/InsertPrintTemplet", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ReturnObject InsertPrintTemplet(PrintTemplet pt) {
            object[] results = this.Invoke("InsertPrintTemplet", new object[] {
                        pt});
            return ((ReturnObject)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginInsertPrintTemplet(PrintTemplet pt, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("InsertPrintTemplet", new object[] {
                        pt}, callback, asyncState);
        }
        
        /// <remarks/>
        public ReturnObject EndInsertPrintTemplet(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ReturnObject)(results[0]));
        }
        
        /// <remarks/>
        public void InsertPrintTempletAsync(PrintTemplet pt) {
            this.InsertPrintTempletAsync(pt, null);
        }
        
        /// <remarks/>
        public void InsertPrintTempletAsync(PrintTemplet pt, object userState) {
            if ((this.InsertPrintTempletOperationCompleted == null)) {
                this.InsertPrintTempletOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInsertPrintTempletOperationCompleted);
            }
            this.InvokeAsync("InsertPrintTemplet", new object[] {
                        pt}, this.InsertPrintTempletOperationCompleted, userState);
        }
        
        private void OnInsertPrintTempletOperationCompleted(object arg) {
            if ((this.InsertPrintTempletCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.InsertPrintTempletCompleted(this, new InsertPrintTempletCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/UpdatePrintTemplet", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ReturnObject UpdatePrintTemplet(PrintTemplet pt) {
            object[] results = this.Invoke("UpdatePrintTemplet", new object[] {
                        pt});
            return ((ReturnObject)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginUpdatePrintTemplet(PrintTemplet pt, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UpdatePrintTemplet", new object[] {
                        pt}, callback, asyncState);
        }
        
        /// <remarks/>
        public ReturnObject EndUpdatePrintTemplet(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ReturnObject)(results[0]));
        }
        
        /// <remarks/>
        public void UpdatePrintTempletAsync(PrintTemplet pt) {
            this.UpdatePrintTempletAsync(pt, null);
        }
        
        /// <remarks/>
        public void UpdatePrintTempletAsync(PrintTemplet pt, object userState) {
            if ((this.UpdatePrintTempletOperationCompleted == null)) {
                this.UpdatePrintTempletOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdatePrintTempletOperationCompleted);
            }
            this.InvokeAsync("UpdatePrintTemplet", new object[] {
                        pt}, this.UpdatePrintTempletOperationCompleted, userState);
        }
        
        private void OnUpdatePrintTempletOperationCompleted(object arg) {
            if ((this.UpdatePrintTempletCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdatePrintTempletCompleted(this, new UpdatePrintTempletCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/DeletePrintTemplet", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ReturnObject DeletePrintTemplet(int Id) {
            object[] results = this.Invoke("DeletePrintTemplet", new object[] {
                        Id});
            return ((ReturnObject)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginDeletePrintTemplet(int Id, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DeletePrintTemplet", new object[] {
                        Id}, callback, asyncState);
        }
        
        /// <remarks/>
        public ReturnObject EndDeletePrintTemplet(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ReturnObject)(results[0]));
        }
        
        /// <remarks/>
        public void DeletePrintTempletAsync(int Id) {
            this.DeletePrintTempletAsync(Id, null);
        }
        
        /// <remarks/>
        public void DeletePrintTempletAsync(int Id, object userState) {
            if ((this.DeletePrintTempletOperationCompleted == null)) {
                this.DeletePrintTempletOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeletePrintTempletOperationCompleted);
            }
            this.InvokeAsync("DeletePrintTemplet", new object[] {
                        Id}, this.DeletePrintTempletOperationCompleted, userState);
        }
        
        private void OnDeletePrintTempletOperationCompleted(object arg) {
            if ((this.DeletePrintTempletCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeletePrintTempletCompleted(this, new DeletePrintTempletCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/DeletePrintTempletByFormId", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ReturnObject DeletePrintTempletByFormId(int groupId, int formId) {
            object[] results = this.Invoke("DeletePrintTempletByFormId", new object[] {
                        groupId,
                        formId});
            return ((ReturnObject)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginDeletePrintTempletByFormId(int groupId, int formId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DeletePrintTempletByFormId", new object[] {
                        groupId,
                        formId}, callback, asyncState);
        }
        
        /// <remarks/>
        public ReturnObject EndDeletePrintTempletByFormId(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ReturnObject)(results[0]));
        }
        
        /// <remarks/>
        public void DeletePrintTempletByFormIdAsync(int groupId, int formId) {
            this.DeletePrintTempletByFormIdAsync(groupId, formId, null);
        }
        
        /// <remarks/>
        public void DeletePrintTempletByFormIdAsync(int groupId, int formId, object userState) {
            if ((this.DeletePrintTempletByFormIdOperationCompleted == null)) {
                this.DeletePrintTempletByFormIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeletePrintTempletByFormIdOperationCompleted);
            }
            this.InvokeAsync("DeletePrintTempletByFormId", new object[] {
                        groupId,
                        formId}, this.DeletePrintTempletByFormIdOperationCompleted, userState);
        }
        
        private void OnDeletePrintTempletByFormIdOperationCompleted(object arg) {
            if ((this.DeletePrintTempletByFormIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeletePrintTempletByFormIdCompleted(this, new DeletePrintTempletByFormIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/QueryPrintTempletById", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PrintTemplet QueryPrintTempletById(int Id) {
            object[] results = this.Invoke("QueryPrintTempletById", new object[] {
                        Id});
            return ((PrintTemplet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginQueryPrintTempletById(int Id, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("QueryPrintTempletById", new object[] {
                        Id}, callback, asyncState);
        }
        
        /// <remarks/>
        public PrintTemplet EndQueryPrintTempletById(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((PrintTemplet)(results[0]));
        }
        
        /// <remarks/>
        public void QueryPrintTempletByIdAsync(int Id) {
            this.QueryPrintTempletByIdAsync(Id, null);
        }
        
        /// <remarks/>
        public void QueryPrintTempletByIdAsync(int Id, object userState) {
            if ((this.QueryPrintTempletByIdOperationCompleted == null)) {
                this.QueryPrintTempletByIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OnQueryPrintTempletByIdOperationCompleted);
            }
            this.InvokeAsync("QueryPrintTempletById", new object[] {
                        Id}, this.QueryPrintTempletByIdOperationCompleted, userState);
        }
        
        private void OnQueryPrintTempletByIdOperationCompleted(object arg) {
            if ((this.QueryPrintTempletByIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.QueryPrintTempletByIdCompleted(this, new QueryPrintTempletByIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/QueryPrintTempletByFormId", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PrintTemplet QueryPrintTempletByFormId(int groupId, int formId) {
            object[] results = this.Invoke("QueryPrintTempletByFormId", new object[] {
                        groupId,
                        formId});
            return ((PrintTemplet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginQueryPrintTempletByFormId(int groupId, int formId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("QueryPrintTempletByFormId", new object[] {
                        groupId,
                        formId}, callback, asyncState);
        }
        
        /// <remarks/>
        public PrintTemplet EndQueryPrintTempletByFormId(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((PrintTemplet)(results[0]));
        }
        
        /// <remarks/>
        public void QueryPrintTempletByFormIdAsync(int groupId, int formId) {
            this.QueryPrintTempletByFormIdAsync(groupId, formId, null);
        }
        
        /// <remarks/>
        public void QueryPrintTempletByFormIdAsync(int groupId, int formId, object userState) {
            if ((this.QueryPrintTempletByFormIdOperationCompleted == null)) {
                this.QueryPrintTempletByFormIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OnQueryPrintTempletByFormIdOperationCompleted);
            }
            this.InvokeAsync("QueryPrintTempletByFormId", new object[] {
                        groupId,
                        formId}, this.QueryPrintTempletByFormIdOperationCompleted, userState);
        }
        
        private void OnQueryPrintTempletByFormIdOperationCompleted(object arg) {
            if ((this.QueryPrintTempletByFormIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.QueryPrintTempletByFormIdCompleted(this, new QueryPrintTempletByFormIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/GetPrintTempletByGroup", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PrintTemplet[] GetPrintTempletByGroup(int GroupId) {
            object[] results = this.Invoke("GetPrintTempletByGroup", new object[] {
                        GroupId});
            return ((PrintTemplet[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetPrintTempletByGroup(int GroupId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetPrintTempletByGroup", new object[] {
                        GroupId}, callback, asyncState);
        }
        
        /// <remarks/>
        public PrintTemplet[] EndGetPrintTempletByGroup(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((PrintTemplet[])(results[0]));
        }
        
        /// <remarks/>
        public void GetPrintTempletByGroupAsync(int GroupId) {
            this.GetPrintTempletByGroupAsync(GroupId, null);
        }
        
        /// <remarks/>
        public void GetPrintTempletByGroupAsync(int GroupId, object userState) {
            if ((this.GetPrintTempletByGroupOperationCompleted == null)) {
                this.GetPrintTempletByGroupOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPrintTempletByGroupOperationCompleted);
            }
            this.InvokeAsync("GetPrintTempletByGroup", new object[] {
                        GroupId}, this.GetPrintTempletByGroupOperationCompleted, userState);
        }
        
        private void OnGetPrintTempletByGroupOperationCompleted(object arg) {
            if ((this.GetPrintTempletByGroupCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPrintTempletByGroupCompleted(this, new GetPrintTempletByGroupCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/GetPrintTempletByGroupWithoutPrintData", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PrintTemplet[] GetPrintTempletByGroupWithoutPrintData(int printGroupId) {
            object[] results = this.Invoke("GetPrintTempletByGroupWithoutPrintData", new object[] {
                        printGroupId});
            return ((PrintTemplet[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetPrintTempletByGroupWithoutPrintData(int printGroupId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetPrintTempletByGroupWithoutPrintData", new object[] {
                        printGroupId}, callback, asyncState);
        }
        
        /// <remarks/>
        public PrintTemplet[] EndGetPrintTempletByGroupWithoutPrintData(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((PrintTemplet[])(results[0]));
        }
        
        /// <remarks/>
        public void GetPrintTempletByGroupWithoutPrintDataAsync(int printGroupId) {
            this.GetPrintTempletByGroupWithoutPrintDataAsync(printGroupId, null);
        }
        
        /// <remarks/>
        public void GetPrintTempletByGroupWithoutPrintDataAsync(int printGroupId, object userState) {
            if ((this.GetPrintTempletByGroupWithoutPrintDataOperationCompleted == null)) {
                this.GetPrintTempletByGroupWithoutPrintDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPrintTempletByGroupWithoutPrintDataOperationCompleted);
            }
            this.InvokeAsync("GetPrintTempletByGroupWithoutPrintData", new object[] {
                        printGroupId}, this.GetPrintTempletByGroupWithoutPrintDataOperationCompleted, userState);
        }
        
        private void OnGetPrintTempletByGroupWithoutPrintDataOperationCompleted(object arg) {
            if ((this.GetPrintTempletByGroupWithoutPrintDataCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPrintTempletByGroupWithoutPrintDataCompleted(this, new GetPrintTempletByGroupWithoutPrintDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/GetRootPrintTempletGroup", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PrintTempletGroup[] GetRootPrintTempletGroup() {
            object[] results = this.Invoke("GetRootPrintTempletGroup", new object[0]);
            return ((PrintTempletGroup[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetRootPrintTempletGroup(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetRootPrintTempletGroup", new object[0], callback, asyncState);
        }
        
        /// <remarks/>
        public PrintTempletGroup[] EndGetRootPrintTempletGroup(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((PrintTempletGroup[])(results[0]));
        }
        
        /// <remarks/>
        public void GetRootPrintTempletGroupAsync() {
            this.GetRootPrintTempletGroupAsync(null);
        }
        
        /// <remarks/>
        public void GetRootPrintTempletGroupAsync(object userState) {
            if ((this.GetRootPrintTempletGroupOperationCompleted == null)) {
                this.GetRootPrintTempletGroupOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetRootPrintTempletGroupOperationCompleted);
            }
            this.InvokeAsync("GetRootPrintTempletGroup", new object[0], this.GetRootPrintTempletGroupOperationCompleted, userState);
        }
        
        private void OnGetRootPrintTempletGroupOperationCompleted(object arg) {
            if ((this.GetRootPrintTempletGroupCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetRootPrintTempletGroupCompleted(this, new GetRootPrintTempletGroupCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/GetPrintTempletGroupInGroup", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PrintTempletGroup[] GetPrintTempletGroupInGroup(int groupId) {
            object[] results = this.Invoke("GetPrintTempletGroupInGroup", new object[] {
                        groupId});
            return ((PrintTempletGroup[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetPrintTempletGroupInGroup(int groupId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetPrintTempletGroupInGroup", new object[] {
                        groupId}, callback, asyncState);
        }
        
        /// <remarks/>
        public PrintTempletGroup[] EndGetPrintTempletGroupInGroup(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((PrintTempletGroup[])(results[0]));
        }
        
        /// <remarks/>
        public void GetPrintTempletGroupInGroupAsync(int groupId) {
            this.GetPrintTempletGroupInGroupAsync(groupId, null);
        }
        
        /// <remarks/>
        public void GetPrintTempletGroupInGroupAsync(int groupId, object userState) {
            if ((this.GetPrintTempletGroupInGroupOperationCompleted == null)) {
                this.GetPrintTempletGroupInGroupOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPrintTempletGroupInGroupOperationCompleted);
            }
            this.InvokeAsync("GetPrintTempletGroupInGroup", new object[] {
                        groupId}, this.GetPrintTempletGroupInGroupOperationCompleted, userState);
        }
        
        private void OnGetPrintTempletGroupInGroupOperationCompleted(object arg) {
            if ((this.GetPrintTempletGroupInGroupCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPrintTempletGroupInGroupCompleted(this, new GetPrintTempletGroupInGroupCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/QueryPrintTempletGroupByTitleInRoot", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PrintTempletGroup QueryPrintTempletGroupByTitleInRoot(string title) {
            object[] results = this.Invoke("QueryPrintTempletGroupByTitleInRoot", new object[] {
                        title});
            return ((PrintTempletGroup)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginQueryPrintTempletGroupByTitleInRoot(string title, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("QueryPrintTempletGroupByTitleInRoot", new object[] {
                        title}, callback, asyncState);
        }
        
        /// <remarks/>
        public PrintTempletGroup EndQueryPrintTempletGroupByTitleInRoot(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((PrintTempletGroup)(results[0]));
        }
        
        /// <remarks/>
        public void QueryPrintTempletGroupByTitleInRootAsync(string title) {
            this.QueryPrintTempletGroupByTitleInRootAsync(title, null);
        }
        
        /// <remarks/>
        public void QueryPrintTempletGroupByTitleInRootAsync(string title, object userState) {
            if ((this.QueryPrintTempletGroupByTitleInRootOperationCompleted == null)) {
                this.QueryPrintTempletGroupByTitleInRootOperationCompleted = new System.Threading.SendOrPostCallback(this.OnQueryPrintTempletGroupByTitleInRootOperationCompleted);
            }
            this.InvokeAsync("QueryPrintTempletGroupByTitleInRoot", new object[] {
                        title}, this.QueryPrintTempletGroupByTitleInRootOperationCompleted, userState);
        }
        
        private void OnQueryPrintTempletGroupByTitleInRootOperationCompleted(object arg) {
            if ((this.QueryPrintTempletGroupByTitleInRootCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.QueryPrintTempletGroupByTitleInRootCompleted(this, new QueryPrintTempletGroupByTitleInRootCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/QueryPrintTempletGroupByTitleInGroup", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PrintTempletGroup QueryPrintTempletGroupByTitleInGroup(int groupId, string title) {
            object[] results = this.Invoke("QueryPrintTempletGroupByTitleInGroup", new object[] {
                        groupId,
                        title});
            return ((PrintTempletGroup)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginQueryPrintTempletGroupByTitleInGroup(int groupId, string title, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("QueryPrintTempletGroupByTitleInGroup", new object[] {
                        groupId,
                        title}, callback, asyncState);
        }
        
        /// <remarks/>
        public PrintTempletGroup EndQueryPrintTempletGroupByTitleInGroup(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((PrintTempletGroup)(results[0]));
        }
        
        /// <remarks/>
        public void QueryPrintTempletGroupByTitleInGroupAsync(int groupId, string title) {
            this.QueryPrintTempletGroupByTitleInGroupAsync(groupId, title, null);
        }
        
        /// <remarks/>
        public void QueryPrintTempletGroupByTitleInGroupAsync(int groupId, string title, object userState) {
            if ((this.QueryPrintTempletGroupByTitleInGroupOperationCompleted == null)) {
                this.QueryPrintTempletGroupByTitleInGroupOperationCompleted = new System.Threading.SendOrPostCallback(this.OnQueryPrintTempletGroupByTitleInGroupOperationCompleted);
            }
            this.InvokeAsync("QueryPrintTempletGroupByTitleInGroup", new object[] {
                        groupId,
                        title}, this.QueryPrintTempletGroupByTitleInGroupOperationCompleted, userState);
        }
        
        private void OnQueryPrintTempletGroupByTitleInGroupOperationCompleted(object arg) {
            if ((this.QueryPrintTempletGroupByTitleInGroupCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.QueryPrintTempletGroupByTitleInGroupCompleted(this, new QueryPrintTempletGroupByTitleInGroupCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/InsertPrintTemplets", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ReturnObject InsertPrintTemplets(PrintTemplet[] printTemplets) {
            object[] results = this.Invoke("InsertPrintTemplets", new object[] {
                        printTemplets});
            return ((ReturnObject)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginInsertPrintTemplets(PrintTemplet[] printTemplets, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("InsertPrintTemplets", new object[] {
                        printTemplets}, callback, asyncState);
        }
        
        /// <remarks/>
        public ReturnObject EndInsertPrintTemplets(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ReturnObject)(results[0]));
        }
        
        /// <remarks/>
        public void InsertPrintTempletsAsync(PrintTemplet[] printTemplets) {
            this.InsertPrintTempletsAsync(printTemplets, null);
        }
        
        /// <remarks/>
        public void InsertPrintTempletsAsync(PrintTemplet[] printTemplets, object userState) {
            if ((this.InsertPrintTempletsOperationCompleted == null)) {
                this.InsertPrintTempletsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInsertPrintTempletsOperationCompleted);
            }
            this.InvokeAsync("InsertPrintTemplets", new object[] {
                        printTemplets}, this.InsertPrintTempletsOperationCompleted, userState);
        }
        
        private void OnInsertPrintTempletsOperationCompleted(object arg) {
            if ((this.InsertPrintTempletsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.InsertPrintTempletsCompleted(this, new InsertPrintTempletsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/UpdatePrintTemplets", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ReturnObject UpdatePrintTemplets(PrintTemplet[] printTemplets) {
            object[] results = this.Invoke("UpdatePrintTemplets", new object[] {
                        printTemplets});
            return ((ReturnObject)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginUpdatePrintTemplets(PrintTemplet[] printTemplets, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UpdatePrintTemplets", new object[] {
                        printTemplets}, callback, asyncState);
        }
        
        /// <remarks/>
        public ReturnObject EndUpdatePrintTemplets(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ReturnObject)(results[0]));
        }
        
        /// <remarks/>
        public void UpdatePrintTempletsAsync(PrintTemplet[] printTemplets) {
            this.UpdatePrintTempletsAsync(printTemplets, null);
        }
        
        /// <remarks/>
        public void UpdatePrintTempletsAsync(PrintTemplet[] printTemplets, object userState) {
            if ((this.UpdatePrintTempletsOperationCompleted == null)) {
                this.UpdatePrintTempletsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdatePrintTempletsOperationCompleted);
            }
            this.InvokeAsync("UpdatePrintTemplets", new object[] {
                        printTemplets}, this.UpdatePrintTempletsOperationCompleted, userState);
        }
        
        private void OnUpdatePrintTempletsOperationCompleted(object arg) {
            if ((this.UpdatePrintTempletsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdatePrintTempletsCompleted(this, new UpdatePrintTempletsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/DeletePrintTemplets", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ReturnObject DeletePrintTemplets(int[] printTempletIds) {
            object[] results = this.Invoke("DeletePrintTemplets", new object[] {
                        printTempletIds});
            return ((ReturnObject)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginDeletePrintTemplets(int[] printTempletIds, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DeletePrintTemplets", new object[] {
                        printTempletIds}, callback, asyncState);
        }
        
        /// <remarks/>
        public ReturnObject EndDeletePrintTemplets(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ReturnObject)(results[0]));
        }
        
        /// <remarks/>
        public void DeletePrintTempletsAsync(int[] printTempletIds) {
            this.DeletePrintTempletsAsync(printTempletIds, null);
        }
        
        /// <remarks/>
        public void DeletePrintTempletsAsync(int[] printTempletIds, object userState) {
            if ((this.DeletePrintTempletsOperationCompleted == null)) {
                this.DeletePrintTempletsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeletePrintTempletsOperationCompleted);
            }
            this.InvokeAsync("DeletePrintTemplets", new object[] {
                        printTempletIds}, this.DeletePrintTempletsOperationCompleted, userState);
        }
        
        private void OnDeletePrintTempletsOperationCompleted(object arg) {
            if ((this.DeletePrintTempletsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeletePrintTempletsCompleted(this, new DeletePrintTempletsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/CreatePrintTemplets", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PrintTemplet[] CreatePrintTemplets(int count) {
            object[] results = this.Invoke("CreatePrintTemplets", new object[] {
                        count});
            return ((PrintTemplet[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginCreatePrintTemplets(int count, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CreatePrintTemplets", new object[] {
                        count}, callback, asyncState);
        }
        
        /// <remarks/>
        public PrintTemplet[] EndCreatePrintTemplets(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((PrintTemplet[])(results[0]));
        }
        
        /// <remarks/>
        public void CreatePrintTempletsAsync(int count) {
            this.CreatePrintTempletsAsync(count, null);
        }
        
        /// <remarks/>
        public void CreatePrintTempletsAsync(int count, object userState) {
            if ((this.CreatePrintTempletsOperationCompleted == null)) {
                this.CreatePrintTempletsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreatePrintTempletsOperationCompleted);
            }
            this.InvokeAsync("CreatePrintTemplets", new object[] {
                        count}, this.CreatePrintTempletsOperationCompleted, userState);
        }
        
        private void OnCreatePrintTempletsOperationCompleted(object arg) {
            if ((this.CreatePrintTempletsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CreatePrintTempletsCompleted(this, new CreatePrintTempletsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/DelAllPrintTempletByFormId", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ReturnObject DelAllPrintTempletByFormId(ParamObject paramObject, int formId) {
            object[] results = this.Invoke("DelAllPrintTempletByFormId", new object[] {
                        paramObject,
                        formId});
            return ((ReturnObject)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginDelAllPrintTempletByFormId(ParamObject paramObject, int formId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DelAllPrintTempletByFormId", new object[] {
                        paramObject,
                        formId}, callback, asyncState);
        }
        
        /// <remarks/>
        public ReturnObject EndDelAllPrintTempletByFormId(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ReturnObject)(results[0]));
        }
        
        /// <remarks/>
        public void DelAllPrintTempletByFormIdAsync(ParamObject paramObject, int formId) {
            this.DelAllPrintTempletByFormIdAsync(paramObject, formId, null);
        }
        
        /// <remarks/>
        public void DelAllPrintTempletByFormIdAsync(ParamObject paramObject, int formId, object userState) {
            if ((this.DelAllPrintTempletByFormIdOperationCompleted == null)) {
                this.DelAllPrintTempletByFormIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDelAllPrintTempletByFormIdOperationCompleted);
            }
            this.InvokeAsync("DelAllPrintTempletByFormId", new object[] {
                        paramObject,
                        formId}, this.DelAllPrintTempletByFormIdOperationCompleted, userState);
        }
        
        private void OnDelAllPrintTempletByFormIdOperationCompleted(object arg) {
            if ((this.DelAllPrintTempletByFormIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DelAllPrintTempletByFormIdCompleted(this, new DelAllPrintTempletByFormIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/DelPrintTempletByGroupId", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ReturnObject DelPrintTempletByGroupId(ParamObject paramObject, int groupId) {
            object[] results = this.Invoke("DelPrintTempletByGroupId", new object[] {
                        paramObject,
                        groupId});
            return ((ReturnObject)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginDelPrintTempletByGroupId(ParamObject paramObject, int groupId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DelPrintTempletByGroupId", new object[] {
                        paramObject,
                        groupId}, callback, asyncState);
        }
        
        /// <remarks/>
        public ReturnObject EndDelPrintTempletByGroupId(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ReturnObject)(results[0]));
        }
        
        /// <remarks/>
        public void DelPrintTempletByGroupIdAsync(ParamObject paramObject, int groupId) {
            this.DelPrintTempletByGroupIdAsync(paramObject, groupId, null);
        }
        
        /// <remarks/>
        public void DelPrintTempletByGroupIdAsync(ParamObject paramObject, int groupId, object userState) {
            if ((this.DelPrintTempletByGroupIdOperationCompleted == null)) {
                this.DelPrintTempletByGroupIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDelPrintTempletByGroupIdOperationCompleted);
            }
            this.InvokeAsync("DelPrintTempletByGroupId", new object[] {
                        paramObject,
                        groupId}, this.DelPrintTempletByGroupIdOperationCompleted, userState);
        }
        
        private void OnDelPrintTempletByGroupIdOperationCompleted(object arg) {
            if ((this.DelPrintTempletByGroupIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DelPrintTempletByGroupIdCompleted(this, new DelPrintTempletByGroupIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/DelAllPrintTempletByTaskId", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ReturnObject DelAllPrintTempletByTaskId(ParamObject paramObject, int taskId) {
            object[] results = this.Invoke("DelAllPrintTempletByTaskId", new object[] {
                        paramObject,
                        taskId});
            return ((ReturnObject)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginDelAllPrintTempletByTaskId(ParamObject paramObject, int taskId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DelAllPrintTempletByTaskId", new object[] {
                        paramObject,
                        taskId}, callback, asyncState);
        }
        
        /// <remarks/>
        public ReturnObject EndDelAllPrintTempletByTaskId(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ReturnObject)(results[0]));
        }
        
        /// <remarks/>
        public void DelAllPrintTempletByTaskIdAsync(ParamObject paramObject, int taskId) {
            this.DelAllPrintTempletByTaskIdAsync(paramObject, taskId, null);
        }
        
        /// <remarks/>
        public void DelAllPrintTempletByTaskIdAsync(ParamObject paramObject, int taskId, object userState) {
            if ((this.DelAllPrintTempletByTaskIdOperationCompleted == null)) {
                this.DelAllPrintTempletByTaskIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDelAllPrintTempletByTaskIdOperationCompleted);
            }
            this.InvokeAsync("DelAllPrintTempletByTaskId", new object[] {
                        paramObject,
                        taskId}, this.DelAllPrintTempletByTaskIdOperationCompleted, userState);
        }
        
        private void OnDelAllPrintTempletByTaskIdOperationCompleted(object arg) {
            if ((this.DelAllPrintTempletByTaskIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DelAllPrintTempletByTaskIdCompleted(this, new DelAllPrintTempletByTaskIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/DelAllPrintTempletByFormIds", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ReturnObject DelAllPrintTempletByFormIds(ParamObject paramObject, int[] formIds) {
            object[] results = this.Invoke("DelAllPrintTempletByFormIds", new object[] {
                        paramObject,
                        formIds});
            return ((ReturnObject)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginDelAllPrintTempletByFormIds(ParamObject paramObject, int[] formIds, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DelAllPrintTempletByFormIds", new object[] {
                        paramObject,
                        formIds}, callback, asyncState);
        }
        
        /// <remarks/>
        public ReturnObject EndDelAllPrintTempletByFormIds(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ReturnObject)(results[0]));
        }
        
        /// <remarks/>
        public void DelAllPrintTempletByFormIdsAsync(ParamObject paramObject, int[] formIds) {
            this.DelAllPrintTempletByFormIdsAsync(paramObject, formIds, null);
        }
        
        /// <remarks/>
        public void DelAllPrintTempletByFormIdsAsync(ParamObject paramObject, int[] formIds, object userState) {
            if ((this.DelAllPrintTempletByFormIdsOperationCompleted == null)) {
                this.DelAllPrintTempletByFormIdsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDelAllPrintTempletByFormIdsOperationCompleted);
            }
            this.InvokeAsync("DelAllPrintTempletByFormIds", new object[] {
                        paramObject,
                        formIds}, this.DelAllPrintTempletByFormIdsOperationCompleted, userState);
        }
        
        private void OnDelAllPrintTempletByFormIdsOperationCompleted(object arg) {
            if ((this.DelAllPrintTempletByFormIdsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DelAllPrintTempletByFormIdsCompleted(this, new DelAllPrintTempletByFormIdsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/GetPrintTempletInGroupByFormId", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PrintTemplet[] GetPrintTempletInGroupByFormId(ParamObject paramObject, int printTempletGroupId, int[] formIds, bool hasData) {
            object[] results = this.Invoke("GetPrintTempletInGroupByFormId", new object[] {
                        paramObject,
                        printTempletGroupId,
                        formIds,
                        hasData});
            return ((PrintTemplet[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetPrintTempletInGroupByFormId(ParamObject paramObject, int printTempletGroupId, int[] formIds, bool hasData, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetPrintTempletInGroupByFormId", new object[] {
                        paramObject,
                        printTempletGroupId,
                        formIds,
                        hasData}, callback, asyncState);
        }
        
        /// <remarks/>
        public PrintTemplet[] EndGetPrintTempletInGroupByFormId(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((PrintTemplet[])(results[0]));
        }
        
        /// <remarks/>
        public void GetPrintTempletInGroupByFormIdAsync(ParamObject paramObject, int printTempletGroupId, int[] formIds, bool hasData) {
            this.GetPrintTempletInGroupByFormIdAsync(paramObject, printTempletGroupId, formIds, hasData, null);
        }
        
        /// <remarks/>
        public void GetPrintTempletInGroupByFormIdAsync(ParamObject paramObject, int printTempletGroupId, int[] formIds, bool hasData, object userState) {
            if ((this.GetPrintTempletInGroupByFormIdOperationCompleted == null)) {
                this.GetPrintTempletInGroupByFormIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPrintTempletInGroupByFormIdOperationCompleted);
            }
            this.InvokeAsync("GetPrintTempletInGroupByFormId", new object[] {
                        paramObject,
                        printTempletGroupId,
                        formIds,
                        hasData}, this.GetPrintTempletInGroupByFormIdOperationCompleted, userState);
        }
        
        private void OnGetPrintTempletInGroupByFormIdOperationCompleted(object arg) {
            if ((this.GetPrintTempletInGroupByFormIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPrintTempletInGroupByFormIdCompleted(this, new GetPrintTempletInGroupByFormIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/DeleteRuntimePrintTempletByFormId", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ReturnObject DeleteRuntimePrintTempletByFormId(int groupId, int formId) {
            object[] results = this.Invoke("DeleteRuntimePrintTempletByFormId", new object[] {
                        groupId,
                        formId});
            return ((ReturnObject)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginDeleteRuntimePrintTempletByFormId(int groupId, int formId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DeleteRuntimePrintTempletByFormId", new object[] {
                        groupId,
                        formId}, callback, asyncState);
        }
        
        /// <remarks/>
        public ReturnObject EndDeleteRuntimePrintTempletByFormId(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ReturnObject)(results[0]));
        }
        
        /// <remarks/>
        public void DeleteRuntimePrintTempletByFormIdAsync(int groupId, int formId) {
            this.DeleteRuntimePrintTempletByFormIdAsync(groupId, formId, null);
        }
        
        /// <remarks/>
        public void DeleteRuntimePrintTempletByFormIdAsync(int groupId, int formId, object userState) {
            if ((this.DeleteRuntimePrintTempletByFormIdOperationCompleted == null)) {
                this.DeleteRuntimePrintTempletByFormIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteRuntimePrintTempletByFormIdOperationCompleted);
            }
            this.InvokeAsync("DeleteRuntimePrintTempletByFormId", new object[] {
                        groupId,
                        formId}, this.DeleteRuntimePrintTempletByFormIdOperationCompleted, userState);
        }
        
        private void OnDeleteRuntimePrintTempletByFormIdOperationCompleted(object arg) {
            if ((this.DeleteRuntimePrintTempletByFormIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteRuntimePrintTempletByFormIdCompleted(this, new DeleteRuntimePrintTempletByFormIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/SynchonousPrintTemplet", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int SynchonousPrintTemplet(PrintTemplet printTemplet) {
            object[] results = this.Invoke("SynchonousPrintTemplet", new object[] {
                        printTemplet});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSynchonousPrintTemplet(PrintTemplet printTemplet, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SynchonousPrintTemplet", new object[] {
                        printTemplet}, callback, asyncState);
        }
        
        /// <remarks/>
        public int EndSynchonousPrintTemplet(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void SynchonousPrintTempletAsync(PrintTemplet printTemplet) {
            this.SynchonousPrintTempletAsync(printTemplet, null);
        }
        
        /// <remarks/>
        public void SynchonousPrintTempletAsync(PrintTemplet printTemplet, object userState) {
            if ((this.SynchonousPrintTempletOperationCompleted == null)) {
                this.SynchonousPrintTempletOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSynchonousPrintTempletOperationCompleted);
            }
            this.InvokeAsync("SynchonousPrintTemplet", new object[] {
                        printTemplet}, this.SynchonousPrintTempletOperationCompleted, userState);
        }
        
        private void OnSynchonousPrintTempletOperationCompleted(object arg) {
            if ((this.SynchonousPrintTempletCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SynchonousPrintTempletCompleted(this, new SynchonousPrintTempletCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/SynchonousPrintTemplets", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int SynchonousPrintTemplets(int printTempletGroupId, int[] nullForms, PrintTemplet[] printTemplets) {
            object[] results = this.Invoke("SynchonousPrintTemplets", new object[] {
                        printTempletGroupId,
                        nullForms,
                        printTemplets});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSynchonousPrintTemplets(int printTempletGroupId, int[] nullForms, PrintTemplet[] printTemplets, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SynchonousPrintTemplets", new object[] {
                        printTempletGroupId,
                        nullForms,
                        printTemplets}, callback, asyncState);
        }
        
        /// <remarks/>
        public int EndSynchonousPrintTemplets(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void SynchonousPrintTempletsAsync(int printTempletGroupId, int[] nullForms, PrintTemplet[] printTemplets) {
            this.SynchonousPrintTempletsAsync(printTempletGroupId, nullForms, printTemplets, null);
        }
        
        /// <remarks/>
        public void SynchonousPrintTempletsAsync(int printTempletGroupId, int[] nullForms, PrintTemplet[] printTemplets, object userState) {
            if ((this.SynchonousPrintTempletsOperationCompleted == null)) {
                this.SynchonousPrintTempletsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSynchonousPrintTempletsOperationCompleted);
            }
            this.InvokeAsync("SynchonousPrintTemplets", new object[] {
                        printTempletGroupId,
                        nullForms,
                        printTemplets}, this.SynchonousPrintTempletsOperationCompleted, userState);
        }
        
        private void OnSynchonousPrintTempletsOperationCompleted(object arg) {
            if ((this.SynchonousPrintTempletsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SynchonousPrintTempletsCompleted(this, new SynchonousPrintTempletsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/SynchonousPrintTempletGroup", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int SynchonousPrintTempletGroup(PrintTempletGroup printTempletGroup) {
            object[] results = this.Invoke("SynchonousPrintTempletGroup", new object[] {
                        printTempletGroup});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSynchonousPrintTempletGroup(PrintTempletGroup printTempletGroup, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SynchonousPrintTempletGroup", new object[] {
                        printTempletGroup}, callback, asyncState);
        }
        
        /// <remarks/>
        public int EndSynchonousPrintTempletGroup(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void SynchonousPrintTempletGroupAsync(PrintTempletGroup printTempletGroup) {
            this.SynchonousPrintTempletGroupAsync(printTempletGroup, null);
        }
        
        /// <remarks/>
        public void SynchonousPrintTempletGroupAsync(PrintTempletGroup printTempletGroup, object userState) {
            if ((this.SynchonousPrintTempletGroupOperationCompleted == null)) {
                this.SynchonousPrintTempletGroupOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSynchonousPrintTempletGroupOperationCompleted);
            }
            this.InvokeAsync("SynchonousPrintTempletGroup", new object[] {
                        printTempletGroup}, this.SynchonousPrintTempletGroupOperationCompleted, userState);
        }
        
        private void OnSynchonousPrintTempletGroupOperationCompleted(object arg) {
            if ((this.SynchonousPrintTempletGroupCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SynchonousPrintTempletGroupCompleted(this, new SynchonousPrintTempletGroupCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/SynchonousAllSchemes", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int SynchonousAllSchemes() {
            object[] results = this.Invoke("SynchonousAllSchemes", new object[0]);
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSynchonousAllSchemes(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SynchonousAllSchemes", new object[0], callback, asyncState);
        }
        
        /// <remarks/>
        public int EndSynchonousAllSchemes(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void SynchonousAllSchemesAsync() {
            this.SynchonousAllSchemesAsync(null);
        }
        
        /// <remarks/>
        public void SynchonousAllSchemesAsync(object userState) {
            if ((this.SynchonousAllSchemesOperationCompleted == null)) {
                this.SynchonousAllSchemesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSynchonousAllSchemesOperationCompleted);
            }
            this.InvokeAsync("SynchonousAllSchemes", new object[0], this.SynchonousAllSchemesOperationCompleted, userState);
        }
        
        private void OnSynchonousAllSchemesOperationCompleted(object arg) {
            if ((this.SynchonousAllSchemesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SynchonousAllSchemesCompleted(this, new SynchonousAllSchemesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
    }
}
