namespace FENDABEX.CALTANOR.Client.ProxyClient
{
    /// <summary>
    /// Client of the registration web service; the endpoint comes from App.config.
    /// </summary>
    public class FENDABEXServiceClient : System.ServiceModel.ClientBase<IBRSService>, IBRSService
    {
        public CALTANORDownloads DownloadCALTANORSettingsV2(string token)
        {
            return Channel.DownloadCALTANORSettingsV2(token);
        }

        public BECEDownloads DownloadBECESettings(string token)
        {
            return Channel.DownloadBECESettings(token);
        }

        public NPSEDownloads DownloadNPSESettings(string token)
        {
            return Channel.DownloadNPSESettings(token);
        }

        public UploadResponse UploadCandidatesV3(string token, CandidateUpload candidatesToUpload, string examType, string appSignature)
        {
            return Channel.UploadCandidatesV3(token, candidatesToUpload, examType, appSignature);
        }

        public UploadResponse UploadCandidates(string token, CandidateUpload candidatesToUpload, string examType)
        {
            return Channel.UploadCandidates(token, candidatesToUpload, examType);
        }

        public UploadResponse UploadCandidatesCASS(string token, CandidateCASS[] candidateCASSToUpload, string examType)
        {
            return Channel.UploadCandidatesCASS(token, candidateCASSToUpload, examType);
        }

        public UploadResponse UploadCandidatesCASSPerCandidate(string token, CandidateCASS[] candidateCASSToUpload, string examType)
        {
            return Channel.UploadCandidatesCASSPerCandidate(token, candidateCASSToUpload, examType);
        }

        public SchoolInfo SystemActivation(string schoolCode, string token, string schoolType)
        {
            return Channel.SystemActivation(schoolCode, token, schoolType);
        }

        public SystemSetting GetCurrentSession()
        {
            return Channel.GetCurrentSession();
        }

        public string DownloadApplicants(string centerPin, string startYear, string endYear, string schoolCode)
        {
            return Channel.DownloadApplicants(centerPin, startYear, endYear, schoolCode);
        }

        public string DownloadApplicant(string casRef, string schoolCode, string startYear, string endYear)
        {
            return Channel.DownloadApplicant(casRef, schoolCode, startYear, endYear);
        }
    }
}
