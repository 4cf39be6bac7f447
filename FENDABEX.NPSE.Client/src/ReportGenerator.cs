/*
 * Builds three HTML reports from the local candidate list and returns the path of each; every
 * report is a new file in the Album folder beside the executable. Each generator fetches the
 * school, the settings and the candidates sorted by CandidateNumber. It moves the given
 * ProgressBar one step per candidate and sets status text on the given Label, so it must run on
 * the thread that owns those controls. The confirmation sheet and the photo album fill one
 * template with a block of rows. The admission notice fills its template once per candidate and
 * joins the copies, two per page. Nothing is caught, so a missing template or an unwritable folder
 * raises to the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;


namespace FENDABEX.NPSE.Client
{
    public class ReportGenerator
    {

        /// <summary>
        /// Computed once, on first use of the class; template and output paths add to it with
        /// forward slashes.
        /// </summary>
        static string path = Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);


        /// <summary>
        /// The confirmationofentries.html template is read, and every occurrence of {SESSION},
        /// {SCHOOL} and {RECORDS} in it is replaced.
        /// </summary>
        public static string GenerateConfirmationOFEntry(ProgressBar progressbar, Label lblmsg)
        {

            lblmsg.Text = "Please wait.........";
            progressbar.Step = 1;
            EntrySheetInfo entrysheetinfo = new EntrySheetInfo();

            SchoolInfo school = OperationsDB.SchoolInfo();
            SystemSettingsInfo settings = OperationsDB.FLTSystemSettings_Fetch(null);
            var candidateSubjects = OperationsDB.FLTCandidateSubject_FetchByCandidateID(0);

            var candidates = OperationsDB.FLTCandidate_FetchListByID(0).OrderBy(r => r.CandidateNumber).ToList();
            
            

            // One step per candidate, so the bar reaches Maximum as the loop ends; with no
            // candidates the table body stays empty.
            progressbar.Maximum = candidates.Count;

            StringBuilder records = new StringBuilder();

            foreach (CandidatesInfo candidate in candidates)
            {
                
                var examcentre = string.Format("{0} - {1}",school.ExamCentreCode, school.ExamCentreName);

                // The last cell joins the three school-of-choice codes with commas as raw codes,
                // whereas the admission notice maps them to names through GetSchoolChoice.
                string row = String.Format(@"<tr>
                           <td> {0} </td>
                           <td> {1} </td>
                           <td> {2} </td>
                           <td> {3} </td>
                            <td>{4} </td>
                            <td> {5},{6},{7}</td>

                    </tr>", new object[] { candidate.CandidateNumber, candidate.CandidateName, candidate.DateOfBirth, candidate.Sexname, examcentre, candidate.SchoolOfChoice, candidate.SchoolOfChoice2, candidate.SchoolOfChoice3  });


                records.AppendLine(row);

                progressbar.PerformStep();

            }

            string allrecords = records.ToString();

            string url = path + "/Album/confirmationofentries.html";

            string content = File.ReadAllText(url, Encoding.UTF8);

            // The tick count gives each run its own file name, so earlier outputs are kept rather
            // than overwritten.
            string entrysheetpath = path + "/Album/EntrySchedule_" + DateTime.Now.Ticks.ToString() + ".html";


            content = content.Replace("{SESSION}", settings.Session);
            content = content.Replace("{SCHOOL}",string.Format("{0} - {1}", school.SchoolCode,school.SchoolName));
            content = content.Replace("{RECORDS}", allrecords);
            File.WriteAllText(entrysheetpath, content);

            lblmsg.Text = "Entry sheet confirmation done.........";

            return entrysheetpath;
        }



        /// <summary>
        /// Fills {SESSION}, {SCHOOL} and {PHOTOS} in photoAlbum.html, with one captioned photo
        /// block per candidate.
        /// </summary>
        public static string GeneratePhotoAlbum(ProgressBar progressbar, Label lblmsg)
        {

            lblmsg.Text = "Please wait.........";
            progressbar.Step = 1;
            EntrySheetInfo entrysheetinfo = new EntrySheetInfo();

            

            SchoolInfo school = OperationsDB.SchoolInfo();
            SystemSettingsInfo settings = OperationsDB.FLTSystemSettings_Fetch(null);

            var candidates = OperationsDB.FLTCandidate_FetchListByID(0).OrderBy(r => r.CandidateNumber).ToList();

           
            
            

            progressbar.Maximum = candidates.Count;

            StringBuilder records = new StringBuilder();

            foreach (CandidatesInfo candidate in candidates)
            {



                // The src ../CandidatePhoto/ is relative to the output file in Album, so Passport
                // names a file in the photo folder beside the executable; the caption reads
                // number, then name.
                string row = String.Format(@" <div class='child'>
							  	<img src = '../CandidatePhoto/{0}' style='border:0' width=105px, height=120px'  />
								  <br />
								 <span style='color:blue;font-size:10px; font-weight:bold'>{2}-{1}</span>
                                 
							  </div>", candidate.Passport, candidate.CandidateName, candidate.CandidateNumber);


                records.AppendLine(row);

                progressbar.PerformStep();

            }

            string allrecords = records.ToString();

            string url = path + "/Album/photoAlbum.html";

            string content = File.ReadAllText(url, Encoding.UTF8);

            string albumpath = path + "/Album/PhotoAlbum_" + DateTime.Now.Ticks.ToString() + ".html";

            content = content.Replace("{SESSION}",settings.Session);
            content = content.Replace("{SCHOOL}", string.Format("{0} - {1}", school.SchoolCode, school.SchoolName)); 
            content = content.Replace("{PHOTOS}", allrecords);
            File.WriteAllText(albumpath, content);

            lblmsg.Text = "Photo album generated successfully........";

            return albumpath;
        }

        /// <summary>
        /// Returns the "code-name" that FetchSchoolOfChoice gives when the code is in the list,
        /// otherwise the raw code. A null code stays null, and the later Replace then removes the
        /// token.
        /// </summary>
        private static string GetSchoolChoice(string schoolOfChoice, List<SchoolInfo> schoolChoice)
        {
            string choice = schoolOfChoice;
            // First school whose code matches exactly wins.
            var school = schoolChoice.Where(k => k.SchoolCode == schoolOfChoice).FirstOrDefault();
            if (school != null)
            {
                choice = school.SchoolName;
            }
            return choice;
        }
 
        public static string GenerateAdmissionNotice(ProgressBar progressbar, Label lblmsg)
        {

            lblmsg.Text = "Please wait.........";
            progressbar.Step = 1;
            EntrySheetInfo entrysheetinfo = new EntrySheetInfo();

            

            SchoolInfo school = OperationsDB.SchoolInfo();
            SystemSettingsInfo settings = OperationsDB.FLTSystemSettings_Fetch(null);
            var candidateSubjects = OperationsDB.FLTCandidateSubject_FetchByCandidateID(0);

            var candidates = OperationsDB.FLTCandidate_FetchListByID(0).OrderBy(r => r.CandidateNumber).ToList();
            // Used by GetSchoolChoice to turn each candidate's choice codes into school names.
            var schoolChoice = WCFDB.FetchSchoolOfChoice();

                        string subjectDiv = "";
            string dynsubjectdiv = "";
            string allAdmissionNotice = "";
            progressbar.Maximum = candidates.Count;
            StringBuilder records = new StringBuilder();



            string url = path + "/Album/AdmissionNoticeTemplate/admission.html";
            int counter = 0;
            

            foreach (CandidatesInfo cand in candidates)
            {
                

		    string schoolChoice1 = GetSchoolChoice(cand.SchoolOfChoice, schoolChoice);

		    string schoolChoice2 =GetSchoolChoice(cand.SchoolOfChoice2, schoolChoice);

            string schoolChoice3 = GetSchoolChoice(cand.SchoolOfChoice3, schoolChoice);

        counter++;
        string passport ="../CandidatePhoto/"+ cand.Passport;
        // Rereading the template per candidate gives every copy fresh tokens, at the cost of one
        // file read each.
        allAdmissionNotice = File.ReadAllText(url, Encoding.UTF8);
        allAdmissionNotice = allAdmissionNotice.Replace("{SESSION}", settings.Session);
        allAdmissionNotice = allAdmissionNotice.Replace("{SCHOOL_NUMBER}", school.SchoolCode);
        allAdmissionNotice = allAdmissionNotice.Replace("{SCHOOL_NAME}", school.SchoolName);
        allAdmissionNotice = allAdmissionNotice.Replace("{NAME}", cand.CandidateName);
        allAdmissionNotice = allAdmissionNotice.Replace("{INDEXNO}", cand.CandidateNumber);
        allAdmissionNotice = allAdmissionNotice.Replace("{EXAM_CENTRE}", school.ExamCentreCode + ": " + school.ExamCentreName);
        allAdmissionNotice = allAdmissionNotice.Replace("{PASSPORT}", passport);
        allAdmissionNotice = allAdmissionNotice.Replace("{SCHOOL_OF_CHOICE1}", schoolChoice1);
        allAdmissionNotice = allAdmissionNotice.Replace("{SCHOOL_OF_CHOICE2}",schoolChoice2);
        allAdmissionNotice = allAdmissionNotice.Replace("{SCHOOL_OF_CHOICE3}", schoolChoice3);
        allAdmissionNotice = allAdmissionNotice.Replace("{SUBJECTS}", GetSubjects(cand.ID, candidateSubjects));

                        var allsubjects = candidateSubjects.Where(x=>x.CandidateID==cand.ID);

                        StringBuilder allsubjectrows = new StringBuilder();

                        string datarows = allsubjectrows.ToString();

    // Filled copies are appended in candidate order with no outer template around them.
    dynsubjectdiv += allAdmissionNotice;

    // A page break follows every second notice and the counter restarts, so two notices share a
    // page; with five candidates breaks follow the second and fourth, and the fifth ends the file
    // alone.
    if (counter % 2 == 0)
    {
        dynsubjectdiv += @"<br><p style='page-break-after: always;'>&nbsp;</p>";
        dynsubjectdiv += @"<p style = 'page-break-before: always;'>&nbsp;</p>";
        counter = 0;
    }

                progressbar.PerformStep();

            }

            string noticepath = path + "/Album/AdmissionNotice_" + DateTime.Now.Ticks.ToString() + ".html";

            File.WriteAllText(noticepath, dynsubjectdiv);

            lblmsg.Text = "Admission notice generated successfully.........";

            return noticepath;
        }


        /// <summary>
        /// Joins the candidate's subject names, sorted by name, with " | " between them: Maths and
        /// English give "English | Maths"; no subjects gives an empty string.
        /// </summary>
        private static string GetSubjects(int iD, List<FLTCandidateSubject> candidateSubjects)
        {
            string subjects = "";
            var subjs = candidateSubjects.Where(k=>k.CandidateID==iD).OrderBy(k=>k.SubjectName).ToList();
            int counter = 1;
            foreach (FLTCandidateSubject sub in subjs)
            {
                // counter equals the count only for the last subject, which keeps a separator off
                // the end.
                if (counter == subjs.Count)
                {
                    subjects += sub.SubjectName;
                }
                else
                {
                    subjects += sub.SubjectName + " | ";
                }
                counter++;
            }

            return subjects;
        }

        


    }
}
