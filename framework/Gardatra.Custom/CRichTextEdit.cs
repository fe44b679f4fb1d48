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
            get { return mRichTextBox.TextLength == 0 ? (object)DBNull.Value : mRichTextBox.Rtf; }
            set
            {
                string text = value == null || value == DBNull.Value ? "" : value.ToString();
                if (text.StartsWith(@"{\rtf")) mRichTextBox.Rtf = text;
                else mRichTextBox.Text = text;
            }
        }

        private void ToggleStyle(FontStyle style)
        {
            Font font = mRichTextBox.SelectionFont ?? mRichTextBox.Font;
            mRichTextBox.SelectionFont = new Font(font, font.Style ^ style);
            mRichTextBox.Focus();
        }
    }
}
