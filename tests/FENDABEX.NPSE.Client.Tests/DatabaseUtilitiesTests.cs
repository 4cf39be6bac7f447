/*
 * Tests the backup and restore buttons of the Database Utilities form for a school whose backup
 * folder is a new temporary directory. Register stores the school, a session and two candidates,
 * the second with a PNG photo, and returns that candidate's ID and photo path. Backup writes a zip
 * named from the school code into that folder. Restore reads a zip chosen through Answers and is
 * expected to put back the database and photos only when the zip holds the database file and its
 * session matches the current one.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FENDABEX.NPSE.Client;
using Xunit;

public class DatabaseUtilitiesTests : UiTest
{
    /// <summary>
    /// Each test instance gets its own random folder, created when the field is initialised and
    /// passed to InsertSchoolInfo as the backup path.
    /// </summary>
    private readonly string backups = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;

    public override void Dispose()
    {
        base.Dispose();
        // The recursive delete removes the backup zip with the folder.
        Directory.Delete(backups, true);
    }

    /// <summary>An activated school with its session and two candidates, the second with a photo; returns its ID.</summary>
    private int Register(out string photo, string session = "2026/2027")
    {
        SystemActivationBll.InsertSchoolInfo(backups, "N001", "Sunrise Primary School", 1, "NPSE-4M8T-2026", 2, 1, "NC07", "Sunrise Centre");
        WCFDB.InsertSession(session, DateTime.Today, DateTime.Today.AddDays(30), DateTime.Today.AddDays(60), "", 5);
        MemoryStream image = new MemoryStream();
        // An empty 40 by 40 bitmap encoded as PNG gives the photo stream.
        new Bitmap(40, 40).Save(image, ImageFormat.Png);
        Operations.FLTCandidateCA_Insert(new CandidatesInfo { CandidateName = "Ama Mensah", SerialNo = "001" }, null);
        int id = Operations.FLTCandidateCA_Insert(new CandidatesInfo { CandidateName = "Kofi Boateng", SerialNo = "002" }, image);
        // The Passport column holds only a file name; the full path is built under AppPath's
        // CandidatePhoto folder.
        photo = Path.Combine(AppPath, "CandidatePhoto", Operations.FLTCandidate_FetchByID(id).Tables[0].Rows[0]["Passport"].ToString());
        return id;
    }

    private Form Open(Form1 main)
    {
        // Shows the main form and opens Database Utilities, expected as its only DatabaseUtilities
        // child.
        main.Show();
        Menu(main, "databaseUtilitiesToolStripMenuItem").PerformClick();
        return main.MdiChildren.OfType<DatabaseUtilities>().Single();
    }

    [Fact]
    public void RestoringTheBackupBringsBackADeletedCandidateAndPhoto()
    {
        string photo;
        int id = Register(out photo);
        // The backup name is NPSE_ plus the school code plus _backup.zip, as the message check
        // confirms.
        string zip = Path.Combine(backups, "NPSE_N001_backup.zip");

        using (new StandIn())
        using (Form1 main = new Form1())
        {
            Form form = Open(main);
            Get<Button>(form, "btnBackup").PerformClick();
            Assert.Equal("Database Backup: The database has been backed up to " + backups + "\\NPSE_N001_backup.zip", Messages.Last());

            // The candidate row and its photo file are removed so the restore can be seen bringing
            // both back.
            Assert.Equal(1, Operations.Candidate_Delete(id));
            File.Delete(photo);
            Answers.Enqueue(zip);
            Get<Button>(form, "btnRestore").PerformClick();

            Assert.Equal("Database Restore: The database and the candidate photos have been restored", Messages.Last());
            // The restored name reads KOFI BOATENG in upper case, though it was registered as Kofi
            // Boateng.
            Assert.Equal("KOFI BOATENG", Operations.FLTCandidate_FetchByID(id).Tables[0].Rows[0]["CandidateName"]);
            Assert.True(File.Exists(photo));
        }
    }

    [Fact]
    public void BackupOfAnotherSessionIsRefusedAndChangesNothing()
    {
        string photo;
        // Registered under 2025/2026 so the backup carries an older session.
        Register(out photo, "2025/2026");
        string database = Path.Combine(AppPath, "IXDATO_NPSE.mdb");

        using (new StandIn())
        using (Form1 main = new Form1())
        {
            Form form = Open(main);
            Get<Button>(form, "btnBackup").PerformClick();
            // The school moves on to the service's session, without candidates yet.
            WCFDB.UpdateSesssion("2026/2027", DateTime.Today, DateTime.Today.AddDays(30), DateTime.Today.AddDays(60), "", 5);
            // Removing all candidates leaves the current database with none of the backup's
            // session.
            WCFDB.Candidates_DeleteAll(null);
            // The database bytes are taken before the restore so the assertion can show the file
            // is unchanged.
            byte[] current = File.ReadAllBytes(database);
            Answers.Enqueue(Path.Combine(backups, "NPSE_N001_backup.zip"));
            Get<Button>(form, "btnRestore").PerformClick();

            Assert.Equal("Error: The backup or the candidates in the current database are not of the current registration session", Messages.Last());
            Assert.Equal(current, File.ReadAllBytes(database));
        }
    }

    [Fact]
    public void ZipWithoutTheDatabaseIsRefusedAndChangesNothing()
    {
        string photo;
        Register(out photo);
        string zip = Path.Combine(backups, "photos.zip");
        // A zip with only a one-byte stray.jpg entry and no IXDATO_NPSE.mdb.
        using (Ionic.Zip.ZipFile other = new Ionic.Zip.ZipFile())
        {
            other.AddEntry("stray.jpg", new byte[] { 1 });
            other.Save(zip);
        }
        byte[] database = File.ReadAllBytes(Path.Combine(AppPath, "IXDATO_NPSE.mdb"));

        using (Form1 main = new Form1())
        {
            Answers.Enqueue(zip);
            Get<Button>(Open(main), "btnRestore").PerformClick();

            Assert.Equal("Error: The selected file is not a backup: it holds no IXDATO_NPSE.mdb", Messages.Last());
            Assert.Equal(database, File.ReadAllBytes(Path.Combine(AppPath, "IXDATO_NPSE.mdb")));
            // The stray entry is not extracted into the photo folder either.
            Assert.False(File.Exists(Path.Combine(AppPath, "CandidatePhoto", "stray.jpg")));
        }
    }
}
