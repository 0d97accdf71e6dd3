/*
 * Pins exact strings and flag values, so any change to formatting or mapping shows up here. The
 * static using lets the native modifier flags appear without their enum name.
 */
using System;
using System.Windows.Forms;
using Google.API.Translate;
using Xunit;
using static KeyHook.WinApi.fsModifiers;

namespace Tests
{
    /// <summary>
    /// The rules the program's jobs rest on: hot keys, the interface languages, the translation
    /// result and the translator panel's settings string.
    /// </summary>
    public class ProgramRulesTests
    {
        [Fact]
        public void HotKeyInfoReadsModifiersAndKeys()
        {
            var combination = new HotKeyInfo(Keys.Shift | Keys.Control | Keys.T);
            // The name lists Control before Shift whatever the flag order, and the key code comes
            // back without the modifiers.
            Assert.Equal("Control+Shift+T", combination.ToString());
            Assert.Equal(MOD_CONTROL | MOD_SHIFT, combination.GetNativeModifiers());
            Assert.Equal(Keys.T, combination.GetKeyCode());
            Assert.False(combination.HasNoModifiers());
            Assert.False(combination.IsModifierOnly());

            var plain = new HotKeyInfo(Keys.F5);
            Assert.True(plain.HasNoModifiers());
            // A key with no modifiers maps to a zero native flag value.
            Assert.Equal((KeyHook.WinApi.fsModifiers)0, plain.GetNativeModifiers());

            var modifierOnly = new HotKeyInfo(Keys.Menu | Keys.Alt);
            // Alt with the Menu key counts as modifier-only, yet the name still includes both
            // parts.
            Assert.True(modifierOnly.IsModifierOnly());
            Assert.Equal(MOD_ALT, modifierOnly.GetNativeModifiers());
            Assert.Equal("Alt+Menu", modifierOnly.ToString());
        }

        [Fact]
        public void LanguageMapLooksUpBothWaysAndListsTheLanguageFiles()
        {
            Assert.Equal("Français", LanguageMap.LookupForward("fr-FR"));
            // An unknown code falls back to English (UK), while an unknown name comes back
            // unchanged.
            Assert.Equal("English (UK)", LanguageMap.LookupForward("xx-XX"));
            Assert.Equal("de-DE", LanguageMap.LookupReverse("Deutsch"));
            Assert.Equal("Klingon", LanguageMap.LookupReverse("Klingon"));
            // The reverse map has seven entries and is indexed by culture code, giving the display
            // name.
            Assert.Equal(7, LanguageMap.GetReverseMap().Count);
            Assert.Equal("Русский", LanguageMap.GetReverseMap()["ru-RU"]);
        }

        private static GoogleTranslateQuery Query(Language source, Language target, string text)
        {
            // Source and target are set before Query, and the result is read afterwards from the
            // returned object.
            var query = new GoogleTranslateQuery();
            query.SetSourceLanguage(source);
            query.SetTargetLanguage(target);
            query.Query(text);
            return query;
        }

        [Fact]
        public void TranslationResultIsEncodedDirectedAndNamesTheDetectedLanguage()
        {
            // The text is HTML-encoded and wrapped in an outer class=rtl paragraph, and the inner
            // dir follows the target: ltr for German, rtl for Hebrew.
            Assert.Equal("<p class=rtl><p dir='ltr'>&lt;Hund &amp; Katze&gt;</p></p>", Query(Language.English, Language.German, "<dog & cat>").Result);
            Assert.Equal("<p class=rtl><p dir='rtl'>כלב</p></p>", Query(Language.English, Language.Hebrew, "dog").Result);

            // With an unknown source, the detected language is reported and its code is put in
            // <em> ahead of the text.
            GoogleTranslateQuery detected = Query(Language.Unknown, Language.Spanish, "bonjour ami");
            Assert.Same(Language.French, detected.GetDetectedLanguage());
            Assert.Equal("<p class=rtl><em>fr</em><br /><p dir='ltr'>hola amigo</p></p>", detected.Result);

            GoogleTranslateQuery none = Query(Language.English, Language.German, " zzq ");
            // An empty translation still counts as success, with a fixed message as the result.
            Assert.Equal("No translation found.", none.Result);
            Assert.True(none.Success);
        }

        [Fact]
        public void TranslatorPanelSettingsNameBothLanguages()
        {
            var panel = new TranslatorPanel();
            // Settings reads as source:target, using display names.
            Assert.Equal("Detect language:English", panel.Settings);

            panel.Settings = "Français:Español";
            Assert.Equal("Français:Español", panel.Settings);
            Assert.Same(Language.French, panel.ApiInstance.GetSourceLanguage());
            Assert.Same(Language.Spanish, panel.ApiInstance.GetTargetLanguage());

            // A value without a colon throws IndexOutOfRangeException rather than being ignored.
            Assert.Throws<IndexOutOfRangeException>(() => panel.Settings = "Deutsch");
        }
    }
}
