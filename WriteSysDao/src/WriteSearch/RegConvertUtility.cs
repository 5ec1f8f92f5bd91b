/*
 * Turns user search input into .NET regular expression strings without compiling or running them.
 * GetRegExpStr handles simple queries: ReplaceSpecSign first escapes literal dots and pipes, then
 * the text is split on double quotes and only the unquoted parts go through ChangeStrToRefExp, so
 * wildcards become regex tokens while quoted text stays as typed. The make...Regex methods take
 * keyword, guide and position words as given and join them with gap patterns that allow a bounded
 * or unbounded number of whitespace-separated tokens between them. Each method returns its string,
 * or an empty string when it catches an exception.
 */
using System;

namespace WriteSysDao.WriteSearch
{
    /// <summary>
    /// 正则表达式产生器类
    /// </summary>
    public class RegConvertUtility
    {
        /// <summary>
        /// 将简单查询转换为正则表达式
        /// </summary>
        /// <param name="SourceStr">待转换检索式字符串</param>
        /// <returns>检索式对应的正则表达式</returns>
        public string ChangeStrToRefExp(string SourceStr)
        {
            // TempStr stays empty until every step succeeds, so a null source, whose first Replace
            // throws, returns an empty string.
            string TempStr = "";
            string RefExpstr = SourceStr;
            try
            {
                // Wildcards map as follows: * to a run of word characters, ? to any one character,
                // / to alternation, # to a digit and ^ to one word character. Each Replace is one
                // pass, so the * inside the inserted \w* is not rewritten. Example: colo?r/grey*
                // becomes colo.r|grey\w*.
                RefExpstr = RefExpstr.Replace("*", @"\w*");
                RefExpstr = RefExpstr.Replace("?", ".");
                RefExpstr = RefExpstr.Replace("/", @"|");
                RefExpstr = RefExpstr.Replace("#", @"\d");
                RefExpstr = RefExpstr.Replace("^", @"\w");
                TempStr = RefExpstr;
                return TempStr;
            }
            catch (Exception)
            {
                return TempStr;
            }
        }

        /// <summary>
        /// 解释特殊符号
        /// </summary>
        /// <param name="SourceStr">查询检索式</param>
        /// <returns>转义特殊符号后的检索式</returns>
        public string ReplaceSpecSign(string SourceStr)
        {
            string TempStr = "";
            string RefExpstr = SourceStr;
            try
            {
                // Escapes the user's literal dots and pipes; GetRegExpStr calls this before
                // ChangeStrToRefExp so that the . and | which wildcard conversion inserts stay
                // active. Other regex metacharacters are not escaped.
                RefExpstr = RefExpstr.Replace(".",@"\.");
                RefExpstr = RefExpstr.Replace("|", @"\|");
                TempStr = RefExpstr;
                return TempStr;
            }
            catch (Exception)
            {
                return TempStr;
            }
        }

        /// <summary>
        /// 将检索式根据双引号转换为正则表达式
        /// </summary>
        /// <param name="SourceStr">检索输入字符串</param>
        /// <returns>字符串中所有的匹配字符</returns>
        public string GetRegExpStr(string SourceStr)
        {
            string TempStr = "";
            string RefExpstr = SourceStr;
            try
            {
                // Escaping before the split means quoted text also gets its dots and pipes made
                // literal.
                RefExpstr = ReplaceSpecSign(RefExpstr);
                //切分字符串中关键字
                string keyWordStr = "";
                string str;
                // Splitting on double quotes puts quoted text at odd indexes and unquoted text at
                // even ones; after an unclosed quote the trailing text still lands at an odd
                // index, so a"b gives a(b).
                string[] KeyStr = RefExpstr.Split(new char[] { '\"' });
                for (int i = 0; i < KeyStr.Length; i++)
                {
                    if (i % 2 == 1)
                    {
                        // Quoted text is grouped and skips wildcard conversion. Example: colo?r
                        // "a.b" becomes colo.r (a\.b).
                        keyWordStr += "(" + KeyStr[i] + ")";
                    }
                    else
                    {
                        str = KeyStr[i];
                        str = ChangeStrToRefExp(str);

                        keyWordStr += str;
                    }
                }

                RefExpstr = keyWordStr;
                TempStr = RefExpstr;
                return TempStr;
            }
            catch (Exception)
            {
                // Returns the empty string, since TempStr is assigned only after the whole loop
                // completes.
                return TempStr;
            }
        }

        /// <summary>
        /// 组装高级查询字符串
        /// 组合逻辑：①中心词和引导词互现，引导词在关键词左侧，引导词在关键词右侧；
        ///          ②关键词互现，以关键词为核心，左右两侧n个字符间出现中心词
        /// </summary>
        /// <param name="keyWord">中心词：将用来核心比较的字符的正则表达式</param>
        /// <param name="includeWord">引导词：与中心词进行比较的字符正则表达式</param>
        /// <param name="leftDistance">表示中心词的最左侧一个引导词左侧的最大字符的个数</param>
        /// <param name="rightDistance">表示中心词的最右侧一个引导词右侧的最大字符的个数</param>
        /// <returns>检索式对应的正则表达式</returns>
        public string makeAdvanceRegex(string keyWord, string includeWord, int leftDistance, int rightDistance)
        {
             string TempStr = "";
            string refExp = "";
            try
            {


            // The result has two alternatives, includeWord then keyWord or keyWord then
            // includeWord, giving the shape \b((include)GAP(key))|((key)GAP(include))\b, so either
            // order is accepted. Null words concatenate as empty strings and give empty groups ().
            refExp += "(" + includeWord + ")";
            //leftDistance 左侧字符数量，用“\s”代表字符前面有一个或多个空格符，“\w|'”表示字符多数情况下为字母和数次那个，但在某些情况下有可能是单引号
            if (leftDistance == 0)
            {
                //这个逻辑表达式控制如果引导词直接和关键词相连，即leftDistance为0时的情形。
                refExp += @"(\s+(\w|'|\%|\.)*)*\s+";
            }
            else
            {
                //这个正则表达式控制中间词左侧最多允许出现leftDistance指定的字符个数的情形。
                //并增加了百分号（%），因为百分号在BIO－SPSS文献字库中的作用是连字符号，例如：h%-band。
                refExp = refExp + @"(\s+(\w|'|\%|\.)*){0," + (leftDistance - 1).ToString() + @"}\s+";
            }

            // Each gap is a repeated token, whitespace then word characters, apostrophes, % or
            // dots, followed by a final \s+. A distance of 0 leaves the repeat unbounded, so any
            // number of words may intervene; a distance n gives {0,n-1}, so 3 yields {0,2} and
            // allows at most two words between.
            refExp = refExp + "(" + keyWord + ")";   //关键词

            //rightDistance参数同leftDistance
            refExp = @"(" + refExp +  ")|((" + keyWord + ")";

            // The right gap, built the same way from rightDistance, separates keyWord from
            // includeWord in the second alternative.
            if (rightDistance == 0)        
            {
                refExp += @"(\s+(\w|'|\%|\.)*)*\s+";
            }
            else
            {
                refExp = refExp + @"(\s+(\w|'|\%|\.)*){0," + (rightDistance - 1).ToString() + @"}\s+";
            }

            refExp = refExp + "(" + includeWord + ")";
            // Closes the second alternative opened by ((.
            refExp += ")";

            refExp = @"\b" + refExp + @"\b";
            TempStr= refExp;
            return TempStr;
            }
            catch (Exception)
            {
                // Any exception yields the empty TempStr; the concatenations above do not fail on
                // null words.
                return TempStr;
            }
       }

        /// <summary>
        /// 模糊子串查询 组装高级查询字符串 (word1 10 15 w)
        /// 匹配规则：
        ///第一组：左侧n个字符（*表示匹配任意长度的字符）[单词]  [单词]（右侧n个字符），n至少为0个，并且向上最多为10，其他非法输入按无输入处理。
        ///第二组：左侧n个字符（*表示匹配任意长度的字符） 含带有指定子串的单词（右侧n个字符），n至少为0个，并且向上最多为10，其他非法输入按无输入处理。
        /// </summary>
        /// <param name="keyWord">中心词：将用来核心比较的字符的正则表达式</param>
        /// <param name="leftDistance">表示中心词的最左侧一个引导词左侧的最大字符的个数</param>
        /// <param name="rightDistance">表示中心词的最右侧一个引导词右侧的最大字符的个数</param>
        /// <returns>检索式对应的正则表达式</returns>
        public string makeAdvancSubstrRegex( string keyWord,int leftDistance, int rightDistance)
        {
            string TempStr = "";
            string refExp = "";
            try
            {
                //leftDistance 左侧字符数量，用“\s”代表字符前面有一个或多个空格符，“\w|'”表示字符多数情况下为字母和数次那个，但在某些情况下有可能是单引号
                if (leftDistance == 0)
                {
                    //这个逻辑表达式控制如果引导词直接和关键词相连，即leftDistance为0时的情形。
                    refExp += @"((\w|'|\%|\.)*\s+)*";
                }
                else
                {
                    //这个正则表达式控制中间词左侧最多允许出现leftDistance指定的字符个数的情形。
                    //并增加了百分号（%），因为百分号在BIO－SPSS文献字库中的作用是连字符号，例如：h%-band。
                    refExp = refExp + @"((\w|'|\%|\.)*\s+){0," + leftDistance.ToString() + @"}";
                }

                // Here each left token is word characters then whitespace, and a distance n gives
                // {0,n}, not {0,n-1}; 0 again means unbounded. The match therefore takes in the
                // neighbouring context words, not only the keyword.
                refExp = refExp + "(" + keyWord + ")";   //关键词

                //rightDistance参数同leftDistance
                if (rightDistance == 0)
                {
                    refExp += @"(\s+(\w|'|\%|\.)*)*";
                }
                else
                {
                    // Example: keyWord cell with distances 2 and 1 gives
                    // \b((\w|'|\%|\.)*\s+){0,2}(cell)(\s+(\w|'|\%|\.)*){0,1}\b.
                    refExp = refExp + @"(\s+(\w|'|\%|\.)*){0," + rightDistance.ToString() + @"}";
                }
             
                // With no left context taken, the leading \b falls right before the keyword, so a
                // keyword starting with a word character cannot match from inside a longer word.
                refExp = @"\b" + refExp + @"\b";
                TempStr = refExp;
                return TempStr;
            }
            catch (Exception)
            {
                return TempStr;
            }
        }
        //模糊检索
        public string makeVagueAdvancSubstrRegex(string keyWord, int leftDistance, int rightDistance)
        {
            string TempStr = "";
            string refExp = "";
            try
            {
                //leftDistance 左侧字符数量，用“\s”代表字符前面有一个或多个空格符，“\w|'”表示字符多数情况下为字母和数次那个，但在某些情况下有可能是单引号
                if (leftDistance == 0)
                {
                    //这个逻辑表达式控制如果引导词直接和关键词相连，即leftDistance为0时的情形。
                    refExp += @"((\w|'|\%|\.)*\s+)*";
                }
                else
                {
                    //这个正则表达式控制中间词左侧最多允许出现leftDistance指定的字符个数的情形。
                    //并增加了百分号（%），因为百分号在BIO－SPSS文献字库中的作用是连字符号，例如：h%-band。
                    refExp = refExp + @"((\w|'|\%|\.)*\s+){0," + leftDistance.ToString() + @"}";
                }

                // Unlike makeAdvancSubstrRegex, the keyword may be embedded: word characters or
                // apostrophes on either side let cell match cells or subcellular.
                refExp = refExp + @"((\w|')*" + keyWord + @"(\w|')*)";   //关键词

                //rightDistance参数同leftDistance
                if (rightDistance == 0)
                {
                    refExp += @"(\s+(\w|'|\%|\.)*)*";
                }
                else
                {
                    refExp = refExp + @"(\s+(\w|'|\%|\.)*){0," + rightDistance.ToString() + @"}";
                }

                // When no left context is taken, the \b sits before the (\w|')* run, so the match
                // can begin at the start of the word that contains the keyword.
                refExp = @"\b" + refExp + @"\b";
                TempStr = refExp;
                return TempStr;
            }
            catch (Exception)
            {
                return TempStr;
            }
        }
        /// <summary>
        /// 多位置高级查询字符串
        /// 组合逻辑：①两边引导词和关键词互现
        /// </summary>
        /// <param name="keyWord">中心词：被限制的一个字符的正则表达式</param>
        /// <param name="leftWord">指定左侧位置必须出现的词</param>
        /// <param name="rightWord">指定右侧位置必须出现的词</param>
        /// <param name="leftDistance">表示中心词的最左侧一个引导词左侧的最大字符的个数</param>
        /// <param name="rightDistance">表示中心词的最右侧一个引导词右侧的最大字符的个数</param>
        /// <returns>检索式对应的正则表达式</returns>
        public string makeLimitRegex(string keyWord, string leftWord, string rightWord, int leftDistance, int rightDistance)
        {
            string TempStr = "";
            string refExp = "";
            try
            {


                //leftWord和rightWord必须同时出现在关键词的左右两侧，先假设左侧出现，再假设右侧出现
                refExp = refExp + "(" + leftWord + ")";     //指定左侧必须要出现的词

                //假设指定左侧出现，再去匹配关键词

                //leftDistance 左侧字符数量，用“\s”代表字符前面有一个或多个空格符，“\w|'”表示字符多数情况下为字母和数次那个，但在某些情况下有可能是单引号

                if (leftDistance == 0)
                {
                    //这个逻辑表达式控制如果引导词直接和关键词相连，即leftDistance为0时的情形。
                    refExp += @"(\s+(\w|'|\%|\.)*)*\s+";
                }
                else
                {
                    //这个正则表达式控制中间词左侧最多允许出现leftDistance指定的字符个数的情形。
                    //并增加了百分号（%），因为百分号在BIO－SPSS文献字库中的作用是连字符号，例如：h%-band。
                    refExp = refExp + @"(\s+(\w|'|\%|\.)*){0," + (leftDistance - 1).ToString() + @"}\s+";
                }
                // Only one order matches: leftWord, keyWord, rightWord. Gaps follow the {0,n-1}
                // rule of makeAdvanceRegex, so a distance of 1 gives {0,0} and only whitespace may
                // separate the words.
                refExp = refExp + "(" + keyWord + ")";   //关键词

                //理解同上
                if (rightDistance == 0)
                {
                    refExp += @"(\s+(\w|'|\%|\.)*)*\s+";
                }
                else
                {
                    refExp = refExp + @"(\s+(\w|'|\%|\.)*){0," + (rightDistance - 1).ToString() + @"}\s+";
                }

                refExp = refExp + "(" + rightWord + ")";    //指定右侧必须出现的词
                refExp = @"\b" + refExp + @"\b";
                TempStr = refExp;
                return TempStr;
            }
            catch (Exception)
            {
                return TempStr;
            }
        }
        //多位置高级查询(模糊搜索)
        public string makeVagueLimitRegex(string keyWord, string leftWord, string rightWord, int leftDistance, int rightDistance)
        {
            string TempStr = "";
            string refExp = "";
            try
            {
                //leftWord和rightWord必须同时出现在关键词的左右两侧，先假设左侧出现，再假设右侧出现
                refExp = refExp + @"((\w|')*" + leftWord + @"(\w|')*)";     //指定左侧必须要出现的词

                //假设指定左侧出现，再去匹配关键词

                //leftDistance 左侧字符数量，用“\s”代表字符前面有一个或多个空格符，“\w|'”表示字符多数情况下为字母和数次那个，但在某些情况下有可能是单引号

                if (leftDistance == 0)
                {
                    //这个逻辑表达式控制如果引导词直接和关键词相连，即leftDistance为0时的情形。
                    refExp += @"(\s+(\w|')*)*\s+";
                }
                else
                {
                    //这个正则表达式控制中间词左侧最多允许出现leftDistance指定的字符个数的情形。
                    refExp = refExp + @"(\s+(\w|')+){0," + (leftDistance - 1).ToString() + @"}\s+";
                }
                // Each of the three words may sit inside a longer word. Gap tokens here accept
                // only word characters and apostrophes, not % or dots, and with a distance above 0
                // each token needs at least one character.
                refExp = refExp + @"((\w|')*" + keyWord + @"(\w|')*)";   //关键词

                //理解同上
                if (rightDistance == 0)
                {
                    refExp += @"(\s+(\w|')*)*\s+";
                }
                else
                {
                    refExp = refExp + @"(\s+(\w|')+){0," + (rightDistance - 1).ToString() + @"}\s+";
                }

                refExp = refExp + @"((\w|')*" + rightWord + @"(\w|')*)";    //指定右侧必须出现的词
                // No \b wrapping is added, unlike makeLimitRegex.
                TempStr = refExp;
                return TempStr;
            }
            catch (Exception)
            {
                return TempStr;
            }
        }
        //多位置高级查询(精确搜索)
        public string makeExactLimitRegex(string keyWord, string leftWord, string rightWord, int leftDistance, int rightDistance)
        {
            string TempStr = "";
            string refExp = "";
            try
            {
                //leftWord和rightWord必须同时出现在关键词的左右两侧，先假设左侧出现，再假设右侧出现
                refExp += leftWord;     //指定左侧必须要出现的词

                //假设指定左侧出现，再去匹配关键词

                //leftDistance 左侧字符数量，用“\s”代表字符前面有一个或多个空格符，“\w|'”表示字符多数情况下为字母和数次那个，但在某些情况下有可能是单引号

                if (leftDistance == 0)
                {
                    //这个逻辑表达式控制如果引导词直接和关键词相连，即leftDistance为0时的情形。
                    refExp += @"(\s+(\w|')*)*\s+";
                }
                else
                {
                    //这个正则表达式控制中间词左侧最多允许出现leftDistance指定的字符个数的情形。
                    refExp = refExp + @"(\s+(\w|')+){0," + (leftDistance - 1).ToString() + @"}\s+";
                }
                // Words are appended without parentheses, so a | inside any of them splits the
                // whole pattern rather than only that word; the gaps match makeVagueLimitRegex.
                refExp += keyWord;   //关键词

                //理解同上
                if (rightDistance == 0)
                {
                    refExp += @"(\s+(\w|')*)*\s+";
                }
                else
                {
                    refExp = refExp + @"(\s+(\w|')+){0," + (rightDistance - 1).ToString() + @"}\s+";
                }

                refExp += rightWord;    //指定右侧必须出现的词
                TempStr = refExp;
                return TempStr;
            }
            catch (Exception)
            {
                return TempStr;
            }
        }
    }
}
