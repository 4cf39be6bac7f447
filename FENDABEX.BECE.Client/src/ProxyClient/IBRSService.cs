namespace FENDABEX.BECE.Client.ProxyClient {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="ProxyClient.IBRSService")]
    public interface IBRSService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBRSService/DownloadCALTANORSettings", ReplyAction="http://tempuri.org/IBRSService/DownloadCALTANORSettingsResponse")]
        FENDABEX.BECE.Client.ProxyClient.CALTANORDownloads DownloadCALTANORSettings(string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBRSService/DownloadBECESettings", ReplyAction="http://tempuri.org/IBRSService/DownloadBECESettingsResponse")]
        FENDABEX.BECE.Client.ProxyClient.BECEDownloads DownloadBECESettings(string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBRSService/DownloadNPSESettings", ReplyAction="http://tempuri.org/IBRSService/DownloadNPSESettingsResponse")]
        FENDABEX.BECE.Client.ProxyClient.NPSEDownloads DownloadNPSESettings(string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBRSService/UploadCandidates", ReplyAction="http://tempuri.org/IBRSService/UploadCandidatesResponse")]
        FENDABEX.BECE.Client.ProxyClient.UploadResponse UploadCandidates(string token, FENDABEX.BECE.Client.ProxyClient.CandidateUpload candidatesToUpload, string examType);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBRSService/UploadCandidatesCASS", ReplyAction="http://tempuri.org/IBRSService/UploadCandidatesCASSResponse")]
        FENDABEX.BECE.Client.ProxyClient.UploadResponse UploadCandidatesCASS(string token, FENDABEX.BECE.Client.ProxyClient.CandidateCASS[] candidateCASSToUpload, string examType);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBRSService/UploadCandidatesCASSPerCandidate", ReplyAction="http://tempuri.org/IBRSService/UploadCandidatesCASSPerCandidateResponse")]
        FENDABEX.BECE.Client.ProxyClient.UploadResponse UploadCandidatesCASSPerCandidate(string token, FENDABEX.BECE.Client.ProxyClient.CandidateCASS[] candidateCASSToUpload, string examType);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBRSService/SystemActivation", ReplyAction="http://tempuri.org/IBRSService/SystemActivationResponse")]
        FENDABEX.BECE.Client.ProxyClient.SchoolInfo SystemActivation(string schoolCode, string token, string schoolType);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBRSService/GetCurrentSession", ReplyAction="http://tempuri.org/IBRSService/GetCurrentSessionResponse")]
        FENDABEX.BECE.Client.ProxyClient.SystemSetting GetCurrentSession();
    }
}
