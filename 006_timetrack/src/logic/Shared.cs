using System.Globalization;
using time.track.logic.Resources.Localization;

namespace time.track.logic
{
    /// <summary>
    /// The shared helpers of time.track.utils.Shared (Log, ServiceLog) for the files of
    /// time.track.logic, and the localized texts by language code.
    /// </summary>
    public class Shared : time.track.utils.Shared
    {
        /// <summary>
        /// The text of key for a language code ("PT", "EN", "FR" or "ES"). The resources hold one
        /// language, so every code falls back to that text.
        /// </summary>
        public static string Rm_GetString(string key, string language)
        {
            return Resx.ResourceManager.GetString(key, GetCulture(language));
        }

        private static CultureInfo GetCulture(string language)
        {
            switch ((language ?? string.Empty).ToUpperInvariant())
            {
                case "PT": return CultureInfo.GetCultureInfo("pt-PT");
                case "EN": return CultureInfo.GetCultureInfo("en-GB");
                case "FR": return CultureInfo.GetCultureInfo("fr-FR");
                case "ES": return CultureInfo.GetCultureInfo("es-ES");
                default: return CultureInfo.InvariantCulture;
            }
        }
    }
}
