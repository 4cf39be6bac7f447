using System.Collections.Generic;
using System.Linq;
using FENDABEX.CALTANOR.Client;
using Xunit;

public class DataAccessTests : UiTest
{
    [Fact]
    public void ApplicantWithAKnownCassRefIsUpdatedNotAddedAgain()
    {
        Applicant a = new Applicant { cassRefNo = "CASS-01", fullName = "Ama Mensah", sex = "F", dateOfBirth = "01/02/2010", subjectYear1 = "MTH", scoresYear1 = "70", pCode = "P1" };

        int id = WCFDB.InsertIntoApplicants(a);
        a.fullName = "Ama Serwaa Mensah";
        a.pCode = "P2";
        WCFDB.InsertIntoApplicants(a);

        Applicant stored = WCFDB.FetchByCASSRef("CASS-01");
        Assert.True(id > 0);
        Assert.Equal(id, stored.ID);
        Assert.Equal("Ama Serwaa Mensah", stored.fullName);
        Assert.Equal("P2", stored.pCode);
        Assert.Null(WCFDB.FetchByCASSRef("CASS-02"));
    }

    [Fact]
    public void CapturedCaIsStoredWithItsAggregateAndAwaitsUpload()
    {
        Operations.FLTCandidateCA_Insert(new CandidatesInfo { CandidateName = "Kofi Boateng", SerialNo = "001" }, new List<string> { "MTH" }, new List<CAInfo> { new CAInfo { SubjectCode = "MTH", Status = 2 } }, null);
        Assert.Single(WCFDB.FetchIncompleteCACount().Rows);

        WCFDB.UpdateCandidateCA(1, "70", "65", "62", 0);

        CandidateCAInfo ca = WCFDB.FetchPendingCA().Single();
        Assert.Equal(new[] { "001", "70", "65", "62", "65" }, new[] { ca.CandidateNumber, ca.Year1Score, ca.Year2Score, ca.Year3Score, ca.Aggregate });
        Assert.Empty(WCFDB.FetchIncompleteCACount().Rows);
    }
}
