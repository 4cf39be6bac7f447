/*
 * Runs two Access stored queries through connections from AppConnection. One reads rows matching a
 * username and password into a DataSet table named "User". The other sets a new password for a
 * user ID. Each call opens its own connection and closes it after the try/catch. Failures are
 * logged and reported as null or -99.
 */
using System;
using System.Data;
using System.Data.OleDb;

namespace FENDABEX.NPSE.Client
{
    public class LoginDal
    {
        public static DataSet FetchUser(string Username, string Password)
        {
            DataSet ds = new DataSet();
            OleDbCommand cmd = new OleDbCommand();
            cmd = AppConnection.GetConnection().CreateCommand();
            try
            {
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                cmd.CommandText = "FLTUsers_Select";
                // OLE DB binds parameters by position, not by name, so these must be added in the
                // order the stored query declares them.
                cmd.Parameters.Add(new OleDbParameter("@Username", Username));
                cmd.Parameters.Add(new OleDbParameter("@Password", Password));
                OleDbDataAdapter da = new OleDbDataAdapter(cmd);
                // No match gives an empty "User" table; a null DataSet instead means an exception
                // was logged.
                da.Fill(ds, "User");
            }
            catch (Exception e)
            {
                ErrorMgt.WriteLog(e); ds = null;
            }
            // Closing after the catch releases the connection whether the fill succeeded or
            // failed.
            cmd.Connection.Close();
            return ds;

        }
        /// <summary>
        /// Returns 1 once the update runs and -99 if it threw. The affected-row count is ignored,
        /// so an unknown ID still returns 1.
        /// </summary>
        public static int UserPassword_Update(int ID, string Password)
        {
            OleDbCommand cmd = new OleDbCommand();
            cmd = AppConnection.GetConnection().CreateCommand();
            int Result = 0;
            try
            {
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                cmd.CommandText = "FLTUsers_UpdatePassword";
                // Password is added before ID because OLE DB maps these by position to the query's
                // parameters.
                cmd.Parameters.Add(new OleDbParameter("@Password", Password));
                cmd.Parameters.Add(new OleDbParameter("@ID", ID));
                cmd.ExecuteNonQuery();
                cmd.CommandText = "SelectIdentity";
                cmd.Parameters.Clear();
                Result = 1;
            }
            catch (Exception e)
            {
                ErrorMgt.WriteLog(e); Result = -99;
            }
            cmd.Connection.Close();
            return Result;
        }
    }
}
