/*
 * Marks search hits in result text by wrapping them in a <fontcolor=red>...</font> pair. The three
 * regex-based convert methods share one technique: collect the non-overlapping matches, then
 * rebuild the string from the last match back to the first, so splicing in longer marked text
 * never shifts a match not yet handled. Advanced results are filtered by JudgeIncludeAndExclude
 * and then marked through convertFileResult, while the advanced and limited patterns come from
 * RegConvertUtility. On failure every convert method hands back the source string unchanged.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using WriteSysDao.WriteSearch;
namespace WriteSysDao.SearchResultDeal
{
    public class VagueSearchResultDeal:ISearchResultDeal
    {
        /// <summary>
        /// 此方法用于将模糊查询的简单查询结果字符串进行标示处理。
        /// </summary>
        /// <param name="srcString">用于处理的原字符串</param>
        /// <param name="searchKey">搜索的关键字</param>
        /// <param name="targetString">目标处理串</param>
        /// <returns>处理是否成功，"0"失败，"1"成功返回</returns>
        public int convertSimpleResult(string srcString, string searchKey, out string targetString)
        {
            int flag = 0;
            try
            {
                string src = "";
                string target = "";
                src = searchKey;
                target = "<" + "fontcolor=red>" + searchKey + "</font>";
                // String.Replace is ordinal and case-sensitive and marks every occurrence, e.g. "a
                // cat, a cat" with key "cat" becomes "a <fontcolor=red>cat</font>, a
                // <fontcolor=red>cat</font>". A null text or a null or empty key makes the call
                // throw, which the catch turns into 0.
                targetString = srcString.Replace(src, target);
                flag = 1;
            }
            catch (System.Exception ex)
            {
                flag = 0;
                targetString = srcString;
                return flag;
            }
            return flag;
        }

        /// <summary>
        /// 此方法用于将模糊查询的高级查询结果字符串进行标示处理。
        /// </summary>
        /// <param name="srcString">用于处理的原字符串</param>
        /// <param name="searchKey">搜索的关键字</param>
        /// <param name="includeKey">搜索的包含字符</param>
        /// <param name="excludeKey">搜索的排除字符</param>
        /// <param name="leftDistance">搜索距离左</param>
        /// <param name="rightDistance">搜索左距离右</param>
        /// <param name="targetString">目标处理串</param>
        /// <returns>处理是否成功，"2"失败，"1"成功返回</returns>
        public int convertAdvanceResult(string srcString, string searchKey, string includeKey, string excludeKey,
            int leftDistance, int rightDistance, out string targetString)
        {
            int flag = 0;
            try
            {
                bool judgeMatch = false;
                targetString = srcString;
                string vagueAdvanceReg = "";
              

                RegConvertUtility vagueConvert = new RegConvertUtility();

                // Each key is widened to the whole run of word characters and apostrophes around
                // it, so include key "ing" matches all of "running". The keys go into the pattern
                // as regex text, without escaping.
                includeKey = "((\\w|\')*" + includeKey + "(\\w|\')*)";
                excludeKey = "((\\w|\')*" + excludeKey + "(\\w|\')*)";

                vagueAdvanceReg = vagueConvert.
                    makeVagueAdvancSubstrRegex(searchKey, leftDistance, rightDistance);
                MatchCollection matchs = null;
                Regex r = new Regex(vagueAdvanceReg);
                MatchCollection archs = r.Matches(srcString);

                int matchCount = archs.Count;
                int startIndex = 0;     //当前子串的起始位置
                int matchLen = 0;       //当前模糊匹配的子串长度。
                string strL = "", strM = "", strR = "", tmp = "", tmp1 = "", tmpTarget = "";
                //循环判断，找到符合升级规则的子串。然后在做处理
                for (int i = matchCount - 1; i >= 0; i--)
                {
                    // Matches come back in ascending order, so walking them from last to first
                    // keeps each remaining Index valid in targetString, whose tail has already
                    // grown. For example, with matches at 0 and 6, the one at 6 is spliced first,
                    // and position 0 is left where it was.
                    startIndex = archs[i].Index;
                    matchLen = archs[i].Length;

                    //分割原字符串，1=strL+ strM+ strR
                    strL = targetString.Substring(0, startIndex);
                    strM = targetString.Substring(startIndex, matchLen);
                    strR = targetString.Substring(startIndex + matchLen, targetString.Length - startIndex - matchLen);

                    // A candidate is marked only if it contains the widened include word and not
                    // the widened exclude word. Because a widened pattern matches the empty string
                    // when its key is empty, an empty include key accepts every candidate and an
                    // empty exclude key rejects every one.
                    bool judgeResult = JudgeIncludeAndExclude(strM, includeKey, excludeKey); //判断是否满足升级规则
                    if (judgeResult)//用户确实满足升级规则，进行如下处理
                    {
                        //如果发现包含点，则还需要将包含点进行标记处理
                        List<string> keyList = new List<string>();
                        keyList.Add(searchKey);
                        keyList.Add(includeKey);
                        // keyList holds searchKey, then the widened include pattern, and
                        // convertFileResult joins them as an alternation, so where both could
                        // match at the same starting position the search key wins. Its return
                        // value is ignored: on failure it hands back strM unmarked.
                        convertFileResult(strM, keyList, out tmp1); //包含点发现，标示完成

                        strM = tmp1;    //将标记后的子串赋值给strM
                    }
                    //将字符串重新赋值。进行下一轮循环匹配查询
                    targetString = strL + strM + strR;
                }
                // Reached even when nothing matched, so 1 means the pass completed, not that
                // anything was marked.
                flag = 1;
            }
            catch (System.Exception ex)
            {
                //异常情况返回原串，失败标记为2
                targetString = srcString;
                // Any failure, including an invalid pattern built from the keys, returns 2 rather
                // than the 0 used by the other convert methods.
                flag = 2;
            }
            return flag;
        }


        /// <summary>
        /// 此方法用于判断用户的排除词和包含词。如果输入串满足用户的要求返回真值。
        /// </summary>
        /// <param name="srcString">输入串</param>
        /// <param name="includeString">包含串</param>
        /// <param name="excludeString">排除串</param>
        /// <returns>满足用户要求需要进一步处理的要求</returns>
        public bool JudgeIncludeAndExclude(string srcString, string includeString, string excludeString)
        {
            bool flag = false;

            // The patterns are compiled without a try block, so an invalid include or exclude
            // pattern throws ArgumentException to the caller; convertAdvanceResult catches it.
            Regex includeReg = new Regex(includeString);
            Regex excludeReg = new Regex(excludeString);
            bool judInculde = includeReg.IsMatch(srcString);
            bool judExclue = excludeReg.IsMatch(srcString);

            if (judInculde && !judExclue)
            {
                flag = true;
            }
            return flag;
        }
        /// <summary>
        /// 此方法用于将模糊查询的限制结果字符串进行标示处理。
        /// </summary>
        /// <param name="srcString">用于处理的原字符串</param>
        /// <param name="searchKey">搜索的关键字</param>
        /// <param name="LeftKey">搜索的左侧限制字符k1</param>
        /// <param name="rightKey">搜索的右侧限制字符k2</param>
        /// <param name="leftDistance">搜索距离左</param>
        /// <param name="rightDistance">搜索左距离右</param>
        /// <param name="targetString">目标处理串</param>
        /// <returns>处理是否成功，"0"失败，"1"成功返回</returns>
        public int convertLimitResult(string srcString, string searchKey, string LeftKey,
            string rightKey, int leftDistance, int rightDistance, out string targetString)
        {
            int flag = 0;
            try
            {
                bool bolJudge = false;  //用于判断检索是否满足限制检索的标记变量
                string src = "";
                string target = "";
                src = searchKey;
                targetString = srcString;
                string limitReg = "";

                RegConvertUtility limitConvert = new RegConvertUtility();
                // Built by RegConvertUtility from the key, the left and right keys and both
                // distances; every match of the result is marked as one whole span, with no
                // further filtering.
                limitReg = limitConvert.makeVagueLimitRegex(searchKey, LeftKey, rightKey, leftDistance, rightDistance);

                Regex r = new Regex(limitReg);
                MatchCollection archs = r.Matches(srcString);

                int matchCount = archs.Count;
                int startIndex = 0;     //当前子串的起始位置
                int matchLen = 0;       //当前模糊匹配的子串长度。
                string strL = "", strM = "", strR = "", tmp = "", tmp1 = "", tmpTarget = "";
                //循环判断，找到符合升级规则的子串。然后在做处理
                for (int i = matchCount - 1; i >= 0; i--)
                {
                    target = "<" + "fontcolor=red>" + archs[i].Value + "</font>";
                    startIndex = archs[i].Index;
                    matchLen = archs[i].Length;

                    //分割原字符串，将子串标示和没有标示的部分进行分离
                    strL = targetString.Substring(0, startIndex);
                    strM = targetString.Substring(startIndex, matchLen);
                    strR = targetString.Substring(startIndex + matchLen, targetString.Length - startIndex - matchLen);

                    // Replacing strM with a marked copy of itself just yields target. A
                    // zero-length match would make Replace throw on an empty old value, so the
                    // whole call would then return 0 with the original text.
                    strM = strM.Replace(strM, target); //替换子串，加上<fontcolor=red>标记
                    //重新连接
                    targetString = strL + strM + strR;
                }
                flag = 1;
            }
            catch (System.Exception ex)
            {
                flag = 0;
                targetString = srcString;
                return flag;
            }
            return flag;
        }


        /// <summary>
        /// 此方法用于将模糊查询的文件查询结果字符串进行标示处理。
        /// </summary>
        /// <param name="srcString">用于处理的原字符串</param>
        /// <param name="searchKey">搜索的关键字</param>
        /// <param name="targetString">目标处理串</param>
        /// <returns>处理是否成功，"0"失败，"1"成功返回</returns>
        public int convertFileResult(string srcString, List<string> searchKey, out string targetString)
        {
            int flag = 0;
            try
            {
                string target = "";
                string fileReg = "";
                string tmp = "";
                string tmpTarget = "";


                // Keys are joined with "|" into one group, e.g. ["cat","dog"] gives "(cat|dog)";
                // they are used as regex text, so metacharacters in a key act as pattern syntax.
                foreach (string itemKey in searchKey)
                {
                    if (tmp == "")
                    {
                        tmp = itemKey;
                    }
                    else
                    {
                        tmp = tmp + "|" + itemKey;
                    }

                }
                // An empty key list gives "()", which matches the empty string at every position,
                // so an empty marker pair is inserted before each character and at the end.
                tmp = "(" + tmp + ")";

                targetString = srcString;
                Regex r = new Regex(tmp);
                MatchCollection archs = r.Matches(srcString);

                int matchCount = archs.Count;
                int startIndex = 0;     //当前子串的起始位置
                int matchLen = 0;       //当前匹配的子串长度。

                string strL = "", strM = "", strR = "";
                //循环判断，找到符合升级规则的子串。然后在做处理
                for (int i = matchCount - 1; i >= 0; i--)
                {
                    // The marker wraps the matched text, not the key itself, which matters when a
                    // key is a pattern such as the widened include word.
                    target = "<" + "fontcolor=red>" + archs[i].Value + "</font>";
                    startIndex = archs[i].Index;
                    matchLen = archs[i].Length;

                    //分割原字符串，将子串标示和没有标示的部分进行分离
                    strL = targetString.Substring(0, startIndex);
                    strR = targetString.Substring(startIndex + matchLen, targetString.Length - startIndex - matchLen);
                    tmpTarget = target;

                    strM = tmpTarget;
                    //重新连接
                    targetString = strL + strM + strR;
                }
                // Returned even when no key was found in the text.
                flag = 1;
            }
            catch (System.Exception ex)
            {
                flag = 0;
                targetString = srcString;
                return flag;
            }
            return flag;
        }
    }
}
