using System.Linq;

namespace Invoicing.Import
{
    // The text file encodings of ImportDebit: constants for its case labels, and Names (Id: a boxed EncodingEnum, which its cast of the combo's value unboxes).
    public struct EncodingEnum
    {
        public const int ansi = 0, ansi_Central_European = 1, utf16 = 2, utf7 = 3, utf8 = 4, unicode = 5;
        public int Id { get; private set; }
        public string Name { get; private set; }
        public static readonly object[] Names = new[] { "ANSI", "ANSI (közép-európai)", "UTF-16", "UTF-7", "UTF-8", "Unicode (UTF-32)" }.Select((n, i) => (object)new { Id = (object)new EncodingEnum { Id = i }, Name = n }).ToArray();
        public static implicit operator int(EncodingEnum AValue) { return AValue.Id; }
        public override bool Equals(object AOther) { return AOther is EncodingEnum ? ((EncodingEnum)AOther).Id == Id : AOther is int && (int)AOther == Id; }
        public override int GetHashCode() { return Id; }
    }
}
