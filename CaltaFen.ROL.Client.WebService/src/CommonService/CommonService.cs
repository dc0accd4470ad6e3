namespace CaltaFen.ROL.Client.Webservice.CommonService {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Web.Services.Protocols;
    using System.ComponentModel;
    using System.Web.Services;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="CommonServiceSoap", Namespace="http://ROL.example")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BaseDefine))]
    public partial class CommonService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback DeleteConfigsByTaskIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback testOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCheckSysOptionErrorTitleOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCheckSysOptionWarningTitleOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCheckSysOptionPromptTitleOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAllSystemVariablesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetRelatedFieldsOperationCompleted;
        
        private System.Threading.SendOrPostCallback ExportParamOperationCompleted;
        
        private System.Threading.SendOrPostCallback ImportParamOperationCompleted;
        
        private System.Threading.SendOrPostCallback ExportAllTablesOperationCompleted;
        
        private System.Threading.SendOrPostCallback ImportAllTablesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetImpExpJobStateOperationCompleted;
        
        private System.Threading.SendOrPostCallback SendStopImpExpRequestOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetExportResultOperationCompleted;
        
        private System.Threading.SendOrPostCallback SplitTableOperationCompleted;
        
        private System.Threading.SendOrPostCallback SplitTableByFormIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback LoginOperationCompleted;
        
        private System.Threading.SendOrPostCallback RetrieveUserPwdOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdatePwdOperationCompleted;
        
        private System.Threading.SendOrPostCallback UserProfileInitOperationCompleted;
        
        private System.Threading.SendOrPostCallback UserProfileSaveOperationCompleted;
        
        private System.Threading.SendOrPostCallback NewLoginOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetFieldCodeGlobalUniqueOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetGlobalFieldCodeOperationCompleted;
        
        private System.Threading.SendOrPostCallback ResetDataBaseOperationCompleted;
        
        private System.Threading.SendOrPostCallback ResetDataBaseExceptTabOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateSeqCurValOperationCompleted;
        
        private System.Threading.SendOrPostCallback CreateAllSeqOperationCompleted;
        
        private System.Threading.SendOrPostCallback InitAllTableOperationCompleted;
        
        private System.Threading.SendOrPostCallback PublishOperationCompleted;
        
        private System.Threading.SendOrPostCallback PublishToDefaultDataAreaByTaskOperationCompleted;
        
        private System.Threading.SendOrPostCallback PublishParameterToDataAreaOperationCompleted;
        
        private System.Threading.SendOrPostCallback ParameterPublishByTableOperationCompleted;
        
        private System.Threading.SendOrPostCallback ParameterPublishByFormOperationCompleted;
        
        private System.Threading.SendOrPostCallback ParameterPublishByTaskOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPublishLogByStateOperationCompleted;
        
        private System.Threading.SendOrPostCallback SyncAssigendParamRecordOperationCompleted;
        
        private System.Threading.SendOrPostCallback SyncAssigendParamGroupLinkRecordOperationCompleted;
        
        private System.Threading.SendOrPostCallback ResetCacheManualOperationCompleted;
        
        private System.Threading.SendOrPostCallback EnumMaintOperationCompleted;
        
        private System.Threading.SendOrPostCallback FormHtmlGenerateOperationCompleted;
        
        private System.Threading.SendOrPostCallback UploadSqlldrParamPackageOperationCompleted;
        
        private System.Threading.SendOrPostCallback UploadSqlldrParamPackageForObjectOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetJobStateForParamImportOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetServerListOperationCompleted;
        
        private System.Threading.SendOrPostCallback ReconstructDictionaryTableOperationCompleted;
        
        private System.Threading.SendOrPostCallback ExportParamPackageOperationCompleted;
        
        private System.Threading.SendOrPostCallback ExportParamPackageByAllOperationCompleted;
        
        private System.Threading.SendOrPostCallback ExportParamPackageByTaskOperationCompleted;
        
        private System.Threading.SendOrPostCallback ExportParamPackageByObjectOperationCompleted;
        
        private System.Threading.SendOrPostCallback SendStopCheckRequestOperationCompleted;
        
        private System.Threading.SendOrPostCallback SendCheckRequestOperationCompleted;

        private System.Threading.SendOrPostCallback SendCheckAllRequestOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetJobCanPublishOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetJobStateOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCheckLogsOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteCheckLogsByJobIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteAllCheckLogsOperationCompleted;
        
        private System.Threading.SendOrPostCallback AutoUpdateCheckResultByLogOperationCompleted;
        
        private System.Threading.SendOrPostCallback ClearUpdateCheckResultByJobIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback SendCheckAllRequestByTypeOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetRelationShipJsonStringOperationCompleted;
        
        private System.Threading.SendOrPostCallback ResetRelationShipCacheOperationCompleted;

        private System.Threading.SendOrPostCallback ChangePwdOperationCompleted;
        
        private System.Threading.SendOrPostCallback NBJioParaUploadOperationCompleted;
        
        private System.Threading.SendOrPostCallback PublishFormulaAndPrintOperationCompleted;

        private System.Threading.SendOrPostCallback GetBMProfileOperationCompleted;
        
        private System.Threading.SendOrPostCallback SaveBMProfileOperationCompleted;

        private System.Threading.SendOrPostCallback UploadSqlldrParamPackageForCheckRecordTableOperationCompleted;
        
        private System.Threading.SendOrPostCallback ExportParamPackageByCheckRecordTableOperationCompleted;

        private System.Threading.SendOrPostCallback QueryConfigsByTaskIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback InsertConfigOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateConfigOperationCompleted;
        
        private System.Threading.SendOrPostCallback QueryAllConfigOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteConfigOperationCompleted;

        public CommonService() {
            string urlSetting = System.Configuration.ConfigurationManager.AppSettings["CommonServiceUrl"];
            if ((urlSetting != null)) {
                this.Url = urlSetting;
            }
            else {
                this.Url = "http://localhost:85/webservice/Commonservice.asmx";
            }
        }
        
        public event DeleteConfigsByTaskIdCompletedEventHandler DeleteConfigsByTaskIdCompleted;
        
        public event testCompletedEventHandler testCompleted;
        
        public event GetCheckSysOptionErrorTitleCompletedEventHandler GetCheckSysOptionErrorTitleCompleted;
        
        public event GetCheckSysOptionWarningTitleCompletedEventHandler GetCheckSysOptionWarningTitleCompleted;
        
        public event GetCheckSysOptionPromptTitleCompletedEventHandler GetCheckSysOptionPromptTitleCompleted;
        
        public event GetAllSystemVariablesCompletedEventHandler GetAllSystemVariablesCompleted;
        
        public event GetRelatedFieldsCompletedEventHandler GetRelatedFieldsCompleted;
        
        public event ExportParamCompletedEventHandler ExportParamCompleted;
        
        public event ImportParamCompletedEventHandler ImportParamCompleted;
        
        public event ExportAllTablesCompletedEventHandler ExportAllTablesCompleted;
        
        public event ImportAllTablesCompletedEventHandler ImportAllTablesCompleted;
        
        public event GetImpExpJobStateCompletedEventHandler GetImpExpJobStateCompleted;
        
        public event SendStopImpExpRequestCompletedEventHandler SendStopImpExpRequestCompleted;
        
        public event GetExportResultCompletedEventHandler GetExportResultCompleted;
        
        public event SplitTableCompletedEventHandler SplitTableCompleted;
        
        public event SplitTableByFormIDCompletedEventHandler SplitTableByFormIDCompleted;
        
        public event LoginCompletedEventHandler LoginCompleted;
        
        public event RetrieveUserPwdCompletedEventHandler RetrieveUserPwdCompleted;
        
        public event UpdatePwdCompletedEventHandler UpdatePwdCompleted;
        
        public event UserProfileInitCompletedEventHandler UserProfileInitCompleted;
        
        public event UserProfileSaveCompletedEventHandler UserProfileSaveCompleted;
        
        public event NewLoginCompletedEventHandler NewLoginCompleted;
        
        public event GetFieldCodeGlobalUniqueCompletedEventHandler GetFieldCodeGlobalUniqueCompleted;
        
        public event GetGlobalFieldCodeCompletedEventHandler GetGlobalFieldCodeCompleted;
        
        public event ResetDataBaseCompletedEventHandler ResetDataBaseCompleted;
        
        public event ResetDataBaseExceptTabCompletedEventHandler ResetDataBaseExceptTabCompleted;
        
        public event UpdateSeqCurValCompletedEventHandler UpdateSeqCurValCompleted;
        
        public event CreateAllSeqCompletedEventHandler CreateAllSeqCompleted;
        
        public event InitAllTableCompletedEventHandler InitAllTableCompleted;
        
        public event PublishCompletedEventHandler PublishCompleted;
        
        public event PublishToDefaultDataAreaByTaskCompletedEventHandler PublishToDefaultDataAreaByTaskCompleted;
        
        public event PublishParameterToDataAreaCompletedEventHandler PublishParameterToDataAreaCompleted;
        
        public event ParameterPublishByTableCompletedEventHandler ParameterPublishByTableCompleted;
        
        public event ParameterPublishByFormCompletedEventHandler ParameterPublishByFormCompleted;
        
        public event ParameterPublishByTaskCompletedEventHandler ParameterPublishByTaskCompleted;
        
        public event GetPublishLogByStateCompletedEventHandler GetPublishLogByStateCompleted;
        
        public event SyncAssigendParamRecordCompletedEventHandler SyncAssigendParamRecordCompleted;
        
        public event SyncAssigendParamGroupLinkRecordCompletedEventHandler SyncAssigendParamGroupLinkRecordCompleted;
        
        public event ResetCacheManualCompletedEventHandler ResetCacheManualCompleted;
        
        public event EnumMaintCompletedEventHandler EnumMaintCompleted;
        
        public event FormHtmlGenerateCompletedEventHandler FormHtmlGenerateCompleted;
        
        public event UploadSqlldrParamPackageCompletedEventHandler UploadSqlldrParamPackageCompleted;
        
        public event UploadSqlldrParamPackageForObjectCompletedEventHandler UploadSqlldrParamPackageForObjectCompleted;
        
        public event GetJobStateForParamImportCompletedEventHandler GetJobStateForParamImportCompleted;
        
        public event GetServerListCompletedEventHandler GetServerListCompleted;
        
        public event ReconstructDictionaryTableCompletedEventHandler ReconstructDictionaryTableCompleted;
        
        public event ExportParamPackageCompletedEventHandler ExportParamPackageCompleted;
        
        public event GetBMProfileCompletedEventHandler GetBMProfileCompleted;
        
        public event SaveBMProfileCompletedEventHandler SaveBMProfileCompleted;
        
        public event UploadSqlldrParamPackageForCheckRecordTableCompletedEventHandler UploadSqlldrParamPackageForCheckRecordTableCompleted;
        
        public event ExportParamPackageByCheckRecordTableCompletedEventHandler ExportParamPackageByCheckRecordTableCompleted;
        
        public event QueryConfigsByTaskIDCompletedEventHandler QueryConfigsByTaskIDCompleted;
        
        public event InsertConfigCompletedEventHandler InsertConfigCompleted;
        
        public event UpdateConfigCompletedEventHandler UpdateConfigCompleted;
        
        public event QueryAllConfigCompletedEventHandler QueryAllConfigCompleted;
        
        public event DeleteConfigCompletedEventHandler DeleteConfigCompleted;
    }
}
