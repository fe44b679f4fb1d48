-- The program's database schema (T-SQL), with the reference rows that the code takes for granted.

CREATE TABLE ContoUser (
    Id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    LoginName nvarchar(50) NOT NULL UNIQUE,
    FullName nvarchar(100) NOT NULL
)
GO

-- Every record that may own attachments, e-mails and the change log has an Avatar row.
CREATE TABLE Avatar (
    Id int IDENTITY(1,1) NOT NULL PRIMARY KEY
)
GO

-- The e-mail queue that the message centre sends (TypeId: EmailRowState).
CREATE TABLE Email (
    Id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    TypeId int NOT NULL DEFAULT 0,
    Subject nvarchar(500) NULL,
    Body nvarchar(max) NULL,
    FromName nvarchar(200) NULL,
    [To] nvarchar(500) NOT NULL,
    MailAsHtml bit NOT NULL DEFAULT 0,
    DueDate datetime NULL,
    SentDate datetime NULL,
    SrcAvatarId int NULL REFERENCES Avatar (Id) ON DELETE SET NULL,
    ContoUserId int NULL REFERENCES ContoUser (Id)
)
GO

-- The change log (Gardatra.Util.ChangeLog): a record's changes by its AvatarId, a table's by its TableType and RecordId.
CREATE TABLE ChangeLog (
    Id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    AvatarId int NULL,
    TableType int NULL,
    RecordId int NULL,
    ContoUserId int NULL REFERENCES ContoUser (Id),
    ChangeDate datetime NOT NULL,
    Description nvarchar(max) NOT NULL
)
GO

-- The tax years (Gardatra.Util.Globals.CurrentTaxYearId: the row named after the current year).
CREATE TABLE TaxYear (
    Id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Name nvarchar(50) NOT NULL
)
GO

INSERT INTO ContoUser (LoginName, FullName) VALUES ('admin', N'Rendszergazda')
GO

-- The categories of the cases' extra data (the debt files' "Egyedi adat kategória").
CREATE TABLE ExtraDataCategory (
    Id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Name nvarchar(100) NOT NULL
)
GO

-- The debt files ("állományok"): the cases are kept in files; CurrentCounter numbers the cases of a file.
CREATE TABLE DebitManagementFile (
    Id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Name nvarchar(100) NOT NULL,
    VoucherSign nvarchar(20) NULL,
    ExtraDataCategoryId int NULL REFERENCES ExtraDataCategory (Id),
    IsArchive bit NOT NULL DEFAULT 0,
    IsSuspended bit NOT NULL DEFAULT 0,
    CurrentCounter int NOT NULL DEFAULT 0,
    AvatarId int NULL REFERENCES Avatar (Id)
)
GO

-- The case statuses. -- completed by the settings issue (start status, next statuses)
CREATE TABLE DebitManagementStatus (
    Id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Name nvarchar(100) NOT NULL,
    StatusColor int NULL
)
GO

-- The partners (debtors) and their client numbers of each kind (ClientNoId).
CREATE TABLE Partner (
    Id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Name nvarchar(200) NOT NULL
)
GO

CREATE TABLE PartnerClientNo (
    Id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    PartnerId int NOT NULL REFERENCES Partner (Id) ON DELETE CASCADE,
    ClientNoId int NOT NULL,
    Value nvarchar(50) NOT NULL
)
GO

-- The debt cases (TypeId: the status). -- completed by the case issues
CREATE TABLE DebitManagement (
    Id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    DebitManagementFileId int NOT NULL REFERENCES DebitManagementFile (Id),
    PartnerId int NOT NULL REFERENCES Partner (Id),
    TypeId int NULL REFERENCES DebitManagementStatus (Id),
    Identifier nvarchar(50) NULL,
    Name nvarchar(200) NULL,
    DebitAmount decimal(18,2) NOT NULL DEFAULT 0,
    PaymentDeadline datetime NULL,
    AvatarId int NULL REFERENCES Avatar (Id)
)
GO

-- The payments of the cases. -- completed by the case issues
CREATE TABLE DebitManagementAquittance (
    Id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    DebitManagementId int NOT NULL REFERENCES DebitManagement (Id) ON DELETE CASCADE,
    PaidAmount decimal(18,2) NOT NULL DEFAULT 0,
    PaymentDate datetime NULL
)
GO

-- The ready-made texts of case events, offered when an event text is asked for.
CREATE TABLE DebitManagementEventTemplate (
    Id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Name nvarchar(500) NOT NULL
)
GO
