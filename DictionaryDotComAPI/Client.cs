/*
 * Looks up a term on a remote dictionary service and turns the reply into HTML. Query checks the
 * key, builds a GET URL from QueryType and calls MakeRequest, which stores the raw response body
 * in Result and sets Success. Query then replaces Result with HTML from Parser.XmlToHtml on
 * success, or from Parser.ErrorXmlToHtml when the reply was a 404 error body. Because Result and
 * Success are shared between the two methods, Success is meaningful only after MakeRequest has
 * run.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.IO;

namespace DictionaryDotComAPI
{
    public class Client : Interfaces.IQuery
    {
        public const string k_Name = "Dictionary.com";
        public const string k_ApiVersion = "v001";

        private string m_ApiKey;
        /// <summary>
        /// Chooses both the endpoint built in Query and the result element Parser reads; the
        /// panel's combo box updates it on selection.
        /// </summary>
        private Parser.EType m_QueryType;

        /// <summary>
        /// Holds the raw XML body after MakeRequest, then the generated HTML or plain no-results or
        /// unknown-error text once Query returns.
        /// </summary>
        private string m_Result;
        private TimeSpan m_Timeout;
        /// <summary>
        /// True only when GetResponse returned without a WebException and the whole body was read.
        /// </summary>
        private bool m_Success;

        private Interfaces.IPanel m_Panel;

        public Client()
        {
            QueryType = Parser.EType.Dictionary;
            ApiKey = "YOUR_DICTIONARY_API_KEY";
            Timeout = new TimeSpan(0, 0, 4);
        }

        public string Name
        {
            get
            {
                return k_Name;
            }
        }

        public string ApiKey
        {
            get
            {
                return m_ApiKey;
            }
            set
            {
                m_ApiKey = value;
            }
        }

        public Parser.EType QueryType
        {
            get
            {
                return m_QueryType;
            }
            set
            {
                m_QueryType = value;
            }
        }

        public string Result
        {
            get
            {
                return m_Result;
            }
            set
            {
                m_Result = value;
            }
        }

        public TimeSpan Timeout
        {
            get
            {
                return m_Timeout;
            }
            set
            {
                m_Timeout = value;
            }
        }

        public bool Success
        {
            get
            {
                return m_Success;
            }
        }

        private void SetSuccess(bool i_Success)
        {
            m_Success = i_Success;
        }

        public System.Drawing.Image Logo
        {
            get
            {
                return Resources2.OnlineSources_Dictionary;
            }
        }

        public Interfaces.IPanel Panel
        {
            get
            {
                return m_Panel;
            }
            set
            {
                m_Panel = value;
            }
        }

        public void Query(string i_Str)
        {
            // An empty key stops the call before any request is made, leaving Result and Success
            // as they were.
            if (ApiKey == string.Empty)
            {
                throw new System.ArgumentException("API Key value is missing!");
            }

            string url = string.Empty;
            // The term is URL-encoded into the query string.
            string term = Uri.EscapeDataString(i_Str);

            // Each of the three EType values picks its own URL. Synonyms uses the dictionary
            // endpoint with a synonym ref parameter, and Parser reads that reply from a thesaurus
            // element.
            switch (QueryType)
            {
                case Parser.EType.Dictionary:
                    url = String.Format("http://dictionary.reference.com/api/lookup.php?vid={0}&term={1}",
                        ApiKey, term);
                    break;
                case Parser.EType.Synonyms:
                    url = String.Format("http://dictionary.reference.com/api/lookup.php?vid={0}&ref=synonym&term={1}",
                        ApiKey, term);
                    break;
                case Parser.EType.Thesaurus:
                    url = String.Format("http://dictionary.reference.com/api/thes_lookup.php?vid={0}&term={1}",
                        ApiKey, term);
                    break;
            }


            this.MakeRequest(url);

            // On failure, Result holds the 404 body read in MakeRequest; any other failure never
            // reaches here because MakeRequest rethrows it.
            if (Success)
            {
                Result = Parser.XmlToHtml(Result, QueryType);
            }
            else
            {
                Result = Parser.ErrorXmlToHtml(Result);
            }
        }

        private void MakeRequest(string in_Url)
        {
            string xmlResult = string.Empty;

            // Reset first so that a call which throws leaves Success false instead of keeping an
            // earlier call's true.
            SetSuccess(false);

            HttpWebRequest webRequest = (HttpWebRequest)HttpWebRequest.Create(in_Url);

            HttpWebResponse httpWebResponse = null;

            // Timeout defaults to 4 seconds. Spans longer than int.MaxValue milliseconds overflow
            // when cast.
            webRequest.Timeout = (int)Timeout.TotalMilliseconds;
            // Each stream read gets the same limit as the response wait, e.g. 4000 ms for the
            // default four-second span.
            webRequest.ReadWriteTimeout = (int)Timeout.TotalMilliseconds;

            try
            {
                // GetResponse throws WebException for HTTP error statuses, so reaching the next
                // line means a non-error reply.
                httpWebResponse = (HttpWebResponse)webRequest.GetResponse();
                using (Stream stream = httpWebResponse.GetResponseStream())
                using (StreamReader reader = new StreamReader(stream))
                {
                    xmlResult = reader.ReadToEnd();

                    SetSuccess(true);
                }
            }
            catch (WebException webEx)
            {
                bool readXml = false;

                // Only a 404 that carries a response is treated as a service error document; its
                // body becomes Result while Success stays false.
                if (webEx.Status == WebExceptionStatus.ProtocolError &&
                    webEx.Response != null)
                {
                    HttpWebResponse resp = (HttpWebResponse)webEx.Response;
                    if (resp.StatusCode == HttpStatusCode.NotFound)
                    {
                        using (StreamReader reader = new StreamReader(resp.GetResponseStream()))
                        {
                            xmlResult = reader.ReadToEnd();

                            readXml = true;
                        }
                    }
                }

                // Any other WebException propagates, and Result is left untouched.
                if (readXml == false)
                {
                    throw;
                }
            }

            // Reached only on success or on a 404; Query converts this raw XML.
            Result = xmlResult;
        }
    }
}
