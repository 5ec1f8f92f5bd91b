/*
 * Searches two sentence tables, SentLib and StuExerSent, by regular expression, with one set of
 * overloads per table. All methods share one data context obtained at construction. A keyword
 * search strips an optional "==" wrapper, turns the input into a pattern through
 * RegConvertUtility, and wraps it in word boundaries. It then asks the database, through reg, for
 * matching rows inside one 1000-ID page chosen by StartCount. The limit and advanced searches
 * build combined patterns from extra words and distances, and the advanced search re-checks each
 * candidate in memory against include and exclude patterns. The file and list searches run the
 * plain keyword search once per keyword and concatenate the results.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using WriteSysLinq.DB;
using System.IO;
using System.Data.Linq;
using System.Linq.Expressions;
using WriteSysEntity.LinqDB;
namespace WriteSysDao.WriteSearch
{
    /// <summary>
    /// Every public method returns 1 on success and 2 when it catches an exception; on failure msg
    /// holds the exception message and the result list is null.
    /// </summary>
    public class CorpusRuleSearchDao : WriteSysDao.WriteSearch.ICorpusSearch
    {
               /// <summary>
               /// One data context is taken in the constructor and used by every query in the
               /// instance, so all searches run against the same context.
               /// </summary>
               private WriteSysLinq.DB.WriteEntityDataContext WriteContext;
        public CorpusRuleSearchDao()
        {
            try
            {
                // The catch below only rethrows, so a failure in GetDBContext reaches the caller
                // of the constructor with its original stack trace.
                WriteContext = LinqDBContextManage.GetDBContext();
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Matches SentLib.SrcSent against one keyword within a page of IDs from the given theme,
        /// and returns the pattern before word boundaries are added through Patten.
        /// </summary>
        public int CorpusSearch(string keyWord, int StartCount, int themeId, out List<SentLib> returnstuExerList, out string msg, out string Patten)
        {
            int result = 0;
            bool isStrict = false;
            RegConvertUtility myRegConvert;
            IQueryable<SentLib> SentLibQuery;
            Patten = "";
            try
            {
                // A keyword wrapped as "==run==" (length 7) becomes Substring(2, 3), which is
                // "run". A bare "==" or "===" passes both tests but gives a negative length, and
                // the resulting exception is caught below, so the method returns 2.
                if (keyWord.StartsWith("==") && keyWord.EndsWith("=="))
                {
                    isStrict = true;
                    keyWord = keyWord.Substring(2, keyWord.Length - 4);
                }

                myRegConvert = new RegConvertUtility();

                // A null keyWord has already thrown at StartsWith above, so the method returns 2
                // before reaching this point.
                keyWord = myRegConvert.GetRegExpStr(keyWord);

                Patten = keyWord;

                // The parentheses group any alternation before the boundaries are applied. For
                // example, "cat|dog" becomes "\b(cat|dog)\b", so each alternative must stand as a
                // whole word.
                keyWord = "\\b("+  keyWord + ")\\b";
                // The page is computed from StartCount. StartCount 3 gives Skip(2000).Take(1000),
                // which selects the IDs at positions 2000 to 2999 of the theme's rows. StartCount
                // 1 selects the first 1000.
                var SentIdQuery = WriteContext.SentLib.Where(stuExer => stuExer.ThemeId == themeId).Select(stuExer => stuExer.SentLibID).Skip((StartCount - 1) * 1000).Take(1000);
                // The ID page is materialised with ToList and used as a Contains list. The regex
                // test through reg and the page check must both hold for a row to be returned.
                SentLibQuery = from mySentLib in WriteContext.SentLib where WriteContext.reg(mySentLib.SrcSent, keyWord, false) == true && SentIdQuery.ToList().Contains(mySentLib.SentLibID) select mySentLib;
                // The query runs only here. Any database or pattern error raised while it executes
                // is caught below and turned into result 2.
                returnstuExerList = SentLibQuery.ToList();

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

        /// <summary>
        /// Finds SentLib rows where the keyword appears together with leftWord and rightWord. The
        /// distances are passed to makeLimitRegex, and Pattern receives the combined pattern before
        /// word boundaries are added.
        /// </summary>
        public int CorpusLimitSearch(string keyWord, string leftWord, string rightWord, int leftDistance, int rightDistance, int StartCount, int themeId, out List<SentLib> returnstuExerList, out string msg, out string Pattern)
        {
            int result = 0;
            bool isStrict = false;
            Pattern = "";
            RegConvertUtility myRegConvert = new RegConvertUtility();
            // Strict stripping happens only when all three words carry the "==" wrapper. If just
            // one or two are wrapped, none is stripped and the "==" characters go into
            // GetRegExpStr unchanged.
            if (keyWord.StartsWith("==") && keyWord.EndsWith("==") && leftWord.StartsWith("==") && leftWord.EndsWith("==") && rightWord.StartsWith("==") && rightWord.EndsWith("=="))
            {
                isStrict = true;
                keyWord = keyWord.Substring(2, keyWord.Length - 4);
                leftWord = leftWord.Substring(2, leftWord.Length - 4);
                rightWord = rightWord.Substring(2, rightWord.Length - 4);
            }

            // These conversions, and the stripping above, run outside the try, so an exception
            // here reaches the caller instead of producing result 2.
            keyWord = myRegConvert.GetRegExpStr(keyWord);
            leftWord = myRegConvert.GetRegExpStr(leftWord);
            rightWord = myRegConvert.GetRegExpStr(rightWord);
            try
            {
                String searchPattern = "";
                RegConvertUtility myRegexConvertUtility = new RegConvertUtility();
                searchPattern = myRegexConvertUtility.makeLimitRegex(keyWord, leftWord, rightWord, leftDistance, rightDistance);
                // Pattern is captured before the "\b(...)\b" wrapper, so callers see only the
                // combined pattern itself.
                Pattern = searchPattern;
                searchPattern = "\\b(" + searchPattern + ")\\b";
                var SentIdQuery = WriteContext.SentLib.Where(stuExer => stuExer.ThemeId == themeId).Select(stuExer => stuExer.SentLibID).Skip((StartCount - 1) * 1000).Take(1000);

                IQueryable<SentLib> SentLibQuery = from mySentLib in WriteContext.SentLib where WriteContext.reg(mySentLib.SrcSent, searchPattern, false) == true && SentIdQuery.ToList().Contains(mySentLib.SentLibID) select mySentLib;
                returnstuExerList = SentLibQuery.ToList();

                result = 1;
                msg = "查找成功";
                return result;
            }
            catch (Exception ex)
            {
                // Pattern is reset so that a failed call never returns a half-built pattern
                // alongside result 2.
                Pattern = "";
                msg = ex.Message.ToString();
                result = 2;
                returnstuExerList = null;
                return result;
            }
        }

        /// <summary>
        /// Runs in two stages. The database first narrows rows with the pattern from
        /// makeAdvanceRegex, then each row is re-scanned in memory and kept only if some matched
        /// span contains includeWord and not excludeWord. Pattern is never assigned on success and
        /// stays empty.
        /// </summary>
        public int CorpusAdvanceSearch(string keyWord, string includeWord, string excludeWord, int leftDistance, int rightDistance, int StartCount, int themeId, out List<SentLib> returnstuExerList, out string msg, out string Pattern)
        {
            int result = 0;
            Pattern = "";
            bool isStrict = false;
            RegConvertUtility myRegConvert = new RegConvertUtility();
            if (keyWord.StartsWith("==") && keyWord.EndsWith("==") && includeWord.StartsWith("==") && includeWord.EndsWith("==") && excludeWord.StartsWith("==") && excludeWord.EndsWith("=="))
            {
                isStrict = true;
                keyWord = keyWord.Substring(2, keyWord.Length - 4);
                includeWord = includeWord.Substring(2, includeWord.Length - 4);
                excludeWord = excludeWord.Substring(2, excludeWord.Length - 4);

            }

            keyWord = myRegConvert.GetRegExpStr(keyWord);
            includeWord = myRegConvert.GetRegExpStr(includeWord);
            excludeWord = myRegConvert.GetRegExpStr(excludeWord);
            try
            {
                String searchPattern = "";
                // The list is created before any work so that rows can be appended during the
                // in-memory pass. On an exception it is replaced by null.
                returnstuExerList = new List<SentLib>();
                RegConvertUtility myRegexConvertUtility = new RegConvertUtility();
                searchPattern = myRegexConvertUtility.makeAdvanceRegex(keyWord, includeWord, leftDistance, rightDistance);
                searchPattern = "\\b(" + searchPattern + ")\\b";
                var SentIdQuery = WriteContext.SentLib.Where(stuExer => stuExer.ThemeId == themeId).Select(stuExer => stuExer.SentLibID).Skip((StartCount - 1) * 1000).Take(1000);

                // Defining this query does not execute it. The database call happens when the
                // foreach below starts enumerating.
                IQueryable<SentLib> SentLibQuery = from mySentLib in WriteContext.SentLib where WriteContext.reg(mySentLib.SrcSent, searchPattern, false) == true && SentIdQuery.ToList().Contains(mySentLib.SentLibID) select mySentLib;
                string findRegexStr;
                findRegexStr = "";
                // This second pattern finds the spans inside each sentence that are checked
                // against the include and exclude words. It is built from the keyword and
                // distances only.
                findRegexStr = myRegexConvertUtility.makeAdvancSubstrRegex(keyWord, leftDistance, rightDistance);
                findRegexStr = "\\b(" + findRegexStr + ")\\b";
                MatchCollection isMatches = null;
                Regex isRegex = new Regex(findRegexStr);
                foreach (SentLib mySentLib in SentLibQuery)
                {
                    isMatches = isRegex.Matches(mySentLib.SrcSent);
                    foreach (Match item in isMatches)
                    {
                        // Matches that are empty or only whitespace are skipped, because they
                        // carry no text for the include and exclude tests.
                        if (item.Value == null || item.Value.Trim().Equals(""))
                        {

                        }
                        else
                        {
                            // includeWord and excludeWord are the converted patterns and are used
                            // without word boundaries. If the converted exclude pattern were
                            // empty, it would match every span, so no row would be added.
                            Regex isInclueRegex = new Regex(includeWord);
                            Regex isExcludeRege = new Regex(excludeWord);
                            bool isIn = isInclueRegex.IsMatch((item.Value).Trim());
                            bool isEx = isExcludeRege.IsMatch((item.Value).Trim());
                            // Both tests use the trimmed span. A span qualifies only when it
                            // matches includeWord and does not match excludeWord.
                            if (isIn == true && isEx == false)
                            {
                                returnstuExerList.Add(mySentLib);
                                // The break stops at the first qualifying span, so each sentence
                                // is added at most once even when several spans qualify.
                                break;
                            }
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

        /// <summary>
        /// Resolves fileName against the application base directory and throws
        /// UnauthorizedAccessException when the result lies outside that directory.
        /// </summary>
        private static string GetKeyWordFilePath(string fileName)
        {
            string baseDirectory = AppDomain.CurrentDomain.BaseDirectory;
            // The trailing separator of the base directory is dropped, so fileName is expected to
            // begin with one. For example, "C:\app\" with "\words.txt" gives "C:\app\words.txt".
            string filePath = baseDirectory.Substring(0, (baseDirectory.Length) - 1);
            string fullPath = Path.GetFullPath(filePath + fileName);
            string rootPath = Path.GetFullPath(baseDirectory);
            if (!rootPath.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                rootPath += Path.DirectorySeparatorChar;
            }
            // Path.GetFullPath has already collapsed any ".." segments. A name such as "\..\x.txt"
            // resolves above the root, fails this prefix test, and throws.
            if (!fullPath.StartsWith(rootPath, StringComparison.OrdinalIgnoreCase))
            {
                throw new UnauthorizedAccessException("Invalid file name: " + fileName);
            }
            return fullPath;
        }

        /// <summary>
        /// Treats each line of the file as a separate keyword for the SentLib keyword search and
        /// concatenates all hits. A sentence that matches several lines appears once per line.
        /// </summary>
        public int CorpusFileSearch(string fileName, int StartCount, int themeId, out List<SentLib> returnstuExerList, out string msg)
        {
            int result = 0;
            // The reader is opened before the try, so a rejected path or a missing file throws to
            // the caller instead of returning 2.
            StreamReader myStreamReader = new StreamReader(GetKeyWordFilePath(fileName));
            string msgs = "";
            List<SentLib> mytemp = new List<SentLib>();
            returnstuExerList = new List<SentLib>();
            try
            {
                while (!myStreamReader.EndOfStream)
                {
                    string keyWord = myStreamReader.ReadLine();
                    // If the inner search fails, it returns a null list. AddRange then throws
                    // ArgumentNullException, which the catch turns into result 2 with that
                    // exception's message.
                    CorpusSearch(keyWord, StartCount, themeId, out mytemp, out  msg, out msgs);
                    returnstuExerList.AddRange(mytemp);
                }
            }
            catch (Exception ex)
            {
                msgs = "";
                returnstuExerList = null;
                msg = ex.Message.ToString();
                result = 2;
                return result;
            }
            finally
            {
                // The finally block closes the reader on both the success path and the failure
                // path.
                myStreamReader.Close();
            }
            msg = "OK!";
            result = 1;
            return result;
        }
        /// <summary>
        /// Does the same as the file overload, but takes keywords from a list. A null list throws
        /// inside the try and returns 2, and an empty list returns 1 with no rows.
        /// </summary>
        public int CorpusFileSearch(List<string> keyWordList, int StartCount, int themeId, out List<SentLib> returnstuExerList, out string msg)
        {
            int result = 0;
            List<SentLib> mytemp = new List<SentLib>();
            returnstuExerList = new List<SentLib>();
            string Patten = "";
            try
            {
                foreach (string keyWord in keyWordList)
                {
                    // The msg set by each inner call is overwritten by "OK!" once the loop
                    // completes.
                    CorpusSearch(keyWord, StartCount, themeId, out mytemp, out  msg, out Patten);
                    returnstuExerList.AddRange(mytemp);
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

        /// <summary>
        /// Matches StuExerSent.SentContent against one keyword. The page is taken from all
        /// StuExerSent IDs, because themeId does not take part in the filter in this overload.
        /// </summary>
        public int CorpusSearch(string keyWord, int StartCount, int themeId, out List<StuExerSent> returnstuExerList, out string msg, out string Patten)
        {
            int result = 0;
            bool isStrict = false;
            RegConvertUtility myRegConvert;
            IQueryable<StuExerSent> SentLibQuery;
            Patten = "";
            try
            {
                if (keyWord.StartsWith("==") && keyWord.EndsWith("=="))
                {
                    isStrict = true;
                    keyWord = keyWord.Substring(2, keyWord.Length - 4);
                }

                myRegConvert = new RegConvertUtility();

                keyWord = myRegConvert.GetRegExpStr(keyWord);

                Patten = keyWord;

                keyWord = "\\b(" + keyWord + ")\\b";
                // Paging works as in the SentLib version: StartCount n skips (n - 1) * 1000 IDs
                // and takes the next 1000, across the whole table.
                var SentIdQuery = WriteContext.StuExerSent.Select(stuExer => stuExer.StuExerSentId).Skip((StartCount - 1) * 1000).Take(1000);
                SentLibQuery = from mySentLib in WriteContext.StuExerSent where WriteContext.reg(mySentLib.SentContent, keyWord, false) == true && SentIdQuery.ToList().Contains(mySentLib.StuExerSentId) select mySentLib;
                returnstuExerList = SentLibQuery.ToList();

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

        /// <summary>
        /// Does the same as the SentLib limit search, applied to StuExerSent.SentContent. The same
        /// all-or-none "==" stripping runs outside the try.
        /// </summary>
        public int CorpusLimitSearch(string keyWord, string leftWord, string rightWord, int leftDistance, int rightDistance, int StartCount, int themeId, out List<StuExerSent> returnstuExerList, out string msg, out string Pattern)
        {
            int result = 0;
            bool isStrict = false;
            Pattern = "";
            RegConvertUtility myRegConvert = new RegConvertUtility();
            if (keyWord.StartsWith("==") && keyWord.EndsWith("==") && leftWord.StartsWith("==") && leftWord.EndsWith("==") && rightWord.StartsWith("==") && rightWord.EndsWith("=="))
            {
                isStrict = true;
                keyWord = keyWord.Substring(2, keyWord.Length - 4);
                leftWord = leftWord.Substring(2, leftWord.Length - 4);
                rightWord = rightWord.Substring(2, rightWord.Length - 4);
            }

            keyWord = myRegConvert.GetRegExpStr(keyWord);
            leftWord = myRegConvert.GetRegExpStr(leftWord);
            rightWord = myRegConvert.GetRegExpStr(rightWord);
            try
            {
                String searchPattern = "";
                RegConvertUtility myRegexConvertUtility = new RegConvertUtility();
                searchPattern = myRegexConvertUtility.makeLimitRegex(keyWord, leftWord, rightWord, leftDistance, rightDistance);
                Pattern = searchPattern;
                searchPattern = "\\b(" + searchPattern + ")\\b";
                // The page of IDs covers the whole StuExerSent table, with no theme filter.
                var SentIdQuery = WriteContext.StuExerSent.Select(stuExer => stuExer.StuExerSentId).Skip((StartCount - 1) * 1000).Take(1000);

                IQueryable<StuExerSent> SentLibQuery = from mySentLib in WriteContext.StuExerSent where WriteContext.reg(mySentLib.SentContent, searchPattern, false) == true && SentIdQuery.ToList().Contains(mySentLib.StuExerSentId) select mySentLib;
                returnstuExerList = SentLibQuery.ToList();

                result = 1;
                msg = "查找成功";
                return result;
            }
            catch (Exception ex)
            {
                Pattern = "";
                msg = ex.Message.ToString();
                result = 2;
                returnstuExerList = null;
                return result;
            }
        }

        /// <summary>
        /// Uses the same two-stage filter as the SentLib advanced search, applied to SentContent.
        /// Pattern again stays empty on success.
        /// </summary>
        public int CorpusAdvanceSearch(string keyWord, string includeWord, string excludeWord, int leftDistance, int rightDistance, int StartCount, int themeId, out List<StuExerSent> returnstuExerList, out string msg, out string Pattern)
        {
            int result = 0;
            Pattern = "";
            bool isStrict = false;
            RegConvertUtility myRegConvert = new RegConvertUtility();
            if (keyWord.StartsWith("==") && keyWord.EndsWith("==") && includeWord.StartsWith("==") && includeWord.EndsWith("==") && excludeWord.StartsWith("==") && excludeWord.EndsWith("=="))
            {
                isStrict = true;
                keyWord = keyWord.Substring(2, keyWord.Length - 4);
                includeWord = includeWord.Substring(2, includeWord.Length - 4);
                excludeWord = excludeWord.Substring(2, excludeWord.Length - 4);

            }

            keyWord = myRegConvert.GetRegExpStr(keyWord);
            includeWord = myRegConvert.GetRegExpStr(includeWord);
            excludeWord = myRegConvert.GetRegExpStr(excludeWord);
            try
            {
                String searchPattern = "";
                returnstuExerList = new List<StuExerSent>();
                RegConvertUtility myRegexConvertUtility = new RegConvertUtility();
                searchPattern = myRegexConvertUtility.makeAdvanceRegex(keyWord, includeWord, leftDistance, rightDistance);
                searchPattern = "\\b(" + searchPattern + ")\\b";
                var SentIdQuery = WriteContext.StuExerSent.Select(stuExer => stuExer.StuExerSentId).Skip((StartCount - 1) * 1000).Take(1000);

                // This query is executed lazily by the foreach below, so database errors appear
                // there and are caught as result 2.
                IQueryable<StuExerSent> SentLibQuery = from mySentLib in WriteContext.StuExerSent where WriteContext.reg(mySentLib.SentContent, searchPattern, false) == true && SentIdQuery.ToList().Contains(mySentLib.StuExerSentId) select mySentLib;
                string findRegexStr;
                findRegexStr = "";
                findRegexStr = myRegexConvertUtility.makeAdvancSubstrRegex(keyWord, leftDistance, rightDistance);
                findRegexStr = "\\b(" + findRegexStr + ")\\b";
                MatchCollection isMatches = null;
                Regex isRegex = new Regex(findRegexStr);
                foreach (StuExerSent mySentLib in SentLibQuery)
                {
                    isMatches = isRegex.Matches(mySentLib.SentContent);
                    foreach (Match item in isMatches)
                    {
                        if (item.Value == null || item.Value.Trim().Equals(""))
                        {

                        }
                        else
                        {
                            Regex isInclueRegex = new Regex(includeWord);
                            Regex isExcludeRege = new Regex(excludeWord);
                            bool isIn = isInclueRegex.IsMatch((item.Value).Trim());
                            bool isEx = isExcludeRege.IsMatch((item.Value).Trim());
                            if (isIn == true && isEx == false)
                            {
                                // The row is added once and scanning of its remaining spans stops.
                                returnstuExerList.Add(mySentLib);
                                break;
                            }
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

        /// <summary>
        /// Reads the file line by line and runs the StuExerSent keyword search for each line. The
        /// path rules and failure behaviour match the SentLib file overload.
        /// </summary>
        public int CorpusFileSearch(string fileName, int StartCount, int themeId, out List<StuExerSent> returnstuExerList, out string msg)
        {
            int result = 0;
            // As in the SentLib overload, an exception while opening the file escapes the method
            // rather than producing result 2.
            StreamReader myStreamReader = new StreamReader(GetKeyWordFilePath(fileName));
            string msgs = "";
            List<StuExerSent> mytemp = new List<StuExerSent>();
            returnstuExerList = new List<StuExerSent>();
            try
            {
                while (!myStreamReader.EndOfStream)
                {
                    string keyWord = myStreamReader.ReadLine();
                    CorpusSearch(keyWord, StartCount, themeId, out mytemp, out  msg, out msgs);
                    returnstuExerList.AddRange(mytemp);
                }
            }
            catch (Exception ex)
            {
                msgs = "";
                returnstuExerList = null;
                msg = ex.Message.ToString();
                result = 2;
                return result;
            }
            finally
            {
                myStreamReader.Close();
            }
            msg = "OK!";
            result = 1;
            return result;
        }
        /// <summary>
        /// Runs the StuExerSent keyword search for every keyword in the list and appends each
        /// result in list order.
        /// </summary>
        public int CorpusFileSearch(List<string> keyWordList, int StartCount, int themeId, out List<StuExerSent> returnstuExerList, out string msg)
        {
            int result = 0;
            List<StuExerSent> mytemp = new List<StuExerSent>();
            returnstuExerList = new List<StuExerSent>();
            string Patten = "";
            try
            {
                foreach (string keyWord in keyWordList)
                {
                    // A failed inner search leaves mytemp null, so the following AddRange throws
                    // and the method returns 2.
                    CorpusSearch(keyWord, StartCount, themeId, out mytemp, out  msg, out Patten);
                    returnstuExerList.AddRange(mytemp);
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
    }
}
