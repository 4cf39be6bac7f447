namespace FENDABEX.CALTANOR.Client
{
    public class FLTCandidateSubject
    {
        public int ID { get; set; }
        public int CandidateID { get; set; }
        public string SubjectCode { get; set; }
    }
}
