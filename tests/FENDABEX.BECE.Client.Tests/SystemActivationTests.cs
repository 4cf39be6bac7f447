/*
 * Tests activation from the System Activation form that a new database opens with. Activate fills
 * the school code, token and backup path, then clicks Activate. A valid token stores the school,
 * sets the title and opens the settings download. A wrong token or an empty code stores nothing
 * and shows a message.
 */
using System.Linq;
using System.Windows.Forms;
using FENDABEX.BECE.Client;
using Xunit;

public class SystemActivationTests : UiTest
{
    private void Activate(Form1 main, string code, string token)
    {
        Form form = main.MdiChildren.OfType<SystemActivation>().Single();
        Get<TextBox>(form, "txtSchoolCode").Text = code;
        Get<TextBox>(form, "txtToken").Text = token;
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
            Activate(main, "B001", "BECE-7Q4K-2026");

            SchoolInfo school = Operations.SchoolInfo();
            Assert.Equal("Hillside Junior High School", school.SchoolName);
            Assert.Equal(AppPath, school.BackupPath);
            Assert.Equal("BECE Batch Registration System: Hillside Junior High School", main.Text);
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
            Activate(main, "B001", "WRONG");
            // With the code empty, the form refuses before storing anything, which gives the
            // second message.
            Activate(main, "", "BECE-7Q4K-2026");

            // ID 0 means no school is stored.
            Assert.Equal(0, Operations.SchoolInfo().ID);
            Assert.Equal("System Activation: Invalid security token for school B001", Messages[0]);
            Assert.StartsWith("Error: Please enter", Messages[1]);
        }
    }
}
