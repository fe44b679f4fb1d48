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
