using System;
using System.Globalization;

namespace Gardatra.Custom
{
    // Turns text into dates, decimals and integers and back the Hungarian way (decimal comma, yyyy.MM.dd.).
    internal static class HuFormat
    {
        internal const string DateFormat = "yyyy.MM.dd.";
        static readonly string[] DateFormats = { "yyyy.M.d.", "yyyy.M.d", "yyyy. M. d.", "yyyy-M-d", "yyyy/M/d", "yyyyMMdd",
            "yyyy.M.d. H:m:s", "yyyy.M.d H:m:s", "yyyy-M-d H:m:s", "yyyy-M-dTH:m:s" };
        internal static readonly CultureInfo Culture = MakeCulture();

        static CultureInfo MakeCulture()
        {
            CultureInfo c = (CultureInfo)CultureInfo.GetCultureInfo("hu-HU").Clone();
            c.NumberFormat.NumberDecimalSeparator = ",";
            c.NumberFormat.NumberGroupSeparator = " ";
            c.DateTimeFormat.ShortDatePattern = DateFormat;
            return c;
        }

        internal static bool Handles(Type t)
        {
            return t == typeof(DateTime) || t == typeof(decimal) || t == typeof(int);
        }

        // The typed value of the text, or null when it is empty or no value of that type.
        internal static object Parse(string s, Type t)
        {
            s = (s ?? "").Trim();
            if (s == "") return null;
            if (t == typeof(DateTime))
            {
                DateTime d;
                if (DateTime.TryParseExact(s, DateFormats, CultureInfo.InvariantCulture, DateTimeStyles.None, out d)
                    || DateTime.TryParse(s, Culture, DateTimeStyles.None, out d)) return d;
                return null;
            }
            // A comma is the decimal mark and points then group thousands; without a comma a point is the decimal mark.
            string n = s.Replace(" ", "").Replace("\u00a0", "");
            if (n.Contains(",")) n = n.Replace(".", "").Replace(",", ".");
            if (t == typeof(decimal))
            {
                decimal m;
                return decimal.TryParse(n, NumberStyles.Number, CultureInfo.InvariantCulture, out m) ? (object)m : null;
            }
            if (t == typeof(int))
            {
                int i;
                return int.TryParse(n, NumberStyles.Integer, CultureInfo.InvariantCulture, out i) ? (object)i : null;
            }
            return s;
        }

        // A value given as text or as another number becomes the type t; null, DBNull and empty text give null.
        internal static object ToType(object v, Type t)
        {
            if (v == null || v == DBNull.Value) return null;
            if (v is string) return Parse((string)v, t);
            if (v.GetType() == t || !Handles(t)) return v;
            return Convert.ChangeType(v, t, Culture);
        }

        internal static string Format(object v, bool groups = true)
        {
            if (v is DateTime) return ((DateTime)v).ToString(DateFormat, CultureInfo.InvariantCulture);
            if (v is decimal) return ((decimal)v).ToString(groups ? "N2" : "0.00", Culture);
            if (v is int) return ((int)v).ToString(groups ? "N0" : "0", Culture);
            return v == null || v == DBNull.Value ? "" : Convert.ToString(v, Culture);
        }
    }
}
