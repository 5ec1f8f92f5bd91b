// Stands in for the outside NLPHelp library (NLPHelp.EnHelp: English sentence splitting,
// tokenising and part-of-speech tagging), which no registry serves. Plain rules do the work: a
// sentence ends at . ! or ? before a space and a word that does not start in lower case (not after
// a known abbreviation or an initial) or at a line break; tokens are words (with inner apostrophes
// and hyphens), numbers and single punctuation marks; tags are Penn Treebank tags from a lexicon
// of closed-class words, a few context rules and suffix rules. Output formats follow the callers:
// tokens joined by single spaces, and each tagged sentence written as "word/TAG " for every token
// followed by a blank line ("\r\n\r\n").
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace NLPHelp
{
    public class EnHelp
    {
        private static readonly HashSet<string> Abbreviations = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "mr", "mrs", "ms", "dr", "prof", "st", "jr", "sr", "vs", "e.g", "i.e", "etc", "no", "jan", "feb", "mar", "apr",
            "aug", "sept", "oct", "nov", "dec", "fig", "inc", "ltd", "co", "mt", "gen", "col", "lt"
        };

        private static readonly Regex Token = new Regex(@"[\p{L}\p{N}]+(?:['’\-][\p{L}\p{N}]+)*|\.{2,}|-{2,}|\S", RegexOptions.Compiled);

        private static readonly Dictionary<string, string> Lexicon = BuildLexicon();

        /// <summary>
        /// The sentences of the text, each trimmed.
        /// </summary>
        public List<string> btnSplit_Click(string text)
        {
            List<string> sentences = new List<string>();
            foreach (string line in (text ?? "").Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int from = 0;
                for (int i = 0; i < line.Length; i++)
                {
                    if (".!?".IndexOf(line[i]) < 0)
                        continue;
                    int end = i + 1;
                    while (end < line.Length && ".!?\"'’”)]".IndexOf(line[end]) >= 0)
                        end++;
                    int next = end;
                    while (next < line.Length && char.IsWhiteSpace(line[next]))
                        next++;
                    if (next == end && end < line.Length)
                        continue;
                    if (next < line.Length && (char.IsLower(line[next]) || (line[i] == '.' && IsAbbreviation(line, i))))
                        continue;
                    Add(sentences, line.Substring(from, end - from));
                    from = end;
                    i = end - 1;
                }
                Add(sentences, line.Substring(from));
            }
            return sentences;
        }

        /// <summary>
        /// The tokens of the text, joined by single spaces.
        /// </summary>
        public string btnTokenize_Click(string text)
        {
            return string.Join(" ", Tokenize(text));
        }

        /// <summary>
        /// Every sentence as "word/TAG " per token, followed by "\r\n\r\n".
        /// </summary>
        public string btnPOSTag_Click(string text)
        {
            StringBuilder output = new StringBuilder();
            foreach (string sentence in btnSplit_Click(text))
            {
                List<string> tokens = Tokenize(sentence);
                List<string> tags = Tag(tokens);
                for (int i = 0; i < tokens.Count; i++)
                    output.Append(tokens[i]).Append('/').Append(tags[i]).Append(' ');
                output.Append("\r\n\r\n");
            }
            return output.ToString();
        }

        private static void Add(List<string> sentences, string sentence)
        {
            if (sentence.Trim().Length > 0)
                sentences.Add(sentence.Trim());
        }

        /// <summary>
        /// A known abbreviation or a single letter (an initial) before the full stop.
        /// </summary>
        private static bool IsAbbreviation(string line, int dot)
        {
            int start = dot;
            while (start > 0 && (char.IsLetter(line[start - 1]) || line[start - 1] == '.'))
                start--;
            string word = line.Substring(start, dot - start);
            return word.Length == 1 || Abbreviations.Contains(word);
        }

        private static List<string> Tokenize(string text)
        {
            return Token.Matches(text ?? "").Cast<Match>().Select(m => m.Value).ToList();
        }

        private static List<string> Tag(List<string> tokens)
        {
            List<string> tags = new List<string>();
            for (int i = 0; i < tokens.Count; i++)
            {
                string word = tokens[i], lower = word.ToLowerInvariant();
                string previous = i > 0 ? tags[i - 1] : "";
                string tag;
                if (Lexicon.TryGetValue(lower, out tag) && !(i > 0 && char.IsUpper(word[0]) && tag != "PRP"))
                {
                    if (lower == "there" && i + 1 < tokens.Count && Lexicon.TryGetValue(tokens[i + 1].ToLowerInvariant(), out string nextTag) && nextTag.StartsWith("VB"))
                        tag = "EX";
                    else if (lower == "that" && (previous.StartsWith("VB") || previous == "NN" || previous == "NNS"))
                        tag = previous.StartsWith("VB") ? "IN" : "WDT";
                }
                else
                {
                    tag = OpenClass(word, lower, previous, i);
                }
                tags.Add(tag);
            }
            return tags;
        }

        /// <summary>
        /// Tags for words outside the lexicon: numbers, names, then the word before and the suffix.
        /// </summary>
        private static string OpenClass(string word, string lower, string previous, int index)
        {
            if (char.IsDigit(word[0]))
                return "CD";
            if (!char.IsLetter(word[0]))
                return "SYM";
            if (char.IsUpper(word[0]) && index > 0)
                return "NNP";
            if (previous == "TO" || previous == "MD")
                return "VB";
            if (lower.EndsWith("ing") && lower.Length > 4)
                return "VBG";
            if (lower.EndsWith("ed") && lower.Length > 3)
                return previous == "VBZ" || previous == "VBP" || previous == "VBD" || previous == "VBN" || previous == "VB" || previous == "RB" ? "VBN" : "VBD";
            if (lower.EndsWith("ly") && lower.Length > 3)
                return "RB";
            if (lower.EndsWith("est") && lower.Length > 5)
                return "JJS";
            if (Regex.IsMatch(lower, "(ous|ful|able|ible|ive|less|ical|ic|ish|ary|al)$"))
                return "JJ";
            if (Regex.IsMatch(lower, "(tion|sion|ment|ness|ity|ance|ence|ism|ist|ship|hood|er|or|ure|age)$"))
                return "NN";
            if (lower.EndsWith("s") && !Regex.IsMatch(lower, "(ss|us|is)$"))
                return previous == "PRP" || previous == "NN" || previous == "NNP" || previous == "WDT" || previous == "WP" ? "VBZ" : "NNS";
            if (previous == "PRP" || previous == "NNS")
                return "VBP";
            return "NN";
        }

        private static Dictionary<string, string> BuildLexicon()
        {
            Dictionary<string, string> lexicon = new Dictionary<string, string>();
            string[] groups =
            {
                "DT:the a an this these those every each some any no all both another either neither",
                "JJ:many much few several other such own same first last next new good great important", "NNS:people children men women",
                "IN:of in on at by for with from about into over after before under between through during without within against among because if while although though since until unless than as like upon whether per across behind beyond near toward towards around above below despite except onto that",
                "TO:to", "CC:and or but nor yet", "EX:there",
                "PRP:i you he she it we they me him us them myself yourself himself herself itself ourselves themselves",
                "PRP$:my your his its our their her", "WP:who whom what", "WP$:whose", "WDT:which whatever", "WRB:when where why how",
                "MD:can could will would shall should may might must", "RB:not n't very also too so just only never always often then now here really quite even still already again ever perhaps rather almost soon however",
                "RBR:more less", "RBS:most least", "JJR:better worse", "JJS:best worst", "UH:oh yes hello please",
                "VB:be", "VBZ:is has does", "VBP:am are have do", "VBD:was were had did went said made took came saw knew got gave found thought told became left felt brought began kept held wrote stood heard meant met ran paid sat spoke led grew lost fell sent built understood drew broke spent rose drove bought wore chose",
                "VBN:been done gone seen known given taken written spoken chosen", "VBG:being having doing",
                "CD:one two three four five six seven eight nine ten hundred thousand million",
                ".:. ! ?", ",:,", "::: ; - -- ...", "-LRB-:( [ {", "-RRB-:) ] }", "``:“ \"", "'':” '", "$:$"
            };
            foreach (string group in groups)
            {
                int colon = group.IndexOf(':', 1);
                foreach (string word in group.Substring(colon + 1).Split(' '))
                    lexicon[word] = group.Substring(0, colon);
            }
            return lexicon;
        }
    }
}
