/*
 * Carries one applicant as read from the download service's JSON reply, filled by property name;
 * every value, dates and scores included, is kept as text.
 */
namespace FENDABEX.CALTANOR.Client
{
    public class Applicant
    {
        public int ID { get; set; }
        /// <summary>
        /// The key used to look up an applicant after it is inserted.
        /// </summary>
        public string cassRefNo { get; set; }
        public string fullName { get; set; }
        public string sex { get; set; }
        public string dateOfBirth { get; set; }
        public string subjectYear1 { get; set; }
        public string subjectYear2 { get; set; }
        public string subjectYear3 { get; set; }
        public string subjectYear4 { get; set; }
        public string scoresYear1 { get; set; }
        public string scoresYear2 { get; set; }
        public string scoresYear3 { get; set; }
        public string scoresYear4 { get; set; }
        public string pCode { get; set; }
    }
}
