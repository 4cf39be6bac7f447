/*
 * Holds one candidate's CA row for a subject: three yearly scores and an aggregate, all as text,
 * with a numeric ID.
 */
namespace FENDABEX.CALTANOR.Client
{
    public class CandidateCAInfo
    {
        public int ID { get; set; }
        public string CandidateNumber { get; set; }
        public string SubjectCode { get; set; }
        public string Year1Score { get; set; }
        public string Year2Score { get; set; }
        public string Year3Score { get; set; }
        public string Aggregate { get; set; }
    }
}
