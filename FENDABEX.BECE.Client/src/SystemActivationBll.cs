/*
 * Forwards school lookups and school inserts to SystemActivationDAL and returns its DataSet or
 * integer result unchanged, with no exception handling of its own.
 */
using System.Data;
using System.Security.Cryptography;

namespace FENDABEX.BECE.Client
{
    public class SystemActivationBll
    {     
        /// <summary>
        /// M1.02
        /// </summary>
        public static DataSet FetchSchoolInfo()
        {
            DataSet dsSchoolInfo = SystemActivationDAL.FetchSchoolInfo();
            return dsSchoolInfo;
        }

        /// <summary>
        /// m1.04
        /// </summary>
        public static int InsertSchoolInfo(string filePath, string Code, string Name,int SchoolType, string securityToken, int RegionID, int Status)
        {
            
            // All seven arguments go to the DAL in the same order, with no checks here, and its
            // int result is returned as is.
            int SchoolInfoXml = SystemActivationDAL.InsertSchoolInfo(filePath, Code, Name, SchoolType, securityToken, RegionID, Status);
            return SchoolInfoXml;
        }

        /// <summary>
        /// M1.05
        /// </summary>
        public static DataSet FetchSchool()
        {
            return SystemActivationDAL.FetchSchool();
        }
     }
}
