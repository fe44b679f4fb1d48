/*
 * Shows an e-mail's integer state as an icon. Each cell casts the stored int to EmailRowState and
 * picks the matching resource image.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Res = Gardatra.Conto.DebitManagement.Properties.Resources;

namespace Gardatra.Conto.MailSender
{
    // Grid column that shows an e-mail's state (Email.TypeId, EmailRowState) as its icon.
    public class EmailRowStateColumn : DataGridViewImageColumn
    {
        public EmailRowStateColumn()
        {
            CellTemplate = new EmailRowStateCell();
            ValueType = typeof(int);
        }

        private class EmailRowStateCell : DataGridViewImageCell
        {
            protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle,
                TypeConverter valueTypeConverter, TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
            {
                // A non-int value such as DBNull shows no image, and any state value other than
                // the three handled ones gets the unsuccessful icon.
                if (!(value is int)) return null;
                switch ((EmailRowState)(int)value)
                {
                    case EmailRowState.WaitToSend: return Res.mail_sendable;
                    case EmailRowState.Sent: return Res.mail_sent;
                    case EmailRowState.Sending: return Res.mail_open;
                    default: return Res.mail_unsuccsess;
                }
            }
        }
    }
}
