// Stand-in for the Google.API.Translate client library (see Translate.cs): its Language type.
using System.Collections.Generic;

namespace Google.API.Translate
{
    /// <summary>
    /// A language the client translates: Value is the code the service takes, Name the language's
    /// ISO code, ToString its own name for lists. Unknown, the default, asks for detection.
    /// </summary>
    public sealed class Language
    {
        public static readonly Language Unknown = new Language(string.Empty, string.Empty, "Detect language");
        public static readonly Language English = new Language("en", "en", "English");
        public static readonly Language German = new Language("de", "de", "Deutsch");
        public static readonly Language French = new Language("fr", "fr", "Français");
        public static readonly Language Spanish = new Language("es", "es", "Español");
        public static readonly Language Hebrew = new Language("iw", "he", "עברית");

        /// <summary>The languages the table holds, in its column order.</summary>
        public static readonly IList<Language> Translatable = new[] { English, German, French, Spanish, Hebrew };

        private readonly string m_DisplayName;

        private Language(string value, string name, string displayName)
        {
            Value = value;
            Name = name;
            m_DisplayName = displayName;
        }

        public string Value { get; private set; }

        public string Name { get; private set; }

        public bool IsDefault
        {
            get { return ReferenceEquals(this, Unknown); }
        }

        public override string ToString()
        {
            return m_DisplayName;
        }

        /// <summary>The language of a service code, or Unknown for a code it does not know.</summary>
        public static explicit operator Language(string value)
        {
            foreach (Language language in Translatable)
            {
                if (language.Value == value)
                    return language;
            }
            return Unknown;
        }
    }
}
