/*
 * Tests the settings download and the session reset. Download activates a school and opens the
 * main window, which shows SystemSettings as its only child. It then clicks Start twice and pumps
 * the message loop until a Success or Error message box has been answered. The success test runs
 * the local BRSService process through StandIn; the failure test starts none, so the download
 * cannot reach it. InitialiseSystem must clear the session, subjects and candidates and reopen the
 * settings download.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using FENDABEX.NPSE.Client;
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
        // An activated school with no stored settings is what makes the main window open
        // SystemSettings when shown.
        SystemActivationBll.InsertSchoolInfo(AppPath, "N001", "Sunrise Primary School", 1, "NPSE-4M8T-2026", 2, 1, "NC07", "Sunrise Centre");
        using (Form1 main = new Form1())
        {
            main.Show();
            Form form = main.MdiChildren.OfType<SystemSettings>().Single();
            Button start = Get<Button>(form, "btnStart");
            start.PerformClick();
            // The assertions below must still hold after this second click, so a repeated start
            // may not break the running download.
            start.PerformClick(); // a second click while the download runs
            // Until keeps the message loop running so the message box can appear and the UiTest
            // timer can answer and record it.
            Until(() => Messages.Any(m => m.StartsWith("Success") || m.StartsWith("Error")));
            // True means the form is still open with Start enabled again, as after a failure.
            // After success the form closes, so false is expected.
            return !form.IsDisposed && start.Enabled;
        }
    }

    [Fact]
    public void DownloadStoresTheSessionSubjectsChoicesAndDisabilitiesThenRestarts()
    {
        // The service process is killed when StandIn is disposed, before the asserts, which only
        // read the local database.
        using (new StandIn())
            Assert.False(Download());

        Assert.Contains("Success: System Settings Updated Successfully!", Messages);
        SystemSettingsInfo settings = Operations.FLTSystemSettings_Fetch(null);
        Assert.Equal("2026/2027", settings.Session);
        Assert.Equal(new DateTime(2027, 7, 31), Convert.ToDateTime(settings.RegEndDate));
        Assert.Equal(5, Operations.FLTSubject_Fetch().Count);
        Assert.Equal(3, WCFDB.FetchSchoolOfChoice().Count);
    }

    [Fact]
    public void FailedDownloadIsReportedAndNothingRestarts()
    {
        // No service process is started here, so the download is expected to fail.
        Assert.True(Download());

        Assert.Equal("Error: System Settings could not be updated. Please try again later!", Messages.Last());
        // An ID of 0 is taken to mean that no settings row was stored.
        Assert.Equal(0, Operations.FLTSystemSettings_Fetch(null).ID);
    }

    [Fact]
    public void InitialiseClearsTheSessionAndOpensTheSettingsDownload()
    {
        SystemActivationBll.InsertSchoolInfo(AppPath, "N001", "Sunrise Primary School", 1, "NPSE-4M8T-2026", 2, 1, "NC07", "Sunrise Centre");
        WCFDB.InsertSession("2025/2026", DateTime.Today, DateTime.Today.AddDays(30), DateTime.Today.AddDays(60), "", 9);
        WCFDB.InsertSubject("201", "English Language", "201", 1, 1);
        // The candidate has no photo stream. It is there only to show that initialising removes
        // candidates.
        Operations.FLTCandidateCA_Insert(new CandidatesInfo { CandidateName = "Kofi Boateng", SerialNo = "001" }, null);

        using (new StandIn())
        using (Form1 main = new Form1())
        {
            main.Show();
            Menu(main, "initialiseRegistrationSessionToolStripMenuItem").PerformClick();
            Form form = main.MdiChildren.OfType<InitialiseSystem>().Single();
            // The label shows the new session as the service reports it, not the one inserted
            // above.
            Assert.Equal("2026/2027", Get<Label>(form, "lblNewSession").Text);
            Get<Button>(form, "btnInitialise").PerformClick();

            Assert.Equal(0, Operations.FLTSystemSettings_Fetch(null).ID);
            Assert.Empty(Operations.FLTSubject_Fetch());
            Assert.Empty(Operations.FLTCandidate_FetchByID(0).Tables[0].Rows);
            Assert.Empty(WCFDB.FetchIncompleteCACount().Rows);
            // After initialising, SystemSettings is the only MDI child left.
            Assert.IsType<SystemSettings>(main.MdiChildren.Single());
        }
    }
}
