namespace CaltaFen.ROL.Client.Webservice.FormService {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="FloatRegionSettingWSSoap", Namespace="http://ROL.CaltaFen.com.cn")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BaseDefine))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FloatRegionSettingBase))]
    public class FloatRegionSettingWS : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback CreateFloatRegionGroupOperationCompleted;
        
        private System.Threading.SendOrPostCallback CreateFloatRegionSchemeOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddFloatRegionGroupsOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddFloatReigonSchemeOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddRegionToGroupOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddFloatRegionSettingOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteReionGroupsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetFloatRegionGroupByNameInTaskOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetFloatRegionGroupByTaskIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetFloatRegionSchemeByNameInTaskOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetFloatRegionSchemeByTaskOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetFloatRegionSettingBySchemeIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetRegionInGroupOperationCompleted;
        
        private System.Threading.SendOrPostCallback RemoveFloatRegionSchemeOperationCompleted;
        
        private System.Threading.SendOrPostCallback RemoveFloatRegionSettingsOperationCompleted;
        
        private System.Threading.SendOrPostCallback RemoveRegionFromGroupOperationCompleted;
        
        private System.Threading.SendOrPostCallback RemoveAllRegionInGroupOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateFloatRegionSettingOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetRegionNotInAnyGroupByTaskOperationCompleted;
        
        /// <remarks/>
        public FloatRegionSettingWS() {
            string urlSetting = System.Configuration.ConfigurationManager.AppSettings["FloatRegionSettingWSUrl"];
            if ((urlSetting != null)) {
                this.Url = urlSetting;
            }
            else {
                this.Url = "http://localhost:6668/webservice/FloatRegionSettingWS.asmx";
            }
        }

        /// <remarks/>
        public event CreateFloatRegionGroupCompletedEventHandler CreateFloatRegionGroupCompleted;
        
        /// <remarks/>
        public event CreateFloatRegionSchemeCompletedEventHandler CreateFloatRegionSchemeCompleted;
        
        /// <remarks/>
        public event AddFloatRegionGroupsCompletedEventHandler AddFloatRegionGroupsCompleted;
        
        /// <remarks/>
        public event AddFloatReigonSchemeCompletedEventHandler AddFloatReigonSchemeCompleted;
        
        /// <remarks/>
        public event AddRegionToGroupCompletedEventHandler AddRegionToGroupCompleted;
        
        /// <remarks/>
        public event AddFloatRegionSettingCompletedEventHandler AddFloatRegionSettingCompleted;
        
        /// <remarks/>
        public event DeleteReionGroupsCompletedEventHandler DeleteReionGroupsCompleted;
        
        /// <remarks/>
        public event GetFloatRegionGroupByNameInTaskCompletedEventHandler GetFloatRegionGroupByNameInTaskCompleted;
        
        /// <remarks/>
        public event GetFloatRegionGroupByTaskIdCompletedEventHandler GetFloatRegionGroupByTaskIdCompleted;
        
        /// <remarks/>
        public event GetFloatRegionSchemeByNameInTaskCompletedEventHandler GetFloatRegionSchemeByNameInTaskCompleted;
        
        /// <remarks/>
        public event GetFloatRegionSchemeByTaskCompletedEventHandler GetFloatRegionSchemeByTaskCompleted;
        
        /// <remarks/>
        public event GetFloatRegionSettingBySchemeIdCompletedEventHandler GetFloatRegionSettingBySchemeIdCompleted;
        
        /// <remarks/>
        public event GetRegionInGroupCompletedEventHandler GetRegionInGroupCompleted;
        
        /// <remarks/>
        public event RemoveFloatRegionSchemeCompletedEventHandler RemoveFloatRegionSchemeCompleted;
        
        /// <remarks/>
        public event RemoveFloatRegionSettingsCompletedEventHandler RemoveFloatRegionSettingsCompleted;
        
        /// <remarks/>
        public event RemoveRegionFromGroupCompletedEventHandler RemoveRegionFromGroupCompleted;
        
        /// <remarks/>
        public event RemoveAllRegionInGroupCompletedEventHandler RemoveAllRegionInGroupCompleted;
        
        /// <remarks/>
        public event UpdateFloatRegionSettingCompletedEventHandler UpdateFloatRegionSettingCompleted;
        
        /// <remarks/>
        public event GetRegionNotInAnyGroupByTaskCompletedEventHandler GetRegionNotInAnyGroupByTaskCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/CreateFloatRegionGroup", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FloatRegionGroup CreateFloatRegionGroup() {
            object[] results = this.Invoke("CreateFloatRegionGroup", new object[0]);
            return ((FloatRegionGroup)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginCreateFloatRegionGroup(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CreateFloatRegionGroup", new object[0], callback, asyncState);
        }
        
        /// <remarks/>
        public FloatRegionGroup EndCreateFloatRegionGroup(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((FloatRegionGroup)(results[0]));
        }
        
        /// <remarks/>
        public void CreateFloatRegionGroupAsync() {
            this.CreateFloatRegionGroupAsync(null);
        }
        
        /// <remarks/>
        public void CreateFloatRegionGroupAsync(object userState) {
            if ((this.CreateFloatRegionGroupOperationCompleted == null)) {
                this.CreateFloatRegionGroupOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreateFloatRegionGroupOperationCompleted);
            }
            this.InvokeAsync("CreateFloatRegionGroup", new object[0], this.CreateFloatRegionGroupOperationCompleted, userState);
        }
        
        private void OnCreateFloatRegionGroupOperationCompleted(object arg) {
            if ((this.CreateFloatRegionGroupCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CreateFloatRegionGroupCompleted(this, new CreateFloatRegionGroupCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/CreateFloatRegionScheme", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FloatRegionScheme CreateFloatRegionScheme() {
            object[] results = this.Invoke("CreateFloatRegionScheme", new object[0]);
            return ((FloatRegionScheme)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginCreateFloatRegionScheme(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CreateFloatRegionScheme", new object[0], callback, asyncState);
        }
        
        /// <remarks/>
        public FloatRegionScheme EndCreateFloatRegionScheme(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((FloatRegionScheme)(results[0]));
        }
        
        /// <remarks/>
        public void CreateFloatRegionSchemeAsync() {
            this.CreateFloatRegionSchemeAsync(null);
        }
        
        /// <remarks/>
        public void CreateFloatRegionSchemeAsync(object userState) {
            if ((this.CreateFloatRegionSchemeOperationCompleted == null)) {
                this.CreateFloatRegionSchemeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreateFloatRegionSchemeOperationCompleted);
            }
            this.InvokeAsync("CreateFloatRegionScheme", new object[0], this.CreateFloatRegionSchemeOperationCompleted, userState);
        }
        
        private void OnCreateFloatRegionSchemeOperationCompleted(object arg) {
            if ((this.CreateFloatRegionSchemeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CreateFloatRegionSchemeCompleted(this, new CreateFloatRegionSchemeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/AddFloatRegionGroups", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ReturnObject AddFloatRegionGroups(FloatRegionGroup[] floatRegionGroups) {
            object[] results = this.Invoke("AddFloatRegionGroups", new object[] {
                        floatRegionGroups});
            return ((ReturnObject)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginAddFloatRegionGroups(FloatRegionGroup[] floatRegionGroups, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("AddFloatRegionGroups", new object[] {
                        floatRegionGroups}, callback, asyncState);
        }
        
        /// <remarks/>
        public ReturnObject EndAddFloatRegionGroups(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ReturnObject)(results[0]));
        }
        
        /// <remarks/>
        public void AddFloatRegionGroupsAsync(FloatRegionGroup[] floatRegionGroups) {
            this.AddFloatRegionGroupsAsync(floatRegionGroups, null);
        }
        
        /// <remarks/>
        public void AddFloatRegionGroupsAsync(FloatRegionGroup[] floatRegionGroups, object userState) {
            if ((this.AddFloatRegionGroupsOperationCompleted == null)) {
                this.AddFloatRegionGroupsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddFloatRegionGroupsOperationCompleted);
            }
            this.InvokeAsync("AddFloatRegionGroups", new object[] {
                        floatRegionGroups}, this.AddFloatRegionGroupsOperationCompleted, userState);
        }
        
        private void OnAddFloatRegionGroupsOperationCompleted(object arg) {
            if ((this.AddFloatRegionGroupsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AddFloatRegionGroupsCompleted(this, new AddFloatRegionGroupsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/AddFloatReigonScheme", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ReturnObject AddFloatReigonScheme(FloatRegionScheme floatRegionScheme) {
            object[] results = this.Invoke("AddFloatReigonScheme", new object[] {
                        floatRegionScheme});
            return ((ReturnObject)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginAddFloatReigonScheme(FloatRegionScheme floatRegionScheme, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("AddFloatReigonScheme", new object[] {
                        floatRegionScheme}, callback, asyncState);
        }
        
        /// <remarks/>
        public ReturnObject EndAddFloatReigonScheme(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ReturnObject)(results[0]));
        }
        
        /// <remarks/>
        public void AddFloatReigonSchemeAsync(FloatRegionScheme floatRegionScheme) {
            this.AddFloatReigonSchemeAsync(floatRegionScheme, null);
        }
        
        /// <remarks/>
        public void AddFloatReigonSchemeAsync(FloatRegionScheme floatRegionScheme, object userState) {
            if ((this.AddFloatReigonSchemeOperationCompleted == null)) {
                this.AddFloatReigonSchemeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddFloatReigonSchemeOperationCompleted);
            }
            this.InvokeAsync("AddFloatReigonScheme", new object[] {
                        floatRegionScheme}, this.AddFloatReigonSchemeOperationCompleted, userState);
        }
        
        private void OnAddFloatReigonSchemeOperationCompleted(object arg) {
            if ((this.AddFloatReigonSchemeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AddFloatReigonSchemeCompleted(this, new AddFloatReigonSchemeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/AddRegionToGroup", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ReturnObject AddRegionToGroup(int[] regionId, int groupId) {
            object[] results = this.Invoke("AddRegionToGroup", new object[] {
                        regionId,
                        groupId});
            return ((ReturnObject)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginAddRegionToGroup(int[] regionId, int groupId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("AddRegionToGroup", new object[] {
                        regionId,
                        groupId}, callback, asyncState);
        }
        
        /// <remarks/>
        public ReturnObject EndAddRegionToGroup(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ReturnObject)(results[0]));
        }
        
        /// <remarks/>
        public void AddRegionToGroupAsync(int[] regionId, int groupId) {
            this.AddRegionToGroupAsync(regionId, groupId, null);
        }
        
        /// <remarks/>
        public void AddRegionToGroupAsync(int[] regionId, int groupId, object userState) {
            if ((this.AddRegionToGroupOperationCompleted == null)) {
                this.AddRegionToGroupOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddRegionToGroupOperationCompleted);
            }
            this.InvokeAsync("AddRegionToGroup", new object[] {
                        regionId,
                        groupId}, this.AddRegionToGroupOperationCompleted, userState);
        }
        
        private void OnAddRegionToGroupOperationCompleted(object arg) {
            if ((this.AddRegionToGroupCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AddRegionToGroupCompleted(this, new AddRegionToGroupCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/AddFloatRegionSetting", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ReturnObject AddFloatRegionSetting(FloatRegionSetting[] settings) {
            object[] results = this.Invoke("AddFloatRegionSetting", new object[] {
                        settings});
            return ((ReturnObject)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginAddFloatRegionSetting(FloatRegionSetting[] settings, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("AddFloatRegionSetting", new object[] {
                        settings}, callback, asyncState);
        }
        
        /// <remarks/>
        public ReturnObject EndAddFloatRegionSetting(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ReturnObject)(results[0]));
        }
        
        /// <remarks/>
        public void AddFloatRegionSettingAsync(FloatRegionSetting[] settings) {
            this.AddFloatRegionSettingAsync(settings, null);
        }
        
        /// <remarks/>
        public void AddFloatRegionSettingAsync(FloatRegionSetting[] settings, object userState) {
            if ((this.AddFloatRegionSettingOperationCompleted == null)) {
                this.AddFloatRegionSettingOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddFloatRegionSettingOperationCompleted);
            }
            this.InvokeAsync("AddFloatRegionSetting", new object[] {
                        settings}, this.AddFloatRegionSettingOperationCompleted, userState);
        }
        
        private void OnAddFloatRegionSettingOperationCompleted(object arg) {
            if ((this.AddFloatRegionSettingCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AddFloatRegionSettingCompleted(this, new AddFloatRegionSettingCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/DeleteReionGroups", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ReturnObject DeleteReionGroups(int[] groupIds) {
            object[] results = this.Invoke("DeleteReionGroups", new object[] {
                        groupIds});
            return ((ReturnObject)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginDeleteReionGroups(int[] groupIds, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DeleteReionGroups", new object[] {
                        groupIds}, callback, asyncState);
        }
        
        /// <remarks/>
        public ReturnObject EndDeleteReionGroups(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ReturnObject)(results[0]));
        }
        
        /// <remarks/>
        public void DeleteReionGroupsAsync(int[] groupIds) {
            this.DeleteReionGroupsAsync(groupIds, null);
        }
        
        /// <remarks/>
        public void DeleteReionGroupsAsync(int[] groupIds, object userState) {
            if ((this.DeleteReionGroupsOperationCompleted == null)) {
                this.DeleteReionGroupsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteReionGroupsOperationCompleted);
            }
            this.InvokeAsync("DeleteReionGroups", new object[] {
                        groupIds}, this.DeleteReionGroupsOperationCompleted, userState);
        }
        
        private void OnDeleteReionGroupsOperationCompleted(object arg) {
            if ((this.DeleteReionGroupsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteReionGroupsCompleted(this, new DeleteReionGroupsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/GetFloatRegionGroupByNameInTask", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FloatRegionGroup GetFloatRegionGroupByNameInTask(string title, int taskId) {
            object[] results = this.Invoke("GetFloatRegionGroupByNameInTask", new object[] {
                        title,
                        taskId});
            return ((FloatRegionGroup)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetFloatRegionGroupByNameInTask(string title, int taskId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetFloatRegionGroupByNameInTask", new object[] {
                        title,
                        taskId}, callback, asyncState);
        }
        
        /// <remarks/>
        public FloatRegionGroup EndGetFloatRegionGroupByNameInTask(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((FloatRegionGroup)(results[0]));
        }
        
        /// <remarks/>
        public void GetFloatRegionGroupByNameInTaskAsync(string title, int taskId) {
            this.GetFloatRegionGroupByNameInTaskAsync(title, taskId, null);
        }
        
        /// <remarks/>
        public void GetFloatRegionGroupByNameInTaskAsync(string title, int taskId, object userState) {
            if ((this.GetFloatRegionGroupByNameInTaskOperationCompleted == null)) {
                this.GetFloatRegionGroupByNameInTaskOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetFloatRegionGroupByNameInTaskOperationCompleted);
            }
            this.InvokeAsync("GetFloatRegionGroupByNameInTask", new object[] {
                        title,
                        taskId}, this.GetFloatRegionGroupByNameInTaskOperationCompleted, userState);
        }
        
        private void OnGetFloatRegionGroupByNameInTaskOperationCompleted(object arg) {
            if ((this.GetFloatRegionGroupByNameInTaskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetFloatRegionGroupByNameInTaskCompleted(this, new GetFloatRegionGroupByNameInTaskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/GetFloatRegionGroupByTaskId", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FloatRegionGroup[] GetFloatRegionGroupByTaskId(int taskId) {
            object[] results = this.Invoke("GetFloatRegionGroupByTaskId", new object[] {
                        taskId});
            return ((FloatRegionGroup[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetFloatRegionGroupByTaskId(int taskId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetFloatRegionGroupByTaskId", new object[] {
                        taskId}, callback, asyncState);
        }
        
        /// <remarks/>
        public FloatRegionGroup[] EndGetFloatRegionGroupByTaskId(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((FloatRegionGroup[])(results[0]));
        }
        
        /// <remarks/>
        public void GetFloatRegionGroupByTaskIdAsync(int taskId) {
            this.GetFloatRegionGroupByTaskIdAsync(taskId, null);
        }
        
        /// <remarks/>
        public void GetFloatRegionGroupByTaskIdAsync(int taskId, object userState) {
            if ((this.GetFloatRegionGroupByTaskIdOperationCompleted == null)) {
                this.GetFloatRegionGroupByTaskIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetFloatRegionGroupByTaskIdOperationCompleted);
            }
            this.InvokeAsync("GetFloatRegionGroupByTaskId", new object[] {
                        taskId}, this.GetFloatRegionGroupByTaskIdOperationCompleted, userState);
        }
        
        private void OnGetFloatRegionGroupByTaskIdOperationCompleted(object arg) {
            if ((this.GetFloatRegionGroupByTaskIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetFloatRegionGroupByTaskIdCompleted(this, new GetFloatRegionGroupByTaskIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/GetFloatRegionSchemeByNameInTask", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FloatRegionScheme GetFloatRegionSchemeByNameInTask(string title, int taskId) {
            object[] results = this.Invoke("GetFloatRegionSchemeByNameInTask", new object[] {
                        title,
                        taskId});
            return ((FloatRegionScheme)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetFloatRegionSchemeByNameInTask(string title, int taskId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetFloatRegionSchemeByNameInTask", new object[] {
                        title,
                        taskId}, callback, asyncState);
        }
        
        /// <remarks/>
        public FloatRegionScheme EndGetFloatRegionSchemeByNameInTask(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((FloatRegionScheme)(results[0]));
        }
        
        /// <remarks/>
        public void GetFloatRegionSchemeByNameInTaskAsync(string title, int taskId) {
            this.GetFloatRegionSchemeByNameInTaskAsync(title, taskId, null);
        }
        
        /// <remarks/>
        public void GetFloatRegionSchemeByNameInTaskAsync(string title, int taskId, object userState) {
            if ((this.GetFloatRegionSchemeByNameInTaskOperationCompleted == null)) {
                this.GetFloatRegionSchemeByNameInTaskOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetFloatRegionSchemeByNameInTaskOperationCompleted);
            }
            this.InvokeAsync("GetFloatRegionSchemeByNameInTask", new object[] {
                        title,
                        taskId}, this.GetFloatRegionSchemeByNameInTaskOperationCompleted, userState);
        }
        
        private void OnGetFloatRegionSchemeByNameInTaskOperationCompleted(object arg) {
            if ((this.GetFloatRegionSchemeByNameInTaskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetFloatRegionSchemeByNameInTaskCompleted(this, new GetFloatRegionSchemeByNameInTaskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/GetFloatRegionSchemeByTask", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FloatRegionScheme[] GetFloatRegionSchemeByTask(int taskId) {
            object[] results = this.Invoke("GetFloatRegionSchemeByTask", new object[] {
                        taskId});
            return ((FloatRegionScheme[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetFloatRegionSchemeByTask(int taskId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetFloatRegionSchemeByTask", new object[] {
                        taskId}, callback, asyncState);
        }
        
        /// <remarks/>
        public FloatRegionScheme[] EndGetFloatRegionSchemeByTask(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((FloatRegionScheme[])(results[0]));
        }
        
        /// <remarks/>
        public void GetFloatRegionSchemeByTaskAsync(int taskId) {
            this.GetFloatRegionSchemeByTaskAsync(taskId, null);
        }
        
        /// <remarks/>
        public void GetFloatRegionSchemeByTaskAsync(int taskId, object userState) {
            if ((this.GetFloatRegionSchemeByTaskOperationCompleted == null)) {
                this.GetFloatRegionSchemeByTaskOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetFloatRegionSchemeByTaskOperationCompleted);
            }
            this.InvokeAsync("GetFloatRegionSchemeByTask", new object[] {
                        taskId}, this.GetFloatRegionSchemeByTaskOperationCompleted, userState);
        }
        
        private void OnGetFloatRegionSchemeByTaskOperationCompleted(object arg) {
            if ((this.GetFloatRegionSchemeByTaskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetFloatRegionSchemeByTaskCompleted(this, new GetFloatRegionSchemeByTaskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/GetFloatRegionSettingBySchemeId", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FloatRegionSetting[] GetFloatRegionSettingBySchemeId(int schemeId) {
            object[] results = this.Invoke("GetFloatRegionSettingBySchemeId", new object[] {
                        schemeId});
            return ((FloatRegionSetting[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetFloatRegionSettingBySchemeId(int schemeId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetFloatRegionSettingBySchemeId", new object[] {
                        schemeId}, callback, asyncState);
        }
        
        /// <remarks/>
        public FloatRegionSetting[] EndGetFloatRegionSettingBySchemeId(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((FloatRegionSetting[])(results[0]));
        }
        
        /// <remarks/>
        public void GetFloatRegionSettingBySchemeIdAsync(int schemeId) {
            this.GetFloatRegionSettingBySchemeIdAsync(schemeId, null);
        }
        
        /// <remarks/>
        public void GetFloatRegionSettingBySchemeIdAsync(int schemeId, object userState) {
            if ((this.GetFloatRegionSettingBySchemeIdOperationCompleted == null)) {
                this.GetFloatRegionSettingBySchemeIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetFloatRegionSettingBySchemeIdOperationCompleted);
            }
            this.InvokeAsync("GetFloatRegionSettingBySchemeId", new object[] {
                        schemeId}, this.GetFloatRegionSettingBySchemeIdOperationCompleted, userState);
        }
        
        private void OnGetFloatRegionSettingBySchemeIdOperationCompleted(object arg) {
            if ((this.GetFloatRegionSettingBySchemeIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetFloatRegionSettingBySchemeIdCompleted(this, new GetFloatRegionSettingBySchemeIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/GetRegionInGroup", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DataRegionDefine[] GetRegionInGroup(int groupId) {
            object[] results = this.Invoke("GetRegionInGroup", new object[] {
                        groupId});
            return ((DataRegionDefine[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetRegionInGroup(int groupId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetRegionInGroup", new object[] {
                        groupId}, callback, asyncState);
        }
        
        /// <remarks/>
        public DataRegionDefine[] EndGetRegionInGroup(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((DataRegionDefine[])(results[0]));
        }
        
        /// <remarks/>
        public void GetRegionInGroupAsync(int groupId) {
            this.GetRegionInGroupAsync(groupId, null);
        }
        
        /// <remarks/>
        public void GetRegionInGroupAsync(int groupId, object userState) {
            if ((this.GetRegionInGroupOperationCompleted == null)) {
                this.GetRegionInGroupOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetRegionInGroupOperationCompleted);
            }
            this.InvokeAsync("GetRegionInGroup", new object[] {
                        groupId}, this.GetRegionInGroupOperationCompleted, userState);
        }
        
        private void OnGetRegionInGroupOperationCompleted(object arg) {
            if ((this.GetRegionInGroupCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetRegionInGroupCompleted(this, new GetRegionInGroupCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/RemoveFloatRegionScheme", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ReturnObject RemoveFloatRegionScheme(int schemeId) {
            object[] results = this.Invoke("RemoveFloatRegionScheme", new object[] {
                        schemeId});
            return ((ReturnObject)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginRemoveFloatRegionScheme(int schemeId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RemoveFloatRegionScheme", new object[] {
                        schemeId}, callback, asyncState);
        }
        
        /// <remarks/>
        public ReturnObject EndRemoveFloatRegionScheme(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ReturnObject)(results[0]));
        }
        
        /// <remarks/>
        public void RemoveFloatRegionSchemeAsync(int schemeId) {
            this.RemoveFloatRegionSchemeAsync(schemeId, null);
        }
        
        /// <remarks/>
        public void RemoveFloatRegionSchemeAsync(int schemeId, object userState) {
            if ((this.RemoveFloatRegionSchemeOperationCompleted == null)) {
                this.RemoveFloatRegionSchemeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRemoveFloatRegionSchemeOperationCompleted);
            }
            this.InvokeAsync("RemoveFloatRegionScheme", new object[] {
                        schemeId}, this.RemoveFloatRegionSchemeOperationCompleted, userState);
        }
        
        private void OnRemoveFloatRegionSchemeOperationCompleted(object arg) {
            if ((this.RemoveFloatRegionSchemeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RemoveFloatRegionSchemeCompleted(this, new RemoveFloatRegionSchemeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/RemoveFloatRegionSettings", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ReturnObject RemoveFloatRegionSettings(FloatRegionSetting[] settings) {
            object[] results = this.Invoke("RemoveFloatRegionSettings", new object[] {
                        settings});
            return ((ReturnObject)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginRemoveFloatRegionSettings(FloatRegionSetting[] settings, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RemoveFloatRegionSettings", new object[] {
                        settings}, callback, asyncState);
        }
        
        /// <remarks/>
        public ReturnObject EndRemoveFloatRegionSettings(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ReturnObject)(results[0]));
        }
        
        /// <remarks/>
        public void RemoveFloatRegionSettingsAsync(FloatRegionSetting[] settings) {
            this.RemoveFloatRegionSettingsAsync(settings, null);
        }
        
        /// <remarks/>
        public void RemoveFloatRegionSettingsAsync(FloatRegionSetting[] settings, object userState) {
            if ((this.RemoveFloatRegionSettingsOperationCompleted == null)) {
                this.RemoveFloatRegionSettingsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRemoveFloatRegionSettingsOperationCompleted);
            }
            this.InvokeAsync("RemoveFloatRegionSettings", new object[] {
                        settings}, this.RemoveFloatRegionSettingsOperationCompleted, userState);
        }
        
        private void OnRemoveFloatRegionSettingsOperationCompleted(object arg) {
            if ((this.RemoveFloatRegionSettingsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RemoveFloatRegionSettingsCompleted(this, new RemoveFloatRegionSettingsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/RemoveRegionFromGroup", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ReturnObject RemoveRegionFromGroup(int[] regionId, int groupId) {
            object[] results = this.Invoke("RemoveRegionFromGroup", new object[] {
                        regionId,
                        groupId});
            return ((ReturnObject)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginRemoveRegionFromGroup(int[] regionId, int groupId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RemoveRegionFromGroup", new object[] {
                        regionId,
                        groupId}, callback, asyncState);
        }
        
        /// <remarks/>
        public ReturnObject EndRemoveRegionFromGroup(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ReturnObject)(results[0]));
        }
        
        /// <remarks/>
        public void RemoveRegionFromGroupAsync(int[] regionId, int groupId) {
            this.RemoveRegionFromGroupAsync(regionId, groupId, null);
        }
        
        /// <remarks/>
        public void RemoveRegionFromGroupAsync(int[] regionId, int groupId, object userState) {
            if ((this.RemoveRegionFromGroupOperationCompleted == null)) {
                this.RemoveRegionFromGroupOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRemoveRegionFromGroupOperationCompleted);
            }
            this.InvokeAsync("RemoveRegionFromGroup", new object[] {
                        regionId,
                        groupId}, this.RemoveRegionFromGroupOperationCompleted, userState);
        }
        
        private void OnRemoveRegionFromGroupOperationCompleted(object arg) {
            if ((this.RemoveRegionFromGroupCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RemoveRegionFromGroupCompleted(this, new RemoveRegionFromGroupCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/RemoveAllRegionInGroup", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ReturnObject RemoveAllRegionInGroup(int[] groupIds) {
            object[] results = this.Invoke("RemoveAllRegionInGroup", new object[] {
                        groupIds});
            return ((ReturnObject)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginRemoveAllRegionInGroup(int[] groupIds, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RemoveAllRegionInGroup", new object[] {
                        groupIds}, callback, asyncState);
        }
        
        /// <remarks/>
        public ReturnObject EndRemoveAllRegionInGroup(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ReturnObject)(results[0]));
        }
        
        /// <remarks/>
        public void RemoveAllRegionInGroupAsync(int[] groupIds) {
            this.RemoveAllRegionInGroupAsync(groupIds, null);
        }
        
        /// <remarks/>
        public void RemoveAllRegionInGroupAsync(int[] groupIds, object userState) {
            if ((this.RemoveAllRegionInGroupOperationCompleted == null)) {
                this.RemoveAllRegionInGroupOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRemoveAllRegionInGroupOperationCompleted);
            }
            this.InvokeAsync("RemoveAllRegionInGroup", new object[] {
                        groupIds}, this.RemoveAllRegionInGroupOperationCompleted, userState);
        }
        
        private void OnRemoveAllRegionInGroupOperationCompleted(object arg) {
            if ((this.RemoveAllRegionInGroupCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RemoveAllRegionInGroupCompleted(this, new RemoveAllRegionInGroupCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/UpdateFloatRegionSetting", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ReturnObject UpdateFloatRegionSetting(FloatRegionSetting[] settings) {
            object[] results = this.Invoke("UpdateFloatRegionSetting", new object[] {
                        settings});
            return ((ReturnObject)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginUpdateFloatRegionSetting(FloatRegionSetting[] settings, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UpdateFloatRegionSetting", new object[] {
                        settings}, callback, asyncState);
        }
        
        /// <remarks/>
        public ReturnObject EndUpdateFloatRegionSetting(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ReturnObject)(results[0]));
        }
        
        /// <remarks/>
        public void UpdateFloatRegionSettingAsync(FloatRegionSetting[] settings) {
            this.UpdateFloatRegionSettingAsync(settings, null);
        }
        
        /// <remarks/>
        public void UpdateFloatRegionSettingAsync(FloatRegionSetting[] settings, object userState) {
            if ((this.UpdateFloatRegionSettingOperationCompleted == null)) {
                this.UpdateFloatRegionSettingOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateFloatRegionSettingOperationCompleted);
            }
            this.InvokeAsync("UpdateFloatRegionSetting", new object[] {
                        settings}, this.UpdateFloatRegionSettingOperationCompleted, userState);
        }
        
        private void OnUpdateFloatRegionSettingOperationCompleted(object arg) {
            if ((this.UpdateFloatRegionSettingCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateFloatRegionSettingCompleted(this, new UpdateFloatRegionSettingCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ROL.CaltaFen.com.cn/GetRegionNotInAnyGroupByTask", RequestNamespace="http://ROL.CaltaFen.com.cn", ResponseNamespace="http://ROL.CaltaFen.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DataRegionDefine[] GetRegionNotInAnyGroupByTask(int taskId) {
            object[] results = this.Invoke("GetRegionNotInAnyGroupByTask", new object[] {
                        taskId});
            return ((DataRegionDefine[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetRegionNotInAnyGroupByTask(int taskId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetRegionNotInAnyGroupByTask", new object[] {
                        taskId}, callback, asyncState);
        }
        
        /// <remarks/>
        public DataRegionDefine[] EndGetRegionNotInAnyGroupByTask(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((DataRegionDefine[])(results[0]));
        }
        
        /// <remarks/>
        public void GetRegionNotInAnyGroupByTaskAsync(int taskId) {
            this.GetRegionNotInAnyGroupByTaskAsync(taskId, null);
        }
        
        /// <remarks/>
        public void GetRegionNotInAnyGroupByTaskAsync(int taskId, object userState) {
            if ((this.GetRegionNotInAnyGroupByTaskOperationCompleted == null)) {
                this.GetRegionNotInAnyGroupByTaskOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetRegionNotInAnyGroupByTaskOperationCompleted);
            }
            this.InvokeAsync("GetRegionNotInAnyGroupByTask", new object[] {
                        taskId}, this.GetRegionNotInAnyGroupByTaskOperationCompleted, userState);
        }
        
        private void OnGetRegionNotInAnyGroupByTaskOperationCompleted(object arg) {
            if ((this.GetRegionNotInAnyGroupByTaskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetRegionNotInAnyGroupByTaskCompleted(this, new GetRegionNotInAnyGroupByTaskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
    }
}
