/*
 * Compile-time constants for the application name and version, the project file extension and the
 * two language codes; Init takes its default language from LangDe.
 */
namespace CookieBannerGeneratorLogic
{
    public static class Consts
    {
        public const string Version = "1.0.2";
        public const string AppName = "Cookie Banner Generator";
        public const string AppNameInternal = "CookieBannerGenerator";
        public const string DefaultExt = "keks";
        public const string DefaultLang = "en";
        public const string LangDe = "de";
        public const string LangEn = "en";
    }
}
