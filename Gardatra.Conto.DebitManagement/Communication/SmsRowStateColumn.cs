/*
 * Provides a grid image column whose cells turn SMS row state values into status images. The
 * constructor installs SmsRowStateCell as the template, and the Image, ImageSize and
 * DefaultCellStyle members are hidden from the designer and from serialization.
 */
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace Gardatra.Conto.DebitManagement.Communication
{
    public class SmsRowStateColumn : DataGridViewImageColumn
    {
        /// <summary>
        /// New cells in this column are cloned from this template, so each one formats its values
        /// through SmsRowStateCell.
        /// </summary>
        public SmsRowStateColumn()
        {
            // set the cell template to a cell
            this.CellTemplate = new SmsRowStateCell();
        }

        // Hide inappropriate properties

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Image Image
        {
            get
            {
                // The cell falls back to this property for values that are neither int nor bool,
                // so those values show no image.
                return null;
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Size ImageSize
        {
            get
            {
                if (this.Image == null)
                {
                    // Because Image always returns null, this is the only branch ever taken.
                    return System.Drawing.Size.Empty;
                }
                else
                {
                    return this.Image.Size;
                }
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override DataGridViewCellStyle DefaultCellStyle
        {
        get
        {
            return base.DefaultCellStyle;
        }
        }
    }

}
