/*
 * Checks the two applicant download forms reached through the Admin items toolStripMenuItem1, for
 * a whole school, and toolStripMenuItem2, for one candidate. The constructor stores the activated
 * school C001 and a session for every test. Tests that expect applicants run inside a StandIn
 * scope and read stored applicants back with WCFDB.FetchByCASSRef. The empty-field test opens no
 * such scope and expects only validation errors.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using FENDABEX.CALTANOR.Client;
using Xunit;

public class ApplicantDownloadTests : UiTest
{
    public ApplicantDownloadTests()
    {
        SystemActivationBll.InsertSchoolInfo("", "C001", "Unity Senior Secondary School", 1, "CALT-6H2W-2026", 4, 1);
        WCFDB.InsertSession("2026", DateTime.Today, DateTime.Today.AddDays(30), DateTime.Today.AddDays(60), "", 9);
    }

    /// <summary>Opens the form through its Admin menu item and fills its fields, in order.</summary>
    private static Form Open(Form1 main, string item, params string[] fields)
    {
        // PerformClick does nothing on a disabled menu item, so Enabled is asserted first to make
        // that case fail here.
        Assert.True(Menu(main, item).Enabled);
        Menu(main, item).PerformClick();
        // Single() requires exactly one MDI child to be open at this point.
        Form form = main.MdiChildren.Single();
        foreach (string field in fields)
        {
            // "txtEndYear=" splits into a name and an empty value, which is how a field is
            // cleared. A value that contains '=' would be cut at its first '='.
            string[] pair = field.Split('=');
            Get<TextBox>(form, pair[0]).Text = pair[1];
        }
        Get<Button>(form, "btnDownload").PerformClick();
        return form;
    }

    [Fact]
    public void SchoolCandidatesAreStoredAndADownloadAgainUpdatesThem()
    {
        using (new StandIn())
        using (Form1 main = new Form1())
        {
            main.Show();
            Form form = Open(main, "toolStripMenuItem1", "txtCentrePin=50213", "txtStartYear=2023", "txtEndYear=2026");
            // The school code is filled from the stored school info, not typed in.
            Assert.Equal("C001", Get<TextBox>(form, "txtSchoolCode").Text);
            // The IDs are recorded to show that the second download updates these rows instead of
            // adding new ones.
            int[] ids = new[] { "CASS/23/0001", "CASS/23/0002", "CASS/23/0003" }.Select(r => WCFDB.FetchByCASSRef(r).ID).ToArray();

            // No fields are given, so the download runs with the values left in the form by the
            // first call.
            Open(main, "toolStripMenuItem1");

            Assert.Equal(ids, new[] { "CASS/23/0001", "CASS/23/0002", "CASS/23/0003" }.Select(r => WCFDB.FetchByCASSRef(r).ID));
            Assert.Equal("KWAME OWUSU", WCFDB.FetchByCASSRef("CASS/23/0002").fullName);
            Assert.Equal(new[] { "Download School Candidates: 3 candidate(s) downloaded, 3 stored", "Download School Candidates: 3 candidate(s) downloaded, 3 stored" }, Messages);
        }
    }

    [Fact]
    public void CandidateFetchedByCassRefIsShownAndStoredAndAnUnknownOneIsRefused()
    {
        using (new StandIn())
        using (Form1 main = new Form1())
        {
            main.Show();
            Form form = Open(main, "toolStripMenuItem2", "txtCassRef=CASS/23/0003", "txtStartYear=2023", "txtEndYear=2026");

            Assert.Contains("Name: FATIMA BANGURA", Get<TextBox>(form, "txtDetails").Text);
            Assert.Contains("Year 4: ENG,MTH,SCI,SST,AGR / 78,70,64,75,73", Get<TextBox>(form, "txtDetails").Text);
            Assert.Equal("F", WCFDB.FetchByCASSRef("CASS/23/0003").sex);

            // Only the CASS reference changes; the years 2023 and 2026 stay from the first call,
            // as the expected message shows.
            Open(main, "toolStripMenuItem2", "txtCassRef=CASS/23/0009");

            Assert.Null(WCFDB.FetchByCASSRef("CASS/23/0009"));
            // The refused fetch also clears the details shown for the earlier candidate.
            Assert.Equal("", Get<TextBox>(form, "txtDetails").Text);
            Assert.Equal("Download Individual Candidate: No applicant with CASS reference CASS/23/0009 at school C001 for 2023-2026", Messages.Single());
        }
    }

    [Fact]
    public void AnEmptyFieldIsRefusedBeforeAnyCall()
    {
        using (Form1 main = new Form1())
        {
            main.Show();
            Open(main, "toolStripMenuItem1", "txtCentrePin=50213", "txtStartYear=2023", "txtEndYear=");
            Open(main, "toolStripMenuItem2", "txtCassRef=", "txtStartYear=2023", "txtEndYear=2026");

            // Each form reports one missing field and nothing else is recorded, so neither form
            // went past its check.
            Assert.Equal(2, Messages.Count(m => m.StartsWith("Error: Please enter")));
            Assert.Equal(2, Messages.Count);
        }
    }
}
