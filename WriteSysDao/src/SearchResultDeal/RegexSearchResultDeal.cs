/*
 * Wraps regex matches in a source string with a red font markup tag and returns the marked text
 * through an out parameter, along with an int status. Each method builds a pattern from the key
 * directly, from a list of keys joined as alternatives, or through RegConvertUtility. It collects
 * all matches against the unmodified source and then splices the tags in from the last match back
 * to the first. Working backwards keeps each earlier match's Index valid, because inserting tags
 * only shifts the text after it. convertAdvanceResult filters each match with
 * JudgeIncludeAndExclude and then marks the keys inside it by calling convertFileResult. When an
 * exception is caught, the source text is handed back unchanged.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using WriteSysDao.WriteSearch;
namespace WriteSysDao.SearchResultDeal
{
    public class RegexSearchResultDeal:ISearchResultDeal
    {
        /// <summary>
        /// Treats searchKey as a raw regex pattern, so characters such as '.' or '(' keep their
        /// regex meaning. An invalid or null pattern throws, and the catch turns that into status 0
        /// with the source returned as is. Status 1 means the pattern compiled, even if nothing
        /// matched.
        /// </summary>
        public int convertSimpleResult(   string srcString, string searchKey ,  out string targetString )
        {
                        int RetVal = 0;
            try
            {
                string subSearchKey = "";
                string matchSubStr = "";
                subSearchKey = searchKey;
                targetString = srcString;
                Regex tmpreg = new Regex(searchKey);
                MatchCollection mtc = tmpreg.Matches(srcString) ;
                int count = mtc.Count;
                int startindex = 0;
                int subLenth = 0;
                string str_front = "";
                string str_end = "";
                string str_mid = "";
                // Example: source "abcab" with key "ab" matches at 0 and 3, each of length 2.
                // Index 1 goes first and gives "abc" + tag("ab"). Index 0 then replaces the first
                // two characters, giving tag("ab") + "c" + tag("ab"). Going forwards would leave
                // the second match's Index pointing into the inserted tag text.
                for (int i = count - 1; i >= 0; i--)
                {
                    matchSubStr = "<fontcolor=red>" + mtc[i].Value + "</font>";
                    startindex = mtc[i].Index;
                    subLenth =      mtc[i].Length;


                    str_front =targetString.Substring(0,startindex);//取目标字符串的前半部分
                    // The length argument covers everything after the match, so the front part,
                    // the match and this end part together cover the current string exactly.
                    str_end = targetString.Substring(startindex + subLenth,targetString.Length - startindex - subLenth);//取目标字符串的后半部分
                    str_mid = matchSubStr ;
                    targetString = str_front + str_mid  + str_end;
                }

                RetVal = 1;
            }
            catch  (Exception e)
            {
                RetVal = 0;
                targetString = srcString;
                return RetVal;
            }
            return RetVal;
        }

        /// <summary>
        /// Unlike the other methods, a failure here returns status 2 rather than 0. The pattern
        /// from makeAdvancSubstrRegex is compiled as it comes back.
        /// </summary>
        public int convertAdvanceResult(string srcString, string searchKey, string includeKey, string excludeKey, int leftDistance, int rightDistance, out string targetString)
        {
            int RetVal = 0;
            try
            {
                targetString = srcString;
                //构造正则表达式
                string formatString = "";
                RegConvertUtility regconvert = new RegConvertUtility();
                formatString = regconvert.makeAdvancSubstrRegex(searchKey, leftDistance, rightDistance);
                
                MatchCollection mc =null;
                Regex tempreg = new Regex (formatString);
                MatchCollection mtc = tempreg.Matches(srcString);  
                int count = mtc.Count;
                int startindex = 0;
                int subLenth = 0;
                string str_front = "";
                string str_end = "";
                string str_mid = "";
                string str_targetMid="";
                string matchSubStr = "";
                for (int i = count - 1 ; i >= 0; i--)
                {
                    matchSubStr = "<fontcolor=red>" + mtc[i].Value + "</font>";
                    startindex = mtc[i].Index;
                    subLenth = mtc[i].Length;
                    str_front = targetString.Substring(0, startindex);//取目标字符串的前半部分
                    // Matches further right have already been spliced in past this index, so the
                    // slice at startindex still equals the original match text.
                    str_mid =  targetString.Substring(startindex, subLenth); //取目标中匹配的中间部分                    
                    str_end = targetString.Substring(startindex + subLenth, targetString.Length - startindex - subLenth);//取目标字符串的后半部分

                    // Only matches that contain includeKey and do not contain excludeKey are
                    // rewritten; the others are spliced back as plain text.
                    bool bool_judge = JudgeIncludeAndExclude(str_mid, includeKey, excludeKey);
                    if (bool_judge == true)
                    {
                        List <string> TempKeyItem=new List<string >();
                        TempKeyItem.Add(searchKey );
                        TempKeyItem.Add(includeKey );
                        // Inside an accepted slice, each occurrence of searchKey or includeKey is
                        // tagged separately rather than the whole slice. If convertFileResult
                        // fails, it hands back the slice unchanged, so str_mid stays as it was.
                        convertFileResult (str_mid,TempKeyItem ,out matchSubStr );
                        str_mid = matchSubStr;
                    }

                    targetString = str_front + str_mid + str_end;


                  
                }
                RetVal =1;
                
            }
            catch (Exception  e )
            {
                targetString = srcString;
                RetVal = 2;//直接返回原字符
            }
            return RetVal;
        }

        /// <summary>
        /// Returns true only when includeString matches somewhere in srcString and excludeString
        /// matches nowhere. Both are raw patterns, and an invalid one throws to the caller because
        /// this method has no catch.
        /// </summary>
        public bool JudgeIncludeAndExclude(string srcString, string includeString, string excludeString)
        {
            bool RetVal = false;
            Regex regReplace1 = new Regex(includeString);
            Regex regReplace2 = new Regex(excludeString);

            bool b1 = regReplace1.IsMatch(srcString);
            bool b2 = regReplace2.IsMatch(srcString);

            if (b1 == true && b2 == false)
            {
                RetVal = true;
            }
            return RetVal;

        }

        /// <summary>
        /// Uses the same back-to-front splice as convertSimpleResult, over the pattern that
        /// makeLimitRegex builds from the key, the left and right keys and the two distances. Each
        /// whole match is tagged.
        /// </summary>
        public int convertLimitResult(string srcString, string searchKey, string LeftKey,string rightKey, int leftDistance, int rightDistance, out string targetString)
        {
            int RetVal = 0;
            try
            {
                 
                string subSearchKey = "";
                string matchSubStr = "";
                subSearchKey = searchKey;
                targetString = srcString;
                string formatString = "";
                RegConvertUtility regconvert = new RegConvertUtility();
                formatString = regconvert.makeLimitRegex(searchKey, LeftKey,rightKey,leftDistance ,rightDistance);
                Regex tmpreg = new Regex(formatString);
                MatchCollection mtc = tmpreg.Matches(srcString);
                int count = mtc.Count;
                int startindex = 0;
                int subLenth = 0;
                string str_front = "";
                string str_end = "";
                string str_mid = "";
                for (int i = count - 1; i >= 0; i--)
                {
                    matchSubStr = "<fontcolor=red>" + mtc[i].Value + "</font>";
                    startindex = mtc[i].Index;
                    subLenth = mtc[i].Length;


                    str_front = targetString.Substring(0, startindex);//取目标字符串的前半部分
                    str_end = targetString.Substring(startindex + subLenth, targetString.Length - startindex - subLenth);//取目标字符串的后半部分
                    str_mid = matchSubStr;
                    targetString = str_front + str_mid + str_end;
                }

                RetVal = 1;
            }
            catch (Exception e)
            {
                RetVal = 0;
                targetString = srcString;
                return RetVal;
            }
            return RetVal;
        }

        /// <summary>
        /// Sets targetString to an empty string and returns 0 for every input; the try block does
        /// no work.
        /// </summary>
        public int signLimitWords(string srcString, string searchKey, string leftKey, string rightKey, out string targetString)
        {
            int RetVal = 0;
            targetString = "";
            try
            {

            }
            catch (Exception e)
            {

            }
            return RetVal;
        }

        /// <summary>
        /// Each list item is a raw pattern fragment, and the items are joined into one alternation
        /// group, so ["ab","cd"] becomes "(ab|cd)". At each position the alternatives are tried in
        /// list order, so with ["ab","abc"] the text "abc" gets only "ab" tagged. A null list
        /// throws in the loop and yields status 0.
        /// </summary>
        public int convertFileResult(string srcString, List<string>searchKey, out string targetString)
        {
            int RetVal = 0;
            try
            {
                string subSearchKey = "";
                string matchSubStr = "";

                 string strSearchKey ="";
                foreach (string strItem in searchKey )
                {
                    // The first item starts the pattern without a leading separator; each later
                    // item is appended after "|".
                    if (strSearchKey =="") 
                    {
                        strSearchKey =strItem;
                    }
                    else 
                    {
                        strSearchKey =strSearchKey +"|"+strItem ;
                    }
                }
                strSearchKey ="(" +strSearchKey +")";
                targetString = srcString;
                Regex tmpreg = new Regex(strSearchKey);
                MatchCollection mtc = tmpreg.Matches(srcString);
                int count = mtc.Count;
                int startindex = 0;
                int subLenth = 0;
                string str_front = "";
                string str_end = "";
                string str_mid = "";
                for (int i = count - 1; i >= 0; i--)
                {
                    matchSubStr = "<fontcolor=red>" + mtc[i].Value + "</font>";
                    startindex = mtc[i].Index;
                    subLenth = mtc[i].Length;


                    str_front = targetString.Substring(0, startindex);//取目标字符串的前半部分
                    str_end = targetString.Substring(startindex + subLenth, targetString.Length - startindex - subLenth);//取目标字符串的后半部分
                    str_mid = matchSubStr;
                    targetString = str_front + str_mid + str_end;
                }

                RetVal = 1;
            }
            catch (Exception e)
            {
                RetVal = 0;
                targetString = srcString;
                return RetVal;
            }
            return RetVal;
        }

        /// <summary>
        /// Follows the same steps as convertFileResult, with the same pattern building, splice
        /// order and status codes.
        /// </summary>
        public int convertFileResultEx(string srcString, List<string> searchKey, out string targetString)
        {
            int RetVal = 0;
            try
            {
                string subSearchKey = "";
                string matchSubStr = "";

                string strSearchKey = "";
                foreach (string strItem in searchKey)
                {
                    if (strSearchKey == "")
                    {
                        strSearchKey = strItem;
                    }
                    else
                    {
                        strSearchKey = strSearchKey + "|" + strItem;
                    }
                }
                strSearchKey = "(" + strSearchKey + ")";
                targetString = srcString;
                Regex tmpreg = new Regex(strSearchKey);
                MatchCollection mtc = tmpreg.Matches(srcString);
                int count = mtc.Count;
                int startindex = 0;
                int subLenth = 0;
                string str_front = "";
                string str_end = "";
                string str_mid = "";
                for (int i = count - 1; i >= 0; i--)
                {
                    matchSubStr = "<fontcolor=red>" + mtc[i].Value + "</font>";
                    startindex = mtc[i].Index;
                    subLenth = mtc[i].Length;


                    str_front = targetString.Substring(0, startindex);//取目标字符串的前半部分
                    str_end = targetString.Substring(startindex + subLenth, targetString.Length - startindex - subLenth);//取目标字符串的后半部分
                    str_mid = matchSubStr;
                    targetString = str_front + str_mid + str_end;
                }

                RetVal = 1;
            }
            catch (Exception e)
            {
                RetVal = 0;
                targetString = srcString;
                return RetVal;
            }
            return RetVal;
        }
    }
}
