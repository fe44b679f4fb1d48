namespace Gardatra.Util
{
    /// <summary>
    /// An item of a combo box list: a numeric value shown by its text.
    /// </summary>
    public class CustomComboBoxItem
    {
        public CustomComboBoxItem(int AValue, string AText)
        {
            Value = AValue;
            Text = AText;
        }

        public int Value { get; private set; }

        public string Text { get; private set; }

        public override string ToString()
        {
            return Text;
        }
    }
}
