/*
 * Searches two sentence tables, SentLib and StuExerSent, for regular-expression matches, with one
 * overload family for each table. Each search first takes a page of at most 1000 row IDs with
 * Skip((StartCount - 1) * 1000) and Take(1000). It then keeps the rows in that page whose text
 * passes WriteContext.reg with the pattern. The limit and advance searches build their patterns
 * with RegConvertUtility, and the advance search also filters each sentence in memory with include
 * and exclude expressions. The file searches run the plain CorpusSearch once per keyword, taken
 * from a list or from a file resolved under the application directory, and concatenate the
 * results; each public method returns 1 on success and 2 on a caught failure, with the text in
 * msg.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Text.RegularExpressions;
using System.IO;

using WriteSysUtil;
using WriteSysLinq.DB;
using WriteSysEntity.LinqDB;

namespace WriteSysDao.WriteSearch
{
    /// <summary>
    /// Regex语法库检索
    /// </summary>
    public class CorpusRegexSearchDao : ICorpusSearch
    {
        /// <summary>
        /// 写作环境
        /// </summary>
        private WriteEntityDataContext WriteContext;
        /// <summary>
        /// 构造方法
        /// </summary>
        public CorpusRegexSearchDao()
        {
            try
            {
                // Every search on this instance reuses the context obtained here; any exception
                // from obtaining it is rethrown, so construction fails rather than leaving
                // WriteContext unset.
                WriteContext = LinqDBContextManage.GetDBContext();
            }
            catch (Exception)
            {
                throw;
            }
        }

        #region 语料库-语料库例句查询（原例句检索）

        /// <summary>
        /// 语料库-语料库例句查询（原例句检索）
        /// </summary>
        /// <param name="keyWord">检索词</param>
        /// <param name="returnstuExerList">返回结果-语料库例句实体集</param>
        /// <param name="themeId">分类标签ID</param>
        /// <param name="msg">返回消息</param>
        /// <param name="Patten">正则表达式</param>
        /// <returns>
        ///成功：1
        ///失败：2
        /// </returns>
        public int CorpusSearch(string keyWord, int StartCount, int themeId, out List<SentLib> returnstuExerList, out string msg, out string Patten)
        {
            // Patten stays empty for this search because the keyword itself is passed to reg as
            // the pattern; it is assigned before the try so the out parameter is set on both
            // paths.
            int result = 0;
            Patten = "";
            // Paging example: StartCount 1 gives Skip(0) and the first 1000 IDs of the theme,
            // while StartCount 3 skips 2000 and takes the next 1000. No ordering is applied to
            // this ID query, and only rows whose ID is in that page and whose SrcSent passes reg
            // with keyWord are returned, so one call looks at no more than 1000 sentences.
            try
            {
                /////////根据ID分类得到符合分类的ID集
                IQueryable<int> SentIdQuery = (from stuExer in WriteContext.SentLib
                                               where stuExer.ThemeId == themeId
                                               select stuExer.SentLibID).Skip((StartCount - 1) * 1000).Take(1000);
                /////////在ID集中得到匹配检索词的例句
                var stuExerSentList = from mySentLib in WriteContext.SentLib
                                      where WriteContext.reg(mySentLib.SrcSent, keyWord, false) == true //作为搜素限定条件
                                      && SentIdQuery.ToList().Contains(mySentLib.SentLibID)
                                      select mySentLib;//仅仅查询，未确定类型
                // The query executes here, so any database or pattern error raised during
                // execution lands in the catch below.
                returnstuExerList = stuExerSentList.ToList();//查询并确定查询类型为SentLib
                result = 1;
                msg = "查找成功";
                return result;
            }
            catch (Exception ex)
            {
                msg = ex.Message.ToString();
                result = 2;
                // On failure the list is null rather than empty, so a caller that hands it to
                // AddRange, as CorpusFileSearch does, throws and reports the failure in turn.
                returnstuExerList = null;
                return result;
            }
        }
        #endregion

        #region 语料库-限定词查询
        /// <summary>
        /// 语料库-限定词查询
        /// </summary>
        /// <param name="keyWord">检索词</param>
        /// <param name="returnstuExerList">返回结果-语料库例句实体集</param>
        /// <param name="themeId">分类标签ID</param>
        /// <param name="msg">返回消息</param>
        /// <param name="Patten">正则表达式</param>
        /// <returns>
        ///成功：1
        ///失败：2
        /// </returns>
        public int CorpusLimitSearch(string keyWord, string leftWord, string rightWord, int leftDistance, int rightDistance, int StartCount, int themeId, out List<SentLib> returnstuExerList, out string msg, out string Patten)
        {
            int result = 0;
            try
            {
                string searchPattern = "";
                RegConvertUtility convert = new RegConvertUtility();
                // makeLimitRegex builds one pattern from the keyword, the left and right words and
                // their distances; it goes out through Patten so the caller sees the expression
                // that was actually searched.
                searchPattern = convert.makeLimitRegex(keyWord, leftWord, rightWord, leftDistance, rightDistance);
                Patten = searchPattern;
                IQueryable<int> SentIdQuery = (from stuExer in WriteContext.SentLib
                                               where stuExer.ThemeId == themeId
                                               select stuExer.SentLibID).Skip((StartCount - 1) * 1000).Take(1000);
                // Same paging and reg filter as CorpusSearch, with the generated pattern in place
                // of the raw keyword.
                var stuExerSentList = from mySentLib in WriteContext.SentLib
                                      where WriteContext.reg(mySentLib.SrcSent, searchPattern, false) == true //作为搜素限定条件
                                      && SentIdQuery.ToList().Contains(mySentLib.SentLibID)
                                      select mySentLib;//仅仅查询，未确定类型
                returnstuExerList = stuExerSentList.ToList();//查询并确定查询类型为SentLib
                result = 1;
                msg = "查找成功";
                return result;
            }
            catch (Exception ex)
            {
                // Reset here because the exception may come before Patten was assigned, and an out
                // parameter must be set on every path.
                Patten = "";
                msg = ex.Message.ToString();
                result = 2;
                returnstuExerList = null;
                return result;
            }
        }
        #endregion

        #region 精确检索
        /// <summary>
        /// 精确检索
        /// </summary>
        public int CorpusAdvanceSearch(string keyWord, string includeWord, string excludeWord, int leftDistance, int rightDistance, int StartCount, int themeId, out List<SentLib> returnstuExerList, out string msg, out string Patten)
        {
            int result = 0;
            Patten = "";
            try
            {
                // Created up front because sentences are appended one at a time in the loop below
                // rather than materialised by a single ToList.
                returnstuExerList = new List<SentLib>();

                string searchPattern = "";
                RegConvertUtility convert = new RegConvertUtility();
                // makeAdvanceRegex receives the keyword, include word and distances but not
                // excludeWord; exclusion is applied only in the in-memory pass further down.
                searchPattern = convert.makeAdvanceRegex(keyWord, includeWord, leftDistance, rightDistance);
                //搜索出符合例句
                IQueryable<int> SentIdQuery = (from stuExer in WriteContext.SentLib
                                               where stuExer.ThemeId == themeId
                                               select stuExer.SentLibID).Skip((StartCount - 1) * 1000).Take(1000);
                var stuExerSentList = from mySentLib in WriteContext.SentLib
                                      where WriteContext.reg(mySentLib.SrcSent, searchPattern, false) == true //作为搜素限定条件
                                      && SentIdQuery.ToList().Contains(mySentLib.SentLibID)
                                      select mySentLib;//仅仅查询，未确定类型
                //取的精确指定搜索范围作为子串查询起始
                string searchSubstrPattern = "";
                // The substring pattern is built from the keyword and distances alone, and each of
                // its matches is a span that the include and exclude expressions are then tested
                // against.
                searchSubstrPattern = convert.makeAdvancSubstrRegex(keyWord, leftDistance, rightDistance);
                MatchCollection matchCol = null;
                //正则使用
                Regex searchSubStr = new Regex(searchSubstrPattern);
                // Enumerating stuExerSentList here runs the database query, so paging and the reg
                // condition are applied before any sentence reaches this loop.
                foreach (var sent in stuExerSentList)
                {
                    //在指定范围查找
                    matchCol = searchSubStr.Matches(sent.SrcSent);
                    //在指定范围查找
                    foreach (Match match in matchCol)
                    {
                        // Empty or whitespace-only spans carry nothing to test and are skipped.
                        if (match.Value == null || match.Value.Trim().Equals(""))
                        {
                            continue;
                        }
                        //定义单个正则表达式用来做查询匹配
                        Regex searchInclude = new Regex(includeWord);
                        // Both expressions are rebuilt for every span; an invalid includeWord or
                        // excludeWord throws ArgumentException, which the outer catch turns into
                        // result 2 with a null list.
                        Regex searchExclude = new Regex(excludeWord);
                        // Both tests run on the trimmed span text.
                        bool intany = searchInclude.IsMatch(match.Value.Trim());
                        bool exany = searchExclude.IsMatch(match.Value.Trim());

                        //如果匹配精确语库
                        if (intany == true && exany == false)
                        {
                            /////并添加到结果集
                            returnstuExerList.Add(sent);
                            // A sentence qualifies when any one span matches the include
                            // expression and not the exclude one, and break stops at the first
                            // such span so the sentence is added at most once. Example: spans A
                            // (include only) and B (include and exclude) add the sentence once,
                            // whichever order they come in.
                            break;
                        }
                    }
                }
                result = 1;
                msg = "查找成功";
                return result;
            }
            catch (Exception ex)
            {
                msg = ex.Message.ToString();
                result = 2;
                returnstuExerList = null;
                return result;
            }
        }
        #endregion

        #region 语料库-文件检索

        /// <summary>
        /// 语料库-文件检索
        /// </summary>
        /// <param name="keyWordList">检索词表</param>
        /// <param name="returnstuExerList">返回结果-语料库例句实体集</param>
        /// <param name="themeId">分类标签ID</param>
        /// <param name="msg">返回消息</param>
        /// <returns>
        ///成功：1
        ///失败：2
        /// </returns>
        public int CorpusFileSearch(List<string> keyWordList, int StartCount, int themeId, out List<SentLib> returnstuExerList, out string msg)
        {
            int result = 0;
            // Overwritten by each CorpusSearch call through its out parameter.
            List<SentLib> mySentList = new List<SentLib>();
            returnstuExerList = new List<SentLib>();
            string Pattern = "";
            try
            {

                /////////取出检索词表
                foreach (string keyWord in keyWordList)
                {
                    // A failing keyword comes back with a null mySentList, and AddRange(null)
                    // throws ArgumentNullException, so the whole call returns 2 and the results
                    // gathered for earlier keywords are discarded.
                    CorpusSearch(keyWord, StartCount, themeId, out mySentList, out msg, out Pattern);
                    // Results are concatenated in keyword order, and a sentence matched by two
                    // keywords appears twice because nothing removes duplicates.
                    returnstuExerList.AddRange(mySentList);
                }
            }
            catch (Exception ex)
            {
                returnstuExerList = null;
                msg = ex.Message.ToString();
                result = 2;
                return result;
            }
            // msg is overwritten here, so per-keyword messages are not returned; an empty keyword
            // list reaches this point directly and yields 1 with an empty list.
            msg = "OK!";
            result = 1;
            return result;
        }


        /// <summary>
        /// 语料库-文件检索
        /// </summary>
        /// <param name="fileName">检索词文件</param>
        /// <param name="returnstuExerList">返回结果-语料库例句实体集</param>
        /// <param name="themeId">分类标签ID</param>
        /// <param name="msg">返回消息</param>
        /// <returns>
        ///成功：1
        ///失败：2
        /// </returns>
        public int CorpusFileSearch(string fileName, int StartCount, int themeId, out List<SentLib> returnstuExerList, out string msg)
        {
            int result = 0;
            // The last character of BaseDirectory, a trailing separator in the usual case, is
            // dropped. fileName is appended straight to this, so it must begin with a separator:
            // base C:\app\ becomes C:\app, and \words.txt gives C:\app\words.txt, whereas
            // words.txt would give C:\appwords.txt and be rejected.
            string currentDirectory = AppDomain.CurrentDomain.BaseDirectory.Substring(0, AppDomain.CurrentDomain.BaseDirectory.Length - 1);
            // The reader is opened outside the try blocks, so a path rejected by
            // ResolveKeyWordFile or a missing file throws to the caller instead of returning 2.
            StreamReader reader = new StreamReader(ResolveKeyWordFile(currentDirectory, fileName));
            List<SentLib> mySentList = new List<SentLib>();
            returnstuExerList = new List<SentLib>();
            string Pattern = "";
            try
            {
                // The inner catch returns 2 while the outer finally still closes the reader on
                // every exit, including that early return.
                try
                {
                    ////循环读取
                    while (!reader.EndOfStream)
                    {
                        ////单行读取
                        string keyWord = reader.ReadLine();
                        // Each line read, a blank one included, is searched as a keyword; as in
                        // the list overload, a failed search leaves a null list that makes
                        // AddRange throw into the catch.
                        CorpusSearch(keyWord, StartCount, themeId, out mySentList, out msg, out Pattern);
                        returnstuExerList.AddRange(mySentList);
                    }
                }
                catch (Exception ex)
                {
                    returnstuExerList = null;
                    msg = ex.Message.ToString();
                    result = 2;
                    return result;
                }
            }
            finally
            {
                reader.Close();
            }
            msg = "OK!";
            result = 1;
            return result;
        }

        #endregion


        #region 训练走-语料库例句查询（原例句检索）

        /// <summary>
        /// 语料库-语料库例句查询（原例句检索）
        /// </summary>
        /// <param name="keyWord">检索词</param>
        /// <param name="returnstuExerList">返回结果-语料库例句实体集</param>
        /// <param name="themeId">分类标签ID</param>
        /// <param name="msg">返回消息</param>
        /// <param name="Patten">正则表达式</param>
        /// <returns>
        ///成功：1
        ///失败：2
        /// </returns>
        public int CorpusSearch(string keyWord, int StartCount, int themeId, out List<StuExerSent> returnstuExerList, out string msg, out string Patten)
        {
            // Same flow as the SentLib CorpusSearch, applied to StuExerSent.SentContent; here the
            // ID page is taken over all StuExerSent rows with no theme condition.
            int result = 0;
            Patten = "";
            try
            {
                /////////分页得到ID集
                IQueryable<int> SentIdQuery = (from stuExer in WriteContext.StuExerSent
                                               select stuExer.StuExerSentId).Skip((StartCount - 1) * 1000).Take(1000);
                /////////在ID集中得到匹配检索词的例句
                var stuExerSentList = from mySentLib in WriteContext.StuExerSent
                                      where WriteContext.reg(mySentLib.SentContent, keyWord, false) == true //作为搜素限定条件
                                      && SentIdQuery.ToList().Contains(mySentLib.StuExerSentId)
                                      select mySentLib;//仅仅查询，未确定类型
                // Running the query here keeps its errors inside the try, where they produce 2 and
                // a null list.
                returnstuExerList = stuExerSentList.ToList();//查询并确定查询类型为StuExerSent
                result = 1;
                msg = "查找成功";
                return result;
            }
            catch (Exception ex)
            {
                msg = ex.Message.ToString();
                result = 2;
                returnstuExerList = null;
                return result;
            }
        }
        #endregion

        #region 训练走-限定词查询
        /// <summary>
        /// 语料库-限定词查询
        /// </summary>
        /// <param name="keyWord">检索词</param>
        /// <param name="returnstuExerList">返回结果-语料库例句实体集</param>
        /// <param name="themeId">分类标签ID</param>
        /// <param name="msg">返回消息</param>
        /// <param name="Pattern">正则表达式</param>
        /// <returns>
        ///成功：1
        ///失败：2
        /// </returns>
        public int CorpusLimitSearch(string keyWord, string leftWord, string rightWord, int leftDistance, int rightDistance, int StartCount, int themeId, out List<StuExerSent> returnstuExerList, out string msg, out string Pattern)
        {
            int result = 0;
            try
            {
                string searchPattern = "";
                RegConvertUtility convert = new RegConvertUtility();
                searchPattern = convert.makeLimitRegex(keyWord, leftWord, rightWord, leftDistance, rightDistance);
                // Assigned before the query so a successful call returns the generated expression
                // to the caller.
                Pattern = searchPattern;
                IQueryable<int> SentIdQuery = (from stuExer in WriteContext.StuExerSent
                                               select stuExer.StuExerSentId).Skip((StartCount - 1) * 1000).Take(1000);
                var stuExerSentList = from mySentLib in WriteContext.StuExerSent
                                      where WriteContext.reg(mySentLib.SentContent, searchPattern, false) == true //作为搜素限定条件
                                      && SentIdQuery.ToList().Contains(mySentLib.StuExerSentId)
                                      select mySentLib;//仅仅查询，未确定类型
                returnstuExerList = stuExerSentList.ToList();//查询并确定查询类型为StuExerSent
                result = 1;
                msg = "查找成功";
                return result;
            }
            catch (Exception ex)
            {
                // Reset because the failure can come before Pattern was assigned.
                Pattern = "";
                msg = ex.Message.ToString();
                result = 2;
                returnstuExerList = null;
                return result;
            }
        }
        #endregion

        #region 语料库-精确查询
        /// <summary>
        /// 语料库-精确查询
        /// </summary>
        public int CorpusAdvanceSearch(string keyWord, string includeWord, string excludeWord, int leftDistance, int rightDistance, int StartCount, int themeId, out List<StuExerSent> returnstuExerList, out string msg, out string Pattern)
        {
            int result = 0;
            Pattern = "";
            try
            {
                returnstuExerList = new List<StuExerSent>();

                string searchPattern = "";
                RegConvertUtility convert = new RegConvertUtility();
                // Same two-stage filter as the SentLib advance search: reg with the generated
                // pattern over one page of StuExerSent IDs, then per-span include and exclude
                // tests on SentContent.
                searchPattern = convert.makeAdvanceRegex(keyWord, includeWord, leftDistance, rightDistance);
                //搜索出符合例句
                IQueryable<int> SentIdQuery = (from stuExer in WriteContext.StuExerSent
                                               select stuExer.StuExerSentId).Skip((StartCount - 1) * 1000).Take(1000);
                var stuExerSentList = from mySentLib in WriteContext.StuExerSent
                                      where WriteContext.reg(mySentLib.SentContent, searchPattern, false) == true //作为搜素限定条件
                                      && SentIdQuery.ToList().Contains(mySentLib.StuExerSentId)
                                      select mySentLib;//仅仅查询，未确定类型
                //取的精确指定搜索范围作为子串查询起始
                string searchSubstrPattern = "";
                searchSubstrPattern = convert.makeAdvancSubstrRegex(keyWord, leftDistance, rightDistance);
                MatchCollection matchCol = null;
                //正则使用
                Regex searchSubStr = new Regex(searchSubstrPattern);
                // The query executes as this loop enumerates it.
                foreach (var sent in stuExerSentList)
                {
                    //在指定范围查找
                    matchCol = searchSubStr.Matches(sent.SentContent);
                    //在指定范围查找
                    foreach (Match match in matchCol)
                    {
                        // Empty or whitespace-only spans are skipped before the include and
                        // exclude tests.
                        if (match.Value == null || match.Value.Trim().Equals(""))
                        {
                            continue;
                        }
                        //定义单个正则表达式用来做查询匹配
                        Regex searchInclude = new Regex(includeWord);
                        Regex searchExclude = new Regex(excludeWord);
                        bool intany = searchInclude.IsMatch(match.Value.Trim());
                        bool exany = searchExclude.IsMatch(match.Value.Trim());

                        //如果匹配精确语库
                        if (intany == true && exany == false)
                        {
                            /////并添加到结果集
                            returnstuExerList.Add(sent);
                            // Stopping at the first qualifying span keeps each sentence in the
                            // result at most once.
                            break;
                        }
                    }
                }
                result = 1;
                msg = "查找成功";
                return result;
            }
            catch (Exception ex)
            {
                msg = ex.Message.ToString();
                result = 2;
                returnstuExerList = null;
                return result;
            }
        }
        #endregion

        #region 语料库-文件检索-训练文章

        /// <summary>
        /// 语料库-文件检索
        /// </summary>
        /// <param name="fileName">检索词文件</param>
        /// <param name="returnstuExerList">返回结果-语料库例句实体集</param>
        /// <param name="themeId">分类标签ID</param>
        /// <param name="msg">返回消息</param>
        /// <returns>
        ///成功：1
        ///失败：2
        /// </returns>
        public int CorpusFileSearch(string fileName, int StartCount, int themeId, out List<StuExerSent> returnstuExerList, out string msg)
        {
            int result = 0;
            string currentDirectory = AppDomain.CurrentDomain.BaseDirectory.Substring(0, AppDomain.CurrentDomain.BaseDirectory.Length - 1);
            // As in the SentLib file search, opening the file outside the try lets path and file
            // errors reach the caller as exceptions.
            StreamReader reader = new StreamReader(ResolveKeyWordFile(currentDirectory, fileName));
            List<StuExerSent> mySentList = new List<StuExerSent>();
            returnstuExerList = new List<StuExerSent>();
            string Pattern = "";
            try
            {
                try
                {
                    ////循环读取
                    while (!reader.EndOfStream)
                    {
                        ////单行读取
                        string keyWord = reader.ReadLine();
                        // This call resolves to the StuExerSent CorpusSearch because mySentList is
                        // a List<StuExerSent>; the overload is chosen by the type of the out
                        // argument.
                        CorpusSearch(keyWord, StartCount, themeId, out mySentList, out msg, out Pattern);
                        returnstuExerList.AddRange(mySentList);
                    }
                }
                catch (Exception ex)
                {
                    returnstuExerList = null;
                    msg = ex.Message.ToString();
                    result = 2;
                    return result;
                }
            }
            finally
            {
                // Runs on every exit, including the early return from the catch.
                reader.Close();
            }
            msg = "OK!";
            result = 1;
            return result;
        }

        /// <summary>
        /// Runs the StuExerSent CorpusSearch once per keyword and concatenates the results in list
        /// order; a failed keyword leaves a null list, AddRange then throws, and the call returns 2
        /// with a null result.
        /// </summary>
        public int CorpusFileSearch(List<string> keyWordList, int StartCount, int themeId, out List<StuExerSent> returnstuExerList, out string msg)
        {
            int result = 0;
            List<StuExerSent> mySentList = new List<StuExerSent>();
            returnstuExerList = new List<StuExerSent>();
            string Pattern = "";
            try
            {

                /////////取出检索词表
                foreach (string keyWord in keyWordList)
                {
                    CorpusSearch(keyWord, StartCount, themeId, out mySentList, out msg,out Pattern);
                    returnstuExerList.AddRange(mySentList);
                }
            }
            catch (Exception ex)
            {
                returnstuExerList = null;
                msg = ex.Message.ToString();
                result = 2;
                return result;
            }
            msg = "OK!";
            result = 1;
            return result;
        }
        #endregion

        /// <summary>
        /// 取得检索词文件的完整路径（限定在应用目录内）
        /// </summary>
        private static string ResolveKeyWordFile(string currentDirectory, string fileName)
        {
            // The separator appended to baseFull makes the prefix test stop at a directory
            // boundary, so a sibling such as C:\app2\x.txt does not count as inside C:\app.
            string baseFull = Path.GetFullPath(currentDirectory + Path.DirectorySeparatorChar);
            // GetFullPath resolves . and .. segments before the check, so a name like
            // \..\other.txt becomes a path outside the base directory and fails the test below.
            string fullPath = Path.GetFullPath(currentDirectory + fileName);
            // The comparison ignores case, so C:\APP\words.txt is accepted under a base of
            // C:\app\.
            if (!fullPath.StartsWith(baseFull, StringComparison.OrdinalIgnoreCase))
            {
                // Callers invoke this before entering their try blocks, so this exception reaches
                // whoever called CorpusFileSearch rather than turning into result 2.
                throw new UnauthorizedAccessException("文件路径不在应用目录内：" + fileName);
            }
            return fullPath;
        }

    }
}
