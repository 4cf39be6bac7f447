// Stand-in for the exam body's registration web service (see Program.cs). Every reply is computed from
// the data file (BRSData.xml) and the arguments; uploads are checked and kept in Uploads.xml.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Web.Script.Serialization;
using System.Xml.Linq;

namespace BRSService
{
    public class BRSService : IBRSService
    {
        private const string Ok = "000";
        private static readonly object uploadLock = new object();

        private static XElement Data { get { return Program.Data.Root; } }

        private static string A(XElement e, string name)
        {
            return (string)e.Attribute(name) ?? "";
        }

        private static int I(XElement e, string name)
        {
            return int.Parse(A(e, name) == "" ? "0" : A(e, name));
        }

        private static DateTime D(XElement e, string name)
        {
            return DateTime.ParseExact(A(e, name), "yyyy-MM-dd", CultureInfo.InvariantCulture);
        }

        private static XElement SchoolByToken(string token)
        {
            return Data.Elements("School").FirstOrDefault(s => A(s, "Token") == token && token != "");
        }

        private static XElement SessionOf(string exam)
        {
            return Data.Elements("Session").First(s => A(s, "Exam") == exam);
        }

        public SchoolInfo SystemActivation(string schoolCode, string token, string schoolType)
        {
            XElement s = Data.Elements("School").FirstOrDefault(x => A(x, "Code") == schoolCode);
            if (s == null)
                return new SchoolInfo { ResponseCode = "001", ResponseMessage = "Unknown school code " + schoolCode };
            if (A(s, "Token") != token)
                return new SchoolInfo { ResponseCode = "002", ResponseMessage = "Invalid security token for school " + schoolCode };
            if (A(s, "Exam") != schoolType)
                return new SchoolInfo { ResponseCode = "003", ResponseMessage = string.Format("School {0} is not registered for {1}", schoolCode, schoolType) };
            School school = ToSchool(s);
            return new SchoolInfo
            {
                ResponseCode = Ok, ResponseMessage = "School activated", SchoolCode = school.SchoolCode, SchoolName = school.SchoolName,
                SchoolType = school.SchoolType, RegionID = school.RegionID, SecurityToken = school.SecurityToken, Status = school.Status,
                ExamCentreCode = school.ExamCentreCode, ExamCentreName = school.ExamCentreName
            };
        }

        private static School ToSchool(XElement s)
        {
            return new School
            {
                SchoolCode = A(s, "Code"), SchoolName = A(s, "Name"), SchoolType = I(s, "Type"), RegionID = I(s, "Region"),
                SecurityToken = A(s, "Token"), Status = I(s, "Status"), ExamCentreCode = A(s, "CentreCode"), ExamCentreName = A(s, "CentreName")
            };
        }

        public SystemSetting GetCurrentSession()
        {
            XElement b = SessionOf("BECE"), n = SessionOf("NPSE"), c = SessionOf("CALTANOR");
            return new SystemSetting
            {
                CurrentBECESession = A(b, "Name"), BECERegStart = D(b, "RegStart"), BECERegEnd = D(b, "RegEnd"), BECECASSEnd = D(b, "CASSEnd"), BECEMaxSubject = I(b, "MaxSubjects"), BECEFee = A(b, "Fee"),
                CurrentNPSESession = A(n, "Name"), NPSERegStart = D(n, "RegStart"), NPSERegEnd = D(n, "RegEnd"), NPSECASSEnd = D(n, "CASSEnd"), NPSEMaxSubject = I(n, "MaxSubjects"), NPSEFee = A(n, "Fee"),
                CurrentCALTANORSession = A(c, "Name"), CALTANORRegStart = D(c, "RegStart"), CALTANORRegEnd = D(c, "RegEnd"), CALTANORCASSEnd = D(c, "CASSEnd"), CALTANORMaxSubject = I(c, "MaxSubjects"), CALTANORFee = A(c, "Fee")
            };
        }

        /// <summary>The settings of the exam the token's school is registered for.</summary>
        private Downloads Download(string token, string exam)
        {
            XElement s = SchoolByToken(token);
            if (s == null)
                return new Downloads { ResponseCode = "002", ResponseMessage = "Invalid security token" };
            if (A(s, "Exam") != exam)
                return new Downloads { ResponseCode = "003", ResponseMessage = string.Format("School {0} is not registered for {1}", A(s, "Code"), exam) };
            Subject[] subjects = Subjects<Subject>(exam);
            return new Downloads
            {
                ResponseCode = Ok,
                ResponseMessage = "Settings downloaded",
                SystemSettings = GetCurrentSession(),
                SubjectPapers = Data.Elements("Paper").Where(p => subjects.Any(x => x.SubjectCode == A(p, "Subject")))
                    .Select(p => new SubjectPaper { SubjectCode = A(p, "Subject"), PaperCode = A(p, "Code"), PaperName = A(p, "Name"), CodeNumber = A(p, "Number") }).ToArray(),
                Disabilities = Data.Elements("Disability").Select(d => new Disability { ID = I(d, "ID"), Code = A(d, "Code"), Name = A(d, "Name"), Status = I(d, "Status") }).ToArray(),
                BECESchools = exam == "BECE" ? ToSchool(s) : null,
                BECESubjects = exam == "BECE" ? Subjects<Subject_BECE>(exam) : null,
                BECESchoolOfChoice = exam == "BECE" ? Choices<BECE_SchoolChoice>(exam) : null,
                NPSESchools = exam == "NPSE" ? ToSchool(s) : null,
                NPSESubjects = exam == "NPSE" ? Subjects<Subject_NPSE>(exam) : null,
                NPSESchoolOfChoice = exam == "NPSE" ? Choices<NPSE_SchoolChoice>(exam) : null,
                CALTANORShools = exam == "CALTANOR" ? ToSchool(s) : null,
                CALTANORSubjects = exam == "CALTANOR" ? Subjects<Subject_CALTANOR>(exam) : null,
                CALTANORApplicants = exam == "CALTANOR" ? Data.Elements("Applicant").Where(x => A(x, "School") == A(s, "Code"))
                    .Select(x => new CALTANOR_Applicant { ID = I(x, "ID"), FullName = A(x, "FullName"), DOB = A(x, "DOB"), Gender = A(x, "Sex"), SerialNo = A(x, "Serial") }).ToArray() : null
            };
        }

        private static T[] Subjects<T>(string exam) where T : Subject, new()
        {
            return Data.Elements("Subject").Where(x => A(x, "Exam") == exam)
                .Select(x => new T { SubjectCode = A(x, "Code"), SubjectName = A(x, "Name"), SubjectType = I(x, "Type"), Status = I(x, "Status") }).ToArray();
        }

        private static T[] Choices<T>(string exam) where T : BECE_SchoolChoice, new()
        {
            return Data.Elements("SchoolChoice").Where(x => A(x, "Exam") == exam)
                .Select(c => new T { SchoolCode = A(c, "Code"), SchoolName = A(c, "Name"), Status = I(c, "Status"), Category = I(c, "Category") }).ToArray();
        }

        public Downloads DownloadBECESettings(string token)
        {
            return Download(token, "BECE");
        }

        public Downloads DownloadNPSESettings(string token)
        {
            return Download(token, "NPSE");
        }

        public Downloads DownloadCALTANORSettings(string token)
        {
            return Download(token, "CALTANOR");
        }

        public Downloads DownloadCALTANORSettingsV2(string token)
        {
            return Download(token, "CALTANOR");
        }

        public UploadResponse UploadCandidates(string token, CandidateUpload candidatesToUpload, string examType)
        {
            return UploadCandidatesV3(token, candidatesToUpload, examType, "");
        }

        /// <summary>
        /// Keeps each candidate whose session is the exam's current one, whose name and number are
        /// given, and whose subjects are the exam's, within its minimum and maximum count.
        /// </summary>
        public UploadResponse UploadCandidatesV3(string token, CandidateUpload candidatesToUpload, string examType, string appSignature)
        {
            XElement s = SchoolByToken(token);
            if (s == null || A(s, "Exam") != examType)
                return new UploadResponse { ResponseCode = "002", ResponseMessage = "Invalid security token for " + examType };
            XElement session = SessionOf(examType);
            HashSet<string> codes = new HashSet<string>(Data.Elements("Subject").Where(x => A(x, "Exam") == examType).Select(x => A(x, "Code")));
            List<string> accepted = new List<string>(), refused = new List<string>(), reasons = new List<string>();
            lock (uploadLock)
            {
                XDocument uploads = Program.Uploads();
                foreach (CandidateEntry c in candidatesToUpload == null ? new CandidateEntry[0] : candidatesToUpload.Candidates ?? new CandidateEntry[0])
                {
                    string[] subjects = c.Subjects ?? new string[0];
                    string reason = string.IsNullOrEmpty(c.CandidateNumber) || string.IsNullOrEmpty(c.CandidateName) ? "no number or name"
                        : c.Session != A(session, "Name") ? "not of session " + A(session, "Name")
                        : subjects.Length < I(session, "MinSubjects") || subjects.Length > I(session, "MaxSubjects") ? string.Format("{0} subjects, not {1} to {2}", subjects.Length, A(session, "MinSubjects"), A(session, "MaxSubjects"))
                        : subjects.Any(x => !codes.Contains(x)) ? "unknown subject" : null;
                    if (reason != null)
                    {
                        refused.Add(c.CandidateNumber);
                        reasons.Add(c.CandidateNumber + " (" + reason + ")");
                        continue;
                    }
                    uploads.Root.Elements("Candidate").Where(x => A(x, "School") == A(s, "Code") && A(x, "Exam") == examType && A(x, "Number") == c.CandidateNumber).Remove();
                    uploads.Root.Add(new XElement("Candidate", new XAttribute("School", A(s, "Code")), new XAttribute("Exam", examType),
                        new XAttribute("Number", c.CandidateNumber), new XAttribute("Name", c.CandidateName), new XAttribute("Sex", c.Sex),
                        new XAttribute("DateOfBirth", c.DateOfBirth ?? ""), new XAttribute("Disability", c.Disability), new XAttribute("NoOfAttempt", c.NoOfAttempt),
                        new XAttribute("Session", c.Session), new XAttribute("SchoolsOfChoice", string.Join(",", c.SchoolOfChoice1, c.SchoolOfChoice2, c.SchoolOfChoice3)),
                        new XAttribute("NIN", c.NIN ?? ""), new XAttribute("CassRef", c.CassRef ?? ""), new XAttribute("Subjects", string.Join(",", subjects)),
                        new XAttribute("AppSignature", appSignature ?? "")));
                    accepted.Add(c.CandidateNumber);
                }
                Program.Save(uploads);
            }
            return Result(accepted, refused, reasons);
        }

        private static UploadResponse Result(List<string> accepted, List<string> refused, List<string> reasons)
        {
            string message = string.Format("{0} accepted, {1} refused", accepted.Count, refused.Count);
            if (reasons.Count > 0)
                message += ": " + string.Join("; ", reasons);
            return new UploadResponse { ResponseCode = Ok, ResponseMessage = message, Accepted = accepted.ToArray(), Refused = refused.ToArray() };
        }

        /// <summary>
        /// Keeps each score that is a whole number from 0 to 100, of an uploaded candidate of the
        /// school, in one of that candidate's subjects; a candidate is accepted when all its scores
        /// are.
        /// </summary>
        public UploadResponse UploadCandidatesCASS(string token, CandidateCASS[] candidateCASSToUpload, string examType)
        {
            XElement s = SchoolByToken(token);
            if (s == null || A(s, "Exam") != examType)
                return new UploadResponse { ResponseCode = "002", ResponseMessage = "Invalid security token for " + examType };
            List<string> accepted = new List<string>(), refused = new List<string>(), reasons = new List<string>();
            lock (uploadLock)
            {
                XDocument uploads = Program.Uploads();
                foreach (IGrouping<string, CandidateCASS> scores in (candidateCASSToUpload ?? new CandidateCASS[0]).GroupBy(x => x.CandidateNumber))
                {
                    XElement candidate = uploads.Root.Elements("Candidate").FirstOrDefault(x => A(x, "School") == A(s, "Code") && A(x, "Exam") == examType && A(x, "Number") == scores.Key);
                    int score;
                    string reason = candidate == null ? "not an uploaded candidate"
                        : scores.Any(x => !A(candidate, "Subjects").Split(',').Contains(x.SubjectCode)) ? "not the candidate's subject"
                        : scores.Any(x => !int.TryParse(x.Score, out score) || score < 0 || score > 100) ? "score not a whole number from 0 to 100" : null;
                    if (reason != null)
                    {
                        refused.Add(scores.Key);
                        reasons.Add(scores.Key + " (" + reason + ")");
                        continue;
                    }
                    foreach (CandidateCASS x in scores)
                    {
                        candidate.Elements("Score").Where(e => A(e, "Subject") == x.SubjectCode).Remove();
                        candidate.Add(new XElement("Score", new XAttribute("Subject", x.SubjectCode), new XAttribute("Value", x.Score)));
                    }
                    accepted.Add(scores.Key);
                }
                Program.Save(uploads);
            }
            return Result(accepted, refused, reasons);
        }

        public UploadResponse UploadCandidatesCASSPerCandidate(string token, CandidateCASS[] candidateCASSToUpload, string examType)
        {
            return UploadCandidatesCASS(token, candidateCASSToUpload, examType);
        }

        /// <summary>The school's applicants of those years, as JSON; a message when the school or PIN is wrong.</summary>
        public string DownloadApplicants(string centerPin, string startYear, string endYear, string schoolCode)
        {
            XElement s = Data.Elements("School").FirstOrDefault(x => A(x, "Code") == schoolCode);
            if (s == null)
                return "Unknown school code " + schoolCode;
            if (A(s, "CentrePin") != centerPin)
                return "The centre PIN does not match school " + schoolCode;
            return new JavaScriptSerializer().Serialize(Applicants(schoolCode, startYear, endYear).Select(ToJson).ToArray());
        }

        /// <summary>One applicant of the school and years, as JSON; a message when there is none.</summary>
        public string DownloadApplicant(string casRef, string schoolCode, string startYear, string endYear)
        {
            XElement a = Applicants(schoolCode, startYear, endYear).FirstOrDefault(x => A(x, "CassRef") == casRef);
            if (a == null)
                return string.Format("No applicant with CASS reference {0} at school {1} for {2}-{3}", casRef, schoolCode, startYear, endYear);
            return new JavaScriptSerializer().Serialize(ToJson(a));
        }

        private static IEnumerable<XElement> Applicants(string schoolCode, string startYear, string endYear)
        {
            return Data.Elements("Applicant").Where(x => A(x, "School") == schoolCode && A(x, "StartYear") == startYear && A(x, "EndYear") == endYear);
        }

        private static Dictionary<string, object> ToJson(XElement a)
        {
            Dictionary<string, object> json = new Dictionary<string, object>
            {
                { "ID", I(a, "ID") }, { "cassRefNo", A(a, "CassRef") }, { "fullName", A(a, "FullName") }, { "sex", A(a, "Sex") },
                { "dateOfBirth", A(a, "DOB") }, { "pCode", A(a, "CentrePin") }
            };
            for (int year = 1; year <= 4; year++)
            {
                json["subjectYear" + year] = A(a, "Subjects");
                json["scoresYear" + year] = A(a, "Scores" + year);
            }
            return json;
        }
    }
}
