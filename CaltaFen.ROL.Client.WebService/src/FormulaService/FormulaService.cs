namespace CaltaFen.ROL.Client.Webservice.FormulaService {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="FormulaServiceSoap", Namespace="http://ROL.CaltaFen.com.cn")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BaseDefine))]
    public class FormulaService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback CreateFormulaSchemeDefineOperationCompleted;
        
        private System.Threading.SendOrPostCallback InsertFormulaSchemeDefineOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateFormulaSchemeDefineOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteFormulaSchemeDefineOperationCompleted;
        
        private System.Threading.SendOrPostCallback ExchangeFormulaSchemeOrderOperationCompleted;
        
        private System.Threading.SendOrPostCallback QueryFormulaSchemeDefineByIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAllFormulaSchemeDefinesOperationCompleted;
        
        private System.Threading.SendOrPostCallback CreateFormulaDefineOperationCompleted;
        
        private System.Threading.SendOrPostCallback InsertFormulaDefineOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateFormulaDefineOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteFormulaDefineOperationCompleted;
        
        private System.Threading.SendOrPostCallback ExchangeFormulaOrderOperationCompleted;
        
        private System.Threading.SendOrPostCallback QueryFormulaDefineByIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback QueryFormulaDefineByCodeOperationCompleted;
        
        private System.Threading.SendOrPostCallback QueryFormulaInSchemeByCodeOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAllFormulasInSchemeOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAllFormulasInFormOperationCompleted;
        
        private System.Threading.SendOrPostCallback InsertFormulaDefinesOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateFormulaDefinesOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteFormulaDefinesOperationCompleted;
        
        private System.Threading.SendOrPostCallback CreateFormulaDefinesOperationCompleted;
        
        private System.Threading.SendOrPostCallback FindFormulaDefinesInSchemeOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAllFormulasInFormsOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteFormulaDefinesByFormOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteFormulaDefinesByFormInSchemeOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteFormulaDefinesBySchemeOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteFormulaDefinesByTaskOperationCompleted;
        
        private System.Threading.SendOrPostCallback CreateFormulaScriptDefineOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAllFormulaScriptDefinesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetFormulaScriptDefineByTaskIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback InsertFormulaScriptDefineOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteFormulaScriptDefineByTaskIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateFormulaScriptDefineOperationCompleted;
        
        private System.Threading.SendOrPostCallback CheckScriptOperationCompleted;
        
        private System.Threading.SendOrPostCallback SynchronousScriptOperationCompleted;
        
        private System.Threading.SendOrPostCallback SynFormulaDefinesBySchemeOperationCompleted;
        
        private System.Threading.SendOrPostCallback SynFormulaDefinesByFormInSchemeOperationCompleted;
        
        private System.Threading.SendOrPostCallback SynFormulaDefinesByTaskOperationCompleted;
        
        private System.Threading.SendOrPostCallback CreateFormulaVarDefineOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAllFormulaVarsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAllFormulaVarsByTaskIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAllFormulaVarsByVarCodeOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetFormulaVarByVarCodeNTaskIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetFormulaVarByVarIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteFormulaVarsByTaskIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteFormulaVarByVarIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteFormulaVarByCodeNTaskIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteFormulaVarDefineOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteFormulaVarDefinesOperationCompleted;
        
        private System.Threading.SendOrPostCallback InsertFormulaVarDefineOperationCompleted;
        
        private System.Threading.SendOrPostCallback InsertFormulaVarDefinesOperationCompleted;
        
        private System.Threading.SendOrPostCallback SaveFormulaVarDefinesInTaskOperationCompleted;
        
        /// <remarks/>
        public FormulaService() {
            string urlSetting = System.Configuration.ConfigurationManager.AppSettings["FormulaServiceUrl"];
            if ((urlSetting != null)) {
                this.Url = urlSetting;
            }
            else {
                this.Url = "http://localhost:6668/webservice/Formulaservice.asmx";
            }
        }
        
        /// <remarks/>
        public event CreateFormulaSchemeDefineCompletedEventHandler CreateFormulaSchemeDefineCompleted;
        
        /// <remarks/>
        public event InsertFormulaSchemeDefineCompletedEventHandler InsertFormulaSchemeDefineCompleted;
        
        /// <remarks/>
        public event UpdateFormulaSchemeDefineCompletedEventHandler UpdateFormulaSchemeDefineCompleted;
        
        /// <remarks/>
        public event DeleteFormulaSchemeDefineCompletedEventHandler DeleteFormulaSchemeDefineCompleted;
        
        /// <remarks/>
        public event ExchangeFormulaSchemeOrderCompletedEventHandler ExchangeFormulaSchemeOrderCompleted;
        
        /// <remarks/>
        public event QueryFormulaSchemeDefineByIdCompletedEventHandler QueryFormulaSchemeDefineByIdCompleted;
        
        /// <remarks/>
        public event GetAllFormulaSchemeDefinesCompletedEventHandler GetAllFormulaSchemeDefinesCompleted;
        
        /// <remarks/>
        public event CreateFormulaDefineCompletedEventHandler CreateFormulaDefineCompleted;
        
        /// <remarks/>
        public event InsertFormulaDefineCompletedEventHandler InsertFormulaDefineCompleted;
        
        /// <remarks/>
        public event UpdateFormulaDefineCompletedEventHandler UpdateFormulaDefineCompleted;
        
        /// <remarks/>
        public event DeleteFormulaDefineCompletedEventHandler DeleteFormulaDefineCompleted;
        
        /// <remarks/>
        public event ExchangeFormulaOrderCompletedEventHandler ExchangeFormulaOrderCompleted;
        
        /// <remarks/>
        public event QueryFormulaDefineByIdCompletedEventHandler QueryFormulaDefineByIdCompleted;
        
        /// <remarks/>
        public event QueryFormulaDefineByCodeCompletedEventHandler QueryFormulaDefineByCodeCompleted;
        
        /// <remarks/>
        public event QueryFormulaInSchemeByCodeCompletedEventHandler QueryFormulaInSchemeByCodeCompleted;
        
        /// <remarks/>
        public event GetAllFormulasInSchemeCompletedEventHandler GetAllFormulasInSchemeCompleted;
        
        /// <remarks/>
        public event GetAllFormulasInFormCompletedEventHandler GetAllFormulasInFormCompleted;
        
        /// <remarks/>
        public event InsertFormulaDefinesCompletedEventHandler InsertFormulaDefinesCompleted;
        
        /// <remarks/>
        public event UpdateFormulaDefinesCompletedEventHandler UpdateFormulaDefinesCompleted;
        
        /// <remarks/>
        public event DeleteFormulaDefinesCompletedEventHandler DeleteFormulaDefinesCompleted;
        
        /// <remarks/>
        public event CreateFormulaDefinesCompletedEventHandler CreateFormulaDefinesCompleted;
        
        /// <remarks/>
        public event FindFormulaDefinesInSchemeCompletedEventHandler FindFormulaDefinesInSchemeCompleted;
        
        /// <remarks/>
        public event GetAllFormulasInFormsCompletedEventHandler GetAllFormulasInFormsCompleted;
        
        /// <remarks/>
        public event DeleteFormulaDefinesByFormCompletedEventHandler DeleteFormulaDefinesByFormCompleted;
        
        /// <remarks/>
        public event DeleteFormulaDefinesByFormInSchemeCompletedEventHandler DeleteFormulaDefinesByFormInSchemeCompleted;
        
        /// <remarks/>
        public event DeleteFormulaDefinesBySchemeCompletedEventHandler DeleteFormulaDefinesBySchemeCompleted;
        
        /// <remarks/>
        public event DeleteFormulaDefinesByTaskCompletedEventHandler DeleteFormulaDefinesByTaskCompleted;
        
        /// <remarks/>
        public event CreateFormulaScriptDefineCompletedEventHandler CreateFormulaScriptDefineCompleted;
        
        /// <remarks/>
        public event GetAllFormulaScriptDefinesCompletedEventHandler GetAllFormulaScriptDefinesCompleted;
        
        /// <remarks/>
        public event GetFormulaScriptDefineByTaskIdCompletedEventHandler GetFormulaScriptDefineByTaskIdCompleted;
        
        /// <remarks/>
        public event InsertFormulaScriptDefineCompletedEventHandler InsertFormulaScriptDefineCompleted;
        
        /// <remarks/>
        public event DeleteFormulaScriptDefineByTaskIdCompletedEventHandler DeleteFormulaScriptDefineByTaskIdCompleted;
        
        /// <remarks/>
        public event UpdateFormulaScriptDefineCompletedEventHandler UpdateFormulaScriptDefineCompleted;
        
        /// <remarks/>
        public event CheckScriptCompletedEventHandler CheckScriptCompleted;
        
        /// <remarks/>
        public event SynchronousScriptCompletedEventHandler SynchronousScriptCompleted;
        
        /// <remarks/>
        public event SynFormulaDefinesBySchemeCompletedEventHandler SynFormulaDefinesBySchemeCompleted;
        
        /// <remarks/>
        public event SynFormulaDefinesByFormInSchemeCompletedEventHandler SynFormulaDefinesByFormInSchemeCompleted;
        
        /// <remarks/>
        public event SynFormulaDefinesByTaskCompletedEventHandler SynFormulaDefinesByTaskCompleted;
        
        /// <remarks/>
        public event CreateFormulaVarDefineCompletedEventHandler CreateFormulaVarDefineCompleted;
        
        /// <remarks/>
        public event GetAllFormulaVarsCompletedEventHandler GetAllFormulaVarsCompleted;
        
        /// <remarks/>
        public event GetAllFormulaVarsByTaskIdCompletedEventHandler GetAllFormulaVarsByTaskIdCompleted;
        
        /// <remarks/>
        public event GetAllFormulaVarsByVarCodeCompletedEventHandler GetAllFormulaVarsByVarCodeCompleted;
        
        /// <remarks/>
        public event GetFormulaVarByVarCodeNTaskIdCompletedEventHandler GetFormulaVarByVarCodeNTaskIdCompleted;
        
        /// <remarks/>
        public event GetFormulaVarByVarIdCompletedEventHandler GetFormulaVarByVarIdCompleted;
        
        /// <remarks/>
        public event DeleteFormulaVarsByTaskIdCompletedEventHandler DeleteFormulaVarsByTaskIdCompleted;
        
        /// <remarks/>
        public event DeleteFormulaVarByVarIdCompletedEventHandler DeleteFormulaVarByVarIdCompleted;
        
        /// <remarks/>
        public event DeleteFormulaVarByCodeNTaskIdCompletedEventHandler DeleteFormulaVarByCodeNTaskIdCompleted;
        
        /// <remarks/>
        public event DeleteFormulaVarDefineCompletedEventHandler DeleteFormulaVarDefineCompleted;
        
        /// <remarks/>
        public event DeleteFormulaVarDefinesCompletedEventHandler DeleteFormulaVarDefinesCompleted;
        
        /// <remarks/>
        public event InsertFormulaVarDefineCompletedEventHandler InsertFormulaVarDefineCompleted;
        
        /// <remarks/>
        public event InsertFormulaVarDefinesCompletedEventHandler InsertFormulaVarDefinesCompleted;
        
        /// <remarks/>
        public event SaveFormulaVarDefinesInTaskCompletedEventHandler SaveFormulaVarDefinesInTaskCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/CreateFormulaSchemeDefine", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FormulaSchemeDefine CreateFormulaSchemeDefine() {
            object[] results = this.Invoke("CreateFormulaSchemeDefine", new object[0]);
            return ((FormulaSchemeDefine)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginCreateFormulaSchemeDefine(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CreateFormulaSchemeDefine", new object[0], callback, asyncState);
        }
        
        /// <remarks/>
        public FormulaSchemeDefine EndCreateFormulaSchemeDefine(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((FormulaSchemeDefine)(results[0]));
        }
        
        /// <remarks/>
        public void CreateFormulaSchemeDefineAsync() {
            this.CreateFormulaSchemeDefineAsync(null);
        }
        
        /// <remarks/>
        public void CreateFormulaSchemeDefineAsync(object userState) {
            if ((this.CreateFormulaSchemeDefineOperationCompleted == null)) {
                this.CreateFormulaSchemeDefineOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreateFormulaSchemeDefineOperationCompleted);
            }
            this.InvokeAsync("CreateFormulaSchemeDefine", new object[0], this.CreateFormulaSchemeDefineOperationCompleted, userState);
        }
        
        private void OnCreateFormulaSchemeDefineOperationCompleted(object arg) {
            if ((this.CreateFormulaSchemeDefineCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CreateFormulaSchemeDefineCompleted(this, new CreateFormulaSchemeDefineCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/InsertFormulaSchemeDefine", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ReturnObject InsertFormulaSchemeDefine(FormulaSchemeDefine formulaSchemeDefine) {
            object[] results = this.Invoke("InsertFormulaSchemeDefine", new object[] {
                        formulaSchemeDefine});
            return ((ReturnObject)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginInsertFormulaSchemeDefine(FormulaSchemeDefine formulaSchemeDefine, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("InsertFormulaSchemeDefine", new object[] {
                        formulaSchemeDefine}, callback, asyncState);
        }
        
        /// <remarks/>
        public ReturnObject EndInsertFormulaSchemeDefine(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ReturnObject)(results[0]));
        }
        
        /// <remarks/>
        public void InsertFormulaSchemeDefineAsync(FormulaSchemeDefine formulaSchemeDefine) {
            this.InsertFormulaSchemeDefineAsync(formulaSchemeDefine, null);
        }
        
        /// <remarks/>
        public void InsertFormulaSchemeDefineAsync(FormulaSchemeDefine formulaSchemeDefine, object userState) {
            if ((this.InsertFormulaSchemeDefineOperationCompleted == null)) {
                this.InsertFormulaSchemeDefineOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInsertFormulaSchemeDefineOperationCompleted);
            }
            this.InvokeAsync("InsertFormulaSchemeDefine", new object[] {
                        formulaSchemeDefine}, this.InsertFormulaSchemeDefineOperationCompleted, userState);
        }
        
        private void OnInsertFormulaSchemeDefineOperationCompleted(object arg) {
            if ((this.InsertFormulaSchemeDefineCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.InsertFormulaSchemeDefineCompleted(this, new InsertFormulaSchemeDefineCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/UpdateFormulaSchemeDefine", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ReturnObject UpdateFormulaSchemeDefine(FormulaSchemeDefine formulaSchemeDefine) {
            object[] results = this.Invoke("UpdateFormulaSchemeDefine", new object[] {
                        formulaSchemeDefine});
            return ((ReturnObject)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginUpdateFormulaSchemeDefine(FormulaSchemeDefine formulaSchemeDefine, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UpdateFormulaSchemeDefine", new object[] {
                        formulaSchemeDefine}, callback, asyncState);
        }
        
        /// <remarks/>
        public ReturnObject EndUpdateFormulaSchemeDefine(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ReturnObject)(results[0]));
        }
        
        /// <remarks/>
        public void UpdateFormulaSchemeDefineAsync(FormulaSchemeDefine formulaSchemeDefine) {
            this.UpdateFormulaSchemeDefineAsync(formulaSchemeDefine, null);
        }
        
        /// <remarks/>
        public void UpdateFormulaSchemeDefineAsync(FormulaSchemeDefine formulaSchemeDefine, object userState) {
            if ((this.UpdateFormulaSchemeDefineOperationCompleted == null)) {
                this.UpdateFormulaSchemeDefineOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateFormulaSchemeDefineOperationCompleted);
            }
            this.InvokeAsync("UpdateFormulaSchemeDefine", new object[] {
                        formulaSchemeDefine}, this.UpdateFormulaSchemeDefineOperationCompleted, userState);
        }
        
        private void OnUpdateFormulaSchemeDefineOperationCompleted(object arg) {
            if ((this.UpdateFormulaSchemeDefineCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateFormulaSchemeDefineCompleted(this, new UpdateFormulaSchemeDefineCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/DeleteFormulaSchemeDefine", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ReturnObject DeleteFormulaSchemeDefine(int formulaSchemeID) {
            object[] results = this.Invoke("DeleteFormulaSchemeDefine", new object[] {
                        formulaSchemeID});
            return ((ReturnObject)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginDeleteFormulaSchemeDefine(int formulaSchemeID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DeleteFormulaSchemeDefine", new object[] {
                        formulaSchemeID}, callback, asyncState);
        }
        
        /// <remarks/>
        public ReturnObject EndDeleteFormulaSchemeDefine(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ReturnObject)(results[0]));
        }
        
        /// <remarks/>
        public void DeleteFormulaSchemeDefineAsync(int formulaSchemeID) {
            this.DeleteFormulaSchemeDefineAsync(formulaSchemeID, null);
        }
        
        /// <remarks/>
        public void DeleteFormulaSchemeDefineAsync(int formulaSchemeID, object userState) {
            if ((this.DeleteFormulaSchemeDefineOperationCompleted == null)) {
                this.DeleteFormulaSchemeDefineOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteFormulaSchemeDefineOperationCompleted);
            }
            this.InvokeAsync("DeleteFormulaSchemeDefine", new object[] {
                        formulaSchemeID}, this.DeleteFormulaSchemeDefineOperationCompleted, userState);
        }
        
        private void OnDeleteFormulaSchemeDefineOperationCompleted(object arg) {
            if ((this.DeleteFormulaSchemeDefineCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteFormulaSchemeDefineCompleted(this, new DeleteFormulaSchemeDefineCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/ExchangeFormulaSchemeOrder", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ReturnObject ExchangeFormulaSchemeOrder(int formulaSchemeId1, int formulaSchemeId2) {
            object[] results = this.Invoke("ExchangeFormulaSchemeOrder", new object[] {
                        formulaSchemeId1,
                        formulaSchemeId2});
            return ((ReturnObject)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginExchangeFormulaSchemeOrder(int formulaSchemeId1, int formulaSchemeId2, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ExchangeFormulaSchemeOrder", new object[] {
                        formulaSchemeId1,
                        formulaSchemeId2}, callback, asyncState);
        }
        
        /// <remarks/>
        public ReturnObject EndExchangeFormulaSchemeOrder(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ReturnObject)(results[0]));
        }
        
        /// <remarks/>
        public void ExchangeFormulaSchemeOrderAsync(int formulaSchemeId1, int formulaSchemeId2) {
            this.ExchangeFormulaSchemeOrderAsync(formulaSchemeId1, formulaSchemeId2, null);
        }
        
        /// <remarks/>
        public void ExchangeFormulaSchemeOrderAsync(int formulaSchemeId1, int formulaSchemeId2, object userState) {
            if ((this.ExchangeFormulaSchemeOrderOperationCompleted == null)) {
                this.ExchangeFormulaSchemeOrderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnExchangeFormulaSchemeOrderOperationCompleted);
            }
            this.InvokeAsync("ExchangeFormulaSchemeOrder", new object[] {
                        formulaSchemeId1,
                        formulaSchemeId2}, this.ExchangeFormulaSchemeOrderOperationCompleted, userState);
        }
        
        private void OnExchangeFormulaSchemeOrderOperationCompleted(object arg) {
            if ((this.ExchangeFormulaSchemeOrderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ExchangeFormulaSchemeOrderCompleted(this, new ExchangeFormulaSchemeOrderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/QueryFormulaSchemeDefineById", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FormulaSchemeDefine QueryFormulaSchemeDefineById(int formulaSchemeID) {
            object[] results = this.Invoke("QueryFormulaSchemeDefineById", new object[] {
                        formulaSchemeID});
            return ((FormulaSchemeDefine)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginQueryFormulaSchemeDefineById(int formulaSchemeID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("QueryFormulaSchemeDefineById", new object[] {
                        formulaSchemeID}, callback, asyncState);
        }
        
        /// <remarks/>
        public FormulaSchemeDefine EndQueryFormulaSchemeDefineById(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((FormulaSchemeDefine)(results[0]));
        }
        
        /// <remarks/>
        public void QueryFormulaSchemeDefineByIdAsync(int formulaSchemeID) {
            this.QueryFormulaSchemeDefineByIdAsync(formulaSchemeID, null);
        }
        
        /// <remarks/>
        public void QueryFormulaSchemeDefineByIdAsync(int formulaSchemeID, object userState) {
            if ((this.QueryFormulaSchemeDefineByIdOperationCompleted == null)) {
                this.QueryFormulaSchemeDefineByIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OnQueryFormulaSchemeDefineByIdOperationCompleted);
            }
            this.InvokeAsync("QueryFormulaSchemeDefineById", new object[] {
                        formulaSchemeID}, this.QueryFormulaSchemeDefineByIdOperationCompleted, userState);
        }
        
        private void OnQueryFormulaSchemeDefineByIdOperationCompleted(object arg) {
            if ((this.QueryFormulaSchemeDefineByIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.QueryFormulaSchemeDefineByIdCompleted(this, new QueryFormulaSchemeDefineByIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/GetAllFormulaSchemeDefines", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FormulaSchemeDefine[] GetAllFormulaSchemeDefines(int taskID) {
            object[] results = this.Invoke("GetAllFormulaSchemeDefines", new object[] {
                        taskID});
            return ((FormulaSchemeDefine[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetAllFormulaSchemeDefines(int taskID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetAllFormulaSchemeDefines", new object[] {
                        taskID}, callback, asyncState);
        }
        
        /// <remarks/>
        public FormulaSchemeDefine[] EndGetAllFormulaSchemeDefines(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((FormulaSchemeDefine[])(results[0]));
        }
        
        /// <remarks/>
        public void GetAllFormulaSchemeDefinesAsync(int taskID) {
            this.GetAllFormulaSchemeDefinesAsync(taskID, null);
        }
        
        /// <remarks/>
        public void GetAllFormulaSchemeDefinesAsync(int taskID, object userState) {
            if ((this.GetAllFormulaSchemeDefinesOperationCompleted == null)) {
                this.GetAllFormulaSchemeDefinesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAllFormulaSchemeDefinesOperationCompleted);
            }
            this.InvokeAsync("GetAllFormulaSchemeDefines", new object[] {
                        taskID}, this.GetAllFormulaSchemeDefinesOperationCompleted, userState);
        }
        
        private void OnGetAllFormulaSchemeDefinesOperationCompleted(object arg) {
            if ((this.GetAllFormulaSchemeDefinesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAllFormulaSchemeDefinesCompleted(this, new GetAllFormulaSchemeDefinesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/CreateFormulaDefine", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FormulaDefine CreateFormulaDefine() {
            object[] results = this.Invoke("CreateFormulaDefine", new object[0]);
            return ((FormulaDefine)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginCreateFormulaDefine(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CreateFormulaDefine", new object[0], callback, asyncState);
        }
        
        /// <remarks/>
        public FormulaDefine EndCreateFormulaDefine(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((FormulaDefine)(results[0]));
        }
        
        /// <remarks/>
        public void CreateFormulaDefineAsync() {
            this.CreateFormulaDefineAsync(null);
        }
        
        /// <remarks/>
        public void CreateFormulaDefineAsync(object userState) {
            if ((this.CreateFormulaDefineOperationCompleted == null)) {
                this.CreateFormulaDefineOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreateFormulaDefineOperationCompleted);
            }
            this.InvokeAsync("CreateFormulaDefine", new object[0], this.CreateFormulaDefineOperationCompleted, userState);
        }
        
        private void OnCreateFormulaDefineOperationCompleted(object arg) {
            if ((this.CreateFormulaDefineCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CreateFormulaDefineCompleted(this, new CreateFormulaDefineCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/InsertFormulaDefine", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ReturnObject InsertFormulaDefine(FormulaDefine formulaDefine) {
            object[] results = this.Invoke("InsertFormulaDefine", new object[] {
                        formulaDefine});
            return ((ReturnObject)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginInsertFormulaDefine(FormulaDefine formulaDefine, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("InsertFormulaDefine", new object[] {
                        formulaDefine}, callback, asyncState);
        }
        
        /// <remarks/>
        public ReturnObject EndInsertFormulaDefine(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ReturnObject)(results[0]));
        }
        
        /// <remarks/>
        public void InsertFormulaDefineAsync(FormulaDefine formulaDefine) {
            this.InsertFormulaDefineAsync(formulaDefine, null);
        }
        
        /// <remarks/>
        public void InsertFormulaDefineAsync(FormulaDefine formulaDefine, object userState) {
            if ((this.InsertFormulaDefineOperationCompleted == null)) {
                this.InsertFormulaDefineOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInsertFormulaDefineOperationCompleted);
            }
            this.InvokeAsync("InsertFormulaDefine", new object[] {
                        formulaDefine}, this.InsertFormulaDefineOperationCompleted, userState);
        }
        
        private void OnInsertFormulaDefineOperationCompleted(object arg) {
            if ((this.InsertFormulaDefineCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.InsertFormulaDefineCompleted(this, new InsertFormulaDefineCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/UpdateFormulaDefine", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ReturnObject UpdateFormulaDefine(FormulaDefine formulaDefine) {
            object[] results = this.Invoke("UpdateFormulaDefine", new object[] {
                        formulaDefine});
            return ((ReturnObject)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginUpdateFormulaDefine(FormulaDefine formulaDefine, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UpdateFormulaDefine", new object[] {
                        formulaDefine}, callback, asyncState);
        }
        
        /// <remarks/>
        public ReturnObject EndUpdateFormulaDefine(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ReturnObject)(results[0]));
        }
        
        /// <remarks/>
        public void UpdateFormulaDefineAsync(FormulaDefine formulaDefine) {
            this.UpdateFormulaDefineAsync(formulaDefine, null);
        }
        
        /// <remarks/>
        public void UpdateFormulaDefineAsync(FormulaDefine formulaDefine, object userState) {
            if ((this.UpdateFormulaDefineOperationCompleted == null)) {
                this.UpdateFormulaDefineOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateFormulaDefineOperationCompleted);
            }
            this.InvokeAsync("UpdateFormulaDefine", new object[] {
                        formulaDefine}, this.UpdateFormulaDefineOperationCompleted, userState);
        }
        
        private void OnUpdateFormulaDefineOperationCompleted(object arg) {
            if ((this.UpdateFormulaDefineCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateFormulaDefineCompleted(this, new UpdateFormulaDefineCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/DeleteFormulaDefine", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ReturnObject DeleteFormulaDefine(int formulaID) {
            object[] results = this.Invoke("DeleteFormulaDefine", new object[] {
                        formulaID});
            return ((ReturnObject)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginDeleteFormulaDefine(int formulaID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DeleteFormulaDefine", new object[] {
                        formulaID}, callback, asyncState);
        }
        
        /// <remarks/>
        public ReturnObject EndDeleteFormulaDefine(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ReturnObject)(results[0]));
        }
        
        /// <remarks/>
        public void DeleteFormulaDefineAsync(int formulaID) {
            this.DeleteFormulaDefineAsync(formulaID, null);
        }
        
        /// <remarks/>
        public void DeleteFormulaDefineAsync(int formulaID, object userState) {
            if ((this.DeleteFormulaDefineOperationCompleted == null)) {
                this.DeleteFormulaDefineOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteFormulaDefineOperationCompleted);
            }
            this.InvokeAsync("DeleteFormulaDefine", new object[] {
                        formulaID}, this.DeleteFormulaDefineOperationCompleted, userState);
        }
        
        private void OnDeleteFormulaDefineOperationCompleted(object arg) {
            if ((this.DeleteFormulaDefineCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteFormulaDefineCompleted(this, new DeleteFormulaDefineCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/ExchangeFormulaOrder", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ReturnObject ExchangeFormulaOrder(int formulaId1, int formulaId2) {
            object[] results = this.Invoke("ExchangeFormulaOrder", new object[] {
                        formulaId1,
                        formulaId2});
            return ((ReturnObject)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginExchangeFormulaOrder(int formulaId1, int formulaId2, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ExchangeFormulaOrder", new object[] {
                        formulaId1,
                        formulaId2}, callback, asyncState);
        }
        
        /// <remarks/>
        public ReturnObject EndExchangeFormulaOrder(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ReturnObject)(results[0]));
        }
        
        /// <remarks/>
        public void ExchangeFormulaOrderAsync(int formulaId1, int formulaId2) {
            this.ExchangeFormulaOrderAsync(formulaId1, formulaId2, null);
        }
        
        /// <remarks/>
        public void ExchangeFormulaOrderAsync(int formulaId1, int formulaId2, object userState) {
            if ((this.ExchangeFormulaOrderOperationCompleted == null)) {
                this.ExchangeFormulaOrderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnExchangeFormulaOrderOperationCompleted);
            }
            this.InvokeAsync("ExchangeFormulaOrder", new object[] {
                        formulaId1,
                        formulaId2}, this.ExchangeFormulaOrderOperationCompleted, userState);
        }
        
        private void OnExchangeFormulaOrderOperationCompleted(object arg) {
            if ((this.ExchangeFormulaOrderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ExchangeFormulaOrderCompleted(this, new ExchangeFormulaOrderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/QueryFormulaDefineById", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FormulaDefine QueryFormulaDefineById(int formulaID) {
            object[] results = this.Invoke("QueryFormulaDefineById", new object[] {
                        formulaID});
            return ((FormulaDefine)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginQueryFormulaDefineById(int formulaID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("QueryFormulaDefineById", new object[] {
                        formulaID}, callback, asyncState);
        }
        
        /// <remarks/>
        public FormulaDefine EndQueryFormulaDefineById(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((FormulaDefine)(results[0]));
        }
        
        /// <remarks/>
        public void QueryFormulaDefineByIdAsync(int formulaID) {
            this.QueryFormulaDefineByIdAsync(formulaID, null);
        }
        
        /// <remarks/>
        public void QueryFormulaDefineByIdAsync(int formulaID, object userState) {
            if ((this.QueryFormulaDefineByIdOperationCompleted == null)) {
                this.QueryFormulaDefineByIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OnQueryFormulaDefineByIdOperationCompleted);
            }
            this.InvokeAsync("QueryFormulaDefineById", new object[] {
                        formulaID}, this.QueryFormulaDefineByIdOperationCompleted, userState);
        }
        
        private void OnQueryFormulaDefineByIdOperationCompleted(object arg) {
            if ((this.QueryFormulaDefineByIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.QueryFormulaDefineByIdCompleted(this, new QueryFormulaDefineByIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/QueryFormulaDefineByCode", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FormulaDefine[] QueryFormulaDefineByCode(string formulaDefineCode) {
            object[] results = this.Invoke("QueryFormulaDefineByCode", new object[] {
                        formulaDefineCode});
            return ((FormulaDefine[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginQueryFormulaDefineByCode(string formulaDefineCode, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("QueryFormulaDefineByCode", new object[] {
                        formulaDefineCode}, callback, asyncState);
        }
        
        /// <remarks/>
        public FormulaDefine[] EndQueryFormulaDefineByCode(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((FormulaDefine[])(results[0]));
        }
        
        /// <remarks/>
        public void QueryFormulaDefineByCodeAsync(string formulaDefineCode) {
            this.QueryFormulaDefineByCodeAsync(formulaDefineCode, null);
        }
        
        /// <remarks/>
        public void QueryFormulaDefineByCodeAsync(string formulaDefineCode, object userState) {
            if ((this.QueryFormulaDefineByCodeOperationCompleted == null)) {
                this.QueryFormulaDefineByCodeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnQueryFormulaDefineByCodeOperationCompleted);
            }
            this.InvokeAsync("QueryFormulaDefineByCode", new object[] {
                        formulaDefineCode}, this.QueryFormulaDefineByCodeOperationCompleted, userState);
        }
        
        private void OnQueryFormulaDefineByCodeOperationCompleted(object arg) {
            if ((this.QueryFormulaDefineByCodeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.QueryFormulaDefineByCodeCompleted(this, new QueryFormulaDefineByCodeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/QueryFormulaInSchemeByCode", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FormulaDefine QueryFormulaInSchemeByCode(string formulaDefineCode, int schemeID) {
            object[] results = this.Invoke("QueryFormulaInSchemeByCode", new object[] {
                        formulaDefineCode,
                        schemeID});
            return ((FormulaDefine)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginQueryFormulaInSchemeByCode(string formulaDefineCode, int schemeID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("QueryFormulaInSchemeByCode", new object[] {
                        formulaDefineCode,
                        schemeID}, callback, asyncState);
        }
        
        /// <remarks/>
        public FormulaDefine EndQueryFormulaInSchemeByCode(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((FormulaDefine)(results[0]));
        }
        
        /// <remarks/>
        public void QueryFormulaInSchemeByCodeAsync(string formulaDefineCode, int schemeID) {
            this.QueryFormulaInSchemeByCodeAsync(formulaDefineCode, schemeID, null);
        }
        
        /// <remarks/>
        public void QueryFormulaInSchemeByCodeAsync(string formulaDefineCode, int schemeID, object userState) {
            if ((this.QueryFormulaInSchemeByCodeOperationCompleted == null)) {
                this.QueryFormulaInSchemeByCodeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnQueryFormulaInSchemeByCodeOperationCompleted);
            }
            this.InvokeAsync("QueryFormulaInSchemeByCode", new object[] {
                        formulaDefineCode,
                        schemeID}, this.QueryFormulaInSchemeByCodeOperationCompleted, userState);
        }
        
        private void OnQueryFormulaInSchemeByCodeOperationCompleted(object arg) {
            if ((this.QueryFormulaInSchemeByCodeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.QueryFormulaInSchemeByCodeCompleted(this, new QueryFormulaInSchemeByCodeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/GetAllFormulasInScheme", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FormulaDefine[] GetAllFormulasInScheme(int formulaSchemeID) {
            object[] results = this.Invoke("GetAllFormulasInScheme", new object[] {
                        formulaSchemeID});
            return ((FormulaDefine[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetAllFormulasInScheme(int formulaSchemeID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetAllFormulasInScheme", new object[] {
                        formulaSchemeID}, callback, asyncState);
        }
        
        /// <remarks/>
        public FormulaDefine[] EndGetAllFormulasInScheme(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((FormulaDefine[])(results[0]));
        }
        
        /// <remarks/>
        public void GetAllFormulasInSchemeAsync(int formulaSchemeID) {
            this.GetAllFormulasInSchemeAsync(formulaSchemeID, null);
        }
        
        /// <remarks/>
        public void GetAllFormulasInSchemeAsync(int formulaSchemeID, object userState) {
            if ((this.GetAllFormulasInSchemeOperationCompleted == null)) {
                this.GetAllFormulasInSchemeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAllFormulasInSchemeOperationCompleted);
            }
            this.InvokeAsync("GetAllFormulasInScheme", new object[] {
                        formulaSchemeID}, this.GetAllFormulasInSchemeOperationCompleted, userState);
        }
        
        private void OnGetAllFormulasInSchemeOperationCompleted(object arg) {
            if ((this.GetAllFormulasInSchemeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAllFormulasInSchemeCompleted(this, new GetAllFormulasInSchemeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/GetAllFormulasInForm", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FormulaDefine[] GetAllFormulasInForm(int formulaSchemeID, int formID) {
            object[] results = this.Invoke("GetAllFormulasInForm", new object[] {
                        formulaSchemeID,
                        formID});
            return ((FormulaDefine[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetAllFormulasInForm(int formulaSchemeID, int formID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetAllFormulasInForm", new object[] {
                        formulaSchemeID,
                        formID}, callback, asyncState);
        }
        
        /// <remarks/>
        public FormulaDefine[] EndGetAllFormulasInForm(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((FormulaDefine[])(results[0]));
        }
        
        /// <remarks/>
        public void GetAllFormulasInFormAsync(int formulaSchemeID, int formID) {
            this.GetAllFormulasInFormAsync(formulaSchemeID, formID, null);
        }
        
        /// <remarks/>
        public void GetAllFormulasInFormAsync(int formulaSchemeID, int formID, object userState) {
            if ((this.GetAllFormulasInFormOperationCompleted == null)) {
                this.GetAllFormulasInFormOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAllFormulasInFormOperationCompleted);
            }
            this.InvokeAsync("GetAllFormulasInForm", new object[] {
                        formulaSchemeID,
                        formID}, this.GetAllFormulasInFormOperationCompleted, userState);
        }
        
        private void OnGetAllFormulasInFormOperationCompleted(object arg) {
            if ((this.GetAllFormulasInFormCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAllFormulasInFormCompleted(this, new GetAllFormulasInFormCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/InsertFormulaDefines", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ReturnObject InsertFormulaDefines(FormulaDefine[] formulaDefines) {
            object[] results = this.Invoke("InsertFormulaDefines", new object[] {
                        formulaDefines});
            return ((ReturnObject)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginInsertFormulaDefines(FormulaDefine[] formulaDefines, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("InsertFormulaDefines", new object[] {
                        formulaDefines}, callback, asyncState);
        }
        
        /// <remarks/>
        public ReturnObject EndInsertFormulaDefines(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ReturnObject)(results[0]));
        }
        
        /// <remarks/>
        public void InsertFormulaDefinesAsync(FormulaDefine[] formulaDefines) {
            this.InsertFormulaDefinesAsync(formulaDefines, null);
        }
        
        /// <remarks/>
        public void InsertFormulaDefinesAsync(FormulaDefine[] formulaDefines, object userState) {
            if ((this.InsertFormulaDefinesOperationCompleted == null)) {
                this.InsertFormulaDefinesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInsertFormulaDefinesOperationCompleted);
            }
            this.InvokeAsync("InsertFormulaDefines", new object[] {
                        formulaDefines}, this.InsertFormulaDefinesOperationCompleted, userState);
        }
        
        private void OnInsertFormulaDefinesOperationCompleted(object arg) {
            if ((this.InsertFormulaDefinesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.InsertFormulaDefinesCompleted(this, new InsertFormulaDefinesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/UpdateFormulaDefines", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ReturnObject UpdateFormulaDefines(FormulaDefine[] formulaDefines) {
            object[] results = this.Invoke("UpdateFormulaDefines", new object[] {
                        formulaDefines});
            return ((ReturnObject)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginUpdateFormulaDefines(FormulaDefine[] formulaDefines, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UpdateFormulaDefines", new object[] {
                        formulaDefines}, callback, asyncState);
        }
        
        /// <remarks/>
        public ReturnObject EndUpdateFormulaDefines(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ReturnObject)(results[0]));
        }
        
        /// <remarks/>
        public void UpdateFormulaDefinesAsync(FormulaDefine[] formulaDefines) {
            this.UpdateFormulaDefinesAsync(formulaDefines, null);
        }
        
        /// <remarks/>
        public void UpdateFormulaDefinesAsync(FormulaDefine[] formulaDefines, object userState) {
            if ((this.UpdateFormulaDefinesOperationCompleted == null)) {
                this.UpdateFormulaDefinesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateFormulaDefinesOperationCompleted);
            }
            this.InvokeAsync("UpdateFormulaDefines", new object[] {
                        formulaDefines}, this.UpdateFormulaDefinesOperationCompleted, userState);
        }
        
        private void OnUpdateFormulaDefinesOperationCompleted(object arg) {
            if ((this.UpdateFormulaDefinesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateFormulaDefinesCompleted(this, new UpdateFormulaDefinesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/DeleteFormulaDefines", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ReturnObject DeleteFormulaDefines(int[] formulaIds) {
            object[] results = this.Invoke("DeleteFormulaDefines", new object[] {
                        formulaIds});
            return ((ReturnObject)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginDeleteFormulaDefines(int[] formulaIds, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DeleteFormulaDefines", new object[] {
                        formulaIds}, callback, asyncState);
        }
        
        /// <remarks/>
        public ReturnObject EndDeleteFormulaDefines(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ReturnObject)(results[0]));
        }
        
        /// <remarks/>
        public void DeleteFormulaDefinesAsync(int[] formulaIds) {
            this.DeleteFormulaDefinesAsync(formulaIds, null);
        }
        
        /// <remarks/>
        public void DeleteFormulaDefinesAsync(int[] formulaIds, object userState) {
            if ((this.DeleteFormulaDefinesOperationCompleted == null)) {
                this.DeleteFormulaDefinesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteFormulaDefinesOperationCompleted);
            }
            this.InvokeAsync("DeleteFormulaDefines", new object[] {
                        formulaIds}, this.DeleteFormulaDefinesOperationCompleted, userState);
        }
        
        private void OnDeleteFormulaDefinesOperationCompleted(object arg) {
            if ((this.DeleteFormulaDefinesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteFormulaDefinesCompleted(this, new DeleteFormulaDefinesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/CreateFormulaDefines", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FormulaDefine[] CreateFormulaDefines(int count) {
            object[] results = this.Invoke("CreateFormulaDefines", new object[] {
                        count});
            return ((FormulaDefine[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginCreateFormulaDefines(int count, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CreateFormulaDefines", new object[] {
                        count}, callback, asyncState);
        }
        
        /// <remarks/>
        public FormulaDefine[] EndCreateFormulaDefines(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((FormulaDefine[])(results[0]));
        }
        
        /// <remarks/>
        public void CreateFormulaDefinesAsync(int count) {
            this.CreateFormulaDefinesAsync(count, null);
        }
        
        /// <remarks/>
        public void CreateFormulaDefinesAsync(int count, object userState) {
            if ((this.CreateFormulaDefinesOperationCompleted == null)) {
                this.CreateFormulaDefinesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreateFormulaDefinesOperationCompleted);
            }
            this.InvokeAsync("CreateFormulaDefines", new object[] {
                        count}, this.CreateFormulaDefinesOperationCompleted, userState);
        }
        
        private void OnCreateFormulaDefinesOperationCompleted(object arg) {
            if ((this.CreateFormulaDefinesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CreateFormulaDefinesCompleted(this, new CreateFormulaDefinesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/FindFormulaDefinesInScheme", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FormulaDefine[] FindFormulaDefinesInScheme(string[] formulaDefineCodes, int schemeID) {
            object[] results = this.Invoke("FindFormulaDefinesInScheme", new object[] {
                        formulaDefineCodes,
                        schemeID});
            return ((FormulaDefine[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginFindFormulaDefinesInScheme(string[] formulaDefineCodes, int schemeID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("FindFormulaDefinesInScheme", new object[] {
                        formulaDefineCodes,
                        schemeID}, callback, asyncState);
        }
        
        /// <remarks/>
        public FormulaDefine[] EndFindFormulaDefinesInScheme(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((FormulaDefine[])(results[0]));
        }
        
        /// <remarks/>
        public void FindFormulaDefinesInSchemeAsync(string[] formulaDefineCodes, int schemeID) {
            this.FindFormulaDefinesInSchemeAsync(formulaDefineCodes, schemeID, null);
        }
        
        /// <remarks/>
        public void FindFormulaDefinesInSchemeAsync(string[] formulaDefineCodes, int schemeID, object userState) {
            if ((this.FindFormulaDefinesInSchemeOperationCompleted == null)) {
                this.FindFormulaDefinesInSchemeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnFindFormulaDefinesInSchemeOperationCompleted);
            }
            this.InvokeAsync("FindFormulaDefinesInScheme", new object[] {
                        formulaDefineCodes,
                        schemeID}, this.FindFormulaDefinesInSchemeOperationCompleted, userState);
        }
        
        private void OnFindFormulaDefinesInSchemeOperationCompleted(object arg) {
            if ((this.FindFormulaDefinesInSchemeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.FindFormulaDefinesInSchemeCompleted(this, new FindFormulaDefinesInSchemeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/GetAllFormulasInForms", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FormulaDefine[] GetAllFormulasInForms(ParamObject paramObject, int formulaSchemeID, int[] formIDs) {
            object[] results = this.Invoke("GetAllFormulasInForms", new object[] {
                        paramObject,
                        formulaSchemeID,
                        formIDs});
            return ((FormulaDefine[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetAllFormulasInForms(ParamObject paramObject, int formulaSchemeID, int[] formIDs, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetAllFormulasInForms", new object[] {
                        paramObject,
                        formulaSchemeID,
                        formIDs}, callback, asyncState);
        }
        
        /// <remarks/>
        public FormulaDefine[] EndGetAllFormulasInForms(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((FormulaDefine[])(results[0]));
        }
        
        /// <remarks/>
        public void GetAllFormulasInFormsAsync(ParamObject paramObject, int formulaSchemeID, int[] formIDs) {
            this.GetAllFormulasInFormsAsync(paramObject, formulaSchemeID, formIDs, null);
        }
        
        /// <remarks/>
        public void GetAllFormulasInFormsAsync(ParamObject paramObject, int formulaSchemeID, int[] formIDs, object userState) {
            if ((this.GetAllFormulasInFormsOperationCompleted == null)) {
                this.GetAllFormulasInFormsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAllFormulasInFormsOperationCompleted);
            }
            this.InvokeAsync("GetAllFormulasInForms", new object[] {
                        paramObject,
                        formulaSchemeID,
                        formIDs}, this.GetAllFormulasInFormsOperationCompleted, userState);
        }
        
        private void OnGetAllFormulasInFormsOperationCompleted(object arg) {
            if ((this.GetAllFormulasInFormsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAllFormulasInFormsCompleted(this, new GetAllFormulasInFormsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/DeleteFormulaDefinesByForm", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ReturnObject DeleteFormulaDefinesByForm(ParamObject paramObject, int formId) {
            object[] results = this.Invoke("DeleteFormulaDefinesByForm", new object[] {
                        paramObject,
                        formId});
            return ((ReturnObject)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginDeleteFormulaDefinesByForm(ParamObject paramObject, int formId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DeleteFormulaDefinesByForm", new object[] {
                        paramObject,
                        formId}, callback, asyncState);
        }
        
        /// <remarks/>
        public ReturnObject EndDeleteFormulaDefinesByForm(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ReturnObject)(results[0]));
        }
        
        /// <remarks/>
        public void DeleteFormulaDefinesByFormAsync(ParamObject paramObject, int formId) {
            this.DeleteFormulaDefinesByFormAsync(paramObject, formId, null);
        }
        
        /// <remarks/>
        public void DeleteFormulaDefinesByFormAsync(ParamObject paramObject, int formId, object userState) {
            if ((this.DeleteFormulaDefinesByFormOperationCompleted == null)) {
                this.DeleteFormulaDefinesByFormOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteFormulaDefinesByFormOperationCompleted);
            }
            this.InvokeAsync("DeleteFormulaDefinesByForm", new object[] {
                        paramObject,
                        formId}, this.DeleteFormulaDefinesByFormOperationCompleted, userState);
        }
        
        private void OnDeleteFormulaDefinesByFormOperationCompleted(object arg) {
            if ((this.DeleteFormulaDefinesByFormCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteFormulaDefinesByFormCompleted(this, new DeleteFormulaDefinesByFormCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/DeleteFormulaDefinesByFormInScheme", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ReturnObject DeleteFormulaDefinesByFormInScheme(ParamObject paramObject, int formulaSchemeID, int formId) {
            object[] results = this.Invoke("DeleteFormulaDefinesByFormInScheme", new object[] {
                        paramObject,
                        formulaSchemeID,
                        formId});
            return ((ReturnObject)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginDeleteFormulaDefinesByFormInScheme(ParamObject paramObject, int formulaSchemeID, int formId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DeleteFormulaDefinesByFormInScheme", new object[] {
                        paramObject,
                        formulaSchemeID,
                        formId}, callback, asyncState);
        }
        
        /// <remarks/>
        public ReturnObject EndDeleteFormulaDefinesByFormInScheme(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ReturnObject)(results[0]));
        }
        
        /// <remarks/>
        public void DeleteFormulaDefinesByFormInSchemeAsync(ParamObject paramObject, int formulaSchemeID, int formId) {
            this.DeleteFormulaDefinesByFormInSchemeAsync(paramObject, formulaSchemeID, formId, null);
        }
        
        /// <remarks/>
        public void DeleteFormulaDefinesByFormInSchemeAsync(ParamObject paramObject, int formulaSchemeID, int formId, object userState) {
            if ((this.DeleteFormulaDefinesByFormInSchemeOperationCompleted == null)) {
                this.DeleteFormulaDefinesByFormInSchemeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteFormulaDefinesByFormInSchemeOperationCompleted);
            }
            this.InvokeAsync("DeleteFormulaDefinesByFormInScheme", new object[] {
                        paramObject,
                        formulaSchemeID,
                        formId}, this.DeleteFormulaDefinesByFormInSchemeOperationCompleted, userState);
        }
        
        private void OnDeleteFormulaDefinesByFormInSchemeOperationCompleted(object arg) {
            if ((this.DeleteFormulaDefinesByFormInSchemeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteFormulaDefinesByFormInSchemeCompleted(this, new DeleteFormulaDefinesByFormInSchemeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/DeleteFormulaDefinesByScheme", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ReturnObject DeleteFormulaDefinesByScheme(ParamObject paramObject, int formulaSchemeID) {
            object[] results = this.Invoke("DeleteFormulaDefinesByScheme", new object[] {
                        paramObject,
                        formulaSchemeID});
            return ((ReturnObject)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginDeleteFormulaDefinesByScheme(ParamObject paramObject, int formulaSchemeID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DeleteFormulaDefinesByScheme", new object[] {
                        paramObject,
                        formulaSchemeID}, callback, asyncState);
        }
        
        /// <remarks/>
        public ReturnObject EndDeleteFormulaDefinesByScheme(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ReturnObject)(results[0]));
        }
        
        /// <remarks/>
        public void DeleteFormulaDefinesBySchemeAsync(ParamObject paramObject, int formulaSchemeID) {
            this.DeleteFormulaDefinesBySchemeAsync(paramObject, formulaSchemeID, null);
        }
        
        /// <remarks/>
        public void DeleteFormulaDefinesBySchemeAsync(ParamObject paramObject, int formulaSchemeID, object userState) {
            if ((this.DeleteFormulaDefinesBySchemeOperationCompleted == null)) {
                this.DeleteFormulaDefinesBySchemeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteFormulaDefinesBySchemeOperationCompleted);
            }
            this.InvokeAsync("DeleteFormulaDefinesByScheme", new object[] {
                        paramObject,
                        formulaSchemeID}, this.DeleteFormulaDefinesBySchemeOperationCompleted, userState);
        }
        
        private void OnDeleteFormulaDefinesBySchemeOperationCompleted(object arg) {
            if ((this.DeleteFormulaDefinesBySchemeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteFormulaDefinesBySchemeCompleted(this, new DeleteFormulaDefinesBySchemeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/DeleteFormulaDefinesByTask", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ReturnObject DeleteFormulaDefinesByTask(ParamObject paramObject, int taskId) {
            object[] results = this.Invoke("DeleteFormulaDefinesByTask", new object[] {
                        paramObject,
                        taskId});
            return ((ReturnObject)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginDeleteFormulaDefinesByTask(ParamObject paramObject, int taskId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DeleteFormulaDefinesByTask", new object[] {
                        paramObject,
                        taskId}, callback, asyncState);
        }
        
        /// <remarks/>
        public ReturnObject EndDeleteFormulaDefinesByTask(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ReturnObject)(results[0]));
        }
        
        /// <remarks/>
        public void DeleteFormulaDefinesByTaskAsync(ParamObject paramObject, int taskId) {
            this.DeleteFormulaDefinesByTaskAsync(paramObject, taskId, null);
        }
        
        /// <remarks/>
        public void DeleteFormulaDefinesByTaskAsync(ParamObject paramObject, int taskId, object userState) {
            if ((this.DeleteFormulaDefinesByTaskOperationCompleted == null)) {
                this.DeleteFormulaDefinesByTaskOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteFormulaDefinesByTaskOperationCompleted);
            }
            this.InvokeAsync("DeleteFormulaDefinesByTask", new object[] {
                        paramObject,
                        taskId}, this.DeleteFormulaDefinesByTaskOperationCompleted, userState);
        }
        
        private void OnDeleteFormulaDefinesByTaskOperationCompleted(object arg) {
            if ((this.DeleteFormulaDefinesByTaskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteFormulaDefinesByTaskCompleted(this, new DeleteFormulaDefinesByTaskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/CreateFormulaScriptDefine", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FormulaScriptDefine CreateFormulaScriptDefine() {
            object[] results = this.Invoke("CreateFormulaScriptDefine", new object[0]);
            return ((FormulaScriptDefine)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginCreateFormulaScriptDefine(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CreateFormulaScriptDefine", new object[0], callback, asyncState);
        }
        
        /// <remarks/>
        public FormulaScriptDefine EndCreateFormulaScriptDefine(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((FormulaScriptDefine)(results[0]));
        }
        
        /// <remarks/>
        public void CreateFormulaScriptDefineAsync() {
            this.CreateFormulaScriptDefineAsync(null);
        }
        
        /// <remarks/>
        public void CreateFormulaScriptDefineAsync(object userState) {
            if ((this.CreateFormulaScriptDefineOperationCompleted == null)) {
                this.CreateFormulaScriptDefineOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreateFormulaScriptDefineOperationCompleted);
            }
            this.InvokeAsync("CreateFormulaScriptDefine", new object[0], this.CreateFormulaScriptDefineOperationCompleted, userState);
        }
        
        private void OnCreateFormulaScriptDefineOperationCompleted(object arg) {
            if ((this.CreateFormulaScriptDefineCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CreateFormulaScriptDefineCompleted(this, new CreateFormulaScriptDefineCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/GetAllFormulaScriptDefines", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FormulaScriptDefine[] GetAllFormulaScriptDefines() {
            object[] results = this.Invoke("GetAllFormulaScriptDefines", new object[0]);
            return ((FormulaScriptDefine[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetAllFormulaScriptDefines(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetAllFormulaScriptDefines", new object[0], callback, asyncState);
        }
        
        /// <remarks/>
        public FormulaScriptDefine[] EndGetAllFormulaScriptDefines(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((FormulaScriptDefine[])(results[0]));
        }
        
        /// <remarks/>
        public void GetAllFormulaScriptDefinesAsync() {
            this.GetAllFormulaScriptDefinesAsync(null);
        }
        
        /// <remarks/>
        public void GetAllFormulaScriptDefinesAsync(object userState) {
            if ((this.GetAllFormulaScriptDefinesOperationCompleted == null)) {
                this.GetAllFormulaScriptDefinesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAllFormulaScriptDefinesOperationCompleted);
            }
            this.InvokeAsync("GetAllFormulaScriptDefines", new object[0], this.GetAllFormulaScriptDefinesOperationCompleted, userState);
        }
        
        private void OnGetAllFormulaScriptDefinesOperationCompleted(object arg) {
            if ((this.GetAllFormulaScriptDefinesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAllFormulaScriptDefinesCompleted(this, new GetAllFormulaScriptDefinesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/GetFormulaScriptDefineByTaskId", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FormulaScriptDefine GetFormulaScriptDefineByTaskId(int taskId) {
            object[] results = this.Invoke("GetFormulaScriptDefineByTaskId", new object[] {
                        taskId});
            return ((FormulaScriptDefine)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetFormulaScriptDefineByTaskId(int taskId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetFormulaScriptDefineByTaskId", new object[] {
                        taskId}, callback, asyncState);
        }
        
        /// <remarks/>
        public FormulaScriptDefine EndGetFormulaScriptDefineByTaskId(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((FormulaScriptDefine)(results[0]));
        }
        
        /// <remarks/>
        public void GetFormulaScriptDefineByTaskIdAsync(int taskId) {
            this.GetFormulaScriptDefineByTaskIdAsync(taskId, null);
        }
        
        /// <remarks/>
        public void GetFormulaScriptDefineByTaskIdAsync(int taskId, object userState) {
            if ((this.GetFormulaScriptDefineByTaskIdOperationCompleted == null)) {
                this.GetFormulaScriptDefineByTaskIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetFormulaScriptDefineByTaskIdOperationCompleted);
            }
            this.InvokeAsync("GetFormulaScriptDefineByTaskId", new object[] {
                        taskId}, this.GetFormulaScriptDefineByTaskIdOperationCompleted, userState);
        }
        
        private void OnGetFormulaScriptDefineByTaskIdOperationCompleted(object arg) {
            if ((this.GetFormulaScriptDefineByTaskIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetFormulaScriptDefineByTaskIdCompleted(this, new GetFormulaScriptDefineByTaskIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/InsertFormulaScriptDefine", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool InsertFormulaScriptDefine(FormulaScriptDefine formulaScriptDefine) {
            object[] results = this.Invoke("InsertFormulaScriptDefine", new object[] {
                        formulaScriptDefine});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginInsertFormulaScriptDefine(FormulaScriptDefine formulaScriptDefine, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("InsertFormulaScriptDefine", new object[] {
                        formulaScriptDefine}, callback, asyncState);
        }
        
        /// <remarks/>
        public bool EndInsertFormulaScriptDefine(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void InsertFormulaScriptDefineAsync(FormulaScriptDefine formulaScriptDefine) {
            this.InsertFormulaScriptDefineAsync(formulaScriptDefine, null);
        }
        
        /// <remarks/>
        public void InsertFormulaScriptDefineAsync(FormulaScriptDefine formulaScriptDefine, object userState) {
            if ((this.InsertFormulaScriptDefineOperationCompleted == null)) {
                this.InsertFormulaScriptDefineOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInsertFormulaScriptDefineOperationCompleted);
            }
            this.InvokeAsync("InsertFormulaScriptDefine", new object[] {
                        formulaScriptDefine}, this.InsertFormulaScriptDefineOperationCompleted, userState);
        }
        
        private void OnInsertFormulaScriptDefineOperationCompleted(object arg) {
            if ((this.InsertFormulaScriptDefineCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.InsertFormulaScriptDefineCompleted(this, new InsertFormulaScriptDefineCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/DeleteFormulaScriptDefineByTaskId", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool DeleteFormulaScriptDefineByTaskId(int taskId) {
            object[] results = this.Invoke("DeleteFormulaScriptDefineByTaskId", new object[] {
                        taskId});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginDeleteFormulaScriptDefineByTaskId(int taskId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DeleteFormulaScriptDefineByTaskId", new object[] {
                        taskId}, callback, asyncState);
        }
        
        /// <remarks/>
        public bool EndDeleteFormulaScriptDefineByTaskId(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void DeleteFormulaScriptDefineByTaskIdAsync(int taskId) {
            this.DeleteFormulaScriptDefineByTaskIdAsync(taskId, null);
        }
        
        /// <remarks/>
        public void DeleteFormulaScriptDefineByTaskIdAsync(int taskId, object userState) {
            if ((this.DeleteFormulaScriptDefineByTaskIdOperationCompleted == null)) {
                this.DeleteFormulaScriptDefineByTaskIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteFormulaScriptDefineByTaskIdOperationCompleted);
            }
            this.InvokeAsync("DeleteFormulaScriptDefineByTaskId", new object[] {
                        taskId}, this.DeleteFormulaScriptDefineByTaskIdOperationCompleted, userState);
        }
        
        private void OnDeleteFormulaScriptDefineByTaskIdOperationCompleted(object arg) {
            if ((this.DeleteFormulaScriptDefineByTaskIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteFormulaScriptDefineByTaskIdCompleted(this, new DeleteFormulaScriptDefineByTaskIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/UpdateFormulaScriptDefine", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdateFormulaScriptDefine(FormulaScriptDefine formulaScriptDefine) {
            object[] results = this.Invoke("UpdateFormulaScriptDefine", new object[] {
                        formulaScriptDefine});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginUpdateFormulaScriptDefine(FormulaScriptDefine formulaScriptDefine, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UpdateFormulaScriptDefine", new object[] {
                        formulaScriptDefine}, callback, asyncState);
        }
        
        /// <remarks/>
        public bool EndUpdateFormulaScriptDefine(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void UpdateFormulaScriptDefineAsync(FormulaScriptDefine formulaScriptDefine) {
            this.UpdateFormulaScriptDefineAsync(formulaScriptDefine, null);
        }
        
        /// <remarks/>
        public void UpdateFormulaScriptDefineAsync(FormulaScriptDefine formulaScriptDefine, object userState) {
            if ((this.UpdateFormulaScriptDefineOperationCompleted == null)) {
                this.UpdateFormulaScriptDefineOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateFormulaScriptDefineOperationCompleted);
            }
            this.InvokeAsync("UpdateFormulaScriptDefine", new object[] {
                        formulaScriptDefine}, this.UpdateFormulaScriptDefineOperationCompleted, userState);
        }
        
        private void OnUpdateFormulaScriptDefineOperationCompleted(object arg) {
            if ((this.UpdateFormulaScriptDefineCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateFormulaScriptDefineCompleted(this, new UpdateFormulaScriptDefineCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/CheckScript", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public CompilerError[] CheckScript(int taskId, string script) {
            object[] results = this.Invoke("CheckScript", new object[] {
                        taskId,
                        script});
            return ((CompilerError[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginCheckScript(int taskId, string script, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CheckScript", new object[] {
                        taskId,
                        script}, callback, asyncState);
        }
        
        /// <remarks/>
        public CompilerError[] EndCheckScript(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((CompilerError[])(results[0]));
        }
        
        /// <remarks/>
        public void CheckScriptAsync(int taskId, string script) {
            this.CheckScriptAsync(taskId, script, null);
        }
        
        /// <remarks/>
        public void CheckScriptAsync(int taskId, string script, object userState) {
            if ((this.CheckScriptOperationCompleted == null)) {
                this.CheckScriptOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCheckScriptOperationCompleted);
            }
            this.InvokeAsync("CheckScript", new object[] {
                        taskId,
                        script}, this.CheckScriptOperationCompleted, userState);
        }
        
        private void OnCheckScriptOperationCompleted(object arg) {
            if ((this.CheckScriptCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CheckScriptCompleted(this, new CheckScriptCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/SynchronousScript", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ReturnObject SynchronousScript(FormulaScriptDefine formulaScriptDefine) {
            object[] results = this.Invoke("SynchronousScript", new object[] {
                        formulaScriptDefine});
            return ((ReturnObject)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSynchronousScript(FormulaScriptDefine formulaScriptDefine, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SynchronousScript", new object[] {
                        formulaScriptDefine}, callback, asyncState);
        }
        
        /// <remarks/>
        public ReturnObject EndSynchronousScript(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ReturnObject)(results[0]));
        }
        
        /// <remarks/>
        public void SynchronousScriptAsync(FormulaScriptDefine formulaScriptDefine) {
            this.SynchronousScriptAsync(formulaScriptDefine, null);
        }
        
        /// <remarks/>
        public void SynchronousScriptAsync(FormulaScriptDefine formulaScriptDefine, object userState) {
            if ((this.SynchronousScriptOperationCompleted == null)) {
                this.SynchronousScriptOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSynchronousScriptOperationCompleted);
            }
            this.InvokeAsync("SynchronousScript", new object[] {
                        formulaScriptDefine}, this.SynchronousScriptOperationCompleted, userState);
        }
        
        private void OnSynchronousScriptOperationCompleted(object arg) {
            if ((this.SynchronousScriptCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SynchronousScriptCompleted(this, new SynchronousScriptCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/SynFormulaDefinesByScheme", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ReturnObject SynFormulaDefinesByScheme(int schemeId) {
            object[] results = this.Invoke("SynFormulaDefinesByScheme", new object[] {
                        schemeId});
            return ((ReturnObject)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSynFormulaDefinesByScheme(int schemeId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SynFormulaDefinesByScheme", new object[] {
                        schemeId}, callback, asyncState);
        }
        
        /// <remarks/>
        public ReturnObject EndSynFormulaDefinesByScheme(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ReturnObject)(results[0]));
        }
        
        /// <remarks/>
        public void SynFormulaDefinesBySchemeAsync(int schemeId) {
            this.SynFormulaDefinesBySchemeAsync(schemeId, null);
        }
        
        /// <remarks/>
        public void SynFormulaDefinesBySchemeAsync(int schemeId, object userState) {
            if ((this.SynFormulaDefinesBySchemeOperationCompleted == null)) {
                this.SynFormulaDefinesBySchemeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSynFormulaDefinesBySchemeOperationCompleted);
            }
            this.InvokeAsync("SynFormulaDefinesByScheme", new object[] {
                        schemeId}, this.SynFormulaDefinesBySchemeOperationCompleted, userState);
        }
        
        private void OnSynFormulaDefinesBySchemeOperationCompleted(object arg) {
            if ((this.SynFormulaDefinesBySchemeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SynFormulaDefinesBySchemeCompleted(this, new SynFormulaDefinesBySchemeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/SynFormulaDefinesByFormInScheme", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ReturnObject SynFormulaDefinesByFormInScheme(int schemeId, int[] formIds) {
            object[] results = this.Invoke("SynFormulaDefinesByFormInScheme", new object[] {
                        schemeId,
                        formIds});
            return ((ReturnObject)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSynFormulaDefinesByFormInScheme(int schemeId, int[] formIds, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SynFormulaDefinesByFormInScheme", new object[] {
                        schemeId,
                        formIds}, callback, asyncState);
        }
        
        /// <remarks/>
        public ReturnObject EndSynFormulaDefinesByFormInScheme(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ReturnObject)(results[0]));
        }
        
        /// <remarks/>
        public void SynFormulaDefinesByFormInSchemeAsync(int schemeId, int[] formIds) {
            this.SynFormulaDefinesByFormInSchemeAsync(schemeId, formIds, null);
        }
        
        /// <remarks/>
        public void SynFormulaDefinesByFormInSchemeAsync(int schemeId, int[] formIds, object userState) {
            if ((this.SynFormulaDefinesByFormInSchemeOperationCompleted == null)) {
                this.SynFormulaDefinesByFormInSchemeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSynFormulaDefinesByFormInSchemeOperationCompleted);
            }
            this.InvokeAsync("SynFormulaDefinesByFormInScheme", new object[] {
                        schemeId,
                        formIds}, this.SynFormulaDefinesByFormInSchemeOperationCompleted, userState);
        }
        
        private void OnSynFormulaDefinesByFormInSchemeOperationCompleted(object arg) {
            if ((this.SynFormulaDefinesByFormInSchemeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SynFormulaDefinesByFormInSchemeCompleted(this, new SynFormulaDefinesByFormInSchemeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/SynFormulaDefinesByTask", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ReturnObject SynFormulaDefinesByTask(int taskId) {
            object[] results = this.Invoke("SynFormulaDefinesByTask", new object[] {
                        taskId});
            return ((ReturnObject)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSynFormulaDefinesByTask(int taskId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SynFormulaDefinesByTask", new object[] {
                        taskId}, callback, asyncState);
        }
        
        /// <remarks/>
        public ReturnObject EndSynFormulaDefinesByTask(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ReturnObject)(results[0]));
        }
        
        /// <remarks/>
        public void SynFormulaDefinesByTaskAsync(int taskId) {
            this.SynFormulaDefinesByTaskAsync(taskId, null);
        }
        
        /// <remarks/>
        public void SynFormulaDefinesByTaskAsync(int taskId, object userState) {
            if ((this.SynFormulaDefinesByTaskOperationCompleted == null)) {
                this.SynFormulaDefinesByTaskOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSynFormulaDefinesByTaskOperationCompleted);
            }
            this.InvokeAsync("SynFormulaDefinesByTask", new object[] {
                        taskId}, this.SynFormulaDefinesByTaskOperationCompleted, userState);
        }
        
        private void OnSynFormulaDefinesByTaskOperationCompleted(object arg) {
            if ((this.SynFormulaDefinesByTaskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SynFormulaDefinesByTaskCompleted(this, new SynFormulaDefinesByTaskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/CreateFormulaVarDefine", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FormulaVarDefine CreateFormulaVarDefine() {
            object[] results = this.Invoke("CreateFormulaVarDefine", new object[0]);
            return ((FormulaVarDefine)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginCreateFormulaVarDefine(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CreateFormulaVarDefine", new object[0], callback, asyncState);
        }
        
        /// <remarks/>
        public FormulaVarDefine EndCreateFormulaVarDefine(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((FormulaVarDefine)(results[0]));
        }
        
        /// <remarks/>
        public void CreateFormulaVarDefineAsync() {
            this.CreateFormulaVarDefineAsync(null);
        }
        
        /// <remarks/>
        public void CreateFormulaVarDefineAsync(object userState) {
            if ((this.CreateFormulaVarDefineOperationCompleted == null)) {
                this.CreateFormulaVarDefineOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreateFormulaVarDefineOperationCompleted);
            }
            this.InvokeAsync("CreateFormulaVarDefine", new object[0], this.CreateFormulaVarDefineOperationCompleted, userState);
        }
        
        private void OnCreateFormulaVarDefineOperationCompleted(object arg) {
            if ((this.CreateFormulaVarDefineCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CreateFormulaVarDefineCompleted(this, new CreateFormulaVarDefineCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/GetAllFormulaVars", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FormulaVarDefine[] GetAllFormulaVars() {
            object[] results = this.Invoke("GetAllFormulaVars", new object[0]);
            return ((FormulaVarDefine[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetAllFormulaVars(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetAllFormulaVars", new object[0], callback, asyncState);
        }
        
        /// <remarks/>
        public FormulaVarDefine[] EndGetAllFormulaVars(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((FormulaVarDefine[])(results[0]));
        }
        
        /// <remarks/>
        public void GetAllFormulaVarsAsync() {
            this.GetAllFormulaVarsAsync(null);
        }
        
        /// <remarks/>
        public void GetAllFormulaVarsAsync(object userState) {
            if ((this.GetAllFormulaVarsOperationCompleted == null)) {
                this.GetAllFormulaVarsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAllFormulaVarsOperationCompleted);
            }
            this.InvokeAsync("GetAllFormulaVars", new object[0], this.GetAllFormulaVarsOperationCompleted, userState);
        }
        
        private void OnGetAllFormulaVarsOperationCompleted(object arg) {
            if ((this.GetAllFormulaVarsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAllFormulaVarsCompleted(this, new GetAllFormulaVarsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/GetAllFormulaVarsByTaskId", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FormulaVarDefine[] GetAllFormulaVarsByTaskId(int taskId) {
            object[] results = this.Invoke("GetAllFormulaVarsByTaskId", new object[] {
                        taskId});
            return ((FormulaVarDefine[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetAllFormulaVarsByTaskId(int taskId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetAllFormulaVarsByTaskId", new object[] {
                        taskId}, callback, asyncState);
        }
        
        /// <remarks/>
        public FormulaVarDefine[] EndGetAllFormulaVarsByTaskId(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((FormulaVarDefine[])(results[0]));
        }
        
        /// <remarks/>
        public void GetAllFormulaVarsByTaskIdAsync(int taskId) {
            this.GetAllFormulaVarsByTaskIdAsync(taskId, null);
        }
        
        /// <remarks/>
        public void GetAllFormulaVarsByTaskIdAsync(int taskId, object userState) {
            if ((this.GetAllFormulaVarsByTaskIdOperationCompleted == null)) {
                this.GetAllFormulaVarsByTaskIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAllFormulaVarsByTaskIdOperationCompleted);
            }
            this.InvokeAsync("GetAllFormulaVarsByTaskId", new object[] {
                        taskId}, this.GetAllFormulaVarsByTaskIdOperationCompleted, userState);
        }
        
        private void OnGetAllFormulaVarsByTaskIdOperationCompleted(object arg) {
            if ((this.GetAllFormulaVarsByTaskIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAllFormulaVarsByTaskIdCompleted(this, new GetAllFormulaVarsByTaskIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/GetAllFormulaVarsByVarCode", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FormulaVarDefine[] GetAllFormulaVarsByVarCode(string varCode) {
            object[] results = this.Invoke("GetAllFormulaVarsByVarCode", new object[] {
                        varCode});
            return ((FormulaVarDefine[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetAllFormulaVarsByVarCode(string varCode, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetAllFormulaVarsByVarCode", new object[] {
                        varCode}, callback, asyncState);
        }
        
        /// <remarks/>
        public FormulaVarDefine[] EndGetAllFormulaVarsByVarCode(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((FormulaVarDefine[])(results[0]));
        }
        
        /// <remarks/>
        public void GetAllFormulaVarsByVarCodeAsync(string varCode) {
            this.GetAllFormulaVarsByVarCodeAsync(varCode, null);
        }
        
        /// <remarks/>
        public void GetAllFormulaVarsByVarCodeAsync(string varCode, object userState) {
            if ((this.GetAllFormulaVarsByVarCodeOperationCompleted == null)) {
                this.GetAllFormulaVarsByVarCodeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAllFormulaVarsByVarCodeOperationCompleted);
            }
            this.InvokeAsync("GetAllFormulaVarsByVarCode", new object[] {
                        varCode}, this.GetAllFormulaVarsByVarCodeOperationCompleted, userState);
        }
        
        private void OnGetAllFormulaVarsByVarCodeOperationCompleted(object arg) {
            if ((this.GetAllFormulaVarsByVarCodeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAllFormulaVarsByVarCodeCompleted(this, new GetAllFormulaVarsByVarCodeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/GetFormulaVarByVarCodeNTaskId", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FormulaVarDefine GetFormulaVarByVarCodeNTaskId(string varCode, int taskId) {
            object[] results = this.Invoke("GetFormulaVarByVarCodeNTaskId", new object[] {
                        varCode,
                        taskId});
            return ((FormulaVarDefine)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetFormulaVarByVarCodeNTaskId(string varCode, int taskId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetFormulaVarByVarCodeNTaskId", new object[] {
                        varCode,
                        taskId}, callback, asyncState);
        }
        
        /// <remarks/>
        public FormulaVarDefine EndGetFormulaVarByVarCodeNTaskId(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((FormulaVarDefine)(results[0]));
        }
        
        /// <remarks/>
        public void GetFormulaVarByVarCodeNTaskIdAsync(string varCode, int taskId) {
            this.GetFormulaVarByVarCodeNTaskIdAsync(varCode, taskId, null);
        }
        
        /// <remarks/>
        public void GetFormulaVarByVarCodeNTaskIdAsync(string varCode, int taskId, object userState) {
            if ((this.GetFormulaVarByVarCodeNTaskIdOperationCompleted == null)) {
                this.GetFormulaVarByVarCodeNTaskIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetFormulaVarByVarCodeNTaskIdOperationCompleted);
            }
            this.InvokeAsync("GetFormulaVarByVarCodeNTaskId", new object[] {
                        varCode,
                        taskId}, this.GetFormulaVarByVarCodeNTaskIdOperationCompleted, userState);
        }
        
        private void OnGetFormulaVarByVarCodeNTaskIdOperationCompleted(object arg) {
            if ((this.GetFormulaVarByVarCodeNTaskIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetFormulaVarByVarCodeNTaskIdCompleted(this, new GetFormulaVarByVarCodeNTaskIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/GetFormulaVarByVarId", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FormulaVarDefine GetFormulaVarByVarId(int varId) {
            object[] results = this.Invoke("GetFormulaVarByVarId", new object[] {
                        varId});
            return ((FormulaVarDefine)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetFormulaVarByVarId(int varId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetFormulaVarByVarId", new object[] {
                        varId}, callback, asyncState);
        }
        
        /// <remarks/>
        public FormulaVarDefine EndGetFormulaVarByVarId(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((FormulaVarDefine)(results[0]));
        }
        
        /// <remarks/>
        public void GetFormulaVarByVarIdAsync(int varId) {
            this.GetFormulaVarByVarIdAsync(varId, null);
        }
        
        /// <remarks/>
        public void GetFormulaVarByVarIdAsync(int varId, object userState) {
            if ((this.GetFormulaVarByVarIdOperationCompleted == null)) {
                this.GetFormulaVarByVarIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetFormulaVarByVarIdOperationCompleted);
            }
            this.InvokeAsync("GetFormulaVarByVarId", new object[] {
                        varId}, this.GetFormulaVarByVarIdOperationCompleted, userState);
        }
        
        private void OnGetFormulaVarByVarIdOperationCompleted(object arg) {
            if ((this.GetFormulaVarByVarIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetFormulaVarByVarIdCompleted(this, new GetFormulaVarByVarIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/DeleteFormulaVarsByTaskId", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ReturnObject DeleteFormulaVarsByTaskId(int taskId) {
            object[] results = this.Invoke("DeleteFormulaVarsByTaskId", new object[] {
                        taskId});
            return ((ReturnObject)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginDeleteFormulaVarsByTaskId(int taskId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DeleteFormulaVarsByTaskId", new object[] {
                        taskId}, callback, asyncState);
        }
        
        /// <remarks/>
        public ReturnObject EndDeleteFormulaVarsByTaskId(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ReturnObject)(results[0]));
        }
        
        /// <remarks/>
        public void DeleteFormulaVarsByTaskIdAsync(int taskId) {
            this.DeleteFormulaVarsByTaskIdAsync(taskId, null);
        }
        
        /// <remarks/>
        public void DeleteFormulaVarsByTaskIdAsync(int taskId, object userState) {
            if ((this.DeleteFormulaVarsByTaskIdOperationCompleted == null)) {
                this.DeleteFormulaVarsByTaskIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteFormulaVarsByTaskIdOperationCompleted);
            }
            this.InvokeAsync("DeleteFormulaVarsByTaskId", new object[] {
                        taskId}, this.DeleteFormulaVarsByTaskIdOperationCompleted, userState);
        }
        
        private void OnDeleteFormulaVarsByTaskIdOperationCompleted(object arg) {
            if ((this.DeleteFormulaVarsByTaskIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteFormulaVarsByTaskIdCompleted(this, new DeleteFormulaVarsByTaskIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/DeleteFormulaVarByVarId", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ReturnObject DeleteFormulaVarByVarId(int varId) {
            object[] results = this.Invoke("DeleteFormulaVarByVarId", new object[] {
                        varId});
            return ((ReturnObject)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginDeleteFormulaVarByVarId(int varId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DeleteFormulaVarByVarId", new object[] {
                        varId}, callback, asyncState);
        }
        
        /// <remarks/>
        public ReturnObject EndDeleteFormulaVarByVarId(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ReturnObject)(results[0]));
        }
        
        /// <remarks/>
        public void DeleteFormulaVarByVarIdAsync(int varId) {
            this.DeleteFormulaVarByVarIdAsync(varId, null);
        }
        
        /// <remarks/>
        public void DeleteFormulaVarByVarIdAsync(int varId, object userState) {
            if ((this.DeleteFormulaVarByVarIdOperationCompleted == null)) {
                this.DeleteFormulaVarByVarIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteFormulaVarByVarIdOperationCompleted);
            }
            this.InvokeAsync("DeleteFormulaVarByVarId", new object[] {
                        varId}, this.DeleteFormulaVarByVarIdOperationCompleted, userState);
        }
        
        private void OnDeleteFormulaVarByVarIdOperationCompleted(object arg) {
            if ((this.DeleteFormulaVarByVarIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteFormulaVarByVarIdCompleted(this, new DeleteFormulaVarByVarIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/DeleteFormulaVarByCodeNTaskId", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ReturnObject DeleteFormulaVarByCodeNTaskId(string varCode, int taskId) {
            object[] results = this.Invoke("DeleteFormulaVarByCodeNTaskId", new object[] {
                        varCode,
                        taskId});
            return ((ReturnObject)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginDeleteFormulaVarByCodeNTaskId(string varCode, int taskId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DeleteFormulaVarByCodeNTaskId", new object[] {
                        varCode,
                        taskId}, callback, asyncState);
        }
        
        /// <remarks/>
        public ReturnObject EndDeleteFormulaVarByCodeNTaskId(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ReturnObject)(results[0]));
        }
        
        /// <remarks/>
        public void DeleteFormulaVarByCodeNTaskIdAsync(string varCode, int taskId) {
            this.DeleteFormulaVarByCodeNTaskIdAsync(varCode, taskId, null);
        }
        
        /// <remarks/>
        public void DeleteFormulaVarByCodeNTaskIdAsync(string varCode, int taskId, object userState) {
            if ((this.DeleteFormulaVarByCodeNTaskIdOperationCompleted == null)) {
                this.DeleteFormulaVarByCodeNTaskIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteFormulaVarByCodeNTaskIdOperationCompleted);
            }
            this.InvokeAsync("DeleteFormulaVarByCodeNTaskId", new object[] {
                        varCode,
                        taskId}, this.DeleteFormulaVarByCodeNTaskIdOperationCompleted, userState);
        }
        
        private void OnDeleteFormulaVarByCodeNTaskIdOperationCompleted(object arg) {
            if ((this.DeleteFormulaVarByCodeNTaskIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteFormulaVarByCodeNTaskIdCompleted(this, new DeleteFormulaVarByCodeNTaskIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/DeleteFormulaVarDefine", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ReturnObject DeleteFormulaVarDefine(FormulaVarDefine formulaVarDefine) {
            object[] results = this.Invoke("DeleteFormulaVarDefine", new object[] {
                        formulaVarDefine});
            return ((ReturnObject)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginDeleteFormulaVarDefine(FormulaVarDefine formulaVarDefine, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DeleteFormulaVarDefine", new object[] {
                        formulaVarDefine}, callback, asyncState);
        }
        
        /// <remarks/>
        public ReturnObject EndDeleteFormulaVarDefine(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ReturnObject)(results[0]));
        }
        
        /// <remarks/>
        public void DeleteFormulaVarDefineAsync(FormulaVarDefine formulaVarDefine) {
            this.DeleteFormulaVarDefineAsync(formulaVarDefine, null);
        }
        
        /// <remarks/>
        public void DeleteFormulaVarDefineAsync(FormulaVarDefine formulaVarDefine, object userState) {
            if ((this.DeleteFormulaVarDefineOperationCompleted == null)) {
                this.DeleteFormulaVarDefineOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteFormulaVarDefineOperationCompleted);
            }
            this.InvokeAsync("DeleteFormulaVarDefine", new object[] {
                        formulaVarDefine}, this.DeleteFormulaVarDefineOperationCompleted, userState);
        }
        
        private void OnDeleteFormulaVarDefineOperationCompleted(object arg) {
            if ((this.DeleteFormulaVarDefineCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteFormulaVarDefineCompleted(this, new DeleteFormulaVarDefineCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/DeleteFormulaVarDefines", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ReturnObject DeleteFormulaVarDefines(FormulaVarDefine[] formulaVarDefines) {
            object[] results = this.Invoke("DeleteFormulaVarDefines", new object[] {
                        formulaVarDefines});
            return ((ReturnObject)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginDeleteFormulaVarDefines(FormulaVarDefine[] formulaVarDefines, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DeleteFormulaVarDefines", new object[] {
                        formulaVarDefines}, callback, asyncState);
        }
        
        /// <remarks/>
        public ReturnObject EndDeleteFormulaVarDefines(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ReturnObject)(results[0]));
        }
        
        /// <remarks/>
        public void DeleteFormulaVarDefinesAsync(FormulaVarDefine[] formulaVarDefines) {
            this.DeleteFormulaVarDefinesAsync(formulaVarDefines, null);
        }
        
        /// <remarks/>
        public void DeleteFormulaVarDefinesAsync(FormulaVarDefine[] formulaVarDefines, object userState) {
            if ((this.DeleteFormulaVarDefinesOperationCompleted == null)) {
                this.DeleteFormulaVarDefinesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteFormulaVarDefinesOperationCompleted);
            }
            this.InvokeAsync("DeleteFormulaVarDefines", new object[] {
                        formulaVarDefines}, this.DeleteFormulaVarDefinesOperationCompleted, userState);
        }
        
        private void OnDeleteFormulaVarDefinesOperationCompleted(object arg) {
            if ((this.DeleteFormulaVarDefinesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteFormulaVarDefinesCompleted(this, new DeleteFormulaVarDefinesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/InsertFormulaVarDefine", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ReturnObject InsertFormulaVarDefine(FormulaVarDefine formulaVarDefine) {
            object[] results = this.Invoke("InsertFormulaVarDefine", new object[] {
                        formulaVarDefine});
            return ((ReturnObject)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginInsertFormulaVarDefine(FormulaVarDefine formulaVarDefine, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("InsertFormulaVarDefine", new object[] {
                        formulaVarDefine}, callback, asyncState);
        }
        
        /// <remarks/>
        public ReturnObject EndInsertFormulaVarDefine(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ReturnObject)(results[0]));
        }
        
        /// <remarks/>
        public void InsertFormulaVarDefineAsync(FormulaVarDefine formulaVarDefine) {
            this.InsertFormulaVarDefineAsync(formulaVarDefine, null);
        }
        
        /// <remarks/>
        public void InsertFormulaVarDefineAsync(FormulaVarDefine formulaVarDefine, object userState) {
            if ((this.InsertFormulaVarDefineOperationCompleted == null)) {
                this.InsertFormulaVarDefineOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInsertFormulaVarDefineOperationCompleted);
            }
            this.InvokeAsync("InsertFormulaVarDefine", new object[] {
                        formulaVarDefine}, this.InsertFormulaVarDefineOperationCompleted, userState);
        }
        
        private void OnInsertFormulaVarDefineOperationCompleted(object arg) {
            if ((this.InsertFormulaVarDefineCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.InsertFormulaVarDefineCompleted(this, new InsertFormulaVarDefineCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/InsertFormulaVarDefines", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ReturnObject InsertFormulaVarDefines(FormulaVarDefine[] formulaVarDefines) {
            object[] results = this.Invoke("InsertFormulaVarDefines", new object[] {
                        formulaVarDefines});
            return ((ReturnObject)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginInsertFormulaVarDefines(FormulaVarDefine[] formulaVarDefines, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("InsertFormulaVarDefines", new object[] {
                        formulaVarDefines}, callback, asyncState);
        }
        
        /// <remarks/>
        public ReturnObject EndInsertFormulaVarDefines(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ReturnObject)(results[0]));
        }
        
        /// <remarks/>
        public void InsertFormulaVarDefinesAsync(FormulaVarDefine[] formulaVarDefines) {
            this.InsertFormulaVarDefinesAsync(formulaVarDefines, null);
        }
        
        /// <remarks/>
        public void InsertFormulaVarDefinesAsync(FormulaVarDefine[] formulaVarDefines, object userState) {
            if ((this.InsertFormulaVarDefinesOperationCompleted == null)) {
                this.InsertFormulaVarDefinesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInsertFormulaVarDefinesOperationCompleted);
            }
            this.InvokeAsync("InsertFormulaVarDefines", new object[] {
                        formulaVarDefines}, this.InsertFormulaVarDefinesOperationCompleted, userState);
        }
        
        private void OnInsertFormulaVarDefinesOperationCompleted(object arg) {
            if ((this.InsertFormulaVarDefinesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.InsertFormulaVarDefinesCompleted(this, new InsertFormulaVarDefinesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/SaveFormulaVarDefinesInTask", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ReturnObject SaveFormulaVarDefinesInTask(int taskId, FormulaVarDefine[] formulaVarDefines) {
            object[] results = this.Invoke("SaveFormulaVarDefinesInTask", new object[] {
                        taskId,
                        formulaVarDefines});
            return ((ReturnObject)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSaveFormulaVarDefinesInTask(int taskId, FormulaVarDefine[] formulaVarDefines, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SaveFormulaVarDefinesInTask", new object[] {
                        taskId,
                        formulaVarDefines}, callback, asyncState);
        }
        
        /// <remarks/>
        public ReturnObject EndSaveFormulaVarDefinesInTask(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ReturnObject)(results[0]));
        }
        
        /// <remarks/>
        public void SaveFormulaVarDefinesInTaskAsync(int taskId, FormulaVarDefine[] formulaVarDefines) {
            this.SaveFormulaVarDefinesInTaskAsync(taskId, formulaVarDefines, null);
        }
        
        /// <remarks/>
        public void SaveFormulaVarDefinesInTaskAsync(int taskId, FormulaVarDefine[] formulaVarDefines, object userState) {
            if ((this.SaveFormulaVarDefinesInTaskOperationCompleted == null)) {
                this.SaveFormulaVarDefinesInTaskOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSaveFormulaVarDefinesInTaskOperationCompleted);
            }
            this.InvokeAsync("SaveFormulaVarDefinesInTask", new object[] {
                        taskId,
                        formulaVarDefines}, this.SaveFormulaVarDefinesInTaskOperationCompleted, userState);
        }
        
        private void OnSaveFormulaVarDefinesInTaskOperationCompleted(object arg) {
            if ((this.SaveFormulaVarDefinesInTaskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SaveFormulaVarDefinesInTaskCompleted(this, new SaveFormulaVarDefinesInTaskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
    }
}
