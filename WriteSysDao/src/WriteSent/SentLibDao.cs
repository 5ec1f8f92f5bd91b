/*
 * Stores, deletes and looks up sentence records in the SentLib table through one Entity Framework
 * context, and keeps a word index in SentLibIndex that a fuzzy sentence matcher reads. Adding or
 * updating a sentence splits its text with a regular expression into letter runs, digit runs and
 * single punctuation marks, and writes one index row per token with its position and the
 * sentence's token count. Matching splits the query the same way, asks the index for sentences of
 * similar length that share enough tokens, then scores each candidate with a token-level edit
 * distance whose traceback counts shared tokens and marks the rest. Most query methods return
 * deferred IQueryable results, so their database work runs when the caller enumerates them,
 * outside their own try blocks.
 */
using System;
using System.Linq;
using System.Text;
using System.Collections.Generic;
using System.Data;
using System.Data.Objects;
using System.Text.RegularExpressions;
using WriteSysEntity.DB;
using WriteSysUtil;

namespace WriteSysDao.WriteSent
{
    /// <summary>
    /// Each instance works against the context held in DBContext, and every write calls SaveChanges
    /// on it, which also saves any other changes pending on that same context.
    /// </summary>
    public class SentLibDao
    {
        /// <summary>
        /// Passed to WriteSysLog.PrintLog as the source class name of each logged failure.
        /// </summary>
        private const string className = "SentLibDao";

        /// <summary>
        /// Every query and write goes through this context. It is null if the parameterless
        /// constructor failed to obtain one, and then every method that touches it fails on first
        /// use.
        /// </summary>
        WriteSysEntities DBContext;

        public SentLibDao()
        {
            // Any exception from the context manager is swallowed, which leaves DBContext null.
            try
            {
                this.DBContext = WriteSysEntity.DBManager.DBContextManager.GetDBContext();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Uses a context supplied by the caller, so SaveChanges here also saves whatever else is
        /// pending on that context.
        /// </summary>
        public SentLibDao(WriteSysEntities mDBContext)
        {
            this.DBContext = mDBContext;
        }

        /// <summary>
        /// insert a new sent into DBContext.
        /// </summary>
        /// <param name="m_SentLib">new SentLib.</param>
        public int InsertSentLib(SentLib m_SentLib)
        {
            try
            {
                // The entity is added and saved at once. The return value is the SentLibID the
                // entity holds after SaveChanges. No SentLibIndex rows are written, so the
                // word-index matchers cannot find this sentence. Any failure is logged and returns
                // -1.
                DBContext.AddToSentLib(m_SentLib);
                int tmpCount = this.DBContext.SaveChanges();
                return m_SentLib.SentLibID;
            }
            catch(Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "InsertSentLib", className);
                return -1;
            }
        }

        ///修改一个句子
        public bool UpdateSentLib(SentLib m_SentLib)
        {
            try
            {
                // Old index rows are removed first. They are only marked for deletion here and
                // reach the database in the same SaveChanges as the field updates below.
                var v = DBContext.SentLibIndex.Where(sidx => sidx.SentLibId == m_SentLib.SentLibID);
                foreach (SentLibIndex a in v.ToList())
                {
                    this.DBContext.DeleteObject(a); 
                }
                // First throws when no row has this id; the catch logs that exception and rethrows
                // it.
                SentLib r = DBContext.SentLib.First(p => p.SentLibID == m_SentLib.SentLibID);
                r.CategoryID = m_SentLib.CategoryID;
                r.ArticleTypeID = m_SentLib.ArticleTypeID;
                r.SrcSent = m_SentLib.SrcSent;
                r.ThemeId = m_SentLib.ThemeId;
                r.Meaning = m_SentLib.Meaning;
                r.Desc = m_SentLib.Desc;
                r.RecTime = m_SentLib.RecTime;
                r.Frequency = m_SentLib.Frequency;
                r.SentLen = m_SentLib.SentLen;
                // This save commits the deletions and field changes before the new index is built.
                // If insertSentIndex later fails, the method returns false with the sentence
                // updated and its old index rows already gone.
                int i = this.DBContext.SaveChanges();
                String pRetMsg = "";
                int pRetValue = 0;
                // A token is a run of letters (ASCII letters, fullwidth letters, a further
                // fullwidth range and underscore), a run of digits, or one punctuation mark.
                // Characters outside all three classes, such as spaces and CJK ideographs, yield
                // no token. Every tokenizing method here repeats this pattern, and index rows only
                // match queries when both sides use the same pattern.
                String Pattern = "([a-zA-Z\\uFF21-\\uFF3A\\uFF41-\\uFF5A\\uFF66-\\uFFDC_]+)" +
                                     "|([0-9\\uFF10-\\uFF19-\\.]+)" +
                                     "|([\\.。,，;；'‘’?？!！`~@#$%^&*()（）{}_+|<>《》【】·\\[\\]])" +
                                     "";
                List<SentIndexWord> sentIndexWordlist = SplitterSentWord(m_SentLib.SrcSent, Pattern);
                List<SentLibIndex> sentLibIndexlist = new List<SentLibIndex>();

                // Each token becomes one row. OrderNumber is its zero-based position, and
                // SentLength is the token count of the whole sentence, which is the value the
                // matchers filter on.
                for (int i1 = 0; i1 < sentIndexWordlist.Count; i1++)
                {
                    SentLibIndex wordItem = new SentLibIndex();
                    wordItem.SentLibId = m_SentLib.SentLibID;
                    wordItem.WordName = sentIndexWordlist[i1].word.Trim();
                    wordItem.SentLength = sentIndexWordlist.Count;
                    wordItem.OrderNumber = i1;
                    wordItem.NowDate = System.DateTime.Now;
                    sentLibIndexlist.Add(wordItem);
                }
                if (!insertSentIndex(sentLibIndexlist)) return false;
                return true;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "UpdateSentLib", className);
                throw ex;
            }
        }

        /// <summary>
        /// Delete a sent from DBContext.
        /// </summary>
        /// <param name="m_SentLibId">The key of sent which wait to be delete.</param>
        public bool DeleteSentLib(int m_SentLibId)
        {
            try
            {
                // First throws if the id is absent; that exception is logged and rethrown. Only
                // the SentLib row is deleted here; its SentLibIndex rows are not touched, unlike
                // in DeleteSentById.
                SentLib SentLib = DBContext.SentLib.First(p => p.SentLibID == m_SentLibId);
                this.DBContext.DeleteObject(SentLib);
                int result = this.DBContext.SaveChanges();
                // SaveChanges reports the number of affected rows, so true means at least one row
                // was written.
                if (result >= 1)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "DeleteSentLib", className);
                throw ex;
            }
        }

        /// <summary>
        /// Fetch sent by SentLibID from the DBContext.
        /// </summary>
        /// <param name="m_SentLibId">The key of sent which should be fetch.</param>
        /// <returns>Sent Object.</returns>
        public SentLib GetSentLibById(int m_SentLibId)
        {
            try
            {
                // First throws InvalidOperationException when no sentence has this id. The
                // exception is logged and rethrown rather than returned as null.
                IQueryable<SentLib> fileters = DBContext.SentLib.Where(m => m.SentLibID == m_SentLibId);
                return fileters.First();
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetSentLibById", className);
                throw ex;
            }
        }

        /// <summary>
        /// Fetch all.
        /// </summary>
        /// <returns>IQueryable<Sent> result.</returns>
        public IQueryable<SentLib> GetAllSentLib()
        {
            try
            {
                // The query is only composed here. The database is hit when the caller enumerates
                // it, so errors from that point are neither caught nor logged by this method.
                IQueryable<SentLib> results = from m in DBContext.SentLib
                                              select m;
                return results;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetAllSentLib", className);
                throw ex;
            }
        }

        public IQueryable<SentLib> GetSentLibByDict(string m_dict)
        {
            try
            {
                // Contains becomes a substring test on SrcSent in the store query, which runs when
                // the result is enumerated.
                IQueryable<SentLib> filters = from m in DBContext.SentLib
                                              where m.SrcSent.Contains(m_dict)
                                              select m;
                
                return filters;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetSentLibByDict", className);
                throw ex;
            }
        }

        public IQueryable<SentLib> GetSentLibByStartWith(string keyword)
        {
            try
            {
                // Keeps at most 10 distinct sentences whose text begins with keyword, sorted by
                // SrcSent before Take(10) is applied.
                IQueryable<SentLib> filters = (from m in DBContext.SentLib
                                               where m.SrcSent.StartsWith(keyword)
                                               select m).Distinct().OrderBy(p=>p.SrcSent).Take(10);

                return filters;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetSentLibByDict", className);
                throw ex;
            }
        }

        public IQueryable<SentLib> GetSentLibByStartWithByTheme(string keyword,List<int?> themeList)
        {
            try
            {
                // themeList.Contains becomes a membership test on ThemeId. A row must pass both
                // the prefix test and the theme test, and the first 10 by SentLibID are kept.
                IQueryable<SentLib> filters = (from m in DBContext.SentLib
                                               where m.SrcSent.StartsWith(keyword) && themeList.Contains(m.ThemeId)
                                               select m).Distinct().OrderBy(p=>p.SentLibID).Take(10);

                return filters;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetSentLibByDict", className);
                throw ex;
            }
        }

        public IQueryable<SentLib> GetSentByConditions(string srcSent, int categoryID, int articleTypeID)
        {
            try
            {
                // Exact equality on text, category and article type. This method does not log a
                // failure; it only rethrows it.
                IQueryable<SentLib> ret = from m in DBContext.SentLib
                                          where m.SrcSent == srcSent && m.CategoryID == categoryID && m.ArticleTypeID == articleTypeID 
                                          select m;
                return ret;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public IQueryable<SentLib> GetAllSentByCataOrArtic(int categoryID,int articleTypeID)
        {
            try
            {
                // Both the category and the article type must match.
                IQueryable<SentLib> ret = from m in DBContext.SentLib
                                          where m.CategoryID == categoryID && m.ArticleTypeID == articleTypeID
                                          select m;
                return ret;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public bool InsertASent(SentLib m_Sent)
        {
            try
            {
                // Works like InsertSentLib but reports success as a bool and rethrows instead of
                // returning -1. It also writes no index rows.
                DBContext.AddToSentLib(m_Sent);
                int i = this.DBContext.SaveChanges();
                if (i >= 1)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "InsertStuExerSent", className);
                throw ex;
            }
        }

        public bool DeleteSentById(int m_SentId)
        {
            try
            {
                // The index rows and the sentence are only marked for deletion and are sent
                // together by the single SaveChanges below. Any exception is logged and turned
                // into false rather than rethrown.
                var v = DBContext.SentLibIndex.Where(sidx => sidx.SentLibId == m_SentId);
                foreach (SentLibIndex a in v.ToList())
                {
                    this.DBContext.DeleteObject(a);
                }
                SentLib r = DBContext.SentLib.Where(p => p.SentLibID == m_SentId).FirstOrDefault();
                this.DBContext.DeleteObject(r);
                int i = this.DBContext.SaveChanges();
                return true;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "DeleteStuExerSent", className);
                return false;
            }
        }

        public IQueryable<StuExerSent> GetStuExerSentByStuExerId(int stuExerId)
        {
            try
            {
                // Returns the StuExerSent rows of one StuExerID, deferred like the other queries.
                IQueryable<StuExerSent> filters = from m in DBContext.StuExerSent
                                                  where m.StuExerID == stuExerId
                                                  select m;
                return filters;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetStuExerSentByStuExerId", className);
                throw ex;
            }
        }

        public List<SentIndexWord> SplitterSentWord(string aSentence, string Pattern)
        {
            // Runs the pattern over the whole sentence and records, for each match, its text,
            // start index and length, with isExist cleared. makeRed later sets isExist and uses
            // the index and length to splice in markup. For example, "Hello, world!" gives "Hello"
            // at 0, "," at 5, "world" at 7 and "!" at 12, and the space is skipped.
            Regex tmpRegex = new Regex(Pattern);
            List<SentIndexWord> SentIndex = new List<SentIndexWord>();
            MatchCollection mc = tmpRegex.Matches(aSentence, 0);
            foreach (Match m in mc)
            {
                SentIndexWord sen = new SentIndexWord();
                sen.index = m.Index;
                sen.isExist = false;
                sen.word = m.Value;
                sen.wordLength = m.Length;
                SentIndex.Add(sen);
            }
            return SentIndex;
        }

        public bool AddSentence(SentLib sent)
        {
            // Inserts the sentence through insertSentence, which rejects an existing row with the
            // same theme and text, and then indexes it. The two steps save separately, so a false
            // return from the index step leaves the sentence stored without index rows. Every
            // failure is reported only as false.
            bool flag = false;
            try
            {
                string returnMessage = "";
                int returnValue = 0;
                string Pattern = "([a-zA-Z\\uFF21-\\uFF3A\\uFF41-\\uFF5A\\uFF66-\\uFFDC_]+)" +
                                         "|([0-9\\uFF10-\\uFF19-\\.]+)" +
                                         "|([\\.。,，;；'‘’?？!！`~@#$%^&*()（）{}_+|<>《》【】·\\[\\]])" +
                                         "";
                returnValue = insertSentence(sent, out returnMessage);
                // Any nonzero code (1 for a duplicate, 2 for an error) stops here, before
                // indexing.
                if (returnValue != 0) return false;
                List<SentIndexWord> sentIndexWordlist = SplitterSentWord(sent.SrcSent, Pattern);

                List<SentLibIndex> sentLibIndexlist = new List<SentLibIndex>();

                for (int i = 0; i < sentIndexWordlist.Count; i++)
                {
                    SentLibIndex wordItem = new SentLibIndex();
                    // SentLibID is read only after insertSentence has saved the row.
                    wordItem.SentLibId = sent.SentLibID;
                    wordItem.WordName = sentIndexWordlist[i].word.Trim();
                    wordItem.SentLength = sentIndexWordlist.Count;
                    wordItem.OrderNumber = i;
                    wordItem.NowDate = System.DateTime.Now;
                    sentLibIndexlist.Add(wordItem);
                }
                flag = insertSentIndex(sentLibIndexlist);
                return flag;
            }
            catch(Exception ex)
            {
                return false;
            }
        }

        public int insertSentence(SentLib sent,out string returnMessage)
        {
            // Returns 0 after saving, 1 when a row with the same ThemeId and SrcSent already
            // exists, and 2 on any exception. returnMessage holds a status text or the exception
            // text.
            try
            {
                // Convert.ToInt32 turns a null ThemeId into 0, so a sentence without a theme is
                // checked against theme 0.
                IQueryable<SentLib> sentList = getSent(Convert.ToInt32(sent.ThemeId), sent.SrcSent);
                if (sentList.Count() > 0)
                {
                    returnMessage = "插入失败，数据库中有相同的记录，请检查！";
                    return 1;
                }
                else
                {
                    DBContext.SentLib.AddObject(sent);
                    DBContext.SaveChanges();
                    returnMessage = "添加句子成功";
                    return 0;
                }
            }
            catch(Exception ex)
            {
                returnMessage = ex.ToString().ToString();
                return 2;
            }
        }

        public IQueryable<SentLib> getSent(int ThemeId,string srcSent)
        {
            try
            {
                // Exact match on theme and text. On failure null is returned, which makes the
                // caller's Count throw and report code 2.
                IQueryable<SentLib> sentList = DBContext.SentLib.Where(selSent => selSent.ThemeId == ThemeId && selSent.SrcSent == srcSent);
                return sentList.Distinct();
            }
            catch(Exception ex)
            {
                return null;
            }
        }

        public bool insertSentIndex(List<SentLibIndex> sentIndexList)
        {
            try
            {
                // All rows are added first and then saved with one SaveChanges. Any exception
                // gives false without logging.
                foreach (SentLibIndex sentIndex in sentIndexList)
                {
                    DBContext.SentLibIndex.AddObject(sentIndex);
                }
                DBContext.SaveChanges();
                return true;
            }
            catch(Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// 匹配句检查
        /// </summary>
        public int SentCheck(string sent, int matchSum, int TopCount, out string pMsg,out List<MatchSent> memSentList)
        {
            
            // Splits the query sentence into tokens, hands them to GetMatchSentenceEx, and always
            // returns 0. memSentList is null when the sentence yields no tokens.
            int Result = 0;
            pMsg = "";
            // Stays 0, so the match tolerance is based on the token count alone.
            int SignCount = 0;//标点个数
            string Pattern = "([a-zA-Z\\uFF21-\\uFF3A\\uFF41-\\uFF5A\\uFF66-\\uFFDC_]+)" +
                                     "|([0-9\\uFF10-\\uFF19-\\.]+)" +
                                     "|([\\.。,，;；'‘’?？!！`~@#$%^&*()（）{}_+|<>《》【】·\\[\\]])" +
                                     "";
            List<SentIndexWord> sentIndexWordList = new List<SentIndexWord>();
            sentIndexWordList = SplitterSentWord(sent, Pattern);
            List<string> testWord = new List<string>();
            string[] arrayWord = new string[sentIndexWordList.Count];
            for (int i = 0; i < sentIndexWordList.Count; i++)
            {
                arrayWord[i] = sentIndexWordList[i].word;
            }
            memSentList = GetMatchSentenceEx(sent, arrayWord, matchSum, TopCount, SignCount, out pMsg);
            pMsg = "获取成功";
            return Result;
        }

        /// <summary>
        /// Returns up to TopCount candidates whose token similarity reaches matchSum percent, best
        /// first, or null when arrayWord is empty.
        /// </summary>
        public List<MatchSent> GetMatchSentenceEx(String memSentence, String[] arrayWord, int matchSum, int TopCount, int SignCount, out String pMsg)
        {
            List<MatchSent> sentList = new List<MatchSent>();
            if (arrayWord.Length >= 1)
            {
                double tmp = 0;
                int keyWordCount = 0, minRecNum, maxRecNum, minSentLen, maxSentLen;
                // matchSum is a percentage. The tolerance is the share of the token count that is
                // not required to match, rounded up. For example, 6 tokens and matchSum 50 give
                // tmp 3, minRecNum 3 and a length window of 3 to 9 tokens.
                tmp = 100 - matchSum;//10
                keyWordCount = arrayWord.Length + SignCount;
                tmp = keyWordCount * (tmp / 100);//*0.1
                minRecNum = (int)Math.Ceiling(tmp);
                maxRecNum = keyWordCount + minRecNum;

                minSentLen = keyWordCount - minRecNum;
                maxSentLen = keyWordCount + minRecNum;

                try
                {
                    // The window bounds are passed twice. The index query therefore needs at least
                    // minSentLen matching index rows per sentence (3 in the example above) and a
                    // stored length inside the window.
                    IQueryable<MatchSent> resultList = getSentceByWordListEx(arrayWord.ToList(), minSentLen, maxSentLen, minSentLen, maxSentLen);
                    // The index query yields one row per index entry of each candidate, so only
                    // the first row of each sentence is scored.
                    HashSet<int> seenIds = new HashSet<int>();
                    foreach (MatchSent m in resultList)
                    {
                        if (!seenIds.Add(m.sentId)) continue;
                        // A candidate whose trimmed text equals the trimmed query skips scoring
                        // and gets similarity 100 with no markup.
                        if (m.SrcSent.Trim().Equals(memSentence.Trim()))
                        {
                            MatchSent ss1 = new MatchSent();
                            ss1.SrcSent = m.SrcSent;
                            ss1.Frequency = m.Frequency;
                            ss1.sentId = m.sentId;
                            ss1.sentlength = m.sentlength;
                            ss1.CreateDate = m.CreateDate;
                            ss1.Similarity = 100;
                            sentList.Add(ss1);
                        }
                        else
                        {
                            String Pattern = "([a-zA-Z\\uFF21-\\uFF3A\\uFF41-\\uFF5A\\uFF66-\\uFFDC_]+)" +
                                     "|([0-9\\uFF10-\\uFF19-\\.]+)" +
                                     "|([\\.。,，;；'‘’?？!！`~@#$%^&*()（）{}_+|<>《》【】·\\[\\]])" +
                                     "";
                            List<SentIndexWord> sentIndexWordList = new List<SentIndexWord>();
                            sentIndexWordList = SplitterSentWord(m.SrcSent, Pattern);
                            String[] arrayWord1 = new string[sentIndexWordList.Count];
                            for (int i = 0; i < sentIndexWordList.Count; i++)
                            {
                                arrayWord1[i] = sentIndexWordList[i].word;
                            }

                            MatchSent ss1 = new MatchSent();
                            ss1.SrcSent = m.SrcSent;//memory sentence。
                            ss1.Frequency = m.Frequency;
                            ss1.sentId = m.sentId;
                            ss1.sentlength = m.sentlength;
                            ss1.CreateDate = m.CreateDate;

                            MatchRecord[,] myMatchDist = null;
                            // Token-level edit distance. The returned distance is not used; only
                            // the traceback table it fills is.
                            double pResult = EditDistanceEx(arrayWord, arrayWord1, out myMatchDist);
                            int sameNum = 0;
                            int diffNum = 0;
                            // makeRed walks the table backwards, counts tokens on matching
                            // diagonal steps, and wraps the other candidate tokens in red markup.
                            string AddSrcsend = makeRed(arrayWord.Length, arrayWord1.Length, m.SrcSent, myMatchDist, sentIndexWordList, out sameNum, out diffNum);
                            double percentage = 0;

                            percentage = (double)sameNum / (double)Math.Max(arrayWord.Length, arrayWord1.Length);
                            if ((percentage * 100) >= matchSum)
                            {
                                ss1.SrcSent = AddSrcsend;
                                ss1.Similarity = Convert.ToInt32(percentage * 100);
                                sentList.Add(ss1);
                            }
                        }
                    }
                }
                catch(Exception ex)
                {
                    // A failure in the query or the loop ends scoring, but whatever was collected
                    // so far is still ranked and returned.
                    pMsg = ex.Message.ToString();
                }
                // Sorting by Similarity descending and then Take(TopCount) keeps the best TopCount
                // results.
                var v1 = from s in sentList orderby s.Similarity descending select s;
                var v = v1.Take(TopCount);
                pMsg = "获取匹配句成功";
                return v.ToList();
            }
            else
            {
                // No tokens means nothing can be matched, so null is returned instead of an empty
                // list.
                pMsg = "匹配句不能进行拆分。";
                return null;
            }
        }

        /// <summary>
        /// Finds candidate sentences in SentLibIndex. A row qualifies when its word is in wordList
        /// and its stored sentence length lies inside the window. Rows are grouped by sentence, and
        /// a sentence is kept when its group has at least minRecNum rows. maxRecNum is not read.
        /// Any exception while building or reading the id list returns null.
        /// </summary>
        public IQueryable<MatchSent> getSentceByWordListEx(List<string> wordList, int minRecNum, int maxRecNum, int minSentLen, int maxSentLen)
        {
            try
            {
                // Rows, not distinct words, are counted, so each repeated word in a candidate adds
                // to its group size.
                var ret = DBContext.SentLibIndex.Where(sentIdList => wordList.Distinct().Contains(sentIdList.WordName)
                    && sentIdList.SentLength >= minSentLen && sentIdList.SentLength <= maxSentLen).GroupBy(sentIdList => sentIdList.SentLibId).Where(sentGroup => sentGroup.Count() >= minRecNum)
                   .Select(sentGroup => new { sentId = sentGroup.Key }).Distinct();

                int g = ret.Count();
                List<int> sentList = new List<int>();
                // Enumerating pulls the ids into memory so they can serve as a Contains list in
                // the next query.
                foreach (var c in ret)
                {
                    sentList.Add(Convert.ToInt32(c.sentId));
                }
                // The join yields one MatchSent per index row of each candidate, carrying the
                // token and its position; callers keep the first row of each sentId.
                var tt = from sent in DBContext.SentLib join sentIndex in DBContext.SentLibIndex on sent.SentLibID equals sentIndex.SentLibId
                         where sentList.Contains((int)sentIndex.SentLibId)
                         orderby sentIndex.OrderNumber
                         select new MatchSent()
                         {
                             sentId = sent.SentLibID,
                             SrcSent = sent.SrcSent,
                             sentWord = sentIndex.WordName,
                             sentlength = (int)sentIndex.SentLength,
                             pos = (int)sentIndex.OrderNumber
                         };

                IQueryable<MatchSent> filters = tt.Distinct().OrderBy(p => p.pos);
                return filters;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Smallest of three values, used by the edit-distance recurrence.
        /// </summary>
        public static int min(int a, int b, int c)
        {
            int min = a;
            if (min > b) min = b;
            if (min > c) min = c;
            return min;
        }

        /// <summary>
        /// Computes the Levenshtein distance over token arrays, comparing trimmed tokens;
        /// insertions, deletions and substitutions each cost 1. For each cell, myMatchDist[i, j]
        /// records which neighbour produced d[i, j] and whether that step cost anything. These
        /// records form the path that makeRed follows back from [n, m].
        /// </summary>
        public int EditDistanceEx(string [] str1,string[] str2,out WriteSysUtil.MatchRecord[,] myMatchDist)
        {
            int n = str1.Length;
            int m = str2.Length;
            int[,] d = new int[n + 1, m + 1];
            myMatchDist = new MatchRecord[n + 1, m + 1];
            int i = 0;
            // Row and column zero hold the cost of deleting or inserting every token up to that
            // point.
            for (i = 0; i <= n; i++) d[i, 0] = i;
            for (i = 0; i <= m; i++) d[0, i] = i;
            for (i = 0; i <= n; i++)
            {
                for (int j = 0; j <= m; j++)
                {
                    // Every cell starts pointing at [0, 0] with cost 0. Border cells keep this,
                    // and when either array is empty the method returns before filling anything
                    // else.
                    myMatchDist[i, j] = new MatchRecord();
                    myMatchDist[i, j].PreviousHop_i = 0;
                    myMatchDist[i, j].PreviousHop_j = 0;
                    myMatchDist[i, j].Distance = 0;
                }
            }
            if (n == 0) return m;
            if (m == 0) return n;
            for (i = 1; i <= n; i++)
            {
                for (int j = 1; j <= m; j++)
                {
                    int temp;
                    if (str1[i - 1].Trim().Equals(str2[j - 1].Trim()))
                        temp = 0;
                    else
                        temp = 1;

                    d[i, j] = min(d[i - 1, j] + 1, d[i, j - 1] + 1, d[i - 1, j - 1] + temp);


                    // Ties are broken in a fixed order: the step from above first, then the step
                    // from the left, then the diagonal. A matching pair that can be reached at
                    // equal cost through an edit is therefore recorded as that edit.
                    if (d[i - 1, j] + 1 == d[i, j])
                    {
                        myMatchDist[i, j].PreviousHop_i = i - 1;
                        myMatchDist[i, j].PreviousHop_j = j;
                        myMatchDist[i, j].Distance = 1;

                    }
                    else if (d[i, j - 1] + 1 == d[i, j])
                    {
                        myMatchDist[i, j].PreviousHop_i = i;
                        myMatchDist[i, j].PreviousHop_j = j - 1;
                        myMatchDist[i, j].Distance = 1;
                    }
                    else
                    {
                        // Diagonal step: Distance is 0 for equal tokens and 1 for a substitution.
                        myMatchDist[i, j].PreviousHop_i = i - 1;
                        myMatchDist[i, j].PreviousHop_j = j - 1;
                        myMatchDist[i, j].Distance = temp;
                    }

                }
            }
            // This is the distance over all tokens. The traceback from [n, m] follows one cheapest
            // alignment, chosen by the tie order above.
            return d[n, m];
        }


        //制作字符串记录差异
        public string makeRed(int m, int n, string srcString, MatchRecord[,] myMatchDist, List<SentIndexWord> myTargetWordArrayList, out int SameNum, out int differentNum)
        {
            // m and n are the query and candidate token counts, so the walk starts at the
            // bottom-right cell of the table from EditDistanceEx. Each visited cell counts once as
            // same or different and sets isExist on candidate token j-1. The walk stops as soon as
            // either index reaches 0, so leading candidate tokens it never reaches keep isExist
            // false and are highlighted.
            SameNum = 0;
            differentNum = 0;
            StringBuilder redStrBuilder = new StringBuilder();
            int k = m;
            int j = n;
            int ki = 0;
            int kj = 0;
            string RetSrcString = "";
            while (true)
            {
                if (k == 0 | j == 0)
                {
                    break;
                }
                else
                {
                    // Vertical steps keep j, so a later cell in the same column can overwrite the
                    // flag set here. The counters still count every visited cell.
                    if (myMatchDist[k, j].Distance != 0)
                    {
                        myTargetWordArrayList[j - 1].isExist = false;
                        differentNum = differentNum + 1;
                    }
                    else
                    {
                        myTargetWordArrayList[j - 1].isExist = true;
                        SameNum = SameNum + 1;
                    }
                    ki = myMatchDist[k, j].PreviousHop_i;
                    kj = myMatchDist[k, j].PreviousHop_j;

                    k = ki;
                    j = kj;
                }
            }
            string str1 = "";
            string str2 = "";
            string str3 = "";
            // Tokens are processed from last to first, so inserting markup after a token never
            // shifts the start index of tokens still waiting to be processed.
            for (int i = myTargetWordArrayList.Count - 1; i >= 0; i--)
            {
                if (myTargetWordArrayList[i].isExist == false)
                {
                    str1 = srcString.Substring(0, myTargetWordArrayList[i].index);
                    str2 = srcString.Substring(myTargetWordArrayList[i].index, myTargetWordArrayList[i].wordLength);
                    str3 = srcString.Substring(myTargetWordArrayList[i].index + myTargetWordArrayList[i].wordLength);
                    str2 = "<fontcolor=red>" + str2 + "</font>";//用颜色显示错误的单词
                    srcString = str1 + str2 + str3;
                }
            }
            RetSrcString = srcString;


            return RetSrcString;
        }

        public IQueryable<MatchSent> GetSentLibByStartWithByThemeEx(string keyword, List<int?> themeList)
        {
            // Uses the same prefix and theme filter as GetSentLibByStartWithByTheme, but projects
            // to MatchSent with id, text and meaning. Results are distinct, sorted by id and not
            // limited to 10.
            try
            {
                IQueryable<SentLib> ret = from sent in DBContext.SentLib
                                          where sent.SrcSent.StartsWith(keyword) && themeList.Contains(sent.ThemeId)
                                          select sent;
                var rr = from sent in ret

                         select new MatchSent()
                         {
                             sentId = sent.SentLibID,
                             SrcSent = sent.SrcSent,
                             Meaning = sent.Meaning

                         };
                IQueryable<MatchSent> filters = (from q in rr select q).Distinct();
                var rp = from s in filters orderby s.sentId select s;
                return rp;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetSentLibByDict", className);
                throw ex;
            }
        }

        public int SentCheckSearch(string sent, int matchSum, int TopCount, out string pMsg, out List<MatchSent> memSentList)
        {

            // Follows the same flow as SentCheck but goes through GetMatchSentenceSearch. Its
            // results also carry Meaning, and their text comes back without markup.
            int Result = 0;
            pMsg = "";
            int SignCount = 0;//标点个数
            string Pattern = "([a-zA-Z\\uFF21-\\uFF3A\\uFF41-\\uFF5A\\uFF66-\\uFFDC_]+)" +
                                     "|([0-9\\uFF10-\\uFF19-\\.]+)" +
                                     "|([\\.。,，;；'‘’?？!！`~@#$%^&*()（）{}_+|<>《》【】·\\[\\]])" +
                                     "";
            List<SentIndexWord> sentIndexWordList = new List<SentIndexWord>();
            sentIndexWordList = SplitterSentWord(sent, Pattern);
            List<string> testWord = new List<string>();
            string[] arrayWord = new string[sentIndexWordList.Count];
            for (int i = 0; i < sentIndexWordList.Count; i++)
            {
                arrayWord[i] = sentIndexWordList[i].word;
            }
            memSentList = GetMatchSentenceSearch(sent, arrayWord, matchSum, TopCount, SignCount, out pMsg);
            pMsg = "获取成功";
            return Result;
        }

        /// <summary>
        /// Mirrors GetMatchSentenceEx step for step, with the same tolerance window, the same
        /// first-row-per-sentence rule and the same similarity formula. It also copies Meaning into
        /// each result and scores through makeRedSearch.
        /// </summary>
        public List<MatchSent> GetMatchSentenceSearch(String memSentence, String[] arrayWord, int matchSum, int TopCount, int SignCount, out String pMsg)
        {
            List<MatchSent> sentList = new List<MatchSent>();
            if (arrayWord.Length >= 1)
            {
                double tmp = 0;
                int keyWordCount = 0, minRecNum, maxRecNum, minSentLen, maxSentLen;
                tmp = 100 - matchSum;//10
                keyWordCount = arrayWord.Length + SignCount;
                tmp = keyWordCount * (tmp / 100);//*0.1
                minRecNum = (int)Math.Ceiling(tmp);
                maxRecNum = keyWordCount + minRecNum;

                minSentLen = keyWordCount - minRecNum;
                maxSentLen = keyWordCount + minRecNum;

                try
                {
                    IQueryable<MatchSent> resultList = getSentceByWordListSearch(arrayWord.ToList(), minSentLen, maxSentLen, minSentLen, maxSentLen);
                    HashSet<int> seenIds = new HashSet<int>();
                    foreach (MatchSent m in resultList)
                    {
                        if (!seenIds.Add(m.sentId)) continue;
                        if (m.SrcSent.Trim().Equals(memSentence.Trim()))
                        {
                            MatchSent ss1 = new MatchSent();
                            ss1.SrcSent = m.SrcSent;
                            ss1.Meaning = m.Meaning;
                            ss1.Frequency = m.Frequency;
                            ss1.sentId = m.sentId;
                            ss1.sentlength = m.sentlength;
                            ss1.CreateDate = m.CreateDate;
                            ss1.Similarity = 100;
                            sentList.Add(ss1);
                        }
                        else
                        {
                            String Pattern = "([a-zA-Z\\uFF21-\\uFF3A\\uFF41-\\uFF5A\\uFF66-\\uFFDC_]+)" +
                                     "|([0-9\\uFF10-\\uFF19-\\.]+)" +
                                     "|([\\.。,，;；'‘’?？!！`~@#$%^&*()（）{}_+|<>《》【】·\\[\\]])" +
                                     "";
                            List<SentIndexWord> sentIndexWordList = new List<SentIndexWord>();
                            sentIndexWordList = SplitterSentWord(m.SrcSent, Pattern);
                            String[] arrayWord1 = new string[sentIndexWordList.Count];
                            for (int i = 0; i < sentIndexWordList.Count; i++)
                            {
                                arrayWord1[i] = sentIndexWordList[i].word;
                            }

                            MatchSent ss1 = new MatchSent();
                            ss1.SrcSent = m.SrcSent;//memory sentence。
                            ss1.Meaning = m.Meaning;
                            ss1.Frequency = m.Frequency;
                            ss1.sentId = m.sentId;
                            ss1.sentlength = m.sentlength;
                            ss1.CreateDate = m.CreateDate;

                            MatchRecord[,] myMatchDist = null;
                            double pResult = EditDistanceEx(arrayWord, arrayWord1, out myMatchDist);
                            int sameNum = 0;
                            int diffNum = 0;
                            // makeRedSearch counts matched tokens exactly as makeRed does, so
                            // similarities agree with GetMatchSentenceEx for the same candidates.
                            string AddSrcsend = makeRedSearch(arrayWord.Length, arrayWord1.Length, m.SrcSent, myMatchDist, sentIndexWordList, out sameNum, out diffNum);
                            double percentage = 0;

                            percentage = (double)sameNum / (double)Math.Max(arrayWord.Length, arrayWord1.Length);
                            if ((percentage * 100) >= matchSum)
                            {
                                ss1.SrcSent = AddSrcsend;
                                ss1.Similarity = Convert.ToInt32(percentage * 100);
                                sentList.Add(ss1);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    pMsg = ex.Message.ToString();
                }
                var v1 = from s in sentList orderby s.Similarity descending select s;
                var v = v1.Take(TopCount);
                pMsg = "获取匹配句成功";
                return v.ToList();
            }
            else
            {
                pMsg = "匹配句不能进行拆分。";
                return null;
            }
        }

        public string makeRedSearch(int m, int n, string srcString, MatchRecord[,] myMatchDist, List<SentIndexWord> myTargetWordArrayList, out int SameNum, out int differentNum)
        {
            // Uses the same traceback and counts as makeRed. Its rebuild loop splices each
            // unmatched token back in unchanged, so the returned text equals srcString. The result
            // lies in SameNum, differentNum and the isExist flags.
            SameNum = 0;
            differentNum = 0;
            StringBuilder redStrBuilder = new StringBuilder();
            int k = m;
            int j = n;
            int ki = 0;
            int kj = 0;
            string RetSrcString = "";
            while (true)
            {
                if (k == 0 | j == 0)
                {
                    break;
                }
                else
                {
                    if (myMatchDist[k, j].Distance != 0)
                    {
                        myTargetWordArrayList[j - 1].isExist = false;
                        differentNum = differentNum + 1;
                    }
                    else
                    {
                        myTargetWordArrayList[j - 1].isExist = true;
                        SameNum = SameNum + 1;
                    }
                    ki = myMatchDist[k, j].PreviousHop_i;
                    kj = myMatchDist[k, j].PreviousHop_j;

                    k = ki;
                    j = kj;
                }
            }
            string str1 = "";
            string str2 = "";
            string str3 = "";
            for (int i = myTargetWordArrayList.Count - 1; i >= 0; i--)
            {
                if (myTargetWordArrayList[i].isExist == false)
                {
                    str1 = srcString.Substring(0, myTargetWordArrayList[i].index);
                    str2 = srcString.Substring(myTargetWordArrayList[i].index, myTargetWordArrayList[i].wordLength);
                    str3 = srcString.Substring(myTargetWordArrayList[i].index + myTargetWordArrayList[i].wordLength);
                    srcString = str1 + str2 + str3;
                }
            }
            RetSrcString = srcString;

            return RetSrcString;
        }

        public int SentFull(string sent, int TopCount,out IQueryable<MatchSent> myMatchSent)
        {

            // Splits the sentence into tokens and returns, through myMatchSent, every sentence
            // that shares at least one token with it. Always returns 0; myMatchSent is null when
            // no token is found.
            int Result = 0;
            string Pattern = "([a-zA-Z\\uFF21-\\uFF3A\\uFF41-\\uFF5A\\uFF66-\\uFFDC_]+)" +
                                     "|([0-9\\uFF10-\\uFF19-\\.]+)" +
                                     "|([\\.。,，;；'‘’?？!！`~@#$%^&*()（）{}_+|<>《》【】·\\[\\]])" +
                                     "";
            List<SentIndexWord> sentIndexWordList = new List<SentIndexWord>();
            sentIndexWordList = SplitterSentWord(sent, Pattern);
            List<string> testWord = new List<string>();
            string[] arrayWord = new string[sentIndexWordList.Count];
            for (int i = 0; i < sentIndexWordList.Count; i++)
            {
                arrayWord[i] = sentIndexWordList[i].word;
            }

            myMatchSent = GetMatchSentenceFull(arrayWord);
            return Result;
        }

        public IQueryable<MatchSent> GetMatchSentenceFull(String[] arrayWord)
        {
            // Returns null for an empty token array instead of querying.
            IQueryable<MatchSent> sentList = null;
            if (arrayWord.Length >= 1)
            {
                sentList = getSentceByWordListFull(arrayWord.ToList());
            }
            return sentList;
        }

        public IQueryable<MatchSent> getSentceByWordListFull(List<string> wordList)
        {
            // Unlike the windowed lookups, there is no length filter and no minimum count: any
            // index row holding one of the words qualifies its sentence. The ids are read into
            // memory and used to fetch id, text and meaning from SentLib, sorted by id. Returns
            // null on failure.
            IQueryable<MatchSent> ret;
            try
            {
                var sentIds = DBContext.SentLibIndex.Where(sentIdList => wordList.Distinct().Contains(sentIdList.WordName)).GroupBy(sentIdList => sentIdList.SentLibId).Select(sentGroup => new { sentId = sentGroup.Key }).Distinct();
                int i = sentIds.Count();
                List<int> testSentList = new List<int>();
                foreach (var c in sentIds)//检索sent的ID
                {
                    testSentList.Add(Convert.ToInt32(c.sentId));
                }
                var realSentList = DBContext.SentLib.Where(sent => testSentList.Contains(sent.SentLibID)).OrderBy(sent => sent.SentLibID).Select(sent => new MatchSent()
                {
                    sentId = sent.SentLibID,
                    SrcSent = sent.SrcSent,
                    Meaning = sent.Meaning
                });

                IQueryable<MatchSent> ret1 = realSentList.Distinct().OrderBy(p=>p.sentId);
                ret = ret1;
            }
            catch (Exception)
            {
                ret = null;
            }
            return ret;
        }

        public IQueryable<MatchSent> getSentceByWordListSearch(List<string> wordList, int minRecNum, int maxRecNum, int minSentLen, int maxSentLen)
        {
            // Selects candidates the same way as getSentceByWordListEx and adds Meaning to each
            // joined row. maxRecNum is not read here either.
            try
            {
                var ret = DBContext.SentLibIndex.Where(sentIdList => wordList.Distinct().Contains(sentIdList.WordName)
                    && sentIdList.SentLength >= minSentLen && sentIdList.SentLength <= maxSentLen).GroupBy(sentIdList => sentIdList.SentLibId).Where(sentGroup => sentGroup.Count() >= minRecNum)
                   .Select(sentGroup => new { sentId = sentGroup.Key }).Distinct();
                
                int g = ret.Count();
                List<int> sentList = new List<int>();
                foreach (var c in ret)
                {
                    sentList.Add(Convert.ToInt32(c.sentId));
                }
                int i = 0;
                var tt = from sent in DBContext.SentLib join sentIndex in DBContext.SentLibIndex on sent.SentLibID equals sentIndex.SentLibId
                         where sentList.Contains((int)sentIndex.SentLibId)
                         orderby sentIndex.OrderNumber
                         select new MatchSent()
                         {
                             sentId = sent.SentLibID,
                             SrcSent = sent.SrcSent,
                             sentWord = sentIndex.WordName,
                             Meaning = sent.Meaning,
                             sentlength = (int)sentIndex.SentLength,
                             pos = (int)sentIndex.OrderNumber
                         };

                IQueryable<MatchSent> filters = tt.Distinct().OrderBy(p=>p.pos);
                return filters;
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        public int getAllSentCountByPro(string sentword,List<int?>ThemeList)
        {
            try
            {
                // Counts distinct sentences whose text contains sentword and whose ThemeId is in
                // ThemeList. Unlike most methods here, it runs the query at once, and any failure
                // returns 0.
                IQueryable<SentLib> allSent = DBContext.SentLib;
                var sentIdList = (from sentence in allSent where sentence.SrcSent.Contains(sentword) && ThemeList.Contains(sentence.ThemeId) select sentence.SentLibID).Distinct().Count();
                return sentIdList;
            }
            catch (Exception ex)
            {
                return 0;
            }
        }

        public IQueryable<SentLib> GetSentLibByStringCondition(string m_SrcSent,List<int?> ThemeList,PageInfo page)
        {
            try
            {
                // Pages over matching sentence ids, with CurrentPage counted from zero. Because of
                // the join with SentLibIndex, only sentences that have at least one index row can
                // appear.
                IQueryable<SentLib> sentences = DBContext.SentLib;
                IQueryable<SentLibIndex> sentIndexes = DBContext.SentLibIndex;

                int rowCount = 0;
                // This is the number of rows up to the end of the requested page. For example,
                // CurrentPage 2 and PageSize 10 take the first 30 ids in id order, and the Skip
                // below drops 20, leaving the 21st to 30th.
                rowCount = (page.CurrentPage + 1) * page.PageSize;

                var sentMessage = (from sentence in sentences join sentIndex in sentIndexes on sentence.SentLibID equals sentIndex.SentLibId
                            where sentence.SrcSent.Contains(m_SrcSent) && ThemeList.Contains(sentence.ThemeId) 
                            orderby sentence.SentLibID
                            select sentence.SentLibID).Distinct().OrderBy(p => p).Take(rowCount);

                // ToList runs the query now, so the page of ids is fixed before the final lookup.
                var sentIdList = sentMessage.OrderBy(p=>p).Skip(page.CurrentPage * page.PageSize).Take(page.PageSize).ToList();
                
                // The final query has no OrderBy, so the row order within the page is left to the
                // database.
                IQueryable<SentLib> ret = sentences.Where(sentence=>sentIdList.Contains(sentence.SentLibID));

                return ret;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetWriteSkillByStringCondition", className);
                throw ex;
            }
        }

    }
}
