/*
 * A plain data holder that pairs a candidate ID with a subject's code, name and abbreviation under
 * its own ID.
 */
namespace FENDABEX.CALTANOR.Client
{
    public class FLTCandidateSubject
    {
        public int ID { get; set; }
        public int CandidateID { get; set; }
        public string SubjectCode { get; set; }
        public string SubjectName { get; set; }
        public string Abbreviation { get; set; }
    }
}
