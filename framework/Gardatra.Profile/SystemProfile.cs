using System.Collections.Generic;
using System.Configuration;

namespace Gardatra.Profile
{
    // The program-wide settings: an application setting of the same key, else the built-in default.
    public static class SystemProfile
    {
        private static readonly Dictionary<string, string> Defaults = new Dictionary<string, string> { { "Data.Language.Default", "hu" } };

        public static string GetValueAsString(string AKey)
        {
            string value;
            return ConfigurationManager.AppSettings[AKey] ?? (Defaults.TryGetValue(AKey, out value) ? value : string.Empty);
        }
    }
}
