/*
 * Tests Fresh Registration and Modify Registration for an NPSE school with five subjects and three
 * schools of choice. The constructor stores the school, session, subjects and choices and writes a
 * 300 by 400 bitmap to a temp file used as the passport photo. Register fills the form, answers
 * the photo prompt with that file and saves, reusing the open form between calls. Results are read
 * from the messages, candidate and subject rows, the incomplete CA counts and the photo folder.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FENDABEX.NPSE.Client;
using Xunit;

public class RegistrationTests : UiTest
{
    /// <summary>
    /// Same temp path for every test; the constructor overwrites the file each time.
    /// </summary>
    private readonly string photo = Path.Combine(Path.GetTempPath(), "passport.png");

    public RegistrationTests()
    {
        SystemActivationBll.InsertSchoolInfo(AppPath, "N001", "Sunrise Primary School", 1, "NPSE-4M8T-2026", 2, 1, "NC07", "Sunrise Centre");
        WCFDB.InsertSession("2026/2027", DateTime.Today.AddDays(-1), DateTime.Today.AddDays(30), DateTime.Today.AddDays(60), "", 5);
        for (int i = 1; i <= 5; i++)
            WCFDB.InsertSubject("20" + i, "Subject " + i, "S" + i, 1, 1);
        foreach (string code in new[] { "J201", "J202", "J203" })
            WCFDB.InserSchoolChoice(code, "School " + code, 1, 1);
        using (Bitmap bmp = new Bitmap(300, 400))
            bmp.Save(photo);
    }

    /// <summary>
    /// Registers a candidate with the given schools of choice on Fresh Registration, opened from
    /// the menu unless it is still open from the last one.
    /// </summary>
    private Form Register(Form1 main, string name, DateTime dob, int choices = 3)
    {
        // The form stays open after a save, so it is only opened from the menu when absent.
        if (!main.MdiChildren.OfType<FreshRegistration>().Any())
            Menu(main, "freshRegistrationToolStripMenuItem").PerformClick();
        Form form = main.MdiChildren.OfType<FreshRegistration>().Single();
        Get<TextBox>(form, "txtCandidateName").Text = name;
        Get<DateTimePicker>(form, "dtpDateOfBirth").Value = dob;
        Get<ComboBox>(form, "cboSex").SelectedIndex = 1;
        // Choice i takes list index i - 1, so three choices pick J201, J202 and J203 in order;
        // fewer than three leaves the rest unset.
        for (int i = 1; i <= choices; i++)
            Get<ComboBox>(form, "cboChoice" + i).SelectedIndex = i - 1;
        // The queued path answers the file prompt raised by the photo button.
        Answers.Enqueue(photo);
        Get<Button>(form, "btnPhoto").PerformClick();
        Get<Button>(form, "btnSave").PerformClick();
        return form;
    }

    [Fact]
    public void TwoCandidatesGetEverySubjectWithCARowsAndConsecutiveNumbers()
    {
        using (Form1 main = new Form1())
        {
            main.Show();
            // An empty name is refused first.
            Register(main, "", new DateTime(2014, 5, 2));
            // Turning 8 tomorrow is still under the minimum age and is refused.
            Register(main, "Ama Sesay", DateTime.Today.AddYears(-8).AddDays(1)); // 8 tomorrow
            Register(main, "Fatu Kamara", new DateTime(2014, 5, 2));
            // A single school of choice is refused; the same candidate is then saved with three.
            Register(main, "Musa Conteh", new DateTime(2015, 1, 9), 1);
            Form form = Register(main, "Musa Conteh", new DateTime(2015, 1, 9));

            // After two saves the form already shows 003 as the next candidate number.
            Assert.Equal("003", Get<Label>(form, "lblCandidateNo").Text);
        }

        // Messages starting with Internet are filtered out, leaving the five outcomes in order;
        // refused saves take no number, so the accepted ones are 001 and 002.
        Assert.Equal(new[] { "Error: Please enter the candidate's name", "Error: The candidate must be at least 8 years old", "Fresh Registration: Candidate 001 has been registered",
            "Error: Please select the three schools of choice", "Fresh Registration: Candidate 002 has been registered" }, Messages.Where(m => !m.StartsWith("Internet")));
        List<CandidatesInfo> stored = Operations.FLTCandidate_FetchListByID(0);
        Assert.Equal(new[] { "001", "002" }, stored.Select(c => c.CandidateNumber));
        // The second choice, list index 1, is J202.
        Assert.Equal("J202", stored[1].SchoolOfChoice2);
        Assert.Equal(5, Operations.FLTCandidateSubject_FetchByCandidateID(stored[1].ID).Count);
        // All five subjects count two incomplete CA rows, one per candidate.
        Assert.Equal(5, WCFDB.FetchIncompleteCACount().Rows.Cast<System.Data.DataRow>().Count(r => Common.GetIntegerValue(r["Counter"]) == 2));
        // The stored passport is a file name inside the photo folder.
        Assert.True(File.Exists(Path.Combine(Common.GetPhotoFolder(), stored[0].Passport)));
    }

    [Fact]
    public void ACandidateIsChangedAndDeletedWithItsSubjectsAndCA()
    {
        using (Form1 main = new Form1())
        {
            main.Show();
            Register(main, "Fatu Kamara", new DateTime(2014, 5, 2));
            Register(main, "Musa Conteh", new DateTime(2015, 1, 9));

            Menu(main, "modifyRegistrationToolStripMenuItem").PerformClick();
            Form form = main.MdiChildren.OfType<ModifyRegistration>().Single();
            Get<TextBox>(form, "txtSearch").Text = "musa";
            Get<Button>(form, "btnSearch").PerformClick();
            Get<TextBox>(form, "txtCandidateName").Text = "MUSA B. CONTEH";
            Get<Button>(form, "btnSave").PerformClick();

            CandidatesInfo changed = Operations.FLTCandidate_FetchListByID(0)[1];
            Assert.Equal("MUSA B. CONTEH", changed.CandidateName);

            // Yes answers the delete confirmation.
            Answers.Enqueue("Yes");
            Get<Button>(form, "btnDelete").PerformClick();
            Assert.Equal(new[] { "001" }, Operations.FLTCandidate_FetchListByID(0).Select(c => c.CandidateNumber));
            Assert.Empty(Operations.FLTCandidateSubject_FetchByCandidateID(changed.ID));
            // After the delete each subject counts one incomplete row, so the deleted candidate's
            // CA rows went with it.
            Assert.Equal(5, WCFDB.FetchIncompleteCACount().Rows.Cast<System.Data.DataRow>().Count(r => Common.GetIntegerValue(r["Counter"]) == 1));
        }
    }
}
