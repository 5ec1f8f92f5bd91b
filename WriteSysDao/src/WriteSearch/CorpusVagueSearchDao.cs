/*
 * Searches sentence records in two tables, SentLib and StuExerSent, through one data context that
 * the constructor obtains. Each public method has an overload for each table, and the type of the
 * out list picks the overload. Every search first limits itself to a page of at most 1000 record
 * ids. It then filters those rows by a plain substring test, or by a regular expression built from
 * the inputs and evaluated through WriteContext.reg; the advanced search adds an in-memory
 * include/exclude check. Results come back through out parameters with a status code: 1 on
 * success, or 2 when an exception was caught, in which case the list is null and msg holds the
 * exception text. The file and keyword-list searches pass each keyword to the matching plain
 * search and join the results.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WriteSysLinq.DB;
using System.Linq.Expressions;
using WriteSysEntity;
using WriteSysEntity.LinqDB;
using System.IO;
using System.Text.RegularExpressions;

namespace WriteSysDao.WriteSearch
{
    /// <summary>
    /// 切换成使用linq方法，优化查找
    /// </summary>
    public class CorpusVagueSearchDao : ICorpusSearch
    {

        /// <summary>
        /// Context shared by every search on this instance. The constructor sets it once and all
        /// query methods read it, so every query on one instance goes through the same context
        /// object.
        /// </summary>
        WriteEntityDataContext WriteContext;

        /// <summary>
        /// 构造函数，用于初始化数据库
        /// </summary>
        public CorpusVagueSearchDao()
        {
            // Any exception from obtaining the context is rethrown unchanged, so construction
            // fails and no instance exists with WriteContext unset.
            try
            {
                WriteContext = LinqDBContextManage.GetDBContext();
            }
            catch (Exception)
            {
                throw;
            }
        }


        /// <summary>
        /// 将文件名解析为程序根目录下的完整路径
        /// </summary>
        private static string ResolveCorpusFilePath(string dirpath, string fileName)
        {
            // Normalizes the application base directory and makes sure it ends with a separator,
            // so the prefix test below compares whole directory names. With base C:\app\, a
            // resolved C:\app2\list.txt does not match; without the added separator, C:\app would
            // be a prefix of C:\app2.
            string basePath = Path.GetFullPath(AppDomain.CurrentDomain.BaseDirectory);
            if (!basePath.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                basePath += Path.DirectorySeparatorChar;
            }
            string fullPath = Path.GetFullPath(dirpath + fileName);
            // The comparison ignores case, and the thrown ArgumentException names fileName as the
            // parameter at fault.
            if (!fullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase))
            {
                throw new ArgumentException("文件路径不在程序目录内", "fileName");
            }
            return fullPath;
        }

        /// <summary>
        /// 原来的模糊查找接口，进行修改
        /// </summary>
        public int CorpusSearch(string keyWord, int StartCount, int themeId, out List<SentLib> returnstuExerList, out string msg, out string Patten)
        {
            //声明一个标志位
            int flag = 0;


            //返回正则匹配表达式的空值，保留用于高级匹配和低级匹配
            Patten = "";


            // Both queries below are deferred and reach the database only at ToList. Any exception
            // raised there lands in the catch and yields status 2.
            try
            {
                //返回n条训练句
                IQueryable<SentLib> stuExerQuery;

                // Takes one page of ids within the theme. StartCount is a 1-based page number with
                // 1000 ids per page: StartCount 1 skips nothing, and StartCount 3 skips 2000 ids
                // and takes the next 1000.
                IQueryable<int> SentIdQuery = WriteContext.SentLib.Where(stuExer => stuExer.ThemeId == themeId)
                                                       .Select(stuExer => stuExer.SentLibID)
                                                       .Skip((StartCount - 1) * 1000)
                                                       .Take(1000);

                
                    // A row qualifies only if its id is in that page and its SrcSent contains
                    // keyWord. The result therefore holds at most 1000 rows, and matches outside
                    // the current page are never returned.
                    stuExerQuery = WriteContext.SentLib.Where(mySentLib => mySentLib.SrcSent.Contains(keyWord) && SentIdQuery.ToList().Contains(mySentLib.SentLibID));
                

                // Runs the query; the list is empty when no sentence in the page contains the
                // keyword.
                returnstuExerList = stuExerQuery.ToList();

                flag = 1;
                msg = "查找成功";
                return flag;
            }
            catch (Exception ex)
            {
                // On failure the list is null rather than empty, which callers such as
                // CorpusFileSearch must allow for. Patten stays empty on both paths.
                msg = ex.Message.ToString();
                flag = 2;
                returnstuExerList = null;
                return flag;
            }

        }

        /// <summary>
        /// 有限定位数限制查找语料库情况
        /// </summary>
        /// <param name="keyWord">查找词</param>
        /// <param name="leftWord">左侧词</param>
        /// <param name="rightWord">右侧词</param>
        /// <param name="leftDistance">关键词左侧距离</param>
        /// <param name="rightDistance">关键词右侧距离</param>
        /// <param name="StartCount">查找的分页</param>
        /// <param name="returnstuExerList">返回的训练句列表</param>
        /// <param name="msg">消息</param>
        /// <param name="Pattern">返回的正则匹配表达式</param>
        /// <returns>返回操作状态代码</returns>
        public int CorpusLimitSearch(string keyWord, string leftWord, string rightWord, int leftDistance, int rightDistance, int StartCount, int themeId, out List<SentLib> returnstuExerList, out string msg, out string Pattern)
        {
            //声明一个标志位
            int flag = 0;
            try
            {

                #region 匹配查询
                // Builds three word slots in fixed order: a word containing leftWord, then one
                // containing keyWord, then one containing rightWord. A word here is a run of word
                // characters and apostrophes. The three strings are inserted as-is, so they are
                // read as regular-expression text.
                String searchPattern = "";

                //左侧词
                searchPattern += "((\\w|\')*" + leftWord + "(\\w|\')*)";

                // A distance of 0 puts no limit on the words between two slots. Any other value n
                // allows at most n-1 words in between, so n = 1 means the two words must be
                // adjacent.
                if (leftDistance == 0)
                {
                    searchPattern += "(\\s+(\\w|\')*)*\\s+";
                }
                else
                {
                    searchPattern += "(\\s+(\\w|\')+){0,";
                    // For example, leftDistance 3 appends (\s+(\w|')+){0,2}\s+, which allows up to
                    // two whole words between the left word and the keyword.
                    searchPattern += leftDistance - 1;
                    searchPattern += "}\\s+";
                }

                //关键词
                searchPattern += "((\\w|\')*" + keyWord + "(\\w|\')*)";


                //右侧词
                if (rightDistance == 0)
                {
                    // The right gap follows the same rule: rightDistance 0 allows any number of
                    // words, otherwise at most rightDistance - 1 words between the keyword and the
                    // right word.
                    searchPattern += "(\\s+(\\w|\')*)*\\s+";
                }
                else
                {
                    searchPattern += "(\\s+(\\w|\')+){0,";
                    searchPattern += rightDistance - 1;
                    searchPattern += "}\\s+";
                }
                searchPattern += "((\\w|\')*" + rightWord + "(\\w|\')*)";

                //generate the pattern string
                Pattern = searchPattern;


                #endregion

                //返回n条训练句
                IQueryable<SentLib> stuExerQuery;

                // Same 1-based, 1000-id page within the theme as CorpusSearch.
                IQueryable<int> SentIdQuery = WriteContext.SentLib.Where(stuExer => stuExer.ThemeId == themeId)
                                                      .Select(stuExer => stuExer.SentLibID)
                                                      .Skip((StartCount - 1) * 1000)
                                                      .Take(1000);

                // A row must pass WriteContext.reg with the built pattern and false as the third
                // argument, and its id must fall in the page.
                stuExerQuery = WriteContext.SentLib.Where(mySentLib => WriteContext.reg(mySentLib.SrcSent, searchPattern, false) == true && SentIdQuery.ToList().Contains(mySentLib.SentLibID));

                returnstuExerList = stuExerQuery.ToList();


                flag = 1;
                msg = "查找成功";
            }
            catch (Exception ex)
            {
                // Pattern is reset to empty on failure, so a caller never receives a pattern
                // together with status 2.
                Pattern = "";
                msg = ex.Message.ToString();
                flag = 2;
                returnstuExerList = null;
            }

            // Single exit: 1 when the query completed, 2 when any step threw.
            return flag;

        }



        /// <summary>
        /// 有限切换查找程度、程度限制查找 + 删除符合条件的句子 
        /// </summary>
        public int CorpusAdvanceSearch(string keyWord
                                    , string includeWord
                                    , string excludeWord
                                    , int leftDistance
                                    , int rightDistance
                                    , int StartCount
                                    , int themeId
                                    , out List<SentLib> returnstuExerList
                                    , out string msg
                                    , out string Pattern)
        {
            //实列化结构体
            returnstuExerList = new List<SentLib>();

            //声明一个标志位
            int flag = 0;
            try
            {

                #region 匹配查询
                // The pattern is an alternation of two orders, includeWord's word before keyWord's
                // word or keyWord's word before includeWord's word, so includeWord may sit on
                // either side. The slots use lazy quantifiers.
                String searchPattern = "";

                //左侧词
                searchPattern += "((\\w|\')*?" + includeWord + "(\\w|\')*?)";
                // leftDistance bounds the gap in the first alternative, using the rule from
                // CorpusLimitSearch: 0 means any number of words, n means at most n-1.
                if (leftDistance == 0)
                {
                    searchPattern += "(\\s+(\\w|\')*)*\\s+";
                }
                else
                {
                    searchPattern += "(\\s+(\\w|\')*?){0,";
                    searchPattern += leftDistance - 1;
                    searchPattern += "}\\s+";
                }

                //关键词
                searchPattern += "((\\w|\')*?" + keyWord + "(\\w|\')*?)";

                //右侧词
                searchPattern = "(" + searchPattern + ")";

                // Second alternative: the keyword word, then a gap bounded by rightDistance, then
                // the includeWord word. The closing parentheses at the end of the last piece close
                // this group.
                searchPattern += "|(((\\w|\')*?" + keyWord + "(\\w|\')*?";

                if (rightDistance == 0)
                {
                    searchPattern += "(\\s+(\\w|\')*)*\\s+";
                }
                else
                {
                    searchPattern += "(\\s+(\\w|\')*?){0,";
                    searchPattern += rightDistance - 1;
                    searchPattern += "}\\s+";
                }
                searchPattern += "((\\w|\')*?" + includeWord + "(\\w|\')*?)))";

                //generate the pattern string
                Pattern = searchPattern;


                #endregion

                //返回n条训练句
                IQueryable<SentLib> stuExerQuery;

                // Same themed, 1000-id page as the other SentLib searches.
                IQueryable<int> SentIdQuery = WriteContext.SentLib.Where(stuExer => stuExer.ThemeId == themeId)
                                                       .Select(stuExer => stuExer.SentLibID)
                                                       .Skip((StartCount - 1) * 1000)
                                                       .Take(1000);

                // Database-side pass, which keeps page rows that pass WriteContext.reg with the
                // alternation. This query runs only when the foreach below enumerates it.
                stuExerQuery = WriteContext.SentLib.Where(mySentLib => WriteContext.reg(mySentLib.SrcSent, searchPattern, false) == true && SentIdQuery.ToList().Contains(mySentLib.SentLibID));

                ///开始Contaions查找
                RegConvertUtility util = new RegConvertUtility();
                string className = "";
                // The in-memory pass builds a second pattern with makeAdvancSubstrRegex from the
                // keyword slot and both distances. Each match of that pattern in a sentence is a
                // candidate span.
                string keyRegPatter = "(\\w|\')*?" + keyWord + "(\\w|\')*?";
                className = util.makeAdvancSubstrRegex(keyRegPatter, leftDistance, rightDistance);
                MatchCollection mat = null;
                
                Regex regKey = new Regex(className);
           
                // Each sentence is added at most once, because the break after the first
                // qualifying span moves on to the next sentence.
                foreach (SentLib mySentList in stuExerQuery)
                {
                    mat = regKey.Matches(mySentList.SrcSent);

                    foreach (Match mt in mat)
                    {
                        // Empty or whitespace-only matches are skipped before the include/exclude
                        // test.
                        if (mt.Value == null || mt.Value.Trim().Equals(""))
                        {
                            continue;
                        }
                        else
                        {
                            //开始查找是否符合
                            Regex includeReg = new Regex(includeWord);
                            // includeWord and excludeWord are compiled as regular expressions. An
                            // invalid or null one throws here, and the catch turns that into
                            // status 2 with a null list.
                            Regex excludeReg = new Regex(excludeWord);
                            Boolean include = includeReg.IsMatch(mt.Value.Trim());
                            Boolean exlude = excludeReg.IsMatch(mt.Value.Trim());
                            // The trimmed span must match includeWord and must not match
                            // excludeWord. With include run and exclude running, the span run fast
                            // qualifies, but running fast does not.
                            if (include == true && exlude == false)
                            {
                                returnstuExerList.Add(mySentList);
                                break;
                            }
                        }
                    }

                }


                // Success even when no sentence passed; the list is then the empty one created at
                // the start.
                flag = 1;
                msg = "查找成功";
            }
            catch (Exception ex)
            {
                // On failure the empty list created at the start is replaced by null and Pattern
                // is cleared.
                Pattern = "";
                msg = ex.Message.ToString();
                flag = 2;
                returnstuExerList = null;
            }

            return flag;

        }




        /// <summary>
        /// 从指定文件中查找并形成一个语料库
        /// </summary>
        /// <param name="fileName">文件路径名称</param>
        /// <param name="StartCount">页查找开始值</param>
        /// <param name="returnstuExerList">返回的训练句列表</param>
        /// <param name="msg">返回的消息</param>
        /// <returns>状态码</returns>
        public int CorpusFileSearch(string fileName, int StartCount, int themeId, out List<SentLib> returnstuExerList, out string msg)
        {
            //标志位
            int flag = 0;

            string patternString = "";

            // Drops the last character of the base directory, normally its trailing separator.
            // This is why ResolveCorpusFilePath needs fileName to start with a separator.
            String dirpath = AppDomain.CurrentDomain.BaseDirectory.Substring(0, AppDomain.CurrentDomain.BaseDirectory.Length - 1);

            // The reader is opened before the try, so a rejected path or a missing file throws to
            // the caller instead of returning status 2.
            StreamReader filesr = new StreamReader(ResolveCorpusFilePath(dirpath, fileName));

            List<SentLib> mySentList = new List<SentLib>();
            //强制返回结果列表集合
            returnstuExerList = new List<SentLib>();

            try
            {
                // Each line is one keyword. An empty file leaves the result empty and still
                // returns 1.
                while (!filesr.EndOfStream)
                {

                    String keyWord = filesr.ReadLine();
                    // The type of mySentList selects the SentLib CorpusSearch. Every keyword uses
                    // the same StartCount, so all of them search the same page of ids.
                    CorpusSearch(keyWord, StartCount, themeId, out mySentList, out msg, out patternString);

                    // Results are joined in line order without removing duplicates, so a sentence
                    // matching two keywords appears twice. A failed inner search returns a null
                    // list, AddRange then throws ArgumentNullException, and the catch ends the
                    // whole call with status 2.
                    returnstuExerList.AddRange(mySentList);

                }

            }
            catch (Exception ex)
            {
                patternString = "";

                returnstuExerList = null;
                msg = ex.Message.ToString();
                flag = 2;
                return flag;
            }
            finally
            {
                // Closes the reader on the success path and on the early return from the catch.
                filesr.Close();

            }

            // On success the message from the last inner search is replaced by OK!.
            msg = "OK!";
            flag = 1;
            return flag;
        }


        /// <summary>
        /// 查找关键词列表
        /// </summary>
        /// <param name="keyWordList">查找列表</param>
        /// <param name="StartCount">查找起始页</param>
        /// <param name="returnstuExerList">返回列表</param>
        /// <param name="msg">提示消息</param>
        /// <returns>返回值</returns>
        public int CorpusFileSearch(List<string> keyWordList, int StartCount, int themeId, out List<SentLib> returnstuExerList, out string msg)
        {
            //标志位
            int flag = 0;

            List<SentLib> mySentList = new List<SentLib>();
            //强制返回结果列表集合
            returnstuExerList = new List<SentLib>();

            string patternString = "";

            try
            {
                // A null keyWordList makes the foreach throw inside the try, giving status 2. An
                // empty list returns 1 with an empty result.
                foreach (String keyWord in keyWordList)
                {
                    CorpusSearch(keyWord, StartCount, themeId, out mySentList, out msg, out patternString);

                    // Same joining rules as the file version: duplicates are kept, and a null
                    // inner result ends the call with status 2.
                    returnstuExerList.AddRange(mySentList);

                }

            }
            catch (Exception ex)
            {
                returnstuExerList = null;
                msg = ex.Message.ToString();
                flag = 2;

                return flag;
            }

            msg = "OK!";
            flag = 1;
            return flag;


        }



        /// <summary>
        /// 切换到原来的粗略的模糊查找接口
        /// </summary>
        public int CorpusSearch(string keyWord, int StartCount, int themeId, out List<StuExerSent> returnstuExerList, out string msg, out string Patten)
        {
            //声明一个标志位
            int flag = 0;


            //返回正则匹配表达式的空值，保留用于高级匹配和低级匹配
            Patten = "";


            try
            {
                //返回n条训练句
                IQueryable<StuExerSent> stuExerQuery;

                // Here the 1000-id page is drawn from the whole StuExerSent table with no theme
                // condition. Paging is the same 1-based scheme, so StartCount 2 skips 1000 ids.
                IQueryable<int> SentIdQuery = WriteContext.StuExerSent
                                                       .Select(stuExer => stuExer.StuExerSentId)
                                                       .Skip((StartCount - 1) * 1000)
                                                       .Take(1000);


                // A row qualifies when its SentContent contains keyWord and its id is in the page;
                // the query runs at ToList.
                stuExerQuery = WriteContext.StuExerSent.Where(mySentLib => mySentLib.SentContent.Contains(keyWord) && SentIdQuery.ToList().Contains(mySentLib.StuExerSentId));


                returnstuExerList = stuExerQuery.ToList();

                flag = 1;
                msg = "查找成功";
                return flag;
            }
            catch (Exception ex)
            {
                // On failure the list is null, the message is the exception text and Patten stays
                // empty.
                msg = ex.Message.ToString();
                flag = 2;
                returnstuExerList = null;
                return flag;
            }

        }

        /// <summary>
        /// 有限定位数限制查找语料库情况
        /// </summary>
        /// <param name="keyWord">查找词</param>
        /// <param name="leftWord">左侧词</param>
        /// <param name="rightWord">右侧词</param>
        /// <param name="leftDistance">关键词左侧距离</param>
        /// <param name="rightDistance">关键词右侧距离</param>
        /// <param name="StartCount">查找的分页</param>
        /// <param name="returnstuExerList">返回的训练句列表</param>
        /// <param name="msg">消息</param>
        /// <param name="Pattern">返回的正则匹配表达式</param>
        /// <returns>返回操作状态代码</returns>
        public int CorpusLimitSearch(string keyWord, string leftWord, string rightWord, int leftDistance, int rightDistance, int StartCount, int themeId, out List<StuExerSent> returnstuExerList, out string msg, out string Pattern)
        {
            //声明一个标志位
            int flag = 0;
            try
            {

                #region 匹配查询
                // The pattern is built as in the SentLib CorpusLimitSearch: left, keyword and
                // right word slots, with gaps of at most distance - 1 words, or unbounded for 0.
                String searchPattern = "";

                //左侧词
                searchPattern += "((\\w|\')*" + leftWord + "(\\w|\')*)";
                if (leftDistance == 0)
                {
                    searchPattern += "(\\s+(\\w|\')*)*\\s+";
                }
                else
                {
                    searchPattern += "(\\s+(\\w|\')+){0,";
                    searchPattern += leftDistance - 1;
                    searchPattern += "}\\s+";
                }

                //关键词
                searchPattern += "((\\w|\')*" + keyWord + "(\\w|\')*)";


                //右侧词
                if (rightDistance == 0)
                {
                    searchPattern += "(\\s+(\\w|\')*)*\\s+";
                }
                else
                {
                    searchPattern += "(\\s+(\\w|\')+){0,";
                    searchPattern += rightDistance - 1;
                    searchPattern += "}\\s+";
                }
                searchPattern += "((\\w|\')*" + rightWord + "(\\w|\')*)";

                //generate the pattern string
                Pattern = searchPattern;


                #endregion

                //返回n条训练句
                IQueryable<StuExerSent> stuExerQuery;

                // Page of ids taken from the whole StuExerSent table, 1000 per page.
                IQueryable<int> SentIdQuery = WriteContext.StuExerSent
                                                      .Select(stuExer => stuExer.StuExerSentId)
                                                      .Skip((StartCount - 1) * 1000)
                                                      .Take(1000);

    
                // A row must pass WriteContext.reg on SentContent with the built pattern and fall
                // within the page.
                stuExerQuery = WriteContext.StuExerSent.Where(mySentLib => WriteContext.reg(mySentLib.SentContent, searchPattern, false) == true && SentIdQuery.ToList().Contains(mySentLib.StuExerSentId));
                

                returnstuExerList = stuExerQuery.ToList();


                flag = 1;
                msg = "查找成功";
            }
            catch (Exception ex)
            {
                // On failure Pattern is cleared and the list is null.
                Pattern = "";
                msg = ex.Message.ToString();
                flag = 2;
                returnstuExerList = null;
            }

            return flag;
        }


        /// <summary>
        /// 有限切换查找程度、程度限制查找 + 删除符合条件的句子 
        /// </summary>
        public int CorpusAdvanceSearch(string keyWord
                                    , string includeWord
                                    , string excludeWord
                                    , int leftDistance
                                    , int rightDistance
                                    , int StartCount
                                    ,int themeId
                                    , out List<StuExerSent> returnstuExerList
                                    , out string msg
                                    , out string Pattern)
        {
            //实列化结构体
            returnstuExerList = new List<StuExerSent>();

            //声明一个标志位
            int flag = 0;
            try
            {

                #region 匹配查询
                // Same two-order alternation as the SentLib advanced search, with includeWord on
                // either side of keyWord.
                String searchPattern = "";

                //左侧词
                searchPattern += "((\\w|\')*?" + includeWord + "(\\w|\')*?)";
                if (leftDistance == 0)
                {
                    searchPattern += "(\\s+(\\w|\')*)*\\s+";
                }
                else
                {
                    searchPattern += "(\\s+(\\w|\')*?){0,";
                    searchPattern += leftDistance - 1;
                    searchPattern += "}\\s+";
                }

                //关键词
                searchPattern += "((\\w|\')*?" + keyWord + "(\\w|\')*?)";

                //右侧词
                searchPattern = "(" + searchPattern + ")";

                searchPattern += "|(((\\w|\')*?" + keyWord + "(\\w|\')*?";

                if (rightDistance == 0)
                {
                    searchPattern += "(\\s+(\\w|\')*)*\\s+";
                }
                else
                {
                    searchPattern += "(\\s+(\\w|\')*?){0,";
                    searchPattern += rightDistance - 1;
                    searchPattern += "}\\s+";
                }
                searchPattern += "((\\w|\')*?" + includeWord + "(\\w|\')*?)))";

                //generate the pattern string
                Pattern = searchPattern;


                #endregion

                //返回n条训练句
                IQueryable<StuExerSent> stuExerQuery;

                // Page of ids taken from the whole StuExerSent table, not from one theme.
                IQueryable<int> SentIdQuery = WriteContext.StuExerSent
                                                       .Select(stuExer => stuExer.StuExerSentId)
                                                       .Skip((StartCount - 1) * 1000)
                                                       .Take(1000);


                stuExerQuery = WriteContext.StuExerSent.Where(mySentLib => WriteContext.reg(mySentLib.SentContent, searchPattern, false) == true && SentIdQuery.ToList().Contains(mySentLib.StuExerSentId));


                ///开始Contaions查找
                RegConvertUtility util = new RegConvertUtility();
                string className = "";
                string keyRegPatter = "(\\w|\')*?" + keyWord + "(\\w|\')*?";
                className = util.makeAdvancSubstrRegex(keyRegPatter, leftDistance, rightDistance);
                MatchCollection mat = null;
                
                Regex regKey = new Regex(className);
                // Enumerating stuExerQuery runs the database query. Each row is added at most
                // once, on its first makeAdvancSubstrRegex span that matches includeWord and not
                // excludeWord.
                foreach (StuExerSent mySentList in stuExerQuery)
                {
                    mat = regKey.Matches(mySentList.SentContent);

                    foreach (Match mt in mat)
                    {
                        if (mt.Value == null || mt.Value.Trim().Equals(""))
                        {
                            continue;
                        }
                        else
                        {
                            //开始查找是否符合
                            Regex includeReg = new Regex(includeWord);
                            // An invalid or null includeWord or excludeWord throws here, giving
                            // status 2 and a null list.
                            Regex excludeReg = new Regex(excludeWord);
                            Boolean include = includeReg.IsMatch(mt.Value.Trim());
                            Boolean exlude = excludeReg.IsMatch(mt.Value.Trim());
                            if (include == true && exlude == false)
                            {
                                returnstuExerList.Add(mySentList);
                                break;
                            }
                        }
                    }

                }


                flag = 1;
                msg = "查找成功";
            }
            catch (Exception ex)
            {
                Pattern = "";
                msg = ex.Message.ToString();
                flag = 2;
                returnstuExerList = null;
            }

            return flag;
        }


        /// <summary>
        /// 从指定文件中查找并形成一个语料库
        /// </summary>
        /// <param name="fileName">文件路径名称</param>
        /// <param name="StartCount">页查找开始值</param>
        /// <param name="returnstuExerList">返回的训练句列表</param>
        /// <param name="msg">返回的消息</param>
        /// <returns>状态码</returns>
        public int CorpusFileSearch(string fileName, int StartCount, int themeId, out List<StuExerSent> returnstuExerList, out string msg)
        {
            //标志位
            int flag = 0;

            string patternString = "";

            String dirpath = AppDomain.CurrentDomain.BaseDirectory.Substring(0, AppDomain.CurrentDomain.BaseDirectory.Length - 1);

            // Opened before the try, as in the SentLib version, so path and open errors reach the
            // caller.
            StreamReader filesr = new StreamReader(ResolveCorpusFilePath(dirpath, fileName));

            List<StuExerSent> mySentList = new List<StuExerSent>();
            //强制返回结果列表集合
            returnstuExerList = new List<StuExerSent>();

            try
            {
                while (!filesr.EndOfStream)
                {

                    String keyWord = filesr.ReadLine();
                    // The List<StuExerSent> out argument selects the StuExerSent CorpusSearch.
                    // Every line searches the same page.
                    CorpusSearch(keyWord, StartCount, themeId, out mySentList, out msg, out patternString);

                    returnstuExerList.AddRange(mySentList);

                }

            }
            catch (Exception ex)
            {
                patternString = "";

                returnstuExerList = null;
                msg = ex.Message.ToString();
                flag = 2;
                return flag;
            }
            finally
            {
                // The reader is closed whether the loop finished or the catch returned early.
                filesr.Close();
            }

            msg = "OK!";
            flag = 1;
            return flag;
        }


        /// <summary>
        /// 查找关键词列表
        /// </summary>
        /// <param name="keyWordList">查找列表</param>
        /// <param name="StartCount">查找起始页</param>
        /// <param name="returnstuExerList">返回列表</param>
        /// <param name="msg">提示消息</param>
        /// <returns>返回值</returns>
        public int CorpusFileSearch(List<string> keyWordList, int StartCount, int themeId, out List<StuExerSent> returnstuExerList, out string msg)
        {
            //标志位
            int flag = 0;

            List<StuExerSent> mySentList = new List<StuExerSent>();
            //强制返回结果列表集合
            returnstuExerList = new List<StuExerSent>();

            string patternString = "";

            try
            {
                foreach (String keyWord in keyWordList)
                {
                    // Each keyword runs the StuExerSent CorpusSearch on the same page. A null
                    // inner result makes AddRange throw, which ends the call with status 2.
                    CorpusSearch(keyWord, StartCount, themeId, out mySentList, out msg, out patternString);

                    returnstuExerList.AddRange(mySentList);

                }

            }
            catch (Exception ex)
            {
                returnstuExerList = null;
                msg = ex.Message.ToString();
                flag = 2;

                return flag;
            }

            msg = "OK!";
            flag = 1;
            return flag;


        }

    }
}
