/*
 * Marks search hits in a text by wrapping each matched substring in a <fontcolor=red>...</font>
 * pair and returning the marked copy through an out parameter. Every method first turns its keys
 * into regex text with RegConvertUtility, runs Regex.Matches over the untouched source, then
 * rebuilds the copy from the last match back to the first, so the indexes of earlier matches still
 * point into unchanged text. The advanced search cuts windows around the key, keeps those that
 * pass JudgeIncludeAndExclude, and marks words inside them through convertFileResultEx. The int
 * result is 1 on success; on an exception the copy is reset to the source and 0 is returned, or 2
 * in the advanced search.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using WriteSysDao.WriteSearch;

namespace WriteSysDao.SearchResultDeal
{
    public class RuleSearchResultDeal : ISearchResultDeal
    {
        /// <summary>
        /// 简单搜索
        /// </summary>
        /// <param name="srcString">原文</param>
        /// <param name="searchKey">搜索字段</param>
        /// <param name="targetString">目标文</param>
        /// <returns></returns>
        public int convertSimpleResult(string srcString, string searchKey, out string targetString)
        {
            // Marks every match of one key across the whole source and returns 1, or 0 if anything
            // throws.
            int result = 0;
            try
            {
                //内部先进行处理
                String orientationString="";
                targetString = srcString;
                bool Flag = false;

                RegConvertUtility rgUtility = new RegConvertUtility();

                // A key wrapped as ==key== has the two markers on each side removed and is then
                // matched ignoring case; any other key is case-sensitive. Keys such as "==" or
                // "===" pass both tests but give Substring a negative length, which throws and
                // lands in the catch, returning 0 with the source unchanged.
                if (searchKey.StartsWith("==") && searchKey.EndsWith("=="))
                {
                    Flag = true;
                    searchKey = searchKey.Substring(2, searchKey.Length - 4);
                }
                searchKey = rgUtility.GetRegExpStr(searchKey);
                Regex mRegex=new Regex(searchKey);
                if(Flag)
                {
                    mRegex = new Regex(searchKey, RegexOptions.IgnoreCase);
                }
                else
                {
                    mRegex = new Regex(searchKey);
                }
                MatchCollection matches = mRegex.Matches(srcString);
                int matchesCount = matches.Count;
                int searchIndex=0;
                int searchLength=0;
                String charA="";
                String charB="";
                String charC="";
                // Walking backwards keeps indexes valid: if the pattern matches "ab" and the
                // source is "abcab", the matches are at 0 and 3; i=1 gives "abc" + marked "ab" +
                // "", then i=0 gives "" + marked "ab" + "c<fontcolor=red>ab</font>", so both hits
                // are marked. Going forwards, the tags inserted for the first hit would shift the
                // second hit away from its recorded index.
                for (int i = matchesCount - 1; i >= 0; i--)
                {
                    orientationString = "<fontcolor=red>" + matches[i].Value + "</font>";
                    searchIndex = matches[i].Index;
                    searchLength = matches[i].Length;
                    charA = targetString.Substring(0, searchIndex);
                    charB = targetString.Substring(searchIndex + searchLength, targetString.Length - searchIndex - searchLength);
                    charC = orientationString;
                    targetString = charA + charC + charB;
                }
                result = 1;
            }
            catch (Exception)
            {
                //异常处理
                result = 0;
                // targetString is an out parameter and must be assigned on this path too;
                // resetting it to the source gives the caller readable text even on failure.
                targetString = srcString;
                return result;
            }
            return result;
        }

        /// <summary>
        /// 高级搜索
        /// </summary>
        /// <param name="srcString">被搜索的字符串</param>
        /// <param name="searchKey"> 搜索关键字</param>
        /// <param name="includeKey">包含关键字</param>
        /// <param name="excludeKey"> 排除关键字</param>
        /// <param name="leftDistance">左距离</param>
        /// <param name="rightDistance">右距离</param>
        /// <param name="targetString"> 目标文件</param>
        /// <returns></returns>
        public int convertAdvanceResult(string srcString, string searchKey, String includeKey, String excludeKey, int leftDistance, int rightDistance, out string targetString)
        {
            // Returns 1 after marking, or 2 if anything throws, with targetString then being the
            // untouched source. Only the key decides the case mode; the include and exclude keys
            // are matched case-sensitively in JudgeIncludeAndExclude.
            int result = 0;
            try
            {
                //内部先进行处理
                bool Flag = false;
                targetString = srcString;
                string orientationString = "";
                RegConvertUtility rgUtility = new RegConvertUtility();
                if (searchKey.StartsWith("==") && searchKey.EndsWith("=="))
                {
                    Flag = true;
                    searchKey = searchKey.Substring(2, searchKey.Length - 4);
                }
                searchKey = rgUtility.GetRegExpStr(searchKey);
                includeKey = rgUtility.GetRegExpStr(includeKey);
                excludeKey = rgUtility.GetRegExpStr(excludeKey);

                // The window pattern is built from the converted key and the two distances; each
                // match of it is a stretch of text around a hit, and only these stretches are
                // judged and marked.
                orientationString = rgUtility.makeAdvancSubstrRegex(searchKey, leftDistance, rightDistance);
                Regex mRegex;
                if (Flag)
                {
                    mRegex = new Regex(orientationString, RegexOptions.IgnoreCase);
                }
                else
                {
                    mRegex = new Regex(orientationString);
                }
                MatchCollection matches1 = mRegex.Matches(srcString);
                int matchesCount = matches1.Count;
                int searchIndex=0;
                int searchLength=0;
                String charA="";
                String charB="";
                String charC = "";
                string strTarget = "";
                // Windows are handled last to first so that swapping one window for its longer
                // marked version leaves the indexes of earlier windows valid. A window that fails
                // the test is put back as it was.
                for (int i = matchesCount-1; i >= 0; i--)
                {
                    searchIndex = matches1[i].Index;
                    searchLength = matches1[i].Length;
                    charA = targetString.Substring(0, searchIndex);
                    charB = targetString.Substring(searchIndex,searchLength);
                    charC = targetString.Substring(searchIndex + searchLength, targetString.Length - searchIndex - searchLength);

                    //do Judge
                    bool JudgePassing = JudgeIncludeAndExclude(charB, includeKey, excludeKey);
                    if (JudgePassing)
                    {
                        List<String> lstSearchKeys = new List<String>();
                        lstSearchKeys.Add(searchKey);
                        lstSearchKeys.Add(includeKey);
                        // Inside a passing window both the key and the include key are marked as
                        // whole-word alternatives. The return value is not checked: if marking
                        // throws, strTarget comes back equal to the window text, so that window
                        // simply stays unmarked.
                        convertFileResultEx(charB, lstSearchKeys, out strTarget);
                        charB = strTarget;
                    }
                    targetString = charA + charB + charC;
                }
                result = 1;
            }
            catch (Exception)
            {
                targetString = srcString;
                result = 2;
            }
            return result;
        }

        /// <summary>
        /// 高级搜索中包含词和排除词的逻辑判断
        /// </summary>
        /// <param name="srcString"></param>
        /// <param name="includeString"></param>
        /// <param name="excludeString"></param>
        /// <returns></returns>
        public bool JudgeIncludeAndExclude(String srcString,String includeString,String excludeString)
        {
            // Passes only when the include pattern matches somewhere and the exclude pattern
            // matches nowhere. An empty exclude pattern matches every string, so it makes the
            // result false; a null pattern makes the Regex constructor throw, which
            // convertAdvanceResult catches.
            bool Passing=false;
            Regex regex1 = new Regex(includeString);
            Regex regex2 = new Regex(excludeString);
            bool haveInclude = regex1.IsMatch(srcString);
            bool haveExculde = regex2.IsMatch(srcString);
            if (haveInclude && (!haveExculde))
            {
                Passing = true;
            }
            return Passing;
        }

        /// <summary>
        /// 限制搜索
        /// </summary>
        /// <param name="srcString"></param>
        /// <param name="searchKey"></param>
        /// <param name="LeftKey"></param>
        /// <param name="rightKey"></param>
        /// <param name="leftDistance"></param>
        /// <param name="rightDistance"></param>
        /// <param name="targetString"></param>
        /// <returns></returns>
        public int convertLimitResult(string srcString, string searchKey, String LeftKey, String rightKey, int leftDistance, int rightDistance,out string targetString)
        {
            // Marks each whole match of a pattern that makeLimitRegex builds from the key, the
            // left and right keys and the two distances, so the marked span covers everything that
            // pattern takes in, not just the key. The regex is built without options, so matching
            // here is case-sensitive.
            int result = 0;
            try
            {
                bool Flag = false;
                targetString = srcString;
                String orientationString = "";
                RegConvertUtility rgUtility = new RegConvertUtility();
                if (searchKey.StartsWith("==") && searchKey.EndsWith("=="))
                {
                    Flag = true;
                    searchKey = searchKey.Substring(2, searchKey.Length - 4);
                }
                searchKey = rgUtility.GetRegExpStr(searchKey);
                LeftKey = rgUtility.GetRegExpStr(LeftKey);
                rightKey = rgUtility.GetRegExpStr(rightKey);
                orientationString = rgUtility.makeLimitRegex(searchKey, LeftKey, rightKey, leftDistance, rightDistance);
                Regex mRegex=new Regex(orientationString);
                MatchCollection matches = mRegex.Matches(srcString);
                int matchesCount = matches.Count;
                int searchIndex = 0;
                int searchLength = 0;
                String charA = "";
                String charB = "";
                String charC = "";
                String charD = "";
                // Same back-to-front rebuild as the simple search; charB is first cut out of the
                // text and then replaced by the marked copy of the match value.
                for (int i = matchesCount - 1; i >= 0; i--)
                {
                    orientationString = "<fontcolor=red>" + matches[i].Value + "</font>";
                    searchIndex = matches[i].Index;
                    searchLength = matches[i].Length;
                    charA = targetString.Substring(0, searchIndex);
                    charB = targetString.Substring(searchIndex, searchLength);
                    charC = targetString.Substring(searchIndex + searchLength, targetString.Length - searchIndex - searchLength);
                    charD = orientationString;
                    charB = charD;
                    targetString = charA + charB + charC;
                }
                result = 1;
            }
            catch (Exception)
            {
                result = 0;
                targetString = srcString;
                return result;
            }
            return result;
        }

        public int signLimitWords(string srcString, string searchKey, String leftKey, String rightKey, out string targetString)
        {
            int result = 0;
            targetString = "";
            try
            {              
            }
            catch (Exception)
            {
                
            }
            return result;
        }

        public int convertFileResult(string srcString, List<string> searchKey, out string targetString)
        {
            // Marks hits of any of several keys in one pass: each key is converted, the results
            // are joined with | and wrapped in parentheses, so the engine takes the leftmost hit
            // and, at one position, the first listed key that fits. With patterns "ab" then "abc"
            // on "abcd", only "ab" is marked.
            int result = 0;
            try
            {
                String orientationString = "";
                String regexString="";
                RegConvertUtility rgUtility = new RegConvertUtility();
                string strTemp = "";
                foreach (String str in searchKey)
                {
                    strTemp = rgUtility.GetRegExpStr(str);
                    if (regexString == "")
                    {
                        regexString = strTemp;
                    }
                    else
                    {
                        regexString = regexString + "|" + strTemp;
                    }
                }
                // With an empty key list the pattern becomes "()", which matches the empty string
                // at every position, so an empty marker pair is inserted before each character and
                // at the end.
                regexString = "(" + regexString + ")";
                targetString = srcString;

                Regex mRegex=new Regex(regexString);
                MatchCollection matches = mRegex.Matches(srcString);
                int matchesCount = matches.Count;
                int searchIndex = 0;
                int searchLength = 0;
                String charA = "";
                String charB = "";
                String charC = "";
                for (int i = matchesCount - 1; i >= 0; i--)
                {
                    orientationString = "<fontcolor=red>" + matches[i].Value + "</font>";
                    searchIndex = matches[i].Index;
                    searchLength = matches[i].Length;
                    charA = targetString.Substring(0, searchIndex);
                    charB = targetString.Substring(searchIndex + searchLength, targetString.Length - searchIndex - searchLength);
                    charC = orientationString;
                    targetString = charA + charC + charB;
                }
                result = 1;
            }
            catch (Exception)
            {
                result = 0;
                targetString = srcString;
                return result;
            }
            return result;
        }

        /// <summary>
        /// 处理文件标亮辅助函数
        /// </summary>
        /// <param name="srcString"></param>
        /// <param name="searchKey"></param>
        /// <param name="targetString"></param>
        /// <returns></returns>
        public int convertFileResultEx(string srcString, List<String> searchKey, out string targetString)
        {
            // Helper for the advanced search: the keys are used as regex text exactly as given,
            // without GetRegExpStr, so callers pass already-converted patterns, as
            // convertAdvanceResult does.
            int result = 0;
            try
            {
                String orientationString = "";
                String regexString="";
                RegConvertUtility rgUtility = new RegConvertUtility();
                string strTemp = "";
                foreach (var str in searchKey)
                {
                    strTemp = str;
                    if (regexString == "")
                    {
                        regexString = strTemp;
                    }
                    else
                    {
                        regexString = regexString + "|" + strTemp;
                    }
                }
                // The \b anchors require a word boundary on both sides of the match, so a key
                // sitting inside a longer run of word characters is not marked.
                regexString = @"\b(" + regexString + @")\b";
                targetString = srcString;

                Regex mRegex=new Regex(regexString);
                MatchCollection matches = mRegex.Matches(srcString);
                int matchesCount = matches.Count;
                int searchIndex = 0;
                int searchLength = 0;
                String charA = "";
                String charB = "";
                String charC = "";
                for (int i = matchesCount - 1; i >= 0; i--)
                {
                    orientationString = "<fontcolor=red>" + matches[i].Value + "</font>";
                    searchIndex = matches[i].Index;
                    searchLength = matches[i].Length;
                    charA = targetString.Substring(0, searchIndex);
                    charB = targetString.Substring(searchIndex + searchLength, targetString.Length - searchIndex - searchLength);
                    charC = orientationString;
                    targetString = charA + charC + charB;
                }
                result = 1;
            }
            catch (Exception)
            {
                // Returns 0 with the input unchanged on any failure, for example a key that is not
                // valid regex text, which makes the Regex constructor throw.
                result = 0;
                targetString = srcString;
                return result;
            }
            return result;
        }
    }
}
