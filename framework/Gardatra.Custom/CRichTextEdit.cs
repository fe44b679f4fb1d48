using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Gardatra.Custom
{
    // Formatted text editor: a RichTextBox under a toolbar of bold/italic/underline buttons; Value is the RTF text (DBNull when empty).
    public class CRichTextEdit : UserControl
    {
        private readonly RichTextBox mRichTextBox = new RichTextBox { Dock = DockStyle.Fill };
        private readonly ToolBar mToolbar = new ToolBar { Dock = DockStyle.Top };
        private bool mShowToolbar = true;

        public CRichTextEdit()
        {
            mToolbar.Buttons.Add(new ToolBarButton("F") { Tag = FontStyle.Bold, ToolTipText = "Félkövér" });
            mToolbar.Buttons.Add(new ToolBarButton("D") { Tag = FontStyle.Italic, ToolTipText = "Dőlt" });
            mToolbar.Buttons.Add(new ToolBarButton("A") { Tag = FontStyle.Underline, ToolTipText = "Aláhúzott" });
            mToolbar.ButtonClick += (s, e) => ToggleStyle((FontStyle)e.Button.Tag);
            Controls.Add(mRichTextBox);
            Controls.Add(mToolbar);
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public RichTextBox RichTextBox { get { return mRichTextBox; } }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ToolBar Toolbar { get { return mToolbar; } }

        [DefaultValue(true)]
        public bool ShowToolbar
        {
            get { return mShowToolbar; }
            set { mShowToolbar = mToolbar.Visible = value; }
        }

        [DefaultValue(false)]
        public bool AutoWordSelection
        {
            get { return mRichTextBox.AutoWordSelection; }
            set { mRichTextBox.AutoWordSelection = value; }
        }

        public string RtfText
        {
            get { return mRichTextBox.Rtf; }
            set { mRichTextBox.Rtf = value; }
        }

        // Text that is not RTF is taken as plain text.
        [Bindable(true), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object Value
        {
            get { return mRichTextBox.TextLength == 0 ? (object)DBNull.Value : WrittenRtf(); }
            set
            {
                string text = value == null || value == DBNull.Value ? "" : value.ToString();
                if (text.StartsWith(@"{\rtf")) mRichTextBox.Rtf = text;
                else mRichTextBox.Text = text;
            }
        }

        // Mono writes a character above 127 as \' and its hex code, which no reader takes back above 255 (ő as \'151):
        // each such character of the text is written as RTF's \uN? escape instead. Mono also ends the text with a \par
        // that its reader takes back as one more line: that one is left out.
        private string WrittenRtf()
        {
            string rtf = mRichTextBox.Rtf;
            int at = rtf.LastIndexOf(@"\par", StringComparison.Ordinal);
            if (at >= 0 && rtf.Substring(at + 4).Trim() == "}") rtf = rtf.Remove(at, 4);
            at = 0;
            foreach (char c in mRichTextBox.Text)
            {
                if (c < 128) continue;
                string escape = @"\'" + ((int)c).ToString("X"), unicode = @"\u" + (short)c + "?";
                at = rtf.IndexOf(escape, at, StringComparison.Ordinal);
                if (at < 0) break;
                rtf = rtf.Substring(0, at) + unicode + rtf.Substring(at + escape.Length);
                at += unicode.Length;
            }
            return rtf;
        }

        private void ToggleStyle(FontStyle style)
        {
            Font font = mRichTextBox.SelectionFont ?? mRichTextBox.Font;
            mRichTextBox.SelectionFont = new Font(font, font.Style ^ style);
            mRichTextBox.Focus();
        }
    }
}
