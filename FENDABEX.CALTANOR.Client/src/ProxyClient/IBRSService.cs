namespace FENDABEX.CALTANOR.Client.ProxyClient {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="ProxyClient.IBRSService")]
    public interface IBRSService {

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBRSService/DownloadCALTANORSettingsV2", ReplyAction="http://tempuri.org/IBRSService/DownloadCALTANORSettingsV2Response")]
        FENDABEX.CALTANOR.Client.ProxyClient.CALTANORDownloads DownloadCALTANORSettingsV2(string token);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBRSService/DownloadBECESettings", ReplyAction="http://tempuri.org/IBRSService/DownloadBECESettingsResponse")]
        FENDABEX.CALTANOR.Client.ProxyClient.BECEDownloads DownloadBECESettings(string token);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBRSService/DownloadNPSESettings", ReplyAction="http://tempuri.org/IBRSService/DownloadNPSESettingsResponse")]
        FENDABEX.CALTANOR.Client.ProxyClient.NPSEDownloads DownloadNPSESettings(string token);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBRSService/UploadCandidatesV3", ReplyAction="http://tempuri.org/IBRSService/UploadCandidatesV3Response")]
        FENDABEX.CALTANOR.Client.ProxyClient.UploadResponse UploadCandidatesV3(
                    string token, 
                    FENDABEX.CALTANOR.Client.ProxyClient.CandidateUpload candidatesToUpload, 
                    string examType, 
                    string appSignature);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBRSService/UploadCandidates", ReplyAction="http://tempuri.org/IBRSService/UploadCandidatesResponse")]
        FENDABEX.CALTANOR.Client.ProxyClient.UploadResponse UploadCandidates(string token, FENDABEX.CALTANOR.Client.ProxyClient.CandidateUpload candidatesToUpload, string examType);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBRSService/UploadCandidatesCASS", ReplyAction="http://tempuri.org/IBRSService/UploadCandidatesCASSResponse")]
        FENDABEX.CALTANOR.Client.ProxyClient.UploadResponse UploadCandidatesCASS(string token, FENDABEX.CALTANOR.Client.ProxyClient.CandidateCASS[] candidateCASSToUpload, string examType);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBRSService/UploadCandidatesCASSPerCandidate", ReplyAction="http://tempuri.org/IBRSService/UploadCandidatesCASSPerCandidateResponse")]
        FENDABEX.CALTANOR.Client.ProxyClient.UploadResponse UploadCandidatesCASSPerCandidate(string token, FENDABEX.CALTANOR.Client.ProxyClient.CandidateCASS[] candidateCASSToUpload, string examType);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBRSService/SystemActivation", ReplyAction="http://tempuri.org/IBRSService/SystemActivationResponse")]
        FENDABEX.CALTANOR.Client.ProxyClient.SchoolInfo SystemActivation(string schoolCode, string token, string schoolType);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBRSService/GetCurrentSession", ReplyAction="http://tempuri.org/IBRSService/GetCurrentSessionResponse")]
        FENDABEX.CALTANOR.Client.ProxyClient.SystemSetting GetCurrentSession();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBRSService/DownloadApplicants", ReplyAction="http://tempuri.org/IBRSService/DownloadApplicantsResponse")]
        string DownloadApplicants(string centerPin, string startYear, string endYear, string schoolCode);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBRSService/DownloadApplicant", ReplyAction="http://tempuri.org/IBRSService/DownloadApplicantResponse")]
        string DownloadApplicant(string casRef, string schoolCode, string startYear, string endYear);
    }
}
