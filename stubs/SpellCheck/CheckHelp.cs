// Stands in for the outside SpellCheck library (SpellCheck.CheckHelp), which no registry serves:
// it hands each word on to Hunspell (WeCantSpell.Hunspell) with the system's en_US dictionary
// (Debian package hunspell-en-us, /usr/share/hunspell/en_US.dic and .aff).
using System.Collections.Generic;
using WeCantSpell.Hunspell;

namespace SpellCheck
{
    public class CheckHelp
    {
        private static readonly object sync = new object();
        private static WordList words;

        private static WordList Words
        {
            get
            {
                lock (sync)
                {
                    if (words == null)
                        words = WordList.CreateFromFiles("/usr/share/hunspell/en_US.dic", "/usr/share/hunspell/en_US.aff");
                    return words;
                }
            }
        }

        /// <summary>
        /// True when the word is spelled correctly.
        /// </summary>
        public bool CheckWord(string word)
        {
            return Words.Check(word);
        }

        /// <summary>
        /// Hunspell's suggestions for a misspelled word (used by the Word stand-in).
        /// </summary>
        public List<string> Suggest(string word)
        {
            return new List<string>(Words.Suggest(word));
        }
    }
}
