using System.Data;
using System.IO;

namespace Gardatra.Util
{
    // Reads the parameter XML files (written by DataSet.WriteXml) into a typed DataSet.
    public static class PluginParam
    {
        // Adds the rows of the XML text to the data set's own tables; an inline schema in the text is skipped.
        public static void ReadXml(DataSet ADataSet, string AXmlText)
        {
            if (string.IsNullOrWhiteSpace(AXmlText)) return;
            using (StringReader reader = new StringReader(AXmlText))
                ADataSet.ReadXml(reader, XmlReadMode.IgnoreSchema);
        }
    }
}
