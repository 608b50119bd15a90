using System.Globalization;

namespace Win.StatFolder.Lang
{
    public static class Factory
    {
        private static readonly ILang chinese = new Chinese();
        private static readonly ILang english = new English();

        /// <summary>
        /// Taken from the system's UI language at start: Chinese for a zh culture, else English.
        /// </summary>
        public static LangType Langs { get; set; } =
            CultureInfo.CurrentUICulture.TwoLetterISOLanguageName == "zh" ? LangType.Chinese : LangType.English;

        /// <summary>
        /// The strings of the current language.
        /// </summary>
        public static ILang Instance => Langs == LangType.Chinese ? chinese : english;
    }
}
