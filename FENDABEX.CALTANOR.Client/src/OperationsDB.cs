/*
 * Wraps the client database's stored queries, each called by name through OLE DB. Read methods
 * copy each row into an info object or list, or fill a DataSet, converting fields with the Common
 * helpers; on error they log and return null, an empty object, or the rows read so far. Write
 * methods bind parameters in the order the query expects and return 1, a new or given ID, or -99
 * after logging. The candidate write methods take an OleDbTransaction and run on its connection,
 * so Operations can chain candidate, subject and CA steps and commit or roll back all of them
 * together.
 */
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
        /// <summary>
        /// Reads every FetchPendingMasterList row into a CALTANOR_Applicant, mapping CandidateName
        /// to FullName, DateOfBirth to DOB, Sex to Gender and CandidateNumber to SerialNo.
        /// </summary>
        public static List<CALTANOR_Applicant> FetchPendingMaster()
        {

            OleDbConnection connection = AppConnection.GetConnection();
            List<CALTANOR_Applicant> applicants = new List<CALTANOR_Applicant>();

            // Disposing the connection here closes it on every return path, the catch included.
            using (connection)
            {
                try
                {
                    OleDbCommand cmd = new OleDbCommand("FetchPendingMasterList", connection);
                    cmd.CommandType = CommandType.StoredProcedure;

                    // Nothing in this method opens the connection, and ExecuteReader throws on a
                    // closed one; such a failure lands in the catch, which then returns an empty
                    // list.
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

                            applicants.Add(stud);
                        }
                    }
                    return applicants;

                }
                catch (Exception exp)
                {
                    ErrorMgt.WriteLog(exp);
                    // On error, the applicants collected before the failure are returned, not
                    // null.
                    return applicants;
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
                    // The constructor already bound the command to this connection, so this
                    // assignment leaves it unchanged.
                    cmd.Connection = connection;
                    OleDbDataReader dr = cmd.ExecuteReader();

                    using (dr)
                    {

                        while (dr.Read())
                        {
                            UsersInfo stud = new UsersInfo();

                            // Each field is turned into text before conversion; a DBNull field
                            // gives an empty string, which is then handed to GetIntegerValue or
                            // GetStringValue.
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

            OleDbCommand command = new OleDbCommand();
            command = AppConnection.GetConnection().CreateCommand();
            // Every path overwrites this value, with the new ID on success or with -99 after an
            // error is logged.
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

                command.ExecuteNonQuery();
                // SelectIdentity runs on the same command, and so on the connection that just did
                // the insert. Clear removes the eight insert values, so none are passed to it. Its
                // scalar is returned as the new user's ID.
                command.CommandText = "SelectIdentity";
                command.Parameters.Clear();

                // ExecuteScalar returns null when SelectIdentity yields no row; calling ToString
                // on that throws, and so does Convert.ToInt32 on non-numeric text, and either way
                // the catch gives -99.
                retVal = Convert.ToInt32(command.ExecuteScalar().ToString());
            }
            catch (Exception exp)
            {
                ErrorMgt.WriteLog(exp);
                retVal = -99;
            }
            // Because this sits after the try/catch, the close runs after a success and after a
            // logged failure alike.
            AppConnection.GetConnection().Close();
            return retVal;

        }
        //ManageUser        
        public static int ManageUser(UsersInfo inf)
        {
            // Returns 1 once the update runs, whether or not a row matched inf.ID, and -99 on
            // failure.

            OleDbCommand command = new OleDbCommand();
            command = AppConnection.GetConnection().CreateCommand();
            int retVal = 0;

            try
            {
                command.CommandType = CommandType.StoredProcedure;
                command.CommandText = "FLTUsers_Update";

                // The first eight values are added in the same order as in FLTUsers_Insert, so
                // both queries must list their parameters that way.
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

                command.ExecuteNonQuery();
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
            // A username with no match leaves every field as a new UsersInfo has it, and that
            // object is what gets returned.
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

                        // Every row overwrites the same object, so when several users share the
                        // name the last row's values are returned.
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
                    // FLTSchoolInfo_Fetch takes no parameters and is expected to yield the
                    // school's settings row; each row read overwrites inf.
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

            // Operations.FLTCandidateCA_Insert calls this with null and copies Session from the
            // result onto a new candidate; RestoreDatabase passes a connection to the backup
            // database instead.
            SystemSettingsInfo inf = new SystemSettingsInfo();

            // The using block disposes whichever connection is passed in, so a caller's connection
            // cannot be used after this method returns.
            using (conn)
            {
                try
                {
                    // The command runs on whichever connection was chosen above, so a passed
                    // connection reads the settings from its own database file rather than the
                    // installed one.
                    OleDbCommand cmd = new OleDbCommand("FLTSystemSettings_Fetch", conn);
                    cmd.CommandType = CommandType.StoredProcedure;

                    // ExecuteReader needs an open connection; RestoreDatabase opens its backup
                    // connection before calling, while the null path depends on the state of the
                    // connection GetConnection returns.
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
                    // RestoreDatabase calls this before replacing the database file and compares
                    // the ID and Session read here with the service's current session.
                    OleDbCommand cmd = new OleDbCommand("FLTCandidate_FetchSession", connection);
                    cmd.CommandType = CommandType.StoredProcedure;

                    OleDbDataReader dr = cmd.ExecuteReader();

                    using (dr)
                    {

                        while (dr.Read())
                        {

                            // Fields go to the Common helpers as raw objects here, without the
                            // ToString step used in the user and school reads.
                            stud.ID = Common.GetIntegerValue(dr["ID"]);
                            stud.SchoolID = Common.GetIntegerValue(dr["SchoolID"]);
                            stud.CandidateNumber = Common.GetStringValue(dr["CandidateNumber"]);
                            stud.Sex = Common.GetIntegerValue(dr["Sex"]);
                            stud.DateOfBirth = Common.GetStringValue(dr["DateOfBirth"]);
                            stud.Passport = Common.GetStringValue(dr["Passport"]);
                            stud.RegDate = Common.GetStringValue(dr["RegDate"]);
                            // DateLastModified is taken with ToString alone, so a DBNull date
                            // becomes an empty string.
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
                // Fill opens the command's connection if it is closed and closes it again
                // afterwards, so no explicit Open is needed before this call.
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
            // The using block disposes the connection after Fill, on both the success return and
            // the error return.
            using (connection)
            {
                try
                {
                    OleDbCommand command = new OleDbCommand("FLTCandidate_FetchByID", connection);
                    command.CommandType = CommandType.StoredProcedure;
                    command.Parameters.Add(new OleDbParameter("@ID", ID));
                    OleDbDataAdapter adapter = new OleDbDataAdapter(command);
                    DataSet result = new DataSet();
                    // With no table name given, Fill names the tables Table, Table1 and so on, one
                    // per result set the query returns.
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
        /// <summary>
        /// Collects only the ID column of FLTCandidate_FetchForIndexGeneration rows, in the order
        /// the query returns them.
        /// </summary>
        public static List<int> FetchCandidatesForIndexGeneration()
        {

            // The result of GetConnection is used without calling Open. It is disposed when the
            // using block ends.
            OleDbConnection connection = AppConnection.GetConnection();
            List<int> ids = new List<int>();

            using (connection)
            {
                try
                {
                    OleDbCommand cmd = new OleDbCommand("FLTCandidate_FetchForIndexGeneration", connection);
                    cmd.CommandType = CommandType.StoredProcedure;

                    OleDbDataReader dr = cmd.ExecuteReader();

                    using (dr)
                    {

                        while (dr.Read())
                        {
                            ids.Add(Common.GetIntegerValue(dr["ID"].ToString()));
                        }
                    }
                    return ids;

                }
                catch (Exception exp)
                {
                    // On error, the IDs collected before the failure are returned instead of null.
                    ErrorMgt.WriteLog(exp);
                    return ids;
                }
            }
        }
        //FLTCandidate_UpdateIndex
        
        public static int FLTCandidate_UpdateIndex(string IndexNo, int ID)
        {
            // The raw connection is opened here. The finally block closes it and the using block
            // disposes it. Returns 1 even when no candidate has this ID.
            OleDbConnection connection = AppConnection.GetRawConnection();
            // Open runs before the using and the try, so a connection that cannot be opened throws
            // to the caller instead of giving -99.
            connection.Open();
            using (connection)
            {
                try
                {
                    OleDbCommand Updatecommand = new OleDbCommand("FLTCandidate_UpdateIndex", connection);
                    Updatecommand.CommandType = CommandType.StoredProcedure;

                    // IndexNumber is added before ID, and for positional binding the query must
                    // list its parameters in that order.
                    Updatecommand.Parameters.Add(new OleDbParameter("@IndexNumber", IndexNo));
                    Updatecommand.Parameters.Add(new OleDbParameter("@ID", ID));
                    Updatecommand.ExecuteNonQuery();
                    return 1;

                }
                catch (Exception exp)
                {
                    ErrorMgt.WriteLog(exp);
                    return -99;
                }
                finally
                {
                    connection.Close();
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

                    // If the query returns no result set, Tables[0] throws and the catch returns
                    // null.
                    return result.Tables[0];
                }
                catch (Exception exp)
                {
                    ErrorMgt.WriteLog(exp);
                    return null;
                }

            }

        }

        //FLTCandidate_Search
        public static List<CandidatesInfo> FLTCandidate_Search(string search)
        {

            OleDbConnection connection = AppConnection.GetConnection();
            List<CandidatesInfo> candidates = new List<CandidatesInfo>();

            using (connection)
            {
                try
                {
                    OleDbCommand cmd = new OleDbCommand("FLTCandidate_Search", connection);
                    cmd.CommandType = CommandType.StoredProcedure;
                    // The search text is passed through unchanged as a single parameter, so how it
                    // matches candidates is decided entirely by the stored query.
                    cmd.Parameters.Add(new OleDbParameter("@search", search));

                    OleDbDataReader dr = cmd.ExecuteReader();

                    using (dr)
                    {

                        while (dr.Read())
                        {
                            // SerialNo, Session and CassRef are not read here, unlike
                            // FLTCandidate_FetchListByID, so they keep the values a new
                            // CandidatesInfo has.
                            CandidatesInfo stud = new CandidatesInfo();

                            stud.ID = Common.GetIntegerValue(dr["ID"]);
                            stud.SchoolID = Common.GetIntegerValue(dr["SchoolID"]);
                            stud.CandidateNumber = Common.GetStringValue(dr["CandidateNumber"]);
                            stud.Sex = Common.GetIntegerValue(dr["Sex"]);
                            stud.DateOfBirth = Common.GetStringValue(dr["DateOfBirth"]);
                            stud.Passport = Common.GetStringValue(dr["Passport"]);
                            stud.RegDate = Common.GetStringValue(dr["RegDate"]);
                            stud.DateLastModified = dr["DateLastModified"].ToString();
                            stud.ModificationCount = Common.GetIntegerValue(dr["ModificationCount"]);
                            stud.NumberOfAttempt = Common.GetIntegerValue(dr["NoOfAttempt"]);
                            stud.Disability = Common.GetIntegerValue(dr["Disability"]);
                            stud.Status = Common.GetIntegerValue(dr["Status"]);
                            stud.CandidateName = Common.GetStringValue(dr["CandidateName"]);
                            stud.NIN = Common.GetStringValue(dr["NIN"]);

                            candidates.Add(stud);
                        }
                    }
                    return candidates;

                }
                catch (Exception exp)
                {
                    ErrorMgt.WriteLog(exp);
                    // As in the other list fetches, an error returns the candidates read before
                    // the failure rather than null.
                    return candidates;
                }
            }

        }

        //FLTCandidateCA_Delete
        public static int FLTCandidateCA_Delete(int CandidateID, string subjectcode, OleDbTransaction trans)
        {
            // Runs on the transaction's connection so the delete commits or rolls back with the
            // caller's other steps; Candidate_Delete passes "0" as the subject code. Returns 1
            // whenever the query runs, whether or not a row matched, and -99 on error, including a
            // null trans, whose Connection access throws inside the try.
            try
            {
                OleDbCommand command = new OleDbCommand("FLTCandidateCA_DeleteByCandidateIDAndSubjectCode", trans.Connection, trans);
                command.CommandType = CommandType.StoredProcedure;
                command.Parameters.Add(new OleDbParameter("@CandidateID", CandidateID));
                command.Parameters.Add(new OleDbParameter("@SubjectCode", subjectcode));
                command.ExecuteNonQuery();
                return 1;
            }
            catch (Exception exp)
            {
                ErrorMgt.WriteLog(exp);
                return -99;
            }
        }

        //FLTCandidateCA_Insert
        public static int FLTCandidateCA_Insert(int CandidateID, List<CAInfo> _candidateCA, OleDbTransaction trans)
        {
            // Brings the candidate's CA rows in line with _candidateCA in two passes. First, each
            // stored subject whose code is absent from the list has its CA row deleted; then each
            // list entry whose code has no stored subject is inserted. For example, with stored
            // subjects A and B and a list of B and C, A's CA row is deleted, B is left alone and C
            // is inserted. Returns 1 when both passes finish and -99 on a failed delete or any
            // exception.
            int retVal = 0;
            // This connection is used only when no transaction is passed.
            OleDbConnection connection = AppConnection.GetConnection();

            try
            {
                // The fetch runs on its own connection from GetConnection rather than through the
                // transaction; it returns an empty or partial list on error, and with an empty
                // list no deletes happen and every CA entry is inserted.
                List<FLTCandidateSubject> existingcandidatesub = FLTCandidateSubject_FetchByCandidateID(CandidateID);

                bool isSubject = false;
                int i = 0;
                foreach (FLTCandidateSubject existcasub in existingcandidatesub)
                {
                    // The inner scan restarts for each stored subject and stops at the first CA
                    // entry with the same code.
                    i = 0;
                    for (i = 0; i < _candidateCA.Count; i++)
                    {
                        CAInfo cainfo = new CAInfo();
                        cainfo = _candidateCA[i];
                        if (cainfo.SubjectCode == existcasub.SubjectCode)
                        {
                            isSubject = true;
                            break;
                        }

                    }
                    // A stored subject with no matching CA entry has its CA row removed within the
                    // same transaction.
                    if (isSubject == false)
                    {
                        retVal = FLTCandidateCA_Delete(CandidateID, existcasub.SubjectCode, trans);
                        // A failed delete ends the method at once with -99, before any insert is
                        // attempted.
                        if (retVal < 1) return -99;
                    }

                    // The flag is cleared after each stored subject so that one match does not
                    // carry over to the next.
                    isSubject = false;
                }

                i = 0;

                for (i = 0; i < _candidateCA.Count; i++)
                {
                    CAInfo cainfo = new CAInfo();
                    cainfo = _candidateCA[i];
                    // A new command is built for every CA entry, including entries that are then
                    // skipped.
                    OleDbCommand cmd = null;

                    // Without a transaction, the insert runs on its own connection and cannot be
                    // rolled back with anything else.
                    if (trans == null)
                        cmd = new OleDbCommand("FLTCandidateCA_Insert", connection);
                    else
                        cmd = new OleDbCommand("FLTCandidateCA_Insert", trans.Connection, trans);

                    foreach (FLTCandidateSubject sub in existingcandidatesub)
                    {
                        if (cainfo.SubjectCode == sub.SubjectCode)
                        {
                            isSubject = true;
                            break;
                        }
                    }
                    // Entries whose code is already stored are skipped, leaving their existing CA
                    // row as it is; only new codes are inserted.
                    if (isSubject == false)
                    {
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.Parameters.Add(new OleDbParameter("@CandidateID", CandidateID));
                        cmd.Parameters.Add(new OleDbParameter("@SubjectCode", cainfo.SubjectCode));
                        // The score goes through GetStringValue, so it is sent as text whatever
                        // type ScoreYear1 holds.
                        cmd.Parameters.Add(new OleDbParameter("@ScoreYear1", Common.GetStringValue(cainfo.ScoreYear1)));
                        cmd.Parameters.Add(new OleDbParameter("@Status", cainfo.Status));
                        retVal = cmd.ExecuteNonQuery();
                    }
                    isSubject = false;
                }
                // The row counts from the inserts are not checked; reaching this point gives 1.
                retVal = 1;
            }
            catch (Exception exp)
            {
                ErrorMgt.WriteLog(exp);
                retVal = -99;
            }
            return retVal;
        }

        //FLTCandidate_DeleteByID
        public static int FLTCandidate_DeleteByID(int CandidateID, OleDbTransaction trans)
        {
            // Deletes the candidate row on the transaction's connection. Returns 1 whenever the
            // query runs, even if no row had this ID, and -99 on error or when trans is null.
            try
            {
                OleDbCommand command = new OleDbCommand("FLTCandidate_DeleteByID", trans.Connection, trans);
                command.CommandType = CommandType.StoredProcedure;
                command.Parameters.Add(new OleDbParameter("@ID", CandidateID));
                command.ExecuteNonQuery();
                return 1;
            }
            catch (Exception exp)
            {
                ErrorMgt.WriteLog(exp);
                return -99;
            }
        }

        /// <summary>
        /// Inserts candidate to the database, returns the newly inserted rows ID
        /// </summary>
        //FLTCandidate_Insert
        public static int FLTCandidate_Insert(CandidatesInfo _candidate, OleDbTransaction trans)
        {
            int retVal = 0;
            OleDbConnection connection = AppConnection.GetConnection();
            try
            {
                OleDbCommand command = null;

                // Passing the transaction keeps both the insert and the later SelectIdentity call
                // inside it, on the same connection.
                if (trans == null)
                    command = new OleDbCommand("FLTCandidate_Insert", connection);
                else
                    command = new OleDbCommand("FLTCandidate_Insert", trans.Connection, trans);

                command.CommandType = CommandType.StoredProcedure;

                // The fifteen values are bound by position, so this order must match the
                // FLTCandidate_Insert query's parameter list exactly.
                command.Parameters.Add(new OleDbParameter("@SchoolID", _candidate.SchoolID));
                command.Parameters.Add(new OleDbParameter("@Sex", _candidate.Sex));
                command.Parameters.Add(new OleDbParameter("@DateOfBirth", _candidate.DateOfBirth));
                // The name is stored in upper case, so "jane doe" becomes "JANE DOE"; a null name
                // throws here and the catch returns -99.
                command.Parameters.Add(new OleDbParameter("@CandidateName", _candidate.CandidateName.ToUpper()));
                command.Parameters.Add(new OleDbParameter("@Passport", _candidate.Passport));
                command.Parameters.Add(new OleDbParameter("@RegDate", _candidate.RegDate));
                command.Parameters.Add(new OleDbParameter("@DateLastModified", _candidate.DateLastModified));
                command.Parameters.Add(new OleDbParameter("@ModificationCount", _candidate.ModificationCount));
                command.Parameters.Add(new OleDbParameter("@Disability", _candidate.Disability));
                command.Parameters.Add(new OleDbParameter("@NoOfAttempt", _candidate.NumberOfAttempt));
                command.Parameters.Add(new OleDbParameter("@SerialNo", _candidate.SerialNo));
                command.Parameters.Add(new OleDbParameter("@Status", _candidate.Status));
                command.Parameters.Add(new OleDbParameter("@Session", _candidate.Session));
                command.Parameters.Add(new OleDbParameter("@NIN", _candidate.NIN));
                command.Parameters.Add(new OleDbParameter("@CassRef", _candidate.CassRef));
                command.ExecuteNonQuery();

                // Reusing the command runs SelectIdentity on the same connection and transaction
                // as the insert; Clear removes the fifteen insert values first.
                command.CommandText = "SelectIdentity";
                command.Parameters.Clear();
                // The scalar becomes the new ID; Operations treats 0 or -99 as failure and rolls
                // back.
                retVal = Common.GetIntegerValue(command.ExecuteScalar());

                return retVal;
            }
            catch (Exception exp)
            {
                ErrorMgt.WriteLog(exp);
                return -99;
            }
        }

        //FLTCandidate_Update
        public static int FLTCandidate_Update(CandidatesInfo _candidate, OleDbTransaction trans)
        {
            // Returns the ID taken from _candidate, not a value from the database, so the result
            // is that ID whenever the query runs, even if no row matched, and -99 on error.
            OleDbConnection connection = AppConnection.GetConnection();

            try
            {
                OleDbCommand command = null;

                if (trans == null)
                    command = new OleDbCommand("FLTCandidate_Update", connection);
                else
                    command = new OleDbCommand("FLTCandidate_Update", trans.Connection, trans);


                command.CommandType = CommandType.StoredProcedure;

                // Nine values are followed by ID, matching the query's positional parameter order.
                command.Parameters.Add(new OleDbParameter("@Sex", _candidate.Sex));
                command.Parameters.Add(new OleDbParameter("@DateOfBirth", _candidate.DateOfBirth));
                // Unlike the insert, the name is passed as given, without upper-casing.
                command.Parameters.Add(new OleDbParameter("@CandidateName", _candidate.CandidateName));
                command.Parameters.Add(new OleDbParameter("@Disability", _candidate.Disability));
                command.Parameters.Add(new OleDbParameter("@NoOfAttempt", _candidate.NumberOfAttempt));
                command.Parameters.Add(new OleDbParameter("@DateLastModified", _candidate.DateLastModified));
                command.Parameters.Add(new OleDbParameter("@ModificationCount", _candidate.ModificationCount));
                command.Parameters.Add(new OleDbParameter("@Status", _candidate.Status));
                command.Parameters.Add(new OleDbParameter("@NIN", _candidate.NIN));
                command.Parameters.Add(new OleDbParameter("@ID", _candidate.ID));
                command.ExecuteNonQuery();

                return _candidate.ID;
            }
            catch (Exception exp)
            {
                ErrorMgt.WriteLog(exp);
                return -99;
            }

        }

        //FLTCandidateSubject_DeleteByCandidateID
        public static int FLTCandidateSubject_DeleteByCandidateID(int CandidateID, OleDbTransaction trans)
        {
            // Removes every subject row of the candidate inside the transaction; the insert and
            // update paths then add the new list, and Candidate_Delete uses it on its own. Returns
            // 1 whenever the query runs and -99 on error or a null trans.
            try
            {
                OleDbCommand command = new OleDbCommand("FLTCandidateSubject_DeleteByCandidateID", trans.Connection, trans);
                command.CommandType = CommandType.StoredProcedure;
                command.Parameters.Add(new OleDbParameter("@CandidateID", CandidateID));
                command.ExecuteNonQuery();
                return 1;
            }
            catch (Exception exp)
            {
                ErrorMgt.WriteLog(exp);
                return -99;
            }
        }

        //FLTCandidate_PhotoUpdateAndCandidateNo
        public static int FLTCandidate_PhotoUpdateAndCandidateNo(int CandidateID, string Photoname, OleDbTransaction trans)
        {
            // Sets Passport to the given photo file name, such as a new GUID followed by ".jpg",
            // for the candidate with this ID.
            int retVal = 0;

            OleDbConnection connection = AppConnection.GetConnection();
            try
            {
                OleDbCommand command = null;

                if (trans == null)
                {
                    command = new OleDbCommand("FLTCandidate_PhotoUpdateAndCandidateNo", connection);
                }
                else
                {
                    command = new OleDbCommand("FLTCandidate_PhotoUpdateAndCandidateNo", trans.Connection, trans);
                }
               
                command.CommandType = CommandType.StoredProcedure;
                // Passport comes before ID to match the query's positional parameters.
                command.Parameters.Add(new OleDbParameter("@Passport", Photoname));
                command.Parameters.Add(new OleDbParameter("@ID", CandidateID));
                retVal = command.ExecuteNonQuery();
                // The affected-row count is kept in retVal, but 1 is returned whenever the query
                // runs, even if no row matched.
                return 1;
            }
            catch (Exception exp)
            {
                ErrorMgt.WriteLog(exp);
                return -99;
            }
 
        }

        //FLTCandidateSubject_Insert
        public static int FLTCandidateSubject_Insert(int CandidateID, List<string> _candidateComponents, OleDbTransaction trans)
        {
            // Inserts one subject row per code in the list; an empty list runs nothing and still
            // returns 1, and duplicate codes are each sent.
            int retVal = 0;
            OleDbConnection connection = AppConnection.GetConnection();
            try
            {
                // A failing insert jumps to the catch and gives -99, so within a transaction the
                // caller rolls back the rows already inserted.
                foreach (string com in _candidateComponents)
                {
                    OleDbCommand command = null;

                    if (trans == null)
                        command = new OleDbCommand("FLTCandidateSubject_Insert", connection);
                    else
                        command = new OleDbCommand("FLTCandidateSubject_Insert", trans.Connection, trans);

                    command.CommandType = CommandType.StoredProcedure;
                    command.Parameters.Add(new OleDbParameter("@CandidateID", CandidateID));
                    command.Parameters.Add(new OleDbParameter("@SubjectCode", com.ToString()));
                    retVal = command.ExecuteNonQuery();
                }
                return 1;
            }
            catch (Exception exp)
            {
                ErrorMgt.WriteLog(exp);
                return -99;
            }
        }

        //FLTCandidate_FetchListByID
        public static List<CandidatesInfo> FLTCandidate_FetchListByID(int ID)
        {
            // Runs the same FLTCandidate_FetchByID query as the DataSet version but maps each row
            // to a CandidatesInfo, including SerialNo, NIN and CassRef; on error it returns the
            // rows read so far.
            OleDbConnection connection = AppConnection.GetConnection();
            List<CandidatesInfo> studs = new List<CandidatesInfo>();

            using (connection)
            {
                try
                {
                    OleDbCommand command = new OleDbCommand("FLTCandidate_FetchByID", connection);
                    command.CommandType = CommandType.StoredProcedure;

                    command.Parameters.Add(new OleDbParameter("@ID", ID));

                    OleDbDataReader dr = command.ExecuteReader();

                    using (dr)
                    {

                        while (dr.Read())
                        {
                            CandidatesInfo stud = new CandidatesInfo();

                            stud.ID = Common.GetIntegerValue(dr["ID"]);
                            stud.SchoolID = Common.GetIntegerValue(dr["SchoolID"]);
                            stud.CandidateNumber = Common.GetStringValue(dr["CandidateNumber"]);
                            stud.Sex = Common.GetIntegerValue(dr["Sex"]);
                            stud.DateOfBirth = Common.GetStringValue(dr["DateOfBirth"]);
                            stud.Passport = Common.GetStringValue(dr["Passport"]);
                            stud.RegDate = Common.GetStringValue(dr["RegDate"]);
                            stud.DateLastModified = dr["DateLastModified"].ToString();
                            stud.ModificationCount = Common.GetIntegerValue(dr["ModificationCount"]);
                            stud.NumberOfAttempt = Common.GetIntegerValue(dr["NoOfAttempt"]);
                            stud.Disability = Common.GetIntegerValue(dr["Disability"]);
                            stud.Status = Common.GetIntegerValue(dr["Status"]);
                            stud.CandidateName = Common.GetStringValue(dr["CandidateName"]);
                            stud.SerialNo = Common.GetStringValue(dr["SerialNo"]);
                            stud.NIN = Common.GetStringValue(dr["NIN"]);
                            stud.CassRef = Common.GetStringValue(dr["CassRef"]);
                            studs.Add(stud);

                        }
                    }
                    return studs;

                }
                catch (Exception exp)
                {
                    ErrorMgt.WriteLog(exp);
                    return studs;
                }
            }
        }

        //FLTCandidateSubject_FetchByCandidateID
        public static List<FLTCandidateSubject> FLTCandidateSubject_FetchByCandidateID(int CandidateID)
        {
            // Reads the subjects stored for a candidate; FLTCandidateCA_Insert compares their
            // SubjectCode values with its CA list.
            OleDbConnection connection = AppConnection.GetConnection();

            List<FLTCandidateSubject> compnts = new List<FLTCandidateSubject>();

            using (connection)
            {
                try
                {
                    OleDbCommand command = new OleDbCommand("FLTCandidateSubject_FetchByCandidateID", connection);
                    command.CommandType = CommandType.StoredProcedure;
                    command.Parameters.Add(new OleDbParameter("@CandidateID", CandidateID));

                    OleDbDataReader dr = command.ExecuteReader();

                    using (dr)
                    {
                        while (dr.Read())
                        {
                            FLTCandidateSubject fltcan = new FLTCandidateSubject();
                            // A DBNull ID gives an empty string, on which Convert.ToInt32 throws;
                            // that ends the read, and the catch returns the subjects collected
                            // before it.
                            fltcan.ID = Convert.ToInt32(dr["ID"].ToString());
                            fltcan.CandidateID = Common.GetIntegerValue(dr["CandidateID"]);
                            fltcan.SubjectCode = Common.GetStringValue(dr["SubjectCode"]);
                            fltcan.SubjectName = Common.GetStringValue(dr["SubjectName"]);
                            fltcan.Abbreviation = Common.GetStringValue(dr["Abbreviation"]);
                            compnts.Add(fltcan);

                        }
                        return compnts;
                    }
                }
                catch (Exception exp)
                {
                    ErrorMgt.WriteLog(exp);
                    return compnts;
                }
            }

        }
    }
}
