/*
 * Highlights search hits in text by wrapping each matched span in a red font tag and returning the
 * rebuilt string through an out parameter. Each method builds a regex, either from the key itself
 * or from patterns made by RegConvertUtility. It then collects all matches against the untouched
 * source and splices tags in from the last match back to the first. convertAdvanceResult also
 * filters each matched window with JudgeIncludeAndExclude and passes accepted windows to
 * convertFileResult for word-level highlighting. Success returns 1; an exception resets the output
 * to the source and returns 0, or 2 in the advanced method.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using WriteSysUtil;
using WriteSysDao.WriteSearch;
using WriteSysEntity;


namespace WriteSysDao.SearchResultDeal
{
    public class ExactSearchResultDeal : ISearchResultDeal
    {
        /// <summary>
        /// 形式1：词目单独显示
        /// </summary>
        /// <param name="srcString"></param>
        /// <param name="searchKey"></param>
        /// <param name="targetString"></param>
        public int convertSimpleResult(string srcString, string searchKey, out string targetString)
        {
            // Result code: 1 after the whole loop runs, 0 if anything throws, in which case
            // targetString is the unchanged source.
            int returnFlag = 0;
            try
            {
                String tmpSearchKey = "";
                string tmpString = "";
                tmpSearchKey = searchKey;
                targetString = srcString;
                // Escaping makes the key literal, and \b on each side keeps matches to whole
                // words. For example, "cat" matches in "a cat." but not inside "concat".
                searchKey = "\\b" + Regex.Escape(searchKey) + "\\b";
                Regex regx = new Regex(searchKey);
                MatchCollection matches = regx.Matches(srcString);
                int count = matches.Count;
                int targetIndex = 0;
                int targetLen = 0;

                String regxString = "";
                String firstString = "";
                String secondString = "";
                String replaceString = "";
                SentReplace sentenceReplace = null;
                //按顺序将每个单词替换上html标签
                for (int i = count - 1; i >= 0; i--)
                {
                    // Matches are walked last to first because each splice lengthens targetString.
                    // The indices come from srcString, and they stay valid only while the text
                    // before them is untouched. With hits at 2 and 10, tagging 10 first leaves
                    // index 2 correct.
                    tmpString = "<fontcolor=red>" + matches[i].Value + "</font>";
                    targetIndex = matches[i].Index;
                    targetLen = matches[i].Length;
                    // Split around the match; the key text itself is dropped and re-added inside
                    // the tag.
                    firstString = targetString.Substring(0, targetIndex);
                    secondString = targetString.Substring(targetIndex + targetLen, targetString.Length - targetIndex - targetLen);
                    replaceString = tmpString;
                    targetString = firstString + replaceString + secondString;
                }
                returnFlag = 1;
            }
            catch (System.Exception)
            {
                // Any failure gives back the original text with code 0.
                returnFlag = 0;
                targetString = srcString;
                return returnFlag;
            }
            return returnFlag;
        }

        /// <summary>
        /// 包含词汇
        /// </summary>
        /// <param name="srcString"></param>
        /// <param name="includeKey"></param>
        /// <param name="excludeKey"></param>
        /// <param name="leftDistance"></param>
        /// <param name="rightDistance"></param>
        /// <param name="targetString"></param>
        /// <returns></returns>
        public int convertAdvanceResult(string srcString, string searchKey, string includeKey, string excludeKey, int leftDistance, int rightDistance, out string targetString)
        {
            // This method reports failure as 2, unlike the other methods, which use 0.
            int returnFlag = 0;
            try
            {
                bool isOK = false;
                targetString = srcString;
                string swapString = "";
                RegConvertUtility regUtilit = new RegConvertUtility();
                // The window pattern is built from the key and the two distances, so a match can
                // cover surrounding context, not just the key.
                swapString = regUtilit.makeAdvancSubstrRegex(searchKey, leftDistance, rightDistance);
                MatchCollection matches = null;
                Regex regx = new Regex(swapString);
                matches = regx.Matches(srcString);
                int count = matches.Count;
                int targetIndex = 0;
                int targetLen = 0;
                string leftString = "";

                string swapMatch = "";
                string destMatch = "";
                string rightString = "";
                for (int i = count - 1; i >= 0; i--)
                {
                    destMatch = "";
                    // Windows are spliced last to first so earlier match indices still point into
                    // unchanged text.
                    targetIndex = matches[i].Index;
                    targetLen = matches[i].Length;

                    leftString = targetString.Substring(0, targetIndex);
                    swapMatch = targetString.Substring(targetIndex, targetLen);
                    rightString = targetString.Substring(targetIndex + targetLen, targetString.Length - targetIndex - targetLen);
                    // Only windows that contain the include pattern and lack the exclude pattern
                    // are highlighted. Any other window is put back exactly as it was.
                    isOK=JudgeIncludeAndExclude(swapMatch,includeKey,excludeKey);
                    if(isOK)
                    {
                        // Both the search key and the include key are highlighted inside the
                        // window. If convertFileResult fails, destMatch comes back equal to
                        // swapMatch, so the window stays plain.
                        List<String> searchKeyString=new List<string>();
                        searchKeyString.Add(searchKey);
                        searchKeyString.Add(includeKey);
                        convertFileResult(swapMatch,searchKeyString,out destMatch);
                        swapMatch=destMatch;
                    }
                    // Rebuild the text with the processed window in place of the original one.
                    targetString = leftString + swapMatch + rightString;

                }


                returnFlag = 1;

            }
            catch (System.Exception)
            {
                // A failure anywhere, including a bad include or exclude pattern, restores the
                // source and returns 2.
                targetString = srcString;
                returnFlag = 2;
            }

            return returnFlag;

        }

        /// <summary>
        /// Both arguments are used as raw regex patterns, not escaped text. The result is true only
        /// when the include pattern matches and the exclude pattern does not. A null pattern makes
        /// the Regex constructor throw, and here that is only caught by the caller.
        /// </summary>
        public bool JudgeIncludeAndExclude(string srcString, string includeString, string excludeString)
        {
            bool isOK = false;
            Regex regx=new Regex(includeString);
            Regex regx2 = new Regex(excludeString);
            bool m = regx.IsMatch(srcString);
            bool n = regx2.IsMatch(srcString);
            if (m && (!n))
            {
                isOK = true;
            }
            return isOK;
        }


        public int convertLimitResult(string srcString, string searchKey, string LeftKey, string rightKey, int leftDistance, int rightDistance, out string targetString)
        {
            int returnFlag = 0;
            try
            {
                bool isOK = false;
                string tmpSearchKey = "";
                string tmpString = "";
                tmpSearchKey = searchKey;
                targetString = srcString;
                string swapString = "";
                RegConvertUtility regUtilit = new RegConvertUtility();
                // The pattern comes from the key, the left and right context keys and the two
                // distances, so each match spans the whole limited context.
                swapString = regUtilit.makeLimitRegex(searchKey, LeftKey, rightKey, leftDistance, rightDistance);
                Regex regx = new Regex(swapString);
                MatchCollection matches = regx.Matches(srcString);
                int count = matches.Count;
                int targetIndex = 0;
                int targetLen = 0;

                String regxString = "";
                String firstString = "";
                String secondString = "";
                String replaceString = "";
                SentReplace sentenceReplace = null;

                string leftString = "";
                string swapMatch = "";
                string destMatch = "";
                string rightString = "";
                //按顺序将每个单词替换上html标签
                for (int i = count - 1; i >= 0; i--)
                {
                    // The entire match is wrapped, including any left or right context that the
                    // pattern covers.
                    tmpString = tmpString = "<fontcolor=red>" + matches[i].Value + "</font>";
                    targetIndex = matches[i].Index;
                    targetLen = matches[i].Length;

                    leftString = targetString.Substring(0, targetIndex);
                    swapMatch = targetString.Substring(targetIndex, targetLen);
                    rightString = targetString.Substring(targetIndex + targetLen, targetString.Length - targetIndex - targetLen);

                    // Replacing the whole window with its tagged form amounts to swapping it for
                    // tmpString. If a match were empty, Replace would throw, and the catch would
                    // turn that into code 0 with the source text.
                    swapMatch = swapMatch.Replace(swapMatch, tmpString);

                    // Splice from the end backwards, for the same index reason as in
                    // convertSimpleResult.
                    targetString = leftString + swapMatch + rightString;

                }


                returnFlag = 1;

            }
            catch (System.Exception)
            {
                // On failure the original text is returned with code 0.
                returnFlag = 0;
                targetString = srcString;
                return returnFlag;
            }
            return returnFlag;
      
        }

        /// <summary>
        /// 搜索内容转换第三种查询方法
        /// </summary>
        /// <param name="srcString"></param>
        /// <param name="searchKey"></param>
        /// <param name="targetString"></param>
        /// <returns></returns>
        public int convertFileResult(string srcString, List<string> searchKey, out string targetString)
        {
            int returnFlag = 0;
            try
            {
                string tmpSearchKey = "";
                string tmpString = "";
                string resultSearchKey = "";
                string searchKeyString = "";

                // Keys are joined with "|" into one alternation and are not escaped, so each key
                // acts as a regex. For example, ["cat","dog"] becomes cat|dog.
                foreach (string keyTmp in searchKey)
                {
                    if (resultSearchKey == "")
                    {
                        resultSearchKey = keyTmp;
                    }
                    else
                    {
                        resultSearchKey = resultSearchKey + "|" + keyTmp;
                    }
                }
                // The group sits between word boundaries, giving \b(cat|dog)\b, so any listed key
                // is matched only as a whole word.
                resultSearchKey = "\\b(" + resultSearchKey + ")\\b";

                targetString = srcString;
                Regex regx = new Regex(resultSearchKey);
                MatchCollection matches = regx.Matches(srcString);
                int count = matches.Count;
                int targetIndex = 0;
                int targetLen = 0;

                String regxString = "";
                String firstString = "";
                String secondString = "";
                String replaceString = "";

                //按顺序将每个单词替换上html标签
                for (int i = count - 1; i >= 0; i--)
                {
                    // Tag from the last match backwards so that index arithmetic on the source
                    // text stays correct.
                    tmpString = "<fontcolor=red>" + matches[i].Value + "</font>";
                    targetIndex = matches[i].Index;
                    targetLen = matches[i].Length;
                    // Split around the match; its text is re-added inside the tag.
                    firstString = targetString.Substring(0, targetIndex);
                    secondString = targetString.Substring(targetIndex + targetLen, targetString.Length - targetIndex - targetLen);
                    replaceString = tmpString;
                    targetString = firstString + replaceString + secondString;


                }
                returnFlag = 1;
            }
            catch (System.Exception)
            {
                // Failure returns 0 and the untouched source, which convertAdvanceResult relies on
                // to leave a window plain.
                returnFlag = 0;
                targetString = srcString;
                return returnFlag;
            }
            return returnFlag;

        }
    }
}
