/*
 * Tests registering, searching, changing and deleting candidates through the Fresh Registration
 * and Modify Registration forms. The constructor activates school B001, opens a session, and adds
 * nine subjects, 101 to 109, and three schools of choice. It also saves a 300x400 bitmap that the
 * photo button picks up through the path queued in Answers. Register fills every field, checks the
 * first subjects in list order and clicks Photo, then Save. It reuses the open form, so numbering
 * carries on between calls.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FENDABEX.BECE.Client;
using Xunit;

public class RegistrationTests : UiTest
{
    /// <summary>
    /// This is a fixed name in the temp folder, rewritten by each test's constructor.
    /// </summary>
    private readonly string photo = Path.Combine(Path.GetTempPath(), "passport.png");

    public RegistrationTests()
    {
        SystemActivationBll.InsertSchoolInfo(AppPath, "B001", "Hillside Junior High School", 1, "BECE-7Q4K-2026", 3, 1);
        WCFDB.InsertSession("2026/2027", DateTime.Today.AddDays(-1), DateTime.Today.AddDays(30), DateTime.Today.AddDays(60), "", 9);
        // The group number for each of the nine subjects in order, so subjects 101 and 102 share
        // group 1.
        int[] groups = { 1, 1, 2, 2, 3, 3, 4, 5, 6 };
        for (int i = 0; i < groups.Length; i++)
            WCFDB.InsertSubject("10" + (i + 1), "Subject " + (i + 1), "S" + (i + 1), groups[i], 1);
        foreach (string code in new[] { "S101", "S102", "S103" })
            WCFDB.InserSchoolChoice(code, "School " + code, 1, 1);
        using (Bitmap bmp = new Bitmap(300, 400))
            bmp.Save(photo);
    }

    /// <summary>
    /// Registers a candidate with the given subjects and schools of choice on Fresh Registration,
    /// opened from the menu unless it is still open from the last one.
    /// </summary>
    private Form Register(Form1 main, string name, DateTime dob, int subjects, int choices = 3)
    {
        // Fresh Registration stays open after a save, so the menu is clicked only when none is
        // open yet.
        if (!main.MdiChildren.OfType<FreshRegistration>().Any())
            Menu(main, "freshRegistrationToolStripMenuItem").PerformClick();
        Form form = main.MdiChildren.OfType<FreshRegistration>().Single();
        Get<TextBox>(form, "txtCandidateName").Text = name;
        Get<DateTimePicker>(form, "dtpDateOfBirth").Value = dob;
        // Index 2 is stored as Sex 3, as the first registration test asserts.
        Get<ComboBox>(form, "cboSex").SelectedIndex = 2;
        for (int i = 1; i <= choices; i++)
            Get<ComboBox>(form, "cboChoice" + i).SelectedIndex = i - 1;
        CheckedListBox list = Get<CheckedListBox>(form, "clbSubjects");
        for (int i = 0; i < list.Items.Count; i++)
            list.SetItemChecked(i, i < subjects);
        // The queued path answers the photo button's file prompt.
        Answers.Enqueue(photo);
        Get<Button>(form, "btnPhoto").PerformClick();
        Get<Button>(form, "btnSave").PerformClick();
        return form;
    }

    [Fact]
    public void TwoCandidatesAreRegisteredWithConsecutiveNumbersSubjectsAndPhotos()
    {
        using (Form1 main = new Form1())
        {
            main.Show();
            Register(main, "Kofi Boateng", new DateTime(2011, 5, 2), 8);
            Form form = Register(main, "Ama Mensah", new DateTime(2012, 1, 9), 9);

            Assert.Equal(new[] { "Fresh Registration: Candidate 001 has been registered", "Fresh Registration: Candidate 002 has been registered" }, Messages.Where(m => m.StartsWith("Fresh")));
            // After two saves the form already shows the next number, 003.
            Assert.Equal("003", Get<Label>(form, "lblCandidateNo").Text);
        }
        List<CandidatesInfo> stored = Operations.FLTCandidate_FetchListByID(0);
        Assert.Equal(new[] { "001", "002" }, stored.Select(c => c.CandidateNumber));
        Assert.Equal("KOFI BOATENG", stored[0].CandidateName);
        Assert.Equal(3, stored[0].Sex);
        Assert.Equal("S102", stored[0].SchoolOfChoice2);
        Assert.Equal(8, Operations.FLTCandidateSubject_FetchByCandidateID(stored[0].ID).Count);
        // Both candidates take subject 101, but only the second takes the ninth, 109. So subject
        // 101 has two incomplete CA rows and 109 has one.
        Assert.Equal(2, WCFDB.FetchIncompleteCA("101").Rows.Count);
        Assert.Single(WCFDB.FetchIncompleteCA("109").Rows);
        Assert.True(File.Exists(Path.Combine(Common.GetPhotoFolder(), stored[1].Passport)));
    }

    [Fact]
    public void RegistrationRefusesMissingNameTooFewSubjectsTooYoungAndTheSameNameAndBirthDate()
    {
        using (Form1 main = new Form1())
        {
            main.Show();
            Register(main, "", new DateTime(2011, 5, 2), 8);
            Register(main, "Kofi Boateng", new DateTime(2011, 5, 2), 7);
            Register(main, "Kofi Boateng", DateTime.Today.AddYears(-5), 8);
            Register(main, "Kofi Boateng", new DateTime(2011, 5, 2), 8);
            Register(main, "Ama Mensah", new DateTime(2012, 1, 9), 8, 1);
            Register(main, "kofi boateng", new DateTime(2011, 5, 2), 8);
        }

        // In order: an empty name, seven subjects and a five-year-old are refused. The fourth call
        // succeeds as 001. One choice is refused. A lower-case copy of the name with the same
        // birth date is refused as a duplicate, so names compare without case. Messages starting
        // with Internet are left out.
        Assert.Equal(new[]
        {
            "Error: Please enter the candidate's name",
            "Error: Please select between 8 and 9 subjects",
            "Error: The candidate must be at least 10 years old",
            "Fresh Registration: Candidate 001 has been registered",
            "Error: Please select the three schools of choice",
            "Error: A candidate with this name and date of birth is already registered"
        }, Messages.Where(m => !m.StartsWith("Internet")));
        Assert.Single(Operations.FLTCandidate_FetchListByID(0));
    }

    [Fact]
    public void NumbersAreNotGivenAgainAfterADelete()
    {
        using (Form1 main = new Form1())
        {
            main.Show();
            Register(main, "Kofi Boateng", new DateTime(2011, 5, 2), 8);
            Register(main, "Ama Mensah", new DateTime(2012, 1, 9), 8);
            // Deletes 001, the first stored candidate. The new form still shows 003, so serial
            // numbers are not given out again.
            Operations.Candidate_Delete(Operations.FLTCandidate_FetchListByID(0)[0].ID);
            // Closing the form makes the menu open a new one, which reads the next number afresh.
            main.MdiChildren.Single().Close();

            Menu(main, "freshRegistrationToolStripMenuItem").PerformClick();
            Assert.Equal("003", Get<Label>(main.MdiChildren.Single(), "lblCandidateNo").Text);
        }
    }

    [Fact]
    public void ACandidateIsFoundChangedAndDeletedWithItsSubjectsAndCA()
    {
        using (Form1 main = new Form1())
        {
            main.Show();
            Register(main, "Kofi Boateng", new DateTime(2011, 5, 2), 8);
            Register(main, "Ama Mensah", new DateTime(2012, 1, 9), 8);

            Menu(main, "modifyRegistrationToolStripMenuItem").PerformClick();
            Form form = main.MdiChildren.OfType<ModifyRegistration>().Single();
            Get<TextBox>(form, "txtSearch").Text = "kofi";
            Get<Button>(form, "btnSearch").PerformClick();
            Assert.Equal("001", Get<Label>(form, "lblCandidateNo").Text);
            Get<TextBox>(form, "txtCandidateName").Text = "KOFI ASANTE BOATENG";
            // Item 8 is the ninth subject, 109, which also gains an incomplete CA row.
            Get<CheckedListBox>(form, "clbSubjects").SetItemChecked(8, true);
            Get<Button>(form, "btnSave").PerformClick();

            CandidatesInfo changed = Operations.FLTCandidate_FetchListByID(0)[0];
            Assert.Equal("KOFI ASANTE BOATENG", changed.CandidateName);
            Assert.Equal(9, Operations.FLTCandidateSubject_FetchByCandidateID(changed.ID).Count);
            Assert.Single(WCFDB.FetchIncompleteCA("109").Rows);

            // Answers the delete confirmation with Yes.
            Answers.Enqueue("Yes");
            Get<Button>(form, "btnDelete").PerformClick();
            Assert.Contains("Modify Registration: Candidate 001 has been deleted", Messages);
            Assert.Equal(new[] { "002" }, Operations.FLTCandidate_FetchListByID(0).Select(c => c.CandidateNumber));
            Assert.Empty(Operations.FLTCandidateSubject_FetchByCandidateID(changed.ID));
            Assert.Empty(WCFDB.FetchIncompleteCA("109").Rows);
        }
    }
}
