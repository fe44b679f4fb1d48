using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Reflection;
using System.Windows.Forms;
using Gardatra.Db;

namespace Gardatra.Base
{
    // The outcome of opening or deleting a record from a browser.
    public enum RecResults { Cancel, Deleted, Modified, Written }

    // Thrown by a form's validation to refuse a save; its message is shown to the user.
    public class InvalidValueException : Exception
    {
        public InvalidValueException(string AMessage) : base(AMessage) { }
    }

    // The form-level commands of a form: refresh (F5, banner menu, after loading) and the change log (banner menu).
    public class FormManager : Component
    {
        public event EventHandler FormRefresh;
        public event EventHandler FormChangeLog;
        public bool HasChangeLog { get { return FormChangeLog != null; } }
        public void PerformRefresh(object ASender) { FormRefresh?.Invoke(ASender, EventArgs.Empty); }
        public void PerformChangeLog(object ASender) { FormChangeLog?.Invoke(ASender, EventArgs.Empty); }
    }

    // The base of every form: a banner with the form's title on top, MainPanel below it, the form's own
    // database connection, the form manager and the safe load/show calls.
    public class BaseForm : Form
    {
        public enum BannerTypes { _48, _24 }

        protected Panel MainPanel;
        protected FormManager formManager;
        protected ToolTip baseToolTip;
        private readonly Panel FBanner;
        private BannerTypes FBannerType = BannerTypes._48;
        private bool FShowInfoLabel;
        private string FInfoText = string.Empty;
        private SqlConnection FConnection;

        public BaseForm()
        {
            formManager = new FormManager();
            baseToolTip = new ToolTip();
            SuspendLayout();
            Font = new Font("Tahoma", 8.25F);
            BackColor = Color.FromArgb(249, 247, 242);
            KeyPreview = true;
            StartPosition = FormStartPosition.CenterParent;
            MainPanel = new Panel { Name = "MainPanel", Dock = DockStyle.Fill };
            FBanner = new Panel { Name = "BannerPanel", Dock = DockStyle.Top, Height = 56 };
            FBanner.Paint += Banner_Paint;
            ContextMenuStrip menu = new ContextMenuStrip();
            ToolStripItem refresh = menu.Items.Add("Frissítés (F5)", null, (s, e) => formManager.PerformRefresh(this));
            ToolStripItem changeLog = menu.Items.Add("Változásnapló", null, (s, e) => formManager.PerformChangeLog(this));
            menu.Opening += (s, e) => { e.Cancel = !ShowFormStateMenu; changeLog.Enabled = formManager.HasChangeLog; };
            FBanner.ContextMenuStrip = menu;
            Controls.Add(MainPanel);
            Controls.Add(FBanner);
            ResumeLayout(false);
        }

        [DefaultValue(BannerTypes._48)]
        public BannerTypes BannerType
        {
            get { return FBannerType; }
            set { FBannerType = value; FBanner.Height = value == BannerTypes._24 ? 35 : 56; FBanner.Invalidate(); }
        }

        // Whether the banner's right-click menu (refresh, change log) is offered.
        [DefaultValue(true)]
        public bool ShowFormStateMenu { get; set; } = true;

        // Whether the banner shows the info line (InfoText) under the title.
        [DefaultValue(false)]
        public bool ShowInfoLabel
        {
            get { return FShowInfoLabel; }
            set { FShowInfoLabel = value; FBanner.Invalidate(); }
        }

        protected string InfoText
        {
            get { return FInfoText; }
            set { FInfoText = value ?? string.Empty; FBanner.Invalidate(); }
        }

        // The form's own connection, closed until a caller opens it.
        public SqlConnection Connection
        {
            get { return FConnection ?? (FConnection = ConnectionManager.GetSqlConnection()); }
        }

        // Gives the form a new connection and points every TableAdapter field of the form at it.
        protected void SetConnection()
        {
            if (FConnection != null) FConnection.Dispose();
            FConnection = ConnectionManager.GetSqlConnection();
            for (Type t = GetType(); t != null && t != typeof(BaseForm); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (typeof(TableAdapterBase).IsAssignableFrom(f.FieldType))
                    {
                        TableAdapterBase adapter = (TableAdapterBase)f.GetValue(this);
                        if (adapter != null) adapter.Connection = FConnection;
                    }
        }

        // The form's own loading, run when the form loads; an error is shown and the form closes.
        protected virtual void SafeLoad() { }

        protected override void OnLoad(EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                SafeLoad();
                base.OnLoad(e);
                formManager.PerformRefresh(this);
            }
            catch (Exception ex)
            {
                CMessageBox.Error(this, "Az ablak adatainak betöltése nem sikerült!", ex.Message);
                BeginInvoke(new Action(Close));
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5)
            {
                formManager.PerformRefresh(this);
                e.Handled = true;
            }
            base.OnKeyDown(e);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            FBanner.Invalidate();
        }

        // Shows the form without waiting, as a child of the main window when that is an MDI container.
        public void SafeShow()
        {
            try
            {
                foreach (Form f in Application.OpenForms)
                    if (f.IsMdiContainer && f != this) { MdiParent = f; break; }
                Show();
            }
            catch (Exception ex)
            {
                CMessageBox.Error(null, "Az ablak megnyitása nem sikerült!", ex.Message);
            }
        }

        public DialogResult SafeShowDialog()
        {
            return SafeShowDialog(null);
        }

        // Shows the form modally; an error while it opens is shown and counts as Cancel.
        public DialogResult SafeShowDialog(IWin32Window AOwner)
        {
            try
            {
                return AOwner == null ? ShowDialog() : ShowDialog(AOwner);
            }
            catch (Exception ex)
            {
                CMessageBox.Error(AOwner, "Az ablak megnyitása nem sikerült!", ex.Message);
                return DialogResult.Cancel;
            }
        }

        private void Banner_Paint(object sender, PaintEventArgs e)
        {
            Rectangle r = FBanner.ClientRectangle;
            if (r.Width == 0 || r.Height == 0) return;
            using (LinearGradientBrush b = new LinearGradientBrush(r, Color.FromArgb(117, 107, 82), Color.FromArgb(228, 221, 199), LinearGradientMode.Horizontal))
                e.Graphics.FillRectangle(b, r);
            bool small = FBannerType == BannerTypes._24;
            using (Font title = new Font(Font.FontFamily, small ? 10F : 13F, FontStyle.Bold))
            {
                int y = (r.Height - title.Height - (FShowInfoLabel ? Font.Height : 0)) / 2;
                TextRenderer.DrawText(e.Graphics, Text, title, new Point(10, y), Color.White);
                if (FShowInfoLabel)
                    TextRenderer.DrawText(e.Graphics, FInfoText, Font, new Point(12, y + title.Height), Color.White);
            }
            e.Graphics.DrawLine(SystemPens.ControlDark, 0, r.Height - 1, r.Width, r.Height - 1);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (FConnection != null) FConnection.Dispose();
                formManager.Dispose();
                baseToolTip.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
