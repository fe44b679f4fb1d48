/*
 * Gathers everything grouped sending works with: the open cases matching the filters, with their
 * contacts and balance; the file and status lists; the product's e-mail and SMS templates; the SMS
 * queue; and a case's events. It also holds the statement of one case. Each table has its own
 * adapter, and most adapters only read. The SMS and event adapters also save: new Sms and event
 * rows are made and added through the New/Add pairs and inserted by Update, and changed event
 * states are written back. The caller picks cases through the Select column and finds cases and
 * templates by id with FindById.
 */
using System;
using System.Data;
using Gardatra.Db;

namespace Gardatra.Conto.DebitManagement
{
    // Grouped package sending: the cases to send to with their contacts, the filters' files and statuses, the e-mail
    // and SMS templates, the SMS queue, the cases' events; and the statement rows of one case (its references and
    // payments) that SendingEmailDetail mails as a table.
    public class GroupedPackageSendingDataSet : DataSet
    {
        public GroupedPackageSendingDataSet()
        {
            DataSetName = "GroupedPackageSendingDataSet";
            Tables.Add(new DebitManagementDetailsDataTable());
            Tables.Add(new DebitManagementDataTable());
            // The file list and the status list share NamedDataTable and are told apart only by
            // the name passed here. That name must match what the DebitManagementFile and
            // DebitManagementStatus properties look up.
            Tables.Add(new NamedDataTable("DebitManagementFile"));
            Tables.Add(new NamedDataTable("DebitManagementStatus"));
            Tables.Add(new LorlaliaEmailTemplateDataTable());
            Tables.Add(new LorlaliaSmsTemplateDataTable());
            Tables.Add(new SmsDataTable());
            Tables.Add(new DebitManagementEventDataTable());
        }

        public DebitManagementDetailsDataTable DebitManagementDetails { get { return (DebitManagementDetailsDataTable)Tables["DebitManagementDetails"]; } }
        public DebitManagementDataTable DebitManagement { get { return (DebitManagementDataTable)Tables["DebitManagement"]; } }
        public NamedDataTable DebitManagementFile { get { return (NamedDataTable)Tables["DebitManagementFile"]; } }
        public NamedDataTable DebitManagementStatus { get { return (NamedDataTable)Tables["DebitManagementStatus"]; } }
        public LorlaliaEmailTemplateDataTable LorlaliaEmailTemplate { get { return (LorlaliaEmailTemplateDataTable)Tables["LorlaliaEmailTemplate"]; } }
        public LorlaliaSmsTemplateDataTable LorlaliaSmsTemplate { get { return (LorlaliaSmsTemplateDataTable)Tables["LorlaliaSmsTemplate"]; } }
        public SmsDataTable Sms { get { return (SmsDataTable)Tables["Sms"]; } }
        public DebitManagementEventDataTable DebitManagementEvent { get { return (DebitManagementEventDataTable)Tables["DebitManagementEvent"]; } }

        public class DebitManagementDataTable : TypedTable<DebitManagementRow>
        {
            public DebitManagementDataTable() : base("DebitManagement")
            {
                // Select is not a stored column. Fill returns it as a false bit, so every fetched
                // case starts unselected and the grid can tick it.
                Column("Select", typeof(bool));
                Key(Column("Id", typeof(int)));
                Column("AvatarId", typeof(int));
                Column("PartnerId", typeof(int));
                // The string and decimal columns are declared with the types the Fill query
                // returns for them.
                foreach (string c in new[] { "PartnerName", "Identifier", "EmailAddress", "PhoneNumber" }) Column(c, typeof(string));
                foreach (string c in new[] { "TotalAmount", "PaidAmount", "Balance" }) Column(c, typeof(decimal));
            }

            /// <summary>
            /// Find searches by the table's key, Id. An id that was not loaded gives null, so
            /// callers must check the result.
            /// </summary>
            public DebitManagementRow FindById(int AId) { return (DebitManagementRow)Rows.Find(AId); }
        }

        public class DebitManagementRow : DataRow
        {
            internal DebitManagementRow(DataRowBuilder rb) : base(rb) { }
            /// <summary>
            /// The getters cast directly. Fill never leaves EmailAddress or PhoneNumber null,
            /// because its query turns missing contacts into empty strings, but a row built by hand
            /// must set them before they are read.
            /// </summary>
            public bool Select { get { return (bool)this["Select"]; } set { this["Select"] = value; } }
            public string EmailAddress { get { return (string)this["EmailAddress"]; } set { this["EmailAddress"] = value; } }
            public string PhoneNumber { get { return (string)this["PhoneNumber"]; } set { this["PhoneNumber"] = value; } }
        }

        // A list of a combo: Id and Name.
        public class NamedDataTable : TypedTable<DataRow>
        {
            /// <summary>
            /// The parameterless constructor uses the name "Named". This DataSet always calls the
            /// named overload.
            /// </summary>
            public NamedDataTable() : this("Named") { }
            public NamedDataTable(string AName) : base(AName)
            {
                Key(Column("Id", typeof(int)));
                Column("Name", typeof(string));
            }
        }

        public class LorlaliaEmailTemplateDataTable : TypedTable<LorlaliaEmailTemplateRow>
        {
            public LorlaliaEmailTemplateDataTable() : base("LorlaliaEmailTemplate")
            {
                Key(Column("Id", typeof(int)));
                // The template query returns Subject and BodyHtml as empty strings in place of
                // NULL, so their getters do not meet DBNull. Name and IsHtml get no such guard.
                foreach (string c in new[] { "Name", "Subject", "BodyHtml" }) Column(c, typeof(string));
                Column("IsHtml", typeof(bool));
            }

            /// <summary>
            /// Works like DebitManagementDataTable.FindById and also returns null for an id that
            /// was not loaded.
            /// </summary>
            public LorlaliaEmailTemplateRow FindById(int AId) { return (LorlaliaEmailTemplateRow)Rows.Find(AId); }
        }

        public class LorlaliaEmailTemplateRow : DataRow
        {
            internal LorlaliaEmailTemplateRow(DataRowBuilder rb) : base(rb) { }
            public string Subject { get { return (string)this["Subject"]; } }
            public string BodyHtml { get { return (string)this["BodyHtml"]; } }
            public bool IsHtml { get { return (bool)this["IsHtml"]; } }
        }

        public class LorlaliaSmsTemplateDataTable : TypedTable<LorlaliaSmsTemplateRow>
        {
            public LorlaliaSmsTemplateDataTable() : base("LorlaliaSmsTemplate")
            {
                Key(Column("Id", typeof(int)));
                Column("Name", typeof(string));
                // Body comes from the query without ISNULL, so the Body getter throws on a
                // template stored without a body.
                Column("Body", typeof(string));
            }

            public LorlaliaSmsTemplateRow FindById(int AId) { return (LorlaliaSmsTemplateRow)Rows.Find(AId); }
        }

        public class LorlaliaSmsTemplateRow : DataRow
        {
            internal LorlaliaSmsTemplateRow(DataRowBuilder rb) : base(rb) { }
            public string Body { get { return (string)this["Body"]; } }
        }

        public class SmsDataTable : TypedTable<SmsRow>
        {
            public SmsDataTable() : base("Sms")
            {
                // Id comes from the database. The insert reads back only the new Id, by
                // SCOPE_IDENTITY().
                IdentityKey("Id");
                Column("TypeId", typeof(int));
                Column("DueDate", typeof(DateTime));
                Column("Body", typeof(string));
                Column("PhoneNumber", typeof(string));
            }

            /// <summary>
            /// A new SmsRow is detached until AddSmsRow adds it. Its fields start as DBNull, and
            /// their getters throw until they are set.
            /// </summary>
            public SmsRow NewSmsRow() { return (SmsRow)NewRow(); }
            public void AddSmsRow(SmsRow ARow) { Rows.Add(ARow); }
        }

        public class SmsRow : DataRow
        {
            internal SmsRow(DataRowBuilder rb) : base(rb) { }
            public int TypeId { get { return (int)this["TypeId"]; } set { this["TypeId"] = value; } }
            public DateTime DueDate { get { return (DateTime)this["DueDate"]; } set { this["DueDate"] = value; } }
            public string Body { get { return (string)this["Body"]; } set { this["Body"] = value; } }
            public string PhoneNumber { get { return (string)this["PhoneNumber"]; } set { this["PhoneNumber"] = value; } }
        }

        public class DebitManagementEventDataTable : TypedTable<DebitManagementEventRow>
        {
            public DebitManagementEventDataTable() : base("DebitManagementEvent")
            {
                // This copy of the event table has no StornoDescription column, and its adapter
                // writes only TypeId when updating an existing event.
                IdentityKey("Id");
                Column("DebitManagementId", typeof(int));
                Column("TypeId", typeof(int));
                foreach (string c in new[] { "Reference", "Name", "Description" }) Column(c, typeof(string));
                Column("EventDate", typeof(DateTime));
                Column("PaymentDeadline", typeof(DateTime));
                foreach (string c in new[] { "IsSms", "IsEmail", "IsLetter", "IsAllowGroupEmail" }) Column(c, typeof(bool));
            }

            /// <summary>
            /// As with the SMS rows, a new event is saved by Update only after
            /// AddDebitManagementEventRow puts it in the table.
            /// </summary>
            public DebitManagementEventRow NewDebitManagementEventRow() { return (DebitManagementEventRow)NewRow(); }
            public void AddDebitManagementEventRow(DebitManagementEventRow ARow) { Rows.Add(ARow); }
        }

        public class DebitManagementEventRow : DataRow
        {
            internal DebitManagementEventRow(DataRowBuilder rb) : base(rb) { }
            public int DebitManagementId { get { return (int)this["DebitManagementId"]; } set { this["DebitManagementId"] = value; } }
            public int TypeId { get { return (int)this["TypeId"]; } set { this["TypeId"] = value; } }
            public string Reference { get { return (string)this["Reference"]; } set { this["Reference"] = value; } }
            public string Name { get { return (string)this["Name"]; } set { this["Name"] = value; } }
            public string Description { get { return (string)this["Description"]; } set { this["Description"] = value; } }
            public DateTime EventDate { get { return (DateTime)this["EventDate"]; } set { this["EventDate"] = value; } }
            public DateTime PaymentDeadline { get { return (DateTime)this["PaymentDeadline"]; } set { this["PaymentDeadline"] = value; } }
            public bool IsSms { get { return (bool)this["IsSms"]; } set { this["IsSms"] = value; } }
            public bool IsEmail { get { return (bool)this["IsEmail"]; } set { this["IsEmail"] = value; } }
            public bool IsLetter { get { return (bool)this["IsLetter"]; } set { this["IsLetter"] = value; } }
            public bool IsAllowGroupEmail { get { return (bool)this["IsAllowGroupEmail"]; } set { this["IsAllowGroupEmail"] = value; } }
        }

        /// <summary>
        /// The details table has no key. Its rows form a statement in date order, one line per
        /// reference or payment.
        /// </summary>
        public class DebitManagementDetailsDataTable : TypedTable<DebitManagementDetailsRow>
        {
            public DebitManagementDetailsDataTable() : base("DebitManagementDetails")
            {
                Column("Reference", typeof(string));
                Column("Date", typeof(DateTime));
                Column("DebitAmount", typeof(decimal));
                Column("PaidAmount", typeof(decimal));
                Column("PartnerName", typeof(string));
                Column("Identifier", typeof(string));
            }

            public DebitManagementDetailsRow NewDebitManagementDetailsRow() { return (DebitManagementDetailsRow)NewRow(); }
            public void AddDebitManagementDetailsRow(DebitManagementDetailsRow ARow) { Rows.Add(ARow); }
        }

        public class DebitManagementDetailsRow : DataRow
        {
            internal DebitManagementDetailsRow(DataRowBuilder rb) : base(rb) { }
            public string Reference { get { return (string)this["Reference"]; } set { this["Reference"] = value; } }
            public DateTime Date { get { return (DateTime)this["Date"]; } }
            public decimal DebitAmount { get { return (decimal)this["DebitAmount"]; } set { this["DebitAmount"] = value; } }
            public decimal PaidAmount { get { return (decimal)this["PaidAmount"]; } set { this["PaidAmount"] = value; } }
            public string PartnerName { get { return (string)this["PartnerName"]; } }
            /// <summary>
            /// Identifier is the only getter here that checks IsNull, because the details query
            /// returns the case's Identifier without ISNULL. A NULL becomes "".
            /// </summary>
            public string Identifier { get { return IsNull("Identifier") ? string.Empty : (string)this["Identifier"]; } }
        }
    }
}

namespace Gardatra.Conto.DebitManagement.GroupedPackageSendingDataSetTableAdapters
{
    // A case's references (debt by payment deadline) and payments (by payment date), in date order.
    public class DebitManagementDetailsTableAdapter : TableAdapterBase
    {
        /// <summary>
        /// ADebitId limits both halves of the query. An unknown id gives no rows.
        /// </summary>
        public int Fill(GroupedPackageSendingDataSet.DebitManagementDetailsDataTable ATable, int ADebitId)
        {
            // Both halves of UNION ALL return the same columns in the same order, and the result
            // takes its column names from the first half. A reference line carries its amount as
            // DebitAmount and 0 as PaidAmount. A payment line carries 0 as DebitAmount, its
            // payment as PaidAmount, and a fixed text as its reference. Both sides cast the
            // amounts to decimal(18,2) so the union's column types match. Example: a 10000
            // reference and a 4000 payment give two lines whose columns sum to 10000 debit and
            // 4000 paid. ORDER BY applies to the whole union.
            return FillTable(ATable,
                "SELECT r.Reference, r.PaidDeadline AS Date, CAST(r.Amount AS decimal(18,2)) AS DebitAmount, CAST(0 AS decimal(18,2)) AS PaidAmount, " +
                "p.Name AS PartnerName, d.Identifier FROM DebitManagementReference r INNER JOIN DebitManagement d ON d.Id = r.DebitManagementId " +
                "INNER JOIN Partner p ON p.Id = d.PartnerId WHERE d.Id = @DebitId " +
                "UNION ALL SELECT N'Befizetés', a.PaymentDate, CAST(0 AS decimal(18,2)), CAST(a.PaidAmount AS decimal(18,2)), p.Name, d.Identifier " +
                "FROM DebitManagementAquittance a INNER JOIN DebitManagement d ON d.Id = a.DebitManagementId " +
                "INNER JOIN Partner p ON p.Id = d.PartnerId WHERE d.Id = @DebitId ORDER BY Date",
                "@DebitId", ADebitId);
        }
    }

    // The open cases of the file, status and partner (0: all) whose partner has a client number like the filter ("%": all),
    // with the debt, paid sum and balance, and the case's e-mail address and SMS number (its own, else the partner's first
    // contact of the channels of the settings; empty when there is none).
    public class DebitManagementTableAdapter : TableAdapterBase
    {
        public int Fill(GroupedPackageSendingDataSet.DebitManagementDataTable ATable, int AFileId, int ATypeId, int APartnerId, string AClientNo,
            int AEmailChannelId, int ASmsChannelId)
        {
            // The paid sum is a correlated subquery run twice, once for PaidAmount and once for
            // Balance, and ISNULL turns "no payments" into 0. Example: a 50000 debt with payments
            // of 20000 and 5000 gives PaidAmount 25000 and Balance 25000. For each contact, NULLIF
            // treats an empty stored default as missing; next comes the partner's lowest-Id
            // contact on the given channel, and '' is the last resort. Closed cases and cases with
            // IsArrenged set are always left out. A partner passes the client number filter when
            // any one of its numbers matches the pattern.
            return FillTable(ATable,
                @"SELECT CAST(0 AS bit) AS [Select], d.Id, d.AvatarId, d.PartnerId, p.Name AS PartnerName, ISNULL(d.Identifier, '') AS Identifier,
                    d.DebitAmount AS TotalAmount, ISNULL((SELECT SUM(a.PaidAmount) FROM DebitManagementAquittance a WHERE a.DebitManagementId = d.Id), 0) AS PaidAmount,
                    d.DebitAmount - ISNULL((SELECT SUM(a.PaidAmount) FROM DebitManagementAquittance a WHERE a.DebitManagementId = d.Id), 0) AS Balance,
                    ISNULL(NULLIF(d.DefaultEmail, ''), ISNULL((SELECT TOP 1 c.Value FROM PartnerContact c WHERE c.PartnerId = d.PartnerId AND c.ChannelId = @EmailChannelId ORDER BY c.Id), '')) AS EmailAddress,
                    ISNULL(NULLIF(d.DefaultSms, ''), ISNULL((SELECT TOP 1 c.Value FROM PartnerContact c WHERE c.PartnerId = d.PartnerId AND c.ChannelId = @SmsChannelId ORDER BY c.Id), '')) AS PhoneNumber
                  FROM DebitManagement d INNER JOIN Partner p ON p.Id = d.PartnerId
                  WHERE d.IsClosed = 0 AND d.IsArrenged = 0 AND (@FileId = 0 OR d.DebitManagementFileId = @FileId) AND (@TypeId = 0 OR d.TypeId = @TypeId)
                    AND (@PartnerId = 0 OR d.PartnerId = @PartnerId)
                    AND (@ClientNo = '%' OR EXISTS (SELECT n.Id FROM PartnerClientNo n WHERE n.PartnerId = d.PartnerId AND n.Value LIKE @ClientNo))
                  ORDER BY p.Name, d.Identifier",
                "@FileId", AFileId, "@TypeId", ATypeId, "@PartnerId", APartnerId, "@ClientNo", AClientNo, "@EmailChannelId", AEmailChannelId, "@SmsChannelId", ASmsChannelId);
        }
    }

    public class DebitManagementFileTableAdapter : TableAdapterBase
    {
        public int Fill(GroupedPackageSendingDataSet.NamedDataTable ATable)
        {
            // Archive files are left out, so only active files can be chosen as a filter.
            return FillTable(ATable, "SELECT Id, Name FROM DebitManagementFile WHERE IsArchive = 0 ORDER BY Name");
        }
    }

    public class DebitManagementStatusTableAdapter : TableAdapterBase
    {
        public int Fill(GroupedPackageSendingDataSet.NamedDataTable ATable)
        {
            return FillTable(ATable, "SELECT Id, Name FROM DebitManagementStatus ORDER BY Name");
        }
    }

    public class LorlaliaEmailTemplateTableAdapter : TableAdapterBase
    {
        public int Fill(GroupedPackageSendingDataSet.LorlaliaEmailTemplateDataTable ATable, int AProductId)
        {
            // Only templates of the given product are returned. ISNULL gives every row a non-null
            // Subject and BodyHtml.
            return FillTable(ATable, "SELECT Id, Name, ISNULL(Subject, '') AS Subject, ISNULL(BodyHtml, '') AS BodyHtml, IsHtml " +
                "FROM LorlaliaEmailTemplate WHERE ProductId = @ProductId ORDER BY Name", "@ProductId", AProductId);
        }
    }

    public class LorlaliaSmsTemplateTableAdapter : TableAdapterBase
    {
        public int Fill(GroupedPackageSendingDataSet.LorlaliaSmsTemplateDataTable ATable, int AProductId)
        {
            return FillTable(ATable, "SELECT Id, Name, Body FROM LorlaliaSmsTemplate WHERE ProductId = @ProductId ORDER BY Name", "@ProductId", AProductId);
        }
    }

    // The SMS queue's waiting messages; new rows are queued.
    public class SmsTableAdapter : TableAdapterBase
    {
        public int Fill(GroupedPackageSendingDataSet.SmsDataTable ATable)
        {
            // The queue is read in Id order.
            return FillTable(ATable, "SELECT Id, TypeId, DueDate, Body, PhoneNumber FROM Sms WHERE TypeId = 0 ORDER BY Id");
        }

        public int Update(GroupedPackageSendingDataSet.SmsDataTable ATable)
        {
            // Only an insert statement is given. The read-back selects just the new Id, so the
            // row's other values stay as the caller set them.
            return UpdateRows(ATable, "INSERT INTO Sms (TypeId, DueDate, Body, PhoneNumber) VALUES (@TypeId, @DueDate, @Body, @PhoneNumber) " +
                "SELECT Id FROM Sms WHERE Id = SCOPE_IDENTITY()", null, null);
        }
    }

    // The events of a case: their state is changed, new ones are added.
    public class DebitManagementEventTableAdapter : TableAdapterBase
    {
        public int Fill(GroupedPackageSendingDataSet.DebitManagementEventDataTable ATable, int ADebitId)
        {
            // The select list matches the table's twelve columns, in the table's order.
            return FillTable(ATable, "SELECT Id, DebitManagementId, TypeId, Reference, Name, Description, EventDate, PaymentDeadline, IsSms, IsEmail, IsLetter, IsAllowGroupEmail " +
                "FROM DebitManagementEvent WHERE DebitManagementId = @DebitId ORDER BY Id", "@DebitId", ADebitId);
        }

        public int Update(GroupedPackageSendingDataSet.DebitManagementEventDataTable ATable)
        {
            // An added event is inserted with all its columns and gets its Id back. A changed
            // event writes only TypeId, matched by its original Id, so edits to other fields of a
            // loaded event are not saved.
            return UpdateRows(ATable,
                "INSERT INTO DebitManagementEvent (DebitManagementId, TypeId, Reference, Name, Description, EventDate, PaymentDeadline, IsSms, IsEmail, IsLetter, IsAllowGroupEmail) " +
                "VALUES (@DebitManagementId, @TypeId, @Reference, @Name, @Description, @EventDate, @PaymentDeadline, @IsSms, @IsEmail, @IsLetter, @IsAllowGroupEmail) " +
                "SELECT Id FROM DebitManagementEvent WHERE Id = SCOPE_IDENTITY()",
                "UPDATE DebitManagementEvent SET TypeId = @TypeId WHERE Id = @Original_Id", null);
        }
    }
}
