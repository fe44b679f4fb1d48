/*
 * Wraps MessageBox.Show in overloads that all funnel into the seven-argument Show. That method
 * joins the text with optional details and picks a caption from the icon when none is given.
 * Warning, Error and Success fix the caption, buttons and icon. The Exception overload of Warning
 * maps SQL Server error numbers to Hungarian messages and passes the server's own message as the
 * details. The static readonly message texts are available to any code that wants the common
 * wording.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Gardatra.Base
{
    // The program's message boxes with Hungarian captions and the common message texts.
    public static class CMessageBox
    {
        public static readonly string MsgErrNotNull = "A *-gal jelölt adatok megadása kötelező!";
        public static readonly string MsgErrSave = "Az adatok mentése nem sikerült!";
        public static readonly string MsgWarTableEmpty = "Nincs feldolgozható adat, a táblázat üres!";

        public static DialogResult Show(IWin32Window AOwner, string AText, string ACaption, MessageBoxButtons AButtons, MessageBoxIcon AIcon)
        {
            return Show(AOwner, AText, ACaption, AButtons, AIcon, MessageBoxDefaultButton.Button1, null);
        }

        public static DialogResult Show(IWin32Window AOwner, string AText, string ACaption, MessageBoxButtons AButtons, MessageBoxIcon AIcon, MessageBoxDefaultButton ADefault)
        {
            return Show(AOwner, AText, ACaption, AButtons, AIcon, ADefault, null);
        }

        /// <summary>
        /// This overload has no owner, and a null icon becomes MessageBoxIcon.None.
        /// </summary>
        public static DialogResult Show(string AText, string ACaption, MessageBoxButtons AButtons, MessageBoxIcon? AIcon, MessageBoxDefaultButton ADefault, string ADetails)
        {
            return Show(null, AText, ACaption, AButtons, AIcon ?? MessageBoxIcon.None, ADefault, ADetails);
        }

        // Shows the text, with the details (when given) on a separate paragraph; an empty caption
        // becomes the caption that fits the icon.
        public static DialogResult Show(IWin32Window AOwner, string AText, string ACaption, MessageBoxButtons AButtons, MessageBoxIcon AIcon, MessageBoxDefaultButton ADefault, string ADetails)
        {
            // Two newlines leave a blank line between text and details. For example, "Mentés
            // sikertelen" with details "X" shows the first line, an empty line, then "X".
            string text = string.IsNullOrEmpty(ADetails) ? AText : AText + Environment.NewLine + Environment.NewLine + ADetails;
            // Question maps to Kérdés, Warning to Figyelmeztetés and Error to Hiba. Every other
            // icon, including None and Information, maps to Információ. This fallback only applies
            // when the caller passes a null or empty caption.
            if (string.IsNullOrEmpty(ACaption))
                ACaption = AIcon == MessageBoxIcon.Question ? "Kérdés" : AIcon == MessageBoxIcon.Warning ? "Figyelmeztetés"
                    : AIcon == MessageBoxIcon.Error ? "Hiba" : "Információ";
            // A null owner uses the MessageBox overload that takes no owner window.
            return AOwner == null ? MessageBox.Show(text, ACaption, AButtons, AIcon, ADefault)
                : MessageBox.Show(AOwner, text, ACaption, AButtons, AIcon, ADefault);
        }

        public static void Warning(string AText)
        {
            Warning(null, AText, null);
        }

        public static void Warning(IWin32Window AOwner, string AText)
        {
            Warning(AOwner, AText, null);
        }

        public static void Warning(IWin32Window AOwner, string AText, string ADetails)
        {
            Show(AOwner, AText, "Figyelmeztetés", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, ADetails);
        }

        // A database error in words a user understands, with the server's message as the detail.
        public static void Warning(IWin32Window AOwner, Exception AException)
        {
            // Exceptions that are not SqlException show only their Message, with no details.
            SqlException sql = AException as SqlException;
            // Error 547 shows the message that other data refers to the item. Errors 2601 and 2627
            // show that such data already exists. Errors 1205 and -2 say the database is busy and
            // ask the user to retry. Any other number shows a general database error. In every SQL
            // case, sql.Message becomes the details paragraph.
            if (sql == null)
                Warning(AOwner, AException.Message);
            else if (sql.Number == 547)
                Warning(AOwner, "A művelet nem hajtható végre, mert más adatok hivatkoznak erre a tételre.", sql.Message);
            else if (sql.Number == 2601 || sql.Number == 2627)
                Warning(AOwner, "Ilyen adat már létezik.", sql.Message);
            else if (sql.Number == 1205 || sql.Number == -2)
                Warning(AOwner, "Az adatbázis foglalt, kérem próbálja újra!", sql.Message);
            else
                Warning(AOwner, "Adatbázis hiba történt.", sql.Message);
        }

        /// <summary>
        /// Shows an Error icon with the caption Hiba, plus the optional details.
        /// </summary>
        public static void Error(IWin32Window AOwner, string AText, string ADetails)
        {
            Show(AOwner, AText, "Hiba", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, ADetails);
        }

        /// <summary>
        /// Uses no owner and a fixed message saying the operation finished successfully.
        /// </summary>
        public static void Success()
        {
            Success(null, "A művelet sikeresen befejeződött.");
        }

        public static void Success(string AText)
        {
            Success(null, AText);
        }

        public static void Success(IWin32Window AOwner, string AText)
        {
            // Success passes its own caption, so the icon-based caption fallback never applies
            // here.
            Show(AOwner, AText, "Sikeres művelet", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, null);
        }
    }
}
