/*
 * Holds one candidate's record as plain auto-properties with no logic. Sex, Disability, Status and
 * the counts are stored as integers, and the dates of birth, registration and last change as
 * strings.
 */
namespace FENDABEX.CALTANOR.Client
{
    public class CandidatesInfo
    {
        public int ID { get; set; }
        public int SchoolID { get; set; }
        public string CandidateNumber { get; set; }
        public int Sex { get; set; }
        public string DateOfBirth { get; set; }
        public string Passport { get; set; }
        public string RegDate { get; set; }
        public string DateLastModified { get; set; }
        public int NumberOfAttempt { get; set; }
        public int Disability { get; set; }
        public int Status { get; set; }
        public string CandidateName { get; set; }
        public string NIN { get; set; }
        public string CassRef { get; set; }
        public string Session { get; set; }
        public string SerialNo { get; set; }
        public int ModificationCount { get; set; }
    }
}
