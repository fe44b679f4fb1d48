using System.Configuration;

namespace Gardatra.Conto.Data
{
    // The data of the firm that runs the program: its short name from the "FirmShortName" application setting.
    public class FirmData
    {
        public string ShortName
        {
            get { return ConfigurationManager.AppSettings["FirmShortName"] ?? string.Empty; }
        }
    }
}
