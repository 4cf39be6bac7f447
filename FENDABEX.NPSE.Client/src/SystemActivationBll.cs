/*
 * Forwards school-information reads and the school insert to SystemActivationDAL without any
 * handling, so DataSets, return codes and exceptions reach callers as the DAL produces them.
 */
using FENDABEX.NPSE.Client.ProxyClient;
using System.Data;

namespace FENDABEX.NPSE.Client
{
    public class SystemActivationBll
    {
        public static DataSet FetchSchoolInfo()
        {
            // The new DataSet is replaced at once by the DAL's result, so callers receive exactly
            // what FetchSchoolInfo returns.
            DataSet DS = new DataSet();
            DS = SystemActivationDAL.FetchSchoolInfo();
            return DS;
        }

        public static int InsertSchoolInfo(string filePath, string Code, string Name, int SchoolType, string securityToken, int RegionID, int Status, string ExamCentreCode, string ExamCentreName)
        {
            int ret;
            // All nine values are passed through in the same order, and the DAL's integer result
            // is returned unchanged.
            ret = SystemActivationDAL.InsertSchoolInfo(filePath, Code, Name, SchoolType, securityToken, RegionID, Status, ExamCentreCode, ExamCentreName);
            return ret;
        }

        public static DataSet FetchSchool()
        {
            DataSet DS = new DataSet();
            DS = SystemActivationDAL.FetchSchool();
            return DS;
        }
    }
}
