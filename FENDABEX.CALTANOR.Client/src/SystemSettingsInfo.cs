/*
 * Holds one row of system settings, with dates kept as strings; the upload code reads Session from
 * it.
 */
namespace FENDABEX.CALTANOR.Client
{
    public class SystemSettingsInfo
    {
        public int ID { get; set; }
        public string RegStartDate { get; set; }
        public string RegEndDate { get; set; }
        public string CAUploadEndDate { get; set; }
        public string Session { get; set; }
        public int MaxSubjectCount { get; set; }
    }
}
