using System.Configuration;

namespace Gardatra.Util
{
    // The program's settings of App.config's appSettings.
    public static class AppConfig
    {
        public static string VoucherPrinter { get { return ConfigurationManager.AppSettings["VoucherPrinter"] ?? string.Empty; } }
    }
}
