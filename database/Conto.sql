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

-- The case statuses: colour (ARGB), the start status of new cases, and the file a case moves to (IsNewFile: into a new file).
CREATE TABLE DebitManagementStatus (
    Id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Name nvarchar(100) NOT NULL,
    StatusColor int NOT NULL DEFAULT -1315861,
    IsStartStatus bit NOT NULL DEFAULT 0,
    IsNewFile bit NOT NULL DEFAULT 0,
    DebitManagementFile int NULL REFERENCES DebitManagementFile (Id)
)
GO

-- The statuses that may follow a status.
CREATE TABLE DebitManagementStatusNext (
    Id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    DebitManagementStatusId int NOT NULL REFERENCES DebitManagementStatus (Id) ON DELETE CASCADE,
    StatusNext int NOT NULL REFERENCES DebitManagementStatus (Id)
)
GO

-- The contact channels of the partners (phone, e-mail, ...).
CREATE TABLE Channel (
    Id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Name nvarchar(50) NOT NULL
)
GO

-- The kinds of partner identifier (client number).
CREATE TABLE ClientNo (
    Id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Name nvarchar(50) NOT NULL
)
GO

-- The program's settings: a single row.
CREATE TABLE DebitManagementSettings (
    Id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    VoucherFormat int NOT NULL DEFAULT 0,
    VoucherDigits int NOT NULL DEFAULT 5,
    VoucherSepFirst nvarchar(10) NULL,
    VoucherSepLast nvarchar(10) NULL,
    YearNum int NOT NULL,
    ClientNoId int NOT NULL REFERENCES ClientNo (Id),
    EmailChannelId int NOT NULL REFERENCES Channel (Id),
    SmsChannelId int NOT NULL REFERENCES Channel (Id),
    IsFillStartBrowser bit NOT NULL DEFAULT 0,
    GsmModemPort nvarchar(50) NULL,
    Logo varbinary(max) NULL,
    HeaderLogo varbinary(max) NULL
)
GO

-- The partners (debtors) and their client numbers of each kind (ClientNoId).
CREATE TABLE Partner (
    Id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Name nvarchar(200) NOT NULL,
    PaymentId int NULL,
    PriceTypeId int NULL,
    VatRegistated bit NOT NULL DEFAULT 0,
    CashAccounting bit NOT NULL DEFAULT 0
)
GO

CREATE TABLE PartnerClientNo (
    Id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    PartnerId int NOT NULL REFERENCES Partner (Id) ON DELETE CASCADE,
    ClientNoId int NOT NULL,
    Value nvarchar(50) NOT NULL
)
GO

-- The partners' sites (Id 1: "Székhely", the head office the debt import creates) with their real and postal address.
CREATE TABLE Department (
    Id int NOT NULL,
    PartnerId int NOT NULL REFERENCES Partner (Id) ON DELETE CASCADE,
    Name nvarchar(100) NOT NULL,
    LanguageId nvarchar(10) NULL,
    RealAddrInherited bit NOT NULL DEFAULT 0,
    PostAddrReal bit NOT NULL DEFAULT 1,
    PostAddrInherited bit NOT NULL DEFAULT 1,
    InvoiceAddress bit NOT NULL DEFAULT 1,
    InvoicePostAddress bit NOT NULL DEFAULT 1,
    RealZip nvarchar(20) NULL,
    RealCity nvarchar(100) NULL,
    RealStreet nvarchar(200) NULL,
    PostZip nvarchar(20) NULL,
    PostCity nvarchar(100) NULL,
    PostStreet nvarchar(200) NULL,
    PRIMARY KEY (PartnerId, Id)
)
GO

-- The phone numbers and e-mail addresses of a partner's site (ChannelId: Channel) that the debt import writes.
CREATE TABLE DepartmentChannel (
    Id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    PartnerId int NOT NULL REFERENCES Partner (Id) ON DELETE CASCADE,
    DepartmentId int NOT NULL,
    ChannelId int NOT NULL REFERENCES Channel (Id),
    Value nvarchar(200) NOT NULL
)
GO

-- The contact persons, and the ones a partner's site refers to.
CREATE TABLE Contact (
    Id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Name nvarchar(200) NOT NULL,
    LanguageId nvarchar(10) NULL,
    Gender int NULL,
    FileAs nvarchar(200) NULL
)
GO

CREATE TABLE DepartmentContact (
    Id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    PartnerId int NOT NULL REFERENCES Partner (Id) ON DELETE CASCADE,
    DepartmentId int NOT NULL,
    ContactId int NOT NULL REFERENCES Contact (Id),
    Title nvarchar(100) NULL
)
GO

-- The ledger ("főkönyv") the imports read: receivable files of a tax year, their open receivables (Balance: the
-- amount still open) and the settlements (FinanceSource: B bank, P cash).
CREATE TABLE FinanceReceivableFile (
    Id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    TaxYearId int NOT NULL REFERENCES TaxYear (Id),
    Name nvarchar(100) NOT NULL
)
GO

CREATE TABLE FinanceReceivable (
    Id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    FinanceReceivableFileId int NOT NULL REFERENCES FinanceReceivableFile (Id) ON DELETE CASCADE,
    VoucherNum nvarchar(50) NOT NULL,
    PartnerId int NOT NULL REFERENCES Partner (Id),
    DueDate datetime NOT NULL,
    Amount decimal(18,2) NOT NULL DEFAULT 0,
    Balance decimal(18,2) NOT NULL DEFAULT 0
)
GO

CREATE TABLE FinanceAcquittance (
    Id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    VoucherNum nvarchar(50) NOT NULL,
    PartnerId int NOT NULL REFERENCES Partner (Id),
    CompletionDate datetime NOT NULL,
    Amount decimal(18,2) NOT NULL DEFAULT 0,
    FinanceSource nvarchar(1) NOT NULL DEFAULT N'B'
)
GO

-- The partners' addresses.
CREATE TABLE PartnerAddress (
    Id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    PartnerId int NOT NULL REFERENCES Partner (Id) ON DELETE CASCADE,
    Zip nvarchar(20) NULL,
    City nvarchar(100) NULL,
    Street nvarchar(200) NULL
)
GO

-- The partners' contacts per channel (ChannelId: phone, mobile, e-mail, ...): the value (number, address) and the person.
CREATE TABLE PartnerContact (
    Id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    PartnerId int NOT NULL REFERENCES Partner (Id) ON DELETE CASCADE,
    ChannelId int NOT NULL REFERENCES Channel (Id),
    Value nvarchar(200) NOT NULL,
    ContactName nvarchar(200) NULL
)
GO

-- The kinds of the partners' events, and the events that the partner statement lists.
CREATE TABLE PartnerEventType (
    Id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Name nvarchar(100) NOT NULL
)
GO

CREATE TABLE PartnerEvent (
    Id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    PartnerId int NOT NULL REFERENCES Partner (Id) ON DELETE CASCADE,
    TypeId int NULL REFERENCES PartnerEventType (Id),
    EventDate datetime NOT NULL,
    Description nvarchar(max) NULL
)
GO

-- The interest types a case may use instead of a fixed rate.
CREATE TABLE DebitInterest (
    Id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Name nvarchar(100) NOT NULL
)
GO

-- The dated rates of an interest type: each holds from its FromDate until the next one's.
CREATE TABLE DebitInterestRate (
    Id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    DebitInterestId int NOT NULL REFERENCES DebitInterest (Id) ON DELETE CASCADE,
    FromDate datetime NOT NULL,
    Rate decimal(18,2) NOT NULL
)
GO

-- The debt cases (TypeId: the status; 0 or NULL before any status exists). Deleting the case's Avatar row deletes the case
-- and, through the cascades below, its rows. The adapter's INSERT creates the Avatar row first.
CREATE TABLE DebitManagement (
    Id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    DebitManagementFileId int NOT NULL REFERENCES DebitManagementFile (Id),
    PartnerId int NOT NULL REFERENCES Partner (Id),
    TypeId int NULL,
    Identifier nvarchar(50) NULL,
    Ordinalnumber int NULL,
    Name nvarchar(200) NULL,
    DebitAmount decimal(18,2) NOT NULL DEFAULT 0,
    PaymentDeadline datetime NULL,
    IsArrenged bit NOT NULL DEFAULT 0,
    IsClosed bit NOT NULL DEFAULT 0,
    ContoUserId int NULL REFERENCES ContoUser (Id),
    IsFixInterest bit NOT NULL DEFAULT 1,
    InterestRate decimal(18,2) NOT NULL DEFAULT 0,
    DebitInterestId int NULL REFERENCES DebitInterest (Id),
    LastInterestDate datetime NULL,
    ProjectId int NULL,
    DefaultSms nvarchar(100) NULL,
    DefaultEmail nvarchar(200) NULL,
    Note nvarchar(max) NULL,
    AvatarId int NULL REFERENCES Avatar (Id) ON DELETE CASCADE,
    timestamp
)
GO

-- The invoices (references) a case's debt is made of.
CREATE TABLE DebitManagementReference (
    Id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    DebitManagementId int NOT NULL REFERENCES DebitManagement (Id) ON DELETE CASCADE,
    Reference nvarchar(100) NOT NULL,
    Amount decimal(18,2) NOT NULL DEFAULT 0,
    PaidDeadline datetime NULL
)
GO

-- The payments of the cases.
CREATE TABLE DebitManagementAquittance (
    Id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    DebitManagementId int NOT NULL REFERENCES DebitManagement (Id) ON DELETE CASCADE,
    DebitManagementReferenceId int NULL REFERENCES DebitManagementReference (Id),
    Name nvarchar(200) NULL,
    PaidAmount decimal(18,2) NOT NULL DEFAULT 0,
    PaymentDate datetime NULL
)
GO

-- The todos of a case (TypeId: DebitEventType; 1 closed with StornoDescription, 2 done).
CREATE TABLE DebitManagementEvent (
    Id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    DebitManagementId int NOT NULL REFERENCES DebitManagement (Id) ON DELETE CASCADE,
    Reference nvarchar(100) NULL,
    Name nvarchar(500) NULL,
    EventDate datetime NULL,
    PaymentDeadline datetime NULL,
    Description nvarchar(max) NULL,
    TypeId int NOT NULL DEFAULT 0,
    IsSms bit NOT NULL DEFAULT 0,
    IsEmail bit NOT NULL DEFAULT 0,
    IsLetter bit NOT NULL DEFAULT 0,
    IsAllowGroupEmail bit NOT NULL DEFAULT 1,
    StornoDescription nvarchar(500) NULL
)
GO

-- The affair events (notes with a date) of a case.
CREATE TABLE DebitManagementAffairEvent (
    Id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    DebitManagementId int NOT NULL REFERENCES DebitManagement (Id) ON DELETE CASCADE,
    EventDate datetime NULL,
    EventText nvarchar(max) NULL
)
GO

-- The status history of the cases (MakeStatusProcess): new and old status, new and old file (NULL: none before).
CREATE TABLE DebitManagementStatusProcess (
    Id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    DebitManagementId int NOT NULL REFERENCES DebitManagement (Id) ON DELETE CASCADE,
    DebitManagementStatusId int NOT NULL,
    OldStatus int NULL,
    DebitManagementFileId int NULL,
    OldFileId int NULL,
    StatusDate datetime NOT NULL,
    ContoUserId int NULL REFERENCES ContoUser (Id)
)
GO

-- The interest rows of a case (debits and credits by date).
CREATE TABLE DebitManagementInterest (
    Id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    DebitManagementId int NOT NULL REFERENCES DebitManagement (Id) ON DELETE CASCADE,
    Debits decimal(18,2) NULL,
    DebitsDate datetime NULL,
    Credits decimal(18,2) NULL,
    CreditsDate datetime NULL
)
GO

-- The stored files (FileContent) and their links to the records that own them (Attachment.FromAvatarId).
CREATE TABLE FileStore (
    Id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    SrcAvatarId int NULL REFERENCES Avatar (Id) ON DELETE SET NULL,
    CreateDate datetime NOT NULL,
    AccessLevelId int NOT NULL DEFAULT 0,
    IsGenerated bit NOT NULL DEFAULT 0,
    IsArchiveable bit NOT NULL DEFAULT 0,
    IsArchived bit NOT NULL DEFAULT 0,
    [Name] nvarchar(500) NULL,
    OriginalName nvarchar(500) NULL,
    FileExtension nvarchar(20) NULL,
    LinkedText nvarchar(max) NULL,
    FileContent varbinary(max) NULL
)
GO

CREATE TABLE Attachment (
    Id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    FromAvatarId int NOT NULL REFERENCES Avatar (Id) ON DELETE CASCADE,
    ToFileStoreId int NOT NULL REFERENCES FileStore (Id) ON DELETE CASCADE,
    IsGenerated bit NOT NULL DEFAULT 0,
    isDefault bit NOT NULL DEFAULT 0
)
GO

-- The extra data values of a record (Lorlalia.Util.ExtraDataControl), by the owner's AvatarId.
CREATE TABLE ExtraData (
    Id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    AvatarId int NOT NULL REFERENCES Avatar (Id) ON DELETE CASCADE,
    Name nvarchar(100) NOT NULL,
    Value nvarchar(500) NULL
)
GO

-- The projects a case may belong to.
CREATE TABLE Project (
    Id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Name nvarchar(200) NOT NULL
)
GO

-- The ready-made texts of case events, offered when an event text is asked for.
CREATE TABLE DebitManagementEventTemplate (
    Id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Name nvarchar(500) NOT NULL
)
GO

-- The SMS queue that the message centre sends (TypeId: Communication.RowState; SendingDate: when it went out).
CREATE TABLE Sms (
    Id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    TypeId int NOT NULL DEFAULT 0,
    DueDate datetime NULL,
    SendingDate datetime NULL,
    Body nvarchar(max) NOT NULL,
    PhoneNumber nvarchar(50) NOT NULL,
    ContactName nvarchar(200) NULL,
    PartnerId int NULL REFERENCES Partner (Id) ON DELETE SET NULL,
    ContoUserId int NULL REFERENCES ContoUser (Id),
    SrcAvatarId int NULL REFERENCES Avatar (Id) ON DELETE SET NULL
)
GO

-- The SMS texts offered for a product (ProductId; the debt collection is 5).
CREATE TABLE LorlaliaSmsTemplate (
    Id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    ProductId int NOT NULL,
    Name nvarchar(100) NOT NULL,
    Body nvarchar(max) NOT NULL
)
GO

-- The e-mails queued for a case event.
CREATE TABLE DebitManagementEventToEmail (
    Id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    EmailId int NOT NULL REFERENCES Email (Id) ON DELETE CASCADE,
    DebitManagementEventId int NOT NULL
)
GO

-- The SMS queued for a case event (the package action).
CREATE TABLE DebitManagementEventToSms (
    Id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    SmsId int NOT NULL REFERENCES Sms (Id) ON DELETE CASCADE,
    DebitManagementEventId int NOT NULL REFERENCES DebitManagementEvent (Id) ON DELETE CASCADE
)
GO

-- The e-mail texts offered for a product (ProductId; the debt collection is 5).
CREATE TABLE LorlaliaEmailTemplate (
    Id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    ProductId int NOT NULL,
    Name nvarchar(100) NOT NULL,
    Subject nvarchar(500) NULL,
    BodyHtml nvarchar(max) NULL,
    IsHtml bit NOT NULL DEFAULT 1
)
GO

-- The letter templates (TemplateType 0: interest letter, 1: dunning letter); HeaderText/FooterText are RTF.
CREATE TABLE DebitLetterTemplate (
    Id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    TemplateType int NOT NULL DEFAULT 0,
    Name nvarchar(100) NOT NULL,
    DateCity nvarchar(100) NULL,
    SubscroberPerson nvarchar(100) NULL,
    SubscroberTitle nvarchar(100) NULL,
    HeaderText nvarchar(max) NULL,
    FooterText nvarchar(max) NULL
)
GO

-- The report formats (ReportType: Gardatra.Conto.Report.ReportTypes.Value).
CREATE TABLE Report (
    Id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    ReportType int NOT NULL,
    Name nvarchar(100) NOT NULL
)
GO

-- The firm's own name, address and contact channel (a single row).
CREATE TABLE Firm (
    Id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    ShortName nvarchar(100) NULL,
    RealZip nvarchar(10) NULL,
    RealCity nvarchar(100) NULL,
    RealStreet nvarchar(200) NULL,
    RealAddress nvarchar(200) NULL,
    ChannelId int NULL REFERENCES Channel (Id),
    ChannelValue nvarchar(100) NULL
)
GO

INSERT INTO ContoUser (LoginName, FullName) VALUES ('admin', N'Rendszergazda')
GO

-- The ledger's tax year (the imports from the ledger work in it).
INSERT INTO TaxYear (Name) VALUES (N'2026')
GO

INSERT INTO Channel (Name) VALUES (N'Telefon')
INSERT INTO Channel (Name) VALUES (N'Mobil')
INSERT INTO Channel (Name) VALUES (N'E-mail')
GO

INSERT INTO ClientNo (Name) VALUES (N'Ügyfélkód')
GO

INSERT INTO DebitManagementSettings (VoucherFormat, VoucherDigits, VoucherSepFirst, VoucherSepLast, YearNum, ClientNoId, EmailChannelId, SmsChannelId)
VALUES (0, 5, N'-', N'/', 2026, 1, 3, 2)
GO

INSERT INTO Report (ReportType, Name) VALUES (540, N'Felszólító levél')
INSERT INTO Report (ReportType, Name) VALUES (541, N'Késedelmi kamatterhelő levél')
INSERT INTO Report (ReportType, Name) VALUES (550, N'Partner beszámoló')
GO

INSERT INTO Firm (RealZip, RealCity, RealStreet, RealAddress) VALUES (N'', N'', N'', N'')
GO
