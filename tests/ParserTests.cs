/*
 * Checks each parser as a pure string-to-string function with no network, comparing whole outputs
 * where the exact markup matters. The alias separates the Dictionary.com Parser from the other
 * services' parsers of the same name, which are written out in full.
 */
using Xunit;
using DictionaryParser = DictionaryDotComAPI.Parser;

namespace Tests
{
    /// <summary>
    /// The rules the services' results rest on: Dictionary.com entry kinds, the Google dictionary
    /// trimming and the Wikipedia filters.
    /// </summary>
    public class ParserTests
    {
        [Fact]
        public void DictionaryEntryKindsAreEachRendered()
        {
            string xml = "<dictionary count=\"1\"><entry><term>a&amp;b</term><pg>ay</pg><pos>noun</pos>"
                + "<ref type=\"see\">b</ref><def num=\"2\"><ls><l>first</l><l>second</l></ls></def><def>plain text</def>"
                + "<defGroup num=\"3\"><def><pos>verb</pos></def><def><pos>adj</pos></def></defGroup>"
                + "<synonyms><syn>one</syn><syn>two</syn></synonyms><unknown>skipped</unknown></entry></dictionary>";

            string html = DictionaryParser.XmlToHtml(xml, DictionaryParser.EType.Dictionary);

            // The expected output shows each kind: the escaped term stays escaped, a ref adds its
            // type in parentheses, numbered defs and defGroups nest an ol under their number, a
            // plain def opens an li without closing it, and the unknown element is dropped.
            Assert.Equal(AppFramework.Framework.HtmlHelper.k_DefaultHtml
                + "</br><cite>a&amp;b</cite></br>"
                + "</br><span>Pronunciation: ay</span>"
                + "<li>noun</li>"
                + "b <span>(see)</span>"
                + "<li><li>2</li><ol><li>first</li><li>second</li></ol></li>"
                + "<li>plain text"
                + "<li><li>3</li><ol><li>verb</li><li>adj</li></ol></li>"
                + "<ol><li>one</li><li>two</li></ol>"
                + AppFramework.Framework.HtmlHelper.k_CloseTags, html);
        }

        /// <summary>
        /// "No Results Found" covers a zero count, and also a root element that does not match the
        /// requested type even when the count is nonzero.
        /// </summary>
        [Theory]
        [InlineData("<dictionary count=\"0\"></dictionary>", DictionaryParser.EType.Dictionary)]
        [InlineData("<thesaurus count=\"2\"></thesaurus>", DictionaryParser.EType.Dictionary)]
        [InlineData("<dictionary count=\"2\"></dictionary>", DictionaryParser.EType.Thesaurus)]
        public void DictionaryWithoutMatchingResultsSaysSo(string xml, DictionaryParser.EType type)
        {
            Assert.Equal("No Results Found", DictionaryParser.XmlToHtml(xml, type));
        }

        [Fact]
        public void DictionaryErrorsWithoutDetailsOrErrorElement()
        {
            // A non-error root yields Unknown Error, an empty error element yields an empty
            // string, and a missing line number leaves "Line: " empty.
            Assert.Equal("Unknown Error", DictionaryParser.ErrorXmlToHtml("<other/>"));
            Assert.Equal(string.Empty, DictionaryParser.ErrorXmlToHtml("<error/>"));
            Assert.Contains("<div>Line: </div><div>HRef: h</div>",
                DictionaryParser.ErrorXmlToHtml("<error><detail><title>t</title><content><Href>h</Href></content></detail></error>"));
        }

        /// <summary>
        /// {0} goes between the leading paragraph and the page div; {1} goes inside the main div
        /// with a space on each side.
        /// </summary>
        private const string k_Page = "<html><head></head><body class=x><p>top</p>{0}<div id=\"page\">"
            + "<div id=\"lgl\"><img alt=\"Google\"></div><div id=\"main\"> {1} </div></div></body></html>";

        [Fact]
        public void GoogleDictionaryPageIsTrimmed()
        {
            string page = string.Format(k_Page, "<base href=\"/\">",
                "<br> <br><div class=g><a onMouseOver=\"f()\" href=\"/a\">x</a></div><br> ");

            string result = GoogleDictionary.Parser.prepareResultDictionary(page);

            // The html, head and body wrappers are dropped, a base target is added before the
            // page's base, k_GoogleAjax follows the page div, onMouseOver is removed, a <br> is
            // put before the anchor, and the lgl logo div moves to the end.
            Assert.Equal("<p>top</p><base target=\"_blank\"><base href=\"/\"><div id=\"page\">" + GoogleDictionary.Parser.k_GoogleAjax
                + "<br> <br><div class=g><br><a href=\"/a\">x</a></div><br><div id=\"lgl\"><img alt=\"Google\"></div>", result);
        }

        [Fact]
        public void GoogleDictionaryTrimsLeadingAndTrailingBreaksWithoutBase()
        {
            string page = string.Format(k_Page, "", "x").Replace("<p>top</p>", " <br> <br>");

            // Without a base tag, neither the base target nor k_GoogleAjax is added, the leading
            // breaks vanish, and the main content is trimmed to x.
            Assert.Equal("<div id=\"page\">x<div id=\"lgl\"><img alt=\"Google\"></div>",
                GoogleDictionary.Parser.prepareResultDictionary(page));
        }

        [Fact]
        public void WikipediaFiltersKeepTheArticleOrSayWhy()
        {
            Assert.Equal("<p>text</p>", WikipediaAPI.Parser.filterRenderResult(
                "<div class=\"content\" id=\"mw-content-text\"><p>text</p><div class=\"mw-mf-notice-content\">"));
            // Any input without both markers gets the too-large message rather than an empty
            // string.
            Assert.Contains("Query result is too large.", WikipediaAPI.Parser.filterRenderResult("<p>other</p>"));
            Assert.Equal("<p>gone</p>", WikipediaAPI.Parser.filterRenderArticleNotFound("<h1>x</h1><p>gone</p>"));
            Assert.Contains("Article not found.", WikipediaAPI.Parser.filterRenderArticleNotFound("none"));
        }
    }
}
