/*
 * Converts XML replies from the lookup service into HTML wrapped in the HtmlHelper page prefix and
 * closing tags. XmlToHtml finds the result element for the query type and checks its count
 * attribute. It then hands each entry, or the whole thesaurus element for synonyms, to
 * EntryListing, which dispatches children by tag name to DefinitionListing, DefinitionGroupListing
 * or SynonymListing. ErrorXmlToHtml renders the error documents returned with a 404. Element text
 * and attribute values are HTML-encoded before being appended.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using System.Xml;

namespace DictionaryDotComAPI
{
    public static class Parser
    {
        /// <summary>
        /// Also decides Client's URL and the panel's combo box items, in this declaration order.
        /// </summary>
        public enum EType { Dictionary, Thesaurus, Synonyms }

        public static string XmlToHtml(string i_XmlPage, EType i_Type)
        {
            string htmlPage = string.Empty;

            XmlDocument pageDoc = new XmlDocument();
            // Clearing the resolver stops LoadXml from fetching any external DTD or entity the
            // reply refers to.
            pageDoc.XmlResolver = null;
            pageDoc.LoadXml(i_XmlPage);

            XmlNodeList elements;

            // Synonym replies are read from a thesaurus element; the other types use their
            // lowercased name, e.g. Thesaurus becomes thesaurus.
            if (i_Type == EType.Synonyms)
            {
                elements = pageDoc.GetElementsByTagName("thesaurus");
            }
            else
            {
                elements = pageDoc.GetElementsByTagName(i_Type.ToString().ToLower());
            }

            if (elements.Count > 0)
            {
                // Only the first matching element counts. A missing count attribute throws, and a
                // non-numeric one makes int.Parse throw. For example, count="3" goes on to render
                // while count="0" yields the no-results text.
                int resultCount = int.Parse(elements[0].Attributes["count"].Value);
                if (resultCount > 0)
                {
                    StringBuilder htmlDoc = new StringBuilder();
                    htmlDoc.Append(AppFramework.Framework.HtmlHelper.k_DefaultHtml);

                    XmlElement element = elements[0] as XmlElement;
                    // For synonyms the whole result element is one listing inside an ordered list;
                    // otherwise every descendant entry is listed in document order with no
                    // wrapper.
                    if (i_Type == EType.Synonyms)
                    {
                        htmlDoc.Append("<ol>");
                        htmlDoc.Append(EntryListing(element));
                        htmlDoc.Append("</ol>");
                    }
                    else
                    {
                        elements = element.GetElementsByTagName("entry");
                        if (elements != null && elements.Count > 0)
                        {
                            foreach (XmlElement child in elements)
                            {
                                htmlDoc.Append(EntryListing(child));
                            }
                        }
                    }

                    htmlDoc.Append(AppFramework.Framework.HtmlHelper.k_CloseTags);
                    htmlPage = htmlDoc.ToString();
                }
                else
                {
                    // Not-found cases return plain text without the HTML prefix or closing tags.
                    htmlPage = "No Results Found";
                }
            }
            else
            {
                htmlPage = "No Results Found";
            }

            return htmlPage;
        }

        private static string EntryListing(XmlElement elem)
        {
            StringBuilder sb = new StringBuilder();

            // Typing the loop variable as XmlElement casts every child node, so a text or comment
            // node directly under the element throws InvalidCastException. Tags not matched below
            // are skipped.
            foreach (XmlElement element in elem.ChildNodes)
            {
                if (element.Name == "term")
                {
                    sb.Append("</br><cite>");
                    sb.Append(WebUtility.HtmlEncode(element.InnerText));
                    sb.Append("</cite></br>");
                }
                else if (element.Name == "ref")
                {
                    // A ref without a type attribute throws here.
                    string refType = element.Attributes["type"].Value;
                    sb.Append(WebUtility.HtmlEncode(element.InnerText));
                    sb.Append(" <span>(");
                    sb.Append(string.Format("{0})</span>", WebUtility.HtmlEncode(refType)));
                }
                else if (element.Name == "def")
                {
                    sb.Append(DefinitionListing(element));
                }
                else if (element.Name == "defGroup")
                {
                    sb.Append(DefinitionGroupListing(element));
                }
                else if (element.Name == "synonyms")
                {
                    sb.Append(SynonymListing(element));
                }
                else if (element.Name == "pg")
                {
                    sb.Append("</br><span>Pronunciation: ");
                    sb.Append(WebUtility.HtmlEncode(element.InnerText));
                    sb.Append("</span>");
                }
                else if (element.Name == "pos")
                {
                    sb.Append("<li>");
                    sb.Append(WebUtility.HtmlEncode(element.InnerText));
                    sb.Append("</li>");
                }
            }

            return sb.ToString();
        }

        private static string DefinitionListing(XmlElement elem)
        {
            StringBuilder sb = new StringBuilder();

            // A numbered def renders its number, then for each direct ls child an ordered list of
            // every l descendant. Its other children are not rendered.
            if (elem.Attributes["num"] != null)
            {
                sb.Append("<li>");
                sb.Append("<li>");
                sb.Append(WebUtility.HtmlEncode(elem.Attributes["num"].Value));
                sb.Append("</li>");

                foreach (XmlNode node in elem.ChildNodes)
                {
                    if (node.Name == "ls")
                    {
                        sb.Append("<ol>");
                        foreach (XmlNode subNode in ((XmlElement)node).GetElementsByTagName("l"))
                        {
                            sb.Append("<li>");
                            sb.Append(WebUtility.HtmlEncode(subNode.InnerText));
                            sb.Append("</li>");
                        }
                        sb.Append("</ol>");
                    }
                }
                sb.Append("</li>");
            }
            else
            {
                // Without num, the def's whole InnerText follows an opening list item, including
                // the text of nested elements.
                sb.Append("<li>");
                sb.Append(WebUtility.HtmlEncode(elem.InnerText));
            }

            return sb.ToString();
        }

        private static string DefinitionGroupListing(XmlElement elem)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<li>");

            if (elem.Attributes["num"] != null)
            {
                sb.Append("<li>");
                sb.Append(WebUtility.HtmlEncode(elem.Attributes["num"].Value));
                sb.Append("</li>");
            }

            sb.Append("<ol>");
            // Each descendant def contributes the text of its first pos descendant. A def lacking
            // pos gets null from the indexer and throws.
            foreach (XmlElement element in elem.GetElementsByTagName("def"))
            {
                sb.Append("<li>");
                sb.Append(WebUtility.HtmlEncode(element.GetElementsByTagName("pos")[0].InnerText));
                sb.Append("</li>");
            }
            sb.Append("</ol>");

            sb.Append("</li>");

            return sb.ToString();
        }

        private static string SynonymListing(XmlElement elem)
        {
            StringBuilder sb = new StringBuilder();

            sb.Append("<ol>");
            // GetElementsByTagName searches all descendants, so syn elements at any depth are
            // listed.
            foreach (XmlNode node in elem.GetElementsByTagName("syn"))
            {
                sb.Append("<li>");
                sb.Append(WebUtility.HtmlEncode(node.InnerText));
                sb.Append("</li>");
            }
            sb.Append("</ol>");

            return sb.ToString();
        }

        public static string ErrorXmlToHtml(string i_XmlPage)
        {
            string htmlPage = string.Empty;

            XmlDocument pageDoc = new XmlDocument();
            pageDoc.XmlResolver = null;
            pageDoc.LoadXml(i_XmlPage);

            // Only the first error element is read. An error with no detail elements yields an
            // empty string rather than either fallback text.
            XmlNodeList elements = pageDoc.GetElementsByTagName("error");

            if (elements.Count > 0)
            {
                XmlElement element = elements[0] as XmlElement;
                elements = element.GetElementsByTagName("detail");
                if (elements != null && elements.Count > 0)
                {
                    StringBuilder htmlDoc = new StringBuilder();
                    htmlDoc.Append(AppFramework.Framework.HtmlHelper.k_DefaultHtml);

                    foreach (XmlElement child in elements)
                    {
                        htmlDoc.Append("<div>Error in result: ");
                        htmlDoc.Append(WebUtility.HtmlEncode(child.GetElementsByTagName("title")[0].InnerText));
                        htmlDoc.Append("</div>");

                        // Every detail must contain title and content or this throws. LineNumber
                        // and Href are looked up among content's direct children and render empty
                        // when missing.
                        XmlElement nextChild = (XmlElement)child.GetElementsByTagName("content")[0];
                        htmlDoc.Append("<div>Line: ");
                        XmlElement lineNumber = nextChild["LineNumber"];
                        htmlDoc.Append(lineNumber != null ? WebUtility.HtmlEncode(lineNumber.InnerText) : string.Empty);
                        htmlDoc.Append("</div>");

                        htmlDoc.Append("<div>HRef: ");
                        XmlElement href = nextChild["Href"];
                        htmlDoc.Append(href != null ? WebUtility.HtmlEncode(href.InnerText) : string.Empty);
                        htmlDoc.Append("</div>");
                    }
                    htmlDoc.Append(AppFramework.Framework.HtmlHelper.k_CloseTags);
                    htmlPage = htmlDoc.ToString();
                }
            }
            else
            {
                // Returned as plain text, without the HTML prefix.
                htmlPage = "Unknown Error";
            }

            return htmlPage;
        }
    }
}
