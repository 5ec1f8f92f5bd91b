/*
 * Splits and normalises text with regular expressions. SplitterSent turns each match of a caller's
 * pattern into a SentEntity, and SplitterWord returns Chinese characters, letter runs and digit
 * runs. RegReplace replaces matches and reports their count, and RegSpace collapses spaces. The
 * methods share no state.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;



namespace WriteSysUtil
{
    public static class WrtteSplitter
    {

        public static List<SentEntity> SplitterSent(string aSentence, string Pattern)
        {
            // The pattern is compiled on every call, and an invalid one throws. For example, \d+
            // over "a12b3" yields (1,"12",2) and (4,"3",1).
            Regex reg = new Regex(Pattern);

            List<SentEntity> result = new List<SentEntity>();
            MatchCollection mc = reg.Matches(aSentence, 0);
            foreach (Match mh in mc)
            {

                SentEntity tWE = new SentEntity();
                tWE.SentIndex = mh.Index;
                tWE.WordContent = mh.Value;
                tWE.WordLength = mh.Length;


                result.Add(tWE);
            }
            return result;
        }

        public static List<string> SplitterWord(string aSentence)
        {

            //提取所有数字串，不分词数字，直接把整个数字串作为一个wordEntity 提取字母串、单词时 保留‘(半角) 和-(半角)仅允许在第一位,可以作为数字的连字符 
            Regex reg = new Regex(@"([\u4e00-\u9fff\uf900-\ufaff])|([a-zA-Z'\u00a1-\u0217\uFF21-\uFF3A\uFF41-\uFF5A\uFF66-\uFFDC_]+)|([0-9\uFF10-\uFF19-]+)");

            List<string> result = new List<string>();
            MatchCollection mc = reg.Matches(aSentence, 0);
            foreach (Match mh in mc)
                result.Add(mh.Value);
            return result;
        }

        /// <summary>
        /// 替换半角:.为:
        /// </summary>
        public static string RegReplace(string sent, string src, string tar, ref int SignCount)
        {

            // Only '.' is escaped, so other metacharacters in src still act as regex syntax, and
            // tar follows .NET substitution rules such as $1.
            src = src.Replace(".", @"\.");
            Regex reg = new Regex(src);


            MatchCollection mc = reg.Matches(sent, 0);

            string result = reg.Replace(sent, tar);
            // For sent "a.b.c", src "." and tar ":", the result is "a:b:c" and SignCount is 2.
            SignCount = mc.Count;
            return result;
        }
        /// <summary>
        /// 替换空格，删除所有空格
        /// </summary>
        public static string RegSpace(string sent)
        {

            Regex reg = new Regex(@"　+");
            //先将全角空格替换为半角
            string result = reg.Replace(sent, " ");
            //再将多个空格替换为一个空格
            reg = new Regex(" +");
            result = reg.Replace(result, " ");
            return result;
        }
    }
}
