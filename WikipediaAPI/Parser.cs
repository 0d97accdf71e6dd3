/*
 * Cuts the useful part out of a downloaded Wikipedia mobile page, or supplies a fixed message when
 * the expected markup is missing. Both filters use Singleline, so '.' also matches line breaks,
 * and both use a greedy capture.
 */
using System.Text.RegularExpressions;

namespace WikipediaAPI
{
    public static class Parser
    {
        public static string filterRenderResult(string i_Input)
        {
            string output;
            // The greedy group runs up to the last notice div, so everything between the content
            // div and that marker is kept; any page lacking either marker gets the too-large
            // message.
            Regex regex = new Regex(
                        "<div class=\"content\" id=\"mw-content-text\">" + @"(?<ans>.*)" +
                            "<div class=\"mw-mf-notice-content\">",
                            RegexOptions.Singleline);
            Match m = regex.Match(i_Input);
            if (m.Success)
            {
                output = m.Groups["ans"].Value;
            }
            else
            {
                output = @"<div dir=""rtl"" style=""text-align:center"">Query result is too large. Read more in the web browser.</div>";
            }
               
            return output;
        }

        public static string filterRenderArticleNotFound(string i_Input)
        {
            string output;
            Regex regex = new Regex(
                "<p>"+ @"(?<ans>.*)"+ "</p>",
                RegexOptions.Singleline);
            Match m = regex.Match(i_Input);
            if (m.Success)
            {
                // Group 0 keeps the tags: for "<h1>x</h1><p>gone</p>" the result is "<p>gone</p>",
                // and with several paragraphs it spans from the first <p> to the last </p>.
                output = m.Groups[0].Value;
            }
            else
            {
                output = @"<div dir=""rtl"" style=""text-align:center"">Article not found.</div><br/>" + "\n" + @"<div dir=""rtl"" style=""text-align:center"">See error page at Wikipedia.</div>";
            }

            return output;
        }
    }
}
