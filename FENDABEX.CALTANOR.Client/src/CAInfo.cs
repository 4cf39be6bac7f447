/*
 * Holds one subject's year-one CA score, as text, with a numeric status.
 */
namespace FENDABEX.CALTANOR.Client
{
    public class CAInfo
    {
        public string SubjectCode { get; set; }
        public string ScoreYear1 { get; set; }
        public int Status { get; set; }
    }
}
