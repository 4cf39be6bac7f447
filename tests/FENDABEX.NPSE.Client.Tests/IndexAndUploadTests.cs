/*
 * Tests index number generation and the upload of registration entries for an NPSE school with
 * five subjects. The constructor registers candidate 001, and each test adds 002, generates index
 * numbers from the IndexNumber form, then uploads from UploadCandidate inside a StandIn scope
 * whose folder records the sent entries in Uploads.xml. Click opens a form from its menu, presses
 * one button and returns the form for further checks.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FENDABEX.NPSE.Client;
using Xunit;

public class IndexAndUploadTests : UiTest
{
    public IndexAndUploadTests()
    {
        SystemActivationBll.InsertSchoolInfo(AppPath, "N001", "Sunrise Primary School", 1, "NPSE-4M8T-2026", 2, 1, "NC07", "Sunrise Centre");
        WCFDB.InsertSession("2026/2027", DateTime.Today.AddDays(-1), DateTime.Today.AddDays(30), DateTime.Today.AddDays(60), "", 5);
        for (int i = 1; i <= 5; i++)
            WCFDB.InsertSubject("20" + i, "Subject " + i, "S" + i, 1, 1);
        // Candidate 001 exists in every test; each test adds 002 itself.
        Register("001", "FATU KAMARA");
    }

    /// <summary>Registers a candidate in every subject stored.</summary>
    private static void Register(string number, string name)
    {
        // Registers with no photo; names are passed in capitals, as the index list and upload show
        // them.
        Operations.FLTCandidateCA_Insert(new CandidatesInfo { SerialNo = number, CandidateName = name, DateOfBirth = "02/05/2014", Sex = 2 }, null);
    }

    private static Form Click<T>(Form1 main, string menu, string button) where T : Form
    {
        Menu(main, menu).PerformClick();
        Form form = main.MdiChildren.OfType<T>().Single();
        Get<Button>(form, button).PerformClick();
        return form;
    }

    [Fact]
    public void IndexNumbersAreTheSchoolCodeAndRegistrationNumberAndBecomeTheCandidateNumber()
    {
        Register("002", "MUSA CONTEH");
        using (Form1 main = new Form1())
        {
            main.Show();
            Form form = Click<IndexNumber>(main, "mnuIndexNumber", "btnGenerate");
            // Each entry is the index number, three spaces and the name; the index number is the
            // school code N001 followed by the serial number.
            Assert.Equal(new[] { "N001001   FATU KAMARA", "N001002   MUSA CONTEH" }, Get<ListBox>(form, "lstCandidates").Items.Cast<string>());
        }
        Assert.Contains("Generate Index Number: 2 index number(s) generated", Messages);
        Assert.Equal(new[] { "N001001", "N001002" }, Operations.FLTCandidate_FetchListByID(0).Select(c => c.CandidateNumber));
        Assert.Empty(OperationsDB.FetchCandidateWithoutIndex().Rows);
        Assert.Equal(3, Common.GetIntegerValue(Operations.FLTCandidate_Count().Tables[0].Rows[0]["TotalCount"]));
    }

    [Fact]
    public void UploadWaitsForIndexNumbersThenSendsBothAndClosesRegistration()
    {
        Register("002", "MUSA CONTEH");
        using (new StandIn())
        using (Form1 main = new Form1())
        {
            main.Show();
            Menu(main, "uploadEntriesToolStripMenuItem").PerformClick();
            // Before index numbers exist the upload form is not opened; the note about 2 pending
            // candidates is recorded instead.
            Assert.Empty(main.MdiChildren.OfType<UploadCandidate>());
            Click<IndexNumber>(main, "mnuIndexNumber", "btnGenerate");
            Click<UploadCandidate>(main, "uploadEntriesToolStripMenuItem", "btnUpload");
            // After an upload, Fresh Registration refuses to open, with the error checked below.
            Menu(main, "freshRegistrationToolStripMenuItem").PerformClick();
            Assert.Empty(main.MdiChildren.OfType<FreshRegistration>());
            string uploads = File.ReadAllText(Path.Combine(StandIn.Folder, "Uploads.xml"));
            Assert.Contains("Number=\"N001001\" Name=\"FATU KAMARA\"", uploads);
            Assert.Contains("Number=\"N001002\"", uploads);
        }
        Assert.Contains("Pending Candidates: NOTE: You have 2 candidates yet to be assigned index number. Please, generate index number and retry again", Messages);
        Assert.Contains("Upload Registration Entries: 2 accepted, 0 refused", Messages);
        Assert.Contains("Error: Registration cannot be done again. You have already uploaded entries and generated index numbers.", Messages);
        // Both candidates are marked transferred.
        Assert.Equal(2, WCFDB.FetchTransferredCandidates().Rows.Count);
    }

    [Fact]
    public void ARefusedCandidateStaysPendingAndIsListedWithTheServiceMessage()
    {
        // A sixth subject gives 002 six subjects, since Register enrols in every subject stored;
        // 001 keeps its five.
        WCFDB.InsertSubject("206", "Subject 6", "S6", 1, 1);
        Register("002", "MUSA CONTEH");
        using (new StandIn())
        using (Form1 main = new Form1())
        {
            main.Show();
            Click<IndexNumber>(main, "mnuIndexNumber", "btnGenerate");
            Form form = Click<UploadCandidate>(main, "uploadEntriesToolStripMenuItem", "btnUpload");
            Assert.Equal(new[] { "N001002   MUSA CONTEH" }, Get<ListBox>(form, "lstRefused").Items.Cast<string>());
            // The service refuses 002 with "6 subjects, not 5 to 5", and the label joins the
            // counts with that refusal text.
            Assert.Equal("1 accepted, 1 refused: N001002 (6 subjects, not 5 to 5)", Get<Label>(form, "lblMessage").Text);
        }
        // The refused candidate is still returned for the next push.
        Assert.Equal(new[] { "N001002" }, WCFDB.FetchCandidateForPush().Select(c => c.CandidateNumber));
    }
}
