namespace FENDABEX.NPSE.Client.ProxyClient
{
    /// <summary>
    /// Client of the registration web service; the endpoint comes from App.config.
    /// </summary>
    public class FENDABEXServiceClient : System.ServiceModel.ClientBase<IBRSService>, IBRSService
    {
        public CALTANORDownloads DownloadCALTANORSettings(string token)
        {
            return Channel.DownloadCALTANORSettings(token);
        }

        public BECEDownloads DownloadBECESettings(string token)
        {
            return Channel.DownloadBECESettings(token);
        }

        public NPSEDownloads DownloadNPSESettings(string token)
        {
            return Channel.DownloadNPSESettings(token);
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
    }
}
