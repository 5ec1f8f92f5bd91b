/*
 * Splits text into word-level tokens: special punctuation is first stripped and counted, then a
 * regex picks out single CJK ideographs, letter runs and digit runs, dropping whitespace and
 * anything else unmatched. getDemproInfo returns the tokens as trimmed strings, while getSentInfo
 * wraps each token in a ComClass together with its position. Both go through SplitterWord, which
 * calls ReplaceSpecialSign before matching against getPattern.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WriteSysUtil.AnalysisEntity;
using System.Text.RegularExpressions;
using System.Collections;
using WriteWord.DocMember;

namespace WriteWord
{
    /// <summary>
    /// 功能模块 拆分段落
    /// 获取句子
    /// 句子拆分单词附带特殊符号剔除
    /// </summary>
    public class ComSplit
    {
        /// <summary>
        /// 获取段落中的句子
        /// </summary>
        /// <param name="sent"></param>
        /// <param name="sentCount"></param>
        /// <returns></returns>
        public List<string> getDemproInfo(string sent, out int sentCount)
        {
            // With aMinNum at 1, the outer loop visits every token and the inner loop runs exactly
            // once, so each output entry is one token rather than a joined group.
            int aMinNum = 1;
            int SignCount = 0;
            List<string> returnLi = new List<string>();

            string Pattern = getPattern();
            string[] sentLi;
            sentLi = SplitterWord(sent, Pattern, out SignCount);
            // sentCount is the number of regex tokens, not sentences. For "Hello, 世界 2024!" it is
            // 4: "Hello", "世", "界", "2024".
            sentCount = sentLi.Count();
            if (sentLi.Count() >= aMinNum)
            {
                for (int i = 0; i < sentLi.Length - (aMinNum - 1); i++)
                {
                    string dedailWord = string.Empty;
                    for (int k = i; k < i + aMinNum; k++)
                    {
                        dedailWord += sentLi[k];
                        // Adding inside the inner loop yields one entry per token in order. The
                        // result is empty when the text contains no matchable characters.
                        returnLi.Add(dedailWord.ToString().Trim());
                    }
                }
            }

            return returnLi;
        }
        /// <summary>
        /// 是否是原段落 获取还是拆分后的句子
        /// </summary>
        /// <param name="sent"></param>
        /// <param name="sentCount"></param>
        /// <returns></returns>
        public List<ComClass> getSentInfo(string sent, out int sentCount)
        {
            int aMinNum = 1;
            int SignCount = 0;
            List<ComClass> sentList = new List<ComClass>();
            ComClass sentIn = null;
            string Pattern = getPattern();
            string[] sentLi;
            sentLi = SplitterWord(sent, Pattern, out SignCount);
            sentCount = sentLi.Count();
            if (sentLi.Count() >= aMinNum)
            {
                for (int i = 0; i < sentLi.Length - (aMinNum - 1); i++)
                {
                    string dedailWord = string.Empty;
                    for (int k = i; k < i + aMinNum; k++)
                    {
                        dedailWord += sentLi[k];
                        sentIn = new ComClass();
                        sentIn.StandbyStringOne = dedailWord.Trim();
                        // StandbyIntOne records the token's zero-based position in the split
                        // result, so callers can order or locate tokens.
                        sentIn.StandbyIntOne = i;
                        sentList.Add(sentIn);
                    }
                }
            }

            return sentList;
        }








        /// <summary>
        /// 使用指定的正则表达式将输入字符串拆分为子字符串数组
        /// </summary>
        /// <param name="aSentence"></param>
        /// <param name="Pattern"></param>
        /// <returns></returns>
        public string[] SplitterWord(string aSentence, string Pattern, out int SignCount)
        {

            int k = 0;
            int Count = 0;

            Regex Reg = new Regex(Pattern);


            // Special signs are removed before matching, so SignCount reflects the removed
            // punctuation. In the example above, the comma and "!" give SignCount 2.
            aSentence = ReplaceSpecialSign(aSentence, out SignCount);
            MatchCollection Mc = Reg.Matches(aSentence, 0);

            // The array is sized to the match count, and each match whose index lies inside the
            // cleaned string is copied in match order.
            string[] Ss = new string[Mc.Count];

            IEnumerator MyEunm = Mc.GetEnumerator();

            int i = 0;
            while (MyEunm.MoveNext())
            {
                Match M = (Match)MyEunm.Current;
                if (aSentence.Length > M.Index)
                {
                    Ss[i] = M.Value;
                    i++;
                }
            }



            return Ss;

        }
        /// <summary>
        /// 将句子中的特殊字符替换为空
        /// </summary>
        /// <param name="aSent"></param>
        /// <returns></returns>
        public string ReplaceSpecialSign(string aSent, out int SignCount)
        {
            string newEqual = "";
            string sentStr;
            // Each listed sign is replaced with an empty string, so words on either side of a sign
            // with no space between them run together.
            string Pattern = @"([\.。,，;；'‘?？!！`~@#$%^&*()_+|<>\[\]])";
            Regex Reg = new Regex(Pattern);
            MatchCollection Mc = Reg.Matches(aSent, 0);

            sentStr = Reg.Replace(aSent, newEqual);
            // Counts are taken from the original text, one per removed character.
            SignCount = Mc.Count;
            return sentStr;
        }


        /// <summary>
        /// 分词用到的正则表达式
        /// </summary>
        /// <returns></returns>
        public string getPattern()
        {
            string strSplitSign = string.Empty;
            // There are three alternatives: each CJK ideograph becomes its own token, letter
            // characters in the listed ranges form runs, and digit characters form runs.
            strSplitSign = @"([\u4e00-\u9fff\uf900-\ufaff])|([a-zA-Z\u00a1-\u0217\uFF21-\uFF3A\uFF41-\uFF5A\uFF66-\uFFDC_]+)|([0-9\uFF10-\uFF19-\.]+)";
            return strSplitSign;
        }
    }
}
