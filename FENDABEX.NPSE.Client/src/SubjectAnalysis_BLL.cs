/*
 * Passes subject-analysis queries to SubjectAnalysisDB and returns its OperationResult. Any
 * exception becomes an Error message on the result instead of escaping to the caller.
 */
using System;
using System.Data.OleDb;

namespace FENDABEX.NPSE.Client
{
    public  class SubjectAnalysis_BLL
    {
        public static OperationResult FetchSubjectCount()
        {
            // Created before the call so the catch has an object to set Error on when
            // SubjectAnalysisDB throws before assigning Result.
            OperationResult Result = new OperationResult();
            try
            {
                  Result = SubjectAnalysisDB.FetchSubjectCount();
            }
            catch (Exception ex)
            {
                Result.Error = ex.Message;
            }
            return Result;
        }

        public static OperationResult FetchCandidate(string SubjectCode)
        {
            OperationResult Result = new OperationResult();
            try
            {
                // The subject code is passed through unchanged for SubjectAnalysisDB to match.
                Result = SubjectAnalysisDB.FetchCandidate(SubjectCode);
            }
            catch (Exception ex)
            {
                Result.Error = ex.Message;
            }
            return Result;
               
        }
    }
}
