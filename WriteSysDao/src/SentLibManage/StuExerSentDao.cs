/*
 * Reads and writes student exercise sentences and their per-token index rows through one shared
 * Entity Framework context, and finds sentences from other exercises that resemble a given
 * sentence. One regular expression splits sentences into tokens. AddSentence stores each token as
 * an index row that carries its position and the sentence's token count. For matching, SentCheck
 * tokenizes the input and GetMatchSentenceEx derives a length window from the required match
 * percentage. getSentceByWordListEx then uses the index rows to pick candidates outside the
 * caller's own exercise, and EditDistanceEx plus makeRed score each candidate and wrap its
 * differing tokens in a red font tag. Storing and matching must use the same pattern, because
 * stored words and token counts are compared against freshly split input.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using WriteSysEntity.DB;
using WriteSysUtil;
using WriteSysLinq;


namespace WriteSysDao.SentLibManage
{
    /// <summary>
    /// Every method works on the context given to the constructor, so each SaveChanges here commits
    /// whatever is pending in that context, including changes staged by other code sharing it.
    /// </summary>
    public class StuExerSentDao
    {
        private const string className = "ProofContentDao";
        private WriteSysEntities DBContext;
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="mDBContext"></param>
        public StuExerSentDao(WriteSysEntities mDBContext)
        {
            DBContext = mDBContext;
        }
        /// <summary>
        /// 新增
        /// </summary>
        /// <param name="m_StuExerSent"></param>
        /// <returns></returns>
        public bool InsertStuExerSent(StuExerSent m_StuExerSent)
        {
            try
            {
                // Any count of one or more written objects counts as success; an exception is
                // logged and rethrown rather than turned into false.
                DBContext.AddToStuExerSent(m_StuExerSent);
                int intResult = DBContext.SaveChanges();
                if (intResult >= 1)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "InsertStuExerSent", className);
                throw e;
            }
        }
        /// <summary>
        /// 根据主键删除记录
        /// </summary>
        /// <param name="m_StuExerSentId"></param>
        /// <returns></returns>
        public bool DeleteStuExerSent(int m_StuExerSentId)
        {
            try
            {
                // First throws when no row has this key, so a missing id is logged and rethrown
                // instead of returning false.
                StuExerSent editSpaceSentences = DBContext.StuExerSent.First(p => p.StuExerSentId == m_StuExerSentId);
                DBContext.DeleteObject(editSpaceSentences);
                int intResult = DBContext.SaveChanges();
                if (intResult >= 1)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "DeleteStuExerSent", className);
                throw e;
            }
        }


        public bool DeleteStuExerSentByStuExerId(int m_StuExerId)
        {
            try
            {
                // First picks a single sentence, so each call removes one sentence of the exercise
                // and the others stay; an exercise with no sentences throws.
                StuExerSent editSpaceSentences = DBContext.StuExerSent.First(p => p.StuExerID == m_StuExerId);
                DBContext.DeleteObject(editSpaceSentences);
                int intResult = DBContext.SaveChanges();
                if (intResult >= 1)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "DeleteStuExerSentByStuExerId", className);
                throw e;
            }
        }


        /// <summary>
        /// 查询所有的数据
        /// </summary>
        /// <returns></returns>
        public IQueryable<StuExerSent> GetAllStuExerSent()
        {
            try
            {
                // The query is deferred and runs when the caller enumerates it, outside this try,
                // so database errors at that point are not logged here.
                return from m in DBContext.StuExerSent

                       select m;
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "GetAllStuExerSent", className);
                throw e;
            }
        }
        /// <summary>
        /// 根据练习单ID查询所有的数据
        /// </summary>
        /// <param name="stuExerId"></param>
        /// <returns></returns>
        public IQueryable<StuExerSent> GetStuExerSentByStuExerId(int stuExerId)
        {
            try
            {
                var m_StuExerSent = from m in DBContext.StuExerSent
                                    where m.StuExerID == stuExerId
                                    select m;
                return m_StuExerSent;
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "GetStuExerSentByStuExerId", className);
                throw e;
            }
        }

        /// <summary>
        /// 按主键获取学生句（无此记录时 First 抛出异常）
        /// </summary>
        public StuExerSent GetStuExerSentById(int sentId)
        {
            return DBContext.StuExerSent.First(p => p.StuExerSentId == sentId);
        }

        /// <summary>
        /// 一篇学生作文各句的索引词
        /// </summary>
        public IQueryable<string> GetStuExerSentIndexByStuExerId(int stuExerId)
        {
            // Yields one string per index row, so repeated words and words from different
            // sentences all appear.
            return from m in DBContext.StuExerSentIndex
                   where m.StuExerSent.StuExerID == stuExerId
                   select m.WordName;
        }

        /// <summary>
        /// 一个任务作文下所有学生作文各句的索引记录
        /// </summary>
        public IQueryable<StuExerSentIndex> GetStuExerSentIndexByTeaExerId(int teaExerId)
        {
            return from m in DBContext.StuExerSentIndex
                   where m.StuExerSent.StuExer.TeachExerID == teaExerId
                   select m;
        }

        /// <summary>
        /// 一个任务作文下所有学生作文各句的索引词
        /// </summary>
        public IQueryable<string> GetStuExerSentIndexByTeachExerId(int teaExerId)
        {
            return GetStuExerSentIndexByTeaExerId(teaExerId).Select(m => m.WordName);
        }

        /// <summary>
        /// 学生句库修改方法
        /// </summary>
        /// <param name="sent"></param>
        /// <returns></returns>
        public bool AddSentence(StuExerSent sent)
        {
            bool tempBool = false;
            try
            {

                //将修改后的句子内容根据正则表达式分词，并将存储到StuExerSentIndex表中。


                string msg = "";
                int intResult = 0;
                //设置分词正则表达式
                string pattern = @"([a-zA-Z\uFF21-\uFF3A\uFF41-\uFF5A\uFF66-\uFFDC_]+)|([0-9\uFF10-\uFF19-\.]+)|([\.。,，;；'‘’?？!！`~@#$%^&*()（）{}_+|<>《》【】·\[\]])";
                //分词获取DataTable结果集
                List<SentIndexWord> _sentIndexWord = SplitterSentWord(sent.SentContent, pattern);
                List<StuExerSentIndex> _sentIndexList = new List<StuExerSentIndex>();

                for (int i = 0; i < _sentIndexWord.Count; i++)
                {
                    // WordName is the trimmed token, OrderNumber its zero-based position, and
                    // SentLength the sentence's token count, repeated on every row;
                    // getSentceByWordListEx filters candidates by that count.
                    StuExerSentIndex oneIndex = new StuExerSentIndex();
                    oneIndex.WordName = _sentIndexWord[i].word.Trim();
                    oneIndex.SentLength = _sentIndexWord.Count;
                    oneIndex.OrderNumber = i;
                    oneIndex.NowDate = DateTime.Now;
                    // Rows go into the sentence's navigation collection, so insertSentence saves
                    // the sentence and its index in one SaveChanges.
                    sent.StuExerSentIndex.Add(oneIndex);
                }


                //将句子以及句子的索引保存到相对应的表
                intResult = insertSentence(sent, out msg);
                // insertSentence returns 0 on success, 1 for a duplicate and 2 on error; only 0
                // becomes true and its message is dropped.
                if (intResult == 0)
                {
                    return tempBool = true;
                }
                else
                {
                    return tempBool;
                }
            }
            catch (Exception ex)
            {
                // Any exception is reported only as false.
                return false;
            }
        }
        /// <summary>
        /// 插入查错句
        /// </summary>
        /// <param name="sent"></param>
        /// <param name="returnMessage"></param>
        /// <returns></returns>
        public int insertSentence(StuExerSent sent, out string returnMessage)
        {
            try
            {
                // A duplicate is a sentence in the same exercise with equal SentContent; then
                // nothing is added and 1 is returned.
                IQueryable<StuExerSent> editSpaceSentencesList = getSent(Convert.ToInt32(sent.StuExerID), sent.SentContent);

                if (editSpaceSentencesList.Count() > 0)
                {
                    returnMessage = "插入失败，数据库中有相同的记录，请检查！";
                    return 1;
                }
                else
                {
                    DBContext.StuExerSent.AddObject(sent);
                    DBContext.SaveChanges();
                    returnMessage = "添加句子成功";
                    return 0;
                }
            }
            catch (Exception e)
            {
                returnMessage = e.ToString().ToString();
                return 2;
            }
        }
        /// <summary>
        /// 获取句子
        /// </summary>
        /// <param name="stuExerId"></param>
        /// <param name="srcSent"></param>
        /// <returns></returns>
        public IQueryable<StuExerSent> getSent(int stuExerId, string srcSent)
        {
            try
            {
                return (from selSent in DBContext.StuExerSent
                        where selSent.StuExerID == stuExerId &&
                         selSent.SentContent == srcSent
                        select selSent).Distinct();
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// 插入句子索引
        /// </summary>
        /// <param name="sentIndexList"></param>
        /// <returns></returns>
        public bool insertSentIndex(List<StuExerSentIndex> sentIndexList)
        {
            try
            {
                // All rows are saved in one SaveChanges; an empty list still returns true, and any
                // exception gives false.
                foreach (var oneIndex in sentIndexList)
                {
                    DBContext.StuExerSentIndex.AddObject(oneIndex);
                }
                DBContext.SaveChanges();
                return true;
            }
            catch (Exception ex)
            {

                return false;
            }
        }

        #region 相似性对比，并将获取的匹配句存储到数据库中

        /// <summary>
        /// 句子匹配，返回匹配句
        /// </summary>
        /// <returns></returns>
        public int SentCheck(String sent, int matchSum, int TopCount, out string pMsg, out List<MatchSent> memSentList, int StuExerId, List<int> compareStuExerIds = null)
        {
            // Errnum never changes, so the result is always 0; an input with no tokens shows only
            // as memSentList being null.
            int Errnum = 0;
            pMsg = "";
            int SignCount = 0;
            //匹配句
            string pattern = @"([a-zA-Z\uFF21-\uFF3A\uFF41-\uFF5A\uFF66-\uFFDC_]+)|([0-9\uFF10-\uFF19-\.]+)|([\.。,，;；'‘’?？!！`~@#$%^&*()（）{}_+|<>《》【】·\[\]])";
            List<SentIndexWord> _sentIndexWord = new List<SentIndexWord>();
            _sentIndexWord = SplitterSentWord(sent, pattern);
            List<string> _wordList = new List<string>();

            string[] arr = new string[_sentIndexWord.Count];

            for (int i = 0; i < _sentIndexWord.Count; i++)
            {
                arr[i] = _sentIndexWord[i].word;
            }
            // SignCount stays 0, so the length window rests on the token count alone.
            memSentList = GetMatchSentenceEx(sent, arr, matchSum, TopCount, SignCount, out pMsg, StuExerId, compareStuExerIds);
            // Replaces any message GetMatchSentenceEx set, including its error or cannot-split
            // text.
            pMsg = "获取成功";
            return Errnum;
        }



        /// <summary>
        /// 根据单词串返回匹配句
        /// </summary>
        /// <param name="memSentence"></param>
        /// <param name="arrayWord"></param>
        /// <param name="matchSum"></param>
        /// <param name="TopCount"></param>
        /// <param name="SignCount"></param>
        /// <param name="pMsg"></param>
        /// <returns></returns>
        public List<MatchSent> GetMatchSentenceEx(string memSentence, string[] arrayWord, int matchSum, int TopCount, int SignCount, out string pMsg, int stuExerId, List<int> compareStuExerIds = null)
        {
            // Returns at most TopCount candidates, highest similarity first, or null when the
            // input has no tokens.
            List<MatchSent> strReturn = new List<MatchSent>();
            double dblRate;
            int sentenceWordNum = 0;
            int minSentLen;
            int maxSentLen;
            int minRecNum;
            int maxRecNum;
            //获取总单词数。
            if (arrayWord.Length >= 1)
            {
                sentenceWordNum = 0;
                // With n tokens (plus SignCount), the allowed difference d is the ceiling of n
                // times (100 - matchSum) percent; candidates need n - d to n + d tokens and at
                // least n - d shared index rows. For example n = 10, matchSum = 80 gives 2, so
                // lengths 8 to 12; n = 7 gives 1.4, rounded up to 2, so 5 to 9.
                dblRate = 100 - matchSum;
                sentenceWordNum = arrayWord.Length + SignCount;
                dblRate = sentenceWordNum * (dblRate / 100d);
                int diffirentWordNum = (int)Math.Ceiling(dblRate);
                maxRecNum = sentenceWordNum + diffirentWordNum;
                minRecNum = sentenceWordNum - diffirentWordNum;
                minSentLen = sentenceWordNum - diffirentWordNum;
                maxSentLen = sentenceWordNum + diffirentWordNum;

                try
                {
                    // Rows come one per indexed word of each candidate; each sentence is
                    // processed once.
                    IQueryable<MatchSent> matchSentList = getSentceByWordListEx(arrayWord.ToList(), minRecNum, maxRecNum, minSentLen, maxSentLen, stuExerId, compareStuExerIds);
                    HashSet<int> seenIds = new HashSet<int>();
                    foreach (var oneSent in matchSentList)
                    {
                        // Text and length fields are equal on every row of one sentence, so
                        // keeping the first row loses nothing.
                        if (!seenIds.Add(oneSent.sentId)) continue;
                        // A trimmed exact match scores 100 directly, with no red marking and no
                        // threshold check.
                        if (oneSent.SrcSent.Trim().Equals(memSentence.Trim()))
                        {
                            MatchSent matchSent = new MatchSent();
                            matchSent.SrcSent = oneSent.SrcSent;
                            matchSent.Frequency = oneSent.Frequency;
                            matchSent.sentId = oneSent.sentId;
                            matchSent.sentlength = oneSent.sentlength;
                            matchSent.CreateDate = oneSent.CreateDate;
                            matchSent.Similarity = 100;
                            strReturn.Add(matchSent);
                        }
                        else
                        {
                            string pattern = @"([a-zA-Z\uFF21-\uFF3A\uFF41-\uFF5A\uFF66-\uFFDC_]+)|([0-9\uFF10-\uFF19-\.]+)|([\.。,，;；'‘’?？!！`~@#$%^&*()（）{}_+|<>《》【】·\[\]])";
                            List<SentIndexWord> _sentIndexWord = new List<SentIndexWord>();
                            // The candidate is re-split so token offsets refer to its own stored
                            // text, which makeRed needs for marking.
                            _sentIndexWord = SplitterSentWord(oneSent.SrcSent, pattern);

                            string[] arr = new string[_sentIndexWord.Count];

                            for (int i = 0; i < _sentIndexWord.Count; i++)
                            {
                                arr[i] = _sentIndexWord[i].word;
                            }
                            MatchSent matchSent = new MatchSent();
                            matchSent.SrcSent = oneSent.SrcSent;
                            matchSent.Frequency = oneSent.Frequency;
                            matchSent.sentId = oneSent.sentId;
                            matchSent.sentlength = oneSent.sentlength;
                            matchSent.CreateDate = oneSent.CreateDate;
                            MatchRecord[,] matchMatrix;
                            // Input tokens form the rows and candidate tokens the columns of the
                            // matrix.
                            double dist = EditDistanceEx(arrayWord, arr, out matchMatrix);
                            int SameNum = 0;
                            int differentNum = 0;
                            string returnStr = makeRed(arrayWord.Length, arr.Length, oneSent.SrcSent, matchMatrix, _sentIndexWord, out SameNum, out differentNum);
                            //根据编辑距离，计算匹配度
                            double damerauLevenshtein = 0;
                            // Similarity is the count of zero-cost diagonal steps on the traceback
                            // over the longer token count. For a b c against a x c this is 2 / 3,
                            // about 66.7, kept when matchSum is 66 or less and stored as 67.
                            damerauLevenshtein = (double)SameNum / (double)Math.Max(arrayWord.Length, arr.Length);
                            if ((damerauLevenshtein * 100) >= matchSum)
                            {
                                // Only kept candidates get the marked-up text; Convert.ToInt32
                                // rounds, to even on a tie.
                                matchSent.SrcSent = returnStr;
                                matchSent.Similarity = Convert.ToInt32(damerauLevenshtein * 100);

                                strReturn.Add(matchSent);
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    // Matches found before the exception are kept, and this message is later
                    // overwritten.
                    pMsg = e.Message.ToString();
                }
                // A TopCount of 0 or less yields an empty list.
                strReturn = strReturn.OrderByDescending(s => s.Similarity).Take(TopCount).ToList();

                pMsg = "获取匹配句成功";
                return strReturn;
            }
            else
            {
                pMsg = "匹配句不能进行拆分。";
                return null;
            }
        }
        /// <summary>
        /// One entry per regex match, in order, with its start offset and length in the original
        /// string; isExist starts false until makeRed sets it.
        /// </summary>
        public List<SentIndexWord> SplitterSentWord(string aSentence, string Pattern)
        {

            Regex r = new Regex(Pattern);
            List<SentIndexWord> midResult = new List<SentIndexWord>();
            MatchCollection ms = r.Matches(aSentence, 0);
            foreach (Match m in ms)
            {
                SentIndexWord word = new SentIndexWord();
                word.index = m.Index;
                word.isExist = false;
                word.word = m.Value;
                word.wordLength = m.Length;
                midResult.Add(word);
            }
            return midResult;

        }

        /// <summary>
        /// 根据一个单词串，返回匹配句
        /// </summary>
        /// <param name="wordList"></param>
        /// <param name="minRecNum"></param>
        /// <param name="maxRecNum"></param>
        /// <param name="minSentLen"></param>
        /// <param name="maxSentLen"></param>
        /// <returns></returns>
        public IQueryable<MatchSent> getSentceByWordListEx(List<string> wordList, int minRecNum, int maxRecNum, int minSentLen, int maxSentLen, int stuExerId, List<int> compareStuExerIds = null)
        {
            // Returns a deferred query with one MatchSent per index row of each candidate, or null
            // if building it throws; the id lists load here, the final rows only when enumerated.
            IQueryable<MatchSent> mList;
            try
            {
                int countNum;
                //获取出关联到一个空间练习单的句子，然后去找到符合条件的句子。
                var exerSentIdInts = DBContext.StuExerSent.Where(sentIdList => sentIdList.StuExerID == stuExerId).Select(sentIdList => sentIdList.StuExerSentId).ToList<int>();
                // compareStuExerIds, when given, limits the candidates to the sentences of those exercises.
                IQueryable<StuExerSentIndex> indexRows = DBContext.StuExerSentIndex;
                // The caller's own exercise sentences are excluded below; a given
                // compareStuExerIds list keeps only those exercises' sentences, so an empty list
                // leaves no candidate.
                if (compareStuExerIds != null)
                {
                    var compareSentIds = DBContext.StuExerSent.Where(s => compareStuExerIds.Contains((int)s.StuExerID)).Select(s => s.StuExerSentId).ToList<int>();
                    indexRows = indexRows.Where(x => compareSentIds.Contains((int)x.StuExerSentId));
                }

                // Rows are counted, not distinct words, so a candidate repeating one input word
                // counts it each time. With window 8 to 12 and minRecNum 8, a 9-token sentence
                // with 8 matching rows qualifies; one with 7 does not.
                var sentIdDistinct = (from sentIndexList in indexRows
                                      where wordList.Distinct().Contains(sentIndexList.WordName)
                                      && (sentIndexList.SentLength >= minSentLen && sentIndexList.SentLength <= maxSentLen)
                                      && !exerSentIdInts.Contains((int)sentIndexList.StuExerSentId)
                                      group sentIndexList by sentIndexList.StuExerSentId into sentGroup
                                      where sentGroup.Count() >= minRecNum
                                      select new
                                      {
                                          sentId = sentGroup.Key
                                      }).Distinct();



                countNum = sentIdDistinct.Count();
                List<int> sentList = new List<int>();
                foreach (var s in sentIdDistinct)
                {
                    sentList.Add(Convert.ToInt32(s.sentId));
                }
                //下面是用来获取的句子。
                int i = 0;

                // Joins each chosen sentence with all of its index rows, not only matching ones;
                // rows of different sentences interleave by position, and Frequency and CreateDate
                // are not set here.
                var o2_sent = DBContext.StuExerSent.Join(DBContext.StuExerSentIndex, sent => (int?)sent.StuExerSentId, sentIndex => sentIndex.StuExerSentId, (sent, sentIndex) => new { sent, sentIndex }).Where(h => sentList.Contains((int)h.sentIndex.StuExerSentId)).OrderBy(h => h.sentIndex.OrderNumber).Select(h => new MatchSent()
                {
                    sentId = h.sent.StuExerSentId,
                    SrcSent = h.sent.SentContent,
                    sentWord = h.sentIndex.WordName,
                    pos = (int)h.sentIndex.OrderNumber,
                    sentlength = (int)h.sentIndex.SentLength
                }).Distinct().OrderBy(p => p.pos);


                mList = o2_sent;
            }
            catch (Exception e)
            {
                // On null the caller's foreach throws into its own catch.
                mList = null;
            }

            return mList;
        }

        /// <summary>
        /// 句检查：只与另一篇学生作文（comStuExerId）的句子匹配
        /// </summary>
        public int SentCheckStu(string sent, int matchSum, int TopCount, out string pMsg, out List<MatchSent> memSentList, int stuExerId, int comStuExerId)
        {
            return SentCheck(sent, matchSum, TopCount, out pMsg, out memSentList, stuExerId, new List<int> { comStuExerId });
        }

        /// <summary>
        /// 句检查：只与学生 comStuId 在任务作文 teaExerId 下所写作文的句子匹配
        /// </summary>
        public int SentCheckBySimilarStu(string sent, int matchSum, int TopCount, out string pMsg, out List<MatchSent> memSentList, int stuExerId, int comStuId, int teaExerId)
        {
            // If the student wrote nothing for the task the list is empty and no candidate can
            // match.
            List<int> comStuExerIds = DBContext.StuExer.Where(e => e.SysUserID == comStuId && e.TeachExerID == teaExerId).Select(e => e.StuExerID).ToList();
            return SentCheck(sent, matchSum, TopCount, out pMsg, out memSentList, stuExerId, comStuExerIds);
        }
        #endregion
        #region 编辑距离
        public static int min(int a, int b, int c)
        {
            int min = a;
            if (min > b)
                min = b;
            if (min > c)
                min = c;
            return min;
        }
        /// <summary>
        /// Token-level Levenshtein distance; myMatchDist records, per cell, the previous cell on
        /// one optimal path and whether that step cost 1.
        /// </summary>
        public int EditDistanceEx(string[] str1, string[] str2, out MatchRecord[,] myMatchDist)
        {
            int row = str1.Length;
            int col = str2.Length;
            int[,] matchDistance = new int[row + 1, col + 1];
            myMatchDist = new MatchRecord[row + 1, col + 1];
            for (int a_index = 0; a_index <= row; a_index++)
                matchDistance[a_index, 0] = a_index;
            for (int b_index = 0; b_index <= col; b_index++)
                matchDistance[0, b_index] = b_index;

            // Every record starts as a zero-cost pointer to (0,0); border records keep it, since
            // the traceback stops at row or column 0.
            for (int ii = 0; ii <= row; ii++)
                for (int jj = 0; jj <= col; jj++)
                {
                    myMatchDist[ii, jj] = new MatchRecord();
                    myMatchDist[ii, jj].PreviousHop_i = 0;
                    myMatchDist[ii, jj].PreviousHop_j = 0;
                    myMatchDist[ii, jj].Distance = 0;
                }
            // With either side empty the other length is the distance, and makeRed finds no
            // matches.
            if (row == 0)
                return col;
            else if (col == 0)
                return row;
            else
            {

                for (int i = 1; i <= row; i++)
                    for (int j = 1; j <= col; j++)
                    {
                        int cost;

                        if (str1[i - 1].Trim().Equals(str2[j - 1].Trim()))
                            cost = 0;
                        else
                            cost = 1;

                        // Up or left steps cost 1 and a diagonal costs 0 for trimmed,
                        // case-sensitive equal tokens; on ties the pointer prefers up, then left,
                        // then diagonal.
                        matchDistance[i, j] = min((matchDistance[i - 1, j] + 1),
                               (matchDistance[i, j - 1] + 1), matchDistance[i - 1, j - 1] + cost);

                        //Matrix i j 是参考串的索引
                        if (matchDistance[i - 1, j] + 1 == matchDistance[i, j])
                        {
                            myMatchDist[i, j].PreviousHop_i = i - 1;
                            myMatchDist[i, j].PreviousHop_j = j;
                            myMatchDist[i, j].Distance = 1;
                        }
                        else
                        {
                            if (matchDistance[i, j - 1] + 1 == matchDistance[i, j])
                            {
                                myMatchDist[i, j].PreviousHop_i = i;
                                myMatchDist[i, j].PreviousHop_j = j - 1;
                                myMatchDist[i, j].Distance = 1;
                            }
                            else
                            {
                                // Only this branch can record Distance 0, which makeRed counts as
                                // a same word.
                                myMatchDist[i, j].PreviousHop_i = i - 1;
                                myMatchDist[i, j].PreviousHop_j = j - 1;
                                myMatchDist[i, j].Distance = cost;
                            }
                        }
                    }
                // For a b c against a x c the path runs (3,3) cost 0, (2,2) cost 1, (1,1) cost 0,
                // and the distance is 1.
                return matchDistance[row, col];
            }
        }
        /// <summary>
        /// 将编辑距离中的不同答案的单词标注成红色，同时返回匹配的单词个数
        /// </summary>
        /// <param name="m"></param>
        /// <param name="n"></param>
        /// <param name="srcString"></param>
        /// <param name="myMatchDist"></param>
        /// <param name="myTargetWordArrayList"></param>
        /// <param name="SameNum"></param>
        /// <param name="differentNum"></param>
        /// <returns></returns>
        public string makeRed(int m, int n, string srcString, MatchRecord[,] myMatchDist, List<SentIndexWord> myTargetWordArrayList, out int SameNum, out int differentNum)
        {
            // m and n must be the matrix's row and column counts, and the list must hold the n
            // candidate tokens in order; isExist flags on that list are changed.
            SameNum = 0; differentNum = 0;
            StringBuilder stb = new StringBuilder();
            int i = m; int j = n;
            int _PreviousHop_i = 0;
            int _PreviousHop_j = 0;
            string result = "";
            while (true)
            {

                // Candidate tokens in columns never visited keep isExist false and end up red.
                if (i == 0 | j == 0)
                {
                    break;
                }


                // A step up keeps the same column, so a later visit overwrites the flag while both
                // visits are counted.
                if (myMatchDist[i, j].Distance != 0)
                {
                    myTargetWordArrayList[j - 1].isExist = false;
                    differentNum = differentNum + 1;
                }
                else
                {
                    myTargetWordArrayList[j - 1].isExist = true;
                    SameNum = SameNum + 1;
                }

                _PreviousHop_i = myMatchDist[i, j].PreviousHop_i;
                _PreviousHop_j = myMatchDist[i, j].PreviousHop_j;
                i = _PreviousHop_i;
                j = _PreviousHop_j;
            }

            string headStr = "";
            string specWord = "";
            string EndStr = "";
            // Wrapping from last to first keeps the offsets of tokens still to be processed valid;
            // "a x c" with x unmatched becomes "a <fontcolor=red>x</font> c".
            for (int k = myTargetWordArrayList.Count - 1; k >= 0; k--)
            {
                if (myTargetWordArrayList[k].isExist == false)
                {
                    headStr = srcString.Substring(0, myTargetWordArrayList[k].index);
                    specWord = srcString.Substring(myTargetWordArrayList[k].index, myTargetWordArrayList[k].wordLength);
                    EndStr = srcString.Substring(myTargetWordArrayList[k].index + myTargetWordArrayList[k].wordLength);
                    specWord = "<fontcolor=red>" + specWord + "</font>";
                    srcString = headStr + specWord + EndStr;

                }
            }
            result = srcString;
            return result;
        }
        #endregion
    }
}
