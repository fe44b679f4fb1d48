using System.Drawing;
using System.Windows.Forms;
using Gardatra.Custom;

namespace Gardatra.Conto.DebitManagement
{
    partial class DebitManagementDialog
    {
        // Head data above; below it the case's tabs (partner, references and payments, interest, extra data,
        // attachments, note) and the tabs of a saved case (todos, affair events, status history, interest rows).
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            debitManagementDataSet = new DebitManagementDataSet();
            debitManagementDataSet.DataSetName = "DebitManagementDataSet";
            debitManagementTableAdapter = new DebitManagementDataSetTableAdapters.DebitManagementTableAdapter();
            debitManagementEventTableAdapter = new DebitManagementDataSetTableAdapters.DebitManagementEventTableAdapter();
            contoUserTableAdapter = new DebitManagementDataSetTableAdapters.ContoUserTableAdapter();
            partnerContactTableAdapter = new DebitManagementDataSetTableAdapters.PartnerContactTableAdapter();
            debitManagementAquittanceTableAdapter = new DebitManagementDataSetTableAdapters.DebitManagementAquittanceTableAdapter();
            partnerAddressTableAdapter = new DebitManagementDataSetTableAdapters.PartnerAddressTableAdapter();
            debitManagementReferenceTableAdapter = new DebitManagementDataSetTableAdapters.DebitManagementReferenceTableAdapter();
            getCorrespondenceIdTableAdapter = new DebitManagementDataSetTableAdapters.GetCorrespondenceIdTableAdapter();
            debitManagementStatusTableAdapter = new DebitManagementDataSetTableAdapters.DebitManagementStatusTableAdapter();
            statusProcessTableAdapter = new DebitManagementDataSetTableAdapters.StatusProcessTableAdapter();
            debitInterestTableAdapter = new DebitManagementDataSetTableAdapters.DebitInterestTableAdapter();
            debitManagementInterestTableAdapter = new DebitManagementDataSetTableAdapters.DebitManagementInterestTableAdapter();
            debitManagementAffairEventTableAdapter = new DebitManagementDataSetTableAdapters.DebitManagementAffairEventTableAdapter();

            debitManagementBindingSource = Source("DebitManagement");
            debitManagementEventBindingSource = Source("DebitManagementEvent");
            contoUserBindingSource = Source("ContoUser");
            partnerContactBindingSource = Source("PartnerContact");
            debitManagementAquittanceBindingSource = Source("DebitManagementAquittance");
            partnerAddressBindingSource = Source("PartnerAddress");
            debitManagementReferenceBindingSource = Source("DebitManagementReference");
            getCorrespondenceIdBindingSource = Source("GetCorrespondenceId");
            debitManagementStatusBindingSource = Source("DebitManagementStatus");
            statusProcessBindingSource = Source("StatusProcess");
            debitInterestBindingSource = Source("DebitInterest");
            debitManagementInterestBindingSource = Source("DebitManagementInterest");
            debitManagementAffairEventBindingSource = Source("DebitManagementAffairEvent");

            // Columns that no grid shows.
            dataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn2 = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn3 = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn4 = new DataGridViewTextBoxColumn();
            debitAmountDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();

            SuspendLayout();

            // ---- head data ----
            UpperPanel = new Panel { Name = "UpperPanel", Dock = DockStyle.Top, Height = 176 };
            sepPanel = new Panel { Name = "sepPanel", Dock = DockStyle.Bottom, Height = 1, BackColor = Color.FromArgb(172, 168, 153) };
            VoucherNumGroupBox = new GroupBox { Name = "VoucherNumGroupBox", Text = "Ügylet", Location = new Point(8, 4), Size = new Size(250, 66) };
            OrdinalNumberLabel = Caption("OrdinalNumberLabel", "Sorszám:", 8, 18, VoucherNumGroupBox);
            OrdinalNumberIntegerLabel = new IntegerLabel { Name = "OrdinalNumberIntegerLabel", Location = new Point(90, 16), Size = new Size(80, 18) };
            IdentifierLabel = Caption("IdentifierLabel", "Azonosító:", 8, 40, VoucherNumGroupBox);
            IdentifierTextLabel = new Label { Name = "IdentifierTextLabel", Location = new Point(90, 40), Size = new Size(150, 18) };
            VoucherNumGroupBox.Controls.AddRange(new Control[] { OrdinalNumberIntegerLabel, IdentifierTextLabel });
            StatusGroupBox = new GroupBox { Name = "StatusGroupBox", Text = "Állapot", Location = new Point(8, 74), Size = new Size(250, 50) };
            StatusLabel = Caption("StatusLabel", "Állapot:", 8, 22, StatusGroupBox);
            StatusColorPanel = new Panel { Name = "StatusColorPanel", Location = new Point(70, 20), Size = new Size(18, 18), BorderStyle = BorderStyle.FixedSingle };
            StatusNameLabel = new Label { Name = "StatusNameLabel", Location = new Point(94, 22), Size = new Size(150, 18) };
            StatusGroupBox.Controls.AddRange(new Control[] { StatusColorPanel, StatusNameLabel });

            AffairLabel = Caption("AffairLabel", "Ügylet neve:*", 270, 10, UpperPanel);
            AffairNameEdit = new TextEdit { Name = "AffairNameEdit", Location = new Point(370, 8), Size = new Size(330, 20) };
            label1 = Caption("label1", "Partner:*", 270, 36, UpperPanel);
            PartnerEdit = new Gardatra.Conto.Partner.PartnerEdit { Name = "PartnerEdit", Location = new Point(370, 34), Size = new Size(300, 20) };
            AddressPartnerAddButton = new CButton { Name = "AddressPartnerAddButton", Text = "+", Location = new Point(674, 33), Size = new Size(26, 22) };
            DeadlineLabel = Caption("DeadlineLabel", "Fizetési határidő:*", 270, 62, UpperPanel);
            DeadlineDateEdit = new DateEdit { Name = "DeadlineDateEdit", Location = new Point(370, 60), Size = new Size(100, 20) };
            ContoUserLabel = new TextLabel { Name = "ContoUserLabel", Text = "Ügyintéző:*", Location = new Point(270, 88), Size = new Size(96, 18) };
            ServiceWorkerCombo = new CComboBox { Name = "ServiceWorkerCombo", Location = new Point(370, 86), Size = new Size(200, 21), DropDownStyle = ComboBoxStyle.DropDownList };
            devizaLabel = new TextLabel { Name = "devizaLabel", Text = "Deviza:", Location = new Point(270, 114), Size = new Size(96, 18) };
            devizaCombo = new CComboBox { Name = "devizaCombo", Location = new Point(370, 112), Size = new Size(80, 21), DropDownStyle = ComboBoxStyle.DropDownList };
            devizaCombo.Items.Add("HUF");
            devizaCombo.SelectedIndex = 0;
            panel9 = new Panel { Name = "panel9", Location = new Point(270, 138), Size = new Size(430, 26) };
            ProjectLinkLabel = new LinkLabel { Name = "ProjectLinkLabel", Text = "Projekt:", Location = new Point(0, 5), AutoSize = true };
            ProjectEdit = new Gardatra.Conto.Project.ProjectEdit { Name = "ProjectEdit", Location = new Point(100, 2), Size = new Size(200, 21) };
            linkLabel1 = new LinkLabel { Name = "linkLabel1", Text = "Projektek...", Location = new Point(310, 5), AutoSize = true };
            panel9.Controls.AddRange(new Control[] { ProjectLinkLabel, ProjectEdit, linkLabel1 });
            DebitAmountLabel = Caption("DebitAmountLabel", "Tartozás:", 720, 10, UpperPanel);
            starDebitDecimalLabel = new DecimalLabel { Name = "starDebitDecimalLabel", Location = new Point(790, 10), Size = new Size(100, 18) };
            PaidAmountLabel = Caption("PaidAmountLabel", "Befizetve:", 720, 36, UpperPanel);
            paidDecimalLabel = new DecimalLabel { Name = "paidDecimalLabel", Location = new Point(790, 36), Size = new Size(100, 18) };
            label2 = Caption("label2", "Egyenleg:", 720, 62, UpperPanel);
            balanceDecimalLabel = new DecimalLabel { Name = "balanceDecimalLabel", Location = new Point(790, 62), Size = new Size(100, 18), Font = new Font(Font, FontStyle.Bold) };
            triangleButton1 = new TriangleButton { Name = "triangleButton1", Location = new Point(720, 140), Size = new Size(20, 20), Visible = false };
            triangleButton2 = new TriangleButton { Name = "triangleButton2", Location = new Point(744, 140), Size = new Size(20, 20), Visible = false };
            UpperPanel.Controls.AddRange(new Control[] { sepPanel, VoucherNumGroupBox, StatusGroupBox, AffairNameEdit, PartnerEdit, AddressPartnerAddButton, DeadlineDateEdit,
                ContoUserLabel, ServiceWorkerCombo, devizaLabel, devizaCombo, panel9, starDebitDecimalLabel, paidDecimalLabel, balanceDecimalLabel, triangleButton1, triangleButton2 });

            // ---- the case's tabs ----
            DownPanel = new Panel { Name = "DownPanel", Dock = DockStyle.Fill };
            tabControl = new TabControl { Name = "tabControl", Dock = DockStyle.Top, Height = 250 };
            partnerChannelPage = Page("partnerChannelPage", "Partner, kapcsolattartók", tabControl);
            partnerGroupBox = new GroupBox { Name = "partnerGroupBox", Text = "Partner címe", Dock = DockStyle.Left, Width = 400 };
            ClientNoTextLabel = new Label { Name = "ClientNoTextLabel", Location = new Point(110, 20), Size = new Size(200, 18) };
            Caption("ClientNoLabel", "Ügyfélkód:", 8, 20, partnerGroupBox);
            AddressLabel = new TextLabel { Name = "AddressLabel", Text = "Cím:", Location = new Point(8, 46), Size = new Size(96, 18) };
            ZipTextEdit = new TextEdit { Name = "ZipTextEdit", Location = new Point(110, 44), Size = new Size(60, 20), ReadOnly = true };
            CityTextEdit = new TextEdit { Name = "CityTextEdit", Location = new Point(174, 44), Size = new Size(210, 20), ReadOnly = true };
            StreetTextEdit = new TextEdit { Name = "StreetTextEdit", Location = new Point(110, 70), Size = new Size(274, 20), ReadOnly = true };
            DefaultSmsLabel = Caption("DefaultSmsLabel", "SMS szám:", 8, 110, partnerGroupBox);
            DefaultSmsTextBox = new TextBox { Name = "DefaultSmsTextBox", Location = new Point(110, 108), Size = new Size(274, 20) };
            DefaultEmailLabel = Caption("DefaultEmailLabel", "E-mail cím:", 8, 136, partnerGroupBox);
            DefaultEmailTextBox = new TextBox { Name = "DefaultEmailTextBox", Location = new Point(110, 134), Size = new Size(274, 20) };
            partnerGroupBox.Controls.AddRange(new Control[] { ClientNoTextLabel, AddressLabel, ZipTextEdit, CityTextEdit, StreetTextEdit, DefaultSmsTextBox, DefaultEmailTextBox });
            panel3 = new Panel { Name = "panel3", Dock = DockStyle.Fill };
            ContactBrowser = Grid("ContactBrowser", partnerContactBindingSource, panel3);
            ContactBrowser.ShowDelete = false;
            contactNameDataGridViewTextBoxColumn = Col(new DataGridViewTextBoxColumn(), "ContactName", "Csatorna", ContactBrowser);
            valueDataGridViewTextBoxColumn = Col(new DataGridViewTextBoxColumn(), "Value", "Elérhetőség", ContactBrowser);
            toolStripSeparator2 = new ToolStripSeparator();
            DefaultSmsBtn = new ToolStripButton("SMS alapértelmezett") { Name = "DefaultSmsBtn" };
            toolStripSeparator7 = new ToolStripSeparator();
            DefaultEmailBtn = new ToolStripButton("E-mail alapértelmezett") { Name = "DefaultEmailBtn" };
            browserToolStrip3 = Tools("browserToolStrip3", ContactBrowser, panel3, toolStripSeparator2, DefaultSmsBtn, toolStripSeparator7, DefaultEmailBtn);
            partnerChannelPage.Controls.AddRange(new Control[] { panel3, partnerGroupBox });

            invoicePage = Page("invoicePage", "Hivatkozások, kiegyenlítések", tabControl);
            splitContainer1 = new SplitContainer { Name = "splitContainer1", Size = new Size(900, 220), Dock = DockStyle.Fill, SplitterDistance = 450 };
            invoiceGroupBox = new GroupBox { Name = "invoiceGroupBox", Text = "Tartozás hivatkozások (számlák)", Dock = DockStyle.Fill };
            panel4 = new Panel { Name = "panel4", Dock = DockStyle.Fill };
            ReferenceBrowser = Grid("ReferenceBrowser", debitManagementReferenceBindingSource, panel4);
            referenceDataGridViewTextBoxColumn = Col(new DataGridViewTextBoxColumn(), "Reference", "Hivatkozás", ReferenceBrowser);
            amountDataGridViewTextBoxColumn = Col(new DecimalColumn(), "Amount", "Összeg", ReferenceBrowser);
            PaidDeadlineColumn = Col(new DateColumn(), "PaidDeadline", "Fizetési határidő", ReferenceBrowser);
            debitManagementIdDataGridViewTextBoxColumn = Col(new IdentityColumn(), "DebitManagementId", "Ügylet", ReferenceBrowser);
            idDebitColumn = Col(new IdentityColumn(), "Id", "Id", ReferenceBrowser);
            toolStripSeparator3 = new ToolStripSeparator();
            referenceBrowserToolStrip = Tools("referenceBrowserToolStrip", ReferenceBrowser, panel4, toolStripSeparator3);
            invoiceGroupBox.Controls.Add(panel4);
            aquittanceGroupBox = new GroupBox { Name = "aquittanceGroupBox", Text = "Kiegyenlítések", Dock = DockStyle.Fill };
            panel16 = new Panel { Name = "panel16", Dock = DockStyle.Fill };
            AquittanceBrowser = Grid("AquittanceBrowser", debitManagementAquittanceBindingSource, panel16);
            AquittanceBrowser.ShowOpen = false;
            referenceColumn = Col(new DataGridViewTextBoxColumn(), "Reference", "Hivatkozás", AquittanceBrowser);
            nameDataGridViewTextBoxColumn1 = Col(new DataGridViewTextBoxColumn(), "Name", "Megnevezés", AquittanceBrowser);
            paymentDateDataGridViewTextBoxColumn = Col(new DateColumn(), "PaymentDate", "Dátum", AquittanceBrowser);
            paidAmountDataGridViewTextBoxColumn = Col(new DecimalColumn(), "PaidAmount", "Összeg", AquittanceBrowser);
            debitManagementIdDataGridViewTextBoxColumn1 = Col(new DataGridViewTextBoxColumn { Visible = false }, "DebitManagementId", "Ügylet", AquittanceBrowser);
            idAquittanceColumn = Col(new DataGridViewTextBoxColumn { Visible = false }, "Id", "Id", AquittanceBrowser);
            toolStripSeparator1 = new ToolStripSeparator();
            aquittanceBrowserToolStrip = Tools("aquittanceBrowserToolStrip", AquittanceBrowser, panel16, toolStripSeparator1);
            aquittanceGroupBox.Controls.Add(panel16);
            splitContainer1.Panel1.Controls.Add(invoiceGroupBox);
            splitContainer1.Panel2.Controls.Add(aquittanceGroupBox);
            invoicePage.Controls.Add(splitContainer1);

            InterestPage = Page("InterestPage", "Kamat", tabControl);
            panel5 = new Panel { Name = "panel5", Dock = DockStyle.Fill };
            FixInteresRadioBtn = new RadioButton { Name = "FixInteresRadioBtn", Text = "Fix kamat:", Location = new Point(10, 12), AutoSize = true };
            InterestRateDecomalEdit = new DecimalEdit { Name = "InterestRateDecomalEdit", Location = new Point(170, 10), Size = new Size(70, 20) };
            PercentLabel = Caption("PercentLabel", "%", 244, 12, panel5);
            NotFixInterestRadioBtn = new RadioButton { Name = "NotFixInterestRadioBtn", Text = "Kamattípus szerint:", Location = new Point(10, 40), AutoSize = true };
            InterestCombo = new CComboBox { Name = "InterestCombo", Location = new Point(170, 38), Size = new Size(200, 21), DropDownStyle = ComboBoxStyle.DropDownList };
            LastInterestLabel = Caption("LastInterestLabel", "Utolsó kamatszámítás:", 10, 72, panel5);
            LastInterestDateLabel = new DateLabel { Name = "LastInterestDateLabel", Location = new Point(170, 72), Size = new Size(100, 18) };
            panel5.Controls.AddRange(new Control[] { FixInteresRadioBtn, InterestRateDecomalEdit, NotFixInterestRadioBtn, InterestCombo, LastInterestDateLabel });
            InterestPage.Controls.Add(panel5);

            extraDataPage = Page("extraDataPage", "Egyedi adatok", tabControl);
            extraDataControl = new Lorlalia.Util.ExtraDataControl { Name = "extraDataControl", Dock = DockStyle.Fill };
            extraDataPage.Controls.Add(extraDataControl);
            attechementPage = Page("attechementPage", "Csatolmányok", tabControl);
            AttachmentBrowser = new Gardatra.Conto.Link.AttachmentsControl { Name = "AttachmentBrowser", Dock = DockStyle.Fill };
            attechementPage.Controls.Add(AttachmentBrowser);
            notPage = Page("notPage", "Megjegyzés", tabControl);
            noteTextBox = new TextBox { Name = "noteTextBox", Dock = DockStyle.Fill, Multiline = true, ScrollBars = ScrollBars.Vertical };
            notPage.Controls.Add(noteTextBox);

            // ---- the tabs of a saved case ----
            HeadTabControl = new TabControl { Name = "HeadTabControl", Dock = DockStyle.Fill };
            todoPage = Page("todoPage", "Teendők", HeadTabControl);
            panel1 = new Panel { Name = "panel1", Dock = DockStyle.Fill };
            Browser = Grid("Browser", debitManagementEventBindingSource, panel1);
            eventDateColumn = Col(new DateColumn(), "EventDate", "Dátum", Browser);
            nameColumn = Col(new DataGridViewTextBoxColumn { AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill }, "Name", "Teendő", Browser);
            paymentDeadlineColumn = Col(new DateColumn(), "PaymentDeadline", "Határidő", Browser);
            isSmsColumn = Col(new DataGridViewCheckBoxColumn { Width = 40 }, "IsSms", "SMS", Browser);
            isEmailColumn = Col(new DataGridViewCheckBoxColumn { Width = 40 }, "IsEmail", "E-mail", Browser);
            isLetterColumn = Col(new DataGridViewCheckBoxColumn { Width = 40 }, "IsLetter", "Levél", Browser);
            typeIdColumn = Col(new DebitEventRowStateColumn { Width = 40 }, "TypeId", "Állapot", Browser);
            idColumn = Col(new IdentityColumn(), "Id", "Id", Browser);
            debitManagementIdColumn = Col(new IdentityColumn(), "DebitManagementId", "Ügylet", Browser);
            toolStripSeparator4 = new ToolStripSeparator();
            ShowSmsBtn = new ToolStripMenuItem("Teendő SMS-e") { Name = "ShowSmsBtn" };
            ShowEmailBtn = new ToolStripMenuItem("Teendő e-mailje") { Name = "ShowEmailBtn" };
            ShowAllSmsBtn = new ToolStripMenuItem("Összes SMS") { Name = "ShowAllSmsBtn" };
            ShowAllEmailBtn = new ToolStripMenuItem("Összes e-mail") { Name = "ShowAllEmailBtn" };
            ShowSendingsBtn = new ToolStripSplitButton("Küldések") { Name = "ShowSendingsBtn" };
            ShowSendingsBtn.DropDownItems.AddRange(new ToolStripItem[] { ShowSmsBtn, ShowEmailBtn, ShowAllSmsBtn, ShowAllEmailBtn });
            toolStripSeparator5 = new ToolStripSeparator();
            PackegeActionBtn = new ToolStripButton("Értesítés") { Name = "PackegeActionBtn" };
            toolStripSeparator6 = new ToolStripSeparator();
            stornoBtn = new ToolStripButton("Lezárás") { Name = "stornoBtn" };
            browserToolStrip = Tools("browserToolStrip", Browser, panel1, toolStripSeparator4, ShowSendingsBtn, toolStripSeparator5, PackegeActionBtn, toolStripSeparator6, stornoBtn);
            BottomPanel = new Panel { Name = "BottomPanel", Dock = DockStyle.Bottom, Height = 70 };
            NotePanel = new Panel { Name = "NotePanel", Dock = DockStyle.Fill };
            panel15 = new Panel { Name = "panel15", Dock = DockStyle.Top, Height = 18 };
            panel2 = new Panel { Name = "panel2", Dock = DockStyle.Fill };
            NoteLabel = Caption("NoteLabel", "Teendő leírása:", 2, 2, panel2);
            panel15.Controls.Add(panel2);
            DescriptonTextBox = new TextBox { Name = "DescriptonTextBox", Dock = DockStyle.Fill, Multiline = true, ReadOnly = true };
            NotePanel.Controls.AddRange(new Control[] { DescriptonTextBox, panel15 });
            StornoDescriptionPanel = new Panel { Name = "StornoDescriptionPanel", Dock = DockStyle.Right, Width = 320, Visible = false };
            panel6 = new Panel { Name = "panel6", Dock = DockStyle.Top, Height = 18 };
            panel7 = new Panel { Name = "panel7", Dock = DockStyle.Fill };
            label3 = Caption("label3", "Lezárás indoklása:", 2, 2, panel7);
            panel6.Controls.Add(panel7);
            textBox1 = new TextBox { Name = "textBox1", Dock = DockStyle.Fill, Multiline = true, ReadOnly = true };
            StornoDescriptionPanel.Controls.AddRange(new Control[] { textBox1, panel6 });
            BottomPanel.Controls.AddRange(new Control[] { NotePanel, StornoDescriptionPanel });
            todoPage.Controls.AddRange(new Control[] { panel1, BottomPanel });

            eventPage = Page("eventPage", "Események", HeadTabControl);
            panel14 = new Panel { Name = "panel14", Dock = DockStyle.Fill };
            eventBrowser = Grid("eventBrowser", debitManagementAffairEventBindingSource, panel14);
            affairEventDateColumn = Col(new DateColumn(), "EventDate", "Dátum", eventBrowser);
            eventTextColumn = Col(new DataGridViewTextBoxColumn { AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill }, "EventText", "Esemény", eventBrowser);
            affairEventIdColumn = Col(new IdentityColumn(), "Id", "Id", eventBrowser);
            debitManagementIdAffairColumn = Col(new IdentityColumn(), "DebitManagementId", "Ügylet", eventBrowser);
            eventBrowserToolStrip = Tools("eventBrowserToolStrip", eventBrowser, panel14);
            panel11 = new Panel { Name = "panel11", Dock = DockStyle.Bottom, Height = 70 };
            panel12 = new Panel { Name = "panel12", Dock = DockStyle.Top, Height = 18 };
            panel13 = new Panel { Name = "panel13", Dock = DockStyle.Fill };
            label4 = Caption("label4", "Esemény szövege:", 2, 2, panel13);
            panel12.Controls.Add(panel13);
            eventTextBox = new TextBox { Name = "eventTextBox", Dock = DockStyle.Fill, Multiline = true, ReadOnly = true };
            panel11.Controls.AddRange(new Control[] { eventTextBox, panel12 });
            eventPage.Controls.AddRange(new Control[] { panel14, panel11 });

            statusChangingPage = Page("statusChangingPage", "Állapotváltozások", HeadTabControl);
            StatusBrowser = Grid("StatusBrowser", statusProcessBindingSource, statusChangingPage);
            StatusBrowser.ShowInsert = StatusBrowser.ShowDelete = StatusBrowser.ShowOpen = false;
            debitManagementStatusNameDataGridViewTextBoxColumn = Col(new DataGridViewTextBoxColumn(), "DebitManagementStatusName", "Állapot", StatusBrowser);
            statusDateDataGridViewTextBoxColumn = Col(new DateColumn(), "StatusDate", "Dátum", StatusBrowser);
            debitManagementFileNameDataGridViewTextBoxColumn = Col(new DataGridViewTextBoxColumn(), "DebitManagementFileName", "Állomány", StatusBrowser);
            fullNameDataGridViewTextBoxColumn = Col(new DataGridViewTextBoxColumn(), "FullName", "Felhasználó", StatusBrowser);
            idDataGridViewTextBoxColumn2 = Col(new IdentityColumn(), "Id", "Id", StatusBrowser);
            debitManagementIdDataGridViewTextBoxColumn2 = Col(new IdentityColumn(), "DebitManagementId", "Ügylet", StatusBrowser);

            debitInterestPage = Page("debitInterestPage", "Kamatszámítás", HeadTabControl);
            panel8 = new Panel { Name = "panel8", Dock = DockStyle.Fill };
            InterestBrowser = Grid("InterestBrowser", debitManagementInterestBindingSource, panel8);
            InterestBrowser.ShowInsert = InterestBrowser.ShowDelete = InterestBrowser.ShowOpen = false;
            debitsColumn = Col(new DecimalColumn(), "Debits", "Terhelés", InterestBrowser);
            debitsDateDataGridViewTextBoxColumn = Col(new DateColumn(), "DebitsDate", "Terhelés dátuma", InterestBrowser);
            creditsDataGridViewTextBoxColumn = Col(new DecimalColumn(), "Credits", "Jóváírás", InterestBrowser);
            creditsDateDataGridViewTextBoxColumn = Col(new DateColumn(), "CreditsDate", "Jóváírás dátuma", InterestBrowser);
            idColumn3 = Col(new IdentityColumn(), "Id", "Id", InterestBrowser);
            debitManagementIdColumn3 = Col(new IdentityColumn(), "DebitManagementId", "Ügylet", InterestBrowser);
            toolStripSeparator8 = new ToolStripSeparator();
            browserToolStrip1 = Tools("browserToolStrip1", InterestBrowser, panel8, toolStripSeparator8);
            panel10 = new Panel { Name = "panel10", Dock = DockStyle.Bottom, Height = 0 };
            debitInterestPage.Controls.AddRange(new Control[] { panel8, panel10 });

            DownPanel.Controls.AddRange(new Control[] { HeadTabControl, tabControl });
            DataPanel.Controls.AddRange(new Control[] { DownPanel, UpperPanel });

            // ---- bindings ----
            Bind(AffairNameEdit, "Value", debitManagementBindingSource, "Name");
            Bind(PartnerEdit, "Value", debitManagementBindingSource, "PartnerId");
            Bind(DeadlineDateEdit, "Value", debitManagementBindingSource, "PaymentDeadline");
            ServiceWorkerCombo.DataSource = contoUserBindingSource;
            ServiceWorkerCombo.DisplayMember = "FullName";
            ServiceWorkerCombo.ValueMember = "Id";
            Bind(ServiceWorkerCombo, "SelectedValue", debitManagementBindingSource, "ContoUserId");
            Bind(OrdinalNumberIntegerLabel, "Text", debitManagementBindingSource, "Ordinalnumber");
            Bind(IdentifierTextLabel, "Text", debitManagementBindingSource, "Identifier");
            Bind(ProjectEdit, "SelectedValue", debitManagementBindingSource, "ProjectId");
            Bind(DefaultSmsTextBox, "Text", debitManagementBindingSource, "DefaultSms");
            Bind(DefaultEmailTextBox, "Text", debitManagementBindingSource, "DefaultEmail");
            Bind(noteTextBox, "Text", debitManagementBindingSource, "Note");
            Bind(FixInteresRadioBtn, "Checked", debitManagementBindingSource, "IsFixInterest");
            Bind(InterestRateDecomalEdit, "Value", debitManagementBindingSource, "InterestRate");
            InterestCombo.DataSource = debitInterestBindingSource;
            InterestCombo.DisplayMember = "Name";
            InterestCombo.ValueMember = "Id";
            Bind(InterestCombo, "SelectedValue", debitManagementBindingSource, "DebitInterestId");
            Bind(LastInterestDateLabel, "Text", debitManagementBindingSource, "LastInterestDate");
            Bind(ClientNoTextLabel, "Text", partnerAddressBindingSource, "ClientNo");
            Bind(ZipTextEdit, "Text", partnerAddressBindingSource, "Zip");
            Bind(CityTextEdit, "Text", partnerAddressBindingSource, "City");
            Bind(StreetTextEdit, "Text", partnerAddressBindingSource, "Street");
            Bind(DescriptonTextBox, "Text", debitManagementEventBindingSource, "Description");
            Bind(textBox1, "Text", debitManagementEventBindingSource, "StornoDescription");
            Bind(eventTextBox, "Text", debitManagementAffairEventBindingSource, "EventText");

            // ---- events ----
            Browser.RecInsertCommand += EventBrowser_RecInsertCommand;
            Browser.RecOpenCommand += EventBrowser_RecOpenCommand;
            Browser.RecRefreshCommand += EventBrowser_RecRefreshCommand;
            Browser.RecDeleteCommand += EventBrowser_RecDeleteCommand;
            Browser.RowEnter += Browser_RowEnter;
            stornoBtn.Click += EventBrowser_RecDeleteCommand;
            ShowEmailBtn.Click += ShowEmailBtn_Click;
            ShowAllEmailBtn.Click += ShowAllEmailBtn_Click;
            ShowSmsBtn.Click += ShowSmsBtn_Click;
            ShowAllSmsBtn.Click += ShowAllSmsBtn_Click;
            PackegeActionBtn.Click += PackegeActionBtn_Click;
            eventBrowser.RecInsertCommand += eventBrowser_RecInsertCommand_1;
            eventBrowser.RecOpenCommand += eventBrowser_RecOpenCommand_1;
            eventBrowser.RecRefreshCommand += eventBrowser_RecRefreshCommand_1;
            eventBrowser.RecDeleteCommand += eventBrowser_RecDeleteCommand_1;
            AquittanceBrowser.RecRefreshCommand += AquittanceBrowser_RecRefreshCommand;
            AquittanceBrowser.RecInsertCommand += AquittanceBrowser_RecInsertCommand;
            AquittanceBrowser.RecDeleteCommand += AquittanceBrowser_RecDeleteCommand;
            ReferenceBrowser.RecRefreshCommand += ReferenceBrowser_RecRefreshCommand;
            ReferenceBrowser.RecInsertCommand += ReferenceBrowser_RecInsertCommand;
            ReferenceBrowser.RecDeleteCommand += ReferenceBrowser_RecDeleteCommand;
            ContactBrowser.RecRefreshCommand += ContactBrowser_RecRefreshCommand;
            ContactBrowser.RecInsertCommand += ContactBrowser_RecInsertCommand;
            DefaultSmsBtn.Click += DefaultSmsBtn_Click;
            DefaultEmailBtn.Click += DefaultEmailBtn_Click;
            PartnerEdit.DataChangeCommitted += PartnerEdit_DataChangeCommitted;
            AddressPartnerAddButton.Click += AddressPartnerAddButton_Click;
            FixInteresRadioBtn.CheckedChanged += FixInteresRadioBtn_CheckedChanged;
            linkLabel1.LinkClicked += linkLabel1_LinkClicked;
            formManager.FormChangeLog += formManager_FormChangeLog;
            // The toolstrips show the buttons of the commands wired above.
            foreach (BrowserToolStrip tools in new[] { browserToolStrip, browserToolStrip1, browserToolStrip3, aquittanceBrowserToolStrip, referenceBrowserToolStrip, eventBrowserToolStrip })
                tools.BrowserGrid = tools.BrowserGrid;
            Load += DebitManagementDialog_Load;
            Shown += DebitManagementDialog_Shown;

            Text = "Tartozás ügylet";
            ClientSize = new Size(910, 700);
            StartPosition = FormStartPosition.CenterParent;
            ResumeLayout(false);
        }

        private BindingSource Source(string AMember)
        {
            BindingSource source = new BindingSource(components);
            source.DataSource = debitManagementDataSet;
            source.DataMember = AMember;
            return source;
        }

        private static Label Caption(string AName, string AText, int ALeft, int ATop, Control AParent)
        {
            Label label = new Label { Name = AName, Text = AText, Location = new Point(ALeft, ATop), AutoSize = true };
            AParent.Controls.Add(label);
            return label;
        }

        private static TabPage Page(string AName, string AText, TabControl AParent)
        {
            TabPage page = new TabPage(AText) { Name = AName, UseVisualStyleBackColor = true };
            AParent.TabPages.Add(page);
            return page;
        }

        private static CBrowserGrid Grid(string AName, BindingSource ASource, Control AParent)
        {
            CBrowserGrid grid = new CBrowserGrid { Name = AName, Dock = DockStyle.Fill, AutoGenerateColumns = false, ReadOnly = true,
                AllowUserToResizeColumns = true, BackgroundColor = SystemColors.Window };
            grid.DataSource = ASource;
            AParent.Controls.Add(grid);
            return grid;
        }

        private static T Col<T>(T AColumn, string AProperty, string AHeader, DataGridView AGrid) where T : DataGridViewColumn
        {
            AColumn.DataPropertyName = AProperty;
            AColumn.HeaderText = AHeader;
            AColumn.Name = AProperty + AGrid.Name;
            AColumn.ReadOnly = true;
            AColumn.Visible = AColumn.Visible && !(AColumn is IdentityColumn);
            AGrid.Columns.Add(AColumn);
            return AColumn;
        }

        private static BrowserToolStrip Tools(string AName, CBrowserGrid AGrid, Control AParent, params ToolStripItem[] AItems)
        {
            BrowserToolStrip tools = new BrowserToolStrip { Name = AName, GripStyle = ToolStripGripStyle.Hidden, RenderMode = ToolStripRenderMode.System };
            tools.BrowserGrid = AGrid;
            tools.Items.AddRange(AItems);
            AParent.Controls.Add(tools);
            return tools;
        }

        private static void Bind(Control AControl, string AProperty, BindingSource ASource, string AMember)
        {
            AControl.DataBindings.Add(new Binding(AProperty, ASource, AMember, true));
        }
    }
}
