/*
 * Inserts a candidate whose photo stream is three bytes that cannot be stored as a photo, and
 * checks the whole insert is undone: the result is -99 and no candidate or subject rows remain.
 */
using System.IO;
using System.Collections.Generic;
using FENDABEX.BECE.Client;
using Xunit;

public class DataAccessTests : UiTest
{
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
