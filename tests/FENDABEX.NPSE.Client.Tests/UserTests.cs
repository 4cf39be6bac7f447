/*
 * Tests user management through the main menu. Start stores a school and a bare settings row, so
 * neither the activation form nor the settings download opens. It then registers one administrator
 * account, "ama". Each test first switches to that account, because the Admin menu stays hidden
 * until an administrator logs in. It then creates, edits or refuses users, switches between
 * accounts, or changes a password, and checks the database and the recorded message boxes.
 */
using System.Data.Common;
using System.Linq;
using System.Windows.Forms;
using FENDABEX.NPSE.Client;
using Xunit;

public class UserTests : UiTest
{
    /// <summary>A new start of the program with the administrator ama registered.</summary>
    private static Form1 Start()
    {
        // Constants.USerlevel is static and outlives each test, so it is reset to 0 and no earlier
        // login carries over into this start.
        Constants.USerlevel = 0;
        SystemActivationBll.InsertSchoolInfo("", "N001", "Hill School", 1, "T1", 2, 1, "C01", "Hill Centre");
        using (DbConnection conn = AppConnection.GetConnection())
        {
            DbCommand cmd = conn.CreateCommand();
            // The row is written directly with only Session set, so settings count as present
            // without running a download.
            cmd.CommandText = "INSERT INTO FLTSystemSettings (Session) VALUES ('2026')";
            cmd.ExecuteNonQuery();
        }
        // Role 1 is the administrator role, per the summary above.
        Operations.CreatePassword(new UsersInfo { FirstName = "Ama", LastName = "Mensah", Username = "ama", Password = "pw1", Status = 1, Role = 1 });
        Form1 main = new Form1();
        main.Show();
        return main;
    }

    private static void NewUser(Form1 main, string username, string password, string confirm)
    {
        Menu(main, "newUserToolStripMenuItem").PerformClick();
        Form form = main.MdiChildren.OfType<CreatePassword>().Single();
        Get<TextBox>(form, "txtFirstName").Text = "Kofi";
        Get<TextBox>(form, "txtLastName").Text = "Owusu";
        Get<TextBox>(form, "txtUsername").Text = username;
        Get<TextBox>(form, "txtPassword").Text = password;
        Get<TextBox>(form, "txtConfirmPassword").Text = confirm;
        // The test below expects the saved Role to be 2, so index 1 in the combo box corresponds
        // to role 2.
        Get<ComboBox>(form, "cboRole").SelectedIndex = 1;
        Get<Button>(form, "btnSave").PerformClick();
    }

    private static void SwitchTo(Form1 main, string username, string password)
    {
        Menu(main, "switchUserToolStripMenuItem").PerformClick();
        Form form = main.MdiChildren.OfType<SwitchUser>().Single();
        Get<TextBox>(form, "txtUsername").Text = username;
        Get<TextBox>(form, "txtPassword").Text = password;
        Get<Button>(form, "btnLogin").PerformClick();
    }

    [Fact]
    public void NewUserIsListedEditedAndSaved()
    {
        using (Form1 main = Start())
        {
            SwitchTo(main, "ama", "pw1");
            NewUser(main, "kofi", "pw2", "pw2");
            Menu(main, "existingUserToolStripMenuItem").PerformClick();
            Form form = main.MdiChildren.OfType<ManageExistingUser>().Single();
            DataGridView grid = Get<DataGridView>(form, "dgvUsers");
            // Row 0 is the administrator and row 1 the new user. Selecting the row loads that user
            // into the edit fields before the last name is changed.
            grid.CurrentCell = grid.Rows[1].Cells[0];
            Get<TextBox>(form, "txtLastName").Text = "Boateng";
            Get<Button>(form, "btnSave").PerformClick();

            Assert.Equal("New User: The user kofi has been created", Messages[0]);
            // The grid shows last name, then first name, with a trailing space, and reflects the
            // edit after saving.
            Assert.Equal(new[] { "Mensah Ama ", "Boateng Kofi " }, new[] { grid.Rows[0].Cells[0].Value, grid.Rows[1].Cells[0].Value });
            UsersInfo kofi = Operations.FLTUsers_FetchByUsername("kofi");
            Assert.Equal(new object[] { "Boateng", 2, 1 }, new object[] { kofi.LastName, kofi.Role, kofi.Status });
        }
    }

    [Fact]
    public void DuplicateUsernameOrUnconfirmedPasswordIsRefused()
    {
        using (Form1 main = Start())
        {
            SwitchTo(main, "ama", "pw1");
            // The administrator's own username counts as a duplicate; the second attempt fails
            // only because the confirmation differs.
            NewUser(main, "ama", "pw2", "pw2");
            NewUser(main, "kofi", "pw2", "pw3");

            Assert.StartsWith("Error: The username already exists", Messages[0]);
            Assert.StartsWith("Error: The password and its confirmation do not match", Messages[1]);
            // Both refusals leave just the administrator stored.
            Assert.Single(Operations.FLTUsers_Fetch(0));
        }
    }

    [Fact]
    public void SwitchUserShowsTheAdminMenuToAnAdministratorOnly()
    {
        using (Form1 main = Start())
        {
            // With an administrator registered, the Admin menu waits for one to log in.
            Assert.False(Menu(main, "adminToolStripMenuItem").Visible);
            SwitchTo(main, "ama", "pw1");
            NewUser(main, "kofi", "pw2", "pw2");
            // Logging in as the role-2 user keeps the Admin menu hidden.
            SwitchTo(main, "kofi", "pw2");
            Assert.False(Menu(main, "adminToolStripMenuItem").Visible);

            // A failed login leaves the previous non-administrator state unchanged, so the menu
            // stays hidden.
            SwitchTo(main, "ama", "wrong");
            Assert.Equal("Switch User: Invalid username or password", Messages.Last());
            Assert.False(Menu(main, "adminToolStripMenuItem").Visible);

            SwitchTo(main, "ama", "pw1");
            Assert.True(Menu(main, "adminToolStripMenuItem").Visible);
        }
    }

    [Fact]
    public void ChangedPasswordLogsIn()
    {
        using (Form1 main = Start())
        {
            SwitchTo(main, "ama", "pw1");
            // The first pass uses a wrong current password and must be refused; the second uses
            // the right one.
            foreach (string current in new[] { "wrong", "pw1" })
            {
                Menu(main, "changePasswordToolStripMenuItem").PerformClick();
                // A ChangePassword form from the first pass may still be among the MDI children,
                // so only the visible one is filled in.
                Form form = main.MdiChildren.OfType<ChangePassword>().Single(f => f.Visible);
                Get<TextBox>(form, "txtOldPassword").Text = current;
                Get<TextBox>(form, "txtNewPassword").Text = "new1";
                Get<TextBox>(form, "txtConfirmPassword").Text = "new1";
                Get<Button>(form, "btnSave").PerformClick();
            }
            SwitchTo(main, "ama", "new1");

            // Messages must hold exactly these two, so logging in with the new password may show
            // no message box.
            Assert.Equal(new[] { "Change Password: The current password is incorrect", "Change Password: The password has been changed" }, Messages);
        }
    }
}
