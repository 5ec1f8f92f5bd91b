/*
 * Turns the result lines of the text analyses into display lines, with StartConvert choosing the
 * conversion by analysis type. Style output is reduced to labelled sentence statistics and types,
 * and Punctuation markers and terms are replaced with Chinese labels. WMGrade, ReadInfo, SentInfo
 * and WordInfo get term substitution from NormEnConver.GetNormCN(), and every other type passes
 * through unchanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace WriteSysService.LangAnalysis
{
    public static class ResultConvert
    {
        /// <summary>
        /// 转换结果字符
        /// </summary>
        /// <param name="strList">要转换结果字符</param>
        /// <param name="strType">转换类型</param>
        /// <returns>结果字符</returns>
        public static List<string> StartConvert(List<string> strList, string strType)
        {
            // The default branch returns the same list instance, not a copy; GetPunctuationList
            // likewise edits and returns the caller's list.
            List<string> resultList = new List<string>();
            switch (strType)
            {
                case "Style":
                    resultList = GetStyleList(strList);
                    break;
                case "Punctuation":
                    resultList = GetPunctuationList(strList);
                    break;
                case "WMGrade":
                case "ReadInfo":
                case "SentInfo":
                case "WordInfo":
                    resultList = GetWMGradeList(strList);
                    break;
                default:
                    resultList = strList;
                    break;
            }
            return resultList;
        }
        /// <summary>
        /// 获取最难或最容易记忆单词和规范性判断返回结果
        /// </summary>
        /// <param name="strList">要转换字符集合</param>
        /// <returns>返回结果</returns>
        public static List<string> GetWMGradeList(List<string> strList)
        {
            // Lines are joined with ## so all substitutions run over one string, then split back.
            // Empty lines disappear, and a line that itself contained ## would come back as
            // several.
            string retListStr = string.Empty;
            foreach (string item in strList)
            {
                retListStr += item + "##";
            }
            string pattern;
            Regex regex;
            foreach (var item in NormEnConver.GetNormCN())
            {
                // Each key is used as a regex pattern inside word boundaries, so any regex-special
                // characters in a key act as pattern syntax. Substitutions run in GetNormCN's
                // enumeration order, so a later key can match text inserted by an earlier value.
                pattern = string.Format(@"\b({0})\b", item.Key);
                regex = new Regex(pattern);
                retListStr = regex.Replace(retListStr, item.Value);
            }
            string[] arrstr = retListStr.Split(new string[] { "##" }, StringSplitOptions.RemoveEmptyEntries);
            return arrstr.ToList();
        }
        /// <summary>
        /// 获取句子需要改善个数集合
        /// </summary>
        /// <param name="strList">原字符集合</param>
        /// <returns>结果集合</returns>
        public static List<string> GetStyleList(List<string> strList)
        {
            // Two passes: the first collects header labels and pieces of statistic lines into
            // tempSentInfo. The second drops blank pieces, trims the rest and puts back closing
            // parentheses lost in splitting.
            Regex reg = null;
            string[] arrStr = null;
            List<string> tempSentInfo = new List<string>();
            List<string> resultList = new List<string>();
            bool sentInfo = false, sentType = false;

            for (int i = 0; i < strList.Count; i++)
            {
                string item = strList[i];
                // sentInfo runs from Sentence Information: until Sentence Types:, where sentType
                // turns on and stays on to the end. Word Usage: and Sentence Beginnings: only add
                // their labels, so later lines containing ) are still split as sentence types.
                if (item.IndexOf("Sentence Information:") != -1)
                {
                    sentInfo = true;//开始获取句子信息
                    tempSentInfo.Add("Sentence Information:");
                }
                if (item.IndexOf("Sentence Types:") != -1)
                {
                    sentType = true;//开始获取句子类型
                    sentInfo = false;
                    tempSentInfo.Add("Sentence Types:");
                }
                if (item.IndexOf("Word Usage:") != -1)
                {
                    tempSentInfo.Add("Word Usage:");//开始获取单词信息
                }
                if (item.IndexOf("Sentence Beginnings:") != -1)
                {
                    tempSentInfo.Add("Sentence Beginnings:");//句子的开头信息
                }
                // A line matching several tests below is added once per match. Each split removes
                // its delimiter: Average sentence length: 12 gives an empty piece and sentence
                // length: 12, and the no split cuts at every no, including inside words.
                if (sentInfo)
                {
                    if (item.IndexOf("Average sentence length:") != -1)//同过句子其他元素添加您需要的类型
                    {
                        reg = new Regex("Average");
                        arrStr = reg.Split(item);
                        tempSentInfo.AddRange(arrStr);
                    }
                    if (item.IndexOf("longest sent") != -1)
                    {
                        reg = new Regex(";");
                        arrStr = reg.Split(item);
                        tempSentInfo.AddRange(arrStr);
                    }
                    if (item.IndexOf("no. sent") != -1 || item.IndexOf("no. questions") != -1)
                    {
                        reg = new Regex("no");
                        arrStr = reg.Split(item);
                        tempSentInfo.AddRange(arrStr);
                    }
                    if (item.IndexOf("no. content wds") != -1)
                    {
                        reg = new Regex("   ");
                        arrStr = reg.Split(item);
                        tempSentInfo.AddRange(arrStr);
                    }
                    if (item.IndexOf("short sent") != -1)
                    {
                        reg = new Regex(@"\) ");
                        arrStr = reg.Split(item);
                        tempSentInfo.AddRange(arrStr);
                    }
                }
                if (sentType)//句子类型
                {
                    if (item.IndexOf(")") != -1)
                    {
                        reg = new Regex(@"\)");
                        arrStr = reg.Split(item);
                        tempSentInfo.AddRange(arrStr);
                    }
                }
            }
            // Before the Sentence Types: label, only pieces containing short sent get ) back.
            // After that label, every piece with ( gets one, restoring the ) removed by the split
            // on ).
            bool isShowEnd = false;
            foreach (string s in tempSentInfo)
            {
                if (s.Trim() != "")
                {
                    string r = s;
                    if (r.IndexOf("short sent") != -1)
                    {
                        r += ")";
                    }
                    if (isShowEnd)
                    {
                        if (r.IndexOf("(") != -1)
                        {
                            r += ")";
                        }
                    }
                    if (r.IndexOf("Sentence Types:") != -1)
                    {
                        isShowEnd = true;
                    }
                    resultList.Add(r.Trim());
                }
            }
            return resultList;
        }
        /// <summary>
        /// 获取句子标点符号替换日志
        /// </summary>
        /// <param name="strList">原字符集合</param>
        /// <returns>结果集合</returns>
        public static List<string> GetPunctuationList(List<string> strList) //新结果格式
        {
            // Edits strList in place. Lines equal to the two marker strings become 原句: and 建议:,
            // while the word replacements apply to any line.
            for (int i = 0; i < strList.Count; i++)
            {
                if (strList[i] == "$dCProblematic Punctuation:dC$" || strList[i].Equals("$dCProblematic Punctuation:dC$"))
                {
                    strList[i] = strList[i].Replace("$dCProblematic Punctuation:dC$", "原句:");
                }
                if (strList[i] == "$dCRevision:dC$" || strList[i].Equals("$dCRevision:dC$"))
                {
                    strList[i] = strList[i].Replace("$dCRevision:dC$", "建议:");
                }
                if (strList[i].IndexOf("quotation marks") != -1)
                {
                    strList[i] = strList[i].Replace("quotation marks", "引号");
                }
                if (strList[i].IndexOf("apostrophes") != -1)
                {
                    strList[i] = strList[i].Replace("apostrophes", "撇号");
                }
                // right parentheses and and are replaced only on lines that contain left
                // parentheses. The and replacement hits every occurrence of those letters in the
                // line.
                if (strList[i].IndexOf("left parentheses") != -1)
                {
                    strList[i] = strList[i].Replace("left parentheses", "左括号");
                    strList[i] = strList[i].Replace("right parentheses", "右括号");
                    strList[i] = strList[i].Replace("and", "和");
                }
            }
            return strList;
        }
    }
}
