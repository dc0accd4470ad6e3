using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace CaltaFen.ROL.Client.Webservice.BMBusinessService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="BMBusinessServiceSoap", Namespace="http://ROL.CaltaFen.com.cn")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BaseDefine))]
    public class BMBusinessService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback GetEnumDataByTableOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetEnumDataByEntityViewOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetEnumDatasByTableOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetEnumDatasByEntityViewOperationCompleted;
        
        private System.Threading.SendOrPostCallback SaveEnumDataOperationCompleted;
        
        private System.Threading.SendOrPostCallback SaveEnumDatasOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteEnumDataOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateEnumDataOperationCompleted;
        
        private System.Threading.SendOrPostCallback InsertEnumDataOperationCompleted;
        
        private System.Threading.SendOrPostCallback SyntaxCheckOperationCompleted;
        
        private System.Threading.SendOrPostCallback CheckAnalFetchSyntaxOperationCompleted;
        
        private System.Threading.SendOrPostCallback CheckAnalFilterSyntaxOperationCompleted;
        
        private System.Threading.SendOrPostCallback FormulasSyntaxCheckOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetFieldRefrenceInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDefintionsIdsOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteDefinitionsByIdsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetServerInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetFormulaCodesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAllFormulaFunItemsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetFormulaFunItemOperationCompleted;
        
        private System.Threading.SendOrPostCallback NewStringOrderOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetTableEnityKeysInGroupOperationCompleted;
        
        private System.Threading.SendOrPostCallback BatchMakeDefinitionOperationCompleted;
        
        private System.Threading.SendOrPostCallback ValidateEFDCFormulaOperationCompleted;
        
        private System.Threading.SendOrPostCallback ValidateEFDCFormulasOperationCompleted;
        
        private System.Threading.SendOrPostCallback IsExistBizDataByFormIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback IsExistBizDataByTableIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback IsExistBizDataByFieldIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback ChangeStateOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCurrentStateOperationCompleted;
        
        private System.Threading.SendOrPostCallback ChangeLoginSettingOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCurrentLoginSettingOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCurrentMessageOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDbDateOperationCompleted;
        
        public BMBusinessService() {
            string urlSetting = System.Configuration.ConfigurationManager.AppSettings["BMBusinessServiceUrl"];
            if ((urlSetting != null)) {
                this.Url = urlSetting;
            }
            else {
                this.Url = "http://localhost:6668/webservice/BMBusinessService.asmx";
            }
        }
        
        public event GetEnumDataByTableCompletedEventHandler GetEnumDataByTableCompleted;
        
        public event GetEnumDataByEntityViewCompletedEventHandler GetEnumDataByEntityViewCompleted;
        
        public event GetEnumDatasByTableCompletedEventHandler GetEnumDatasByTableCompleted;
        
        public event GetEnumDatasByEntityViewCompletedEventHandler GetEnumDatasByEntityViewCompleted;
        
        public event SaveEnumDataCompletedEventHandler SaveEnumDataCompleted;
        
        public event SaveEnumDatasCompletedEventHandler SaveEnumDatasCompleted;
        
        public event DeleteEnumDataCompletedEventHandler DeleteEnumDataCompleted;
        
        public event UpdateEnumDataCompletedEventHandler UpdateEnumDataCompleted;
        
        public event InsertEnumDataCompletedEventHandler InsertEnumDataCompleted;
        
        public event SyntaxCheckCompletedEventHandler SyntaxCheckCompleted;
        
        public event CheckAnalFetchSyntaxCompletedEventHandler CheckAnalFetchSyntaxCompleted;
        
        public event CheckAnalFilterSyntaxCompletedEventHandler CheckAnalFilterSyntaxCompleted;
        
        public event FormulasSyntaxCheckCompletedEventHandler FormulasSyntaxCheckCompleted;
        
        public event GetFieldRefrenceInfoCompletedEventHandler GetFieldRefrenceInfoCompleted;
        
        public event GetDefintionsIdsCompletedEventHandler GetDefintionsIdsCompleted;
        
        public event DeleteDefinitionsByIdsCompletedEventHandler DeleteDefinitionsByIdsCompleted;
        
        public event GetServerInfoCompletedEventHandler GetServerInfoCompleted;
        
        public event GetFormulaCodesCompletedEventHandler GetFormulaCodesCompleted;
        
        public event GetAllFormulaFunItemsCompletedEventHandler GetAllFormulaFunItemsCompleted;
        
        public event GetFormulaFunItemCompletedEventHandler GetFormulaFunItemCompleted;
        
        public event NewStringOrderCompletedEventHandler NewStringOrderCompleted;
        
        public event GetTableEnityKeysInGroupCompletedEventHandler GetTableEnityKeysInGroupCompleted;
        
        public event BatchMakeDefinitionCompletedEventHandler BatchMakeDefinitionCompleted;
        
        public event ValidateEFDCFormulaCompletedEventHandler ValidateEFDCFormulaCompleted;
        
        public event ValidateEFDCFormulasCompletedEventHandler ValidateEFDCFormulasCompleted;
        
        public event IsExistBizDataByFormIdCompletedEventHandler IsExistBizDataByFormIdCompleted;
        
        public event IsExistBizDataByTableIdCompletedEventHandler IsExistBizDataByTableIdCompleted;
        
        public event IsExistBizDataByFieldIdCompletedEventHandler IsExistBizDataByFieldIdCompleted;
        
        public event ChangeStateCompletedEventHandler ChangeStateCompleted;
        
        public event GetCurrentStateCompletedEventHandler GetCurrentStateCompleted;
        
        public event ChangeLoginSettingCompletedEventHandler ChangeLoginSettingCompleted;
        
        public event GetCurrentLoginSettingCompletedEventHandler GetCurrentLoginSettingCompleted;
        
        public event GetCurrentMessageCompletedEventHandler GetCurrentMessageCompleted;
        
        public event GetDbDateCompletedEventHandler GetDbDateCompleted;
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/GetEnumDataByTable", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public EnumClass GetEnumDataByTable(int tableId) {
            object[] results = this.Invoke("GetEnumDataByTable", new object[] {
                        tableId});
            return ((EnumClass)(results[0]));
        }
        
        public System.IAsyncResult BeginGetEnumDataByTable(int tableId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetEnumDataByTable", new object[] {
                        tableId}, callback, asyncState);
        }
        
        public EnumClass EndGetEnumDataByTable(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((EnumClass)(results[0]));
        }
        
        public void GetEnumDataByTableAsync(int tableId) {
            this.GetEnumDataByTableAsync(tableId, null);
        }
        
        public void GetEnumDataByTableAsync(int tableId, object userState) {
            if ((this.GetEnumDataByTableOperationCompleted == null)) {
                this.GetEnumDataByTableOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetEnumDataByTableOperationCompleted);
            }
            this.InvokeAsync("GetEnumDataByTable", new object[] {
                        tableId}, this.GetEnumDataByTableOperationCompleted, userState);
        }
        
        private void OnGetEnumDataByTableOperationCompleted(object arg) {
            if ((this.GetEnumDataByTableCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetEnumDataByTableCompleted(this, new GetEnumDataByTableCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/GetEnumDataByEntityView", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public EnumClass GetEnumDataByEntityView(int entityViewId) {
            object[] results = this.Invoke("GetEnumDataByEntityView", new object[] {
                        entityViewId});
            return ((EnumClass)(results[0]));
        }
        
        public System.IAsyncResult BeginGetEnumDataByEntityView(int entityViewId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetEnumDataByEntityView", new object[] {
                        entityViewId}, callback, asyncState);
        }
        
        public EnumClass EndGetEnumDataByEntityView(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((EnumClass)(results[0]));
        }
        
        public void GetEnumDataByEntityViewAsync(int entityViewId) {
            this.GetEnumDataByEntityViewAsync(entityViewId, null);
        }
        
        public void GetEnumDataByEntityViewAsync(int entityViewId, object userState) {
            if ((this.GetEnumDataByEntityViewOperationCompleted == null)) {
                this.GetEnumDataByEntityViewOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetEnumDataByEntityViewOperationCompleted);
            }
            this.InvokeAsync("GetEnumDataByEntityView", new object[] {
                        entityViewId}, this.GetEnumDataByEntityViewOperationCompleted, userState);
        }
        
        private void OnGetEnumDataByEntityViewOperationCompleted(object arg) {
            if ((this.GetEnumDataByEntityViewCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetEnumDataByEntityViewCompleted(this, new GetEnumDataByEntityViewCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/GetEnumDatasByTable", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public EnumClass[] GetEnumDatasByTable(int[] tableIds) {
            object[] results = this.Invoke("GetEnumDatasByTable", new object[] {
                        tableIds});
            return ((EnumClass[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetEnumDatasByTable(int[] tableIds, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetEnumDatasByTable", new object[] {
                        tableIds}, callback, asyncState);
        }
        
        public EnumClass[] EndGetEnumDatasByTable(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((EnumClass[])(results[0]));
        }
        
        public void GetEnumDatasByTableAsync(int[] tableIds) {
            this.GetEnumDatasByTableAsync(tableIds, null);
        }
        
        public void GetEnumDatasByTableAsync(int[] tableIds, object userState) {
            if ((this.GetEnumDatasByTableOperationCompleted == null)) {
                this.GetEnumDatasByTableOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetEnumDatasByTableOperationCompleted);
            }
            this.InvokeAsync("GetEnumDatasByTable", new object[] {
                        tableIds}, this.GetEnumDatasByTableOperationCompleted, userState);
        }
        
        private void OnGetEnumDatasByTableOperationCompleted(object arg) {
            if ((this.GetEnumDatasByTableCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetEnumDatasByTableCompleted(this, new GetEnumDatasByTableCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/GetEnumDatasByEntityView", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public EnumClass[] GetEnumDatasByEntityView(int[] entityViewIds) {
            object[] results = this.Invoke("GetEnumDatasByEntityView", new object[] {
                        entityViewIds});
            return ((EnumClass[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetEnumDatasByEntityView(int[] entityViewIds, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetEnumDatasByEntityView", new object[] {
                        entityViewIds}, callback, asyncState);
        }
        
        public EnumClass[] EndGetEnumDatasByEntityView(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((EnumClass[])(results[0]));
        }
        
        public void GetEnumDatasByEntityViewAsync(int[] entityViewIds) {
            this.GetEnumDatasByEntityViewAsync(entityViewIds, null);
        }
        
        public void GetEnumDatasByEntityViewAsync(int[] entityViewIds, object userState) {
            if ((this.GetEnumDatasByEntityViewOperationCompleted == null)) {
                this.GetEnumDatasByEntityViewOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetEnumDatasByEntityViewOperationCompleted);
            }
            this.InvokeAsync("GetEnumDatasByEntityView", new object[] {
                        entityViewIds}, this.GetEnumDatasByEntityViewOperationCompleted, userState);
        }
        
        private void OnGetEnumDatasByEntityViewOperationCompleted(object arg) {
            if ((this.GetEnumDatasByEntityViewCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetEnumDatasByEntityViewCompleted(this, new GetEnumDatasByEntityViewCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/SaveEnumData", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ReturnObject SaveEnumData(EnumClass ec) {
            object[] results = this.Invoke("SaveEnumData", new object[] {
                        ec});
            return ((ReturnObject)(results[0]));
        }
        
        public System.IAsyncResult BeginSaveEnumData(EnumClass ec, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SaveEnumData", new object[] {
                        ec}, callback, asyncState);
        }
        
        public ReturnObject EndSaveEnumData(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ReturnObject)(results[0]));
        }
        
        public void SaveEnumDataAsync(EnumClass ec) {
            this.SaveEnumDataAsync(ec, null);
        }
        
        public void SaveEnumDataAsync(EnumClass ec, object userState) {
            if ((this.SaveEnumDataOperationCompleted == null)) {
                this.SaveEnumDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSaveEnumDataOperationCompleted);
            }
            this.InvokeAsync("SaveEnumData", new object[] {
                        ec}, this.SaveEnumDataOperationCompleted, userState);
        }
        
        private void OnSaveEnumDataOperationCompleted(object arg) {
            if ((this.SaveEnumDataCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SaveEnumDataCompleted(this, new SaveEnumDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/SaveEnumDatas", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ReturnObject SaveEnumDatas(EnumClass[] ec) {
            object[] results = this.Invoke("SaveEnumDatas", new object[] {
                        ec});
            return ((ReturnObject)(results[0]));
        }
        
        public System.IAsyncResult BeginSaveEnumDatas(EnumClass[] ec, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SaveEnumDatas", new object[] {
                        ec}, callback, asyncState);
        }
        
        public ReturnObject EndSaveEnumDatas(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ReturnObject)(results[0]));
        }
        
        public void SaveEnumDatasAsync(EnumClass[] ec) {
            this.SaveEnumDatasAsync(ec, null);
        }
        
        public void SaveEnumDatasAsync(EnumClass[] ec, object userState) {
            if ((this.SaveEnumDatasOperationCompleted == null)) {
                this.SaveEnumDatasOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSaveEnumDatasOperationCompleted);
            }
            this.InvokeAsync("SaveEnumDatas", new object[] {
                        ec}, this.SaveEnumDatasOperationCompleted, userState);
        }
        
        private void OnSaveEnumDatasOperationCompleted(object arg) {
            if ((this.SaveEnumDatasCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SaveEnumDatasCompleted(this, new SaveEnumDatasCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/DeleteEnumData", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ReturnObject DeleteEnumData(EnumClass ec) {
            object[] results = this.Invoke("DeleteEnumData", new object[] {
                        ec});
            return ((ReturnObject)(results[0]));
        }
        
        public System.IAsyncResult BeginDeleteEnumData(EnumClass ec, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DeleteEnumData", new object[] {
                        ec}, callback, asyncState);
        }
        
        public ReturnObject EndDeleteEnumData(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ReturnObject)(results[0]));
        }
        
        public void DeleteEnumDataAsync(EnumClass ec) {
            this.DeleteEnumDataAsync(ec, null);
        }
        
        public void DeleteEnumDataAsync(EnumClass ec, object userState) {
            if ((this.DeleteEnumDataOperationCompleted == null)) {
                this.DeleteEnumDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteEnumDataOperationCompleted);
            }
            this.InvokeAsync("DeleteEnumData", new object[] {
                        ec}, this.DeleteEnumDataOperationCompleted, userState);
        }
        
        private void OnDeleteEnumDataOperationCompleted(object arg) {
            if ((this.DeleteEnumDataCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteEnumDataCompleted(this, new DeleteEnumDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/UpdateEnumData", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ReturnObject UpdateEnumData(EnumClass ec) {
            object[] results = this.Invoke("UpdateEnumData", new object[] {
                        ec});
            return ((ReturnObject)(results[0]));
        }
        
        public System.IAsyncResult BeginUpdateEnumData(EnumClass ec, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UpdateEnumData", new object[] {
                        ec}, callback, asyncState);
        }
        
        public ReturnObject EndUpdateEnumData(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ReturnObject)(results[0]));
        }
        
        public void UpdateEnumDataAsync(EnumClass ec) {
            this.UpdateEnumDataAsync(ec, null);
        }
        
        public void UpdateEnumDataAsync(EnumClass ec, object userState) {
            if ((this.UpdateEnumDataOperationCompleted == null)) {
                this.UpdateEnumDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateEnumDataOperationCompleted);
            }
            this.InvokeAsync("UpdateEnumData", new object[] {
                        ec}, this.UpdateEnumDataOperationCompleted, userState);
        }
        
        private void OnUpdateEnumDataOperationCompleted(object arg) {
            if ((this.UpdateEnumDataCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateEnumDataCompleted(this, new UpdateEnumDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/InsertEnumData", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ReturnObject InsertEnumData(EnumClass ec) {
            object[] results = this.Invoke("InsertEnumData", new object[] {
                        ec});
            return ((ReturnObject)(results[0]));
        }
        
        public System.IAsyncResult BeginInsertEnumData(EnumClass ec, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("InsertEnumData", new object[] {
                        ec}, callback, asyncState);
        }
        
        public ReturnObject EndInsertEnumData(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ReturnObject)(results[0]));
        }
        
        public void InsertEnumDataAsync(EnumClass ec) {
            this.InsertEnumDataAsync(ec, null);
        }
        
        public void InsertEnumDataAsync(EnumClass ec, object userState) {
            if ((this.InsertEnumDataOperationCompleted == null)) {
                this.InsertEnumDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInsertEnumDataOperationCompleted);
            }
            this.InvokeAsync("InsertEnumData", new object[] {
                        ec}, this.InsertEnumDataOperationCompleted, userState);
        }
        
        private void OnInsertEnumDataOperationCompleted(object arg) {
            if ((this.InsertEnumDataCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.InsertEnumDataCompleted(this, new InsertEnumDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/SyntaxCheck", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string SyntaxCheck(CheckExprType exprType, int taskId, int formId, string mainExpression, string subExpression) {
            object[] results = this.Invoke("SyntaxCheck", new object[] {
                        exprType,
                        taskId,
                        formId,
                        mainExpression,
                        subExpression});
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult BeginSyntaxCheck(CheckExprType exprType, int taskId, int formId, string mainExpression, string subExpression, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SyntaxCheck", new object[] {
                        exprType,
                        taskId,
                        formId,
                        mainExpression,
                        subExpression}, callback, asyncState);
        }
        
        public string EndSyntaxCheck(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        public void SyntaxCheckAsync(CheckExprType exprType, int taskId, int formId, string mainExpression, string subExpression) {
            this.SyntaxCheckAsync(exprType, taskId, formId, mainExpression, subExpression, null);
        }
        
        public void SyntaxCheckAsync(CheckExprType exprType, int taskId, int formId, string mainExpression, string subExpression, object userState) {
            if ((this.SyntaxCheckOperationCompleted == null)) {
                this.SyntaxCheckOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSyntaxCheckOperationCompleted);
            }
            this.InvokeAsync("SyntaxCheck", new object[] {
                        exprType,
                        taskId,
                        formId,
                        mainExpression,
                        subExpression}, this.SyntaxCheckOperationCompleted, userState);
        }
        
        private void OnSyntaxCheckOperationCompleted(object arg) {
            if ((this.SyntaxCheckCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SyntaxCheckCompleted(this, new SyntaxCheckCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/CheckAnalFetchSyntax", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string CheckAnalFetchSyntax(int taskId, int formId, string mainExpression) {
            object[] results = this.Invoke("CheckAnalFetchSyntax", new object[] {
                        taskId,
                        formId,
                        mainExpression});
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult BeginCheckAnalFetchSyntax(int taskId, int formId, string mainExpression, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CheckAnalFetchSyntax", new object[] {
                        taskId,
                        formId,
                        mainExpression}, callback, asyncState);
        }
        
        public string EndCheckAnalFetchSyntax(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        public void CheckAnalFetchSyntaxAsync(int taskId, int formId, string mainExpression) {
            this.CheckAnalFetchSyntaxAsync(taskId, formId, mainExpression, null);
        }
        
        public void CheckAnalFetchSyntaxAsync(int taskId, int formId, string mainExpression, object userState) {
            if ((this.CheckAnalFetchSyntaxOperationCompleted == null)) {
                this.CheckAnalFetchSyntaxOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCheckAnalFetchSyntaxOperationCompleted);
            }
            this.InvokeAsync("CheckAnalFetchSyntax", new object[] {
                        taskId,
                        formId,
                        mainExpression}, this.CheckAnalFetchSyntaxOperationCompleted, userState);
        }
        
        private void OnCheckAnalFetchSyntaxOperationCompleted(object arg) {
            if ((this.CheckAnalFetchSyntaxCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CheckAnalFetchSyntaxCompleted(this, new CheckAnalFetchSyntaxCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/CheckAnalFilterSyntax", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string CheckAnalFilterSyntax(int taskId, int formId, string mainExpression) {
            object[] results = this.Invoke("CheckAnalFilterSyntax", new object[] {
                        taskId,
                        formId,
                        mainExpression});
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult BeginCheckAnalFilterSyntax(int taskId, int formId, string mainExpression, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CheckAnalFilterSyntax", new object[] {
                        taskId,
                        formId,
                        mainExpression}, callback, asyncState);
        }
        
        public string EndCheckAnalFilterSyntax(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        public void CheckAnalFilterSyntaxAsync(int taskId, int formId, string mainExpression) {
            this.CheckAnalFilterSyntaxAsync(taskId, formId, mainExpression, null);
        }
        
        public void CheckAnalFilterSyntaxAsync(int taskId, int formId, string mainExpression, object userState) {
            if ((this.CheckAnalFilterSyntaxOperationCompleted == null)) {
                this.CheckAnalFilterSyntaxOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCheckAnalFilterSyntaxOperationCompleted);
            }
            this.InvokeAsync("CheckAnalFilterSyntax", new object[] {
                        taskId,
                        formId,
                        mainExpression}, this.CheckAnalFilterSyntaxOperationCompleted, userState);
        }
        
        private void OnCheckAnalFilterSyntaxOperationCompleted(object arg) {
            if ((this.CheckAnalFilterSyntaxCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CheckAnalFilterSyntaxCompleted(this, new CheckAnalFilterSyntaxCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/FormulasSyntaxCheck", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string[] FormulasSyntaxCheck(CheckExprType[] exprType, int taskId, int formId, string[] mainExpression, string[] subExpression) {
            object[] results = this.Invoke("FormulasSyntaxCheck", new object[] {
                        exprType,
                        taskId,
                        formId,
                        mainExpression,
                        subExpression});
            return ((string[])(results[0]));
        }
        
        public System.IAsyncResult BeginFormulasSyntaxCheck(CheckExprType[] exprType, int taskId, int formId, string[] mainExpression, string[] subExpression, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("FormulasSyntaxCheck", new object[] {
                        exprType,
                        taskId,
                        formId,
                        mainExpression,
                        subExpression}, callback, asyncState);
        }
        
        public string[] EndFormulasSyntaxCheck(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string[])(results[0]));
        }
        
        public void FormulasSyntaxCheckAsync(CheckExprType[] exprType, int taskId, int formId, string[] mainExpression, string[] subExpression) {
            this.FormulasSyntaxCheckAsync(exprType, taskId, formId, mainExpression, subExpression, null);
        }
        
        public void FormulasSyntaxCheckAsync(CheckExprType[] exprType, int taskId, int formId, string[] mainExpression, string[] subExpression, object userState) {
            if ((this.FormulasSyntaxCheckOperationCompleted == null)) {
                this.FormulasSyntaxCheckOperationCompleted = new System.Threading.SendOrPostCallback(this.OnFormulasSyntaxCheckOperationCompleted);
            }
            this.InvokeAsync("FormulasSyntaxCheck", new object[] {
                        exprType,
                        taskId,
                        formId,
                        mainExpression,
                        subExpression}, this.FormulasSyntaxCheckOperationCompleted, userState);
        }
        
        private void OnFormulasSyntaxCheckOperationCompleted(object arg) {
            if ((this.FormulasSyntaxCheckCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.FormulasSyntaxCheckCompleted(this, new FormulasSyntaxCheckCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/GetFieldRefrenceInfo", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FieldRefrenceInfo[] GetFieldRefrenceInfo(FieldDefine[] fieldDefines, bool miniMode, RefrenceEntity checkEntity) {
            object[] results = this.Invoke("GetFieldRefrenceInfo", new object[] {
                        fieldDefines,
                        miniMode,
                        checkEntity});
            return ((FieldRefrenceInfo[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetFieldRefrenceInfo(FieldDefine[] fieldDefines, bool miniMode, RefrenceEntity checkEntity, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetFieldRefrenceInfo", new object[] {
                        fieldDefines,
                        miniMode,
                        checkEntity}, callback, asyncState);
        }
        
        public FieldRefrenceInfo[] EndGetFieldRefrenceInfo(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((FieldRefrenceInfo[])(results[0]));
        }
        
        public void GetFieldRefrenceInfoAsync(FieldDefine[] fieldDefines, bool miniMode, RefrenceEntity checkEntity) {
            this.GetFieldRefrenceInfoAsync(fieldDefines, miniMode, checkEntity, null);
        }
        
        public void GetFieldRefrenceInfoAsync(FieldDefine[] fieldDefines, bool miniMode, RefrenceEntity checkEntity, object userState) {
            if ((this.GetFieldRefrenceInfoOperationCompleted == null)) {
                this.GetFieldRefrenceInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetFieldRefrenceInfoOperationCompleted);
            }
            this.InvokeAsync("GetFieldRefrenceInfo", new object[] {
                        fieldDefines,
                        miniMode,
                        checkEntity}, this.GetFieldRefrenceInfoOperationCompleted, userState);
        }
        
        private void OnGetFieldRefrenceInfoOperationCompleted(object arg) {
            if ((this.GetFieldRefrenceInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetFieldRefrenceInfoCompleted(this, new GetFieldRefrenceInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/GetDefintionsIds", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int[] GetDefintionsIds(DefinitionTableType dTableTye, int count) {
            object[] results = this.Invoke("GetDefintionsIds", new object[] {
                        dTableTye,
                        count});
            return ((int[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetDefintionsIds(DefinitionTableType dTableTye, int count, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetDefintionsIds", new object[] {
                        dTableTye,
                        count}, callback, asyncState);
        }
        
        public int[] EndGetDefintionsIds(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int[])(results[0]));
        }
        
        public void GetDefintionsIdsAsync(DefinitionTableType dTableTye, int count) {
            this.GetDefintionsIdsAsync(dTableTye, count, null);
        }
        
        public void GetDefintionsIdsAsync(DefinitionTableType dTableTye, int count, object userState) {
            if ((this.GetDefintionsIdsOperationCompleted == null)) {
                this.GetDefintionsIdsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDefintionsIdsOperationCompleted);
            }
            this.InvokeAsync("GetDefintionsIds", new object[] {
                        dTableTye,
                        count}, this.GetDefintionsIdsOperationCompleted, userState);
        }
        
        private void OnGetDefintionsIdsOperationCompleted(object arg) {
            if ((this.GetDefintionsIdsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDefintionsIdsCompleted(this, new GetDefintionsIdsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/DeleteDefinitionsByIds", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ReturnObject DeleteDefinitionsByIds(DefinitionTableType dTableTye, int[] ids) {
            object[] results = this.Invoke("DeleteDefinitionsByIds", new object[] {
                        dTableTye,
                        ids});
            return ((ReturnObject)(results[0]));
        }
        
        public System.IAsyncResult BeginDeleteDefinitionsByIds(DefinitionTableType dTableTye, int[] ids, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DeleteDefinitionsByIds", new object[] {
                        dTableTye,
                        ids}, callback, asyncState);
        }
        
        public ReturnObject EndDeleteDefinitionsByIds(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ReturnObject)(results[0]));
        }
        
        public void DeleteDefinitionsByIdsAsync(DefinitionTableType dTableTye, int[] ids) {
            this.DeleteDefinitionsByIdsAsync(dTableTye, ids, null);
        }
        
        public void DeleteDefinitionsByIdsAsync(DefinitionTableType dTableTye, int[] ids, object userState) {
            if ((this.DeleteDefinitionsByIdsOperationCompleted == null)) {
                this.DeleteDefinitionsByIdsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteDefinitionsByIdsOperationCompleted);
            }
            this.InvokeAsync("DeleteDefinitionsByIds", new object[] {
                        dTableTye,
                        ids}, this.DeleteDefinitionsByIdsOperationCompleted, userState);
        }
        
        private void OnDeleteDefinitionsByIdsOperationCompleted(object arg) {
            if ((this.DeleteDefinitionsByIdsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteDefinitionsByIdsCompleted(this, new DeleteDefinitionsByIdsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/GetServerInfo", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ServerInfo GetServerInfo() {
            object[] results = this.Invoke("GetServerInfo", new object[0]);
            return ((ServerInfo)(results[0]));
        }
        
        public System.IAsyncResult BeginGetServerInfo(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetServerInfo", new object[0], callback, asyncState);
        }
        
        public ServerInfo EndGetServerInfo(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ServerInfo)(results[0]));
        }
        
        public void GetServerInfoAsync() {
            this.GetServerInfoAsync(null);
        }
        
        public void GetServerInfoAsync(object userState) {
            if ((this.GetServerInfoOperationCompleted == null)) {
                this.GetServerInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetServerInfoOperationCompleted);
            }
            this.InvokeAsync("GetServerInfo", new object[0], this.GetServerInfoOperationCompleted, userState);
        }
        
        private void OnGetServerInfoOperationCompleted(object arg) {
            if ((this.GetServerInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetServerInfoCompleted(this, new GetServerInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/GetFormulaCodes", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string[] GetFormulaCodes(int formulaSchemeId, string serverCode, string formIndexCode, int fromNum, int count) {
            object[] results = this.Invoke("GetFormulaCodes", new object[] {
                        formulaSchemeId,
                        serverCode,
                        formIndexCode,
                        fromNum,
                        count});
            return ((string[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetFormulaCodes(int formulaSchemeId, string serverCode, string formIndexCode, int fromNum, int count, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetFormulaCodes", new object[] {
                        formulaSchemeId,
                        serverCode,
                        formIndexCode,
                        fromNum,
                        count}, callback, asyncState);
        }
        
        public string[] EndGetFormulaCodes(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string[])(results[0]));
        }
        
        public void GetFormulaCodesAsync(int formulaSchemeId, string serverCode, string formIndexCode, int fromNum, int count) {
            this.GetFormulaCodesAsync(formulaSchemeId, serverCode, formIndexCode, fromNum, count, null);
        }
        
        public void GetFormulaCodesAsync(int formulaSchemeId, string serverCode, string formIndexCode, int fromNum, int count, object userState) {
            if ((this.GetFormulaCodesOperationCompleted == null)) {
                this.GetFormulaCodesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetFormulaCodesOperationCompleted);
            }
            this.InvokeAsync("GetFormulaCodes", new object[] {
                        formulaSchemeId,
                        serverCode,
                        formIndexCode,
                        fromNum,
                        count}, this.GetFormulaCodesOperationCompleted, userState);
        }
        
        private void OnGetFormulaCodesOperationCompleted(object arg) {
            if ((this.GetFormulaCodesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetFormulaCodesCompleted(this, new GetFormulaCodesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/GetAllFormulaFunItems", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FormulaFunItem[] GetAllFormulaFunItems() {
            object[] results = this.Invoke("GetAllFormulaFunItems", new object[0]);
            return ((FormulaFunItem[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetAllFormulaFunItems(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetAllFormulaFunItems", new object[0], callback, asyncState);
        }
        
        public FormulaFunItem[] EndGetAllFormulaFunItems(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((FormulaFunItem[])(results[0]));
        }
        
        public void GetAllFormulaFunItemsAsync() {
            this.GetAllFormulaFunItemsAsync(null);
        }
        
        public void GetAllFormulaFunItemsAsync(object userState) {
            if ((this.GetAllFormulaFunItemsOperationCompleted == null)) {
                this.GetAllFormulaFunItemsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAllFormulaFunItemsOperationCompleted);
            }
            this.InvokeAsync("GetAllFormulaFunItems", new object[0], this.GetAllFormulaFunItemsOperationCompleted, userState);
        }
        
        private void OnGetAllFormulaFunItemsOperationCompleted(object arg) {
            if ((this.GetAllFormulaFunItemsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAllFormulaFunItemsCompleted(this, new GetAllFormulaFunItemsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/GetFormulaFunItem", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FormulaFunItem[] GetFormulaFunItem(FormulaFunType funType) {
            object[] results = this.Invoke("GetFormulaFunItem", new object[] {
                        funType});
            return ((FormulaFunItem[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetFormulaFunItem(FormulaFunType funType, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetFormulaFunItem", new object[] {
                        funType}, callback, asyncState);
        }
        
        public FormulaFunItem[] EndGetFormulaFunItem(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((FormulaFunItem[])(results[0]));
        }
        
        public void GetFormulaFunItemAsync(FormulaFunType funType) {
            this.GetFormulaFunItemAsync(funType, null);
        }
        
        public void GetFormulaFunItemAsync(FormulaFunType funType, object userState) {
            if ((this.GetFormulaFunItemOperationCompleted == null)) {
                this.GetFormulaFunItemOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetFormulaFunItemOperationCompleted);
            }
            this.InvokeAsync("GetFormulaFunItem", new object[] {
                        funType}, this.GetFormulaFunItemOperationCompleted, userState);
        }
        
        private void OnGetFormulaFunItemOperationCompleted(object arg) {
            if ((this.GetFormulaFunItemCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetFormulaFunItemCompleted(this, new GetFormulaFunItemCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/NewStringOrder", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string[] NewStringOrder(int count) {
            object[] results = this.Invoke("NewStringOrder", new object[] {
                        count});
            return ((string[])(results[0]));
        }
        
        public System.IAsyncResult BeginNewStringOrder(int count, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("NewStringOrder", new object[] {
                        count}, callback, asyncState);
        }
        
        public string[] EndNewStringOrder(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string[])(results[0]));
        }
        
        public void NewStringOrderAsync(int count) {
            this.NewStringOrderAsync(count, null);
        }
        
        public void NewStringOrderAsync(int count, object userState) {
            if ((this.NewStringOrderOperationCompleted == null)) {
                this.NewStringOrderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnNewStringOrderOperationCompleted);
            }
            this.InvokeAsync("NewStringOrder", new object[] {
                        count}, this.NewStringOrderOperationCompleted, userState);
        }
        
        private void OnNewStringOrderOperationCompleted(object arg) {
            if ((this.NewStringOrderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.NewStringOrderCompleted(this, new NewStringOrderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/GetTableEnityKeysInGroup", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute(NestingLevel=1)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("ArrayOfFieldDefine")]
        public FieldDefine[][] GetTableEnityKeysInGroup(int groupID) {
            object[] results = this.Invoke("GetTableEnityKeysInGroup", new object[] {
                        groupID});
            return ((FieldDefine[][])(results[0]));
        }
        
        public System.IAsyncResult BeginGetTableEnityKeysInGroup(int groupID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetTableEnityKeysInGroup", new object[] {
                        groupID}, callback, asyncState);
        }
        
        public FieldDefine[][] EndGetTableEnityKeysInGroup(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((FieldDefine[][])(results[0]));
        }
        
        public void GetTableEnityKeysInGroupAsync(int groupID) {
            this.GetTableEnityKeysInGroupAsync(groupID, null);
        }
        
        public void GetTableEnityKeysInGroupAsync(int groupID, object userState) {
            if ((this.GetTableEnityKeysInGroupOperationCompleted == null)) {
                this.GetTableEnityKeysInGroupOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetTableEnityKeysInGroupOperationCompleted);
            }
            this.InvokeAsync("GetTableEnityKeysInGroup", new object[] {
                        groupID}, this.GetTableEnityKeysInGroupOperationCompleted, userState);
        }
        
        private void OnGetTableEnityKeysInGroupOperationCompleted(object arg) {
            if ((this.GetTableEnityKeysInGroupCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetTableEnityKeysInGroupCompleted(this, new GetTableEnityKeysInGroupCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/BatchMakeDefinition", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ReturnObject BatchMakeDefinition([System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] datas) {
            object[] results = this.Invoke("BatchMakeDefinition", new object[] {
                        datas});
            return ((ReturnObject)(results[0]));
        }
        
        public System.IAsyncResult BeginBatchMakeDefinition(byte[] datas, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("BatchMakeDefinition", new object[] {
                        datas}, callback, asyncState);
        }
        
        public ReturnObject EndBatchMakeDefinition(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ReturnObject)(results[0]));
        }
        
        public void BatchMakeDefinitionAsync(byte[] datas) {
            this.BatchMakeDefinitionAsync(datas, null);
        }
        
        public void BatchMakeDefinitionAsync(byte[] datas, object userState) {
            if ((this.BatchMakeDefinitionOperationCompleted == null)) {
                this.BatchMakeDefinitionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnBatchMakeDefinitionOperationCompleted);
            }
            this.InvokeAsync("BatchMakeDefinition", new object[] {
                        datas}, this.BatchMakeDefinitionOperationCompleted, userState);
        }
        
        private void OnBatchMakeDefinitionOperationCompleted(object arg) {
            if ((this.BatchMakeDefinitionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.BatchMakeDefinitionCompleted(this, new BatchMakeDefinitionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/ValidateEFDCFormula", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string ValidateEFDCFormula(string expression, int defaultTaskId, string defaultFormName, string formulaFlag) {
            object[] results = this.Invoke("ValidateEFDCFormula", new object[] {
                        expression,
                        defaultTaskId,
                        defaultFormName,
                        formulaFlag});
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult BeginValidateEFDCFormula(string expression, int defaultTaskId, string defaultFormName, string formulaFlag, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ValidateEFDCFormula", new object[] {
                        expression,
                        defaultTaskId,
                        defaultFormName,
                        formulaFlag}, callback, asyncState);
        }
        
        public string EndValidateEFDCFormula(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        public void ValidateEFDCFormulaAsync(string expression, int defaultTaskId, string defaultFormName, string formulaFlag) {
            this.ValidateEFDCFormulaAsync(expression, defaultTaskId, defaultFormName, formulaFlag, null);
        }
        
        public void ValidateEFDCFormulaAsync(string expression, int defaultTaskId, string defaultFormName, string formulaFlag, object userState) {
            if ((this.ValidateEFDCFormulaOperationCompleted == null)) {
                this.ValidateEFDCFormulaOperationCompleted = new System.Threading.SendOrPostCallback(this.OnValidateEFDCFormulaOperationCompleted);
            }
            this.InvokeAsync("ValidateEFDCFormula", new object[] {
                        expression,
                        defaultTaskId,
                        defaultFormName,
                        formulaFlag}, this.ValidateEFDCFormulaOperationCompleted, userState);
        }
        
        private void OnValidateEFDCFormulaOperationCompleted(object arg) {
            if ((this.ValidateEFDCFormulaCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ValidateEFDCFormulaCompleted(this, new ValidateEFDCFormulaCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/ValidateEFDCFormulas", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string[] ValidateEFDCFormulas(string[] expressions, int defaultTaskId, string defaultFormName, string[] formulaFlags) {
            object[] results = this.Invoke("ValidateEFDCFormulas", new object[] {
                        expressions,
                        defaultTaskId,
                        defaultFormName,
                        formulaFlags});
            return ((string[])(results[0]));
        }
        
        public System.IAsyncResult BeginValidateEFDCFormulas(string[] expressions, int defaultTaskId, string defaultFormName, string[] formulaFlags, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ValidateEFDCFormulas", new object[] {
                        expressions,
                        defaultTaskId,
                        defaultFormName,
                        formulaFlags}, callback, asyncState);
        }
        
        public string[] EndValidateEFDCFormulas(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string[])(results[0]));
        }
        
        public void ValidateEFDCFormulasAsync(string[] expressions, int defaultTaskId, string defaultFormName, string[] formulaFlags) {
            this.ValidateEFDCFormulasAsync(expressions, defaultTaskId, defaultFormName, formulaFlags, null);
        }
        
        public void ValidateEFDCFormulasAsync(string[] expressions, int defaultTaskId, string defaultFormName, string[] formulaFlags, object userState) {
            if ((this.ValidateEFDCFormulasOperationCompleted == null)) {
                this.ValidateEFDCFormulasOperationCompleted = new System.Threading.SendOrPostCallback(this.OnValidateEFDCFormulasOperationCompleted);
            }
            this.InvokeAsync("ValidateEFDCFormulas", new object[] {
                        expressions,
                        defaultTaskId,
                        defaultFormName,
                        formulaFlags}, this.ValidateEFDCFormulasOperationCompleted, userState);
        }
        
        private void OnValidateEFDCFormulasOperationCompleted(object arg) {
            if ((this.ValidateEFDCFormulasCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ValidateEFDCFormulasCompleted(this, new ValidateEFDCFormulasCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/IsExistBizDataByFormId", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool IsExistBizDataByFormId(int formId) {
            object[] results = this.Invoke("IsExistBizDataByFormId", new object[] {
                        formId});
            return ((bool)(results[0]));
        }
        
        public System.IAsyncResult BeginIsExistBizDataByFormId(int formId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("IsExistBizDataByFormId", new object[] {
                        formId}, callback, asyncState);
        }
        
        public bool EndIsExistBizDataByFormId(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        public void IsExistBizDataByFormIdAsync(int formId) {
            this.IsExistBizDataByFormIdAsync(formId, null);
        }
        
        public void IsExistBizDataByFormIdAsync(int formId, object userState) {
            if ((this.IsExistBizDataByFormIdOperationCompleted == null)) {
                this.IsExistBizDataByFormIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OnIsExistBizDataByFormIdOperationCompleted);
            }
            this.InvokeAsync("IsExistBizDataByFormId", new object[] {
                        formId}, this.IsExistBizDataByFormIdOperationCompleted, userState);
        }
        
        private void OnIsExistBizDataByFormIdOperationCompleted(object arg) {
            if ((this.IsExistBizDataByFormIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.IsExistBizDataByFormIdCompleted(this, new IsExistBizDataByFormIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/IsExistBizDataByTableId", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool IsExistBizDataByTableId(int tableId) {
            object[] results = this.Invoke("IsExistBizDataByTableId", new object[] {
                        tableId});
            return ((bool)(results[0]));
        }
        
        public System.IAsyncResult BeginIsExistBizDataByTableId(int tableId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("IsExistBizDataByTableId", new object[] {
                        tableId}, callback, asyncState);
        }
        
        public bool EndIsExistBizDataByTableId(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        public void IsExistBizDataByTableIdAsync(int tableId) {
            this.IsExistBizDataByTableIdAsync(tableId, null);
        }
        
        public void IsExistBizDataByTableIdAsync(int tableId, object userState) {
            if ((this.IsExistBizDataByTableIdOperationCompleted == null)) {
                this.IsExistBizDataByTableIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OnIsExistBizDataByTableIdOperationCompleted);
            }
            this.InvokeAsync("IsExistBizDataByTableId", new object[] {
                        tableId}, this.IsExistBizDataByTableIdOperationCompleted, userState);
        }
        
        private void OnIsExistBizDataByTableIdOperationCompleted(object arg) {
            if ((this.IsExistBizDataByTableIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.IsExistBizDataByTableIdCompleted(this, new IsExistBizDataByTableIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/IsExistBizDataByFieldId", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool IsExistBizDataByFieldId(int fieldId) {
            object[] results = this.Invoke("IsExistBizDataByFieldId", new object[] {
                        fieldId});
            return ((bool)(results[0]));
        }
        
        public System.IAsyncResult BeginIsExistBizDataByFieldId(int fieldId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("IsExistBizDataByFieldId", new object[] {
                        fieldId}, callback, asyncState);
        }
        
        public bool EndIsExistBizDataByFieldId(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        public void IsExistBizDataByFieldIdAsync(int fieldId) {
            this.IsExistBizDataByFieldIdAsync(fieldId, null);
        }
        
        public void IsExistBizDataByFieldIdAsync(int fieldId, object userState) {
            if ((this.IsExistBizDataByFieldIdOperationCompleted == null)) {
                this.IsExistBizDataByFieldIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OnIsExistBizDataByFieldIdOperationCompleted);
            }
            this.InvokeAsync("IsExistBizDataByFieldId", new object[] {
                        fieldId}, this.IsExistBizDataByFieldIdOperationCompleted, userState);
        }
        
        private void OnIsExistBizDataByFieldIdOperationCompleted(object arg) {
            if ((this.IsExistBizDataByFieldIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.IsExistBizDataByFieldIdCompleted(this, new IsExistBizDataByFieldIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/ChangeState", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void ChangeState(SystemStateDefine stateDefine, string msg) {
            this.Invoke("ChangeState", new object[] {
                        stateDefine,
                        msg});
        }
        
        public System.IAsyncResult BeginChangeState(SystemStateDefine stateDefine, string msg, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ChangeState", new object[] {
                        stateDefine,
                        msg}, callback, asyncState);
        }
        
        public void EndChangeState(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        public void ChangeStateAsync(SystemStateDefine stateDefine, string msg) {
            this.ChangeStateAsync(stateDefine, msg, null);
        }
        
        public void ChangeStateAsync(SystemStateDefine stateDefine, string msg, object userState) {
            if ((this.ChangeStateOperationCompleted == null)) {
                this.ChangeStateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnChangeStateOperationCompleted);
            }
            this.InvokeAsync("ChangeState", new object[] {
                        stateDefine,
                        msg}, this.ChangeStateOperationCompleted, userState);
        }
        
        private void OnChangeStateOperationCompleted(object arg) {
            if ((this.ChangeStateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ChangeStateCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/GetCurrentState", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SystemStateDefine GetCurrentState() {
            object[] results = this.Invoke("GetCurrentState", new object[0]);
            return ((SystemStateDefine)(results[0]));
        }
        
        public System.IAsyncResult BeginGetCurrentState(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetCurrentState", new object[0], callback, asyncState);
        }
        
        public SystemStateDefine EndGetCurrentState(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((SystemStateDefine)(results[0]));
        }
        
        public void GetCurrentStateAsync() {
            this.GetCurrentStateAsync(null);
        }
        
        public void GetCurrentStateAsync(object userState) {
            if ((this.GetCurrentStateOperationCompleted == null)) {
                this.GetCurrentStateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCurrentStateOperationCompleted);
            }
            this.InvokeAsync("GetCurrentState", new object[0], this.GetCurrentStateOperationCompleted, userState);
        }
        
        private void OnGetCurrentStateOperationCompleted(object arg) {
            if ((this.GetCurrentStateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetCurrentStateCompleted(this, new GetCurrentStateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/ChangeLoginSetting", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void ChangeLoginSetting(bool allowLogin) {
            this.Invoke("ChangeLoginSetting", new object[] {
                        allowLogin});
        }
        
        public System.IAsyncResult BeginChangeLoginSetting(bool allowLogin, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ChangeLoginSetting", new object[] {
                        allowLogin}, callback, asyncState);
        }
        
        public void EndChangeLoginSetting(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        public void ChangeLoginSettingAsync(bool allowLogin) {
            this.ChangeLoginSettingAsync(allowLogin, null);
        }
        
        public void ChangeLoginSettingAsync(bool allowLogin, object userState) {
            if ((this.ChangeLoginSettingOperationCompleted == null)) {
                this.ChangeLoginSettingOperationCompleted = new System.Threading.SendOrPostCallback(this.OnChangeLoginSettingOperationCompleted);
            }
            this.InvokeAsync("ChangeLoginSetting", new object[] {
                        allowLogin}, this.ChangeLoginSettingOperationCompleted, userState);
        }
        
        private void OnChangeLoginSettingOperationCompleted(object arg) {
            if ((this.ChangeLoginSettingCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ChangeLoginSettingCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/GetCurrentLoginSetting", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool GetCurrentLoginSetting() {
            object[] results = this.Invoke("GetCurrentLoginSetting", new object[0]);
            return ((bool)(results[0]));
        }
        
        public System.IAsyncResult BeginGetCurrentLoginSetting(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetCurrentLoginSetting", new object[0], callback, asyncState);
        }
        
        public bool EndGetCurrentLoginSetting(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        public void GetCurrentLoginSettingAsync() {
            this.GetCurrentLoginSettingAsync(null);
        }
        
        public void GetCurrentLoginSettingAsync(object userState) {
            if ((this.GetCurrentLoginSettingOperationCompleted == null)) {
                this.GetCurrentLoginSettingOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCurrentLoginSettingOperationCompleted);
            }
            this.InvokeAsync("GetCurrentLoginSetting", new object[0], this.GetCurrentLoginSettingOperationCompleted, userState);
        }
        
        private void OnGetCurrentLoginSettingOperationCompleted(object arg) {
            if ((this.GetCurrentLoginSettingCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetCurrentLoginSettingCompleted(this, new GetCurrentLoginSettingCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/GetCurrentMessage", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetCurrentMessage() {
            object[] results = this.Invoke("GetCurrentMessage", new object[0]);
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult BeginGetCurrentMessage(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetCurrentMessage", new object[0], callback, asyncState);
        }
        
        public string EndGetCurrentMessage(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        public void GetCurrentMessageAsync() {
            this.GetCurrentMessageAsync(null);
        }
        
        public void GetCurrentMessageAsync(object userState) {
            if ((this.GetCurrentMessageOperationCompleted == null)) {
                this.GetCurrentMessageOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCurrentMessageOperationCompleted);
            }
            this.InvokeAsync("GetCurrentMessage", new object[0], this.GetCurrentMessageOperationCompleted, userState);
        }
        
        private void OnGetCurrentMessageOperationCompleted(object arg) {
            if ((this.GetCurrentMessageCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetCurrentMessageCompleted(this, new GetCurrentMessageCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/GetDbDate", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.DateTime GetDbDate() {
            object[] results = this.Invoke("GetDbDate", new object[0]);
            return ((System.DateTime)(results[0]));
        }
        
        public System.IAsyncResult BeginGetDbDate(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetDbDate", new object[0], callback, asyncState);
        }
        
        public System.DateTime EndGetDbDate(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.DateTime)(results[0]));
        }
        
        public void GetDbDateAsync() {
            this.GetDbDateAsync(null);
        }
        
        public void GetDbDateAsync(object userState) {
            if ((this.GetDbDateOperationCompleted == null)) {
                this.GetDbDateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDbDateOperationCompleted);
            }
            this.InvokeAsync("GetDbDate", new object[0], this.GetDbDateOperationCompleted, userState);
        }
        
        private void OnGetDbDateOperationCompleted(object arg) {
            if ((this.GetDbDateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDbDateCompleted(this, new GetDbDateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
    }
}
