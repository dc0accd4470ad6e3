namespace CaltaFen.ROL.Client.Webservice.FormService {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;

    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BaseDefine))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="FormServiceSoap", Namespace="http://ROL.CaltaFen.com.cn")]
    public partial class FormService : System.Web.Services.Protocols.SoapHttpClientProtocol {

        private System.Threading.SendOrPostCallback SynachrizeFormStyleOperationCompleted;

        private System.Threading.SendOrPostCallback SyncFormLabelsOperationCompleted;

        private System.Threading.SendOrPostCallback GetAllFormGroupLinkOperationCompleted;

        private System.Threading.SendOrPostCallback GetAllFormGroupsOperationCompleted;

        private System.Threading.SendOrPostCallback GetFormGroupsByFormIdOperationCompleted;

        private System.Threading.SendOrPostCallback CreateFormDefineOperationCompleted;

        private System.Threading.SendOrPostCallback InsertFormDefineOperationCompleted;

        private System.Threading.SendOrPostCallback AddNewFormDefineOperationCompleted;

        private System.Threading.SendOrPostCallback UpdateFormDefineOperationCompleted;

        private System.Threading.SendOrPostCallback UpdateFormDefineLabelsOperationCompleted;

        private System.Threading.SendOrPostCallback DeleteFormDefineOperationCompleted;

        private System.Threading.SendOrPostCallback QueryFormDefineByIdOperationCompleted;

        private System.Threading.SendOrPostCallback QueryRuntimeFormDefineByIdOperationCompleted;

        private System.Threading.SendOrPostCallback QueryFormDefineByIdWithoutBinaryDataOperationCompleted;

        private System.Threading.SendOrPostCallback QueryFormDefineByCodeOperationCompleted;

        private System.Threading.SendOrPostCallback QueryFormDefineByCodeWithoutBinaryDataOperationCompleted;

        private System.Threading.SendOrPostCallback QueryFormDefineByCodeInTaskOperationCompleted;

        private System.Threading.SendOrPostCallback QueryFormDefineByCodeInTaskWithoutBinaryDataOperationCompleted;

        private System.Threading.SendOrPostCallback GetAllFormDefinesOperationCompleted;

        private System.Threading.SendOrPostCallback GetAllFormDefinesWithoutBinaryDataOperationCompleted;

        private System.Threading.SendOrPostCallback GetAllFormDefinesInTaskOperationCompleted;

        private System.Threading.SendOrPostCallback GetAllFormDefinesInTaskWithoutBinaryDataOperationCompleted;

        private System.Threading.SendOrPostCallback SetReportDataToFormOperationCompleted;

        private System.Threading.SendOrPostCallback GetReportDataFromFormOperationCompleted;

        private System.Threading.SendOrPostCallback CreateFormGroupOperationCompleted;

        private System.Threading.SendOrPostCallback InsertFormGroupOperationCompleted;

        private System.Threading.SendOrPostCallback UpdateFormGroupOperationCompleted;

        private System.Threading.SendOrPostCallback DeleteFormGroupOperationCompleted;

        private System.Threading.SendOrPostCallback QueryFormGroupByIdOperationCompleted;

        private System.Threading.SendOrPostCallback QueryFormGroupByTitleOperationCompleted;

        private System.Threading.SendOrPostCallback QueryFormGroupByTitleInTaskOperationCompleted;

        private System.Threading.SendOrPostCallback GetRootFormGroupsOperationCompleted;

        private System.Threading.SendOrPostCallback GetRootFormGroupsByTaskOperationCompleted;

        private System.Threading.SendOrPostCallback GetChildFormGroupsOperationCompleted;

        private System.Threading.SendOrPostCallback AddFormToGroupOperationCompleted;

        private System.Threading.SendOrPostCallback RemoveFormFromGroupOperationCompleted;

        private System.Threading.SendOrPostCallback GetAllFormsInGroupOperationCompleted;

        private System.Threading.SendOrPostCallback GetAllFormsInGroupWithoutBinaryDataOperationCompleted;

        private System.Threading.SendOrPostCallback GetAllFormsFromOtherOperationCompleted;

        private System.Threading.SendOrPostCallback CreateDataRegionDefineOperationCompleted;

        private System.Threading.SendOrPostCallback InsertDataRegionDefineOperationCompleted;

        private System.Threading.SendOrPostCallback UpdateDataRegionDefineOperationCompleted;

        private System.Threading.SendOrPostCallback DeleteDataRegionDefineOperationCompleted;

        private System.Threading.SendOrPostCallback QueryDataRegionDefineByIdOperationCompleted;

        private System.Threading.SendOrPostCallback GetAllRegionsInFormOperationCompleted;

        private System.Threading.SendOrPostCallback InsertDataRegionDefinesOperationCompleted;

        private System.Threading.SendOrPostCallback UpdateDataRegionDefinesOperationCompleted;

        private System.Threading.SendOrPostCallback DeleteDataRegionDefinesOperationCompleted;

        private System.Threading.SendOrPostCallback CreateDataRegionDefinesOperationCompleted;

        private System.Threading.SendOrPostCallback GetDataRegionsBySingleTableIDOperationCompleted;

        private System.Threading.SendOrPostCallback CreateDataLinkDefineOperationCompleted;

        private System.Threading.SendOrPostCallback InsertDataLinkDefineOperationCompleted;

        private System.Threading.SendOrPostCallback UpdateDataLinkDefineOperationCompleted;

        private System.Threading.SendOrPostCallback DeleteDataLinkDefineOperationCompleted;

        private System.Threading.SendOrPostCallback DeleteDataLinkDefineByRegionIdOperationCompleted;

        private System.Threading.SendOrPostCallback QueryDataLinkDefineByIdOperationCompleted;

        private System.Threading.SendOrPostCallback GetAllLinksInFormOperationCompleted;

        private System.Threading.SendOrPostCallback GetAllEnumsInFormsOperationCompleted;

        private System.Threading.SendOrPostCallback GetAllLinksInRegionOperationCompleted;

        private System.Threading.SendOrPostCallback InsertDataLinkDefinesOperationCompleted;

        private System.Threading.SendOrPostCallback UpdateDataLinkDefinesOperationCompleted;

        private System.Threading.SendOrPostCallback DeleteDataLinkDefinesOperationCompleted;

        private System.Threading.SendOrPostCallback CreateDataLinkDefinesOperationCompleted;

        private System.Threading.SendOrPostCallback UpdateBinaryDataForFormOperationCompleted;

        private System.Threading.SendOrPostCallback DeleteDataLinkDefinesByFieldIdOperationCompleted;

        private System.Threading.SendOrPostCallback DeleteDataLinkDefinesByFieldIdsOperationCompleted;

        private System.Threading.SendOrPostCallback GetRefrencedDataLinkByFieldOperationCompleted;

        private System.Threading.SendOrPostCallback GetFormByFieldOperationCompleted;

        private System.Threading.SendOrPostCallback SynachrizeFormDefineOperationCompleted;

        public FormService() {
            string urlSetting = System.Configuration.ConfigurationManager.AppSettings["FormServiceUrl"];
            if ((urlSetting != null)) {
                this.Url = urlSetting;
            }
            else {
                this.Url = "http://localhost:6668/Webservice/FormService.asmx";
            }
        }

        public event SynachrizeFormStyleCompletedEventHandler SynachrizeFormStyleCompleted;

        public event SyncFormLabelsCompletedEventHandler SyncFormLabelsCompleted;

        public event GetAllFormGroupLinkCompletedEventHandler GetAllFormGroupLinkCompleted;

        public event GetAllFormGroupsCompletedEventHandler GetAllFormGroupsCompleted;

        public event GetFormGroupsByFormIdCompletedEventHandler GetFormGroupsByFormIdCompleted;

        public event CreateFormDefineCompletedEventHandler CreateFormDefineCompleted;

        public event InsertFormDefineCompletedEventHandler InsertFormDefineCompleted;

        public event AddNewFormDefineCompletedEventHandler AddNewFormDefineCompleted;

        public event UpdateFormDefineCompletedEventHandler UpdateFormDefineCompleted;

        public event UpdateFormDefineLabelsCompletedEventHandler UpdateFormDefineLabelsCompleted;

        public event DeleteFormDefineCompletedEventHandler DeleteFormDefineCompleted;

        public event QueryFormDefineByIdCompletedEventHandler QueryFormDefineByIdCompleted;

        public event QueryRuntimeFormDefineByIdCompletedEventHandler QueryRuntimeFormDefineByIdCompleted;

        public event QueryFormDefineByIdWithoutBinaryDataCompletedEventHandler QueryFormDefineByIdWithoutBinaryDataCompleted;

        public event QueryFormDefineByCodeCompletedEventHandler QueryFormDefineByCodeCompleted;

        public event QueryFormDefineByCodeWithoutBinaryDataCompletedEventHandler QueryFormDefineByCodeWithoutBinaryDataCompleted;

        public event QueryFormDefineByCodeInTaskCompletedEventHandler QueryFormDefineByCodeInTaskCompleted;

        public event QueryFormDefineByCodeInTaskWithoutBinaryDataCompletedEventHandler QueryFormDefineByCodeInTaskWithoutBinaryDataCompleted;

        public event GetAllFormDefinesCompletedEventHandler GetAllFormDefinesCompleted;

        public event GetAllFormDefinesWithoutBinaryDataCompletedEventHandler GetAllFormDefinesWithoutBinaryDataCompleted;

        public event GetAllFormDefinesInTaskCompletedEventHandler GetAllFormDefinesInTaskCompleted;

        public event GetAllFormDefinesInTaskWithoutBinaryDataCompletedEventHandler GetAllFormDefinesInTaskWithoutBinaryDataCompleted;

        public event SetReportDataToFormCompletedEventHandler SetReportDataToFormCompleted;

        public event GetReportDataFromFormCompletedEventHandler GetReportDataFromFormCompleted;

        public event CreateFormGroupCompletedEventHandler CreateFormGroupCompleted;

        public event InsertFormGroupCompletedEventHandler InsertFormGroupCompleted;

        public event UpdateFormGroupCompletedEventHandler UpdateFormGroupCompleted;

        public event DeleteFormGroupCompletedEventHandler DeleteFormGroupCompleted;

        public event QueryFormGroupByIdCompletedEventHandler QueryFormGroupByIdCompleted;

        public event QueryFormGroupByTitleCompletedEventHandler QueryFormGroupByTitleCompleted;

        public event QueryFormGroupByTitleInTaskCompletedEventHandler QueryFormGroupByTitleInTaskCompleted;

        public event GetRootFormGroupsCompletedEventHandler GetRootFormGroupsCompleted;

        public event GetRootFormGroupsByTaskCompletedEventHandler GetRootFormGroupsByTaskCompleted;

        public event GetChildFormGroupsCompletedEventHandler GetChildFormGroupsCompleted;

        public event AddFormToGroupCompletedEventHandler AddFormToGroupCompleted;

        public event RemoveFormFromGroupCompletedEventHandler RemoveFormFromGroupCompleted;

        public event GetAllFormsInGroupCompletedEventHandler GetAllFormsInGroupCompleted;

        public event GetAllFormsInGroupWithoutBinaryDataCompletedEventHandler GetAllFormsInGroupWithoutBinaryDataCompleted;

        public event GetAllFormsFromOtherCompletedEventHandler GetAllFormsFromOtherCompleted;

        public event CreateDataRegionDefineCompletedEventHandler CreateDataRegionDefineCompleted;

        public event InsertDataRegionDefineCompletedEventHandler InsertDataRegionDefineCompleted;

        public event UpdateDataRegionDefineCompletedEventHandler UpdateDataRegionDefineCompleted;

        public event DeleteDataRegionDefineCompletedEventHandler DeleteDataRegionDefineCompleted;

        public event QueryDataRegionDefineByIdCompletedEventHandler QueryDataRegionDefineByIdCompleted;

        public event GetAllRegionsInFormCompletedEventHandler GetAllRegionsInFormCompleted;
    }
}
