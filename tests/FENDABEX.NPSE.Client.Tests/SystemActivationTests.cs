/*
 * Drives the SystemActivation form that a new database opens. Activate fills in the school code,
 * token and backup path and presses Activate. A valid activation against the local service stores
 * the school, retitles the window and replaces the form with SystemSettings. A wrong token or an
 * empty code stores nothing and shows a message box.
 */
using System.Linq;
using System.Windows.Forms;
using FENDABEX.NPSE.Client;
using Xunit;

public class SystemActivationTests : UiTest
{
    private void Activate(Form1 main, string code, string token)
    {
        Form form = main.MdiChildren.OfType<SystemActivation>().Single();
        Get<TextBox>(form, "txtSchoolCode").Text = code;
        Get<TextBox>(form, "txtToken").Text = token;
        // AppPath is used as the backup path so the stored BackupPath can be compared with it
        // afterwards.
        Get<TextBox>(form, "txtBackupPath").Text = AppPath;
        Get<Button>(form, "btnActivate").PerformClick();
    }

    [Fact]
    public void ActivationStoresTheSchoolAndOpensTheSettingsDownload()
    {
        using (new StandIn())
        using (Form1 main = new Form1())
        {
            main.Show();
            Activate(main, "N001", "NPSE-4M8T-2026");

            SchoolInfo school = Operations.SchoolInfo();
            Assert.Equal("Sunrise Primary School", school.SchoolName);
            Assert.Equal("NC07", school.ExamCentreCode);
            Assert.Equal(AppPath, school.BackupPath);
            Assert.Equal("NPSE Batch Registration System: Sunrise Primary School", main.Text);
            Assert.IsType<SystemSettings>(main.MdiChildren.Single());
            Assert.False(Menu(main, "systemActiviationToolStripMenuItem").Enabled);
        }
    }

    [Fact]
    public void WrongTokenShowsTheServiceMessageAndStoresNothing()
    {
        using (new StandIn())
        using (Form1 main = new Form1())
        {
            main.Show();
            // The first attempt reaches the service and gets a refusal; the second leaves the code
            // empty and gets the form's own error.
            Activate(main, "N001", "WRONG");
            Activate(main, "", "NPSE-4M8T-2026");

            Assert.Equal(0, Operations.SchoolInfo().ID);
            // Messages keep their order, so index 0 is the refused token and index 1 is the
            // empty-code error.
            Assert.Equal("System Activation: Invalid security token for school N001", Messages[0]);
            Assert.StartsWith("Error: Please enter", Messages[1]);
        }
    }
}
