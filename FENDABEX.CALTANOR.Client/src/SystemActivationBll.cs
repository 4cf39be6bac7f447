/*
 * Passes the school record straight to SystemActivationDAL and returns its code unchanged: 1 when
 * stored, -99 when the insert failed.
 */
namespace FENDABEX.CALTANOR.Client
{
    public class SystemActivationBll
    {
        /// <summary>
        /// m1.04
        /// </summary>
        public static int InsertSchoolInfo(string filePath, string Code, string Name,int SchoolType, string securityToken, int RegionID, int Status)
        {
            
            int SchoolInfoXml = SystemActivationDAL.InsertSchoolInfo(filePath, Code, Name, SchoolType, securityToken, RegionID, Status);
            return SchoolInfoXml;
        }
     }
}
