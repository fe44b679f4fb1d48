using Gardatra.Custom;

namespace Gardatra.Util
{
    // Builds the LIKE pattern of a text filter; an empty text gives "%", which matches every value.
    public static class SqlFilter
    {
        public static string BuildFilter(FComboBox.FilterTypes AType, string AText)
        {
            string text = (AText ?? "").Trim();
            if (text.Length == 0) return "%";
            switch (AType)
            {
                case FComboBox.FilterTypes.Contains: return "%" + text + "%";
                case FComboBox.FilterTypes.Equals: return text;
                case FComboBox.FilterTypes.EndsWith: return "%" + text;
                default: return text + "%";
            }
        }
    }
}
