// Stands in for Word's thesaurus (Range.SynonymInfo): looks the word up in the system's MyThes
// thesaurus (Debian package mythes-en-us, /usr/share/mythes/th_en_US_v2.idx and .dat); without it
// every list is empty.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace Microsoft.Office.Interop.Word
{
    public class SynonymInfoClass : SynonymInfo
    {
        private const string Thesaurus = "/usr/share/mythes/th_en_US_v2";
        private readonly List<string> meanings = new List<string>(), antonyms = new List<string>(), related = new List<string>(), expressions = new List<string>();

        /// <summary>
        /// Each sense of the entry gives its first term as a meaning; terms marked (antonym) and
        /// (related term) fill those lists, and other terms of several words the expressions.
        /// </summary>
        internal SynonymInfoClass(string word)
        {
            Word = word;
            long offset = FindOffset(word.ToLowerInvariant());
            if (offset < 0)
                return;
            using (FileStream dat = File.OpenRead(Thesaurus + ".dat"))
            {
                dat.Seek(offset, SeekOrigin.Begin);
                StreamReader reader = new StreamReader(dat, Encoding.UTF8);
                int senses = int.Parse(reader.ReadLine().Split('|')[1]);
                for (int i = 0; i < senses; i++)
                {
                    string[] terms = reader.ReadLine().Split('|');
                    meanings.Add(Plain(terms[1]));
                    foreach (string term in terms.Skip(1))
                    {
                        if (term.EndsWith(" (antonym)"))
                            antonyms.Add(Plain(term));
                        else if (term.EndsWith(" (related term)"))
                            related.Add(Plain(term));
                        else if (Plain(term).Contains(' '))
                            expressions.Add(Plain(term));
                    }
                }
            }
        }

        public string Word { get; private set; }
        public dynamic MeaningList { get { return meanings.Distinct().ToArray(); } }
        public dynamic AntonymList { get { return antonyms.Distinct().ToArray(); } }
        public dynamic RelatedWordList { get { return related.Distinct().ToArray(); } }
        public dynamic RelatedExpressionList { get { return expressions.Distinct().ToArray(); } }

        private static string Plain(string term)
        {
            int mark = term.IndexOf(" (", StringComparison.Ordinal);
            return mark < 0 ? term : term.Substring(0, mark);
        }

        private static long FindOffset(string word)
        {
            if (word.Length == 0 || !File.Exists(Thesaurus + ".idx"))
                return -1;
            foreach (string line in File.ReadLines(Thesaurus + ".idx", Encoding.UTF8))
            {
                if (line.StartsWith(word + "|", StringComparison.Ordinal))
                    return long.Parse(line.Substring(word.Length + 1));
            }
            return -1;
        }
    }
}
