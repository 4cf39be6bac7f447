/*
 * Passes gender-analysis queries to GenderAnalysisDB and returns its OperationResult. Any
 * exception becomes an Error message instead of escaping to the caller.
 */
using System;
using System.Data.OleDb;

namespace FENDABEX.NPSE.Client
{
    public  class GenderAnalysis_BLL
    {
        public static OperationResult FetchGenderCount()
        {
            // Created before the call so the catch has an object to set Error on when
            // GenderAnalysisDB throws before assigning Result.
            OperationResult Result = new OperationResult();
            try
            {
                  Result = GenderAnalysisDB.FetchGenderCount();
            }
            catch (Exception ex)
            {
                Result.Error = ex.Message;
            }
            return Result;
        }

        public static OperationResult FetchCandidate(int Gender)
        {
            OperationResult Result = new OperationResult();
            try
            {
                Result = GenderAnalysisDB.FetchCandidate(Gender);
            }
            catch (Exception ex)
            {
                Result.Error = ex.Message;
            }
            return Result;
               
        }
    }
}
