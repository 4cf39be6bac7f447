/*
 * Checks which form and menu state the main window starts with. An empty database opens
 * SystemActivation with activation enabled and registration disabled. An activated school without
 * settings shows the school name in the title, opens SystemSettings and disables activation again.
 * The Admin menu is visible in both cases.
 */
using System.Linq;
using FENDABEX.NPSE.Client;
using Xunit;

public class StartTests : UiTest
{
    [Fact]
    public void NewDatabaseOpensSystemActivationWithTheAdminMenu()
    {
        using (Form1 main = new Form1())
        {
            main.Show();

            Assert.IsType<SystemActivation>(main.MdiChildren.Single());
            Assert.True(Menu(main, "adminToolStripMenuItem").Visible);
            Assert.True(Menu(main, "systemActiviationToolStripMenuItem").Enabled);
            Assert.False(Menu(main, "freshRegistrationToolStripMenuItem").Enabled);
        }
    }

    [Fact]
    public void ActivatedSchoolWithoutSettingsOpensSystemSettingsWithTheAdminMenu()
    {
        // The school is stored with an empty backup path, without running the activation form.
        SystemActivationBll.InsertSchoolInfo("", "N001", "Hill School", 1, "T1", 2, 1, "C01", "Hill Centre");

        using (Form1 main = new Form1())
        {
            main.Show();

            // The title is built from the stored school name.
            Assert.Equal("NPSE Batch Registration System: Hill School", main.Text);
            Assert.Equal("Hill Centre", Operations.SchoolInfo().ExamCentreName);
            Assert.IsType<SystemSettings>(main.MdiChildren.Single());
            Assert.True(Menu(main, "adminToolStripMenuItem").Visible);
            Assert.False(Menu(main, "systemActiviationToolStripMenuItem").Enabled);
        }
    }
}
