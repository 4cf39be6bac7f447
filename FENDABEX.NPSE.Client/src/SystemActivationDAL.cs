/*
 * Reads and inserts school records in the local Access database through two stored queries. The
 * two fetch methods run the same FLTSchoolInfo_Fetch query and differ only in the name of the
 * DataSet table they fill. The insert passes nine values to FLTSchoolInfoInsert. Each method takes
 * a freshly opened connection from AppConnection and closes it after its try/catch. Any exception
 * is logged through ErrorMgt and reported as a null DataSet or -99.
 */
using System;
using System.Data.OleDb;
using System.Data;

namespace FENDABEX.NPSE.Client
{
   public class SystemActivationDAL
    {
       /// <summary>
       /// Method to Fetch School Information in the client machine
       /// </summary>
       /// <returns></returns>
       public static DataSet FetchSchoolInfo()
       {

           DataSet ds = new DataSet();
           OleDbCommand cmd = new OleDbCommand();
           cmd = AppConnection.GetConnection().CreateCommand();
           try
           {
               cmd.CommandType = CommandType.StoredProcedure;
               cmd.CommandText = "FLTSchoolInfo_Fetch";
               OleDbDataAdapter da = new OleDbDataAdapter(cmd);
               // Callers read the result from the table named "Schoolinfo"; a fetch error yields
               // null rather than an empty set.
               da.Fill(ds, "Schoolinfo");
           }
           catch (Exception e)
           {
               ErrorMgt.WriteLog(e); ds = null;
           }
           cmd.Connection.Close();
           return ds;
       }
       /// <summary>
       /// Same query as FetchSchoolInfo, but the rows land in a table named "School", so the two
       /// results are not interchangeable by table name.
       /// </summary>
       public static DataSet FetchSchool()
       {

           DataSet ds = new DataSet();
           OleDbCommand cmd = new OleDbCommand();
           cmd = AppConnection.GetConnection().CreateCommand();
           try
           {
               cmd.CommandType = CommandType.StoredProcedure;
               cmd.CommandText = "FLTSchoolInfo_Fetch";
               OleDbDataAdapter da = new OleDbDataAdapter(cmd);
               da.Fill(ds, "School");
           }
           catch (Exception e)
           {
               ErrorMgt.WriteLog(e); ds = null;
           }
           cmd.Connection.Close();
           return ds;
       }

       public static int InsertSchoolInfo(string filePath, string Code, string Name, int schooltype,string SecurityToken,int RegionID,int Status,string ExamCentreCode,string ExamCentreName)
       {
           DateTime dt = DateTime.Now;

           OleDbCommand cmd = new OleDbCommand();
           cmd = AppConnection.GetConnection().CreateCommand();
           int Result = 0;
           try
           {
               cmd.CommandType = System.Data.CommandType.StoredProcedure;
               cmd.CommandText = "FLTSchoolInfoInsert";

               // OLE DB matches these positionally, so this order must follow the query's
               // parameter list; note filePath goes third as BackupPath.
               cmd.Parameters.Add(new OleDbParameter("@SchoolCode", Code));
               cmd.Parameters.Add(new OleDbParameter("@SchoolName", Name));
               cmd.Parameters.Add(new OleDbParameter("@BackupPath", filePath));
               cmd.Parameters.Add(new OleDbParameter("@SchoolType", schooltype));
               cmd.Parameters.Add(new OleDbParameter("@SecurityToken", SecurityToken));
               cmd.Parameters.Add(new OleDbParameter("@RegionID", RegionID));
               cmd.Parameters.Add(new OleDbParameter("@Status", Status));
               cmd.Parameters.Add(new OleDbParameter("@ExamCentreCode", ExamCentreCode));
               cmd.Parameters.Add(new OleDbParameter("@ExamCentreName", ExamCentreName));
               cmd.ExecuteNonQuery();
               // Result becomes 1 only after ExecuteNonQuery returns, and any thrown exception
               // changes it to -99 instead.
               Result = 1;
           }
           catch (Exception e)
           {
               ErrorMgt.WriteLog(e); Result = -99;
           }
           // The close runs on both the success and the logged-failure paths, so no connection
           // stays open after the insert.
           cmd.Connection.Close();
           return Result;
       }
    }
}
