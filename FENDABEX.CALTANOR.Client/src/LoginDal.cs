/*
 * Runs the user stored procedures over an OLE DB connection from AppConnection. FetchUser fills a
 * DataSet table named "User" or returns null on error, and UserPassword_Update returns 1 or -99.
 * Both log exceptions through ErrorMgt and close the connection after the try.
 */
using System;
using System.Data.OleDb;
using System.Data;

namespace FENDABEX.CALTANOR.Client
{
    public class LoginDal
    {
        public static DataSet FetchUser(string Username,string Password)
        {
            DataSet ds = new DataSet();
           OleDbCommand cmd = new OleDbCommand();
           cmd = AppConnection.GetConnection().CreateCommand();
           try
           {
               cmd.CommandType = CommandType.StoredProcedure;
               cmd.CommandText = "FLTUsers_Select";
               // OLE DB binds parameters by position, so these must stay in the procedure's
               // parameter order; their names are not used to match.
               cmd.Parameters.Add(new OleDbParameter("@Username", Username));
               cmd.Parameters.Add(new OleDbParameter("@Password", Password));
               OleDbDataAdapter DA = new OleDbDataAdapter(cmd);
               DA.Fill(ds, "User");
           }
           catch (Exception Ex)
           {
               ErrorMgt.WriteLog(Ex);
               ds = null;
           }

           cmd.Connection.Close();
            return ds;
        }

        public static int UserPassword_Update(int ID, string Password)
        {
            OleDbCommand cmd = new OleDbCommand();
            cmd = AppConnection.GetConnection().CreateCommand();
            int retval = 0;
            try
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "FLTUsers_UpdatePassword";
                // Password comes before ID here, matching the positional binding noted in
                // FetchUser.
                cmd.Parameters.Add(new OleDbParameter("@Password", Password));
                cmd.Parameters.Add(new OleDbParameter("@ID", ID));
                cmd.ExecuteNonQuery();
                cmd.CommandText = "SelectIdentity";
                cmd.Parameters.Clear();
                // 1 means only that the procedure ran without throwing; rows affected are not
                // checked.
                retval = 1;
            }
            catch (Exception Ex)
            {
                ErrorMgt.WriteLog(Ex);
                retval = -99;
            }
            cmd.Connection.Close();
            return retval;
        }

    }
}
