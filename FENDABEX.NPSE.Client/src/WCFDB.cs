/*
 * Wraps the local database's stored procedures behind static methods that the forms call for
 * candidates, CA scores, subjects, papers, schools of choice, disabilities and settings. Every
 * command is a stored procedure whose parameters OLE DB binds by position, so the order of each
 * Parameters.Add sequence must match the procedure, whatever names are given. Connections come
 * either from AppConnection.GetConnection, used as returned, or from GetRawConnection, which the
 * methods open themselves. Failures are handled in a few ways: list readers log and return what
 * they read so far, most table fetches and updates rethrow, and the transaction-aware deletes log
 * and return -99.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.OleDb;
using System.Data;
using System.Windows.Forms;
using FENDABEX.NPSE.Client.ProxyClient;

namespace FENDABEX.NPSE.Client
{
    public class WCFDB
    {
        #region School Choice

        /// <summary>
        /// Reads every row from FLTSchoolsOfChoice_Fetch into SchoolInfo objects; on failure the
        /// error is logged and the rows read so far are returned, so an empty list can mean either
        /// no schools or an early error.
        /// </summary>
        public static List<SchoolInfo> FetchSchoolOfChoice()
        {
            OleDbConnection conn = AppConnection.GetConnection();
            List<SchoolInfo> objList = new List<SchoolInfo>();
            // The using block disposes the connection when the method leaves, in addition to the
            // Close in the finally.
            using (conn)
            {
                try
                {
                    OleDbCommand command = new OleDbCommand("FLTSchoolsOfChoice_Fetch", conn);
                    command.CommandType = CommandType.StoredProcedure;
                    OleDbDataReader reader = command.ExecuteReader();
                    using (reader)
                    {
                        while (reader.Read())
                        {
                            SchoolInfo p = new SchoolInfo();
                            p.ID = Common.GetIntegerValue(reader["ID"]);
                            p.SchoolCode = Common.GetStringValue(reader["SchoolCode"]);
                            // The name shown is the code, a hyphen and the stored name, for
                            // example code S01 and name Alpha give S01-Alpha;
                            // FetchSchoolOfChoiceByCode returns the name alone.
                            p.SchoolName = Common.GetStringValue(p.SchoolCode) + "-" + Common.GetStringValue(reader["SchoolName"]);
                            p.Category = Common.GetIntegerValue(reader["Category"]);

                            objList.Add(p);
                        }
                    }
                    return objList;
                }
                catch (Exception ex)
                {
                    ErrorMgt.WriteLog(ex);
                    return objList;
                }
                finally
                {
                    conn.Close();
                }
            }
        }

        #endregion

        #region System Settings

        /// <summary>
        /// Returns the first result table of FLTSystemSettings_Fetch; any error propagates to the
        /// caller.
        /// </summary>
        internal static DataTable FetchSettings()
        {
            OleDbConnection conn = AppConnection.GetConnection();
            using (conn)
            {
                try
                {
                    OleDbCommand command = new OleDbCommand("FLTSystemSettings_Fetch", conn);
                    command.CommandType = CommandType.StoredProcedure;
                    OleDbDataAdapter adapter = new OleDbDataAdapter(command);

                    DataSet ds = new DataSet();
                    adapter.Fill(ds);

                    // Tables[0] is the procedure's first result set; a query with columns but no
                    // rows still yields an empty table.
                    return ds.Tables[0];
                }
                catch (Exception ex)
                {
                    throw ex;                    
                }
                finally
                {
                    AppConnection.GetConnection().Close();
                }
            }
        }
        #endregion

        /// <summary>
        /// Returns the rows of the FetchNonPending candidate procedure as a table; errors are
        /// rethrown, not logged.
        /// </summary>
        public static DataTable FetchTransferredCandidates()
        {
            OleDbConnection conn = AppConnection.GetConnection();
            using (conn)
            {
                try
                {
                    OleDbCommand command = new OleDbCommand("Morgan_FLTCandidate_FetchNonPending", conn);
                    command.CommandType = CommandType.StoredProcedure;
                    OleDbDataAdapter adapter = new OleDbDataAdapter(command);

                    DataSet ds = new DataSet();
                    adapter.Fill(ds);

                    return ds.Tables[0];
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    AppConnection.GetConnection().Close();
                }
            }
        }

        /// <summary>
        /// UploadCandidate fills its refused list from the CandidateNumber and CandidateName
        /// columns of this table after it has updated statuses, so both columns must stay in the
        /// result.
        /// </summary>
        public static DataTable FetchInvalidCandidates()
        {
            OleDbConnection conn = AppConnection.GetConnection();
            using (conn)
            {
                try
                {
                    OleDbCommand command = new OleDbCommand("FLTCandidate_FetchInvalid", conn);
                    command.CommandType = CommandType.StoredProcedure;
                    OleDbDataAdapter adapter = new OleDbDataAdapter(command);

                    DataSet ds = new DataSet();
                    adapter.Fill(ds);

                    return ds.Tables[0];
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    conn.Close();
                }
            }
        }

        /// <summary>
        /// Maps each row of the FetchForPush candidate procedure into CandidatesInfo; these supply
        /// the fields UploadCandidate sends to the service.
        /// </summary>
        public static List<CandidatesInfo> FetchCandidateForPush()
        {
            OleDbConnection conn = AppConnection.GetConnection();
            List<CandidatesInfo> objList = new List<CandidatesInfo>();
            using (conn)
            {
                try
                {
                    OleDbCommand command = new OleDbCommand("Morgan_FLTCandidate_FetchForPush", conn);
                    command.CommandType = CommandType.StoredProcedure;
                    OleDbDataReader reader = command.ExecuteReader();
                    using (reader)
                    {
                        while (reader.Read())
                        {
                            CandidatesInfo p = new CandidatesInfo();
                            p.ID = Common.GetIntegerValue(reader["ID"]);
                            p.SchoolID = Common.GetIntegerValue(reader["SchoolID"]);
                            p.CandidateNumber = Common.GetStringValue(reader["CandidateNumber"]);
                            p.Sex = Common.GetIntegerValue(reader["Sex"]);
                            p.DateOfBirth = Common.GetStringValue(reader["DateOfBirth"]);
                            p.Passport = Common.GetStringValue(reader["Passport"]);
                            p.RegDate = Common.GetStringValue(reader["RegDate"]);

                            // DateLastModified skips Common.GetStringValue; a database null
                            // becomes an empty string through DBNull.ToString.
                            p.DateLastModified = reader["DateLastModified"].ToString();

                            // Column NoOfAttempt fills NumberOfAttempt, which UploadCandidate
                            // sends back out as NoOfAttempt.
                            p.NumberOfAttempt = Common.GetIntegerValue(reader["NoOfAttempt"]);
                            p.Disability = Common.GetIntegerValue(reader["Disability"]);
                            p.Status = Common.GetIntegerValue(reader["Status"]);
                            p.CandidateName = Common.GetStringValue(reader["CandidateName"]);
                            // The three SchoolOfChoice fields take the school codes from the
                            // ...Code columns, not the names.
                            p.SchoolOfChoice = Common.GetStringValue(reader["SchoolOfChoiceCode"]);
                            p.SchoolOfChoice2 = Common.GetStringValue(reader["SchoolOfChoiceCode2"]);
                            p.SchoolOfChoice3 = Common.GetStringValue(reader["SchoolOfChoiceCode3"]);

                            objList.Add(p);
                        }

                    }

                    return objList;
                }
                catch (Exception ex)
                {
                    ErrorMgt.WriteLog(ex);
                    // A failure mid-read returns the candidates read before it, and the caller
                    // gets the same kind of list as on success.
                    return objList;
                }
                finally
                {
                    conn.Close();
                }
            }
        }

        /// <summary>
        /// Returns the subject rows for one candidate ID; UploadCandidate calls it once per
        /// candidate and keeps only SubjectCode.
        /// </summary>
        public static List<FLTCandidateSubject> FetchCandidateSubjectsForPush(int CandidateID)
        {
            OleDbConnection conn = AppConnection.GetConnection();
            List<FLTCandidateSubject> objList = new List<FLTCandidateSubject>();
            using (conn)
            {
                try
                {
                    OleDbCommand command = new OleDbCommand("FLTCandidateSubject_FetchByCandidateID", conn);
                    command.CommandType = CommandType.StoredProcedure;
                    // The single parameter is the candidate ID, bound by position.
                    command.Parameters.Add(new OleDbParameter("@CandidateID", CandidateID));
                    OleDbDataReader reader = command.ExecuteReader();
                    using (reader)
                    {
                        while (reader.Read())
                        {
                            FLTCandidateSubject p = new FLTCandidateSubject();
                            // ID is parsed from its text, so a null ID becomes an empty string
                            // that fails Convert.ToInt32 and ends the read in the catch with a
                            // partial list.
                            p.ID = Convert.ToInt32(reader["ID"].ToString());
                            p.CandidateID = Common.GetIntegerValue(reader["CandidateID"]);
                            p.SubjectCode = Common.GetStringValue(reader["SubjectCode"]);

                            objList.Add(p);
                        }

                    }

                    return objList;
                }
                catch (Exception ex)
                {
                    ErrorMgt.WriteLog(ex);
                    return objList;
                }
            }           
        }

        /// <summary>
        /// Sets one candidate's status through the UpdateStatus candidate procedure;
        /// UploadCandidate passes 1 for accepted and 2 for the rest. It returns 1 whenever it
        /// returns, since every failure is rethrown.
        /// </summary>
        internal static int UpdateCandidateStatus(string id, int status)
        {
            OleDbCommand command = new OleDbCommand();
            OleDbConnection conn = AppConnection.GetRawConnection();
            // The connection is opened only when not already open, but the finally closes it in
            // every case.
            if (conn.State != ConnectionState.Open)
                conn.Open();
            command = conn.CreateCommand();
            int retVal = 0;
            try
            {
                command.CommandType = CommandType.StoredProcedure;
                command.CommandText = "Morgan_FLTCandidate_UpdateStatus";
                // Status is added before the candidate ID to follow the procedure's parameter
                // order; the string id is turned into an int by Common.GetIntegerValue.
                command.Parameters.Add(new OleDbParameter("@Status", status));
                command.Parameters.Add(new OleDbParameter("@CandidateID", Common.GetIntegerValue(id)));
                command.ExecuteNonQuery();
                retVal = 1;
            }
            catch (Exception ex)
            {
                throw ex;                
            }
            finally
            {
                conn.Close();
            }
            return retVal;
        }

        /// <summary>
        /// Returns the subject list of the Subject_Fetch procedure as a table; errors propagate.
        /// </summary>
        public static DataTable FetchSubjects()
        {
            OleDbConnection conn = AppConnection.GetConnection();
            using (conn)
            {
                try
                {
                    OleDbCommand command = new OleDbCommand("Morgan_FLTSubject_Fetch", conn);
                    command.CommandType = CommandType.StoredProcedure;
                    OleDbDataAdapter adapter = new OleDbDataAdapter(command);

                    DataSet ds = new DataSet();
                    adapter.Fill(ds);

                    return ds.Tables[0];
                }
                catch (Exception ex)
                {
                    throw ex;                    
                }
                finally
                {
                    conn.Close();
                }
            }
        }


        #region Candidate CA

        /// <summary>
        /// Returns the result of the FetchIncompleteCount CA procedure as a table, with errors
        /// rethrown like the other table fetches.
        /// </summary>
        internal static DataTable FetchIncompleteCACount()
        {
            OleDbConnection conn = AppConnection.GetConnection();
            using (conn)
            {
                try
                {
                    OleDbCommand command = new OleDbCommand("Morgan_FLTCandidateCA_FetchIncompleteCount", conn);
                    command.CommandType = CommandType.StoredProcedure;
                    OleDbDataAdapter adapter = new OleDbDataAdapter(command);

                    DataSet ds = new DataSet();
                    adapter.Fill(ds);

                    return ds.Tables[0];
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    conn.Close();
                }
            }
        }

        /// <summary>
        /// Feeds UploadCA both for the grid at load time and again at upload; each row carries an
        /// ID, candidate number, subject code and the ScoreYear1 text as Year1Score.
        /// </summary>
        internal static List<CandidateCAInfo> FetchPendingCA()
        {
            OleDbConnection conn = AppConnection.GetConnection();
            List<CandidateCAInfo> objList = new List<CandidateCAInfo>();
            using (conn)
            {
                try
                {
                    OleDbCommand command = new OleDbCommand("Morgan_FLTCandidateCA_FetchPending", conn);
                    command.CommandType = CommandType.StoredProcedure;
                    OleDbDataReader reader = command.ExecuteReader();
                    using (reader)
                    {
                        while (reader.Read())
                        {
                            CandidateCAInfo p = new CandidateCAInfo();
                            // A null or non-numeric ID fails Convert.ToInt32 and ends the read
                            // early, leaving a partial list.
                            p.ID = Convert.ToInt32(reader["ID"].ToString());
                            p.CandidateNumber = Common.GetStringValue(reader["CandidateNumber"]);
                            p.SubjectCode = Common.GetStringValue(reader["SubjectCode"]);
                            p.Year1Score = Common.GetStringValue(reader["ScoreYear1"]);

                            objList.Add(p);
                        }

                    }

                    return objList;
                }
                catch (Exception ex)
                {
                    // The error is logged and the partial list returned; UploadCA treats an empty
                    // list as nothing to upload.
                    ErrorMgt.WriteLog(ex);
                    return objList;
                }
            }           
        }

        /// <summary>
        /// Returns the CA rows for one subject code as a table; the code is the only parameter and
        /// errors propagate.
        /// </summary>
        internal static DataTable FetchCandidateCABySubjectCode(string SubjectCode)
        {
            OleDbConnection conn = AppConnection.GetConnection();
            using (conn)
            {
                try
                {
                    OleDbCommand command = new OleDbCommand("Morgan_FLTCandidateCA_FetchBySubjectCode", conn);
                    command.CommandType = CommandType.StoredProcedure;
                    command.Parameters.Add(new OleDbParameter("@SubjectCode", SubjectCode));
                    OleDbDataAdapter adapter = new OleDbDataAdapter(command);

                    DataSet ds = new DataSet();
                    adapter.Fill(ds);

                    return ds.Tables[0];
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    conn.Close();
                }
            }
        }

        /// <summary>
        /// Sets the status through the CA UpdateStatus procedure for the row given by id; UploadCA
        /// passes 1 for accepted and 3 for refused. Like UpdateCandidateStatus it returns 1
        /// whenever it returns and rethrows failures.
        /// </summary>
        internal static int UpdateCandidateCAStatus(string id, int status)
        {
            OleDbCommand command = new OleDbCommand();
            OleDbConnection conn = AppConnection.GetRawConnection();
            if (conn.State != ConnectionState.Open)
                conn.Open();
            command = conn.CreateCommand();
            int retVal = 0;
            try
            {
                command.CommandType = CommandType.StoredProcedure;
                command.CommandText = "Morgan_FLTCandidateCA_UpdateStatus";
                // Status goes first and the id second, under the name @CandidateID; under OLE DB
                // only the order binds them.
                command.Parameters.Add(new OleDbParameter("@Status", status));
                command.Parameters.Add(new OleDbParameter("@CandidateID", Common.GetIntegerValue(id)));
                command.ExecuteNonQuery();
                retVal = 1;
            }
            catch (Exception ex)
            {
                throw ex;                
            }
            finally
            {
                conn.Close();
            }
            return retVal;
        }

        /// <summary>
        /// Writes a CA score text and a status for one CA row ID; the order score, status, ID must
        /// match the procedure. Failures propagate and there is no return value.
        /// </summary>
        internal static void UpdateCandidateCA(int caID, string yr1, int status)
        {
            OleDbCommand command = new OleDbCommand();
            OleDbConnection conn = AppConnection.GetRawConnection();
            if (conn.State != ConnectionState.Open)
                conn.Open();
            command = conn.CreateCommand();
            try
            {
                command.CommandType = CommandType.StoredProcedure;
                command.CommandText = "Morgan_FLTCandidateCA_Update";                
                // The score stays a string here, the same form FetchPendingCA reads it in.
                command.Parameters.Add(new OleDbParameter("@ScoreYr1", yr1));
                command.Parameters.Add(new OleDbParameter("@Status", status));
                command.Parameters.Add(new OleDbParameter("@ID", caID));
                command.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// Returns the incomplete CA rows for one subject code as a table; errors are rethrown.
        /// </summary>
        internal static DataTable FetchIncompleteCA(string SubjectCode)
        {
            OleDbConnection conn = AppConnection.GetConnection();
            using (conn)
            {
                try
                {
                    OleDbCommand command = new OleDbCommand("Morgan_FLTCandidateCA_FetchIncomplete", conn);
                    command.CommandType = CommandType.StoredProcedure;
                    command.Parameters.Add(new OleDbParameter("@SubjectCode", SubjectCode));
                    OleDbDataAdapter adapter = new OleDbDataAdapter(command);

                    DataSet ds = new DataSet();
                    adapter.Fill(ds);

                    return ds.Tables[0];
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    conn.Close();
                }
            }
        }

        #endregion
    

        /// <summary>
        /// Runs Disability_Delete on GetConnection's connection, or on trans.Connection inside the
        /// given transaction; it returns 1 on success and -99 after logging any error, and does not
        /// rethrow.
        /// </summary>
        public static int Disability_Delete(OleDbTransaction trans)
        {
            try
            {
                OleDbConnection conn = AppConnection.GetConnection();
                OleDbCommand command = null;
                if (trans == null)
                    command = new OleDbCommand("Disability_Delete", conn);
                else
                    command = new OleDbCommand("Disability_Delete", trans.Connection, trans);

                command.CommandType = CommandType.StoredProcedure;
                command.ExecuteNonQuery();

                return 1;
            }
            catch (Exception ex)
            {
                ErrorMgt.WriteLog(ex);
                return -99;
            }
        }

        /// <summary>
        /// Inserts one disability taken from the service's Disability object, then reruns the same
        /// command as SelectIdentity and returns that scalar through Common.GetIntegerValue; -99
        /// signals a logged failure.
        /// </summary>
        public static int Disability_Insert(FENDABEX.NPSE.Client.ProxyClient.Disability disability, OleDbTransaction trans)
        {
            int retVal = 0;            
            OleDbConnection conn = AppConnection.GetConnection();
            try
            {
                OleDbCommand command = null;
                // With a transaction the command runs on trans.Connection, so the insert and the
                // SelectIdentity read both happen inside that transaction.
                if (trans == null)
                    command = new OleDbCommand("Disability_Insert", conn);
                else
                    command = new OleDbCommand("Disability_Insert", trans.Connection, trans);
                command.CommandType = CommandType.StoredProcedure;
                // ID, code, text and status are bound in that order; the text comes from the proxy
                // property Disability1.
                command.Parameters.Add(new OleDbParameter("@DisabilityID", disability.ID));
                command.Parameters.Add(new OleDbParameter("@Code", disability.Code));
                command.Parameters.Add(new OleDbParameter("@Disability", disability.Disability1));
                command.Parameters.Add(new OleDbParameter("@Status", disability.Status));

                command.ExecuteNonQuery();

                // Reusing the command keeps SelectIdentity on the same connection as the insert;
                // the parameters are cleared because it runs without any.
                command.CommandText = "SelectIdentity";
                command.Parameters.Clear();
                retVal = Common.GetIntegerValue(command.ExecuteScalar());

                return retVal;
            }
            catch (Exception ex)
            {
                ErrorMgt.WriteLog(ex);
                return -99;
            }
        }

        /// <summary>
        /// Updates the settings with registration dates, CA upload end date, session, fee and
        /// subject limit through FLTSystemSettings_Update; returns 1, with any failure rethrown.
        /// </summary>
        internal static int UpdateSesssion( string session, DateTime StartDate, DateTime EndDate, 
            DateTime CAUploadDate, string Fee, int MaxSubjectCount)
        {
            OleDbCommand command = new OleDbCommand();
            // The command is created on GetConnection's connection, which is used here without an
            // Open call.
            command = AppConnection.GetConnection().CreateCommand();
            int retVal = 0;
            try
            {
                command.CommandType = CommandType.StoredProcedure;
                command.CommandText = "FLTSystemSettings_Update";
                // This order starts with the three dates and puts Session fourth; InsertSession
                // puts Session first, and each list must follow its own procedure since binding is
                // by position.
                command.Parameters.Add(new OleDbParameter("@RegStartDate", StartDate));
                command.Parameters.Add(new OleDbParameter("@RegEndDate", EndDate));
                command.Parameters.Add(new OleDbParameter("@CAUploadEndDate", CAUploadDate));
                command.Parameters.Add(new OleDbParameter("@Session", session));
                command.Parameters.Add(new OleDbParameter("@Fee", Fee));
                command.Parameters.Add(new OleDbParameter("@MaxSubjectCount", MaxSubjectCount));
                command.ExecuteNonQuery();
                retVal = 1;
            }
            catch (Exception ex)
            {
                throw ex;                
            }
            finally
            {
                AppConnection.GetConnection().Close();
            }
            return retVal;
        }

        /// <summary>
        /// Inserts a settings row through the SystemSetting_Insert procedure; returns 1 or
        /// rethrows.
        /// </summary>
        internal static int InsertSession(string session, DateTime StartDate, DateTime EndDate, 
            DateTime CAUploadDate, string Fee, int MaxSubjectCount)
        {
            OleDbCommand command = new OleDbCommand();
            command = AppConnection.GetConnection().CreateCommand();
            int retVal = 0;
            try
            {
                command.CommandType = CommandType.StoredProcedure;
                command.CommandText = "Morgan_FLTSystemSetting_Insert";
                // Session leads here, then the three dates, fee and subject limit.
                command.Parameters.Add(new OleDbParameter("@Session", session));
                command.Parameters.Add(new OleDbParameter("@StartDate",StartDate));
                command.Parameters.Add(new OleDbParameter("@EndDate",EndDate));
                command.Parameters.Add(new OleDbParameter("@CAUploadDate",CAUploadDate));
                command.Parameters.Add(new OleDbParameter("@Fee",Fee));
                command.Parameters.Add(new OleDbParameter("@MaxSubjectCount",MaxSubjectCount));
                command.ExecuteNonQuery();
                retVal = 1;
            }
            catch (Exception ex)
            {
                throw ex;                
            }
            finally
            {
                AppConnection.GetConnection().Close();
            }
            return retVal;
        }

        /// <summary>
        /// Updates the stored school record for a code with name, type, region, token and status;
        /// errors propagate and nothing is returned.
        /// </summary>
        internal static void UpdateSchoolInfo(string schoolCode, string newSchoolName, int Schooltype, int RegionID, string Token, int Status)
        {
            OleDbCommand command = new OleDbCommand();
            OleDbConnection conn = AppConnection.GetRawConnection();
            if (conn.State != ConnectionState.Open)
                conn.Open();
            command = conn.CreateCommand();
            try
            {
                command.CommandType = CommandType.StoredProcedure;
                command.CommandText = "FLTSchoolInfo_Update";
                command.Parameters.Add(new OleDbParameter("@SchoolName", newSchoolName));
                command.Parameters.Add(new OleDbParameter("@SchoolType", Schooltype));
                command.Parameters.Add(new OleDbParameter("@RegionID", RegionID));
                command.Parameters.Add(new OleDbParameter("@Token", Token));
                command.Parameters.Add(new OleDbParameter("@Status", Status));
                // SchoolCode is added last, so it fills the procedure's final parameter.
                command.Parameters.Add(new OleDbParameter("@SchoolCode", schoolCode));
                command.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                conn.Close();
            }

        }

        /// <summary>
        /// Opens a raw connection itself and returns the subject rows matching the code as a table;
        /// errors propagate.
        /// </summary>
        internal static DataTable FetchSubjectByCode(string code)
        {
            OleDbConnection conn = AppConnection.GetRawConnection();
            conn.Open();
            using (conn)
            {
                try
                {
                    OleDbCommand command = new OleDbCommand("Morgan_FLTSubject_FetchByCode", conn);
                    command.CommandType = CommandType.StoredProcedure;
                    command.Parameters.Add(new OleDbParameter("@Code", code));
                    OleDbDataAdapter adapter = new OleDbDataAdapter(command);

                    DataSet ds = new DataSet();
                    adapter.Fill(ds);

                    return ds.Tables[0];
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    conn.Close();
                }
            }
        }

        /// <summary>
        /// Updates one subject by code, returning 1 or rethrowing; the code is added last, after
        /// name, group, abbreviation and status, an order that differs from InsertSubject's.
        /// </summary>
        internal static int UpdateSubject(string code, string name, string abbr, int group, int status)
        {
            OleDbCommand command = new OleDbCommand();
            OleDbConnection conn = AppConnection.GetRawConnection();
            conn.Open();
            command = conn.CreateCommand();
            int retVal = 0;
            try
            {
                command.CommandType = CommandType.StoredProcedure;
                command.CommandText = "Morgan_FLTSubject_Update";
                command.Parameters.Add(new OleDbParameter("@SubjectName", name));
                command.Parameters.Add(new OleDbParameter("@Group", group));
                command.Parameters.Add(new OleDbParameter("@Abbr", abbr));
                command.Parameters.Add(new OleDbParameter("@Status", status));
                command.Parameters.Add(new OleDbParameter("@SubjecCode", code));
                command.ExecuteNonQuery();
                retVal = 1;
            }
            catch (Exception ex)
            {
                throw ex;                
            }
            finally
            {
                conn.Close();
            }
            return retVal;
        }

        /// <summary>
        /// Inserts a subject, returning 1 or rethrowing; here the code comes first, then name,
        /// group, abbreviation and status.
        /// </summary>
        internal static int InsertSubject(string code, string name, string abbr, int group, int status)
        {
            OleDbCommand command = new OleDbCommand();
            OleDbConnection conn = AppConnection.GetRawConnection();
            conn.Open();
            command = conn.CreateCommand();
            int retVal = 0;
            try
            {
                command.CommandType = CommandType.StoredProcedure;
                command.CommandText = "Morgan_FLTSubject_Insert";
                command.Parameters.Add(new OleDbParameter("@SubjecCode", code));
                command.Parameters.Add(new OleDbParameter("@SubjectName", name));
                // Group and Status get an explicit DbType of Int32 instead of a type inferred from
                // the value.
                OleDbParameter parm1 = new OleDbParameter("@Group", group);
                parm1.DbType = DbType.Int32;
                command.Parameters.Add(parm1);
                command.Parameters.Add(new OleDbParameter("@Abbr", abbr));
                OleDbParameter parm2 = new OleDbParameter("@Status", status);
                parm2.DbType = DbType.Int32;
                command.Parameters.Add(parm2);
                command.ExecuteNonQuery();
                retVal = 1;
            }
            catch (Exception ex)
            {
                throw ex;                
            }
            finally
            {
                conn.Close();
            }
            return retVal;
        }

        /// <summary>
        /// Removes every paper through Paper_DeleteAll; failures propagate.
        /// </summary>
        internal static void DeletePapers()
        {
            OleDbCommand command = new OleDbCommand();
            OleDbConnection conn = AppConnection.GetRawConnection();
            conn.Open();
            int retVal = 0;
            try
            {
                command = conn.CreateCommand();
                command.CommandType = CommandType.StoredProcedure;
                command.CommandText = "Paper_DeleteAll";
                command.ExecuteNonQuery();
                retVal = 1;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                conn.Close();
            }
            
        }

        /// <summary>
        /// Inserts one paper for a subject and then runs SelectIdentity on the same command; any
        /// error is logged and swallowed, so the method returns normally whether or not the row was
        /// written.
        /// </summary>
        internal static void InsertSubjectPaper(string subjectCode, string paperCode, string paperName, string codeNumber)
        {
            int retVal = 0;
            OleDbConnection conn = AppConnection.GetRawConnection();
            conn.Open();
            try
            {
                OleDbCommand command = new OleDbCommand("Paper_Insert", conn);
                command.CommandType = CommandType.StoredProcedure;
                command.Parameters.Add(new OleDbParameter("@SubjectCode", subjectCode));
                command.Parameters.Add(new OleDbParameter("@PaperCode", paperCode));
                command.Parameters.Add(new OleDbParameter("@PaperName", paperName));
                command.Parameters.Add(new OleDbParameter("@PaperNumber", codeNumber));
                command.ExecuteNonQuery();
                command.CommandText = "SelectIdentity";
                command.Parameters.Clear();
                retVal = Common.GetIntegerValue(command.ExecuteScalar());

            }
            catch (Exception ex)
            {
                ErrorMgt.WriteLog(ex);
            }
            finally
            {
                conn.Close();
            }

            
        }

        /// <summary>
        /// Returns the first school of choice with the given code, with SchoolName as stored and no
        /// code prefix; when no row matches or the query fails, a new empty SchoolInfo comes back,
        /// never null.
        /// </summary>
        public static SchoolInfo FetchSchoolOfChoiceByCode(string SchoolCode)
        {
            OleDbConnection conn = AppConnection.GetRawConnection();
            conn.Open();
            List<SchoolInfo> objList = new List<SchoolInfo>();
            // Starting from a new object lets the no-match and failure paths return it unchanged.
            SchoolInfo obj = new SchoolInfo();         
            try
                {
                    OleDbCommand command = new OleDbCommand("FLTSchoolsOfChoice_FetchByCode", conn);
                    command.CommandType = CommandType.StoredProcedure;
                    command.Parameters.Add(new OleDbParameter("@SchoolCode", SchoolCode));
                    OleDbDataReader reader = command.ExecuteReader();
                    using (reader)
                    {
                        while (reader.Read())
                        {
                            SchoolInfo p = new SchoolInfo();
                            p.ID = Common.GetIntegerValue(reader["ID"]);
                            p.SchoolCode = Common.GetStringValue(reader["SchoolCode"]);
                            p.SchoolName = Common.GetStringValue(reader["SchoolName"]);
                            p.Category = Common.GetIntegerValue(reader["Category"]);

                            objList.Add(p);
                        }
                    }

                    // Only the first match is kept; further rows with the same code are ignored.
                    if (objList.Count > 0)
                    {
                        obj = objList[0];
                    }
                    
                }
                catch (Exception ex)
                {
                    ErrorMgt.WriteLog(ex);
                }
                finally
                {
                    conn.Close();
                }
        
            return obj;
        }

        /// <summary>
        /// Updates the name, status and category of the school of choice with the given code, with
        /// the code bound last, then returns the SelectIdentity scalar as an int.
        /// </summary>
        public static int UpdateSchoolChoice(string SchoolCode, string SchoolName, int Status, int Category)
        {
            OleDbCommand command = new OleDbCommand();
            OleDbConnection conn = AppConnection.GetRawConnection();
            conn.Open();
            command = conn.CreateCommand();
            int retVal = 0;
            try
            {
                command.CommandType = CommandType.StoredProcedure;
                command.CommandText = "FLTSchoolOfChoice_Update";
                command.Parameters.Add(new OleDbParameter("@SchoolName", SchoolName));
                command.Parameters.Add(new OleDbParameter("@Status", Status));
                command.Parameters.Add(new OleDbParameter("@Category", Category));
                command.Parameters.Add(new OleDbParameter("@SchoolCode", SchoolCode));
                command.ExecuteNonQuery();
                command.CommandText = "SelectIdentity";
                command.Parameters.Clear();

                // The scalar is converted through its text, so a null scalar throws, and like any
                // error here it is rethrown to the caller.
                retVal = Convert.ToInt32(command.ExecuteScalar().ToString());
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                conn.Close();
            }
            return retVal;
        }

        /// <summary>
        /// Inserts a school of choice, code first, and returns the SelectIdentity scalar read on
        /// the same command right after the insert; errors propagate.
        /// </summary>
        public static int InserSchoolChoice(string SchoolCode, string SchoolName, int Status, int Category)
        {
            OleDbCommand command = new OleDbCommand();
            OleDbConnection conn = AppConnection.GetRawConnection();
            conn.Open();
            command = conn.CreateCommand();
            int retVal = 0;
            try
            {
                command.CommandType = CommandType.StoredProcedure;
                command.CommandText = "FLTSchoolOfChoice_Insert";
                command.Parameters.Add(new OleDbParameter("@SchoolCode", SchoolCode));
                command.Parameters.Add(new OleDbParameter("@SchoolName", SchoolName));
                command.Parameters.Add(new OleDbParameter("@Status", Status));
                command.Parameters.Add(new OleDbParameter("@Category", Category));
                command.ExecuteNonQuery();
                command.CommandText = "SelectIdentity";
                command.Parameters.Clear();

                retVal = Convert.ToInt32(command.ExecuteScalar().ToString());
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                conn.Close();
            }
            return retVal;
        }

        /// <summary>
        /// Settings_DeleteAll and the DeleteAll methods below share one shape: with a transaction
        /// the command joins it on trans.Connection, without one it runs on GetConnection's
        /// connection. They return 1, or log and return -99, and the finally closes the
        /// GetConnection connection either way.
        /// </summary>
        public static int Settings_DeleteAll(OleDbTransaction trans)
        {
            OleDbConnection conn = AppConnection.GetConnection();
            try
            {
                OleDbCommand command = trans == null ? new OleDbCommand("Settings_DeleteAll", conn) : new OleDbCommand("Settings_DeleteAll", trans.Connection, trans);
                command.CommandType = CommandType.StoredProcedure;
                command.ExecuteNonQuery();
                return 1;
            }
            catch (Exception ex)
            {
                ErrorMgt.WriteLog(ex);
                return -99;
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// Runs FLTSubject_DeleteAll with the same transaction handling and return codes as
        /// Settings_DeleteAll.
        /// </summary>
        public static int Subject_DeleteAll(OleDbTransaction trans)
        {
            OleDbConnection conn = AppConnection.GetConnection();
            try
            {
                OleDbCommand command = trans == null ? new OleDbCommand("FLTSubject_DeleteAll", conn) : new OleDbCommand("FLTSubject_DeleteAll", trans.Connection, trans);
                command.CommandType = CommandType.StoredProcedure;
                command.ExecuteNonQuery();
                return 1;
            }
            catch (Exception ex)
            {
                ErrorMgt.WriteLog(ex);
                return -99;
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// Runs FLTSchoolOfChoice_DeleteAll, returning 1 or -99 like the other DeleteAll methods.
        /// </summary>
        public static int SchoolChoice_DeleteAll(OleDbTransaction trans)
        {
            OleDbConnection conn = AppConnection.GetConnection();
            try
            {
                OleDbCommand command = trans == null ? new OleDbCommand("FLTSchoolOfChoice_DeleteAll", conn) : new OleDbCommand("FLTSchoolOfChoice_DeleteAll", trans.Connection, trans);
                command.CommandType = CommandType.StoredProcedure;
                command.ExecuteNonQuery();
                return 1;
            }
            catch (Exception ex)
            {
                ErrorMgt.WriteLog(ex);
                return -99;
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// Runs FLTCandidateCA_DeleteAll, returning 1 or -99 like the other DeleteAll methods.
        /// </summary>
        public static int CandidateCA_DeleteAll(OleDbTransaction trans)
        {
            OleDbConnection conn = AppConnection.GetConnection();
            try
            {
                OleDbCommand command = trans == null ? new OleDbCommand("FLTCandidateCA_DeleteAll", conn) : new OleDbCommand("FLTCandidateCA_DeleteAll", trans.Connection, trans);
                command.CommandType = CommandType.StoredProcedure;
                command.ExecuteNonQuery();
                return 1;
            }
            catch (Exception ex)
            {
                ErrorMgt.WriteLog(ex);
                return -99;
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// Runs FLTCandidate_DeleteAll, returning 1 or -99 like the other DeleteAll methods.
        /// </summary>
        public static int Candidates_DeleteAll(OleDbTransaction trans)
        {
            OleDbConnection conn = AppConnection.GetConnection();
            try
            {
                OleDbCommand command = trans == null ? new OleDbCommand("FLTCandidate_DeleteAll", conn) : new OleDbCommand("FLTCandidate_DeleteAll", trans.Connection, trans);
                command.CommandType = CommandType.StoredProcedure;
                command.ExecuteNonQuery();
                return 1;
            }
            catch (Exception ex)
            {
                ErrorMgt.WriteLog(ex);
                return -99;
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// Runs FLTCandidateSubject_DeleteAll, returning 1 or -99 like the other DeleteAll methods.
        /// </summary>
        public static int CandidateSubject_DeleteAll(OleDbTransaction trans)
        {
            OleDbConnection conn = AppConnection.GetConnection();
            try
            {
                OleDbCommand command = trans == null ? new OleDbCommand("FLTCandidateSubject_DeleteAll", conn) : new OleDbCommand("FLTCandidateSubject_DeleteAll", trans.Connection, trans);
                command.CommandType = CommandType.StoredProcedure;
                command.ExecuteNonQuery();
                return 1;
            }
            catch (Exception ex)
            {
                ErrorMgt.WriteLog(ex);
                return -99;
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// Runs FLTCandidateMaster_Delete with the same transaction handling, returning 1 or -99.
        /// </summary>
        public static int FLTCandidateMaster_Delete(OleDbTransaction trans)
        {
            OleDbConnection conn = AppConnection.GetConnection();
            try
            {
                OleDbCommand command = trans == null ? new OleDbCommand("FLTCandidateMaster_Delete", conn) : new OleDbCommand("FLTCandidateMaster_Delete", trans.Connection, trans);
                command.CommandType = CommandType.StoredProcedure;
                command.ExecuteNonQuery();
                return 1;
            }
            catch (Exception ex)
            {
                ErrorMgt.WriteLog(ex);
                return -99;
            }
            finally
            {
                conn.Close();
            }
        }
    

        /// <summary>
        /// Reads every disability row into the service's Disability type, mapping DisabilityID to
        /// ID and the Disability column to Disability1, so the objects have the shape
        /// Disability_Insert takes; a failure returns the rows read so far.
        /// </summary>
        internal static List<FENDABEX.NPSE.Client.ProxyClient.Disability> FetchDisabilities()
        {
            OleDbConnection conn = AppConnection.GetConnection();
            List<FENDABEX.NPSE.Client.ProxyClient.Disability> objList = new List<FENDABEX.NPSE.Client.ProxyClient.Disability>();
            using (conn)
            {
                try
                {
                    OleDbCommand command = new OleDbCommand("Disability_Fetch", conn);
                    command.CommandType = CommandType.StoredProcedure;
                    OleDbDataReader reader = command.ExecuteReader();
                    using (reader)
                    {
                        while (reader.Read())
                        {
                            FENDABEX.NPSE.Client.ProxyClient.Disability p = new FENDABEX.NPSE.Client.ProxyClient.Disability();
                            // A null DisabilityID fails to parse and stops the read at that row.
                            p.ID = Convert.ToInt32(reader["DisabilityID"].ToString());
                            p.Code = Common.GetStringValue(reader["Code"]);
                            p.Disability1 = Common.GetStringValue(reader["Disability"]);
                            p.Status = Common.GetIntegerValue(reader["Status"]);

                            objList.Add(p);
                        }

                    }

                    return objList;
                }
                catch (Exception ex)
                {
                    ErrorMgt.WriteLog(ex);
                    return objList;
                }
            }           
        }

        /// <summary>
        /// Looks up candidates by name and date of birth, both passed as strings in that order;
        /// errors propagate.
        /// </summary>
        public static DataTable FetchCandidateByNameAndDOB(string name, string dob)
        {
            OleDbConnection conn = AppConnection.GetConnection();
            using (conn)
            {
                try
                {
                    OleDbCommand command = new OleDbCommand("Morgan_FLTCandidate_FetchByNameAndDOB", conn);
                    command.CommandType = CommandType.StoredProcedure;

                    command.Parameters.Add(new OleDbParameter("@name", name));
                    command.Parameters.Add(new OleDbParameter("@dob", dob));
                    OleDbDataAdapter adapter = new OleDbDataAdapter(command);

                    DataSet ds = new DataSet();
                    adapter.Fill(ds);

                    return ds.Tables[0];
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    conn.Close();
                }
            }
        }
    }
}
