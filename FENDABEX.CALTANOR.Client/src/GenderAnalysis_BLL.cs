/*
 * Passes gender count and per-gender candidate requests straight to GenderAnalysisDB and turns any
 * exception into an error message on the returned OperationResult, so callers check Error instead
 * of catching.
 */
using System;

namespace FENDABEX.CALTANOR.Client
{
        public class GenderAnalysis_BLL
        { /// <summary>
        /// Gets the count of Male and Female candidates
        /// </summary>
            public static OperationResult FetchGenderCount()
            {
                // If the database call throws, the assignment below never happens, so this fresh
                // result, with only Error set, is what the caller gets.
                OperationResult result = new OperationResult();
                try
                {
                    result = GenderAnalysisDB.FetchGenderCount();
                }
                catch(Exception ex)
                {
                    result.Error = ex.Message;
                }
                return result;
            }

            /// <summary>
            /// Get Candidate by gender
            /// </summary>
            public static OperationResult FetchCandidate(int Gender)
            {
                OperationResult result = new OperationResult();
                try
                {
                    result = GenderAnalysisDB.FetchCandidate(Gender);
                }
                catch (Exception ex)
                {
                    result.Error = ex.Message;
                }
                return result; 
            }

        }
    
}
