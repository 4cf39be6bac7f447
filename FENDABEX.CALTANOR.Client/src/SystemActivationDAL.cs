/*
 * Writes one school record through the FLTSchoolInfoInsert stored procedure on the shared
 * application connection and turns the outcome into a status code.
 */
using System;
using System.Data;
using System.Data.OleDb;

namespace FENDABEX.CALTANOR.Client
{
   public class SystemActivationDAL
    {
       public static int InsertSchoolInfo(string filePath,string Code, string Name,int schooltype,string SecurityToken,int RegionID,int Status)
       {
           DateTime date = System.DateTime.Now;
           OleDbCommand cmd = new OleDbCommand();
           cmd = AppConnection.GetConnection().CreateCommand();
           int retval = 0;
           try
           {
               cmd.CommandType = CommandType.StoredProcedure;
               cmd.CommandText = "FLTSchoolInfoInsert";
               // OLE DB binds these parameters by position, not by their @ names, so their order
               // must match the procedure's.
               cmd.Parameters.Add(new OleDbParameter("@SchoolCode", Code));
               cmd.Parameters.Add(new OleDbParameter("@SchoolName", Name));
               cmd.Parameters.Add(new OleDbParameter("@BackupPath", filePath));
               cmd.Parameters.Add(new OleDbParameter("@SchoolType", schooltype));
               cmd.Parameters.Add(new OleDbParameter("@SecurityToken", SecurityToken));
               cmd.Parameters.Add(new OleDbParameter("@RegionID", RegionID));
               cmd.Parameters.Add(new OleDbParameter("@Status", Status));
               cmd.ExecuteNonQuery();
               retval = 1;
           }
           catch (Exception Ex)
           {
               ErrorMgt.WriteLog(Ex);
               // A failure is logged and reported as -99 instead of being thrown, so callers must
               // check the return value.
               retval = -99;
           }
           cmd.Connection.Close();
           return retval;
       }
    }
}
