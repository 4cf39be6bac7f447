/*
 * Runs the two stored procedures behind the subject analysis over the shared OleDb connection and
 * returns the first result table in an OperationResult. On an exception, the message goes into
 * Error, the exception is logged and RetVal is left unset, so RetVal holds a table only when the
 * query succeeded.
 */
using System;
using System.Data.OleDb;
using System.Data;

namespace FENDABEX.CALTANOR.Client
{
   public class SubjectAnalysisDB
    {
           public static OperationResult FetchSubjectCount()
           {
               OleDbCommand cmd = null;
               DataTable dt = null;
               DataSet ds = new DataSet();

               OperationResult opResult = new OperationResult();
               OleDbDataAdapter adap = new OleDbDataAdapter();

               try
               {
                   cmd = AppConnection.GetConnection().CreateCommand();
                   cmd.CommandType = CommandType.StoredProcedure;
                   cmd.CommandText = "FLTCandidateSubject_Count";

                   adap.SelectCommand = cmd;
                   adap.Fill(ds);
                   // Tables[0] throws if the procedure returns no result set; that ends in the
                   // catch like any other query error.
                   dt = ds.Tables[0];
                   AppConnection.GetConnection().Close();


                   opResult.RetVal = dt;
               }
               catch (Exception ex)
               {
                   opResult.Error = ex.Message;
                   ErrorMgt.WriteLog(ex);
               }
               finally
               {
                   // Closes the shared connection on the error path too.
                   AppConnection.GetConnection().Close();
               }

               return opResult;

           }
           public static OperationResult FetchCandidate(string SubjectCode)
           {
               OleDbCommand cmd;
               DataTable dt = null;
               DataSet ds = new DataSet();

               OperationResult opResult = new OperationResult();
               OleDbDataAdapter adap = new OleDbDataAdapter();

               try
               {
                   cmd = AppConnection.GetConnection().CreateCommand();
                   cmd.CommandType = CommandType.StoredProcedure;
                   cmd.CommandText = "FLTCandidateSubject_FetchBySubjectCode";

                   // OleDb binds parameters by position, not by name, so this single value feeds
                   // the procedure's first parameter.
                   cmd.Parameters.Add(new OleDbParameter("@SubjectCode", SubjectCode));

                   adap.SelectCommand = cmd;
                   adap.Fill(ds);
                   // Fill opens the closed connection itself when needed; the result is a
                   // disconnected table that the grid can keep after the connection closes.
                   dt = ds.Tables[0];
                   AppConnection.GetConnection().Close();
                   cmd.Parameters.Clear();

                   opResult.RetVal = dt;
               }
               catch (Exception ex)
               {
                   opResult.Error = ex.Message;
                   ErrorMgt.WriteLog(ex);
               }


               return opResult;

           }
    }
}
