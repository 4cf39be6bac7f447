using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Data;

namespace FENDABEX.CALTANOR.Client
{
    /// <summary>
    /// The wrapper methods here log any exception and return -99 for int results or null otherwise,
    /// so callers must check for those values instead of catching exceptions.
    /// </summary>
    public class Operations
    {
        public static List<UsersInfo> FLTUsers_Fetch(int ID)
        {
            try
            {
                return OperationsDB.FLTUsers_Fetch(ID);
            }
            catch (Exception ex)
            {
                ErrorMgt.WriteLog(ex);
                return null;
            }
        }

        public static SchoolInfo SchoolInfo()
        {
            try
            {
                return OperationsDB.SchoolInfo();
            }
            catch (Exception ex)
            {
                ErrorMgt.WriteLog(ex);
                return null;
            }
        }

        public static SystemSettingsInfo FLTSystemSettings_Fetch(OleDbConnection conn)
        {
            try
            {
                return OperationsDB.FLTSystemSettings_Fetch(conn);
            }
            catch (Exception ex)
            {
                ErrorMgt.WriteLog(ex);
                return null;
            }
        }

        public static DataSet FLTCandidate_FetchByID(int ID)
        {
            try
            {
                return OperationsDB.FLTCandidate_FetchByID(ID);
            }
            catch (Exception ex)
            {
                ErrorMgt.WriteLog(ex);
                return null;
            }
        }

        public static DataSet FLTCandidate_Count()
        {
            try
            {
                return OperationsDB.FLTCandidate_Count();
            }
            catch (Exception ex)
            {
                ErrorMgt.WriteLog(ex);
                return null;
            }
        }

        /// <summary>
        /// Left-pads to three digits: 7 gives "007" and 42 gives "042"; 123 and longer values are
        /// returned unchanged. A negative value such as -5 has length 2 and gives "0-5".
        /// </summary>
        public static string GetCandidateNumber(int count)
        {
            string result = Common.GetStringValue(count);
            switch (result.Length)
            {
                case 1:
                    result = string.Format("00{0}", result);
                    break;
                case 2:
                    result = string.Format("0{0}", result);
                    break;
            }

            return result;
        }
    }
}
