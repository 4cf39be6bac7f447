/*
 * Local school record; it differs from the service's ProxyClient.SchoolInfo by adding ID and
 * BackupPath and dropping the response fields.
 */
namespace FENDABEX.CALTANOR.Client
{
    public class SchoolInfo
    {
        public int ID { get; set; }
        public string SchoolCode { get; set; }
        public string SchoolName { get; set; }
        public string BackupPath { get; set; }
        public int SchoolType { get; set; }
        public int RegionID { get; set; }
        public string SecurityToken { get; set; }
        public int Status { get; set; }
    }
}
