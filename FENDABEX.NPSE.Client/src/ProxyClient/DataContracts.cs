/*
 * Declares the data contracts exchanged with the registration service: session settings, the NPSE
 * settings download, school activation details, and candidate and CASS uploads with their replies.
 * Every class shares one contract namespace, which must match the service's own for the
 * DataContractSerializer to bind the XML elements to these types. Only members marked DataMember
 * are sent or read, and they are matched by element name. NPSEDownloads gathers several of the
 * other contracts into one reply, and CandidateUpload wraps an array of CandidateEntry.
 */
namespace FENDABEX.NPSE.Client.ProxyClient
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// Session identifiers, registration dates and a subject limit, received from GetCurrentSession
    /// or nested in NPSEDownloads.
    /// </summary>
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/BRSWCF")]
    public class SystemSetting
    {
        [DataMember] public string CurrentBECESession { get; set; }
        [DataMember] public string CurrentNPSESession { get; set; }
        /// <summary>
        /// Unlike the string dates elsewhere in these contracts, these three members are typed
        /// DateTime values.
        /// </summary>
        [DataMember] public DateTime NPSERegStart { get; set; }
        [DataMember] public DateTime NPSERegEnd { get; set; }
        [DataMember] public DateTime NPSECASSEnd { get; set; }
        [DataMember] public int NPSEMaxSubject { get; set; }
    }

    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/BRSWCF")]
    public class CALTANOR_Applicant
    {
        [DataMember] public int ID { get; set; }
        [DataMember] public string FullName { get; set; }
        /// <summary>
        /// DOB is carried as a string, so its format is whatever the service sends; nothing in
        /// these types parses it.
        /// </summary>
        [DataMember] public string DOB { get; set; }
        [DataMember] public string Gender { get; set; }
        [DataMember] public string SerialNo { get; set; }
    }

    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/BRSWCF")]
    public class School_Caltanor
    {
    }

    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/BRSWCF")]
    public class Subject_CALTANOR
    {
    }

    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/BRSWCF")]
    public class Disability
    {
        [DataMember] public int ID { get; set; }
        [DataMember] public string Code { get; set; }
        /// <summary>
        /// C# forbids a member with the same name as its enclosing type, so the property is
        /// Disability1, while Name keeps the element called Disability on the wire.
        /// </summary>
        [DataMember(Name = "Disability")] public string Disability1 { get; set; }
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

    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/BRSWCF")]
    public class BECEDownloads
    {
    }

    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/BRSWCF")]
    public class NPSEDownloads
    {
        /// <summary>
        /// ResponseCode and ResponseMessage appear again in UploadResponse and SchoolInfo as the
        /// service's status pair, sent next to the payload.
        /// </summary>
        [DataMember] public string ResponseCode { get; set; }
        [DataMember] public string ResponseMessage { get; set; }
        [DataMember] public SystemSetting SystemSettings { get; set; }
        /// <summary>
        /// NPSESchools is a single School_NPSE rather than an array, unlike the list members that
        /// follow it.
        /// </summary>
        [DataMember] public School_NPSE NPSESchools { get; set; }
        [DataMember] public Subject_NPSE[] NPSESubjects { get; set; }
        [DataMember] public SubjectPaper[] SubjectPapers { get; set; }
        [DataMember] public NPSE_SchoolChoice[] NPSESchoolOfChoice { get; set; }
        [DataMember] public Disability[] Disabilities { get; set; }
    }

    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/BRSWCF")]
    public class UploadResponse
    {
        [DataMember] public string ResponseCode { get; set; }
        [DataMember] public string ResponseMessage { get; set; }
        /// <summary>
        /// Accepted and Refused split the reply into two string lists; a member missing from the
        /// reply is left null by the serializer.
        /// </summary>
        [DataMember] public string[] Accepted { get; set; }
        [DataMember] public string[] Refused { get; set; }
    }

    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/BRSWCF")]
    public class CandidateUpload
    {
        /// <summary>
        /// The candidates travel wrapped in this object rather than as a bare array, because
        /// UploadCandidates takes a CandidateUpload.
        /// </summary>
        [DataMember] public CandidateEntry[] Candidates { get; set; }
    }

    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/BRSWCF")]
    public class CandidateCASS
    {
        /// <summary>
        /// Each entry pairs one candidate number with one subject code, and Score is sent as a
        /// string rather than a number.
        /// </summary>
        [DataMember] public string CandidateNumber { get; set; }
        [DataMember] public string SubjectCode { get; set; }
        [DataMember] public string Score { get; set; }
    }

    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/BRSWCF")]
    public class SchoolInfo
    {
        /// <summary>
        /// SystemActivation returns this shape: the School_NPSE members, the status pair and the
        /// exam centre code and name.
        /// </summary>
        [DataMember] public string ResponseCode { get; set; }
        [DataMember] public string ResponseMessage { get; set; }
        [DataMember] public string SchoolCode { get; set; }
        [DataMember] public string SchoolName { get; set; }
        [DataMember] public int SchoolType { get; set; }
        [DataMember] public int RegionID { get; set; }
        [DataMember] public string SecurityToken { get; set; }
        [DataMember] public int Status { get; set; }
        [DataMember] public string ExamCentreCode { get; set; }
        [DataMember] public string ExamCentreName { get; set; }
    }

    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/BRSWCF")]
    public class School_NPSE
    {
        [DataMember] public string SchoolCode { get; set; }
        [DataMember] public string SchoolName { get; set; }
        [DataMember] public int SchoolType { get; set; }
        [DataMember] public int RegionID { get; set; }
        [DataMember] public string SecurityToken { get; set; }
        [DataMember] public int Status { get; set; }
    }

    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/BRSWCF")]
    public class Subject_NPSE
    {
        [DataMember] public string SubjectCode { get; set; }
        [DataMember] public string SubjectName { get; set; }
        [DataMember] public int SubjectType { get; set; }
        [DataMember] public int Status { get; set; }
    }

    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/BRSWCF")]
    public class NPSE_SchoolChoice
    {
        [DataMember] public string SchoolCode { get; set; }
        [DataMember] public string SchoolName { get; set; }
        [DataMember] public int Status { get; set; }
        [DataMember] public int Category { get; set; }
    }

    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/BRSWCF")]
    public class CandidateEntry
    {
        [DataMember] public string CandidateNumber { get; set; }
        [DataMember] public string CandidateName { get; set; }
        /// <summary>
        /// Sex and Disability are integer codes, whereas DateOfBirth and the school choices are
        /// strings; this Disability is a number, not a Disability object.
        /// </summary>
        [DataMember] public int Sex { get; set; }
        [DataMember] public string DateOfBirth { get; set; }
        [DataMember] public int Disability { get; set; }
        [DataMember] public int NoOfAttempt { get; set; }
        [DataMember] public string Session { get; set; }
        /// <summary>
        /// School choices are three fixed slots rather than an array, so the contract itself caps a
        /// candidate at three choices.
        /// </summary>
        [DataMember] public string SchoolOfChoice1 { get; set; }
        [DataMember] public string SchoolOfChoice2 { get; set; }
        [DataMember] public string SchoolOfChoice3 { get; set; }
        /// <summary>
        /// Subjects holds the candidate's subjects as plain strings.
        /// </summary>
        [DataMember] public string[] Subjects { get; set; }
    }
}
