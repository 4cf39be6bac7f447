// Stand-in for the exam body's registration web service (see Program.cs): its contract, the union of
// the three clients' IBRSService operations, and its data contracts, named as the clients' proxies
// name them.
using System;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace BRSService
{
    [ServiceContract]
    public interface IBRSService
    {
        [OperationContract] Downloads DownloadCALTANORSettings(string token);
        [OperationContract] Downloads DownloadCALTANORSettingsV2(string token);
        [OperationContract] Downloads DownloadBECESettings(string token);
        [OperationContract] Downloads DownloadNPSESettings(string token);
        [OperationContract] UploadResponse UploadCandidates(string token, CandidateUpload candidatesToUpload, string examType);
        [OperationContract] UploadResponse UploadCandidatesV3(string token, CandidateUpload candidatesToUpload, string examType, string appSignature);
        [OperationContract] UploadResponse UploadCandidatesCASS(string token, CandidateCASS[] candidateCASSToUpload, string examType);
        [OperationContract] UploadResponse UploadCandidatesCASSPerCandidate(string token, CandidateCASS[] candidateCASSToUpload, string examType);
        [OperationContract] SchoolInfo SystemActivation(string schoolCode, string token, string schoolType);
        [OperationContract] SystemSetting GetCurrentSession();
        [OperationContract] string DownloadApplicants(string centerPin, string startYear, string endYear, string schoolCode);
        [OperationContract] string DownloadApplicant(string casRef, string schoolCode, string startYear, string endYear);
    }

    // Contracts hold their members themselves, so they travel in the order the clients' proxies
    // expect. A type's own name travels only for the items of an array, so one class serves each
    // exam's school and downloads, while each exam's subjects and schools of choice are named.
    [DataContract(Namespace = Ns.BRSWCF)]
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
        [DataMember] public string ExamCentreCode { get; set; }
        [DataMember] public string ExamCentreName { get; set; }
    }

    [DataContract(Namespace = Ns.BRSWCF)]
    public class SystemSetting
    {
        [DataMember] public string CurrentBECESession { get; set; }
        [DataMember] public DateTime BECERegStart { get; set; }
        [DataMember] public DateTime BECERegEnd { get; set; }
        [DataMember] public DateTime BECECASSEnd { get; set; }
        [DataMember] public int BECEMaxSubject { get; set; }
        [DataMember] public string BECEFee { get; set; }
        [DataMember] public string CurrentNPSESession { get; set; }
        [DataMember] public DateTime NPSERegStart { get; set; }
        [DataMember] public DateTime NPSERegEnd { get; set; }
        [DataMember] public DateTime NPSECASSEnd { get; set; }
        [DataMember] public int NPSEMaxSubject { get; set; }
        [DataMember] public string NPSEFee { get; set; }
        [DataMember] public string CurrentCALTANORSession { get; set; }
        [DataMember] public DateTime CALTANORRegStart { get; set; }
        [DataMember] public DateTime CALTANORRegEnd { get; set; }
        [DataMember] public DateTime CALTANORCASSEnd { get; set; }
        [DataMember] public int CALTANORMaxSubject { get; set; }
        [DataMember] public string CALTANORFee { get; set; }
    }

    /// <summary>School_BECE, School_NPSE and School_Caltanor.</summary>
    [DataContract(Namespace = Ns.BRSWCF)]
    public class School
    {
        [DataMember] public string SchoolCode { get; set; }
        [DataMember] public string SchoolName { get; set; }
        [DataMember] public int SchoolType { get; set; }
        [DataMember] public int RegionID { get; set; }
        [DataMember] public string SecurityToken { get; set; }
        [DataMember] public int Status { get; set; }
        [DataMember] public string ExamCentreCode { get; set; }
        [DataMember] public string ExamCentreName { get; set; }
    }

    [DataContract(Namespace = Ns.BRSWCF)]
    public class Subject
    {
        [DataMember] public string SubjectCode { get; set; }
        [DataMember] public string SubjectName { get; set; }
        [DataMember] public int SubjectType { get; set; }
        [DataMember] public int Status { get; set; }
    }

    [DataContract(Namespace = Ns.BRSWCF)] public class Subject_BECE : Subject { }
    [DataContract(Namespace = Ns.BRSWCF)] public class Subject_NPSE : Subject { }
    [DataContract(Namespace = Ns.BRSWCF)] public class Subject_CALTANOR : Subject { }

    [DataContract(Namespace = Ns.BRSWCF)]
    public class SubjectPaper
    {
        [DataMember] public string SubjectCode { get; set; }
        [DataMember] public string PaperCode { get; set; }
        [DataMember] public string PaperName { get; set; }
        [DataMember] public string CodeNumber { get; set; }
    }

    [DataContract(Namespace = Ns.BRSWCF)]
    public class BECE_SchoolChoice
    {
        [DataMember] public string SchoolCode { get; set; }
        [DataMember] public string SchoolName { get; set; }
        [DataMember] public int Status { get; set; }
        [DataMember] public int Category { get; set; }
    }

    [DataContract(Namespace = Ns.BRSWCF)] public class NPSE_SchoolChoice : BECE_SchoolChoice { }

    [DataContract(Namespace = Ns.BRSWCF)]
    public class Disability
    {
        [DataMember] public int ID { get; set; }
        [DataMember] public string Code { get; set; }
        [DataMember(Name = "Disability")] public string Name { get; set; }
        [DataMember] public int Status { get; set; }
    }

    [DataContract(Namespace = Ns.BRSWCF)]
    public class CALTANOR_Applicant
    {
        [DataMember] public int ID { get; set; }
        [DataMember] public string FullName { get; set; }
        [DataMember] public string DOB { get; set; }
        [DataMember] public string Gender { get; set; }
        [DataMember] public string SerialNo { get; set; }
    }

    /// <summary>BECEDownloads, NPSEDownloads and CALTANORDownloads: each exam's part is filled.</summary>
    [DataContract(Namespace = Ns.BRSWCF)]
    public class Downloads
    {
        [DataMember] public string ResponseCode { get; set; }
        [DataMember] public string ResponseMessage { get; set; }
        [DataMember] public SystemSetting SystemSettings { get; set; }
        [DataMember] public SubjectPaper[] SubjectPapers { get; set; }
        [DataMember] public Disability[] Disabilities { get; set; }
        [DataMember] public School BECESchools { get; set; }
        [DataMember] public Subject_BECE[] BECESubjects { get; set; }
        [DataMember] public BECE_SchoolChoice[] BECESchoolOfChoice { get; set; }
        [DataMember] public School NPSESchools { get; set; }
        [DataMember] public Subject_NPSE[] NPSESubjects { get; set; }
        [DataMember] public NPSE_SchoolChoice[] NPSESchoolOfChoice { get; set; }
        [DataMember] public School CALTANORShools { get; set; }
        [DataMember] public Subject_CALTANOR[] CALTANORSubjects { get; set; }
        [DataMember] public CALTANOR_Applicant[] CALTANORApplicants { get; set; }
    }

    [DataContract(Namespace = Ns.BRSWCF)]
    public class CandidateEntry
    {
        [DataMember] public string CandidateNumber { get; set; }
        [DataMember] public string CandidateName { get; set; }
        [DataMember] public int Sex { get; set; }
        [DataMember] public string DateOfBirth { get; set; }
        [DataMember] public int Disability { get; set; }
        [DataMember] public int NoOfAttempt { get; set; }
        [DataMember] public string Session { get; set; }
        [DataMember] public string SchoolOfChoice1 { get; set; }
        [DataMember] public string SchoolOfChoice2 { get; set; }
        [DataMember] public string SchoolOfChoice3 { get; set; }
        [DataMember] public string NIN { get; set; }
        [DataMember] public string CassRef { get; set; }
        [DataMember] public string[] Subjects { get; set; }
    }

    [DataContract(Namespace = Ns.BRSWCF)]
    public class CandidateUpload
    {
        [DataMember] public CandidateEntry[] Candidates { get; set; }
    }

    [DataContract(Namespace = Ns.BRSWCF)]
    public class CandidateCASS
    {
        [DataMember] public string CandidateNumber { get; set; }
        [DataMember] public string SubjectCode { get; set; }
        [DataMember] public string Score { get; set; }
    }

    /// <summary>What an upload accepted and refused, by candidate number.</summary>
    [DataContract(Namespace = Ns.BRSWCF)]
    public class UploadResponse
    {
        [DataMember] public string ResponseCode { get; set; }
        [DataMember] public string ResponseMessage { get; set; }
        [DataMember] public string[] Accepted { get; set; }
        [DataMember] public string[] Refused { get; set; }
    }

    public static class Ns
    {
        public const string BRSWCF = "http://schemas.datacontract.org/2004/07/BRSWCF";
    }
}
