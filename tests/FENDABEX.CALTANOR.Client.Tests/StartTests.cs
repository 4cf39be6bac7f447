/*
 * Checks which window and menus the main form offers at start-up, depending on the school and
 * session rows in the database. With no school stored, the activation form is the only child and
 * only its menu is on; a school stored with status 0 opens no child and keeps registration off
 * until its row is updated.
 */
using System.Linq;
using FENDABEX.CALTANOR.Client;
using Xunit;

public class StartTests : UiTest
{
    [Fact]
    public void NewDatabaseOpensSystemActivationWithTheSessionMenusOff()
    {
        using (Form1 main = new Form1())
        {
            main.Show();

            Assert.IsType<SystemActivation>(main.MdiChildren.Single());
            Assert.True(Menu(main, "systemActiviationToolStripMenuItem").Enabled);
            Assert.False(Menu(main, "freshRegistrationToolStripMenuItem").Enabled);
            Assert.False(Menu(main, "reportsToolStripMenuItem").Enabled);
            Assert.False(Menu(main, "databaseUtilitiesToolStripMenuItem").Enabled);
        }
    }

    [Fact]
    public void BlacklistedSchoolKeepsRegistrationOffUntilItsStatusIsLifted()
    {
        // The last argument, 0, is the status the assertions below treat as blacklisted.
        SystemActivationBll.InsertSchoolInfo("", "C001", "Hill School", 1, "T1", 1, 0);
        WCFDB.InsertSession("2026", System.DateTime.Today, System.DateTime.Today.AddDays(30), System.DateTime.Today.AddDays(60), "", 9);

        using (Form1 main = new Form1())
        {
            main.Show();

            Assert.Empty(main.MdiChildren);
            Assert.False(Menu(main, "freshRegistrationToolStripMenuItem").Enabled);
        }

        // This update sets the school's status so that registration is allowed; the result is
        // checked on a new Form1 shown again.
        WCFDB.UpdateSchoolInfo("C001", "Hill School", 1, 1, "T1", 1);
        using (Form1 main = new Form1())
        {
            main.Show();

            Assert.EndsWith(": Hill School", main.Text);
            Assert.True(Menu(main, "freshRegistrationToolStripMenuItem").Enabled);
        }
    }
}
