/*
 * Data contracts for the registration web service's messages: the serializer matches each class
 * and property to the XML it exchanges. Every class carries the same contract namespace, and every
 * member goes out under its property name unless a DataMember Name overrides it. CALTANORDownloads
 * bundles session settings, the school, subjects, papers, applicants and disabilities in one
 * reply. CandidateUpload carries CandidateEntry rows up, and UploadResponse answers uploads.
 * Renaming a property or class, or changing the namespace string, changes the wire shape, and
 * elements the service sends under other names are left at their defaults.
 */
namespace FENDABEX.CALTANOR.Client.ProxyClient
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// The reply to a settings download: ResponseCode and ResponseMessage travel beside the
    /// payload, so callers read status and data from the same object.
    /// </summary>
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/BRSWCF")]
    public class CALTANORDownloads
    {
        [DataMember] public string ResponseCode { get; set; }
        [DataMember] public string ResponseMessage { get; set; }
        [DataMember] public SystemSetting SystemSettings { get; set; }
        /// <summary>
        /// Holds a single School_Caltanor object, while the other collections in this reply are
        /// arrays.
        /// </summary>
        [DataMember] public School_Caltanor CALTANORShools { get; set; }
        [DataMember] public Subject_CALTANOR[] CALTANORSubjects { get; set; }
        [DataMember] public SubjectPaper[] SubjectPapers { get; set; }
        [DataMember] public CALTANOR_Applicant[] CALTANORApplicants { get; set; }
        [DataMember] public Disability[] Disabilities { get; set; }
    }

    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/BRSWCF")]
    public class SystemSetting
    {
        [DataMember] public string CurrentCALTANORSession { get; set; }
        /// <summary>
        /// These three dates arrive as DateTime values, while applicant birth dates below travel as
        /// strings.
        /// </summary>
        [DataMember] public DateTime CALTANORRegStart { get; set; }
        [DataMember] public DateTime CALTANORRegEnd { get; set; }
        [DataMember] public DateTime CALTANORCASSEnd { get; set; }
        [DataMember] public int CALTANORMaxSubject { get; set; }
    }

    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/BRSWCF")]
    public class School_Caltanor
    {
        [DataMember] public string SchoolCode { get; set; }
        [DataMember] public string SchoolName { get; set; }
        [DataMember] public int SchoolType { get; set; }
        [DataMember] public int RegionID { get; set; }
        [DataMember] public string SecurityToken { get; set; }
        [DataMember] public int Status { get; set; }
    }

    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/BRSWCF")]
    public class Subject_CALTANOR
    {
        [DataMember] public string SubjectCode { get; set; }
        [DataMember] public string SubjectName { get; set; }
        [DataMember] public int SubjectType { get; set; }
        [DataMember] public int Status { get; set; }
    }

    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/BRSWCF")]
    public class SubjectPaper
    {
        [DataMember] public string SubjectCode { get; set; }
        [DataMember] public string PaperCode { get; set; }
        [DataMember] public string PaperName { get; set; }
        [DataMember] public string CodeNumber { get; set; }
    }

    /// <summary>
    /// DOB and Gender are plain strings here, so deserialization does no date or code parsing on
    /// them.
    /// </summary>
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/BRSWCF")]
    public class CALTANOR_Applicant
    {
        [DataMember] public int ID { get; set; }
        [DataMember] public string FullName { get; set; }
        [DataMember] public string DOB { get; set; }
        [DataMember] public string Gender { get; set; }
        [DataMember] public string SerialNo { get; set; }
    }

    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/BRSWCF")]
    public class Disability
    {
        [DataMember] public int ID { get; set; }
        [DataMember] public string Code { get; set; }
        /// <summary>
        /// A C# member cannot share its enclosing type's name, so the property is Disability1 and
        /// Name maps it back to the Disability element on the wire; keep both when renaming.
        /// </summary>
        [DataMember(Name = "Disability")] public string Disability1 { get; set; }
        [DataMember] public int Status { get; set; }
    }

    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/BRSWCF")]
    public class BECEDownloads
    {
    }

    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/BRSWCF")]
    public class NPSEDownloads
    {
    }

    /// <summary>
    /// The reply type of all four upload operations on the service client.
    /// </summary>
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/BRSWCF")]
    public class UploadResponse
    {
        [DataMember] public string ResponseCode { get; set; }
        [DataMember] public string ResponseMessage { get; set; }
        [DataMember] public string[] Accepted { get; set; }
    }

    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/BRSWCF")]
    public class CandidateUpload
    {
        /// <summary>
        /// The whole upload is one object whose only member is the Candidates array.
        /// </summary>
        [DataMember] public CandidateEntry[] Candidates { get; set; }
    }

    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/BRSWCF")]
    public class CandidateCASS
    {
    }

    /// <summary>
    /// Reply to system activation: the same school fields as School_Caltanor plus a response code
    /// and message. It is a separate type from the client's own SchoolInfo in the parent namespace,
    /// which adds ID and BackupPath.
    /// </summary>
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/BRSWCF")]
    public class SchoolInfo
    {
        [DataMember] public string ResponseCode { get; set; }
        [DataMember] public string ResponseMessage { get; set; }
        [DataMember] public string SchoolCode { get; set; }
        [DataMember] public string SchoolName { get; set; }
        [DataMember] public int SchoolType { get; set; }
        [DataMember] public int RegionID { get; set; }
        [DataMember] public string SecurityToken { get; set; }
        [DataMember] public int Status { get; set; }
    }

    /// <summary>
    /// One candidate for upload: Sex and Disability are int codes, DateOfBirth is a string, and
    /// Subjects is an array of strings.
    /// </summary>
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/BRSWCF")]
    public class CandidateEntry
    {
        [DataMember] public string CandidateNumber { get; set; }
        [DataMember] public string CandidateName { get; set; }
        [DataMember] public int Sex { get; set; }
        [DataMember] public string DateOfBirth { get; set; }
        [DataMember] public int Disability { get; set; }
        [DataMember] public int NoOfAttempt { get; set; }
        [DataMember] public string Session { get; set; }
        [DataMember] public string NIN { get; set; }
        [DataMember] public string CassRef { get; set; }
        [DataMember] public string[] Subjects { get; set; }
    }
}
