/*
 * Builds one school with a session, two subjects, three choice schools and two registered
 * candidates, then drives the main window's report menu items and checks what each report form
 * shows, exports or writes. Grid contents are compared as strings, with each row's cells joined by
 * spaces. Exports go through the save dialog that UiTest answers, and each workbook is read back
 * with NPOI so it can be matched against its grid. HTML reports are read from the file whose path
 * the form puts in its status label. Each instance owns a temporary folder for its workbooks,
 * which Dispose removes after the base class has closed the forms.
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
using FENDABEX.NPSE.Client;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Xunit;

public class ReportTests : UiTest
{
    /// <summary>
    /// Each test instance gets its own randomly named folder under the temp path, so export files
    /// from different tests never share a name.
    /// </summary>
    private readonly string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;

    /// <summary>A blind male (category 3) and a female, each with the two subjects, a photo and three choices.</summary>
    public ReportTests()
    {
        // The constructor registers categories 3 and 2. The category test shows that odd ids are
        // male and even ids are female, so GenderAnalysis should count one of each.
        SystemActivationBll.InsertSchoolInfo(AppPath, "N001", "Sunrise Primary School", 1, "NPSE-4M8T-2026", 2, 1, "NC07", "Sunrise Centre");
        WCFDB.InsertSession("2026/2027", DateTime.Today.AddDays(-1), DateTime.Today.AddDays(30), DateTime.Today.AddDays(60), "", 5);
        WCFDB.InsertSubject("201", "English Language", "ENG", 1, 1);
        WCFDB.InsertSubject("202", "Mathematics", "MTH", 1, 1);
        // Each choice school is named "School " plus its code, which the admission-notice test
        // rebuilds as code + "-School " + code.
        foreach (string code in new[] { "J201", "J202", "J203" })
            WCFDB.InserSchoolChoice(code, "School " + code, 1, 1);
        // The two candidates list their choices in different orders, and the entry sheet must
        // print them in that registration order, e.g. J203,J201,J202 for the first.
        Register("KOFI BOATENG", 3, "001", new[] { "J203", "J201", "J202" });
        Register("AMA MENSAH", 2, "002", new[] { "J202", "J203", "J201" });
    }

    public override void Dispose()
    {
        // The base class disposes every open form and the dialog timer first; only then is the
        // folder deleted together with every workbook in it.
        base.Dispose();
        Directory.Delete(folder, true);
    }

    private static void Register(string name, int sex, string number, string[] choices)
    {
        // A blank 40x40 PNG serves as the photo.
        MemoryStream image = new MemoryStream();
        new Bitmap(40, 40).Save(image, ImageFormat.Png);
        // Save leaves the stream at its end, so the position is rewound so the insert reads the
        // image from the start.
        image.Position = 0;
        CandidatesInfo c = new CandidatesInfo { SchoolID = 1, CandidateName = name, Sex = sex, DateOfBirth = "02/05/2011", NumberOfAttempt = 1, SerialNo = number, SchoolOfChoice = choices[0], SchoolOfChoice2 = choices[1], SchoolOfChoice3 = choices[2] };
        // A result above zero is taken as a successful insert.
        Assert.True(Operations.FLTCandidateCA_Insert(c, image) > 0);
    }

    private static T Open<T>(Form1 main, string item) where T : Form
    {
        // The main window must be shown before the menu click can open an MDI child. Single then
        // fails if the item opened no form of type T, or more than one.
        main.Show();
        Menu(main, item).PerformClick();
        return main.MdiChildren.OfType<T>().Single();
    }

    private static string[] Rows(DataGridView grid)
    {
        // For example, cells "Male" and 1 become "Male 1"; a null cell value joins as an empty
        // string.
        return grid.Rows.Cast<DataGridViewRow>().Select(r => string.Join(" ", r.Cells.Cast<DataGridViewCell>().Select(c => c.Value))).ToArray();
    }

    /// <summary>Raises the grid's cell click event (CellClick or CellDoubleClick) on a row, as a click does.</summary>
    private static void Click(DataGridView grid, int row, string handler)
    {
        // Setting CurrentCell first lets the handler see the clicked row as the current one. The
        // protected OnCellClick or OnCellDoubleClick is then called through reflection, always for
        // column 0.
        grid.CurrentCell = grid.Rows[row].Cells[0];
        typeof(DataGridView).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { new DataGridViewCellEventArgs(0, row) });
    }

    /// <summary>Exports through the button into a new workbook and returns its data rows.</summary>
    private string[] Export(Form form, string button)
    {
        string file = Path.Combine(folder, button + ".xls");
        // The path is queued as the answer to the save dialog the button opens, and UiTest's timer
        // types it in and presses Save.
        Answers.Enqueue(file);
        Get<Button>(form, button).PerformClick();
        // The file is read right after PerformClick, so the export has to finish before the click
        // returns.
        using (FileStream s = File.OpenRead(file))
        {
            ISheet sheet = new HSSFWorkbook(s).GetSheetAt(0);
            // Row 0 is skipped as the header. LastRowNum is the zero-based index of the last row,
            // so a header plus two rows gives 2, and Range(1, 2) reads rows 1 and 2. Every cell is
            // read as a string.
            return Enumerable.Range(1, sheet.LastRowNum).Select(i => string.Join(" ", sheet.GetRow(i).Cells.Select(c => c.StringCellValue))).ToArray();
        }
    }

    private string Generate(string item)
    {
        using (Form1 main = new Form1())
        {
            Form form = Open<Form>(main, item);
            Get<Button>(form, "btnGenerate").PerformClick();
            // A value of 2 matches the two candidates registered in the constructor.
            Assert.Equal(2, Get<ProgressBar>(form, "progressBar1").Value);
            // The status label holds the path of the generated HTML file, which is read whole.
            return File.ReadAllText(Get<Label>(form, "lblStatus").Text);
        }
    }

    [Fact]
    public void GenderAnalysisCountsTheBlindMaleAsMaleListsAndExportsEachSex()
    {
        using (Form1 main = new Form1())
        {
            GenderAnalysis form = Open<GenderAnalysis>(main, "genderAnalysisToolStripMenuItem");
            DataGridView counts = Get<DataGridView>(form, "grvGender");
            Assert.Equal(new[] { "Male 1", "Female 1" }, Rows(counts));
            // The export must hold exactly the grid's rows in the same order.
            Assert.Equal(Rows(counts), Export(form, "btnExport"));

            // Double-clicking the Male row lists only the category-3 candidate; the last field is
            // that category id.
            Click(counts, 0, "OnCellDoubleClick");
            DataGridView candidates = Get<DataGridView>(form, "grvCandidate");
            Assert.Equal(new[] { "001 KOFI BOATENG 02/05/2011 3" }, Rows(candidates));
            Assert.Equal(Rows(candidates), Export(form, "btnExportCand"));
            // Double-clicking the Female row replaces the list in the same grid with the
            // category-2 candidate.
            Click(counts, 1, "OnCellDoubleClick");
            Assert.Equal(new[] { "002 AMA MENSAH 02/05/2011 2" }, Rows(candidates));
        }
    }

    [Fact]
    public void SubjectAnalysisCountsEachSubjectListsAndExportsItsCandidates()
    {
        using (Form1 main = new Form1())
        {
            SubjectAnalysis form = Open<SubjectAnalysis>(main, "subjectAnalysisToolStripMenuItem");
            DataGridView counts = Get<DataGridView>(form, "grvSubject");
            // Each subject counts 2 because both candidates were registered with both subjects.
            Assert.Equal(new[] { "201 English Language 2", "202 Mathematics 2" }, Rows(counts));
            Assert.Equal(Rows(counts), Export(form, "btnExport"));

            // A single click is enough here; row 1 is Mathematics, which both candidates take.
            Click(counts, 1, "OnCellClick");
            DataGridView candidates = Get<DataGridView>(form, "grvCandidate");
            Assert.Equal(new[] { "001 KOFI BOATENG 02/05/2011", "002 AMA MENSAH 02/05/2011" }, Rows(candidates));
            Assert.Equal(Rows(candidates), Export(form, "btnExportCand"));
        }
    }

    [Fact]
    public void EntrySheetListsEachCandidateWithSexCentreAndChoices()
    {
        string html = Generate("confirmationEntrySheetToolStripMenuItem");
        Assert.Contains("N001 - Sunrise Primary School", html);
        // \s* allows any whitespace between cells, but the spaces inside each cell must match
        // exactly. The sex column shows the category name and the centre is shown as code - name.
        Assert.Matches(@"001 </td>\s*<td> KOFI BOATENG </td>\s*<td> 02/05/2011 </td>\s*<td> Blind Male </td>\s*<td>NC07 - Sunrise Centre </td>\s*<td> J203,J201,J202</td>", html);
        Assert.Matches(@"002 </td>\s*<td> AMA MENSAH </td>\s*<td> 02/05/2011 </td>\s*<td> Female </td>\s*<td>NC07 - Sunrise Centre </td>\s*<td> J202,J203,J201</td>", html);
    }

    [Fact]
    public void PhotoAlbumShowsEachCandidatesPhotoAndNumber()
    {
        string html = Generate("generatePhotoAlbumToolStripMenuItem");
        // The test relies on id 0 returning both registered candidates. Passport and
        // CandidateNumber are values the insert assigned, not ones Register set.
        foreach (CandidatesInfo c in Operations.FLTCandidate_FetchListByID(0))
        {
            Assert.Matches("'../CandidatePhoto/" + c.Passport + "'[^<]*<br />\\s*<span[^>]*>" + c.CandidateNumber + "-" + c.CandidateName + "<", html);
            // Besides being referenced by a relative path, each photo must exist as a file under
            // AppPath's CandidatePhoto folder.
            Assert.True(File.Exists(Path.Combine(AppPath, "CandidatePhoto", c.Passport)));
        }
    }

    [Fact]
    public void AdmissionNoticesGiveEachCandidateTheSubjectsSchoolsAndPhoto()
    {
        // Two pieces result only if nothing precedes the first <h2> and each notice opens with
        // one.
        string[] notices = Generate("generateAdmissionNoticeToolStripMenuItem").Split(new[] { "<h2>" }, StringSplitOptions.RemoveEmptyEntries);
        List<CandidatesInfo> cands = Operations.FLTCandidate_FetchListByID(0);
        Assert.Equal(2, notices.Length);
        // The i-th notice is matched with the i-th fetched candidate, so the notices must follow
        // the fetch order.
        for (int i = 0; i < 2; i++)
        {
            Assert.Contains("<td>" + cands[i].CandidateName + "</td>", notices[i]);
            // Both subject names are joined with " | " in one cell.
            Assert.Contains("<td>English Language | Mathematics</td>", notices[i]);
            Assert.Contains("<td>" + cands[i].SchoolOfChoice + "-School " + cands[i].SchoolOfChoice + "</td>", notices[i]);
            Assert.Contains("../CandidatePhoto/" + cands[i].Passport, notices[i]);
        }
    }

    [Fact]
    public void OddCategoriesAreMaleAndEvenOnesFemale()
    {
        // For example, id 3 must give a name ending in "Male", the code "M", and back from that
        // name the id 3.
        for (int id = 1; id <= 8; id++)
        {
            string sex = id % 2 == 1 ? "Male" : "Female";
            Assert.EndsWith(sex, Common.GetGendernameByID(id));
            Assert.Equal(sex.Substring(0, 1), Common.GetGenderCodeByID(id));
            Assert.Equal(id, Common.GetGenderIdByName(Common.GetGendernameByID(id)));
        }
    }
}
