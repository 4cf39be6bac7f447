-- The CALTANOR client's local database: its tables and the saved queries the client calls.
-- The Jet stand-in (stubs/Jet) runs this script when IXDATO_CALTANOR.mdb is missing. A saved query's
-- parameters are bound by position to the names in its list.

CREATE TABLE FLTUsers (ID INTEGER PRIMARY KEY AUTOINCREMENT, FirstName TEXT, MiddleName TEXT, LastName TEXT, Username TEXT, [Password] TEXT, Status INT, Role INT, PasswordReset INT);
CREATE TABLE FLTSchoolInfo (ID INTEGER PRIMARY KEY AUTOINCREMENT, SchoolCode TEXT, SchoolName TEXT, BackupPath TEXT, SchoolType INT, RegionID INT, SecurityToken TEXT, Status INT);
CREATE TABLE FLTSchools (ID INTEGER PRIMARY KEY AUTOINCREMENT, SchoolCode TEXT, SchoolName TEXT, SchoolType INT);
CREATE TABLE FLTSystemSettings (ID INTEGER PRIMARY KEY AUTOINCREMENT, RegStartDate DATETIME, RegEndDate DATETIME, CAUploadEndDate DATETIME, Session TEXT, Fee TEXT, MaxSubjectCount INT);
CREATE TABLE FLTSubject (ID INTEGER PRIMARY KEY AUTOINCREMENT, SubjectCode TEXT, SubjectName TEXT, Abbreviation TEXT, [Group] INT, Status INT);
CREATE TABLE FLTSchoolSubject (ID INTEGER PRIMARY KEY AUTOINCREMENT, SchoolCode TEXT, SubjectCode TEXT);
CREATE TABLE Disability (ID INTEGER PRIMARY KEY AUTOINCREMENT, DisabilityID INT, Code TEXT, Disability TEXT, Status INT);
CREATE TABLE Paper (ID INTEGER PRIMARY KEY AUTOINCREMENT, SubjectCode TEXT, PaperCode TEXT, PaperName TEXT, PaperNumber TEXT);
CREATE TABLE Applicant (ID INTEGER PRIMARY KEY AUTOINCREMENT, fullName TEXT, sex TEXT, dateOfBirth TEXT, subjectYear1 TEXT, subjectYear2 TEXT, subjectYear3 TEXT, subjectYear4 TEXT, scoresYear1 TEXT, scoresYear2 TEXT, scoresYear3 TEXT, scoresYear4 TEXT, cassRefNo TEXT, pCode TEXT);
CREATE TABLE FLTCandidate (ID INTEGER PRIMARY KEY AUTOINCREMENT, SchoolID INT, CandidateNumber TEXT, IndexNumber TEXT, Sex INT, DateOfBirth TEXT, CandidateName TEXT, Passport TEXT, RegDate TEXT, DateLastModified TEXT, ModificationCount INT, Disability INT, NoOfAttempt INT, SerialNo TEXT, Status INT, Session TEXT, NIN TEXT, CassRef TEXT);
CREATE TABLE FLTCandidateSubject (ID INTEGER PRIMARY KEY AUTOINCREMENT, CandidateID INT, SubjectCode TEXT);
CREATE TABLE FLTCandidateCA (ID INTEGER PRIMARY KEY AUTOINCREMENT, CandidateID INT, SubjectCode TEXT, ScoreYear1 TEXT, ScoreYear2 TEXT, ScoreYear3 TEXT, Aggregate INT, Status INT);
CREATE TABLE FLTCandidateMaster (ID INTEGER PRIMARY KEY AUTOINCREMENT, SchoolID INT, Sex INT, DateOfBirth TEXT, CandidateName TEXT, RegDate TEXT, CandidateNumber TEXT);

CREATE PROCEDURE SelectIdentity AS SELECT last_insert_rowid();

-- Users: Status 1 is active; Role 1 is administrator.
CREATE PROCEDURE FLTUsers_Insert (@FirstName, @MiddleName, @LastName, @Username, @Password, @Status, @Role, @PasswordReset) AS INSERT INTO FLTUsers (FirstName, MiddleName, LastName, Username, [Password], Status, Role, PasswordReset) VALUES (@FirstName, @MiddleName, @LastName, @Username, @Password, @Status, @Role, @PasswordReset);
CREATE PROCEDURE FLTUsers_Update (@FirstName, @MiddleName, @LastName, @Username, @Password, @Status, @Role, @PasswordReset, @ID) AS UPDATE FLTUsers SET FirstName = @FirstName, MiddleName = @MiddleName, LastName = @LastName, Username = @Username, [Password] = @Password, Status = @Status, Role = @Role, PasswordReset = @PasswordReset WHERE ID = @ID;
CREATE PROCEDURE FLTUsers_FetchByID (@ID) AS SELECT * FROM FLTUsers WHERE @ID = 0 OR ID = @ID ORDER BY ID;
CREATE PROCEDURE FLTUsers_FetchByUsername (@Username) AS SELECT * FROM FLTUsers WHERE Username = @Username;
CREATE PROCEDURE FLTUsers_Select (@Username, @Password) AS SELECT * FROM FLTUsers WHERE Username = @Username AND [Password] = @Password AND Status = 1;
CREATE PROCEDURE FLTUsers_UpdatePassword (@Password, @ID) AS UPDATE FLTUsers SET [Password] = @Password WHERE ID = @ID;

-- This school, and the schools list.
CREATE PROCEDURE FLTSchoolInfo_Fetch AS SELECT * FROM FLTSchoolInfo;
CREATE PROCEDURE FLTSchoolInfoInsert (@SchoolCode, @SchoolName, @BackupPath, @SchoolType, @SecurityToken, @RegionID, @Status) AS INSERT INTO FLTSchoolInfo (SchoolCode, SchoolName, BackupPath, SchoolType, SecurityToken, RegionID, Status) VALUES (@SchoolCode, @SchoolName, @BackupPath, @SchoolType, @SecurityToken, @RegionID, @Status);
CREATE PROCEDURE FLTSchoolInfo_Update (@SchoolName, @SchoolType, @RegionID, @Token, @Status, @SchoolCode) AS UPDATE FLTSchoolInfo SET SchoolName = @SchoolName, SchoolType = @SchoolType, RegionID = @RegionID, SecurityToken = @Token, Status = @Status WHERE SchoolCode = @SchoolCode;
CREATE PROCEDURE Raltevan_FLTSchools_Insert (@Code, @Name, @SchoolType) AS INSERT INTO FLTSchools (SchoolCode, SchoolName, SchoolType) VALUES (@Code, @Name, @SchoolType);
CREATE PROCEDURE Raltevan_FLTSchool_Update (@SchoolName, @SchoolType, @SchoolCode) AS UPDATE FLTSchools SET SchoolName = @SchoolName, SchoolType = @SchoolType WHERE SchoolCode = @SchoolCode;
CREATE PROCEDURE Raltevan_FLTSchools_FetchByCode (@Code) AS SELECT * FROM FLTSchools WHERE SchoolCode = @Code;
CREATE PROCEDURE Raltevan_FLTSchoolSubject_Delete AS DELETE FROM FLTSchoolSubject;
CREATE PROCEDURE Raltevan_FLTSchoolSubject_Insert (@SchoolCode, @SubjectCode) AS INSERT INTO FLTSchoolSubject (SchoolCode, SubjectCode) VALUES (@SchoolCode, @SubjectCode);
CREATE PROCEDURE Raltevan_FLTSchoolSubjects_Fetch AS SELECT * FROM FLTSchoolSubject;

-- Session settings: one row.
CREATE PROCEDURE FLTSystemSettings_Fetch AS SELECT * FROM FLTSystemSettings;
CREATE PROCEDURE FLTSystemSettings_Update (@RegStartDate, @RegEndDate, @CAUploadEndDate, @Session, @Fee, @MaxSubjectCount) AS UPDATE FLTSystemSettings SET RegStartDate = @RegStartDate, RegEndDate = @RegEndDate, CAUploadEndDate = @CAUploadEndDate, Session = @Session, Fee = @Fee, MaxSubjectCount = @MaxSubjectCount;
CREATE PROCEDURE Raltevan_FLTSystemSetting_Insert (@Session, @StartDate, @EndDate, @CAUploadDate, @Fee, @MaxSubjectCount) AS INSERT INTO FLTSystemSettings (Session, RegStartDate, RegEndDate, CAUploadEndDate, Fee, MaxSubjectCount) VALUES (@Session, @StartDate, @EndDate, @CAUploadDate, @Fee, @MaxSubjectCount);
CREATE PROCEDURE Settings_DeleteAll AS DELETE FROM FLTSystemSettings;

-- Subjects and their papers.
CREATE PROCEDURE Raltevan_FLTSubject_Fetch AS SELECT * FROM FLTSubject ORDER BY SubjectCode;
CREATE PROCEDURE Raltevan_FLTSubject_FetchByCode (@Code) AS SELECT * FROM FLTSubject WHERE SubjectCode = @Code;
CREATE PROCEDURE Raltevan_FLTSubject_Insert (@SubjecCode, @SubjectName, @Group, @Abbr, @Status) AS INSERT INTO FLTSubject (SubjectCode, SubjectName, [Group], Abbreviation, Status) VALUES (@SubjecCode, @SubjectName, @Group, @Abbr, @Status);
CREATE PROCEDURE Raltevan_FLTSubject_Update (@SubjectName, @Group, @Abbr, @Status, @SubjecCode) AS UPDATE FLTSubject SET SubjectName = @SubjectName, [Group] = @Group, Abbreviation = @Abbr, Status = @Status WHERE SubjectCode = @SubjecCode;
CREATE PROCEDURE FLTSubject_DeleteAll AS DELETE FROM FLTSubject;
CREATE PROCEDURE Paper_DeleteAll AS DELETE FROM Paper;
CREATE PROCEDURE Paper_Insert (@SubjectCode, @PaperCode, @PaperName, @PaperNumber) AS INSERT INTO Paper (SubjectCode, PaperCode, PaperName, PaperNumber) VALUES (@SubjectCode, @PaperCode, @PaperName, @PaperNumber);
CREATE PROCEDURE FetchPapers (@CandidateID) AS SELECT cs.CandidateID, p.PaperName, p.PaperCode, p.PaperNumber FROM FLTCandidateSubject cs INNER JOIN Paper p ON p.SubjectCode = cs.SubjectCode WHERE @CandidateID = 0 OR cs.CandidateID = @CandidateID ORDER BY cs.CandidateID, p.PaperCode;

-- Disabilities.
CREATE PROCEDURE Disability_Delete AS DELETE FROM Disability;
CREATE PROCEDURE Disability_Insert (@DisabilityID, @Code, @Disability, @Status) AS INSERT INTO Disability (DisabilityID, Code, Disability, Status) VALUES (@DisabilityID, @Code, @Disability, @Status);
CREATE PROCEDURE Disability_Fetch AS SELECT * FROM Disability ORDER BY DisabilityID;

-- Applicants downloaded from the service, one per CASS reference.
CREATE PROCEDURE Applicant_Fetch (@RefNo) AS SELECT * FROM Applicant WHERE cassRefNo = @RefNo ORDER BY ID;
CREATE PROCEDURE Insert_Into_Applicant (@fullName, @sex, @dateOfBirth, @subjectYear1, @subjectYear2, @subjectYear3, @subjectYear4, @scoresYear1, @scoresYear2, @scoresYear3, @scoresYear4, @cassRefNo, @pCode) AS INSERT INTO Applicant (fullName, sex, dateOfBirth, subjectYear1, subjectYear2, subjectYear3, subjectYear4, scoresYear1, scoresYear2, scoresYear3, scoresYear4, cassRefNo, pCode) VALUES (@fullName, @sex, @dateOfBirth, @subjectYear1, @subjectYear2, @subjectYear3, @subjectYear4, @scoresYear1, @scoresYear2, @scoresYear3, @scoresYear4, @cassRefNo, @pCode);
CREATE PROCEDURE Applicant_Update (@fullName, @sex, @dateOfBirth, @subjectYear1, @subjectYear2, @subjectYear3, @subjectYear4, @scoresYear1, @scoresYear2, @scoresYear3, @scoresYear4, @cassRefNo, @pCode) AS UPDATE Applicant SET fullName = @fullName, sex = @sex, dateOfBirth = @dateOfBirth, subjectYear1 = @subjectYear1, subjectYear2 = @subjectYear2, subjectYear3 = @subjectYear3, subjectYear4 = @subjectYear4, scoresYear1 = @scoresYear1, scoresYear2 = @scoresYear2, scoresYear3 = @scoresYear3, scoresYear4 = @scoresYear4, pCode = @pCode WHERE cassRefNo = @cassRefNo;

-- Candidates: SerialNo keeps the number given at registration, CandidateNumber the index number
-- once generated; Status 0 is pending upload, 1 uploaded, 2 refused by the service.
CREATE PROCEDURE FLTCandidate_DeleteAll AS DELETE FROM FLTCandidate;
CREATE PROCEDURE FLTCandidate_Insert (@SchoolID, @Sex, @DateOfBirth, @CandidateName, @Passport, @RegDate, @DateLastModified, @ModificationCount, @Disability, @NoOfAttempt, @SerialNo, @Status, @Session, @NIN, @CassRef) AS INSERT INTO FLTCandidate (SchoolID, Sex, DateOfBirth, CandidateName, Passport, RegDate, DateLastModified, ModificationCount, Disability, NoOfAttempt, SerialNo, CandidateNumber, Status, Session, NIN, CassRef) VALUES (@SchoolID, @Sex, @DateOfBirth, @CandidateName, @Passport, @RegDate, @DateLastModified, @ModificationCount, @Disability, @NoOfAttempt, @SerialNo, @SerialNo, @Status, @Session, @NIN, @CassRef);
CREATE PROCEDURE FLTCandidate_Update (@Sex, @DateOfBirth, @CandidateName, @Disability, @NoOfAttempt, @DateLastModified, @ModificationCount, @Status, @NIN, @ID) AS UPDATE FLTCandidate SET Sex = @Sex, DateOfBirth = @DateOfBirth, CandidateName = @CandidateName, Disability = @Disability, NoOfAttempt = @NoOfAttempt, DateLastModified = @DateLastModified, ModificationCount = @ModificationCount, Status = @Status, NIN = @NIN WHERE ID = @ID;
CREATE PROCEDURE FLTCandidate_PhotoUpdateAndCandidateNo (@Passport, @ID) AS UPDATE FLTCandidate SET Passport = @Passport WHERE ID = @ID;
CREATE PROCEDURE FLTCandidate_DeleteByID (@ID) AS DELETE FROM FLTCandidate WHERE ID = @ID;
CREATE PROCEDURE FLTCandidate_Search (@search) AS SELECT * FROM FLTCandidate WHERE CandidateName LIKE '%' || @search || '%' OR CandidateNumber LIKE '%' || @search || '%' ORDER BY ID;
CREATE PROCEDURE FLTCandidate_Count AS SELECT COALESCE(MAX(CAST(SerialNo AS INTEGER)), 0) + 1 AS TotalCount FROM FLTCandidate;
CREATE PROCEDURE FLTCandidate_FetchByID (@ID) AS SELECT * FROM FLTCandidate WHERE @ID = 0 OR ID = @ID ORDER BY ID;
CREATE PROCEDURE FLTCandidate_FetchSession AS SELECT * FROM FLTCandidate ORDER BY ID;
CREATE PROCEDURE FLTCandidate_FetchNoIndex AS SELECT * FROM FLTCandidate WHERE COALESCE(IndexNumber, '') = '' ORDER BY ID;
CREATE PROCEDURE FLTCandidate_FetchForIndexGeneration AS SELECT ID FROM FLTCandidate WHERE COALESCE(IndexNumber, '') = '' ORDER BY ID;
CREATE PROCEDURE FLTCandidate_UpdateIndex (@IndexNumber, @ID) AS UPDATE FLTCandidate SET IndexNumber = @IndexNumber, CandidateNumber = @IndexNumber WHERE ID = @ID;
CREATE PROCEDURE FLTCandidate_FetchInvalid AS SELECT * FROM FLTCandidate WHERE Status = 2 ORDER BY ID;
CREATE PROCEDURE FLTCandidate_GenderAnalysis AS SELECT CASE Sex % 2 WHEN 1 THEN 'Male' ELSE 'Female' END AS Gender, COUNT(*) AS Total FROM FLTCandidate GROUP BY Sex % 2 ORDER BY Sex % 2 DESC;
CREATE PROCEDURE FLTCandidate_FetchRecordByGender (@Gender) AS SELECT CandidateNumber, CandidateName, DateOfBirth, Sex FROM FLTCandidate WHERE Sex % 2 = @Gender % 2 ORDER BY ID;
CREATE PROCEDURE Raltevan_FLTCandidate_FetchPending AS SELECT * FROM FLTCandidate WHERE Status <> 1 ORDER BY ID;
CREATE PROCEDURE Raltevan_FLTCandidate_FetchNonPending AS SELECT * FROM FLTCandidate WHERE Status = 1 ORDER BY ID;
CREATE PROCEDURE Raltevan_FLTCandidate_FetchForPush AS SELECT * FROM FLTCandidate WHERE Status <> 1 ORDER BY ID;
CREATE PROCEDURE Raltevan_FLTCandidate_UpdateStatus (@Status, @CandidateID) AS UPDATE FLTCandidate SET Status = @Status WHERE ID = @CandidateID;
CREATE PROCEDURE Raltevan_FLTCandidate_FetchByNameAndDOB (@name, @dob) AS SELECT * FROM FLTCandidate WHERE UPPER(CandidateName) = UPPER(@name) AND DateOfBirth = @dob;

-- Candidates' subjects.
CREATE PROCEDURE FLTCandidateSubject_DeleteAll AS DELETE FROM FLTCandidateSubject;
CREATE PROCEDURE FLTCandidateSubject_Insert (@CandidateID, @SubjectCode) AS INSERT INTO FLTCandidateSubject (CandidateID, SubjectCode) VALUES (@CandidateID, @SubjectCode);
CREATE PROCEDURE FLTCandidateSubject_DeleteByCandidateID (@CandidateID) AS DELETE FROM FLTCandidateSubject WHERE CandidateID = @CandidateID;
CREATE PROCEDURE FLTCandidateSubject_FetchByCandidateID (@CandidateID) AS SELECT cs.ID, cs.CandidateID, cs.SubjectCode, s.SubjectName, s.Abbreviation FROM FLTCandidateSubject cs LEFT JOIN FLTSubject s ON s.SubjectCode = cs.SubjectCode WHERE @CandidateID = 0 OR cs.CandidateID = @CandidateID ORDER BY cs.CandidateID, cs.SubjectCode;
CREATE PROCEDURE FLTCandidateSubject_Count AS SELECT s.SubjectCode, s.SubjectName, COUNT(*) AS Total FROM FLTCandidateSubject cs INNER JOIN FLTSubject s ON s.SubjectCode = cs.SubjectCode GROUP BY s.SubjectCode, s.SubjectName ORDER BY s.SubjectCode;
CREATE PROCEDURE FLTCandidateSubject_FetchBySubjectCode (@SubjectCode) AS SELECT c.CandidateNumber, c.CandidateName, c.DateOfBirth FROM FLTCandidateSubject cs INNER JOIN FLTCandidate c ON c.ID = cs.CandidateID WHERE cs.SubjectCode = @SubjectCode ORDER BY c.ID;

-- Continuous assessment, three yearly scores and their aggregate: Status 2 has no score yet,
-- 0 is captured, 1 uploaded, 3 refused by the service.
CREATE PROCEDURE FLTCandidateCA_DeleteAll AS DELETE FROM FLTCandidateCA;
CREATE PROCEDURE FLTCandidateCA_Insert (@CandidateID, @SubjectCode, @ScoreYear1, @Status) AS INSERT INTO FLTCandidateCA (CandidateID, SubjectCode, ScoreYear1, Status) VALUES (@CandidateID, @SubjectCode, @ScoreYear1, @Status);
CREATE PROCEDURE FLTCandidateCA_DeleteByCandidateIDAndSubjectCode (@CandidateID, @SubjectCode) AS DELETE FROM FLTCandidateCA WHERE CandidateID = @CandidateID AND (@SubjectCode = '0' OR SubjectCode = @SubjectCode);
CREATE PROCEDURE FLTCandidateCA_FetchInvalid AS SELECT ca.*, c.CandidateNumber FROM FLTCandidateCA ca INNER JOIN FLTCandidate c ON c.ID = ca.CandidateID WHERE ca.Status = 3 ORDER BY ca.ID;
CREATE PROCEDURE Raltevan_FLTCandidateCA_FetchPending AS SELECT ca.ID, c.CandidateNumber, ca.SubjectCode, ca.ScoreYear1, ca.ScoreYear2, ca.ScoreYear3, ca.Aggregate FROM FLTCandidateCA ca INNER JOIN FLTCandidate c ON c.ID = ca.CandidateID WHERE ca.Status = 0 ORDER BY ca.ID;
CREATE PROCEDURE Raltevan_FLTCandidateCA_FetchTransferred AS SELECT ca.*, c.CandidateNumber FROM FLTCandidateCA ca INNER JOIN FLTCandidate c ON c.ID = ca.CandidateID WHERE ca.Status = 1 ORDER BY ca.ID;
CREATE PROCEDURE Raltevan_FLTCandidateCA_FetchBySubjectCode (@SubjectCode) AS SELECT ca.ID, c.CandidateNumber, c.CandidateName, ca.ScoreYear1, ca.ScoreYear2, ca.ScoreYear3, ca.Aggregate, ca.Status FROM FLTCandidateCA ca INNER JOIN FLTCandidate c ON c.ID = ca.CandidateID WHERE ca.SubjectCode = @SubjectCode ORDER BY c.ID;
CREATE PROCEDURE Raltevan_FLTCandidateCA_UpdateStatus (@Status, @CandidateID) AS UPDATE FLTCandidateCA SET Status = @Status WHERE CandidateID = @CandidateID;
CREATE PROCEDURE Raltevan_FLTCandidateCA_Update (@ScoreYr1, @ScoreYr2, @ScoreYr3, @Status, @Aggregate, @ID) AS UPDATE FLTCandidateCA SET ScoreYear1 = @ScoreYr1, ScoreYear2 = @ScoreYr2, ScoreYear3 = @ScoreYr3, Status = @Status, Aggregate = @Aggregate WHERE ID = @ID;
CREATE PROCEDURE Raltevan_FLTCandidateCA_FetchIncompleteCount AS SELECT ca.SubjectCode, s.SubjectName, COUNT(*) AS [Counter] FROM FLTCandidateCA ca LEFT JOIN FLTSubject s ON s.SubjectCode = ca.SubjectCode WHERE ca.Status = 2 GROUP BY ca.SubjectCode, s.SubjectName ORDER BY ca.SubjectCode;
CREATE PROCEDURE Raltevan_FLTCandidateCA_FetchIncomplete (@SubjectCode) AS SELECT ca.ID, c.CandidateNumber, c.CandidateName, ca.ScoreYear1, ca.ScoreYear2, ca.ScoreYear3 FROM FLTCandidateCA ca INNER JOIN FLTCandidate c ON c.ID = ca.CandidateID WHERE ca.Status = 2 AND ca.SubjectCode = @SubjectCode ORDER BY c.ID;

-- The master list of candidates to register; pending while no candidate has the same name and
-- date of birth.
CREATE PROCEDURE FLTCandidateMaster_Insert (@SchoolID, @Sex, @DateOfBirth, @CandidateName, @RegDate, @CandidateNumber) AS INSERT INTO FLTCandidateMaster (SchoolID, Sex, DateOfBirth, CandidateName, RegDate, CandidateNumber) VALUES (@SchoolID, @Sex, @DateOfBirth, @CandidateName, @RegDate, @CandidateNumber);
CREATE PROCEDURE FLTCandidateMaster_Delete AS DELETE FROM FLTCandidateMaster;
CREATE PROCEDURE FetchPendingMasterList AS SELECT * FROM FLTCandidateMaster m WHERE NOT EXISTS (SELECT 1 FROM FLTCandidate c WHERE UPPER(c.CandidateName) = UPPER(m.CandidateName) AND c.DateOfBirth = m.DateOfBirth) ORDER BY ID;
