using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Gardatra.Custom
{
    // Push button; Kind makes it the dialog's OK or Cancel button, with its caption and DialogResult.
    public class CButton : Button
    {
        public enum Kinds { None, OK, Cancel }

        private Kinds mKind;

        [DefaultValue(Kinds.None)]
        public Kinds Kind
        {
            get { return mKind; }
            set
            {
                mKind = value;
                if (value == Kinds.None) return;
                DialogResult = value == Kinds.OK ? DialogResult.OK : DialogResult.Cancel;
                Text = value == Kinds.OK ? "OK" : "Mégse";
            }
        }
    }

    // Small button with a triangle that points down and turns up on each click, for folding a panel open and shut.
    public class TriangleButton : Button
    {
        private bool mUp;

        protected override void OnClick(EventArgs e)
        {
            mUp = !mUp;
            Invalidate();
            base.OnClick(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int x = ClientSize.Width / 2, y = ClientSize.Height / 2, d = Math.Max(2, Math.Min(ClientSize.Width, ClientSize.Height) / 4);
            Point[] points = mUp
                ? new[] { new Point(x - d, y + d / 2), new Point(x + d, y + d / 2), new Point(x, y - d / 2) }
                : new[] { new Point(x - d, y - d / 2), new Point(x + d, y - d / 2), new Point(x, y + d / 2) };
            e.Graphics.FillPolygon(Enabled ? SystemBrushes.ControlText : SystemBrushes.GrayText, points);
        }
    }
}
