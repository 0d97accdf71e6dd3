/*
 * Keeps a static map from display names to language codes, filled once by the static constructor,
 * plus the right-to-left codes and a default display name.
 */
using System.Collections.Generic;

namespace WikipediaAPI
{
    public static class Language
    {
        private static Dictionary<string, string> m_LanguageCodeDictionary = new Dictionary<string, string>();

        public static readonly string[] sr_RtlLanguageCodes = new string[] { "he" };

        static Language() 
        {
            m_LanguageCodeDictionary.Add("עברית", "he");
            m_LanguageCodeDictionary.Add("english", "en");
        }

        static public Dictionary<string, string> Dic
        {
            get
            {
                return m_LanguageCodeDictionary;
            }
        }

        /// <summary>
        /// Returns a key of the map, not a code. The panel uses it as the combo box text.
        /// </summary>
        static public string Default
        {
            get
            {
                return "עברית";
            }
        } 
    }
}
