// Stand-in for the Google.API.Translate client library, whose service cannot be reached here: it
// translates word by word from the small table in words.tsv (one column a language, headed by
// its code). A word the table lacks stays as it is. Not the real library.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace Google.API.Translate
{
    public class TranslateClient
    {
        private static readonly string[] s_Codes;
        private static readonly List<string[]> s_Rows = new List<string[]>();
        private static readonly Regex s_Word = new Regex(@"\w+");

        static TranslateClient()
        {
            using (Stream stream = typeof(TranslateClient).Assembly.GetManifestResourceStream("words.tsv"))
            using (StreamReader reader = new StreamReader(stream, Encoding.UTF8))
            {
                s_Codes = reader.ReadLine().Split('\t');
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    if (line.Length > 0)
                        s_Rows.Add(line.Split('\t'));
                }
            }
        }

        public TranslateClient(string referrer)
        {
            Referrer = referrer;
        }

        public string Referrer { get; set; }

        public string ApiKey { get; set; }

        public TimeSpan OpenTimeout { get; set; }

        public TimeSpan ReceiveTimeout { get; set; }

        public TimeSpan SendTimeout { get; set; }

        public TimeSpan CloseTimeout { get; set; }

        public string Translate(string text, string from, string to)
        {
            int source = Column(from);
            int target = Column(to);
            return s_Word.Replace(text, match => TranslateWord(match.Value, source, target));
        }

        /// <summary>
        /// The source is the language whose column holds the most of the text's words; English when
        /// none does.
        /// </summary>
        public string TranslateAndDetect(string text, string to, out string detected)
        {
            int best = 0;
            int bestCount = 0;
            for (int column = 0; column < s_Codes.Length; column++)
            {
                int count = 0;
                foreach (Match match in s_Word.Matches(text))
                {
                    if (FindRow(match.Value, column) != null)
                        count++;
                }
                if (count > bestCount)
                {
                    best = column;
                    bestCount = count;
                }
            }
            detected = s_Codes[best];
            return Translate(text, detected, to);
        }

        private static int Column(string code)
        {
            int column = Array.IndexOf(s_Codes, code);
            if (column < 0)
                throw new ArgumentException("Unsupported language: " + code);
            return column;
        }

        private static string[] FindRow(string word, int column)
        {
            return s_Rows.Find(row => string.Equals(row[column], word, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>A capitalised word gives a capitalised translation.</summary>
        private static string TranslateWord(string word, int source, int target)
        {
            string[] row = FindRow(word, source);
            if (row == null)
                return word;
            string translation = row[target];
            if (char.IsUpper(word[0]))
                translation = char.ToUpper(translation[0]) + translation.Substring(1);
            return translation;
        }
    }
}
