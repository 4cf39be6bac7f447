/*
 * Checks the CALTANOR reports: the gender and subject analysis grids with their Excel exports, and
 * the entry sheet, photo album and admission notices written as HTML files. The constructor stores
 * a school, a session, the subjects ENG and MTH with one MTH paper, then registers KWAME and ADJOA
 * with a photo each. Export queues a file name in Answers, clicks an export button and reads the
 * workbook back with NPOI. Generate clicks btnGenerate and reads the file whose path the form
 * shows in lblStatus.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using FENDABEX.CALTANOR.Client;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Xunit;

public class ReportTests : UiTest
{
    /// <summary>
    /// Each test instance gets a new random folder for the .xls files its exports write.
    /// </summary>
    private readonly string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;

    /// <summary>A male with a disability and two subjects and a female with one, each with a photo.</summary>
    public ReportTests()
    {
        SystemActivationBll.InsertSchoolInfo(AppPath, "C001", "Unity Senior Secondary School", 1, "CALT-6H2W-2026", 4, 1);
        WCFDB.InsertSession("2026/2027", DateTime.Today.AddDays(-1), DateTime.Today.AddDays(30), DateTime.Today.AddDays(60), "", 3);
        WCFDB.InsertSubject("ENG", "English Language", "ENG", 1, 1);
        WCFDB.InsertSubject("MTH", "Mathematics", "MTH", 1, 1);
        WCFDB.InsertSubjectPaper("MTH", "MTH1", "Mathematics Paper 1", "1");
        Register("KWAME OWUSU", 1, 3, "001", "ENG", "MTH");
        Register("ADJOA MENSAH", 2, 0, "002", "ENG");
    }

    public override void Dispose()
    {
        // Base cleanup runs before the export folder is deleted with its contents.
        base.Dispose();
        Directory.Delete(folder, true);
    }

    private static void Register(string name, int sex, int disability, string number, params string[] subjects)
    {
        MemoryStream image = new MemoryStream();
        new Bitmap(40, 40).Save(image, ImageFormat.Png);
        image.Position = 0;
        CandidatesInfo c = new CandidatesInfo { SchoolID = 1, CandidateName = name, Sex = sex, Disability = disability, DateOfBirth = "02/05/2008", NumberOfAttempt = 1, SerialNo = number };
        // Each subject gets a CA entry with Status 2, and the insert must return a positive value.
        Assert.True(Operations.FLTCandidateCA_Insert(c, subjects.ToList(), subjects.Select(s => new CAInfo { SubjectCode = s, Status = 2 }).ToList(), image) > 0);
    }

    private static T Open<T>(Form1 main, string item) where T : Form
    {
        main.Show();
        Menu(main, item).PerformClick();
        return main.MdiChildren.OfType<T>().Single();
    }

    private static string[] Rows(DataGridView grid)
    {
        // Joins each row's cell values with spaces, so "Male" and 1 become "Male 1" and rows
        // compare as plain strings.
        return grid.Rows.Cast<DataGridViewRow>().Select(r => string.Join(" ", r.Cells.Cast<DataGridViewCell>().Select(c => c.Value))).ToArray();
    }

    /// <summary>Raises the grid's cell click event (CellClick or CellDoubleClick) on a row, as a click does.</summary>
    private static void Click(DataGridView grid, int row, string handler)
    {
        grid.CurrentCell = grid.Rows[row].Cells[0];
        // A grid has no public way to raise its cell events, so the protected handler is called by
        // reflection. CurrentCell is set first so the row is current, as after a real click.
        typeof(DataGridView).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { new DataGridViewCellEventArgs(0, row) });
    }

    /// <summary>Exports through the button into a new workbook and returns its data rows.</summary>
    private string[] Export(Form form, string button)
    {
        // The file is named after the button, so the two exports in one test write separate files.
        string file = Path.Combine(folder, button + ".xls");
        Answers.Enqueue(file);
        Get<Button>(form, button).PerformClick();
        using (FileStream s = File.OpenRead(file))
        {
            ISheet sheet = new HSSFWorkbook(s).GetSheetAt(0);
            // Row 0 is skipped as the header, and rows 1 to LastRowNum are read with every cell
            // taken as a string; two data rows give LastRowNum 2 and read rows 1 and 2.
            return Enumerable.Range(1, sheet.LastRowNum).Select(i => string.Join(" ", sheet.GetRow(i).Cells.Select(c => c.StringCellValue))).ToArray();
        }
    }

    private string Generate(string item)
    {
        using (Form1 main = new Form1())
        {
            // Open<Form> takes the single MDI child, whatever its type.
            Form form = Open<Form>(main, item);
            Get<Button>(form, "btnGenerate").PerformClick();
            // The progress bar must stand at 2, the number of registered candidates.
            Assert.Equal(2, Get<ProgressBar>(form, "progressBar1").Value);
            // The status label holds the path of the generated file, which is read as HTML.
            return File.ReadAllText(Get<Label>(form, "lblStatus").Text);
        }
    }

    [Fact]
    public void GenderAnalysisCountsTheDisabledMaleAsMaleListsAndExportsEachSex()
    {
        using (Form1 main = new Form1())
        {
            GenderAnalysis form = Open<GenderAnalysis>(main, "genderAnalysisToolStripMenuItem");
            DataGridView counts = Get<DataGridView>(form, "grvGender");
            // KWAME's disability does not move him out of the Male count.
            Assert.Equal(new[] { "Male 1", "Female 1" }, Rows(counts));
            Assert.Equal(Rows(counts), Export(form, "btnExport"));

            // Double-clicking a count row lists that sex's candidates; the last column is the
            // stored sex, 1 or 2.
            Click(counts, 0, "OnCellDoubleClick");
            DataGridView candidates = Get<DataGridView>(form, "grvCandidate");
            Assert.Equal(new[] { "001 KWAME OWUSU 02/05/2008 1" }, Rows(candidates));
            Assert.Equal(Rows(candidates), Export(form, "btnExportCand"));
            Click(counts, 1, "OnCellDoubleClick");
            Assert.Equal(new[] { "002 ADJOA MENSAH 02/05/2008 2" }, Rows(candidates));
        }
    }

    [Fact]
    public void SubjectAnalysisCountsEachSubjectListsAndExportsItsCandidates()
    {
        using (Form1 main = new Form1())
        {
            SubjectAnalysis form = Open<SubjectAnalysis>(main, "subjectAnalysisToolStripMenuItem");
            DataGridView counts = Get<DataGridView>(form, "grvSubject");
            Assert.Equal(new[] { "ENG English Language 2", "MTH Mathematics 1" }, Rows(counts));
            Assert.Equal(Rows(counts), Export(form, "btnExport"));

            // The subject grid reacts to a single click; row 0 is ENG, which both candidates take.
            Click(counts, 0, "OnCellClick");
            DataGridView candidates = Get<DataGridView>(form, "grvCandidate");
            Assert.Equal(new[] { "001 KWAME OWUSU 02/05/2008", "002 ADJOA MENSAH 02/05/2008" }, Rows(candidates));
            Assert.Equal(Rows(candidates), Export(form, "btnExportCand"));
        }
    }

    [Fact]
    public void EntrySheetListsEachCandidateWithSexAndSubjects()
    {
        string html = Generate("confirmationEntrySheetToolStripMenuItem");
        Assert.Contains("C001 - Unity Senior Secondary School", html);
        // Subjects appear by their full names joined with " | ", and the sex appears as Male or
        // Female.
        Assert.Matches(@"001 </td>\s*<td> KWAME OWUSU </td>\s*<td> 02/05/2008 </td>\s*<td> Male </td>\s*<td>English Language \| Mathematics </td>", html);
        Assert.Matches(@"002 </td>\s*<td> ADJOA MENSAH </td>\s*<td> 02/05/2008 </td>\s*<td> Female </td>\s*<td>English Language </td>", html);
    }

    [Fact]
    public void PhotoAlbumShowsEachCandidatesPhotoAndNumber()
    {
        string html = Generate("generatePhotoAlbumToolStripMenuItem");
        foreach (CandidatesInfo c in OperationsDB.FLTCandidate_FetchListByID(0))
        {
            // Each candidate's photo path and "number-name" caption must appear together, and the
            // photo file must exist under AppPath.
            Assert.Matches("'../CandidatePhoto/" + c.Passport + "'[^<]*<br />\\s*<span[^>]*>" + c.CandidateNumber + "-" + c.CandidateName + "<", html);
            Assert.True(File.Exists(Path.Combine(AppPath, "CandidatePhoto", c.Passport)));
        }
    }

    [Fact]
    public void AdmissionNoticesGiveEachCandidateTheRightSexPapersAndPhoto()
    {
        // Splitting on the page-break style gives one notice per candidate, with KWAME first.
        string[] notices = Generate("generateAdmissionNoticeToolStripMenuItem").Split(new[] { "page-break-after" }, StringSplitOptions.None);
        List<CandidatesInfo> cands = OperationsDB.FLTCandidate_FetchListByID(0);
        Assert.Contains("<td>KWAME OWUSU</td>", notices[0]);
        Assert.Contains("<td>MALE</td>", notices[0]);
        // MTH1 appears because KWAME takes MTH, the only subject with a paper.
        Assert.Contains("<td>MTH1</td><td>Mathematics Paper 1</td>", notices[0]);
        Assert.Contains("../CandidatePhoto/" + cands[0].Passport, notices[0]);
        Assert.Contains("<td>ADJOA MENSAH</td>", notices[1]);
        Assert.Contains("<td>FEMALE</td>", notices[1]);
        // ADJOA takes only ENG, which has no paper, so MTH1 must not appear on her notice.
        Assert.DoesNotContain("MTH1", notices[1]);
        Assert.Contains("../CandidatePhoto/" + cands[1].Passport, notices[1]);
    }
}
