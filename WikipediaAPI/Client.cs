/*
 * Fetches a Wikipedia mobile search page for a term and turns it into an HTML fragment for
 * display. Query URL-encodes the term, and getData downloads the page into m_Result and sets
 * m_Success. Only on success does buildHTML replace m_Result with the filtered article, wrapped in
 * a direction div and followed by a Read More link. A 404 reply is kept as a short not-found
 * heading with Success left false, and other web errors propagate. Result and Success describe the
 * last call only, because getData resets both first.
 */
using System;
using System.Drawing;
using System.IO;
using System.Net;
using System.Reflection;
using System.Text;
using System.Web;
using Interfaces;
namespace WikipediaAPI
{
    public class Client : IQuery
    {
        #region private methods and variables
        private string m_Result;
        private string m_LanguageCode;
        private string m_UserAgent;
        private TimeSpan m_Timeout;
        private bool m_Success;
        public const string k_Name = "Wikipedia";
        private IPanel m_Panel;

        private string getUrlFormat(string i_Title)
        {
            return string.Format("http://{0}.m.wikipedia.org/wiki/", this.LanguageCode) + "?search=" + i_Title;
        }

        private void getData(string i_Url)
        {
            // Both are reset before the request, so a thrown error leaves Result empty and Success
            // false rather than keeping the previous query's values.
            this.m_Result = string.Empty;
            this.m_Success = false;
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(i_Url);
            HttpWebResponse response = null;

            request.UserAgent = this.m_UserAgent;
            // The same limit covers both connecting and reading; the default of 4 seconds becomes
            // 4000 ms.
            request.Timeout = (int)this.Timeout.TotalMilliseconds;
            request.ReadWriteTimeout = (int)this.Timeout.TotalMilliseconds;

            try
            {
                response = (HttpWebResponse)request.GetResponse();
                using (Stream stream = response.GetResponseStream())
                {
                    using (StreamReader sr = new StreamReader(stream))
                    {
                        this.m_Result = sr.ReadToEnd();
                        this.m_Success = true;
                    }
                }
            }
            catch (WebException e)
            {
                // Only a protocol error that carries a 404 response is turned into a result; every
                // other failure, timeouts included, is rethrown with its stack intact by the bare
                // throw.
                bool bHandled = false;
                if (e.Status == WebExceptionStatus.ProtocolError && e.Response != null)
                {
                    var httpResponse = (HttpWebResponse)e.Response;

                    if (httpResponse.StatusCode == HttpStatusCode.NotFound)
                    {
                        using (var sr = new StreamReader(httpResponse.GetResponseStream()))
                        {
                            // Success stays false here, so Query skips buildHTML and Result is
                            // just this heading around the error page's paragraphs.
                            this.m_Result = "<h1>" + Parser.filterRenderArticleNotFound(sr.ReadToEnd()) + "</h1>";
                            bHandled = true;
                        }
                    }
                }

                if (!bHandled)
                {
                    throw;
                }
            }
        }

        public void Render(string i_Title)
        {
            string url = this.getUrlFormat(i_Title);
            this.getData(url);
        }

        public void Query(string i_Str)
        {
            // HttpUtility.UrlEncode turns spaces into '+' and non-ASCII letters into percent
            // escapes of their UTF-8 bytes, which getUrlFormat then appends unchanged.
            string param = HttpUtility.UrlEncode(i_Str);
            string url = this.getUrlFormat(param);

            this.getData(url);
            if (this.Success)
            {
                this.buildHTML(i_Str);
            }
        }

        private void buildHTML(string i_Str)
        {
            StringBuilder html = new StringBuilder();

            html.Append("<h1>");
            // m_Result is overwritten with just the article fragment at this point; it becomes the
            // full HTML only at the end of this method.
            this.m_Result = Parser.filterRenderResult(this.m_Result);
            // Array.Find, with LanguageCode.Equals as the predicate, returns the matching code, or
            // null when the code is not in the right-to-left list, which selects the ltr branch.
            if (Array.Find(Language.sr_RtlLanguageCodes, this.LanguageCode.Equals) != null)
            {
                html.Append("<div style=\"direction:rtl\">");
            }
            else
            {
                html.Append("<div style=\"direction:ltr\">");
            }

            html.Append(this.m_Result);
            html.Append("</div>");
            // The link uses the original unencoded term, escaped with Uri.EscapeDataString and
            // then attribute-encoded, so "Moon" yields .../wiki/Moon?search=.
            html.Append(
                string.Format(
                    "<div><a target='_blank' href='http://{0}.m.wikipedia.org/wiki/{1}?search=' >Read More</a></div>",
                    this.LanguageCode,
                    HttpUtility.HtmlAttributeEncode(Uri.EscapeDataString(i_Str))));
            html.Append("</h1>");

            this.m_Result = html.ToString();
        }
        #endregion
        #region public methods, variables and properties
        public Client()
            : this("en")
        {
        }

        /// <summary>
        /// The UserAgent is fixed at construction from this assembly's product name and version;
        /// with no AssemblyProductAttribute it begins with '/'.
        /// </summary>
        public Client(string i_LanguageCode)
        {
            // UserAgent MUST follow the convention Product/Version
            this.m_UserAgent = this.AssemblyProduct + '/' + this.AssemblyVersion;
            this.LanguageCode = i_LanguageCode;
            // Four seconds by default; callers may change Timeout before querying, because getData
            // reads it on every request.
            this.Timeout = new TimeSpan(0, 0, 4);
        }

        public string Result
        {
            get
            {
                return this.m_Result;
            }

            private set
            {
                this.m_Result = value;
            }
        }

        public string LanguageCode
        {
            set
            {
                this.m_LanguageCode = value;
            }
            get
            {
                return this.m_LanguageCode;
            }
        }

        public string UserAgent
        {
            get
            {
                return this.m_UserAgent;
            }

            private set
            {
                this.m_UserAgent = value;
            }
        }

        public TimeSpan Timeout
        {
            get
            {
                return this.m_Timeout;
            }

            set
            {
                this.m_Timeout = value;
            }
        }

        public bool Success
        {
            get
            {
                return this.m_Success;
            }

            private set
            {
                this.m_Success = value;
            }
        }

        public string AssemblyVersion
        {
            get
            {
                Assembly assemblyInfo = Assembly.GetExecutingAssembly();
                return assemblyInfo.GetName().Version.ToString();
            }
        }

        public string AssemblyProduct
        {
            get
            {
                Assembly assemblyInfo = Assembly.GetExecutingAssembly();
                object[] attributes = assemblyInfo.GetCustomAttributes(
                                                typeof(AssemblyProductAttribute), false);
                // Returns an empty string rather than null when the attribute is absent, so the
                // user-agent concatenation in the constructor still works.
                if (attributes.Length == 0)
                {
                    return string.Empty;
                }

                return ((AssemblyProductAttribute)attributes[0]).Product;
            }
        }

        #region IQuery Members
        public string Name
        {
            // Returns the same constant as k_Name, exposed through IQuery.
            get { return k_Name; }
        }

        public Image Logo
        {
            get { return Resources2.Wikipedia; }
        }

        public IPanel Panel
        {
            get
            {
                return m_Panel;
            }
            set
            {
                // The panel is only stored here; nothing in this class reads it.
                m_Panel = value;
            }
        }
        #endregion
        #endregion
    }
}
