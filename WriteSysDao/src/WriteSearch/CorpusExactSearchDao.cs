/*
 * Runs regex searches over sentence rows from the database, either SentLib rows (text in SrcSent)
 * or StuExerSent rows (text in SentContent), and returns the matching rows through out parameters.
 * Every search first takes one page of up to 1000 row IDs from the table, then keeps rows whose
 * text passes the context's reg function and whose ID is in that page. Limit and advance searches
 * build their patterns with RegConvertUtility, and advance searches also filter the matched
 * substrings in memory. The file-search overloads call the single-keyword CorpusSearch once per
 * keyword or file line and append every batch of results. Methods return 1 on success and 2 on a
 * caught failure; msg carries the outcome text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WriteSysEntity.LinqDB;
using System.Data.Linq.SqlClient;
using System.Linq.Expressions;
using WriteSysLinq.DB;
using System.IO;
using System.Text.RegularExpressions;

namespace WriteSysDao.WriteSearch
{
    public class CorpusExactSearchDao : ICorpusSearch
    {
        /// <summary>
        /// Shared by every search in this instance; it is set once in the constructor from
        /// LinqDBContextManage.
        /// </summary>
        private WriteEntityDataContext WriteContext;

        /// <summary>
        /// Joins basePath and fileName with no separator, so fileName must begin with one. For
        /// example, base "C:\app" and "\k.txt" give "C:\app\k.txt", which is accepted. "\..\x.txt"
        /// resolves to "C:\x.txt" and "k.txt" to "C:\appk.txt"; neither starts with "C:\app\", so
        /// both are rejected.
        /// </summary>
        private static string ResolveCorpusPath(string basePath, string fileName)
        {
            // The added separator keeps a sibling folder such as "C:\app2" from passing the prefix
            // test for "C:\app".
            string fullBase = Path.GetFullPath(basePath + Path.DirectorySeparatorChar);
            string fullPath = Path.GetFullPath(basePath + fileName);
            // Both paths are fully normalised before the comparison, so ".." segments are resolved
            // first; the comparison ignores case.
            if (!fullPath.StartsWith(fullBase, StringComparison.OrdinalIgnoreCase))
            {
                throw new UnauthorizedAccessException("语料文件不在根目录内");
            }
            return fullPath;
        }

        public CorpusExactSearchDao()
        {
            try
            {
                // Any failure to get the context goes to the caller unchanged, because the catch
                // only rethrows.
                WriteContext = LinqDBContextManage.GetDBContext();
            }
            catch (Exception)
            {
                throw;
            }
        }
      

        /// <summary>
        /// 精确检索
        /// </summary>
        /// <param name="keyWord"></param>
        /// <param name="StartCount"></param>
        /// <param name="themeId"></param>
        /// <param name="returnstuExerList"></param>
        /// <param name="msg"></param>
        /// <returns></returns>
        public int CorpusSearch(string keyWord, int StartCount, int themeId, out List<SentLib> returnstuExerList, out string msg,out string Patten)
        {
            int returnValue = 0;
            // The plain search builds no pattern, so Patten is always returned empty.
            Patten = "";
            try
            {
                RegConvertUtility CU = new RegConvertUtility();
                // The keyword is cleaned by ReplaceSpecSign and then passed to reg directly as the
                // pattern.
                keyWord = CU.ReplaceSpecSign(keyWord);
                //使得检索结果缩小到了1000条，提高检索速度
                var SentIdQuery = (from stuExer in WriteContext.SentLib where stuExer.ThemeId == themeId select stuExer.SentLibID).Skip((StartCount - 1) * 1000).Take(1000);
                // Page arithmetic: StartCount 1 takes IDs 1–1000 of the theme's rows in query
                // order, and StartCount 3 skips 2000 and takes the next 1000. So each call
                // searches at most 1000 sentences of that theme.
                IQueryable<SentLib> searchQuery = from mySentLib in WriteContext.SentLib
                where WriteContext.reg(mySentLib.SrcSent, @keyWord, false) == true && SentIdQuery.ToList().Contains(mySentLib.SentLibID)    
                select mySentLib;
                // The query only runs here; a database or pattern error is caught below and
                // reported as code 2 with a null list.
                returnstuExerList = searchQuery.ToList();
                returnValue = 1;
                msg = "查找成功";
            }
            catch (Exception ex)
            {
                msg = ex.Message.ToString();
                returnValue = 2;
                returnstuExerList = null;
            }
            return returnValue;
        }

        /// <summary>
        /// On success Patten returns the generated limit regex, so callers can see what was
        /// searched; on failure it is empty.
        /// </summary>
        public int CorpusLimitSearch(string keyWord, string leftWord, string rightWord, int leftDistance, int rightDistance, int StartCount, int themeId, out List<SentLib> returnstuExerList, out string msg, out string Patten)
        {
            int returnValue = 0;
            try
            {
                  string searchPattern = "";
                  RegConvertUtility CU = new RegConvertUtility();
                  // The keyword, the left and right context words, and their allowed distances are
                  // merged into one regex by makeLimitRegex. That regex is then the whole database
                  // test.
                  searchPattern = CU.makeLimitRegex(keyWord, leftWord, rightWord, leftDistance, rightDistance);
                  Patten = searchPattern;   
                  //使得检索结果缩小到了1000条，提高检索速度
                var SentIdQuery = (from stuExer in WriteContext.SentLib where stuExer.ThemeId == themeId select stuExer.SentLibID).Skip((StartCount - 1) * 1000).Take(1000);
                // The same ID page limits the rows that are tested, as in CorpusSearch.
                IQueryable<SentLib> searchQuery = from mySentLib in WriteContext.SentLib
                where WriteContext.reg(mySentLib.SrcSent, searchPattern, false) == true && SentIdQuery.ToList().Contains(mySentLib.SentLibID)
                select mySentLib;
                returnstuExerList = searchQuery.ToList();
                returnValue = 1;
                msg = "查找成功";
            }
            catch(Exception ex)
            {
                Patten = "";
                msg = ex.Message.ToString();
                returnValue = 2;
                returnstuExerList = null;
            }
            return returnValue;
        }

        /// <summary>
        /// Filters in two stages. The database keeps rows matching a pattern built from keyWord and
        /// includeWord. Then, for each row, substrings around the keyword are matched in memory,
        /// and the row is kept only if some non-blank match contains includeWord and not
        /// excludeWord.
        /// </summary>
        public int CorpusAdvanceSearch(string keyWord, string includeWord, string excludeWord, int leftDistance, int rightDistance, int StartCount, int themeId, out List<SentLib> returnstuExerList, out string msg, out string Patten)
        {
            int returnValue = 0;
            Patten = "";
            try
            {
                string searchPattern = "";
                RegConvertUtility CU = new RegConvertUtility();
                // The list is created before any query runs, so a successful search with no hits
                // returns an empty list, not null.
                returnstuExerList = new List<SentLib>();
                searchPattern = CU.makeAdvanceRegex(keyWord, includeWord, leftDistance, rightDistance);
                //使得检索结果缩小到了1000条，提高检索速度
                var SentIdQuery = (from stuExer in WriteContext.SentLib where stuExer.ThemeId==themeId select stuExer.SentLibID).Skip((StartCount - 1) * 1000).Take(1000);
                // This query is only enumerated in the foreach below, which is when the database
                // call happens.
                IQueryable<SentLib> searchQuery = from mySentLib in WriteContext.SentLib
                                                       where WriteContext.reg(mySentLib.SrcSent,searchPattern, false) == true && SentIdQuery.ToList().Contains(mySentLib.SentLibID)
                                                       select mySentLib;
                string advancedPattern = "";
                // This second pattern pulls the keyword together with its left and right context
                // out of each sentence, and the include and exclude tests run on those pieces.
                advancedPattern = CU.makeAdvancSubstrRegex(keyWord, leftDistance, rightDistance);
                MatchCollection matchResult = null;
                Regex keywordRegex = new Regex(advancedPattern);
                foreach (SentLib stuExerSent in searchQuery)
                {
                    matchResult = keywordRegex.Matches(stuExerSent.SrcSent);
                    foreach (Match match in matchResult)
                    {
                        // Blank or whitespace-only matches are skipped, because testing them would
                        // not show whether the keyword's context holds the include word.
                        if (match.Value == null||match.Value.Trim().Equals(""))
                        {
                            continue;
                        }
                        // includeWord and excludeWord are used as regular expressions, not literal
                        // text, so regex characters in them take effect.
                        Regex inRegex = new Regex(includeWord);
                        Regex exRegex = new Regex(excludeWord);
                        bool iswhat=inRegex.IsMatch(match.Value.Trim());
                        bool isexwhat=exRegex.IsMatch(match.Value.Trim());
                        // A sentence is added at most once, at its first qualifying match, because
                        // the loop breaks right after the add.
                        if (iswhat==true && isexwhat==false)
                        {
                            returnstuExerList.Add(stuExerSent);
                            // 这里直接跳出循环，只要存在就可以
                            break;
                        }
                    }
                }
                returnValue = 1;
                msg = "查找成功";
            }
            catch (Exception ex)
            {
                msg = ex.Message.ToString();
                returnValue = 2;
                returnstuExerList = null;
            }
            return returnValue;
        }
        /// <summary>
        /// 语料精确检索，有不同语料
        /// 逐个读入每个语料，
        /// 调用通用调用总函数进行专题检索
        /// </summary>
        /// <param name="keyWordList"></param>
        /// <param name="StartCount"></param>
        /// <param name="returnstuExerList"></param>
        /// <param name="msg"></param>
        /// <returns></returns>
        public int CorpusFileSearch(List<string> keyWordList, int StartCount, int themeId, out List<SentLib> returnstuExerList, out string msg)
        {
            // Results from all keywords go into one list; a sentence matched by several keywords
            // appears once per keyword.
            int returnValue = 0;
            List<SentLib> one = new List<SentLib>();
            returnstuExerList = new List<SentLib>();
            string patten = "";
            try
            {
                foreach (string keyWord in keyWordList)
                {
                    // The inner msg and pattern are discarded. If an inner search fails it returns
                    // a null list, AddRange then throws, and the catch below reports code 2 with
                    // that exception's message.
                    CorpusSearch(keyWord, StartCount, themeId, out one, out msg,out patten);
                    returnstuExerList.AddRange(one);
                }
            }
            catch (Exception ex)
            {
                returnstuExerList = null;
                msg = ex.Message.ToString();
                returnValue = 2;
                return returnValue;
            }
               // msg is set here, because the value left by the last inner call is overwritten.
               msg = "OK!";
               returnValue = 1;
            return returnValue;
        }
        /// <summary>检索程序包装函数
        /// 处理一个文件里有多个语料的，输入文件名称即可
        /// 有不同语料，将所有的词条存储到一个文本文件里，按行读入每个语料，循环调用通用调用总函数进行专题检索
        /// </summary>
        /// <param name="fileName">语料文件名称，每行一个检索语料条件</param>
        /// <param name="themeId">ThemeId 将专题ID暂定为题型ID</param>
        /// <param name="StartCount">从第几个记录开始，为了避免检索又多又杂，计算量大，将检索结果锁定到1000个句子</param>
        /// <param name="returnstuExerList">返回检索到的句子列表</param>
        /// <param name="msg">返回检索结果，成功或失败，失败原因</param>
        /// <returns></returns>
        public int CorpusFileSearch(string fileName, int StartCount, int themeId, out List<SentLib> returnstuExerList, out string msg)
        {
            int returnValue = 0;
            // Drops the last character of the application base directory, normally its trailing
            // separator, so ResolveCorpusPath can add one back when checking the prefix.
            string path = System.AppDomain.CurrentDomain.BaseDirectory.Substring(0, System.AppDomain.CurrentDomain.BaseDirectory.Length - 1);
            // The reader is opened before the try block. A rejected path or a missing file
            // therefore throws to the caller instead of returning 2, and the finally block does
            // not run for it.
            StreamReader sr = new StreamReader(ResolveCorpusPath(path, fileName));
            //设置语料放在根目录里
            List<SentLib> one = new List<SentLib>();
            returnstuExerList = new List<SentLib>();
            string patten = "";
            try
            {
                // Each line, including a blank one, is passed to CorpusSearch as one keyword.
                while (!sr.EndOfStream)
                {
                    string result = sr.ReadLine();
                    CorpusSearch(result, StartCount, themeId, out one, out msg,out patten);
                    returnstuExerList.AddRange(one);
                }
            }
            catch (Exception ex)
            {
                returnstuExerList = null;
                msg = ex.Message.ToString();
                returnValue = 2;
                return returnValue;
            }
            finally
            {
                 // Closes the reader on success and on a caught failure, including the early
                 // return inside the catch.
                 sr.Close();
            }
            msg = "OK!";
            returnValue = 1;
            return returnValue;
        }

        //以下是原来的语料检索-处理StuExerSent类型的数据库
        public int CorpusSearch(string keyWord, int StartCount, int themeId, out List<StuExerSent> returnstuExerList, out string msg, out string Patten)
        {
            int returnValue = 0;
            Patten = "";
            try
            {
                RegConvertUtility CU = new RegConvertUtility();
                keyWord = CU.ReplaceSpecSign(keyWord);
                //使得检索结果缩小到了1000条，提高检索速度
                var SentIdQuery = (from stuExer in WriteContext.StuExerSent select stuExer.StuExerSentId).Skip((StartCount - 1) * 1000).Take(1000);
                IQueryable<StuExerSent> searchQuery =
                    from mySentLib in WriteContext.StuExerSent
                    where WriteContext.reg(mySentLib.SentContent, @keyWord, false) == true && SentIdQuery.ToList().Contains(mySentLib.StuExerSentId)    
                    select mySentLib;
                // A failure at this point is caught and reported as code 2 with a null list, as in
                // the other searches.
                returnstuExerList = searchQuery.ToList();
                returnValue = 1;
                msg = "查找成功";
            }
            catch (Exception ex)
            {
                msg = ex.Message.ToString();
                returnValue = 2;
                returnstuExerList = null;
            }
            return returnValue;
        }

        /// <summary>
        /// On success Pattern holds the regex from makeLimitRegex, and on failure it is empty. Only
        /// rows in the current 1000-ID page of StuExerSent are tested.
        /// </summary>
        public int CorpusLimitSearch(string keyWord, string leftWord, string rightWord, int leftDistance, int rightDistance, int StartCount, int themeId, out List<StuExerSent> returnstuExerList, out string msg, out string Pattern)
        {
            int returnValue = 0;
            try
            {
                string searchPattern = "";
                RegConvertUtility CU = new RegConvertUtility();
                searchPattern = CU.makeLimitRegex(keyWord, leftWord, rightWord, leftDistance, rightDistance);
                Pattern = searchPattern;
                //使得检索结果缩小到了1000条，提高检索速度
                var SentIdQuery = (from stuExer in WriteContext.StuExerSent select stuExer.StuExerSentId).Skip((StartCount - 1) * 1000).Take(1000);
                IQueryable<StuExerSent> searchQuery =
                    from mySentLib in WriteContext.StuExerSent
                    where WriteContext.reg(mySentLib.SentContent, searchPattern, false) == true && SentIdQuery.ToList().Contains(mySentLib.StuExerSentId)
                    select mySentLib;  
                // The rows reg accepts are returned as a list; when none match, the list is empty,
                // not null.
                returnstuExerList = searchQuery.ToList<StuExerSent>();
                returnValue = 1;
                msg = "查找成功";
            }
            catch (Exception ex)
            {
                Pattern = "";
                msg = ex.Message.ToString();
                returnValue = 2;
                returnstuExerList = null;
            }
            return returnValue;
        }

        /// <summary>
        /// Uses the same two-stage filter as the SentLib advance search: a database regex from
        /// keyWord and includeWord, then in-memory include and exclude tests on the keyword-context
        /// substrings of SentContent.
        /// </summary>
        public int CorpusAdvanceSearch(string keyWord, string includeWord, string excludeWord, int leftDistance, int rightDistance, int StartCount, int themeId, out List<StuExerSent> returnstuExerList, out string msg, out string Pattern)
        {
            int returnValue = 0;
            Pattern = "";
            try
            {
                string searchPattern = "";
                RegConvertUtility CU = new RegConvertUtility();
                returnstuExerList = new List<StuExerSent>();
                searchPattern = CU.makeAdvanceRegex(keyWord, includeWord, leftDistance, rightDistance);
                //使得检索结果缩小到了1000条，提高检索速度
                var SentIdQuery = (from stuExer in WriteContext.StuExerSent select stuExer.StuExerSentId).Skip((StartCount - 1) * 1000).Take(1000);
                IQueryable<StuExerSent> searchQuery =
                    from mySentLib in WriteContext.StuExerSent
                    where WriteContext.reg(mySentLib.SentContent, searchPattern, false) == true && SentIdQuery.ToList().Contains(mySentLib.StuExerSentId)
                    select mySentLib;
                string advancedPattern = "";
                // The pattern that extracts the keyword with its surrounding context; its matches,
                // not the whole sentence, go through the include and exclude tests.
                advancedPattern = CU.makeAdvancSubstrRegex(keyWord, leftDistance, rightDistance);
                MatchCollection matchResult = null;
                Regex keywordRegex = new Regex(advancedPattern);
                foreach (StuExerSent stuExerSent in searchQuery)
                {
                    matchResult = keywordRegex.Matches(stuExerSent.SentContent);
                    foreach (Match match in matchResult)
                    {
                        // Blank matches carry no context to test, so they are skipped.
                        if (match.Value == null||match.Value.Trim().Equals(""))
                        {
                            continue;
                        }
                        Regex inRegex = new Regex(includeWord);
                        Regex exRegex = new Regex(excludeWord);  
                        bool iswhat=inRegex.IsMatch(match.Value.Trim());
                        bool isexwhat=exRegex.IsMatch(match.Value.Trim());
                        // Only the first match that contains the include pattern and lacks the
                        // exclude pattern counts; the break keeps a sentence from being added
                        // twice.
                        if (iswhat==true && isexwhat==false)
                        {
                            returnstuExerList.Add(stuExerSent);
                            break;
                        }
                    }
                }
                returnValue = 1;
                msg = "查找成功";
            }
            catch (Exception ex)
            {
                msg = ex.Message.ToString();
                returnValue = 2;
                returnstuExerList = null;
            }
            return returnValue;
        }
        /// <summary>
        /// 语料文件精确检索，有不同语料
        /// 将所有的词条存储到一个文本文件里
        /// 按行读入每个语料，
        /// 调用通用调用总函数进行专题检索
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="StartCount"></param>
        /// <param name="returnstuExerList"></param>
        /// <param name="msg"></param>
        /// <returns></returns>
        public int CorpusFileSearch(string fileName, int StartCount, int themeId, out List<StuExerSent> returnstuExerList, out string msg)
        {
            int returnValue = 0;
            //设置语料放在根目录里
            string path = System.AppDomain.CurrentDomain.BaseDirectory.Substring(0, System.AppDomain.CurrentDomain.BaseDirectory.Length - 1);
            // Opened outside the try block, so a path rejected by ResolveCorpusPath or a missing
            // file throws to the caller rather than returning code 2.
            StreamReader sr = new StreamReader(ResolveCorpusPath(path, fileName));   
            List<StuExerSent> one = new List<StuExerSent>();
            returnstuExerList = new List<StuExerSent>();
            string patten = "";
            try
            {
                // Each line of the file is one keyword, searched with the StuExerSent
                // CorpusSearch; the results are appended in file order.
                while (!sr.EndOfStream)
                {
                    string result = sr.ReadLine();
                    CorpusSearch(result, StartCount, themeId, out one, out msg,out patten);
                    returnstuExerList.AddRange(one);
                }
            }
            catch (Exception ex)
            {
                returnstuExerList = null;
                msg = ex.Message.ToString();
                returnValue = 2;
                return returnValue;
            }
            finally
            {
                // Runs after both the normal loop exit and the early return in the catch, so the
                // file is always released once it has been opened.
                sr.Close();
            }
            msg = "OK!";
            returnValue = 1;
            return returnValue;
        }
        /// <summary>
        /// StuExerSent form of the keyword-list search. An inner failure leaves a null batch,
        /// AddRange throws, and the catch returns 2 with a null list.
        /// </summary>
        public int CorpusFileSearch(List<string> keyWordList, int StartCount, int themeId, out List<StuExerSent> returnstuExerList, out string msg)
        {
            int returnValue = 0;
            List<StuExerSent> one = new List<StuExerSent>();
            returnstuExerList = new List<StuExerSent>();
            string patten = "";
            try
            {
                foreach (string keyWord in keyWordList)
                {
                    // The inner success message is discarded; only the overall "OK!" or the caught
                    // exception's message reaches the caller.
                    CorpusSearch(keyWord, StartCount, themeId, out one, out msg,out patten);
                    returnstuExerList.AddRange(one);
                }
            }
            catch (Exception ex)
            {
                returnstuExerList = null;
                msg = ex.Message.ToString();
                returnValue = 2;
                return returnValue;
            }
            msg = "OK!";
            returnValue = 1;
            return returnValue;
        }
    }
}
