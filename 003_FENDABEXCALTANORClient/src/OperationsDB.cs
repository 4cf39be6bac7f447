using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using FENDABEX.CALTANOR.Client.ProxyClient;

namespace FENDABEX.CALTANOR.Client
{
    /// <summary>
    /// These are static helpers that each wrap one stored query. Fetch methods log errors and then
    /// return null, an empty object, or the rows read so far, depending on the method.
    /// </summary>
    public class OperationsDB
    {
        public static List<CALTANOR_Applicant> FetchPendingMaster()
        {

            OleDbConnection connection = AppConnection.GetConnection();
            List<CALTANOR_Applicant> users = new List<CALTANOR_Applicant>();

            using (connection)
            {
                try
                {
                    OleDbCommand cmd = new OleDbCommand("FetchPendingMasterList", connection);
                    cmd.CommandType = CommandType.StoredProcedure;

                    OleDbDataReader dr = cmd.ExecuteReader();

                    using (dr)
                    {

                        while (dr.Read())
                        {
                            CALTANOR_Applicant stud = new CALTANOR_Applicant();

                            // Convert.ToInt32 throws when ID is null. That ends the loop, and the
                            // catch returns the applicants read so far.
                            stud.ID = Convert.ToInt32(dr["ID"].ToString());
                            stud.FullName = Common.GetStringValue(dr["CandidateName"]);
                            stud.DOB = Common.GetStringValue(dr["DateOfBirth"]);
                            stud.Gender = Common.GetStringValue(dr["Sex"]);
                            stud.SerialNo = Common.GetStringValue(dr["CandidateNumber"]);

                            users.Add(stud);
                        }
                    }
                    return users;

                }
                catch (Exception exp)
                {
                    ErrorMgt.WriteLog(exp);
                    // On error, the applicants collected before the failure are returned, not
                    // null.
                    return users;
                }
            }

        }
        //FLTUsers_Fetch
        public static List<UsersInfo> FLTUsers_Fetch(int ID)
        {

            // Although it returns a list, this runs FLTUsers_FetchByID for a single ID. On error
            // it returns null, not an empty list.
            OleDbConnection connection = AppConnection.GetConnection();
            List<UsersInfo> users = new List<UsersInfo>();

            using (connection)
            {
                try
                {
                    OleDbCommand cmd = new OleDbCommand("FLTUsers_FetchByID", connection);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add(new OleDbParameter("@ID", ID));
                    cmd.Connection = connection;
                    OleDbDataReader dr = cmd.ExecuteReader();

                    using (dr)
                    {

                        while (dr.Read())
                        {
                            UsersInfo stud = new UsersInfo();

                            stud.ID = Common.GetIntegerValue(dr["ID"].ToString());
                            stud.FirstName = Common.GetStringValue(dr["FirstName"].ToString());
                            stud.LastName = Common.GetStringValue(dr["LastName"].ToString());
                            stud.MiddleName = Common.GetStringValue(dr["MiddleName"].ToString());
                            stud.Username = Common.GetStringValue(dr["Username"].ToString());
                            stud.Password = Common.GetStringValue(dr["Password"].ToString());
                            stud.Role = Common.GetIntegerValue(dr["Role"].ToString());
                            // For example, LastName "Doe", FirstName "Jane" and an empty
                            // MiddleName give "Doe Jane " with a trailing space.
                            stud.Fullname = string.Format("{0} {1} {2}",stud.LastName,stud.FirstName, stud.MiddleName);

                            // Any Role value other than 1 gets the Data Capture label.
                            if (stud.Role == 1) stud.Rolename = "Administrator";
                            else stud.Rolename = "Data Capture";

                            stud.Status = Common.GetIntegerValue(dr["Status"].ToString());
                            // Only Status 1 counts as Active. Every other value is shown as
                            // Inactive.
                            if (stud.Status == 1) stud.Statusname = "Active";
                            else stud.Statusname = "Inactive";

                            users.Add(stud);
                        }
                    }
                    return users;

                }
                catch (Exception exp)
                {
                    ErrorMgt.WriteLog(exp);
                    return null;
                }
            }

        }
        //FLTUsers_Insert
        public static int FLTUsers_Insert(UsersInfo inf)
        {
            // Returns the new user's ID, or -99 after any failure is logged.
            DateTime CurrentDate = DateTime.Now;

            OleDbCommand command = new OleDbCommand();
            command = AppConnection.GetConnection().CreateCommand();
            int retVal = 0;

            try
            {
                command.CommandType = CommandType.StoredProcedure;
                command.CommandText = "FLTUsers_Insert";

                // The OLE DB provider binds stored-procedure parameters by position, not by name.
                // This add order must therefore match the query's parameter list, and the names
                // serve only as labels.
                command.Parameters.Add(new OleDbParameter("@FirstName", inf.FirstName));
                command.Parameters.Add(new OleDbParameter("@MiddleName", inf.MiddleName));
                command.Parameters.Add(new OleDbParameter("@LastName", inf.LastName));
                command.Parameters.Add(new OleDbParameter("@Username", inf.Username));
                command.Parameters.Add(new OleDbParameter("@Password", inf.Password));
                command.Parameters.Add(new OleDbParameter("@Status", inf.Status));
                command.Parameters.Add(new OleDbParameter("@Role", inf.Role));
                command.Parameters.Add(new OleDbParameter("@PasswordReset", inf.PasswordReset));

                int rowseffected = command.ExecuteNonQuery();
                // SelectIdentity runs on the same command, and so on the connection that just did
                // the insert. Clear removes the eight insert values, so none are passed to it. Its
                // scalar is returned as the new user's ID.
                command.CommandText = "SelectIdentity";
                command.Parameters.Clear();

                retVal = Convert.ToInt32(command.ExecuteScalar().ToString());
            }
            catch (Exception exp)
            {
                ErrorMgt.WriteLog(exp);
                retVal = -99;
            }
            AppConnection.GetConnection().Close();
            return retVal;

        }
        //ManageUser        
        public static int ManageUser(UsersInfo inf)
        {
            // Returns 1 once the update runs, whether or not a row matched inf.ID, and -99 on
            // failure.
            DateTime CurrentDate = DateTime.Now;

            OleDbCommand command = new OleDbCommand();
            command = AppConnection.GetConnection().CreateCommand();
            int retVal = 0;

            try
            {
                command.CommandType = CommandType.StoredProcedure;
                command.CommandText = "FLTUsers_Update";

                command.Parameters.Add(new OleDbParameter("@FirstName", inf.FirstName));
                command.Parameters.Add(new OleDbParameter("@MiddleName", inf.MiddleName));
                command.Parameters.Add(new OleDbParameter("@LastName", inf.LastName));
                command.Parameters.Add(new OleDbParameter("@Username", inf.Username));
                command.Parameters.Add(new OleDbParameter("@Password", inf.Password));
                command.Parameters.Add(new OleDbParameter("@Status", inf.Status));
                command.Parameters.Add(new OleDbParameter("@Role", inf.Role));
                command.Parameters.Add(new OleDbParameter("@PasswordReset", inf.PasswordReset));
                // @ID is added after the eight values and must stay in that position for
                // positional binding.
                command.Parameters.Add(new OleDbParameter("@ID", inf.ID));

                int rowseffected = command.ExecuteNonQuery();
                retVal = 1;
            }
            catch (Exception exp)
            {
                ErrorMgt.WriteLog(exp);
                retVal = -99;
            }
            AppConnection.GetConnection().Close();
            return retVal;

        }
        //FLTUsers_FetchByUsername
        public static UsersInfo FLTUsers_FetchByUsername(string username)
        {

            // When no user matches, an empty UsersInfo is returned, not null. Null means the query
            // failed. Fullname, Rolename and Statusname are not filled in here.
            OleDbConnection connection = AppConnection.GetConnection();
            UsersInfo stud = new UsersInfo();

            using (connection)
            {
                try
                {
                    OleDbCommand cmd = new OleDbCommand("FLTUsers_FetchByUsername", connection);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add(new OleDbParameter("@Username", username));
                    cmd.Connection = connection;
                    OleDbDataReader dr = cmd.ExecuteReader();

                    using (dr)
                    {

                        while (dr.Read())
                        {                            

                            stud.ID = Common.GetIntegerValue(dr["ID"].ToString());
                            stud.FirstName = Common.GetStringValue(dr["FirstName"].ToString());
                            stud.LastName = Common.GetStringValue(dr["LastName"].ToString());
                            stud.MiddleName = Common.GetStringValue(dr["MiddleName"].ToString());
                            stud.Username = Common.GetStringValue(dr["Username"].ToString());
                            stud.Password = Common.GetStringValue(dr["Password"].ToString());
                            stud.Role = Common.GetIntegerValue(dr["Role"].ToString());
                            stud.Status = Common.GetIntegerValue(dr["Status"].ToString());

                        }
                    }
                    return stud;

                }
                catch (Exception exp)
                {
                    ErrorMgt.WriteLog(exp);
                    return null;
                }
            }

        }
        //SchoolInfo
        public static SchoolInfo SchoolInfo()
        {

            // The last row read wins. With no rows, an empty SchoolInfo is returned. On error,
            // null is returned.
            OleDbConnection connection = AppConnection.GetConnection();
            SchoolInfo inf = new SchoolInfo();

            using (connection)
            {
                try
                {
                    OleDbCommand cmd = new OleDbCommand("FLTSchoolInfo_Fetch", connection);
                    cmd.CommandType = CommandType.StoredProcedure;

                    OleDbDataReader dr = cmd.ExecuteReader();

                    using (dr)
                    {

                        while (dr.Read())
                        {
                            inf.ID = Common.GetIntegerValue(dr["ID"].ToString());
                            inf.SchoolCode = Common.GetStringValue(dr["SchoolCode"].ToString());
                            inf.SchoolName = Common.GetStringValue(dr["SchoolName"].ToString());
                            inf.BackupPath = Common.GetStringValue(dr["BackupPath"].ToString());
                            inf.SchoolType = Common.GetIntegerValue(dr["SchoolType"].ToString());
                            inf.RegionID = Common.GetIntegerValue(dr["RegionID"].ToString());
                            inf.SecurityToken = Common.GetStringValue(dr["SecurityToken"].ToString());
                            inf.Status = Common.GetIntegerValue(dr["Status"].ToString());
                        }
                    }
                    return inf;

                }
                catch (Exception exp)
                {
                    ErrorMgt.WriteLog(exp);
                    return null;
                }
            }

        }
        //FLTSystemSettings_Fetch
        public static SystemSettingsInfo FLTSystemSettings_Fetch(OleDbConnection conn)
        {
            // When no connection is passed, the shared AppConnection connection is used and is
            // disposed at the end.
            if (conn == null)
                conn = AppConnection.GetConnection();

            SystemSettingsInfo inf = new SystemSettingsInfo();

            // The using block disposes whichever connection is passed in, so a caller's connection
            // cannot be used after this method returns.
            using (conn)
            {
                try
                {
                    OleDbCommand cmd = new OleDbCommand("FLTSystemSettings_Fetch", conn);
                    cmd.CommandType = CommandType.StoredProcedure;

                    OleDbDataReader dr = cmd.ExecuteReader();

                    using (dr)
                    {

                        // Only the last row read is kept. If there are no rows, an empty
                        // SystemSettingsInfo is returned. Null is returned only on error.
                        while (dr.Read())
                        {
                            inf.ID = Common.GetIntegerValue(dr["ID"].ToString());
                            inf.RegStartDate = Common.GetStringValue(dr["RegStartDate"].ToString());
                            inf.RegEndDate = Common.GetStringValue(dr["RegEndDate"].ToString());
                            inf.CAUploadEndDate = Common.GetStringValue(dr["CAUploadEndDate"].ToString());
                            inf.Session = Common.GetStringValue(dr["Session"].ToString());
                            inf.MaxSubjectCount = Common.GetIntegerValue(dr["MaxSubjectCount"].ToString()); 
                        }
                    }
                    return inf;

                }
                catch (Exception exp)
                {
                    ErrorMgt.WriteLog(exp);
                    return null;
                }
            }
        }
        //FLTCandidate_FetchSession
        public static CandidatesInfo GetCandidateSession()
        {

            // Takes no parameters. If several rows come back, only the last is kept. With no rows
            // or on error, an empty CandidatesInfo is returned, never null.
            OleDbConnection connection = AppConnection.GetConnection();
            CandidatesInfo stud = new CandidatesInfo();

            using (connection)
            {
                try
                {
                    OleDbCommand cmd = new OleDbCommand("FLTCandidate_FetchSession", connection);
                    cmd.CommandType = CommandType.StoredProcedure;

                    OleDbDataReader dr = cmd.ExecuteReader();

                    using (dr)
                    {

                        while (dr.Read())
                        {

                            stud.ID = Common.GetIntegerValue(dr["ID"]);
                            stud.SchoolID = Common.GetIntegerValue(dr["SchoolID"]);
                            stud.CandidateNumber = Common.GetStringValue(dr["CandidateNumber"]);
                            stud.Sex = Common.GetIntegerValue(dr["Sex"]);
                            stud.DateOfBirth = Common.GetStringValue(dr["DateOfBirth"]);
                            stud.Passport = Common.GetStringValue(dr["Passport"]);
                            stud.RegDate = Common.GetStringValue(dr["RegDate"]);
                            stud.DateLastModified = dr["DateLastModified"].ToString();
                            stud.NumberOfAttempt = Common.GetIntegerValue(dr["NoOfAttempt"]);
                            stud.Disability = Common.GetIntegerValue(dr["Disability"]);
                            stud.Status = Common.GetIntegerValue(dr["Status"]);
                            stud.CandidateName = Common.GetStringValue(dr["CandidateName"]);
                            stud.Session = Common.GetStringValue(dr["Session"]);
                        }
                    }
                    return stud;

                }
                catch (Exception exp)
                {
                    ErrorMgt.WriteLog(exp);
                    return stud;
                }
            }

        }
        //FLTCandidate_Count
        public static DataSet FLTCandidate_Count()
        {
            // The result is in the table "Profilecount". On error, null is returned.
            DataSet profilecount = new DataSet();
            OleDbCommand command = new OleDbCommand();
            command = AppConnection.GetConnection().CreateCommand();

            try
            {
                command.CommandType = CommandType.StoredProcedure;
                command.CommandText = "FLTCandidate_Count";

                OleDbDataAdapter da = new OleDbDataAdapter(command);
                da.Fill(profilecount, "Profilecount");
            }
            catch (Exception exp)
            {
                ErrorMgt.WriteLog(exp);
                profilecount = null;
            }
            AppConnection.GetConnection().Close();
            return profilecount;
        }
        //FLTCandidate_FetchByID
        public static DataSet FLTCandidate_FetchByID(int ID)
        {
            // Returns every table that Fill produced. On error, null is returned.
            OleDbConnection connection = AppConnection.GetConnection();
            using (connection)
            {
                try
                {
                    OleDbCommand command = new OleDbCommand("FLTCandidate_FetchByID", connection);
                    command.CommandType = CommandType.StoredProcedure;
                    command.Parameters.Add(new OleDbParameter("@ID", ID));
                    OleDbDataAdapter adapter = new OleDbDataAdapter(command);
                    DataSet result = new DataSet();
                    adapter.Fill(result);

                    return result;
                }
                catch (Exception exp)
                {
                    ErrorMgt.WriteLog(exp);
                    return null;
                }

            }

        }
        public static DataTable FetchCandidateWithoutIndex()
        {
            // Returns only the first table. On error, null is returned.
            OleDbConnection connection = AppConnection.GetConnection();
            using (connection)
            {
                try
                {
                    OleDbCommand command = new OleDbCommand("FLTCandidate_FetchNoIndex", connection);
                    command.CommandType = CommandType.StoredProcedure;
                    OleDbDataAdapter adapter = new OleDbDataAdapter(command);
                    DataSet result = new DataSet();
                    adapter.Fill(result);

                    return result.Tables[0];
                }
                catch (Exception exp)
                {
                    ErrorMgt.WriteLog(exp);
                    return null;
                }

            }

        }
    }
}
