using System.Collections.Generic;
using System.Windows.Forms;

namespace Gardatra.Util
{
    // Builds a case identifier from the file's sign, the year and the counter, in one of the Formats;
    // SeparatorFirst stands between the first two parts, SeparatorLast between the last two.
    public class VoucherNumber
    {
        public enum Formats { SignYearCounter = 0, YearSignCounter = 1, SignCounterYear = 2, SignCounter = 3 }

        public const string ValueMember = "Key";
        public const string DisplayMember = "Value";

        // The formats (as int, the stored setting) with their Hungarian names, for a combo box.
        public static BindingSource NamesBindingSource
        {
            get
            {
                return new BindingSource(new List<KeyValuePair<int, string>>
                {
                    new KeyValuePair<int, string>((int)Formats.SignYearCounter, "Jel - Év - Sorszám"),
                    new KeyValuePair<int, string>((int)Formats.YearSignCounter, "Év - Jel - Sorszám"),
                    new KeyValuePair<int, string>((int)Formats.SignCounterYear, "Jel - Sorszám - Év"),
                    new KeyValuePair<int, string>((int)Formats.SignCounter, "Jel - Sorszám")
                }, null);
            }
        }

        public Formats Format { get; set; }
        public int Counter { get; set; }
        // The counter is padded with leading zeros to this many digits.
        public int Digits { get; set; }
        public string SeparatorFirst { get; set; }
        public string SeparatorLast { get; set; }
        public int Year { get; set; }
        public string Sign { get; set; }

        public override string ToString()
        {
            string counter = Counter.ToString().PadLeft(Digits, '0');
            string year = Year.ToString();
            string first = SeparatorFirst ?? string.Empty, last = SeparatorLast ?? string.Empty, sign = Sign ?? string.Empty;
            switch (Format)
            {
                case Formats.YearSignCounter: return year + first + sign + last + counter;
                case Formats.SignCounterYear: return sign + first + counter + last + year;
                case Formats.SignCounter: return sign + first + counter;
                default: return sign + first + year + last + counter;
            }
        }
    }
}
