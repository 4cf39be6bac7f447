using System.Data.Common;
using System.Linq;
using FENDABEX.NPSE.Client;
using Xunit;

public class DataAccessTests : UiTest
{
    internal static void Sql(string text)
    {
        using (DbConnection conn = AppConnection.GetConnection())
        {
            DbCommand cmd = conn.CreateCommand();
            cmd.CommandText = text;
            cmd.ExecuteNonQuery();
        }
    }

    [Fact]
    public void RegisteredCandidateGetsEverySubjectWithItsCARowAndDeleteRemovesThemAll()
    {
        Sql("INSERT INTO FLTSubject (SubjectCode, SubjectName) VALUES ('101', 'English'), ('102', 'Mathematics')");
        CandidatesInfo c = new CandidatesInfo { CandidateName = "Kofi Boateng", DateOfBirth = "01/02/2014", Sex = 1, SerialNo = "001" };

        int id = Operations.FLTCandidateCA_Insert(c, null);

        Assert.True(id > 0);
        Assert.Equal("KOFI BOATENG", Operations.FLTCandidate_FetchListByID(id).Single().CandidateName);
        Assert.Equal(new[] { "101", "102" }, Operations.FLTCandidateSubject_FetchByCandidateID(id).Select(s => s.SubjectCode));
        Assert.Equal(2, WCFDB.FetchIncompleteCACount().Rows.Count);

        Assert.Equal(1, Operations.Candidate_Delete(id));
        Assert.Empty(Operations.FLTCandidate_FetchListByID(0));
        Assert.Empty(Operations.FLTCandidateSubject_FetchByCandidateID(0));
        Assert.Empty(WCFDB.FetchIncompleteCACount().Rows);
    }

    [Fact]
    public void CreatedUsersAreAllListedAndLogIn()
    {
        Operations.CreatePassword(new UsersInfo { FirstName = "Ama", LastName = "Mensah", Username = "ama", Password = "pw1", Status = 1, Role = 1 });
        Operations.CreatePassword(new UsersInfo { FirstName = "Yaw", LastName = "Owusu", Username = "yaw", Password = "pw2", Status = 1, Role = 2 });

        Assert.Equal(2, Operations.FLTUsers_Fetch(0).Count);
        Assert.Single(LoginBll.FetchUser("yaw", "pw2").Tables["User"].Rows);
        Assert.Empty(LoginBll.FetchUser("yaw", "pw1").Tables["User"].Rows);
    }
}
