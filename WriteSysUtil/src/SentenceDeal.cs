/*
 * Splits sentences into words with regular expressions. getPattern builds the word pattern for a
 * language code. The two splitters apply a given pattern: SplitterSentWord keeps each word's
 * position, and SplitterWord first strips punctuation and counts it. Each call builds its Regex
 * objects anew from the strings it is given.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace WriteSysUtil
{
    /// <summary>
    /// 句子切分：按正则切词
    /// </summary>
    public class SentenceDeal
    {
        /// <summary>
        /// 标点，切词时作为单独的词
        /// </summary>
        const string SignPattern = @"([\.。,，;；'‘’?？!！`~@#$%^&*()（）{}_+|<>《》【】·\[\]])";

        /// <summary>
        /// 切词用的正则：字母串、数字串、标点各为一个词；非英语（如 2052 中文）时每个汉字也是一个词
        /// </summary>
        /// <param name="lcid">语言代码，1033 为英语</param>
        public string getPattern(int lcid)
        {
            // Alternatives are tried in order at each position: a run of Latin letters (including
            // full-width forms) or underscore, a run of digits, or a single punctuation mark. For
            // example, "it's" gives it, ', s.
            string pattern = @"([a-zA-Z\uFF21-\uFF3A\uFF41-\uFF5A\uFF66-\uFFDC_]+)|([0-9\uFF10-\uFF19-\.]+)|" + SignPattern;
            if (lcid != 1033)
            {
                // For any lcid other than 1033, each CJK ideograph becomes a one-character word;
                // with 1033, no alternative matches such characters, so they are skipped.
                pattern = @"([\u4e00-\u9fff\uf900-\ufaff])|" + pattern;
            }
            return pattern;
        }

        /// <summary>
        /// 按 Pattern 切出每个词及其位置
        /// </summary>
        public List<SentWords> SplitterSentWord(string aSentence, string Pattern)
        {
            List<SentWords> result = new List<SentWords>();
            foreach (Match m in new Regex(Pattern).Matches(aSentence))
            {
                // index and wordLength refer to aSentence as given, because nothing is removed
                // before matching.
                result.Add(new SentWords { word = m.Value, index = m.Index, wordLength = m.Length });
            }
            return result;
        }

        /// <summary>
        /// 去掉标点后按 Pattern 切词；去掉的标点数累加到 SignCount
        /// </summary>
        public string[] SplitterWord(string aSentence, string Pattern, ref int SignCount)
        {
            Regex sign = new Regex(SignPattern);
            // Counts punctuation in the original sentence and adds the count to SignCount, so one
            // counter can total several sentences.
            SignCount += sign.Matches(aSentence).Count;
            // Punctuation is removed before splitting, so "don't" becomes the single word "dont"
            // rather than three words.
            MatchCollection mc = new Regex(Pattern).Matches(sign.Replace(aSentence, ""));
            string[] words = new string[mc.Count];
            for (int i = 0; i < mc.Count; i++)
            {
                words[i] = mc[i].Value;
            }
            return words;
        }
    }
}
