/*
 * A plain data holder that pairs a school code with a subject code under an ID.
 */
namespace FENDABEX.CALTANOR.Client
{
    public class FLTSchoolSubject
    {
        public int ID { get; set; }
        public string SchoolCode { get; set; }
        public string SubjectCode { get; set; }
    }
}
