namespace Gardatra.Profile
{
    // The settings of this workstation: the language of the reports it prints ("hu" unless changed).
    public static class ClientProfile
    {
        public static string LanguageId { get; set; } = "hu";
    }
}
