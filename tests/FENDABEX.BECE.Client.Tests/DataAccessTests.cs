using System.IO;
using System.Collections.Generic;
using FENDABEX.BECE.Client;
using Xunit;

public class DataAccessTests : UiTest
{
    private static UsersInfo User(string username)
    {
        return new UsersInfo { FirstName = "Ama", LastName = "Mensah", MiddleName = "", Username = username, Password = "pw1", Status = 1, Role = 1 };
    }

    [Fact]
    public void InsertedUserIsFoundByUsernameAndLogsIn()
    {
        int id = OperationsDB.FLTUsers_Insert(User("ama"));

        Assert.True(id > 0);
        Assert.Equal(id, OperationsDB.FLTUsers_FetchByUsername("ama").ID);
        Assert.Single(LoginBll.FetchUser("ama", "pw1").Tables["User"].Rows);
        Assert.Empty(LoginBll.FetchUser("ama", "wrong").Tables["User"].Rows);
    }

    [Fact]
    public void FetchByIdZeroMeansAll()
    {
        int first = OperationsDB.FLTUsers_Insert(User("one"));
        OperationsDB.FLTUsers_Insert(User("two"));

        Assert.Equal(2, Operations.FLTUsers_Fetch(0).Count);
        Assert.Equal("one", Operations.FLTUsers_Fetch(first)[0].Username);
    }

    [Fact]
    public void CandidateInsertIsRolledBackWhenItsPhotoFails()
    {
        CandidatesInfo c = new CandidatesInfo { CandidateName = "Kofi Boateng", DateOfBirth = "01/02/2012", Sex = 1, SerialNo = "001" };
        List<CAInfo> ca = new List<CAInfo> { new CAInfo { SubjectCode = "101", ScoreYear1 = "", Status = 2 } };

        int result = Operations.FLTCandidateCA_Insert(c, new List<string> { "101" }, ca, new MemoryStream(new byte[] { 1, 2, 3 }));

        Assert.Equal(-99, result);
        Assert.Empty(Operations.FLTCandidate_FetchByID(0).Tables[0].Rows);
        Assert.Empty(Operations.FLTCandidateSubject_FetchByCandidateID(0));
    }
}
