/*
 * Typed WCF client for the registration service. Each public operation forwards its arguments
 * unchanged to the matching call on the channel and goes through Call. Call runs the request with
 * no synchronization context and puts the caller's context back afterwards. Results and service
 * faults reach the caller as the channel returns or throws them.
 */
namespace FENDABEX.CALTANOR.Client.ProxyClient
{
    using System;
    using System.Threading;

    /// <summary>
    /// Client of the registration web service; the endpoint comes from App.config.
    /// </summary>
    public class FENDABEXServiceClient : System.ServiceModel.ClientBase<IBRSService>, IBRSService
    {
        /// <summary>
        /// Calls the service without the caller's synchronization context: under Mono the web
        /// request would otherwise post its completion to the UI thread that is waiting for it.
        /// </summary>
        private T Call<T>(Func<IBRSService, T> call)
        {
            // Saved before clearing, so the finally block can restore exactly this context; it is
            // null when none was set.
            SynchronizationContext context = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(null);
            try
            {
                // Channel is the typed proxy that ClientBase builds from the configured endpoint;
                // the call runs synchronously on this thread, and its result is returned after the
                // finally block runs.
                return call(Channel);
            }
            finally
            {
                // Runs on success and on exceptions alike, so a failed call never leaves the UI
                // thread without its context.
                SynchronizationContext.SetSynchronizationContext(context);
            }
        }

        /// <summary>
        /// Each wrapper is a lambda over the channel; a new operation added to IBRSService should
        /// follow the same pattern so it also gets the context handling.
        /// </summary>
        public CALTANORDownloads DownloadCALTANORSettingsV2(string token)
        {
            return Call(channel => channel.DownloadCALTANORSettingsV2(token));
        }

        public BECEDownloads DownloadBECESettings(string token)
        {
            return Call(channel => channel.DownloadBECESettings(token));
        }

        public NPSEDownloads DownloadNPSESettings(string token)
        {
            return Call(channel => channel.DownloadNPSESettings(token));
        }

        public UploadResponse UploadCandidatesV3(string token, CandidateUpload candidatesToUpload, string examType, string appSignature)
        {
            return Call(channel => channel.UploadCandidatesV3(token, candidatesToUpload, examType, appSignature));
        }

        public UploadResponse UploadCandidates(string token, CandidateUpload candidatesToUpload, string examType)
        {
            return Call(channel => channel.UploadCandidates(token, candidatesToUpload, examType));
        }

        public UploadResponse UploadCandidatesCASS(string token, CandidateCASS[] candidateCASSToUpload, string examType)
        {
            return Call(channel => channel.UploadCandidatesCASS(token, candidateCASSToUpload, examType));
        }

        public UploadResponse UploadCandidatesCASSPerCandidate(string token, CandidateCASS[] candidateCASSToUpload, string examType)
        {
            return Call(channel => channel.UploadCandidatesCASSPerCandidate(token, candidateCASSToUpload, examType));
        }

        public SchoolInfo SystemActivation(string schoolCode, string token, string schoolType)
        {
            return Call(channel => channel.SystemActivation(schoolCode, token, schoolType));
        }

        public SystemSetting GetCurrentSession()
        {
            return Call(channel => channel.GetCurrentSession());
        }

        public string DownloadApplicants(string centerPin, string startYear, string endYear, string schoolCode)
        {
            return Call(channel => channel.DownloadApplicants(centerPin, startYear, endYear, schoolCode));
        }

        public string DownloadApplicant(string casRef, string schoolCode, string startYear, string endYear)
        {
            return Call(channel => channel.DownloadApplicant(casRef, schoolCode, startYear, endYear));
        }
    }
}
