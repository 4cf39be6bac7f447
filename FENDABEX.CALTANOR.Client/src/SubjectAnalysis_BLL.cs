using System;

namespace FENDABEX.CALTANOR.Client
{
    public class SubjectAnalysis_BLL
    {
        /// <summary>
        /// This method calls class SubjectAnalysisDB to fetch subject count
        /// </summary>
        public static OperationResult FetchSubjectCount()
        {
            // Pre-built so that an exception from SubjectAnalysisDB comes back as this instance
            // with Error set; otherwise it is swapped for the returned object.
            OperationResult result = new OperationResult();
            try
            {
                result = SubjectAnalysisDB.FetchSubjectCount();
            }
            catch(Exception ex)
            {
                result.Error = ex.Message;
            }
            return result; 
        }

        /// <summary>
        /// This method calls class SubjectAnalysisDB to fetch candidate details by SubjectCode
        /// </summary>
        public static OperationResult FetchCandidate(string SubjectCode)
        {
            OperationResult result = new OperationResult();
            try
            {
                // SubjectCode is passed on unchecked, so a null or empty code reaches
                // SubjectAnalysisDB as is.
                result = SubjectAnalysisDB.FetchCandidate(SubjectCode);
            }
            catch (Exception ex)
            {
                result.Error = ex.Message;
            }
            return result; 
        }
    }
}
