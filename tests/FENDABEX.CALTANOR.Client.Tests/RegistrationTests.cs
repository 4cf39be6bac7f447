/*
 * Exercises Fresh Registration and Modify Registration. The constructor stores a school, a
 * session, four subjects and two downloaded applicants, and writes a 300×400 bitmap to the temp
 * folder for the photo button. Register finds an applicant by CASS reference, types a NIN, ticks
 * the first n subjects, queues the photo path in Answers and saves. Results are read back through
 * WCFDB's push queries, the incomplete CA rows and the CandidatePhoto folder.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FENDABEX.CALTANOR.Client;
using Xunit;

public class RegistrationTests : UiTest
{
    /// <summary>
    /// A fixed file name in the temp folder, rewritten each time the constructor runs.
    /// </summary>
    private readonly string photo = Path.Combine(Path.GetTempPath(), "passport.png");

    public RegistrationTests()
    {
        SystemActivationBll.InsertSchoolInfo(AppPath, "C001", "Unity Senior Secondary School", 1, "CALT-6H2W-2026", 4, 1);
        WCFDB.InsertSession("2026/2027", DateTime.Today.AddDays(-1), DateTime.Today.AddDays(30), DateTime.Today.AddDays(60), "", 3);
        foreach (string code in new[] { "ENG", "MTH", "SCI", "SST" })
            WCFDB.InsertSubject(code, "Subject " + code, code, 1, 1);
        // Applicants are found by cassRefNo. Their sex F and M are stored as 2 and 1, as the push
        // check below shows.
        WCFDB.InsertIntoApplicants(new Applicant { cassRefNo = "CASS/1", fullName = "ADJOA MENSAH", sex = "F", dateOfBirth = "14/03/2009" });
        WCFDB.InsertIntoApplicants(new Applicant { cassRefNo = "CASS/2", fullName = "KWAME OWUSU", sex = "M", dateOfBirth = "02/11/2008" });
        using (Bitmap bmp = new Bitmap(300, 400))
            bmp.Save(photo);
    }

    /// <summary>Registers the applicant through Fresh Registration with the NIN and the first subjects.</summary>
    private Form Register(Form1 main, string cassRef, int subjects)
    {
        Menu(main, "freshRegistrationToolStripMenuItem").PerformClick();
        Form form = main.MdiChildren.OfType<FreshRegistration>().Single();
        Get<TextBox>(form, "txtCassRef").Text = cassRef;
        Get<Button>(form, "btnFind").PerformClick();
        Get<TextBox>(form, "txtNIN").Text = "NIN" + cassRef;
        CheckedListBox list = Get<CheckedListBox>(form, "clbSubjects");
        // Ticks items 0 to n-1 and clears the rest, so 2 ticks exactly the first two subjects
        // whatever was ticked before.
        for (int i = 0; i < list.Items.Count; i++)
            list.SetItemChecked(i, i < subjects);
        // The photo path is queued before btnPhoto so the photo choice picks it up.
        Answers.Enqueue(photo);
        Get<Button>(form, "btnPhoto").PerformClick();
        Get<Button>(form, "btnSave").PerformClick();
        return form;
    }

    [Fact]
    public void TwoApplicantsAreRegisteredFromTheirCassRefsWithConsecutiveNumbers()
    {
        using (Form1 main = new Form1())
        {
            main.Show();
            Register(main, "CASS/1", 3);
            // Candidate numbers run in sequence: after 001 and 002 are saved, the form shows 003
            // for the next candidate.
            Assert.Equal("003", Get<Label>(Register(main, "CASS/2", 2), "lblCandidateNo").Text);
        }
        CandidatesInfo[] pushed = WCFDB.FetchCandidateForPush().ToArray();
        // The sex column reads 2 for ADJOA (F) and 1 for KWAME (M), and each NIN is "NIN" followed
        // by the CASS reference.
        Assert.Equal(new[] { "001 ADJOA MENSAH 2 14/03/2009 NINCASS/1 CASS/1", "002 KWAME OWUSU 1 02/11/2008 NINCASS/2 CASS/2" },
            pushed.Select(c => string.Join(" ", c.CandidateNumber, c.CandidateName, c.Sex, c.DateOfBirth, c.NIN, c.CassRef)));
        Assert.Equal(3, WCFDB.FetchCandidateSubjectsForPush(pushed[0].ID).Count);
        // Both candidates took ENG, so each has an incomplete ENG CA row.
        Assert.Equal(2, WCFDB.FetchIncompleteCA("ENG").Rows.Count);
        Assert.True(File.Exists(Path.Combine(AppPath, "CandidatePhoto", pushed[1].Passport)));
    }

    [Fact]
    public void RegistrationRefusesAnUnknownCassRefTooManySubjectsAndTheSameNameAndBirthDate()
    {
        using (Form1 main = new Form1())
        {
            main.Show();
            // CASS/9 gives two messages: the find fails and the save then asks for a CASS
            // reference. Four subjects is refused, the third call registers 001, and the fourth
            // repeats ADJOA's name and birth date.
            Register(main, "CASS/9", 2);
            Register(main, "CASS/1", 4);
            Register(main, "CASS/1", 2);
            Register(main, "CASS/1", 2);
        }
        Assert.Equal(new[]
        {
            "Error: No downloaded candidate has the CASS reference CASS/9",
            "Error: Please enter the CASS reference and find the candidate",
            "Error: Please select between 1 and 3 subjects",
            "Fresh Registration: Candidate 001 has been registered",
            "Error: A candidate with this name and date of birth is already registered"
        }, Messages);
    }

    [Fact]
    public void ACandidateIsFoundChangedAndDeletedAndItsNumberIsNotGivenAgain()
    {
        using (Form1 main = new Form1())
        {
            main.Show();
            Register(main, "CASS/1", 2);
            Register(main, "CASS/2", 2);
            Menu(main, "modifyRegistrationToolStripMenuItem").PerformClick();
            Form form = main.MdiChildren.OfType<ModifyRegistration>().Single();
            // The lower-case search text still finds ADJOA MENSAH.
            Get<TextBox>(form, "txtSearch").Text = "adjoa";
            Get<Button>(form, "btnSearch").PerformClick();
            Get<TextBox>(form, "txtNIN").Text = "NIN-1B";
            // Index 2 is SCI, which is added to the two subjects already chosen.
            Get<CheckedListBox>(form, "clbSubjects").SetItemChecked(2, true);
            string stored = Path.Combine(AppPath, "CandidatePhoto", WCFDB.FetchCandidateForPush()[0].Passport);
            // The stored photo is deleted first, to show that saving writes the new photo back
            // under the same name.
            File.Delete(stored);
            Answers.Enqueue(photo);
            Get<Button>(form, "btnPhoto").PerformClick();
            Get<Button>(form, "btnSave").PerformClick();

            Assert.True(File.Exists(stored));
            CandidatesInfo changed = WCFDB.FetchCandidateForPush()[0];
            Assert.Equal("001 NIN-1B 3", changed.CandidateNumber + " " + changed.NIN + " " + WCFDB.FetchCandidateSubjectsForPush(changed.ID).Count);
            Assert.Single(WCFDB.FetchIncompleteCA("SCI").Rows);

            Answers.Enqueue("Yes");
            Get<Button>(form, "btnDelete").PerformClick();
            // Answering Yes removes ADJOA and, below, her SCI CA row.
            Assert.Equal(new[] { "CASS/2" }, WCFDB.FetchCandidateForPush().Select(c => c.CassRef));
            Assert.Empty(WCFDB.FetchIncompleteCA("SCI").Rows);

            Menu(main, "freshRegistrationToolStripMenuItem").PerformClick();
            // The next number is 003 although 001 was deleted, so a deleted candidate's number is
            // not given again.
            Assert.Equal("003", Get<Label>(main.MdiChildren.Single(), "lblCandidateNo").Text);
        }
    }
}
