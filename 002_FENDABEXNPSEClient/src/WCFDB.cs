using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.OleDb;
using System.Data;
using System.Windows.Forms;
using FENDABEX.NPSE.Client.ProxyClient;

namespace FENDABEX.NPSE.Client
{
    /// <summary>
    /// Static data-access helpers over the local database. Every call runs a stored procedure
    /// through OLE DB, and OLE DB binds parameters by position rather than by name. The order of
    /// each Parameters.Add sequence must therefore match the order the procedure declares. Renaming
    /// a parameter string changes nothing, but moving a line does. Methods that use
    /// GetRawConnection open it themselves. Methods that use GetConnection never call Open, so they
    /// depend on it returning a connection that is already open.
    /// </summary>
    public class WCFDB
    {
        #region School Choice

        /// <summary>
        /// Lists every school of choice. On any error the error is logged and the rows read so far
        /// are returned, so callers get an empty or partial list and never an exception.
        /// </summary>
        public static List<SchoolInfo> FetchSchoolOfChoice()
        {
            OleDbConnection conn = AppConnection.GetConnection();
            List<SchoolInfo> objList = new List<SchoolInfo>();
            // Disposing here closes the connection handed out by GetConnection.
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
                            // The display name carries the code as a prefix: code "A12" and name
                            // "Central" give "A12-Central". FetchSchoolOfChoiceByCode keeps the
                            // bare name.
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
        /// Returns the settings table. Failures are rethrown.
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
        /// Returns the candidates the procedure reports as not pending. Failures are rethrown.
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

        #region Candidate CA

        /// <summary>
        /// Returns the count table for incomplete CA rows. Failures are rethrown.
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

        #endregion
    

        /// <summary>
        /// Clears the disabilities, inside the transaction when one is given. Returns 1, or -99
        /// after logging a failure.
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
                int retVal = command.ExecuteNonQuery();

                return 1;
            }
            catch (Exception ex)
            {
                ErrorMgt.WriteLog(ex);
                return -99;
            }
        }

        /// <summary>
        /// Inserts one disability from the proxy object, keeping its own ID. Returns the identity
        /// from SelectIdentity, or -99 after logging a failure.
        /// </summary>
        public static int Disability_Insert(FENDABEX.NPSE.Client.ProxyClient.Disability disability, OleDbTransaction trans)
        {
            int retVal = 0;            
            OleDbConnection conn = AppConnection.GetConnection();
            try
            {
                OleDbCommand command = null;
                if (trans == null)
                    command = new OleDbCommand("Disability_Insert", conn);
                else
                    command = new OleDbCommand("Disability_Insert", trans.Connection, trans);
                command.CommandType = CommandType.StoredProcedure;
                // Bound in the order ID, code, text, status.
                command.Parameters.Add(new OleDbParameter("@DisabilityID", disability.ID));
                command.Parameters.Add(new OleDbParameter("@Code", disability.Code));
                command.Parameters.Add(new OleDbParameter("@Disability", disability.Disability1));
                command.Parameters.Add(new OleDbParameter("@Status", disability.Status));

                int num = command.ExecuteNonQuery();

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
        /// Writes the registration dates, CA upload end date, session, fee and maximum subject
        /// count. Returns 1 on success and rethrows failures.
        /// </summary>
        internal static int UpdateSesssion( string session, DateTime StartDate, DateTime EndDate, 
            DateTime CAUploadDate, string Fee, int MaxSubjectCount)
        {
            DateTime now1 = DateTime.Now;
            OleDbCommand command = new OleDbCommand();
            command = AppConnection.GetConnection().CreateCommand();
            int retVal = 0;
            try
            {
                command.CommandType = CommandType.StoredProcedure;
                command.CommandText = "FLTSystemSettings_Update";
                // Here the dates come first and the session fourth, whereas InsertSession binds
                // the session first. Each order belongs to its own procedure.
                command.Parameters.Add(new OleDbParameter("@RegStartDate", StartDate));
                command.Parameters.Add(new OleDbParameter("@RegEndDate", EndDate));
                command.Parameters.Add(new OleDbParameter("@CAUploadEndDate", CAUploadDate));
                command.Parameters.Add(new OleDbParameter("@Session", session));
                // The fee is sent as text, exactly as the caller passes it.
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
        /// Inserts a settings row. Returns 1 on success and rethrows failures.
        /// </summary>
        internal static int InsertSession(string session, DateTime StartDate, DateTime EndDate, 
            DateTime CAUploadDate, string Fee, int MaxSubjectCount)
        {
            DateTime now1 = DateTime.Now;
            OleDbCommand command = new OleDbCommand();
            command = AppConnection.GetConnection().CreateCommand();
            int retVal = 0;
            try
            {
                command.CommandType = CommandType.StoredProcedure;
                command.CommandText = "Morgan_FLTSystemSetting_Insert";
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
        /// Updates a school's details, keyed by code. The code is bound last, after name, type,
        /// region, token and status. Failures are rethrown.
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
        /// Returns the subject rows for one code as a table. Failures are rethrown.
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
        /// Updates one subject by its code. Returns 1 on success.
        /// </summary>
        internal static int UpdateSubject(string code, string name, string abbr, int group, int status)
        {
            DateTime now1 = DateTime.Now;
            OleDbCommand command = new OleDbCommand();
            OleDbConnection conn = AppConnection.GetRawConnection();
            conn.Open();
            command = conn.CreateCommand();
            int retVal = 0;
            try
            {
                command.CommandType = CommandType.StoredProcedure;
                command.CommandText = "Morgan_FLTSubject_Update";
                // The order is name, group, abbreviation, status, then code. InsertSubject binds
                // in a different order, so each sequence belongs to its own procedure and must
                // stay as it is.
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
        /// Adds one subject and returns 1 on success. No identity is read back.
        /// </summary>
        internal static int InsertSubject(string code, string name, string abbr, int group, int status)
        {
            DateTime now1 = DateTime.Now;
            OleDbCommand command = new OleDbCommand();
            OleDbConnection conn = AppConnection.GetRawConnection();
            conn.Open();
            command = conn.CreateCommand();
            int retVal = 0;
            try
            {
                command.CommandType = CommandType.StoredProcedure;
                command.CommandText = "Morgan_FLTSubject_Insert";
                // Bound as code, name, group, abbreviation, status.
                command.Parameters.Add(new OleDbParameter("@SubjecCode", code));
                command.Parameters.Add(new OleDbParameter("@SubjectName", name));
                // Group and status get an explicit Int32 type, so the provider sends them as
                // 32-bit integers.
                OleDbParameter parm1 = new OleDbParameter("@Group", group);
                parm1.DbType = DbType.Int32; ;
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
        /// Clears all papers. Failures are rethrown.
        /// </summary>
        internal static void DeletePapers()
        {
            DateTime now1 = DateTime.Now;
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
        /// Adds one paper for a subject. Failures are only logged, so the caller gets no sign that
        /// an insert failed.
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
                // codeNumber goes to the paper number. The order is subject, paper code, name,
                // number.
                command.Parameters.Add(new OleDbParameter("@PaperNumber", codeNumber));
                int num = command.ExecuteNonQuery();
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
        /// Returns the first matching school. When nothing matches or the query fails, it returns a
        /// new empty SchoolInfo, so the result is never null. Errors are logged, not thrown.
        /// </summary>
        public static SchoolInfo FetchSchoolOfChoiceByCode(string SchoolCode)
        {
            OleDbConnection conn = AppConnection.GetRawConnection();
            conn.Open();
            List<SchoolInfo> objList = new List<SchoolInfo>();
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

                    // If the code matches several rows, only the first is kept.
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
        /// Updates the school identified by SchoolCode and returns whatever SelectIdentity yields
        /// afterwards, not a count of changed rows.
        /// </summary>
        public static int UpdateSchoolChoice(string SchoolCode, string SchoolName, int Status, int Category)
        {
            DateTime now1 = DateTime.Now;
            OleDbCommand command = new OleDbCommand();
            OleDbConnection conn = AppConnection.GetRawConnection();
            conn.Open();
            command = conn.CreateCommand();
            int retVal = 0;
            try
            {
                command.CommandType = CommandType.StoredProcedure;
                command.CommandText = "FLTSchoolOfChoice_Update";
                // Unlike the insert, SchoolCode is bound last here. The update procedure must
                // therefore list its key after the new values.
                command.Parameters.Add(new OleDbParameter("@SchoolName", SchoolName));
                command.Parameters.Add(new OleDbParameter("@Status", Status));
                command.Parameters.Add(new OleDbParameter("@Category", Category));
                command.Parameters.Add(new OleDbParameter("@SchoolCode", SchoolCode));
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
        /// Adds one school of choice and returns the identity read back through SelectIdentity. Any
        /// failure is rethrown after the connection is closed.
        /// </summary>
        public static int InserSchoolChoice(string SchoolCode, string SchoolName, int Status, int Category)
        {
            DateTime now1 = DateTime.Now;
            OleDbCommand command = new OleDbCommand();
            OleDbConnection conn = AppConnection.GetRawConnection();
            conn.Open();
            command = conn.CreateCommand();
            int retVal = 0;
            try
            {
                command.CommandType = CommandType.StoredProcedure;
                command.CommandText = "FLTSchoolOfChoice_Insert";
                // Bound in the order code, name, status, category.
                command.Parameters.Add(new OleDbParameter("@SchoolCode", SchoolCode));
                command.Parameters.Add(new OleDbParameter("@SchoolName", SchoolName));
                command.Parameters.Add(new OleDbParameter("@Status", Status));
                command.Parameters.Add(new OleDbParameter("@Category", Category));
                command.ExecuteNonQuery();
                // The same command and open connection are reused, so the identity query runs
                // straight after the insert and before Close in the finally block.
                command.CommandText = "SelectIdentity";
                // SelectIdentity takes no arguments. Without clearing, the four insert values
                // would still be sent to it by position.
                command.Parameters.Clear();

                // ToString needs a non-null scalar. A null result raises an exception here, and it
                // reaches the caller through the rethrow.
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
        /// Clears the settings. This and the other delete-all methods return 1 whenever the
        /// procedure runs, whatever the row count. After logging a failure they return -99; they
        /// never throw.
        /// </summary>
        public static int Settings_DeleteAll(OleDbTransaction trans)
        {
            OleDbConnection conn = AppConnection.GetConnection();
            try
            {
                OleDbCommand command = new OleDbCommand("Settings_DeleteAll", conn);
                command.CommandType = CommandType.StoredProcedure;
                int retVal = command.ExecuteNonQuery();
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

        public static int Subject_DeleteAll(OleDbTransaction trans)
        {
            OleDbConnection conn = AppConnection.GetConnection();
            try
            {
                OleDbCommand command = new OleDbCommand("FLTSubject_DeleteAll", conn);
                command.CommandType = CommandType.StoredProcedure;
                int retVal = command.ExecuteNonQuery();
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

        public static int SchoolChoice_DeleteAll(OleDbTransaction trans)
        {
            OleDbConnection conn = AppConnection.GetConnection();
            try
            {
                OleDbCommand command = new OleDbCommand("FLTSchoolOfChoice_DeleteAll", conn);
                command.CommandType = CommandType.StoredProcedure;
                int retVal = command.ExecuteNonQuery();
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

        public static int CandidateCA_DeleteAll(OleDbTransaction trans)
        {
            OleDbConnection conn = AppConnection.GetConnection();
            try
            {
                OleDbCommand command = new OleDbCommand("FLTCandidateCA_DeleteAll", conn);
                command.CommandType = CommandType.StoredProcedure;
                int retVal = command.ExecuteNonQuery();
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

        public static int Candidates_DeleteAll(OleDbTransaction trans)
        {
            OleDbConnection conn = AppConnection.GetConnection();
            try
            {
                OleDbCommand command = new OleDbCommand("FLTCandidate_DeleteAll", conn);
                command.CommandType = CommandType.StoredProcedure;
                int retVal = command.ExecuteNonQuery();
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

        public static int CandidateSubject_DeleteAll(OleDbTransaction trans)
        {
            OleDbConnection conn = AppConnection.GetConnection();
            try
            {
                OleDbCommand command = new OleDbCommand("FLTCandidateSubject_DeleteAll", conn);
                command.CommandType = CommandType.StoredProcedure;
                int retVal = command.ExecuteNonQuery();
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

        public static int FLTCandidateMaster_Delete(OleDbTransaction trans)
        {
            OleDbConnection conn = AppConnection.GetConnection();
            try
            {
                OleDbCommand command = new OleDbCommand("FLTCandidateMaster_Delete", conn);
                command.CommandType = CommandType.StoredProcedure;
                int retVal = command.ExecuteNonQuery();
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
    }
}
