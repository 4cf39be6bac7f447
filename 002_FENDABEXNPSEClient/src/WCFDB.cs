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
    }
}
