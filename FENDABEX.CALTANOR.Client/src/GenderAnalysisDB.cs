/*
 * Runs two stored procedures on the shared OLE DB connection from AppConnection and returns the
 * first result table in OperationResult.RetVal. On any exception the message goes to Error and to
 * the log, and RetVal is left null, which callers must handle. The connection is closed after each
 * fill.
 */
using System;
using System.Data.OleDb;
using System.Data;

namespace FENDABEX.CALTANOR.Client
{
   public class GenderAnalysisDB
    {
           public static OperationResult FetchGenderCount()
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
                   cmd.CommandText = "FLTCandidate_GenderAnalysis";

                   adap.SelectCommand = cmd;
                   adap.Fill(ds);
                   // Only the first result set is returned; a procedure that returns none makes
                   // this index throw into the catch.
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
                   // Runs on both the success and failure paths, so a failed fill still closes the
                   // connection.
                   AppConnection.GetConnection().Close();
               }

               return opResult;

           }
           public static OperationResult FetchCandidate(int Gender)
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
                   cmd.CommandText = "FLTCandidate_FetchRecordByGender";

                   // GenderAnalysis passes 1 for Male and 2 for Female, or 0 if no row has matched
                   // yet.
                   cmd.Parameters.Add(new OleDbParameter("@Gender", Gender));

                   adap.SelectCommand = cmd;
                   adap.Fill(ds);
                   dt = ds.Tables[0];
                   AppConnection.GetConnection().Close();
                   cmd.Parameters.Clear();

                   opResult.RetVal = dt;
               }
               catch (Exception ex)
               {
                   // RetVal stays null here, and GenderAnalysis reaches its error message when it
                   // reads Rows on the result.
                   opResult.Error = ex.Message;
                   ErrorMgt.WriteLog(ex);
               }


               return opResult;

           }
    }
}
