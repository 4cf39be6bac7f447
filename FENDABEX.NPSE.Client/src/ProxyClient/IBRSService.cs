namespace FENDABEX.NPSE.Client.ProxyClient {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContract(ConfigurationName = "ProxyClient.IBRSService")]
    public interface IBRSService {
        
        [System.ServiceModel.OperationContract(Action = "http://tempuri.org/IBRSService/DownloadCALTANORSettings", ReplyAction = "http://tempuri.org/IBRSService/DownloadCALTANORSettingsResponse")]
        CALTANORDownloads DownloadCALTANORSettings(string token);
        
        [System.ServiceModel.OperationContract(Action = "http://tempuri.org/IBRSService/DownloadBECESettings", ReplyAction = "http://tempuri.org/IBRSService/DownloadBECESettingsResponse")]
        BECEDownloads DownloadBECESettings(string token);
        
        [System.ServiceModel.OperationContract(Action = "http://tempuri.org/IBRSService/DownloadNPSESettings", ReplyAction = "http://tempuri.org/IBRSService/DownloadNPSESettingsResponse")]
        NPSEDownloads DownloadNPSESettings(string token);
        
        [System.ServiceModel.OperationContract(Action = "http://tempuri.org/IBRSService/UploadCandidates", ReplyAction = "http://tempuri.org/IBRSService/UploadCandidatesResponse")]
        UploadResponse UploadCandidates(string token, CandidateUpload candidatesToUpload, string examType);
        
        [System.ServiceModel.OperationContract(Action = "http://tempuri.org/IBRSService/UploadCandidatesCASS", ReplyAction = "http://tempuri.org/IBRSService/UploadCandidatesCASSResponse")]
        UploadResponse UploadCandidatesCASS(string token, CandidateCASS[] candidateCASSToUpload, string examType);
        
        [System.ServiceModel.OperationContract(Action = "http://tempuri.org/IBRSService/UploadCandidatesCASSPerCandidate", ReplyAction = "http://tempuri.org/IBRSService/UploadCandidatesCASSPerCandidateResponse")]
        UploadResponse UploadCandidatesCASSPerCandidate(string token, CandidateCASS[] candidateCASSToUpload, string examType);
        
        [System.ServiceModel.OperationContract(Action = "http://tempuri.org/IBRSService/SystemActivation", ReplyAction = "http://tempuri.org/IBRSService/SystemActivationResponse")]
        SchoolInfo SystemActivation(string schoolCode, string token, string schoolType);
        
        [System.ServiceModel.OperationContract(Action = "http://tempuri.org/IBRSService/GetCurrentSession", ReplyAction = "http://tempuri.org/IBRSService/GetCurrentSessionResponse")]
        SystemSetting GetCurrentSession();
    }
    

}
