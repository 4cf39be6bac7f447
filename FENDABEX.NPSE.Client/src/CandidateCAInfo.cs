/*
 * Carries one candidate's CA entry: row ID, candidate number, subject code and year-one score.
 */
namespace FENDABEX.NPSE.Client
{
    public class CandidateCAInfo
    {
        public int ID { get; set; }
        public string CandidateNumber { get; set; }
        public string SubjectCode { get; set; }
        public string Year1Score { get; set; }
    }
}
