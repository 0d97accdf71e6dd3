/*
 * Fetches an online dictionary page over HTTP and turns the returned HTML into a trimmed fragment
 * for display, behind the IQuery and IPanel interfaces. PanelGoogleDictionary owns a Client, fills
 * its combo box from Langpair's pair table, and pushes each selected pair code into
 * Client.LanguagePair. Client.Query builds the request URL from that pair and the search text,
 * downloads the page in WebQuery, and passes the raw HTML to Parser.prepareResultDictionary, whose
 * output replaces the raw text in Result. Success is meant to be read after Query returns. The
 * "source|target" codes in Langpair.Pairs serve as the pair table's keys, the values sent in the
 * URL and the panel's fallback default.
 */
using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using System.Collections.Generic;
using Interfaces;
using System.Net;
namespace GoogleDictionary
{
    /// <summary>
    /// Holds one query's state: the last result, the referer and timeout applied to each request,
    /// and the pair code set from the panel. Result is overwritten twice in a successful Query,
    /// first with the raw page and then with the parsed fragment, so callers should read it only
    /// after Query returns.
    /// </summary>
    public class Client : IQuery
    {
        /// <summary>
        /// Copied into Referer by the constructor; changing Referer later affects only requests
        /// made afterwards.
        /// </summary>
        public const string k_Referrer = @"http://dictionary-client.example/";
        public const string k_Name = @"GoogleDictionary";
        /// <summary>
        /// Stays null until the first WebQuery completes; SetResult is its only writer.
        /// </summary>
        private string m_Result;
        private string m_Referer;
        /// <summary>
        /// Expected to hold a code such as "en|iw" from Langpair.Pairs, which is placed into the
        /// URL without encoding.
        /// </summary>
        private string m_LanguagePair;
        private TimeSpan m_Timeout;
        /// <summary>
        /// Assigned by PanelGoogleDictionary's constructor to the panel that owns this client.
        /// </summary>
        private IPanel m_Panel;
        public Client()
        {
            Referer  = k_Referrer;
            // Four seconds; WebQuery converts it to 4000 milliseconds for both the connect timeout
            // and the read timeout.
            Timeout  = new TimeSpan(0, 0, 4);
        }

        #region members
        public string Result
        {
            get { return m_Result; }
        }

        private void SetResult(string i_Input)
        {
            m_Result = i_Input;
        }

        public string Referer
        {
            get { return m_Referer; }
            set { m_Referer = value; }
        }

        public string LanguagePair
        {
            get { return m_LanguagePair; }
            set { m_LanguagePair = value; }
        }

        public TimeSpan Timeout
        {
            get { return m_Timeout; }
            set { m_Timeout = value; }
        }
        #endregion members
        #region IQuery
        public string Name
        {
            get { return k_Name; }
        }

        public Image Logo
        {
            get { return null; }
        }

        public IPanel Panel
        {
            get { return m_Panel; }
            set { m_Panel = value; }
        }

        public bool Success
        {
            // An empty parsed result means the page did not match Parser's pattern, and an <error>
            // tag anywhere in the text also counts as failure.
            get { return Result != string.Empty && Result.IndexOf("<error>") < 0; }
        }        
        /// <summary>
        /// Order matters: WebQuery must store the raw page in Result before the parser reads Result
        /// back, and the parsed output then replaces it. If the request throws, the parse step
        /// never runs and the exception reaches the caller.
        /// </summary>
        public void Query(string i_Str)
        {
            string url = GetDictionaryLink(LanguagePair, i_Str);
            WebQuery(url);

            SetResult(Parser.prepareResultDictionary(Result));
        }
        #endregion IQuery
        #region Parse
        /// <summary>
        /// Appends parameters directly to the base URL, which already ends in "?", so the result
        /// contains "?&amp;". For example, pair "en|iw" and query "good day" give the base URL
        /// followed by "&amp;langpair=en|iw&amp;q=good+day"; only the query text is URL-encoded,
        /// and a null pair yields an empty langpair value.
        /// </summary>
        public string GetDictionaryLink(string i_Langcode, string i_Query)
        {
            string ret = Parser.k_UrlGoogleDictionary;
            ret += @"&langpair=" + i_Langcode;
            ret += @"&q=" + System.Web.HttpUtility.UrlEncode(i_Query);
            return ret;
        }

        /// <summary>
        /// The response body is read as text and stored as the raw result. A timeout, a connection
        /// failure or a non-success HTTP status throws out of this method, and the previous Result
        /// is left unchanged.
        /// </summary>
        private void WebQuery(string i_Url)
        {
            string str = string.Empty;
            // Referer and both timeouts must be set before GetResponse, which is the call that
            // actually sends the request.
            HttpWebRequest httpRequest = (HttpWebRequest) WebRequest.Create(i_Url);
            HttpWebResponse httpResponse = null;
            httpRequest.Referer          = m_Referer;
            httpRequest.Timeout          = (int)m_Timeout.TotalMilliseconds;
            httpRequest.ReadWriteTimeout = (int)m_Timeout.TotalMilliseconds;
            httpResponse = (HttpWebResponse) httpRequest.GetResponse();
            // Disposing the reader and then the stream closes the response body once it has been
            // read in full.
            using (Stream httpStream = httpResponse.GetResponseStream())
            {
                using (StreamReader stream = new System.IO.StreamReader(httpStream))
                {
                    // StreamReader decodes as UTF-8 unless the bytes begin with a byte order mark;
                    // the charset declared by the server is not consulted.
                    str = stream.ReadToEnd();
                }
            }
            SetResult(str);
        }
        #endregion Parse
    }

    #region class Langpair
    /// <summary>
    /// Static lookup tables for language support. LanguageCodes maps an upper-case language name to
    /// its code, and LanguagePairs maps each "source|target" code from Pairs to the display name
    /// shown in the panel; a pair whose two codes match is labelled as a single-language
    /// dictionary.
    /// </summary>
    public static class Langpair
    {
        #region static class Pairs
        /// <summary>
        /// Each constant is "source|target"; these strings are both the keys of LanguagePairs and
        /// the langpair values sent in the request URL, so changing a code changes both.
        /// </summary>
        public static class Pairs
        {
            public const string ArabicEnglish = "ar|en";
            public const string BengaliEnglish = "bn|en";
            public const string BulgarianEnglish = "bg|en";
            public const string ChineseSimplifiedDictionary = "zh-CN|zh-CN";
            public const string ChineseSimplifiedEnglish = "zh-CN|en";
            public const string ChineseTraditionalDictionary = "zh-TW|zh-TW";
            public const string ChineseTraditionalEnglish = "zh-TW|en";
            public const string CroatianEnglish = "hr|en";
            public const string CzechDictionary = "cs|cs";
            public const string CzechEnglish = "cs|en";
            public const string DutchDictionary = "nl|nl";
            public const string EnglishArabic = "en|ar";
            public const string EnglishBengali = "en|bn";
            public const string EnglishBulgarian = "en|bg";
            public const string EnglishChineseSimplified = "en|zh-CN";
            public const string EnglishChineseTraditional = "en|zh-TW";
            public const string EnglishCroatian = "en|hr";
            public const string EnglishCzech = "en|cs";
            public const string EnglishDictionary = "en|en";
            public const string EnglishFinnish = "en|fi";
            public const string EnglishFrench = "en|fr";
            public const string EnglishGerman = "en|de";
            public const string EnglishGreek = "en|el";
            public const string EnglishGujarati = "en|gu";
            public const string EnglishHebrew = "en|iw";
            public const string EnglishHindi = "en|hi";
            public const string EnglishItalian = "en|it";
            public const string EnglishKannada = "en|kn";
            public const string EnglishKorean = "en|ko";
            public const string EnglishMalayalam = "en|ml";
            public const string EnglishMarathi = "en|mr";
            public const string EnglishPortuguese = "en|pt";
            public const string EnglishRussian = "en|ru";
            public const string EnglishSerbian = "en|sr";
            public const string EnglishSpanish = "en|es";
            public const string EnglishTamil = "en|ta";
            public const string EnglishTelugu = "en|te";
            public const string EnglishThai = "en|th";
            public const string FinnishEnglish = "fi|en";
            public const string FrenchEnglish = "fr|en";
            public const string FrenchDictionary = "fr|fr";
            public const string GermanEnglish = "de|en";
            public const string GermanDictionary = "de|de";
            public const string GreekEnglish = "el|en";
            public const string GujaratiEnglish = "gu|en";
            public const string HebrewEnglish = "iw|en";
            public const string HindiEnglish = "hi|en";
            public const string ItalianEnglish = "it|en";
            public const string ItalianDictionary = "it|it";
            public const string KannadaEnglish = "kn|en";
            public const string KoreanEnglish = "ko|en";
            public const string KoreanDictionary = "ko|ko";
            public const string MalayalamEnglish = "ml|en";
            public const string MarathiEnglish = "mr|en";
            public const string PortugueseEnglish = "pt|en";
            public const string PortugueseDictionary = "pt|pt";
            public const string RussianEnglish = "ru|en";
            public const string RussianDictionary = "ru|ru";
            public const string SerbianEnglish = "sr|en";
            public const string SpanishEnglish = "es|en";
            public const string SpanishDictionary = "es|es";
            public const string TamilEnglish = "ta|en";
            public const string TeluguEnglish = "te|en";
            public const string ThaiEnglish = "th|en";
        };
        #endregion static class Pairs

        #region static members
        static private Dictionary<string, string> m_LanguageCodes;
        static private Dictionary<string, string> m_LanguagePairs;

        /// <summary>
        /// Both tables are filled once, before Langpair is first used. Dictionary.Add rejects
        /// duplicate keys, so adding an entry twice makes type initialization fail and every later
        /// use of Langpair throw TypeInitializationException.
        /// </summary>
        static Langpair()
        {
            m_LanguageCodes = new Dictionary<string, string>();
            m_LanguagePairs = new Dictionary<string, string>();
            m_LanguageCodes.Add("ARABIC", "ar");
            m_LanguageCodes.Add("BENGALI", "bn");
            m_LanguageCodes.Add("BULGARIAN", "bg");
            m_LanguageCodes.Add("CHINESE_SIMPLIFIED", "zh-CN");
            m_LanguageCodes.Add("CHINESE_TRADITIONAL", "zh-TW");
            m_LanguageCodes.Add("CROATIAN", "hr");
            m_LanguageCodes.Add("CZECH", "cs");
            m_LanguageCodes.Add("DUTCH", "nl");
            m_LanguageCodes.Add("ENGLISH", "en");
            m_LanguageCodes.Add("FINNISH", "fi");
            m_LanguageCodes.Add("FRENCH", "fr");
            m_LanguageCodes.Add("GERMAN", "de");
            m_LanguageCodes.Add("GREEK", "el");
            m_LanguageCodes.Add("GUJARATI", "gu");
            m_LanguageCodes.Add("HEBREW", "iw");
            m_LanguageCodes.Add("HINDI", "hi");
            m_LanguageCodes.Add("ITALIAN", "it");
            m_LanguageCodes.Add("KANNADA", "kn");
            m_LanguageCodes.Add("KOREAN", "ko");
            m_LanguageCodes.Add("MALAYALAM", "ml");
            m_LanguageCodes.Add("MARATHI", "mr");
            m_LanguageCodes.Add("PORTUGUESE", "pt");
            m_LanguageCodes.Add("RUSSIAN", "ru");
            m_LanguageCodes.Add("SERBIAN", "sr");
            m_LanguageCodes.Add("SPANISH", "es");
            m_LanguageCodes.Add("TAMIL", "ta");
            m_LanguageCodes.Add("TELUGU", "te");
            m_LanguageCodes.Add("THAI", "th");

            // A pair left out of this list does not appear in the panel's combo box, even if a
            // constant for it exists in Pairs.
            m_LanguagePairs.Add(Pairs.ArabicEnglish, "Arabic-English");
            m_LanguagePairs.Add(Pairs.BengaliEnglish, "Bengali-English");
            m_LanguagePairs.Add(Pairs.BulgarianEnglish, "Bulgarian-English");
            m_LanguagePairs.Add(Pairs.ChineseSimplifiedDictionary, "Chinese Simplified Dictionary");
            m_LanguagePairs.Add(Pairs.ChineseSimplifiedEnglish, "Chinese Simplified-English");
            m_LanguagePairs.Add(Pairs.ChineseTraditionalDictionary, "Chinese Traditional Dictionary");
            m_LanguagePairs.Add(Pairs.ChineseTraditionalEnglish, "Chinese Traditional-English");
            m_LanguagePairs.Add(Pairs.CroatianEnglish, "Croatian-English");
            m_LanguagePairs.Add(Pairs.CzechDictionary, "Czech Dictionary");
            m_LanguagePairs.Add(Pairs.CzechEnglish, "Czech-English");
            m_LanguagePairs.Add(Pairs.DutchDictionary, "Dutch Dictionary");
            m_LanguagePairs.Add(Pairs.EnglishArabic, "English-Arabic");
            m_LanguagePairs.Add(Pairs.EnglishBengali, "English-Bengali");
            m_LanguagePairs.Add(Pairs.EnglishBulgarian, "English-Bulgarian");
            m_LanguagePairs.Add(Pairs.EnglishChineseSimplified, "English-Chinese Simplified");
            m_LanguagePairs.Add(Pairs.EnglishChineseTraditional, "English-Chinese Traditional");
            m_LanguagePairs.Add(Pairs.EnglishCroatian, "English-Croatian");
            m_LanguagePairs.Add(Pairs.EnglishCzech, "English-Czech");
            m_LanguagePairs.Add(Pairs.EnglishDictionary, "English Dictionary");
            m_LanguagePairs.Add(Pairs.EnglishFinnish, "English-Finnish");
            m_LanguagePairs.Add(Pairs.EnglishFrench, "English-French");
            m_LanguagePairs.Add(Pairs.EnglishGerman, "English-German");
            m_LanguagePairs.Add(Pairs.EnglishGreek, "English-Greek");
            m_LanguagePairs.Add(Pairs.EnglishGujarati, "English-Gujarati");
            m_LanguagePairs.Add(Pairs.EnglishHebrew, "English-Hebrew");
            m_LanguagePairs.Add(Pairs.EnglishHindi, "English-Hindi");
            m_LanguagePairs.Add(Pairs.EnglishItalian, "English-Italian");
            m_LanguagePairs.Add(Pairs.EnglishKannada, "English-Kannada");
            m_LanguagePairs.Add(Pairs.EnglishKorean, "English-Korean");
            m_LanguagePairs.Add(Pairs.EnglishMalayalam, "English-Malayalam");
            m_LanguagePairs.Add(Pairs.EnglishMarathi, "English-Marathi");
            m_LanguagePairs.Add(Pairs.EnglishPortuguese, "English-Portuguese");
            m_LanguagePairs.Add(Pairs.EnglishRussian, "English-Russian");
            m_LanguagePairs.Add(Pairs.EnglishSerbian, "English-Serbian");
            m_LanguagePairs.Add(Pairs.EnglishSpanish, "English-Spanish");
            m_LanguagePairs.Add(Pairs.EnglishTamil, "English-Tamil");
            m_LanguagePairs.Add(Pairs.EnglishTelugu, "English-Telugu");
            m_LanguagePairs.Add(Pairs.EnglishThai, "English-Thai");
            m_LanguagePairs.Add(Pairs.FinnishEnglish, "Finnish-English");
            m_LanguagePairs.Add(Pairs.FrenchEnglish, "French-English");
            m_LanguagePairs.Add(Pairs.FrenchDictionary, "French Dictionary");
            m_LanguagePairs.Add(Pairs.GermanEnglish, "German-English");
            m_LanguagePairs.Add(Pairs.GermanDictionary, "German Dictionary");
            m_LanguagePairs.Add(Pairs.GreekEnglish, "Greek-English");
            m_LanguagePairs.Add(Pairs.GujaratiEnglish, "Gujarati-English");
            m_LanguagePairs.Add(Pairs.HebrewEnglish, "Hebrew-English");
            m_LanguagePairs.Add(Pairs.HindiEnglish, "Hindi-English");
            m_LanguagePairs.Add(Pairs.ItalianEnglish, "Italian-English");
            m_LanguagePairs.Add(Pairs.ItalianDictionary, "Italian Dictionary");
            m_LanguagePairs.Add(Pairs.KannadaEnglish, "Kannada-English");
            m_LanguagePairs.Add(Pairs.KoreanEnglish, "Korean-English");
            m_LanguagePairs.Add(Pairs.KoreanDictionary, "Korean Dictionary");
            m_LanguagePairs.Add(Pairs.MalayalamEnglish, "Malayalam-English");
            m_LanguagePairs.Add(Pairs.MarathiEnglish, "Marathi-English");
            m_LanguagePairs.Add(Pairs.PortugueseEnglish, "Portuguese-English");
            m_LanguagePairs.Add(Pairs.PortugueseDictionary, "Portuguese Dictionary");
            m_LanguagePairs.Add(Pairs.RussianEnglish, "Russian-English");
            m_LanguagePairs.Add(Pairs.RussianDictionary, "Russian Dictionary");
            m_LanguagePairs.Add(Pairs.SerbianEnglish, "Serbian-English");
            m_LanguagePairs.Add(Pairs.SpanishEnglish, "Spanish-English");
            m_LanguagePairs.Add(Pairs.SpanishDictionary, "Spanish Dictionary");
            m_LanguagePairs.Add(Pairs.TamilEnglish, "Tamil-English");
            m_LanguagePairs.Add(Pairs.TeluguEnglish, "Telugu-English");
            m_LanguagePairs.Add(Pairs.ThaiEnglish, "Thai-English");
        }
        #endregion static members
        #region members
        /// <summary>
        /// The live dictionaries are returned rather than copies, so a caller that adds or removes
        /// an entry changes what every later reader sees, including the panel's combo box when it
        /// is filled.
        /// </summary>
        static public Dictionary<string, string> LanguageCodes
        {
            get { return m_LanguageCodes; }
        }

        static public Dictionary<string, string> LanguagePairs
        {
            get { return m_LanguagePairs; }
        }

        /// <summary>
        /// Looks up a pair code and returns its display name, for example "en|iw" gives
        /// "English-Hebrew". An unknown code throws ArgumentOutOfRangeException instead of
        /// returning null, and a null key makes TryGetValue throw ArgumentNullException.
        /// </summary>
        static public string GetPair(string i_LanguagesKey)
        {
            string ret;
            if (m_LanguagePairs.TryGetValue(i_LanguagesKey, out ret) == false)
                throw new ArgumentOutOfRangeException();
            return ret;
        }

        /// <summary>
        /// Returns the pair code "en|iw", not its display name; the panel's Text setter falls back
        /// to it when given an empty string.
        /// </summary>
        static public string Default
        {
            get { return Pairs.EnglishHebrew; }
        }
        #endregion members
    };
    #endregion class Langpair
    #region class Panel
    /// <summary>
    /// Language selector for the dictionary client. The constructor builds the controls first, then
    /// links the owned Client back to this panel, then fills the combo box, so the combo box exists
    /// before items are added to it.
    /// </summary>
    public class PanelGoogleDictionary : System.Windows.Forms.UserControl, IPanel
    {
        private readonly Client m_Client = new Client();
        public PanelGoogleDictionary()
        {
            InitializeComponent();

            m_Client.Panel = this;
            InitializePanel();
        }

        #region members
        public Client ApiInstance
        {
            get { return m_Client; }
        }

        /// <summary>
        /// Rebuilds the combo box from LanguagePairs in the dictionary's enumeration order. Each
        /// display name, such as "English-Hebrew", is also the key used to fetch its image from the
        /// shared image list, and the whole key/value pair is stored in the item so the selection
        /// handler can recover the code.
        /// </summary>
        private void InitializePanel()
        {
            comboBoxLanguages.Items.Clear();
            ControlLibrary.ImageListWrapper imageList = ControlLibrary.ImageListWrapper.Instance;
            foreach (KeyValuePair<string, string> kv in Langpair.LanguagePairs)
            {
                Image image = imageList.GetImage(kv.Value);
                comboBoxLanguages.Items.Add(new ControlLibrary.ImageComboBoxItem(kv, image));
            }
            comboBoxLanguages.DisplayMember = "Key";
        }


        #endregion members
        #region IPanel
        /// <summary>
        /// Hides the control's own Text and reads or writes the combo box text instead. An empty
        /// string is replaced by the default pair code "en|iw"; null is not equal to string.Empty
        /// and so is passed through unchanged.
        /// </summary>
        public string Text
        {
            get { return comboBoxLanguages.Text; }
            set { comboBoxLanguages.Text = (value == string.Empty) ? Langpair.Default : value; }
        }

        public object SelectedItem
        {
            get { return comboBoxLanguages.SelectedItem; }
            set { comboBoxLanguages.SelectedItem = value; }
        }

        /// <summary>
        /// Returns the display name of the selected pair, such as "English-Hebrew", or an empty
        /// string when nothing is selected or the item holds something other than a key/value pair.
        /// The pair code itself reaches the client through the selection handler, not through this
        /// property.
        /// </summary>
        public string Value
        {
            get 
            {
                ControlLibrary.ImageComboBoxItem item = comboBoxLanguages.SelectedItem as ControlLibrary.ImageComboBoxItem;
                if (item != null && item.Item is KeyValuePair<string, string>)
                    return ((KeyValuePair<string, string>)item.Item).Value;
                else
                    return string.Empty;
            }
        }

        private void comboBoxLanguages_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The selection is pushed to the client as soon as it changes, as the pair's code
            // (for example "en|iw") that GetDictionaryLink needs, so the client's LanguagePair
            // stays empty until the user makes a first selection.
            ControlLibrary.ImageComboBoxItem item = comboBoxLanguages.SelectedItem as ControlLibrary.ImageComboBoxItem;
            // All three checks must hold before the code is copied; an item of any other type
            // leaves the client's previous pair in place.
            if (ApiInstance != null && item != null && item.Item is KeyValuePair<string, string>)
                ApiInstance.LanguagePair = ((KeyValuePair<string, string>)item.Item).Key;
        }

        /// <summary>
        /// Saved settings are just the combo box text, routed through Text so that restoring an
        /// empty string selects the default pair.
        /// </summary>
        public string Settings
        {
            get { return Text; }
            set { Text = value; }
        }
        #endregion IPanel
        #region Windows Form Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is released only on an explicit Dispose call, which the disposing flag
            // separates from finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.comboBoxLanguages = new ControlLibrary.ImageComboBox();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.SystemColors.Control;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.comboBoxLanguages);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(216, 27);
            this.panel1.TabIndex = 20;
            // 
            // comboBoxLanguages
            // 
            this.comboBoxLanguages.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxLanguages.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboBoxLanguages.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxLanguages.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxLanguages.FormattingEnabled = true;
            this.comboBoxLanguages.Location = new System.Drawing.Point(3, 2);
            this.comboBoxLanguages.Name = "comboBoxLanguages";
            this.comboBoxLanguages.Size = new System.Drawing.Size(208, 21);
            this.comboBoxLanguages.TabIndex = 18;
            this.comboBoxLanguages.SelectedIndexChanged += new System.EventHandler(this.comboBoxLanguages_SelectedIndexChanged);
            // 
            // PanelGoogleDictionary
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Name = "PanelGoogleDictionary";
            this.Size = new System.Drawing.Size(216, 27);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// Drop-down list style means only existing items can be chosen; InitializeComponent wires
        /// SelectedIndexChanged so each choice is forwarded to the client.
        /// </summary>
        private ControlLibrary.ImageComboBox comboBoxLanguages;
        private System.ComponentModel.IContainer components;

        #region IPanel Members

        /// <summary>
        /// Explicit implementations are needed because UserControl already has public Show and
        /// Hide; inside them this.Show() binds to the control's method, not back to the interface
        /// member, so there is no recursion.
        /// </summary>
        void IPanel.Show()
        {
            this.Show();
        }

        void IPanel.Hide()
        {
            this.Hide();
        }

        #endregion
    }
    #endregion   class Panel
    #region class Parser
    // Parsing and preparing link page
    public class Parser
    {
        public const string k_UrlGoogle = @"http://www.google.com/";
        /// <summary>
        /// Ends with "?" so GetDictionaryLink can append its "&amp;name=value" parameters directly.
        /// </summary>
        public const string k_UrlGoogleDictionary = @"http://www.google.com/dictionary?";
        /// <summary>
        /// Script block appended to the end of the extracted head; once the API loads it fills the
        /// element whose id is "branding", so it shows something only if such an element is present
        /// in the page.
        /// </summary>
        public const string k_GoogleAjax = @"
    <script type=""text/javascript"" src=""http://www.google.com/jsapi""></script>
    <script type=""text/javascript"">
        google.load(""language"", ""1"");
        function initialize() {
            google.language.getBranding('branding');
        }
        google.setOnLoadCallback(initialize);
    </script>";
        public const string k_Branding = @"<div id=""branding""></div>";
        public const string k_Footer = @"<br><div id=""branding""></div></body></html>";

        /// <summary>
        /// Cuts a displayable fragment out of a full dictionary page: the leading page part, the
        /// optional cset block, the main content and the logo block, joined in that order. Input
        /// that does not match the page pattern, including an empty string, returns string.Empty,
        /// which Client.Success reports as failure.
        /// </summary>
        public static string prepareResultDictionary(string i_Input)
        {
            string ret;
            // Singleline lets "." cross line breaks. The head group runs greedily up to the last
            // div with id="page" before the logo block, and content is the whitespace-trimmed
            // inside of the main div; because content is lazy, it stops at the first pair of
            // closing div tags after the main div opens.
            Regex reMainPage = new Regex(@"<html>.*?<body.*?>(?<head>.*<div.*?id=""page"".*?)(?<image><div.*?id=""lgl"".*?>.*?alt=""Google"".*?</div>).*?(?<cset><div.*?id=""cset"".*?>.*?</div>)?<div.*?id=""main"".*?>\s*(?<content>.*?)\s*</div>\s*</div>", RegexOptions.Singleline);
            // Matches an onMouseOver attribute followed by whitespace and href="; replacing the
            // match with href=" drops the handler and keeps the link.
            Regex reHrefs = new Regex(@"onMouseOver=""[^""]*?""\shref=""", RegexOptions.Singleline);
            // Without Multiline, ^ and $ anchor to the whole string, so only runs of <br> at the
            // very start or end are removed; for example "  <br> <br>text<br>" becomes "text".
            Regex reTrim = new Regex(@"^\s*(?:<br>\s*)+|(?:<br>\s*)+$", RegexOptions.Singleline);
            Match mainMatch = reMainPage.Match(i_Input);
            if (mainMatch.Success)
            {
                string head = mainMatch.Groups["head"].Value;
                string content = mainMatch.Groups["content"].Value;
                string cset = mainMatch.Groups["cset"].Value;
                string btnSearch = mainMatch.Groups["image"].Value;
                // IndexOf returns -1 when the tag is absent, and the > 0 test also skips a match
                // at index 0, so both edits below happen only when "<base" appears after the
                // head's first character.
                int basePos = head.IndexOf(@"<base");
                // Inserting at the found position puts the new base tag ahead of the page's own,
                // so "...<base href=x>" becomes "...<base target="_blank"><base href=x>".
                if (basePos > 0)
                    head = head.Insert(basePos, @"<base target=""_blank"">");
                if (basePos > 0)
                    head = head.Insert(head.Length, k_GoogleAjax);
                // Each result block gets a <br> right after its opening tag to separate blocks; a
                // <br> left at the very start of the output is later removed by reTrim.
                content = content.Replace(@"<div class=g>", @"<div class=g><br>");
                ret = head + cset + content + btnSearch;
                // Attribute cleanup and trimming run on the joined string, so they apply to the
                // head, cset and logo parts as well as the content.
                ret = reHrefs.Replace(ret, @"href=""");
                ret = reTrim.Replace(ret, "");
            }
            else
                ret = string.Empty;
            return ret;
        }
    }
#endregion class Parser
}
