/*
 * Builds three HTML reports from the local candidate data: an entry confirmation table, a photo
 * album and admission notices. Each method fetches the school, the settings and the candidates
 * sorted by number, and advances the given progress bar by one per candidate. It fills a template
 * from the Album folder beside the executable by plain token replacement, writes a new
 * time-stamped file there and returns its path. The progress bar and label are updated on the
 * calling thread, so callers must be on the UI thread, which stays blocked until the method
 * finishes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Windows.Forms;
namespace FENDABEX.CALTANOR.Client
{
    public class ReportGenerator
    {
        /// <summary>
        /// Directory of the running executable, computed once; templates and outputs are found as
        /// path + "/Album/...", so the Album folder must sit next to the executable.
        /// </summary>
        static string path = Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);

        public static string GenerateConfirmationOFEntry(ProgressBar progressbar, Label lblmsg)
        {
            lblmsg.Text = "Please wait.........";
            progressbar.Step = 1;

            SchoolInfo school = OperationsDB.SchoolInfo();
            SystemSettingsInfo systemInfo = OperationsDB.FLTSystemSettings_Fetch(null);
            List<FLTCandidateSubject> candidateSubjects = OperationsDB.FLTCandidateSubject_FetchByCandidateID(0);
            // Sorted with the default string comparison, not numerically: numbers A10 and A9 come
            // out as A10, A9 because '1' sorts before '9'.
            List<CandidatesInfo> cands = OperationsDB.FLTCandidate_FetchListByID(0).OrderBy(r => r.CandidateNumber).ToList();
            // With Step 1, each candidate moves the bar one unit, so it is full after the last
            // one; with no candidates the table is empty but the file is still written.
            progressbar.Maximum = cands.Count;
            StringBuilder sb = new StringBuilder();

            foreach (var cand in cands)
            {
                string subjects = GetSubjects(cand.ID, candidateSubjects);
                // Sex 1 prints Male; any other value, including 0, prints Female.
                string row = string.Format(@"<tr>
                           <td> {0} </td>
                           <td> {1} </td>
                           <td> {2} </td>
                           <td> {3} </td>
                            <td>{4} </td>
                    </tr>", cand.CandidateNumber, cand.CandidateName, cand.DateOfBirth, (cand.Sex == 1) ? "Male" : "Female", subjects);
                sb.AppendLine(row);
                progressbar.PerformStep();
            }

            string records = sb.ToString();
            string template = path + "/Album/confirmationofentries.html";
            string content = System.IO.File.ReadAllText(template, System.Text.Encoding.UTF8);
            // Ticks gives each run a new file name, so earlier reports are kept rather than
            // overwritten.
            string filename = path + "/Album/EntrySchedule_" + System.DateTime.Now.Ticks.ToString() + ".html";
            // String.Replace swaps every occurrence, so a template may use {SESSION} or {SCHOOL}
            // more than once.
            content = content.Replace("{SESSION}", systemInfo.Session);
            content = content.Replace("{SCHOOL}", string.Format("{0} - {1}", school.SchoolCode, school.SchoolName));
            content = content.Replace("{RECORDS}", records);
            System.IO.File.WriteAllText(filename, content);

            // Reached only when the file has been written; on an exception the label keeps its
            // wait message and the exception goes to the caller.
            lblmsg.Text = "Entry sheet confirmation done.........";
            return filename;
        }

        public static string GeneratePhotoAlbum(ProgressBar progressbar, Label lblmsg)
        {
            lblmsg.Text = "Please wait.........";
            progressbar.Step = 1;

            SchoolInfo school = OperationsDB.SchoolInfo();
            SystemSettingsInfo systemInfo = OperationsDB.FLTSystemSettings_Fetch(null);
            List<CandidatesInfo> cands = OperationsDB.FLTCandidate_FetchListByID(0).OrderBy(r => r.CandidateNumber).ToList();
            progressbar.Maximum = cands.Count;
            StringBuilder sb = new StringBuilder();

            foreach (var cand in cands)
            {
                // The image path is relative to the written page, so photos load from a
                // CandidatePhoto folder beside Album; the caption is number-name, e.g. 0001-ADA
                // for number 0001 and name ADA.
                string row = string.Format(@" <div class='child'>
							  	<img src = '../CandidatePhoto/{0}' style='border:0' width=105px, height=120px'  />
								  <br />
								 <span style='color:blue;font-size:10px; font-weight:bold'>{2}-{1}</span>
							  </div>", cand.Passport, cand.CandidateName, cand.CandidateNumber);
                sb.AppendLine(row);
                progressbar.PerformStep();
            }

            string records = sb.ToString();
            string template = path + "/Album/photoAlbum.html";
            string content = System.IO.File.ReadAllText(template, System.Text.Encoding.UTF8);
            string filename = path + "/Album/PhotoAlbum_" + System.DateTime.Now.Ticks.ToString() + ".html";
            content = content.Replace("{SESSION}", systemInfo.Session);
            content = content.Replace("{SCHOOL}", string.Format("{0} - {1}", school.SchoolCode, school.SchoolName));
            content = content.Replace("{PHOTOS}", records);
            System.IO.File.WriteAllText(filename, content);

            lblmsg.Text = "Photo album generated successfully........";
            return filename;
        }

        public static string GenerateAdmissionNotice(ProgressBar progressbar, Label lblmsg)
        {
            lblmsg.Text = "Please wait.........";
            progressbar.Step = 1;

            SchoolInfo school = OperationsDB.SchoolInfo();
            SystemSettingsInfo systemInfo = OperationsDB.FLTSystemSettings_Fetch(null);
            List<CandidatesInfo> cands = OperationsDB.FLTCandidate_FetchListByID(0).OrderBy(r => r.CandidateNumber).ToList();
            List<CandidatePapers> candidatePapers = WCFDB.FetchSubjectPapers(0);
            string admissionNotice = string.Empty;
            string notice = string.Empty;

            progressbar.Maximum = cands.Count;
            string template = path + "/Album/AdmissionNoticeTemplate/admission.html";

            foreach (var cand in cands)
            {
                string passport = "../CandidatePhoto/" + cand.Passport;

                // The template is reread for every candidate because the previous notice already
                // had its tokens replaced; each copy is filled separately.
                notice = System.IO.File.ReadAllText(template, System.Text.Encoding.UTF8);
                notice = notice.Replace("{SESSION}", systemInfo.Session);
                notice = notice.Replace("{SEX}", (cand.Sex == 1) ? "MALE" : "FEMALE");
                notice = notice.Replace("{NAME}", cand.CandidateName);
                notice = notice.Replace("{INDEXNO}", cand.CandidateNumber);
                notice = notice.Replace("{DOB}", cand.DateOfBirth);
                notice = notice.Replace("{PASSPORT}", passport);
                notice = notice.Replace("{SCHOOL}", school.SchoolName);
                notice = notice.Replace("{NO_OF_SITTING}", cand.NumberOfAttempt.ToString());
                // Papers come from the list fetched once before the loop and are matched on
                // CandidateID; a candidate with no papers gets an empty {PAPERS}.
                var papers = candidatePapers.Where(x => x.CandidateID == cand.ID);
                StringBuilder sb1 = new StringBuilder();
                foreach (var paper in papers)
                {
                    string paperrow = "<tr><td>" + paper.PaperCode + "</td><td>" + paper.PaperName + "</td></tr>";
                    sb1.Append(paperrow);
                }
                notice = notice.Replace("{PAPERS}", sb1.ToString());
                admissionNotice += notice;
                // The two break paragraphs put each notice on its own printed page; the output
                // file contains only these concatenated notices, with no surrounding page
                // template.
                admissionNotice += "<br><p style='page-break-after: always;'>&nbsp;</p>";
                admissionNotice += "<p style = 'page-break-before: always;'>&nbsp;</p>";
                progressbar.PerformStep();
            }

            string filename = path + "/Album/AdmissionNotice_" + System.DateTime.Now.Ticks.ToString() + ".html";
            System.IO.File.WriteAllText(filename, admissionNotice);

            lblmsg.Text = "Admission notice generated successfully.........";
            return filename;
        }

        private static string GetSubjects(int iD, List<FLTCandidateSubject> candidateSubjects)
        {
            string subjects = "";
            // Joins the candidate's subject names alphabetically with ' | ' between them: Biology
            // and English give 'Biology | English'; one subject gives just its name, and none
            // gives an empty string.
            var vals = candidateSubjects.Where(k => k.CandidateID == iD).OrderBy(k => k.SubjectName).ToList();
            int c = 1;
            foreach (var val in vals)
            {
                // c counts from 1, so it equals vals.Count only on the last item, which is written
                // without the separator.
                if (c == vals.Count)
                {
                    subjects += val.SubjectName;
                }
                else
                {
                    subjects += val.SubjectName + " | ";
                }
                c++;
            }

            return subjects;
        }
    }
}
