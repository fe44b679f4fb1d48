namespace Invoicing.Import
{
    // The text file encodings of ImportDebit: int constants for its case labels, and Names for its combo, whose Id
    // (the item itself) the cast of the combo's value unboxes. (So the int that Load puts in SelectedValue selects nothing.)
    public struct EncodingEnum
    {
        public const int ansi = 0, ansi_Central_European = 1, utf16 = 2, utf7 = 3, utf8 = 4, unicode = 5;
        public static readonly EncodingEnum[] Names = { new EncodingEnum { FId = ansi, Name = "ANSI" }, new EncodingEnum { FId = ansi_Central_European, Name = "ANSI (közép-európai)" },
            new EncodingEnum { FId = utf16, Name = "UTF-16" }, new EncodingEnum { FId = utf7, Name = "UTF-7" }, new EncodingEnum { FId = utf8, Name = "UTF-8" }, new EncodingEnum { FId = unicode, Name = "Unicode (UTF-32)" } };
        private int FId;
        public EncodingEnum Id { get { return this; } }
        public string Name { get; private set; }
        public static implicit operator int(EncodingEnum AValue) { return AValue.FId; }
    }
}
