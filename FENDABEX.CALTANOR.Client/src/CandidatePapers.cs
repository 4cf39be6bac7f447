/*
 * Plain data holder linking a candidate ID to one paper's name, code and number.
 */
namespace FENDABEX.CALTANOR.Client
{
    public class CandidatePapers
    {
        public int CandidateID { get; set; }
        public string PaperName { get; set; }
        public string PaperCode { get; set; }
        public string PaperNumber { get; set; }
    }
}
