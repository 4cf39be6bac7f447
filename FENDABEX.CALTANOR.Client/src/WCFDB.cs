/*
 * Reads and writes applicants, schools, subjects, school-subject links, system settings,
 * candidates, CA scores, disabilities and papers through OleDb stored procedures. The class holds
 * no state: each static method takes a connection from AppConnection, builds one command, binds
 * parameters in the procedure's order, runs it and closes the connection in a finally block or a
 * using block. A failure takes one of two routes: it is either logged through ErrorMgt.WriteLog
 * and turned into a fallback value (null, 0, -99 or the rows read so far), or rethrown to the
 * caller. Inserts that report a key run SelectIdentity on the same command straight after the
 * insert. InsertIntoApplicants first calls FetchByCASSRef, then either inserts or hands off to
 * UpdateApplicant.
 */
using FENDABEX.CALTANOR.Client.ProxyClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Linq;

namespace FENDABEX.CALTANOR.Client
{
    /// <summary>
    /// Every member is static, so nothing carries over from one call to the next except what the
    /// database itself holds.
    /// </summary>
    public class WCFDB
    {
        /// <summary>
        /// Looks up an applicant by CASS reference through Applicant_Fetch. It returns null when no
        /// row matches or when the query fails; a failure is logged, not thrown. Only ID,
        /// cassRefNo, fullName, sex, dateOfBirth, subjectYear1 to subjectYear3 and pCode are filled
        /// in. The fourth subject and all of the scores stay at their defaults.
        /// </summary>
        public static Applicant FetchByCASSRef(string cassRef)
        {
            // A raw connection is opened explicitly inside the try, and the finally block closes
            // it whether or not the read succeeds.
            var conn = AppConnection.GetRawConnection();
            Applicant app = null;
            try
            {
                // Because Open sits inside the try, a connection that cannot open is logged and
                // gives null, unlike the insert and update methods below, where Open comes before
                // the try.
                conn.Open();
                var cmd = new OleDbCommand("Applicant_Fetch", conn);
                cmd.CommandType = CommandType.StoredProcedure;
                // The reference is sent exactly as given, with no trimming. The insert and update
                // paths, by contrast, trim their values through ReplaceNull, so a reference with
                // stray spaces may not match a row those paths saved.
                cmd.Parameters.Add(new OleDbParameter("@RefNo", cassRef));
                using (var reader = cmd.ExecuteReader())
                {
                    // If several rows come back, each iteration replaces app with a new object, so
                    // the last row read is returned and nothing from earlier rows is kept.
                    while (reader.Read())
                    {
                        app = new Applicant();
                        app.ID = Common.GetIntegerValue(reader["ID"]);
                        app.cassRefNo = Common.GetStringValue(reader["cassRefNo"]);
                        app.fullName = Common.GetStringValue(reader["fullName"]);
                        app.sex = Common.GetStringValue(reader["sex"]);
                        app.dateOfBirth = Common.GetStringValue(reader["dateOfBirth"]);
                        app.subjectYear1 = Common.GetStringValue(reader["subjectYear1"]);
                        app.subjectYear2 = Common.GetStringValue(reader["subjectYear2"]);
                        app.subjectYear3 = Common.GetStringValue(reader["subjectYear3"]);
                        app.pCode = Common.GetStringValue(reader["pCode"]);
                    }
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
            // This is still null when the reader produced no rows or when an error was caught
            // before the first row.
            return app;
        }
        /// <summary>
        /// Saves an applicant, keyed on its cassRefNo. Every string passes through ReplaceNull, so
        /// a null becomes an empty string and any other value loses its leading and trailing spaces
        /// before it reaches Insert_Into_Applicant.
        /// </summary>
        public static int InsertIntoApplicants(Applicant applicant)
        {
            int _id = 0;
            // The CASS reference decides between insert and update. If a row matches, the record
            // goes to UpdateApplicant and this method returns its 1; a fresh insert returns the
            // new ID, and 0 means the save failed. A lookup that fails also comes back null, so it
            // takes the insert path.
            var app = FetchByCASSRef(applicant.cassRefNo);
            if (app == null)
            {
                OleDbCommand cmd = new OleDbCommand();

                // Open is called before the try, so a connection that cannot open raises to the
                // caller instead of being logged and turned into a return value of 0.
                OleDbConnection conn = AppConnection.GetRawConnection();
                conn.Open();

                cmd = conn.CreateCommand();
                try
                {
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.CommandText = "Insert_Into_Applicant";
                    // Thirteen values are bound in the order Insert_Into_Applicant declares them:
                    // name, sex, date of birth, four subjects, four scores, reference and pCode.
                    // OleDb binds stored-procedure parameters by position, so these lines must
                    // keep that order.
                    cmd.Parameters.Add(new OleDbParameter("@fullName", ReplaceNull(applicant.fullName)));
                    cmd.Parameters.Add(new OleDbParameter("@sex", ReplaceNull(applicant.sex)));
                    cmd.Parameters.Add(new OleDbParameter("@dateOfBirth", ReplaceNull(applicant.dateOfBirth)));
                    cmd.Parameters.Add(new OleDbParameter("@subjectYear1", ReplaceNull(applicant.subjectYear1)));
                    cmd.Parameters.Add(new OleDbParameter("@subjectYear2", ReplaceNull(applicant.subjectYear2)));
                    cmd.Parameters.Add(new OleDbParameter("@subjectYear3", ReplaceNull(applicant.subjectYear3)));
                    cmd.Parameters.Add(new OleDbParameter("@subjectYear4", ReplaceNull(applicant.subjectYear4)));
                    cmd.Parameters.Add(new OleDbParameter("@scoresYear1", ReplaceNull(applicant.scoresYear1)));
                    cmd.Parameters.Add(new OleDbParameter("@scoresYear2", ReplaceNull(applicant.scoresYear2)));
                    cmd.Parameters.Add(new OleDbParameter("@scoresYear3", ReplaceNull(applicant.scoresYear3)));
                    cmd.Parameters.Add(new OleDbParameter("@scoresYear4", ReplaceNull(applicant.scoresYear4)));
                    cmd.Parameters.Add(new OleDbParameter("@cassRefNo", ReplaceNull(applicant.cassRefNo)));
                    cmd.Parameters.Add(new OleDbParameter("@pCode", ReplaceNull(applicant.pCode)));
                    cmd.ExecuteNonQuery();

                    // SelectIdentity runs on the same command, and therefore the same connection,
                    // right after the insert. The value it reads follows that insert. Clearing the
                    // parameters first keeps the thirteen insert values from being sent to a
                    // procedure that takes none.
                    cmd.CommandText = "SelectIdentity";
                    cmd.Parameters.Clear();
                    // The scalar is turned into text and then parsed. A null result throws at
                    // ToString, and text that is not a number throws in Convert.ToInt32. Either
                    // exception is caught and logged, and _id stays 0.
                    _id = Convert.ToInt32(cmd.ExecuteScalar().ToString());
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
            else
            {
                // UpdateApplicant's 1 or 0 is passed on.
                _id = UpdateApplicant(applicant);
            }

            // The result is the new key (normally above 0), 1 from the update path, or 0 when the
            // insert failed.
            return _id;
        }

        /// <summary>
        /// Writes all thirteen applicant fields through Applicant_Update and returns 1 once the
        /// procedure runs without error, or 0 after logging a failure. The 1 means only that the
        /// call completed. The row count from ExecuteNonQuery is discarded, so 1 is returned even
        /// if no row matched.
        /// </summary>
        internal static int UpdateApplicant(Applicant model)
        {
            OleDbCommand cmd = new OleDbCommand();

            OleDbConnection conn = AppConnection.GetRawConnection();
            // As in the insert path, Open comes before the try, so an open failure reaches the
            // caller instead of producing 0.
            conn.Open();

            cmd = conn.CreateCommand();
            int success = 0;
            try
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "Applicant_Update";
                // The values are prepared by ReplaceNull and listed in the same order as in
                // InsertIntoApplicants, which the positional binding of Applicant_Update depends
                // on.
                cmd.Parameters.Add(new OleDbParameter("@fullName", ReplaceNull(model.fullName)));
                cmd.Parameters.Add(new OleDbParameter("@sex", ReplaceNull(model.sex)));
                cmd.Parameters.Add(new OleDbParameter("@dateOfBirth", ReplaceNull(model.dateOfBirth)));
                cmd.Parameters.Add(new OleDbParameter("@subjectYear1", ReplaceNull(model.subjectYear1)));
                cmd.Parameters.Add(new OleDbParameter("@subjectYear2", ReplaceNull(model.subjectYear2)));
                cmd.Parameters.Add(new OleDbParameter("@subjectYear3", ReplaceNull(model.subjectYear3)));
                cmd.Parameters.Add(new OleDbParameter("@subjectYear4", ReplaceNull(model.subjectYear4)));
                cmd.Parameters.Add(new OleDbParameter("@scoresYear1", ReplaceNull(model.scoresYear1)));
                cmd.Parameters.Add(new OleDbParameter("@scoresYear2", ReplaceNull(model.scoresYear2)));
                cmd.Parameters.Add(new OleDbParameter("@scoresYear3", ReplaceNull(model.scoresYear3)));
                cmd.Parameters.Add(new OleDbParameter("@scoresYear4", ReplaceNull(model.scoresYear4)));
                cmd.Parameters.Add(new OleDbParameter("@cassRefNo", ReplaceNull(model.cassRefNo)));
                cmd.Parameters.Add(new OleDbParameter("@pCode", ReplaceNull(model.pCode)));
                cmd.ExecuteNonQuery();
                // success only becomes 1 after ExecuteNonQuery returns, so any exception leaves it
                // at 0.
                success = 1;
            }
            catch (Exception ex)
            {
                ErrorMgt.WriteLog(ex);
            }
            finally
            {
                conn.Close();
            }
            return success;
        }

        /// <summary>
        /// Normalises a value for the applicant procedures. A null becomes an empty string and
        /// anything else is trimmed at both ends. For example, "  B7 " is sent as "B7", and a value
        /// made only of spaces is sent as an empty string.
        /// </summary>
        private static string ReplaceNull(string input)
        {
            if (input == null)
            {
                return "";
            }
            else
            {
                return input.Trim();
            }
        }

        /// <summary>
        /// Adds a school through Raltevan_FLTSchools_Insert and returns the key read back by
        /// SelectIdentity. Unlike the applicant methods, the values go in unchanged, with no null
        /// replacement or trimming, and errors are rethrown instead of logged.
        /// </summary>
        public static int InsertSchool(string SchoolCode, string SchoolName, int SchoolType)
        {
            OleDbCommand cmd = new OleDbCommand();

            OleDbConnection conn = AppConnection.GetRawConnection();
            conn.Open();

            cmd = conn.CreateCommand();
            int _id = 0;
            try
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "Raltevan_FLTSchools_Insert";
                // The code comes first here. UpdateSchool passes it last, and each order matches
                // its own procedure because binding is positional.
                cmd.Parameters.Add(new OleDbParameter("@Code", SchoolCode));
                cmd.Parameters.Add(new OleDbParameter("@Name", SchoolName));
                cmd.Parameters.Add(new OleDbParameter("@SchoolType", SchoolType));
                cmd.ExecuteNonQuery();

                // The identity is read on the same open command and connection right after the
                // insert. Clearing the parameters stops the three insert values from being passed
                // along to SelectIdentity.
                cmd.CommandText = "SelectIdentity";
                cmd.Parameters.Clear();
                // A null or non-numeric scalar throws here, and the catch rethrows it, so the
                // caller sees an exception rather than a key of 0.
                _id = Convert.ToInt32(cmd.ExecuteScalar().ToString());
            }
            catch (Exception ex)
            {
                // Nothing is logged on this path. The finally block still closes the connection as
                // the exception leaves the method.
                throw ex;
            }
            finally
            {
                conn.Close();
            }
            return _id;
        }

        /// <summary>
        /// Runs Raltevan_FLTSchoolSubject_Delete with no parameters. It returns 1 whenever it
        /// returns at all, because every error, including a failed Open before the try, reaches the
        /// caller as an exception.
        /// </summary>
        public static int DeleteSchoolSubjects()
        {
            OleDbCommand cmd = new OleDbCommand();

            OleDbConnection conn = AppConnection.GetRawConnection();
            conn.Open();
            int _id = 0;
            try
            {
                cmd = conn.CreateCommand();
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "Raltevan_FLTSchoolSubject_Delete";
                cmd.ExecuteNonQuery();
                _id = 1;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                conn.Close();
            }
            return _id;
        }

        /// <summary>
        /// Links one subject code to one school code through Raltevan_FLTSchoolSubject_Insert and
        /// returns the new row's key from SelectIdentity. Errors are rethrown.
        /// </summary>
        public static int InsertSchoolSubject(string SchoolCode, string SubjectCode)
        {
            OleDbCommand cmd = new OleDbCommand();

            OleDbConnection conn = AppConnection.GetRawConnection();
            conn.Open();

            cmd = conn.CreateCommand();
            int _id = 0;
            try
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "Raltevan_FLTSchoolSubject_Insert";
                // The school code is bound first and the subject code second, matching the
                // procedure's positional order.
                cmd.Parameters.Add(new OleDbParameter("@SchoolCode", SchoolCode));
                cmd.Parameters.Add(new OleDbParameter("@SubjectCode", SubjectCode));
                cmd.ExecuteNonQuery();

                // The same command object is reused. Clearing the two parameters before the
                // identity call means SelectIdentity receives none.
                cmd.CommandText = "SelectIdentity";
                cmd.Parameters.Clear();
                _id = Convert.ToInt32(cmd.ExecuteScalar().ToString());
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                conn.Close();
            }
            return _id;

        }

        /// <summary>
        /// Reads every school-subject row into FLTSchoolSubject objects. The connection comes from
        /// GetConnection and is used here without an Open call. On error, the failure is logged and
        /// the list is returned holding whatever rows were read before it, so an empty list can
        /// mean either no rows or a failure at the first read.
        /// </summary>
        public static List<FLTSchoolSubject> FetchSchoolSubjects()
        {
            OleDbConnection conn = AppConnection.GetConnection();
            List<FLTSchoolSubject> data = new List<FLTSchoolSubject>();
            // The finally block closes conn on both the normal return and the error return, and
            // leaving the using block then disposes it.
            using (conn)
            {
                try
                {
                    OleDbCommand cmd = new OleDbCommand("Raltevan_FLTSchoolSubjects_Fetch", conn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    using (OleDbDataReader dr = cmd.ExecuteReader())
                    {
                        while (dr.Read())
                        {
                            FLTSchoolSubject model = new FLTSchoolSubject();
                            model.ID = Common.GetIntegerValue(dr["ID"]);
                            model.SchoolCode = Common.GetStringValue(dr["SchoolCode"]);
                            model.SubjectCode = Common.GetStringValue(dr["SubjectCode"]);
                            data.Add(model);
                        }
                    }
                    // The return value is computed here, but the finally block runs before control
                    // reaches the caller.
                    return data;
                }
                catch (Exception ex)
                {
                    ErrorMgt.WriteLog(ex);
                    return data;
                }
                finally
                {
                    conn.Close();
                }
            }
        }

        /// <summary>
        /// Runs the same procedure as FetchSchoolSubjects but returns only the distinct subject
        /// codes. For example, rows (S1, ENG), (S2, ENG) and (S1, MTH) give ENG and MTH, once each.
        /// </summary>
        public static List<string> FetchSpecialSubjects()
        {
            OleDbConnection conn = AppConnection.GetConnection();
            // data is only a working buffer. The school code and ID are read into it but are not
            // part of the result.
            List<FLTSchoolSubject> data = new List<FLTSchoolSubject>();
            var models = new List<string>();

            using (conn)
            {
                try
                {
                    OleDbCommand cmd = new OleDbCommand("Raltevan_FLTSchoolSubjects_Fetch", conn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    using (OleDbDataReader dr = cmd.ExecuteReader())
                    {
                        while (dr.Read())
                        {
                            FLTSchoolSubject model = new FLTSchoolSubject();
                            model.ID = Common.GetIntegerValue(dr["ID"]);
                            model.SchoolCode = Common.GetStringValue(dr["SchoolCode"]);
                            model.SubjectCode = Common.GetStringValue(dr["SubjectCode"]);
                            data.Add(model);
                        }
                    }

                    // The projection runs only after the reader has finished. If reading fails,
                    // models is still the empty list created above, so unlike FetchSchoolSubjects
                    // this method never returns partial rows.
                    models = data.Select(o => o.SubjectCode).Distinct().ToList();

                }
                catch (Exception ex)
                {
                    ErrorMgt.WriteLog(ex);
                    return models;
                }
                finally
                {
                    conn.Close();
                }
            }
            // This is reached only on success, after the finally block has closed the connection.
            return models;
        }

        /// <summary>
        /// Changes the name and type of the school with the given code through
        /// Raltevan_FLTSchool_Update. It returns 1 when the procedure runs, and errors are
        /// rethrown, so 0 is never returned.
        /// </summary>
        public static int UpdateSchool(string SchoolCode, string SchoolName, int SchoolType)
        {
            OleDbCommand cmd = new OleDbCommand();

            OleDbConnection conn = AppConnection.GetRawConnection();
            conn.Open();

            int _id = 0;
            try
            {
                // The command is built inside the try here, but Open has already run outside it,
                // so an open failure still goes straight to the caller.
                cmd = conn.CreateCommand();
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "Raltevan_FLTSchool_Update";
                // The school code goes last, after the values it updates, which matches the
                // parameter order of Raltevan_FLTSchool_Update. InsertSchool passes the code first.
                // Because binding is positional, each list has to keep its own procedure's order.
                cmd.Parameters.Add(new OleDbParameter("@SchoolName", SchoolName));
                cmd.Parameters.Add(new OleDbParameter("@SchoolType", SchoolType));
                cmd.Parameters.Add(new OleDbParameter("@SchoolCode", SchoolCode));
                cmd.ExecuteNonQuery();
                _id = 1;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                conn.Close();
            }
            return _id;
        }

        /// <summary>
        /// Returns the first table that Raltevan_FLTSchools_FetchByCode fills for the given code. A
        /// DataTable filled by an adapter is disconnected, so the caller can keep using it after
        /// the connection closes here.
        /// </summary>
        public static DataTable FetchSchoolByCode(string Code)
        {
            OleDbConnection conn = AppConnection.GetRawConnection();
            // The connection is opened before the using block, so a failed Open raises without
            // reaching the catch or the finally.
            conn.Open();
            using (conn)
            {
                try
                {
                    OleDbCommand cmd = new OleDbCommand("Raltevan_FLTSchools_FetchByCode", conn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add(new OleDbParameter("@Code", Code));
                    OleDbDataAdapter adapter = new OleDbDataAdapter(cmd);
                    DataSet ds = new DataSet();
                    // Fill loads every result set the procedure returns into ds, but only the
                    // first one is handed back. A code with no match yields a table with no rows.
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
        /// Fetches a subject by its code through Raltevan_FLTSubject_FetchByCode in the same way
        /// FetchSchoolByCode fetches a school: the first filled table is returned, and errors are
        /// rethrown.
        /// </summary>
        internal static DataTable FetchSubjectByCode(string code)
        {
            OleDbConnection conn = AppConnection.GetRawConnection();
            conn.Open();
            using (conn)
            {
                try
                {
                    OleDbCommand cmd = new OleDbCommand("Raltevan_FLTSubject_FetchByCode", conn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add(new OleDbParameter("@Code", code));
                    OleDbDataAdapter adapter = new OleDbDataAdapter(cmd);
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
        /// Updates the name, group, abbreviation and status of the subject with the given code,
        /// returning 1 or rethrowing.
        /// </summary>
        internal static int UpdateSubject(string code, string name, string abbr,
            int group, int status)
        {
            OleDbCommand cmd = new OleDbCommand();

            OleDbConnection conn = AppConnection.GetRawConnection();
            conn.Open();
            cmd = conn.CreateCommand();
            int _id = 0;
            try
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "Raltevan_FLTSubject_Update";
                // The order here is name, group, abbreviation, status and then code. InsertSubject
                // uses code, name, group, abbreviation and status. Because binding is positional,
                // swapping lines between the two methods would silently misplace values.
                cmd.Parameters.Add(new OleDbParameter("@SubjectName", name));
                cmd.Parameters.Add(new OleDbParameter("@Group", group));
                cmd.Parameters.Add(new OleDbParameter("@Abbr", abbr));
                cmd.Parameters.Add(new OleDbParameter("@Status", status));
                // The parameter is named @SubjecCode, as in InsertSubject. Binding uses its
                // position, so the spelling of the name does not decide where the value lands.
                cmd.Parameters.Add(new OleDbParameter("@SubjecCode", code));
                cmd.ExecuteNonQuery();
                _id = 1;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                conn.Close();
            }
            return _id;
        }

        /// <summary>
        /// Adds a subject through Raltevan_FLTSubject_Insert and returns 1 when the procedure runs,
        /// or rethrows. No key is read back afterwards.
        /// </summary>
        internal static int InsertSubject(string code, string name, string abbr, int group, int status)
        {
            OleDbCommand cmd = new OleDbCommand();

            OleDbConnection conn = AppConnection.GetRawConnection();
            conn.Open();

            cmd = conn.CreateCommand();
            int _id = 0;
            try
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "Raltevan_FLTSubject_Insert";
                cmd.Parameters.Add(new OleDbParameter("@SubjecCode", code));
                cmd.Parameters.Add(new OleDbParameter("@SubjectName", name));
                // Group and Status are explicitly typed as DbType.Int32 here, whereas
                // UpdateSubject leaves their type to be inferred from the int arguments.
                var prm = new OleDbParameter("@Group", group);
                prm.DbType = DbType.Int32;
                cmd.Parameters.Add(prm);
                cmd.Parameters.Add(new OleDbParameter("@Abbr", abbr));
                prm = new OleDbParameter("@Status", status);
                prm.DbType = DbType.Int32;
                cmd.Parameters.Add(prm);
                cmd.ExecuteNonQuery();
                _id = 1;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                conn.Close();
            }
            return _id;
        }

        /// <summary>
        /// Returns the first table that FLTSystemSettings_Fetch produces. Errors are rethrown.
        /// </summary>
        internal static DataTable FetchSettings()
        {
            OleDbConnection conn = AppConnection.GetConnection();
            using (conn)
            {
                try
                {
                    OleDbCommand cmd = new OleDbCommand("FLTSystemSettings_Fetch", conn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    OleDbDataAdapter adapter = new OleDbDataAdapter(cmd);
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
                    // The finally block calls Close on whatever a new GetConnection call returns,
                    // and leaving the using block disposes conn itself.
                    AppConnection.GetConnection().Close();
                }
            }
        }

        /// <summary>
        /// Writes the session settings through FLTSystemSettings_Update and returns 1, or rethrows.
        /// Fee is passed as text and MaxSubjectCount as an int.
        /// </summary>
        internal static int UpdateSesssion(string session, DateTime StartDate, DateTime EndDate, 
            DateTime CAUploadDate, string Fee, int MaxSubjectCount)
        {
            OleDbCommand cmd = new OleDbCommand();

            // The command is created on the connection GetConnection returns. No Open call is made
            // in this method, and no local variable keeps the connection.
            cmd = AppConnection.GetConnection().CreateCommand();
            int _id = 0;
            try
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "FLTSystemSettings_Update";
                // The three dates are bound first and the session name fourth. InsertSession binds
                // the session name first. Each list follows its own procedure's positional order,
                // so the two lists cannot be swapped.
                cmd.Parameters.Add(new OleDbParameter("@RegStartDate", StartDate));
                cmd.Parameters.Add(new OleDbParameter("@RegEndDate", EndDate));
                cmd.Parameters.Add(new OleDbParameter("@CAUploadEndDate", CAUploadDate));
                cmd.Parameters.Add(new OleDbParameter("@Session", session));
                cmd.Parameters.Add(new OleDbParameter("@Fee", Fee));
                cmd.Parameters.Add(new OleDbParameter("@MaxSubjectCount", MaxSubjectCount));
                cmd.ExecuteNonQuery();
                _id = 1;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // As in FetchSettings, the finally block closes whatever a fresh GetConnection
                // call returns.
                AppConnection.GetConnection().Close();
            }
            return _id;
        }

        /// <summary>
        /// Adds a settings row through Raltevan_FLTSystemSetting_Insert and returns 1, or rethrows.
        /// The session name is bound first, then the three dates, the fee text and the maximum
        /// subject count.
        /// </summary>
        internal static int InsertSession(string session, DateTime StartDate, DateTime EndDate, 
            DateTime CAUploadDate, string Fee, int MaxSubjectCount)
        {
            OleDbCommand cmd = new OleDbCommand();
            cmd = AppConnection.GetConnection().CreateCommand();
            int _id = 0;
            try
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "Raltevan_FLTSystemSetting_Insert";
                // The parameter names differ from those in UpdateSesssion (@StartDate here,
                // @RegStartDate there), but only their position matters for binding.
                cmd.Parameters.Add(new OleDbParameter("@Session", session));
                cmd.Parameters.Add(new OleDbParameter("@StartDate", StartDate));
                cmd.Parameters.Add(new OleDbParameter("@EndDate", EndDate));
                cmd.Parameters.Add(new OleDbParameter("@CAUploadDate", CAUploadDate));
                cmd.Parameters.Add(new OleDbParameter("@Fee", Fee));
                cmd.Parameters.Add(new OleDbParameter("@MaxSubjectCount", MaxSubjectCount));
                cmd.ExecuteNonQuery();
                _id = 1;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                AppConnection.GetConnection().Close();
            }
            return _id;
        }

        /// <summary>
        /// Candidates from Raltevan_FLTCandidate_FetchNonPending, the counterpart of
        /// FetchPendingCandidates. Errors propagate.
        /// </summary>
        public static DataTable FetchTransferredCandidates()
        {
            OleDbConnection conn = AppConnection.GetConnection();
            using (conn)
            {
                try
                {
                    OleDbCommand cmd = new OleDbCommand("Raltevan_FLTCandidate_FetchNonPending", conn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    // The adapter fills a disconnected DataSet, so the returned table stays
                    // readable after the connection is closed in the finally block below.
                    OleDbDataAdapter adapter = new OleDbDataAdapter(cmd);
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
        /// Returns the first table from Raltevan_FLTCandidate_FetchPending, the pending counterpart
        /// of FetchTransferredCandidates. Errors are rethrown and the connection is closed on both
        /// paths.
        /// </summary>
        public static DataTable FetchPendingCandidates()
        {
            OleDbConnection conn = AppConnection.GetConnection();
            using (conn)
            {
                try
                {
                    OleDbCommand cmd = new OleDbCommand("Raltevan_FLTCandidate_FetchPending", conn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    OleDbDataAdapter adapter = new OleDbDataAdapter(cmd);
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
        /// Returns the candidate rows that FLTCandidate_FetchInvalid yields, as a disconnected
        /// table. Errors are rethrown.
        /// </summary>
        public static DataTable FetchInvalidCandidates()
        {
            OleDbConnection conn = AppConnection.GetConnection();
            using (conn)
            {
                try
                {
                    OleDbCommand cmd = new OleDbCommand("FLTCandidate_FetchInvalid", conn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    OleDbDataAdapter adapter = new OleDbDataAdapter(cmd);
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
        /// The CA-score counterpart of FetchInvalidCandidates. It returns the first table from
        /// FLTCandidateCA_FetchInvalid and rethrows errors.
        /// </summary>
        public static DataTable FetchInvalidCandidatesCA()
        {
            OleDbConnection conn = AppConnection.GetConnection();
            using (conn)
            {
                try
                {
                    OleDbCommand cmd = new OleDbCommand("FLTCandidateCA_FetchInvalid", conn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    OleDbDataAdapter adapter = new OleDbDataAdapter(cmd);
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
        /// Returns every subject that Raltevan_FLTSubject_Fetch yields, as the first filled table.
        /// Errors are rethrown.
        /// </summary>
        public static DataTable FetchSubjects()
        {
            OleDbConnection conn = AppConnection.GetConnection();
            using (conn)
            {
                try
                {
                    OleDbCommand cmd = new OleDbCommand("Raltevan_FLTSubject_Fetch", conn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    OleDbDataAdapter adapter = new OleDbDataAdapter(cmd);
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
        /// Reads the candidates that Raltevan_FLTCandidate_FetchForPush returns into CandidatesInfo
        /// objects. On error, the failure is logged and the rows read up to that point are
        /// returned.
        /// </summary>
        public static List<CandidatesInfo> FetchCandidateForPush()
        {
            OleDbConnection conn = AppConnection.GetConnection();
            List<CandidatesInfo> data = new List<CandidatesInfo>();
            using (conn)
            {
                try
                {
                    var cmd = new OleDbCommand("Raltevan_FLTCandidate_FetchForPush", conn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    using (OleDbDataReader dr = cmd.ExecuteReader())
                    {
                        while (dr.Read())
                        {
                            var model = new CandidatesInfo();
                            model.ID = Common.GetIntegerValue(dr["ID"]);
                            model.SchoolID = Common.GetIntegerValue(dr["SchoolID"]);
                            model.CandidateNumber = Common.GetStringValue(dr["CandidateNumber"]);
                            // Sex is read back as an integer, the same form
                            // FLTCandidateMaster_Insert sends: 1 for "m" and 2 otherwise.
                            model.Sex = Common.GetIntegerValue(dr["Sex"]);
                            model.DateOfBirth = Common.GetStringValue(dr["DateOfBirth"]);
                            model.Passport = Common.GetStringValue(dr["Passport"]);
                            model.RegDate = Common.GetStringValue(dr["RegDate"]);
                            // DateLastModified is converted with ToString rather than the Common
                            // helper. A DBNull value therefore becomes an empty string.
                            model.DateLastModified = dr["DateLastModified"].ToString();
                            // The NoOfAttempt column feeds the NumberOfAttempt property.
                            model.NumberOfAttempt = Common.GetIntegerValue(dr["NoOfAttempt"]);
                            model.Disability = Common.GetIntegerValue(dr["Disability"]);
                            model.Status = Common.GetIntegerValue(dr["Status"]);
                            model.CandidateName = Common.GetStringValue(dr["CandidateName"]);
                            model.NIN = Common.GetStringValue(dr["NIN"]);
                            model.CassRef = Common.GetStringValue(dr["CassRef"]);
                            data.Add(model);
                        }
                    }
                    return data;
                }
                catch (Exception ex)
                {
                    ErrorMgt.WriteLog(ex);
                    return data;
                }
                finally
                {
                    conn.Close();
                }
            }
        }

        /// <summary>
        /// Reads the subject codes held for one candidate ID through
        /// FLTCandidateSubject_FetchByCandidateID. There is no finally block here. Leaving the
        /// using block disposes the connection, which closes it on both the normal return and the
        /// error return.
        /// </summary>
        public static List<FLTCandidateSubject> FetchCandidateSubjectsForPush(int CandidateID)
        {
            OleDbConnection conn = AppConnection.GetConnection();
            List<FLTCandidateSubject> data = new List<FLTCandidateSubject>();
            using (conn)
            {
                try
                {
                    var cmd = new OleDbCommand("FLTCandidateSubject_FetchByCandidateID", conn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add(new OleDbParameter("@CandidateID", CandidateID));
                    using (OleDbDataReader dr = cmd.ExecuteReader())
                    {
                        while (dr.Read())
                        {
                            var model = new FLTCandidateSubject();
                            // The ID is parsed from text with Convert.ToInt32. A DBNull value
                            // becomes an empty string and fails to parse, which ends the loop in
                            // the catch with the rows read so far.
                            model.ID = Convert.ToInt32(dr["ID"].ToString());
                            model.CandidateID = Common.GetIntegerValue(dr["CandidateID"]);
                            model.SubjectCode = Common.GetStringValue(dr["SubjectCode"]);
                            data.Add(model);
                        }
                    }
                    return data;
                }
                catch (Exception ex)
                {
                    ErrorMgt.WriteLog(ex);
                    return data;
                }
            }
        }

        /// <summary>
        /// Reads the pending CA rows from Raltevan_FLTCandidateCA_FetchPending. The three yearly
        /// scores and the aggregate are kept as strings, exactly as read. Errors are logged, and
        /// the rows read so far are returned.
        /// </summary>
        internal static List<CandidateCAInfo> FetchPendingCA()
        {
            OleDbConnection conn = AppConnection.GetConnection();
            List<CandidateCAInfo> data = new List<CandidateCAInfo>();
            using (conn)
            {
                try
                {
                    var cmd = new OleDbCommand("Raltevan_FLTCandidateCA_FetchPending", conn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    using (OleDbDataReader dr = cmd.ExecuteReader())
                    {
                        while (dr.Read())
                        {
                            var model = new CandidateCAInfo();
                            model.ID = Convert.ToInt32(dr["ID"].ToString());
                            model.CandidateNumber = Common.GetStringValue(dr["CandidateNumber"]);
                            model.SubjectCode = Common.GetStringValue(dr["SubjectCode"]);
                            // The columns ScoreYear1 to ScoreYear3 map to the properties
                            // Year1Score to Year3Score.
                            model.Year1Score = Common.GetStringValue(dr["ScoreYear1"]);
                            model.Year2Score = Common.GetStringValue(dr["ScoreYear2"]);
                            model.Year3Score = Common.GetStringValue(dr["ScoreYear3"]);
                            model.Aggregate = Common.GetStringValue(dr["Aggregate"]);
                            data.Add(model);
                        }
                    }
                    return data;
                }
                catch (Exception ex)
                {
                    ErrorMgt.WriteLog(ex);
                    return data;
                }

            }
        }

        /// <summary>
        /// Returns the CA rows that Raltevan_FLTCandidateCA_FetchTransferred yields. Errors are
        /// rethrown.
        /// </summary>
        internal static DataTable FetchTransferredCA()
        {
            OleDbConnection conn = AppConnection.GetConnection();
            using (conn)
            {
                try
                {
                    OleDbCommand cmd = new OleDbCommand("Raltevan_FLTCandidateCA_FetchTransferred", conn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    OleDbDataAdapter adapter = new OleDbDataAdapter(cmd);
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
        /// Returns the CA rows for one subject code, as the first table filled from
        /// Raltevan_FLTCandidateCA_FetchBySubjectCode. Errors are rethrown.
        /// </summary>
        internal static DataTable FetchCandidateCABySubjectCode(string SubjectCode)
        {
            OleDbConnection conn = AppConnection.GetConnection();
            using (conn)
            {
                try
                {
                    OleDbCommand cmd = new OleDbCommand("Raltevan_FLTCandidateCA_FetchBySubjectCode", conn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add(new OleDbParameter("@SubjectCode", SubjectCode));
                    OleDbDataAdapter adapter = new OleDbDataAdapter(cmd);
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

        internal static int UpdateCandidateCAStatus(string id, int status)
        {
            OleDbCommand cmd = new OleDbCommand();

            OleDbConnection conn = AppConnection.GetRawConnection();
            // Open is called only if the connection is not already open, and the finally block
            // closes it in either case.
            if (conn.State != ConnectionState.Open)
                conn.Open();

            cmd = conn.CreateCommand();
            int _id = 0;
            try
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "Raltevan_FLTCandidateCA_UpdateStatus";
                // Status is bound before the ID, matching the procedure's positional order.
                cmd.Parameters.Add(new OleDbParameter("@Status", status));
                cmd.Parameters.Add(new OleDbParameter("@CandidateID", Common.GetIntegerValue(id)));
                cmd.ExecuteNonQuery();
                _id = 1;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                conn.Close();
            }
            return _id;
        }

        /// <summary>
        /// Same as UpdateCandidateCAStatus but for the candidate record, through
        /// Raltevan_FLTCandidate_UpdateStatus: status first, then the converted id. It returns 1 or
        /// rethrows.
        /// </summary>
        internal static int UpdateCandidateStatus(string id, int status)
        {
            OleDbCommand cmd = new OleDbCommand();

            OleDbConnection conn = AppConnection.GetRawConnection();
            if (conn.State != ConnectionState.Open)
                conn.Open();

            cmd = conn.CreateCommand();
            int _id = 0;
            try
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "Raltevan_FLTCandidate_UpdateStatus";
                cmd.Parameters.Add(new OleDbParameter("@Status", status));
                cmd.Parameters.Add(new OleDbParameter("@CandidateID", Common.GetIntegerValue(id)));
                cmd.ExecuteNonQuery();
                _id = 1;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                conn.Close();
            }
            return _id;
        }

        /// <summary>
        /// Saves the three yearly CA scores and a status for one CA record, and derives Aggregate
        /// from the scores. The scores are stored as the strings passed in, while the aggregate is
        /// computed from their integer values. The method returns nothing; errors are rethrown.
        /// </summary>
        internal static void UpdateCandidateCA(int caID, string yr1, string yr2, string yr3, int status)
        {
            int sum = Common.GetIntegerValue(yr1) + Common.GetIntegerValue(yr2) + Common.GetIntegerValue(yr3);
            // Integer division drops the remainder. For example, if the three values come out as
            // 70, 65 and 80, the sum is 215 and Aggregate is 71, not 71.67.
            int Aggregate = sum / 3;

            OleDbCommand cmd = new OleDbCommand();

            OleDbConnection conn = AppConnection.GetRawConnection();
            if (conn.State != ConnectionState.Open)
                conn.Open();

            cmd = conn.CreateCommand();
            try
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "Raltevan_FLTCandidateCA_Update";
                cmd.Parameters.Add(new OleDbParameter("@ScoreYr1", yr1));
                cmd.Parameters.Add(new OleDbParameter("@ScoreYr2", yr2));
                cmd.Parameters.Add(new OleDbParameter("@ScoreYr3", yr3));
                cmd.Parameters.Add(new OleDbParameter("@Status", status));
                // The aggregate comes after the status, and the record ID comes last, matching the
                // procedure's positional order.
                cmd.Parameters.Add(new OleDbParameter("@Aggregate", Aggregate));
                cmd.Parameters.Add(new OleDbParameter("@ID", caID));
                cmd.ExecuteNonQuery();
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
        /// Returns the first table from Raltevan_FLTCandidateCA_FetchIncompleteCount. Errors are
        /// rethrown.
        /// </summary>
        internal static DataTable FetchIncompleteCACount()
        {
            OleDbConnection conn = AppConnection.GetConnection();
            using (conn)
            {
                try
                {
                    OleDbCommand cmd = new OleDbCommand("Raltevan_FLTCandidateCA_FetchIncompleteCount", conn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    OleDbDataAdapter adapter = new OleDbDataAdapter(cmd);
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
        /// Returns the incomplete CA rows for one subject code, as the first table from
        /// Raltevan_FLTCandidateCA_FetchIncomplete. Errors are rethrown.
        /// </summary>
        internal static DataTable FetchIncompleteCA(string SubjectCode)
        {
            OleDbConnection conn = AppConnection.GetConnection();
            using (conn)
            {
                try
                {
                    OleDbCommand cmd = new OleDbCommand("Raltevan_FLTCandidateCA_FetchIncomplete", conn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add(new OleDbParameter("@SubjectCode", SubjectCode));
                    OleDbDataAdapter adapter = new OleDbDataAdapter(cmd);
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
        /// Updates the name, type, region, token and status of the school with schoolCode through
        /// FLTSchoolInfo_Update. The method returns nothing; errors are rethrown after the
        /// connection is closed.
        /// </summary>
        internal static void UpdateSchoolInfo(string schoolCode, string newSchoolName, int Schooltype,
            int RegionID, string Token, int Status)
        {
            OleDbCommand cmd = new OleDbCommand();

            OleDbConnection conn = AppConnection.GetRawConnection();
            if (conn.State != ConnectionState.Open)
                conn.Open();

            cmd = conn.CreateCommand();
            try
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "FLTSchoolInfo_Update";
                cmd.Parameters.Add(new OleDbParameter("@SchoolName", newSchoolName));
                cmd.Parameters.Add(new OleDbParameter("@SchoolType", Schooltype));
                cmd.Parameters.Add(new OleDbParameter("@RegionID", RegionID));
                cmd.Parameters.Add(new OleDbParameter("@Token", Token));
                cmd.Parameters.Add(new OleDbParameter("@Status", Status));
                // The school code is bound last, after the five values it updates, as the
                // procedure's positional order requires.
                cmd.Parameters.Add(new OleDbParameter("@SchoolCode", schoolCode));
                cmd.ExecuteNonQuery();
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
        /// Clears the settings through Settings_DeleteAll. When trans is null, the command runs on
        /// the GetConnection connection. Otherwise it runs on trans.Connection, enlisted in trans,
        /// so the delete commits or rolls back with that transaction. It returns 1 on success. A
        /// failure is logged and reported as -99, not thrown, so a caller running several of these
        /// must check each result.
        /// </summary>
        public static int Settings_DeleteAll(OleDbTransaction trans)
        {
            OleDbConnection con = AppConnection.GetConnection();
            try
            {
                OleDbCommand cmd = trans == null ? new OleDbCommand("Settings_DeleteAll", con) : new OleDbCommand("Settings_DeleteAll", trans.Connection, trans);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.ExecuteNonQuery();
                return 1;
            }
            catch (Exception ex)
            {
                ErrorMgt.WriteLog(ex);
                return -99;
            }
            finally
            {
                // con is closed in both cases, including when the command ran on the transaction's
                // connection.
                con.Close();
            }
        }

        /// <summary>
        /// Clears all subjects through FLTSubject_DeleteAll, following the same transaction rule
        /// and the same 1 or -99 result as Settings_DeleteAll.
        /// </summary>
        public static int Subject_DeleteAll(OleDbTransaction trans)
        {
            OleDbConnection con = AppConnection.GetConnection();
            try
            {
                OleDbCommand cmd = trans == null ? new OleDbCommand("FLTSubject_DeleteAll", con) : new OleDbCommand("FLTSubject_DeleteAll", trans.Connection, trans);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.ExecuteNonQuery();
                return 1;
            }
            catch (Exception ex)
            {
                ErrorMgt.WriteLog(ex);
                return -99;
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Clears all CA rows through FLTCandidateCA_DeleteAll. It runs inside trans when one is
        /// given, and returns 1 or -99 after logging.
        /// </summary>
        public static int CandidateCA_DeleteAll(OleDbTransaction trans)
        {
            OleDbConnection con = AppConnection.GetConnection();
            try
            {
                OleDbCommand cmd = trans == null ? new OleDbCommand("FLTCandidateCA_DeleteAll", con) : new OleDbCommand("FLTCandidateCA_DeleteAll", trans.Connection, trans);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.ExecuteNonQuery();
                return 1;
            }
            catch (Exception ex)
            {
                ErrorMgt.WriteLog(ex);
                return -99;
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Clears all candidates through FLTCandidate_DeleteAll. It runs inside trans when one is
        /// given, and returns 1 or -99 after logging.
        /// </summary>
        public static int Candidates_DeleteAll(OleDbTransaction trans)
        {
            OleDbConnection con = AppConnection.GetConnection();
            try
            {
                OleDbCommand cmd = trans == null ? new OleDbCommand("FLTCandidate_DeleteAll", con) : new OleDbCommand("FLTCandidate_DeleteAll", trans.Connection, trans);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.ExecuteNonQuery();
                return 1;
            }
            catch (Exception ex)
            {
                ErrorMgt.WriteLog(ex);
                return -99;
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Clears all candidate-subject links through FLTCandidateSubject_DeleteAll, with the same
        /// transaction handling and the same 1 or -99 result.
        /// </summary>
        public static int CandidateSubject_DeleteAll(OleDbTransaction trans)
        {
            OleDbConnection con = AppConnection.GetConnection();
            try
            {
                OleDbCommand cmd = trans == null ? new OleDbCommand("FLTCandidateSubject_DeleteAll", con) : new OleDbCommand("FLTCandidateSubject_DeleteAll", trans.Connection, trans);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.ExecuteNonQuery();
                return 1;
            }
            catch (Exception ex)
            {
                ErrorMgt.WriteLog(ex);
                return -99;
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Runs FLTCandidateMaster_Delete with no parameters. It runs inside trans when one is
        /// given, and returns 1 or -99 after logging.
        /// </summary>
        public static int FLTCandidateMaster_Delete(OleDbTransaction trans)
        {
            OleDbConnection con = AppConnection.GetConnection();
            try
            {
                OleDbCommand cmd = trans == null ? new OleDbCommand("FLTCandidateMaster_Delete", con) : new OleDbCommand("FLTCandidateMaster_Delete", trans.Connection, trans);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.ExecuteNonQuery();
                return 1;
            }
            catch (Exception ex)
            {
                ErrorMgt.WriteLog(ex);
                return -99;
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Inserts one candidate from a CALTANOR_Applicant and returns the new key from
        /// SelectIdentity, or -99 after logging a failure. SchoolID comes from
        /// OperationsDB.SchoolInfo, which is read before the try, so a failure there reaches the
        /// caller instead of becoming -99.
        /// </summary>
        public static int FLTCandidateMaster_Insert(ProxyClient.CALTANOR_Applicant _candidate, OleDbTransaction trans)
        {
            int _applicantID = 0;
            var school = OperationsDB.SchoolInfo();
            
            OleDbConnection conRaltevan = AppConnection.GetRawConnection();

            try
            {
                conRaltevan.Open();

                OleDbCommand cmd = null;
                // When a transaction is given, the command runs on the transaction's own
                // connection and joins it. conRaltevan is still opened and closed either way.
                if (trans == null)
                    cmd = new OleDbCommand("FLTCandidateMaster_Insert", conRaltevan);
                else
                    cmd = new OleDbCommand("FLTCandidateMaster_Insert", trans.Connection, trans);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add(new OleDbParameter("@SchoolID", school.ID));
                // Gender is compared after lowering its case, so "M" and "m" both give 1, while
                // "F", an empty string or any other text gives 2. A null Gender throws here, and
                // the catch turns that into -99.
                cmd.Parameters.Add(new OleDbParameter("@Sex", _candidate.Gender.ToLower()=="m"?1:2));
                cmd.Parameters.Add(new OleDbParameter("@DateOfBirth", _candidate.DOB));
                cmd.Parameters.Add(new OleDbParameter("@CandidateName", _candidate.FullName));
                // The registration date is today's local date as text: day, then month, each two
                // digits, then the four-digit year, separated by slashes.
                cmd.Parameters.Add(new OleDbParameter("@RegDate", DateTime.Now.ToString("dd/MM/yyyy")));
                // The applicant's SerialNo is stored as the candidate number.
                cmd.Parameters.Add(new OleDbParameter("@CandidateNumber", _candidate.SerialNo));
                cmd.ExecuteNonQuery();

                // The identity is read on the same command, so when a transaction is given it is
                // read inside that transaction too. Clearing the parameters keeps the six insert
                // values from being sent to SelectIdentity.
                cmd.CommandText = "SelectIdentity";
                cmd.Parameters.Clear();
                // Here the scalar goes through Common.GetIntegerValue rather than Convert.ToInt32
                // on its text, as the older insert methods do.
                _applicantID = Common.GetIntegerValue(cmd.ExecuteScalar());
                return _applicantID;
            }
            catch (Exception ex)
            {
                ErrorMgt.WriteLog(ex);
                return -99;
            }
            finally
            {
                conRaltevan.Close();
            }
        }

        /// <summary>
        /// Clears the disability table through Disability_Delete. It runs inside trans when one is
        /// given, and returns 1 or -99 after logging.
        /// </summary>
        public static int Disability_Delete(OleDbTransaction trans)
        {
            OleDbConnection con = AppConnection.GetConnection();
            try
            {
                OleDbCommand cmd = null;

                if (trans == null)
                    cmd = new OleDbCommand("Disability_Delete", con);
                else
                    cmd = new OleDbCommand("Disability_Delete", trans.Connection, trans);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.ExecuteNonQuery();
                return 1;
            }
            catch (Exception ex)
            {
                ErrorMgt.WriteLog(ex);
                return -99;
            }
            finally
            {
                con.Close();
            }
        }    

        public static int Disability_Insert(ProxyClient.Disability disability, OleDbTransaction trans)
        {
            int _id = 0;
            OleDbConnection con = AppConnection.GetConnection();
            try
            {
                OleDbCommand cmd = null;
                if (trans == null)
                    cmd = new OleDbCommand("Disability_Insert", con);
                else
                    cmd = new OleDbCommand("Disability_Insert", trans.Connection, trans);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add(new OleDbParameter("@DisabilityID", disability.ID));
                cmd.Parameters.Add(new OleDbParameter("@Code", disability.Code));
                // The Disability1 property supplies the @Disability value.
                cmd.Parameters.Add(new OleDbParameter("@Disability", disability.Disability1));
                cmd.Parameters.Add(new OleDbParameter("@Status", disability.Status));
                cmd.ExecuteNonQuery();

                cmd.CommandText = "SelectIdentity";
                cmd.Parameters.Clear();
                _id = Common.GetIntegerValue(cmd.ExecuteScalar());
                return _id;
            }
            catch (Exception ex)
            {
                ErrorMgt.WriteLog(ex);
                return -99;
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Reads every row from Disability_Fetch into ProxyClient.Disability objects. The
        /// DisabilityID column feeds ID. Errors are logged and the rows read so far are returned.
        /// The using block closes the connection on both the normal return and the error return.
        /// </summary>
        internal static List<ProxyClient.Disability> FetchDisabilities()
        {
            OleDbConnection conn = AppConnection.GetConnection();
            List<ProxyClient.Disability> data = new List<ProxyClient.Disability>();
            using (conn)
            {
                try
                {
                    OleDbCommand cmd = new OleDbCommand("Disability_Fetch", conn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    using (OleDbDataReader dr = cmd.ExecuteReader())
                    {
                        while (dr.Read())
                        {
                            var model = new ProxyClient.Disability();
                            // The ID is parsed from text with Convert.ToInt32. A null or
                            // non-numeric value throws, and the catch ends the read with the rows
                            // collected so far.
                            model.ID = Convert.ToInt32(dr["DisabilityID"].ToString());
                            model.Code = Common.GetStringValue(dr["Code"]);
                            model.Disability1 = Common.GetStringValue(dr["Disability"]);
                            model.Status = Common.GetIntegerValue(dr["Status"]);
                            data.Add(model);
                        }
                    }
                    return data;
                }
                catch (Exception ex)
                {
                    ErrorMgt.WriteLog(ex);
                    return data;
                }
            }
        }

        /// <summary>
        /// Removes every paper through Paper_DeleteAll, with no parameters. The method returns
        /// nothing, and errors are rethrown after the connection is closed.
        /// </summary>
        internal static void DeletePapers()
        {
            OleDbCommand cmd = new OleDbCommand();
            OleDbConnection conn = AppConnection.GetRawConnection();
            conn.Open();

            int succ = 0;
            try
            {
                cmd = conn.CreateCommand();
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "Paper_DeleteAll";
                cmd.ExecuteNonQuery();
                succ = 1;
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

        internal static void InsertSubjectPaper(string subjectCode, string paperCode, string paperName, string codeNumber)
        {
            OleDbCommand cmd = new OleDbCommand();
            OleDbConnection conn = AppConnection.GetRawConnection();
            conn.Open();

            cmd = conn.CreateCommand();
            int _id = 0;
            try
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "Paper_Insert";
                cmd.Parameters.Add(new OleDbParameter("@SubjectCode", subjectCode));
                cmd.Parameters.Add(new OleDbParameter("@PaperCode", paperCode));
                cmd.Parameters.Add(new OleDbParameter("@PaperName", paperName));
                cmd.Parameters.Add(new OleDbParameter("@PaperNumber", codeNumber));
                cmd.ExecuteNonQuery();
                _id = 1;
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
        /// Reads the papers for one candidate ID through FetchPapers into CandidatePapers objects.
        /// Errors are logged and the rows read so far are returned.
        /// </summary>
        internal static List<CandidatePapers> FetchSubjectPapers(int CandID)
        {
            OleDbConnection conn = AppConnection.GetConnection();
            List<CandidatePapers> data = new List<CandidatePapers>();
            using (conn)
            {
                try
                {
                    OleDbCommand cmd = new OleDbCommand("FetchPapers", conn);
                    // The parameter is added before CommandType is set. The order of these two
                    // steps makes no difference, because nothing runs until ExecuteReader.
                    cmd.Parameters.Add(new OleDbParameter("@CandidateID", CandID));
                    cmd.CommandType = CommandType.StoredProcedure;
                    using (OleDbDataReader dr = cmd.ExecuteReader())
                    {
                        while (dr.Read())
                        {
                            var model = new CandidatePapers();
                            model.CandidateID = Common.GetIntegerValue(dr["CandidateID"]);
                            model.PaperName = Common.GetStringValue(dr["PaperName"]);
                            model.PaperCode = Common.GetStringValue(dr["PaperCode"]);
                            model.PaperNumber = Common.GetStringValue(dr["PaperNumber"]);
                            data.Add(model);
                        }
                    }
                    return data;
                }
                catch (Exception ex)
                {
                    ErrorMgt.WriteLog(ex);
                    return data;
                }
            }
        }

        /// <summary>
        /// Returns the candidates that match a name and a date of birth, both passed as the text
        /// given, with no trimming. The first table filled from
        /// Raltevan_FLTCandidate_FetchByNameAndDOB is returned, and errors are rethrown.
        /// </summary>
        public static DataTable FetchCandidateByNameAndDOB(string name, string dob)
        {
            OleDbConnection conn = AppConnection.GetConnection();
            using (conn)
            {
                try
                {
                    OleDbCommand cmd = new OleDbCommand("Raltevan_FLTCandidate_FetchByNameAndDOB", conn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    // The name is bound before the date of birth, matching the procedure's
                    // positional order.
                    cmd.Parameters.Add(new OleDbParameter("@name", name));
                    cmd.Parameters.Add(new OleDbParameter("@dob", dob));
                    OleDbDataAdapter adapter = new OleDbDataAdapter(cmd);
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
