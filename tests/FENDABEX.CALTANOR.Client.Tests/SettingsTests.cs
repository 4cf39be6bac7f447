/*
 * Tests the system settings download and the initialisation of a new session. Download builds the
 * main form for an activated school, and the SystemSettings form is then found as the only MDI
 * child without any menu click. Inside a StandIn scope the download succeeds and Download returns
 * false. Without a StandIn scope the error is recorded and nothing is stored. Initialisation
 * clears the session, subjects and pending entries and leaves only the settings download form
 * open.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using FENDABEX.CALTANOR.Client;
using Xunit;

public class SettingsTests : UiTest
{
    /// <summary>
    /// Runs Update System Settings as LunchApp opens it for an activated school without settings,
    /// clicking its button twice, until it reports the end; returns whether the form is still open
    /// with its button on again. (After success it closes and restarts the application, which a
    /// test host refuses.)
    /// </summary>
    private bool Download()
    {
        SystemActivationBll.InsertSchoolInfo(AppPath, "C001", "Unity Senior Secondary School", 1, "CALT-6H2W-2026", 4, 1);
        using (Form1 main = new Form1())
        {
            main.Show();
            Form form = main.MdiChildren.OfType<SystemSettings>().Single();
            Button start = Get<Button>(form, "btnStart");
            start.PerformClick();
            start.PerformClick(); // a second click while the download runs
            // The download keeps running after the clicks, so the test waits for a Success or
            // Error message before it looks at the form.
            Until(() => Messages.Any(m => m.StartsWith("Success") || m.StartsWith("Error")));
            return !form.IsDisposed && start.Enabled;
        }
    }

    [Fact]
    public void DownloadStoresTheSessionSubjectsChoicesAndDisabilitiesThenRestarts()
    {
        using (new StandIn())
            Assert.False(Download());

        Assert.Contains("Success: System Settings Updated Successfully!", Messages);
        SystemSettingsInfo settings = Operations.FLTSystemSettings_Fetch(null);
        // The session name, end date, 7 subjects, 3 pending master entries and 3 disabilities
        // checked here are all stored by the download.
        Assert.Equal("2026/2027", settings.Session);
        Assert.Equal(new DateTime(2027, 7, 31), Convert.ToDateTime(settings.RegEndDate));
        Assert.Equal(7, WCFDB.FetchSubjects().Rows.Count);
        Assert.Equal(3, OperationsDB.FetchPendingMaster().Count);
        Assert.Equal(3, WCFDB.FetchDisabilities().Count);
    }

    [Fact]
    public void FailedDownloadIsReportedAndNothingRestarts()
    {
        Assert.True(Download());

        Assert.Equal("Error: System Settings could not be updated. Please try again later!", Messages.Last());
        // An ID of 0 here shows the failed download stored no settings row.
        Assert.Equal(0, Operations.FLTSystemSettings_Fetch(null).ID);
    }

    [Fact]
    public void InitialiseClearsTheSessionAndOpensTheSettingsDownload()
    {
        SystemActivationBll.InsertSchoolInfo(AppPath, "C001", "Unity Senior Secondary School", 1, "CALT-6H2W-2026", 4, 1);
        WCFDB.InsertSession("2025/2026", DateTime.Today, DateTime.Today.AddDays(30), DateTime.Today.AddDays(60), "", 9);
        WCFDB.InsertSubject("ENG", "English Language", "ENG", 1, 1);
        // A pending master entry is stored so the test can see initialisation clear it.
        WCFDB.FLTCandidateMaster_Insert(new FENDABEX.CALTANOR.Client.ProxyClient.CALTANOR_Applicant { FullName = "KWAME OWUSU", DOB = "02/11/2008", Gender = "M", SerialNo = "002" }, null);

        using (new StandIn())
        using (Form1 main = new Form1())
        {
            main.Show();
            Menu(main, "initialiseRegistrationSessionToolStripMenuItem").PerformClick();
            Form form = main.MdiChildren.OfType<InitialiseSystem>().Single();
            // The form shows the next session before anything is cleared.
            Assert.Equal("2026/2027", Get<Label>(form, "lblNewSession").Text);
            Get<Button>(form, "btnInitialise").PerformClick();

            // After Initialise the settings, subjects and pending master entries are gone, and the
            // settings download form is the only child left.
            Assert.Equal(0, Operations.FLTSystemSettings_Fetch(null).ID);
            Assert.Empty(WCFDB.FetchSubjects().Rows);
            Assert.Empty(OperationsDB.FetchPendingMaster());
            Assert.IsType<SystemSettings>(main.MdiChildren.Single());
        }
    }
}
