using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using FENDABEX.BECE.Client;
using FENDABEX.BECE.Client.ProxyClient;
using NPOI.HSSF.UserModel;
using Xunit;

public class ContinuousAssessmentTests : UiTest
{
    private static readonly string[] Subjects = { "101", "102", "103", "104", "105", "106", "107", "108" };

    /// <summary>Candidates 001 and 002 with eight subjects, and CA rows without a score in 101 and 102.</summary>
    public ContinuousAssessmentTests()
    {
        SystemActivationBll.InsertSchoolInfo(AppPath, "B001", "Hillside Junior High School", 1, "BECE-7Q4K-2026", 3, 1);
        WCFDB.InsertSession("2026/2027", DateTime.Today.AddDays(-1), DateTime.Today.AddDays(30), DateTime.Today.AddDays(60), "", 9);
        foreach (string code in Subjects)
            WCFDB.InsertSubject(code, "Subject " + code, "S" + code, 1, 1);
        foreach (string number in new[] { "001", "002" })
            Operations.FLTCandidateCA_Insert(new CandidatesInfo { CandidateName = "Candidate " + number, SerialNo = number, DateOfBirth = "02/05/2011", Sex = 1 }, Subjects.ToList(),
                new[] { "101", "102" }.Select(s => new CAInfo { SubjectCode = s, ScoreYear1 = "", Status = 2 }).ToList(), null);
    }

    /// <summary>
    /// The cell is made current before BeginEdit so that EditingControl exists, and EndEdit commits
    /// the text, which is when the form checks it; a refused value adds one recorded error message.
    /// </summary>
    private static void Enter(DataGridView grid, int row, string value)
    {
        grid.CurrentCell = grid["ScoreYear1", row];
        grid.BeginEdit(true);
        grid.EditingControl.Text = value;
        grid.EndEdit();
    }

    /// <summary>
    /// Gives one "score/status" string per CA row of the subject, in fetch order, e.g. "85/0" for a
    /// captured 85 or "/2" for a row with no score.
    /// </summary>
    private static string[] Scores(string subject)
    {
        return WCFDB.FetchCandidateCABySubjectCode(subject).Rows.Cast<DataRow>().Select(r => r["ScoreYear1"] + "/" + r["Status"]).ToArray();
    }

    /// <summary>
    /// Writes a score with status 0 straight to the database, bypassing the forms, for the given
    /// row of the subject.
    /// </summary>
    private static void Score(string subject, int row, string score)
    {
        WCFDB.UpdateCandidateCA((int)WCFDB.FetchCandidateCABySubjectCode(subject).Rows[row]["ID"], score, 0);
    }

    /// <summary>
    /// Single throws unless exactly one MDI child is open after the click.
    /// </summary>
    private static Form Open(Form1 main, string item)
    {
        Menu(main, item).PerformClick();
        return main.MdiChildren.Single();
    }

    private static string Counts(DataGridView counts)
    {
        // Reads each count row as "subject count", skipping the grid's new-row placeholder, e.g.
        // "101 2, 102 1".
        return string.Join(", ", counts.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => r.Cells[0].Value + " " + r.Cells[2].Value));
    }

    /// <summary>A click on a subject code in Incomplete CA's counts.</summary>
    private static DataGridView DrillDown(Form form, int row)
    {
        // OnCellClick is protected, so reflection raises a click on column 0 of the chosen count
        // row; the tests then edit the grid that is returned.
        typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Get<DataGridView>(form, "dtGridCount"), new object[] { new DataGridViewCellEventArgs(0, row) });
        return Get<DataGridView>(form, "dataGridView1");
    }

    [Fact]
    public void ScoresAreCapturedForASubjectAndReadBack()
    {
        using (Form1 main = new Form1())
        {
            main.Show();
            Form form = Open(main, "candidateContinuousAssessmentToolStripMenuItem");
            Get<ComboBox>(form, "cboSubject").SelectedValue = "102";
            Enter(Get<DataGridView>(form, "dgvCA"), 0, "85");
            // A score of 0 is accepted and stored as "0/0".
            Enter(Get<DataGridView>(form, "dgvCA"), 1, "0");
            Get<Button>(form, "btnSave").PerformClick();
        }
        Assert.Equal(new[] { "85/0", "0/0" }, Scores("102"));
        Assert.Equal(new[] { "/2", "/2" }, Scores("101"));
    }

    [Fact]
    public void OnlyWholeNumbersFrom0To100AreTakenAndAnEmptiedScoreIsIncompleteAgain()
    {
        // Candidate 002's 101 row gets a score first, so the test can see that emptying it in the
        // form sets Status 2 again.
        Score("101", 1, "50");
        using (Form1 main = new Form1())
        {
            main.Show();
            Form form = Open(main, "candidateContinuousAssessmentToolStripMenuItem");
            // Each of these values is refused with one error: 101 and -1 lie outside the range,
            // and 85.5 and abc are not whole numbers.
            foreach (string wrong in new[] { "101", "-1", "85.5", "abc" })
                Enter(Get<DataGridView>(form, "dgvCA"), 0, wrong);
            Enter(Get<DataGridView>(form, "dgvCA"), 1, "");
            Get<Button>(form, "btnSave").PerformClick();

            form = Open(main, "incompleteCAMarksToolStripMenuItem");
            // A fifth refused value, entered through the drill-down on count row 0 (101).
            Enter(DrillDown(form, 0), 0, "85.5");
            Get<Button>(form, "btnUpdate").PerformClick();
        }
        Assert.Equal(5, Messages.Count(m => m == "Error!: Please, specify a valid integer between 1 and 100!"));
        Assert.Equal(new[] { "/2", "/2" }, Scores("101"));
    }

    [Fact]
    public void IncompleteCACountsWhatIsLeftCapturesItAndExportsIt()
    {
        // With 001's 102 scored, 101 is missing for both candidates and 102 only for 002, which
        // gives the counts "101 2, 102 1".
        Score("102", 0, "70");
        string file = Path.Combine(Path.GetTempPath(), "IncompleteCACount.xls");
        File.Delete(file);
        using (Form1 main = new Form1())
        {
            main.Show();
            Form form = Open(main, "incompleteCAMarksToolStripMenuItem");
            DataGridView counts = Get<DataGridView>(form, "dtGridCount");
            Assert.Equal("101 2, 102 1", Counts(counts));
            // The path is queued before the click so the export writes there; the delete above
            // makes the read below see only this export.
            Answers.Enqueue(file);
            Get<Button>(form, "btnExport").PerformClick();
            using (FileStream stream = File.OpenRead(file))
                Assert.Equal("1", new HSSFWorkbook(stream).GetSheetAt(0).GetRow(2).GetCell(2).StringCellValue);

            // Count row 1 is 102, whose drill-down lists only 002's empty row, so scoring that row
            // removes 102 from the counts.
            Enter(DrillDown(form, 1), 0, "64");
            Get<Button>(form, "btnUpdate").PerformClick();
            Assert.Equal("101 2", Counts(counts));
        }
        Assert.Equal(new[] { "70/0", "64/0" }, Scores("102"));
    }

    [Fact]
    public void UploadWaitsForAllScoresThenSendsThemAndMarksThemUploadedOrRefused()
    {
        using (new StandIn())
        using (Form1 main = new Form1())
        {
            main.Show();
            // While scores are still missing, the upload menu opens no form.
            Menu(main, "uploadToolStripMenuItem").PerformClick();
            Assert.Empty(main.MdiChildren);

            // Only 001's entry is uploaded beforehand, so the service will refuse 002's scores.
            using (FENDABEXServiceClient proxy = new FENDABEXServiceClient())
                proxy.UploadCandidates("BECE-7Q4K-2026", new CandidateUpload { Candidates = new[] { new CandidateEntry { CandidateNumber = "001", CandidateName = "CANDIDATE 001", Session = "2026/2027", Subjects = Subjects } } }, "BECE");
            // For i = 0 to 3, with row i % 2, this gives 101 the scores 60 and 61 and 102 the
            // scores 62 and 63.
            for (int i = 0; i < 4; i++)
                Score(i < 2 ? "101" : "102", i % 2, (60 + i).ToString());
            Get<Button>(Open(main, "uploadToolStripMenuItem"), "btnUpload").PerformClick();

            XElement held = XDocument.Load(Path.Combine(StandIn.Folder, "Uploads.xml")).Root.Element("Candidate");
            Assert.Equal("101=60 102=62", string.Join(" ", held.Elements("Score").Select(s => s.Attribute("Subject").Value + "=" + s.Attribute("Value").Value)));
            // 001's accepted row reads Status 1, and 002's refused row reads Status 3.
            Assert.Equal(new[] { "60/1", "61/3" }, Scores("101"));
            Assert.Contains("002 (not an uploaded candidate)", Messages.Last());

            // Once 002's entry is uploaded too, its refused scores are offered and sent again.
            Get<Button>(Open(main, "mnuIndexNumber"), "btnGenerate").PerformClick();
            Get<Button>(Open(main, "uploadEntriesToolStripMenuItem"), "btnUpload").PerformClick();
            Form upload = Open(main, "uploadToolStripMenuItem");
            // Only 002's two refused scores are left to send.
            Assert.Equal("2 CA scores to upload", Get<Label>(upload, "lblResult").Text);
            Get<Button>(upload, "btnUpload").PerformClick();
            Assert.Equal("Upload Continuous Assessment: 1 accepted, 0 refused", Messages.Last());
            Assert.Equal(new[] { "60/1", "61/1" }, Scores("101"));
            Assert.Empty(WCFDB.FetchPendingCA());
        }
    }
}
