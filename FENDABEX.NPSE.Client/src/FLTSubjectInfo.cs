/*
 * Holds one subject's ID, abbreviation, code and name, plus integer Status and Group values.
 */
namespace FENDABEX.NPSE.Client
{
    public class FLTSubjectInfo
    {
        public int ID { get; set; }
        public string Abbreviation { get; set; }
        public string SubjectCode { get; set; }
        public string SubjectName { get; set; }
        public int Status { get; set; }
        public int Group { get; set; }
    }
}
