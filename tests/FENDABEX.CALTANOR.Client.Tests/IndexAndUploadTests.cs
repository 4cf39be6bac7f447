/*
 * Covers index number generation and the upload of registration entries. The constructor stores
 * school C001 and a session, then registers candidate 001 with six subjects; each test adds
 * candidate 002 with a chosen number of subjects. Click opens a form by its menu item, presses one
 * button and returns the form. Index numbers are generated before the upload, which is refused
 * while any candidate lacks one. Uploads run inside a StandIn scope and are read back from
 * Uploads.xml.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FENDABEX.CALTANOR.Client;
using Xunit;

public class IndexAndUploadTests : UiTest
{
    public IndexAndUploadTests()
    {
        SystemActivationBll.InsertSchoolInfo(AppPath, "C001", "Unity Senior Secondary School", 1, "CALT-6H2W-2026", 4, 1);
        WCFDB.InsertSession("2026/2027", DateTime.Today.AddDays(-1), DateTime.Today.AddDays(30), DateTime.Today.AddDays(60), "", 8);
        Register("001", "KOFI BOATENG", 6);
    }

    private static void Register(string number, string name, int subjects)
    {
        // The CASS reference is built from the registration number, so 002 gives CASS/002.
        CandidatesInfo c = new CandidatesInfo { SerialNo = number, CandidateName = name, DateOfBirth = "02/05/2008", Sex = 1, CassRef = "CASS/" + number };
        // Takes the first n of the seven codes, so 4 gives ENG, MTH, SCI and SST, and 7 gives all
        // of them.
        Operations.FLTCandidateCA_Insert(c, new[] { "ENG", "MTH", "SCI", "SST", "BUS", "AGR", "ICT" }.Take(subjects).ToList(), new List<CAInfo>(), null);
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
        Register("002", "AMA MENSAH", 7);
        using (Form1 main = new Form1())
        {
            main.Show();
            Form form = Click<IndexNumber>(main, "mnuIndexNumber", "btnGenerate");
            // An index number is the school code followed by the registration number, so C001 +
            // 001 gives C001001. Three spaces and the name follow it.
            Assert.Equal(new[] { "C001001   KOFI BOATENG", "C001002   AMA MENSAH" }, Get<ListBox>(form, "lstCandidates").Items.Cast<string>());
        }
        Assert.Contains("Generate Index Number: 2 index number(s) generated", Messages);
        Assert.Equal(new[] { "C001001", "C001002" }, OperationsDB.FLTCandidate_FetchListByID(0).Select(c => c.CandidateNumber));
        Assert.Empty(OperationsDB.FetchCandidateWithoutIndex().Rows);
        Assert.Equal(3, Common.GetIntegerValue(Operations.FLTCandidate_Count().Tables[0].Rows[0]["TotalCount"]));
    }

    [Fact]
    public void UploadWaitsForIndexNumbersThenSendsBothAndClosesRegistration()
    {
        Register("002", "AMA MENSAH", 7);
        using (new StandIn())
        using (Form1 main = new Form1())
        {
            main.Show();
            Menu(main, "uploadEntriesToolStripMenuItem").PerformClick();
            // Without index numbers the upload form does not open, and the pending note checked
            // below is recorded instead.
            Assert.Empty(main.MdiChildren.OfType<UploadCandidate>());
            Click<IndexNumber>(main, "mnuIndexNumber", "btnGenerate");
            Click<UploadCandidate>(main, "uploadEntriesToolStripMenuItem", "btnUpload");
            // Once entries are uploaded, Fresh Registration no longer opens.
            Menu(main, "freshRegistrationToolStripMenuItem").PerformClick();
            Assert.Empty(main.MdiChildren.OfType<FreshRegistration>());
            string uploads = File.ReadAllText(Path.Combine(StandIn.Folder, "Uploads.xml"));
            Assert.Contains("Number=\"C001001\" Name=\"KOFI BOATENG\"", uploads);
            // The subjects are sent in alphabetical order: ENG, MTH, SCI, SST, BUS, AGR, ICT are
            // sent as AGR, BUS, ENG, ICT, MTH, SCI, SST.
            Assert.Contains("CassRef=\"CASS/002\" Subjects=\"AGR,BUS,ENG,ICT,MTH,SCI,SST\"", uploads);
            // The uploaded entries must carry a non-empty AppSignature.
            Assert.DoesNotContain("AppSignature=\"\"", uploads);
        }
        Assert.Contains("Pending Candidates: NOTE: You have 2 candidates yet to be assigned index number. Please, generate index number and retry again", Messages);
        Assert.Contains("Upload Registration Entries: 2 accepted, 0 refused", Messages);
        Assert.Contains("Error: Registration cannot be done again. You have already uploaded entries and generated index numbers.", Messages);
        Assert.Equal(2, WCFDB.FetchTransferredCandidates().Rows.Count);
    }

    [Fact]
    public void ARefusedCandidateStaysPendingAndIsListedWithTheServiceMessage()
    {
        // Four subjects falls outside the 5 to 8 named in the expected message, so this candidate
        // is refused.
        Register("002", "AMA MENSAH", 4);
        using (new StandIn())
        using (Form1 main = new Form1())
        {
            main.Show();
            Click<IndexNumber>(main, "mnuIndexNumber", "btnGenerate");
            Form form = Click<UploadCandidate>(main, "uploadEntriesToolStripMenuItem", "btnUpload");
            Assert.Equal(new[] { "C001002   AMA MENSAH" }, Get<ListBox>(form, "lstRefused").Items.Cast<string>());
            Assert.Equal("1 accepted, 1 refused: C001002 (4 subjects, not 5 to 8)", Get<Label>(form, "lblMessage").Text);
        }
        // Only the refused candidate is still returned for pushing; the accepted one is not.
        Assert.Equal(new[] { "C001002" }, WCFDB.FetchCandidateForPush().Select(c => c.CandidateNumber));
    }
}
