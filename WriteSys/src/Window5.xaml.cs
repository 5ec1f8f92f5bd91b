/*
 * Reads all text from a rich text box and either passes it to DocHandle for read analysis or shows
 * two syllable-count heuristics side by side. numberOfSyllables counts vowel groups with suffix
 * corrections and a floor of one, while SyllableCount counts regex vowel runs with one trailing-e
 * adjustment.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using LangAnalysis;
using WriteConvert;
using WriteTheme;
using WriteWord;
using System.Text.RegularExpressions;
using WriteSysUtil;

namespace WriteSys
{
    /// <summary>
    /// Interaction logic for Window5.xaml
    /// </summary>
    public partial class Window5 : Window
    {
        public Window5()
        {
            InitializeComponent();
        }

        private void button1_Click(object sender, RoutedEventArgs e)
        {
            TextRange range = new TextRange(textBox1.Document.ContentStart, textBox1.Document.ContentEnd);
            DocHandle handle = new DocHandle();
            WriteWord.DocMember.DocInfo docInfo = handle.GetReadAnalysis(range.Text.Trim());
        }

        private void button2_Click(object sender, RoutedEventArgs e)
        {
            TextRange range = new TextRange(textBox1.Document.ContentStart, textBox1.Document.ContentEnd);
            // The whole trimmed text is counted as a single word.
            int syllables = numberOfSyllables(range.Text.Trim());
            
            textBox2.Text = syllables.ToString();
            syllables = SyllableCount(range.Text.Trim());
            textBox2.Text += "      " + syllables.ToString();
        }

        public int numberOfSyllables(string word)
        {
            // The lowercased text is rewritten before counting; for example "come" becomes "cum",
            // which gives one vowel group instead of two.
            int n = 0;
            bool prevVowel = false;

            // Consider some special cases that interfere with the number of syllables
            string x = word.ToLower().Replace("ome", "um").Replace("ime", "im").Replace("imn", "imen").Replace("ine", "in").Replace("ely", "ly").Replace("ure", "ur").Replace("ery", "ry");

            // Count the number of vowels
            for (int i = 0; i < x.Length; i++)
            {
                // A run of adjacent vowels adds one to n only at its first vowel; "being" has the
                // run "ei", so n is 1 after this loop.
                if (isVowel(x[i]))
                {
                    if (!prevVowel)
                        n++;

                    prevVowel = true;
                }
                else
                {
                    prevVowel = false;
                }
            }

            if (x.EndsWith("ing") || x.EndsWith("ings"))
            {
                // pre is the offset of the letter just before the suffix; for "being", x[1] is
                // 'e', a vowel, so n rises to 2.
                int pre = x.EndsWith("ings") ? 5 : 4;
                if (x.Length > pre && isVowel(x[x.Length - pre]))
                    n++;
            }
            if (x.EndsWith("e") && !x.EndsWith("le"))
            {
                n--;
            }
            if (x.EndsWith("es"))
            {
                if (x.Length > 4 && isVowel(x[x.Length - 4]))
                    n--;
            }
            if (x.EndsWith("e's"))
            {
                if (x.Length > 5 && isVowel(x[x.Length - 5]))
                    n--;
            }
            if (x.EndsWith("ed") && !x.EndsWith("ted") && !x.EndsWith("ded"))
            {
                n--;
            }
            // Zero or negative counts, such as for an empty string, are raised to 1.
            return n > 0 ? n : 1;
        }

        /// <summary>
        /// Only lowercase letters match, and y counts as a vowel, so callers lowercase the text
        /// first.
        /// </summary>
        public bool isVowel(char c)
        {
            return (c == 'a' || c == 'e' || c == 'i' || c == 'o' || c == 'u' || c == 'y');
        }

        public int SyllableCount(string word)
        {
            word = word.ToLower().Trim();

            int count = Regex.Matches(word, @"[aeiouy]+").Count;
            // Unlike numberOfSyllables there is no floor: "made" gives 2 runs minus 1, but "the"
            // gives 0.
            if ((word.EndsWith("e") || (word.EndsWith("es") || (word.EndsWith("ed")))) && !word.EndsWith("le")) count--;
            return count;
        }
    }
}
