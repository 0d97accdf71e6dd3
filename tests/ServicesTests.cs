/*
 * Runs each service's panel end to end: choose a setting on the panel, query through its
 * ApiInstance, then check Success and markers in Result. The expected words come from the replies
 * served for these fixed terms, so the assertions check markup fragments rather than whole pages.
 */
using System;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The three service libraries, each panel with its ApiInstance, against the services stand-in
    /// (http_proxy points at stubs/services/server.py).
    /// </summary>
    public class ServicesTests
    {
        /// <summary>
        /// Ten seconds, longer than the Wikipedia client's four-second default; only the
        /// Dictionary.com type queries set it.
        /// </summary>
        private static readonly TimeSpan s_Timeout = TimeSpan.FromSeconds(10);

        [Theory]
        [InlineData("Dictionary", "<cite>house</cite>", "Pronunciation: hous", "<li>a building in which people live</li>")]
        [InlineData("Thesaurus", "<cite>house</cite>", "<li>noun</li>", "<li>dwelling</li>")]
        [InlineData("Synonyms", "house <span>(synonym)</span>", "<ol><li>home</li>", "<li>residence</li>")]
        public void DictionaryDotComQueriesTheTypeChosenOnThePanel(string type, string first, string second, string third)
        {
            var panel = new DictionaryDotComAPI.PanelDictionaryDotCom();
            ((Interfaces.IPanel)panel).Settings = type;
            Interfaces.IQuery query = panel.ApiInstance;
            query.Timeout = s_Timeout;

            query.Query("house");

            Assert.True(query.Success);
            Assert.StartsWith(AppFramework.Framework.HtmlHelper.k_DefaultHtml, query.Result);
            Assert.Contains(first, query.Result);
            Assert.Contains(second, query.Result);
            Assert.Contains(third, query.Result);
        }

        [Fact]
        public void DictionaryDotComReportsUnknownWordsAndErrorReplies()
        {
            var panel = new DictionaryDotComAPI.PanelDictionaryDotCom();

            // An unknown word is a successful reply with no results.
            panel.ApiInstance.Query("zzxq");
            Assert.True(panel.ApiInstance.Success);
            Assert.Equal("No Results Found", panel.ApiInstance.Result);

            panel.ApiInstance.Query("");
            Assert.False(panel.ApiInstance.Success);
            Assert.Contains("<div>Error in result: Missing or invalid term</div><div>Line: 1</div>", panel.ApiInstance.Result);
        }

        [Fact]
        public void DictionaryDotComRefusesAnEmptyKey()
        {
            var client = new DictionaryDotComAPI.Client { ApiKey = string.Empty };
            // The empty key is rejected with ArgumentException at query time, not when it is
            // assigned.
            Assert.Throws<ArgumentException>(() => client.Query("house"));
        }

        [Fact]
        public void GoogleDictionaryQueriesThePairChosenOnThePanel()
        {
            var panel = new GoogleDictionary.PanelGoogleDictionary();
            Ui.Choose(panel, GoogleDictionary.Langpair.Pairs.EnglishGerman);
            Interfaces.IQuery query = panel.ApiInstance;

            query.Query("house");

            // The chosen pair shows as en|de on the client.
            Assert.Equal("en|de", panel.ApiInstance.LanguagePair);
            Assert.True(query.Success);
            Assert.Contains("<div id=\"lgl\">", query.Result);
            Assert.Contains("<div class=g><br><b>house</b> <a href=\"/dictionary?langpair=en|de&q=house\">Haus</a>", query.Result);
            // The same trimming checked in ParserTests applies here: onMouseOver is gone and the
            // anchor gets a leading <br>.
            Assert.DoesNotContain("onMouseOver", query.Result);
        }

        [Fact]
        public void GoogleDictionaryFailsOnAPageWithoutResults()
        {
            var panel = new GoogleDictionary.PanelGoogleDictionary();
            Ui.Choose(panel, GoogleDictionary.Langpair.Pairs.EnglishHebrew);

            panel.ApiInstance.Query("zzxq");

            // A page with no results leaves Result empty and Success false.
            Assert.Equal(string.Empty, panel.ApiInstance.Result);
            Assert.False(panel.ApiInstance.Success);
        }

        [Theory]
        [InlineData("english", "Moon", "direction:ltr", "The Moon is the only natural satellite of Earth.")]
        [InlineData("עברית", "ירח", "direction:rtl", "הירח הוא הלוויין הטבעי היחיד של כדור הארץ.")]
        public void WikipediaQueriesTheLanguageChosenOnThePanel(string language, string title, string direction, string text)
        {
            var panel = new WikipediaAPI.PanelWikipedia();
            // The panel picks the language by its display name; Hebrew makes the client wrap the
            // text in an rtl div.
            Ui.Choose(panel, language);
            Interfaces.IQuery query = panel.ApiInstance;

            query.Query(title);

            Assert.True(query.Success);
            Assert.StartsWith("<h1><div style=\"" + direction + "\"><p>" + text + "</p></div>", query.Result);
            // The Read More link escapes the title with Uri.EscapeDataString, as Client.buildHTML
            // does.
            Assert.Contains("m.wikipedia.org/wiki/" + Uri.EscapeDataString(title) + "?search=", query.Result);
        }

        [Fact]
        public void WikipediaTakesTheNotFoundPathForAMissingArticle()
        {
            var panel = new WikipediaAPI.PanelWikipedia();
            Ui.Choose(panel, "english");

            panel.ApiInstance.Query("Nowhere");

            Assert.False(panel.ApiInstance.Success);
            // A missing article takes the 404 path: Success stays false and Result is the heading
            // around the page's paragraph, with no direction div or link, because buildHTML does
            // not run.
            Assert.Equal("<h1><p>The article \"Nowhere\" does not exist.</p></h1>", panel.ApiInstance.Result);
        }
    }
}
