using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Gardatra.Conto.DebitManagement.Communication
{
    public class SmsRowStateCell : DataGridViewImageCell
    {
    /// <summary>
    /// Ints and bools are mapped to icons; a bool becomes 0 or 1 before the switch.
    /// </summary>
    protected override object GetFormattedValue(object value, 
        int rowIndex, ref DataGridViewCellStyle cellStyle, 
        TypeConverter valueTypeConverter, 
        TypeConverter formattedValueTypeConverter, 
        DataGridViewDataErrorContexts context)
    {
        // Start by attempting to map the value to one of the
        // three allowed values.  Otherwise, the error image is used.
        Image stateImage = null;
        if (value is int || value is bool)
        {
            int intValue = (value is bool) ? (((bool)value) ? 1 : 0) : (int)value;
            switch (intValue)
            {
                // Any int outside the three states, such as 7 or -1, shows the error icon.
                case (int)RowState.ErrorSending :  stateImage = Gardatra.Conto.DebitManagement.Properties.Resources.sms_unsuccess; 
                    break;
                case (int)RowState.Sendable : stateImage = Gardatra.Conto.DebitManagement.Properties.Resources.sms_sendable;
                    break;
                case (int)RowState.Sent: stateImage = Gardatra.Conto.DebitManagement.Properties.Resources.sms_sent;
                    break;
                default :
                    stateImage = Gardatra.Conto.DebitManagement.Properties.Resources.sms_error;
                    break;

            }
        }

        // Only reached as null for non-int, non-bool values, including null and strings.
        if (stateImage != null)
        {
            // This value was valid.
            return stateImage;
        }
        // Check for the column first.
        if (this.OwningRowStateColumn != null)
        {
            // If the column is known, use its Image property.
            return this.OwningRowStateColumn.Image;
        }
        // Cell outside a SmsRowStateColumn shows no image.
        return null;
    }

    private SmsRowStateColumn OwningRowStateColumn
    {
        get
        {
            return this.OwningColumn as SmsRowStateColumn;
        }
    }

    }
}
