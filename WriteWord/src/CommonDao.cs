/*
 * Breaks a sentence into word tokens. ReplaceSpecialSign first deletes punctuation and symbols and
 * counts them. SplitterWord then runs the regex from getPattern over what is left and copies each
 * match into an array. getSentInfo and getDemproInfo turn that array into lists with one entry per
 * token, with and without the token's position. No state is kept between calls, and every method
 * catches its own exceptions, returning null or an empty string and zeroing any count instead of
 * throwing.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Collections;
using System.Collections.Generic;
using WriteSysUtil.AnalysisEntity;

namespace WriteWord
{
    public class CommonDao
    {
        /// <summary>
        /// Returns one ComClass per token, holding the trimmed token in StandbyStringOne and its
        /// zero-based position in StandbyIntOne, with sentCount set to the token count. Example:
        /// "我爱NLP, 123!" yields 我/0, 爱/1, NLP/2 and 123/3, with sentCount 4.
        /// </summary>
        public List<ComClass> getSentInfo(string sent, out int sentCount)
        {
            try
            {
                // count is the number of consecutive tokens joined per entry. The inner loop adds
                // an entry at every step, so with count 1 each token gives exactly one entry.
                int count = 1;
                int WordCount = 0;
                List<ComClass> list = new List<ComClass>();
                ComClass cc = null;
                string pattern = this.getPattern();
                string[] words = this.SplitterWord(sent, pattern, out WordCount);
                // If SplitterWord returned null, Count() throws here and the catch returns null
                // with sentCount 0. A null sentence instead arrives as an empty array and yields
                // an empty list.
                sentCount = words.Count();
                if (words.Count() >= count)
                {
                    for (int i = 0; i < words.Length - (count - 1); i++)
                    {
                        string str = string.Empty;
                        for (int j = i; j < i + count; j++)
                        {
                            str += words[j];
                            cc = new ComClass();
                            cc.StandbyStringOne = str.Trim();
                            cc.StandbyIntOne = i;
                            list.Add(cc);
                        }
                    }
                }
                return list;
            }
            catch(Exception ex)
            {
                sentCount = 0;
                return null;
            }
        }

        /// <summary>
        /// Tokenizes exactly as getSentInfo does, but returns only the trimmed token strings in
        /// sentence order, without positions.
        /// </summary>
        public List<string> getDemproInfo(string sent, out int sentCount)
        {
            try
            {
                int count = 1;
                int WordCount = 0;
                List<string> list = new List<string>();
                string pattern = this.getPattern();
                string[] words = this.SplitterWord(sent, pattern, out WordCount);
                sentCount = words.Count();
                if (words.Count() >= count)
                {
                    for (int i = 0; i < words.Length - (count - 1); i++)
                    {
                        string str = string.Empty;
                        for (int j = i; j < i + count; j++)
                        {
                            str += words[j];
                            //情况较多所以直接写字符串
                            list.Add(str.ToString().Trim());
                        }
                    }
                }
                return list;
            }
            catch(Exception ex)
            {
                sentCount = 0;
                return null;
            }
        }
        /// <summary>
        /// 输出分词结果（里面有对标点及空格的过滤）
        /// </summary>
        public string[] SplitterWord(string aSentence, string Pattern, out int SignCount)
        {
            try
            {
                int Count = 0;
                int WordCount = 0;
                Regex aRegex = new Regex(Pattern);
                // SignCount is the number of punctuation characters removed, not the number of
                // tokens.
                aSentence = this.ReplaceSpecialSign(aSentence, out SignCount);
                MatchCollection aMatches = aRegex.Matches(aSentence, 0);
                // Every alternative in the pattern consumes at least one character, so each match
                // gets its own slot in the array.
                string[] words = new string[aMatches.Count];
                IEnumerator ie = aMatches.GetEnumerator();
                int index = 0;

                while (ie.MoveNext())
                {
                    Match match = (Match)(ie.Current);
                    if (aSentence.Length > match.Index)
                    {
                        words[index] = match.Value.ToString();
                        index++;
                    }
                }
                return words;
            }
            catch(Exception ex)
            {
                SignCount = 0;
                return null;
            }
        }

        //对标点符号进行替换
        public string ReplaceSpecialSign(string aSent, out int SignCount)
        {
            try
            {
                string back = "";
                string soure;
                // Covers ASCII and fullwidth sentence punctuation plus common symbols, including
                // '_' and '.'. Quotes, colons, hyphens, slashes and braces stay in the text and
                // are skipped by the tokenizer instead.
                string sPattern = "([\\.。,，;；?？!！`~@#$%^&*()_+|<>\\[\\]])";
                Regex aRegex = new Regex(sPattern);
                MatchCollection aMatches = aRegex.Matches(aSent, 0);
                // Marks are deleted rather than replaced by a space, so "hello,world" becomes the
                // single token "helloworld" and "2.5" becomes "25".
                soure = aRegex.Replace(aSent, back);
                // There is one match per removed character, counted on the original text, so "好！？"
                // gives 2.
                SignCount = aMatches.Count;
                return soure;
            }
            catch(Exception ex)
            {
                // A null sentence lands here because Matches throws, and the caller then tokenizes
                // an empty string.
                SignCount = 0;
                return "";
            }
        }

        public string getPattern()
        {
            try
            {
                string pattern = string.Empty;
                // The alternatives, in order, are a single CJK ideograph (so Chinese splits into
                // one token per character), a run of ASCII, Latin-extended or fullwidth letters,
                // and a run from the number class, which includes ASCII and fullwidth digits.
                // Spaces and other unmatched characters fall between tokens and are dropped.
                pattern = "([\\u4e00-\\u9fff\\uf900-\\ufaff])|([a-zA-Z\\u00a1-\\u0217\\uFF21-\\uFF3A\\uFF41-\\uFF5A\\uFF66-\\uFFDC_]+)|([0-9\\uFF10-\\uFF19-\\.]+)";
                return pattern;
            }catch(Exception ex)
            {
                return "";
            }
        }

        

    }
}
