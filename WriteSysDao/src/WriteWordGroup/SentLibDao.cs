/*
 * Stores, indexes and searches example sentences held in the SentLib table, with a word index in
 * SentLibIndex, through one shared Entity Framework context. AddSentence and UpdateSentLib save a
 * sentence, split its text with a single regular expression, and write one index row per token
 * holding its position and the sentence's total token count. The fuzzy search path runs SentCheck,
 * GetMatchSentenceEx, getSentceByWordListEx, EditDistanceEx and makeRed in that order. It
 * tokenizes the query, uses the index to pick candidates that share words and fall within a length
 * window, aligns each candidate word by word, and keeps those whose share of matched words reaches
 * matchSum. The Search and Full variants follow the same path with small differences, and most
 * read methods return deferred IQueryable results.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using WriteSysEntity.DB;
using WriteSysUtil;
using WriteSysEntity.DBManager;
using System.Data;
using System.Text.RegularExpressions;
using System.Data.Objects;

using WriteSysUtil;

namespace WriteSysDao.WriteWordGroup
{
    /// <summary>
    /// All methods use the single DBContext below, so entities added or deleted by one call stay
    /// tracked on that context until a SaveChanges call commits them.
    /// </summary>
    public class SentLibDao
    {
        private const string className = "SentLibDao";
        /// <summary>
        /// Queries returned as IQueryable stay bound to this context and run only when enumerated,
        /// so the context must live at least as long as the caller uses those results.
        /// </summary>
        private WriteSysEntities DBContext;
        public SentLibDao()
        { 
            // Any exception from DBContextManager is swallowed and DBContext stays null, so the
            // problem only shows when a method first touches the context.
            try
            {
                DBContext = DBContextManager.GetDBContext();
            }
            catch (Exception)
            {

            }
        }
        public SentLibDao(WriteSysEntities mDBContext)
        { 
            // Uses the caller's context, so saves and queries here share change tracking with any
            // other code that holds the same context.
            DBContext = mDBContext;
        }
        /// <summary>
        /// 新增例句信息
        /// </summary>
        /// <param name="m_SentLib"></param>
        /// <returns></returns>
        public int InsertSentLib(SentLib m_SentLib)
        {
            try
            { 
                // Adds only the SentLib row and writes no SentLibIndex rows, so the word-based
                // matching methods cannot find this sentence; AddSentence writes both.
                DBContext.AddToSentLib(m_SentLib);
                var k = DBContext.SaveChanges();
                // SaveChanges writes the store-generated key back into the entity, so the new id
                // is read from the argument. Any failure is logged and returns -1.
                return m_SentLib.SentLibID;
                
            }
            catch (Exception expInfo)
            {
                WriteSysLog.PrintLog(expInfo.Message, "InsertSentLib", className);
                return -1;
            }
        }
        /// <summary>
        /// 修改例句信息
        /// </summary>
        /// <param name="m_SentLib"></param>
        /// <returns></returns>
        public bool UpdateSentLib(SentLib m_SentLib)
        {
            try
            {
                // The old index rows are only marked for deletion here and are removed by the same
                // SaveChanges that saves the field updates below.
                var sentIndexList = from sidx in DBContext.SentLibIndex
                                    where sidx.SentLibId == m_SentLib.SentLibID
                                    select sidx;

                foreach (var index in sentIndexList.ToList())
                {
                    DBContext.DeleteObject(index);
                }

                // First throws when the id does not exist; the catch logs that exception and
                // rethrows it.
                var oldSentLib = DBContext.SentLib.Where(p => p.SentLibID == m_SentLib.SentLibID).First();

                oldSentLib.CategoryID = m_SentLib.CategoryID;
                oldSentLib.ArticleTypeID = m_SentLib.ArticleTypeID;

                oldSentLib.SrcSent = m_SentLib.SrcSent;
                oldSentLib.ThemeId = m_SentLib.ThemeId;
                oldSentLib.Meaning = m_SentLib.Meaning;
                oldSentLib.Desc = m_SentLib.Desc;
                oldSentLib.RecTime = m_SentLib.RecTime;
                oldSentLib.Frequency = m_SentLib.Frequency;
                oldSentLib.SentLen = m_SentLib.SentLen;
                // Commits the index deletions and the new field values together, before the new
                // index is built from the updated SrcSent.
                int num = DBContext.SaveChanges();

                // The same pattern appears in AddSentence and in every matching method, and index
                // rows and query tokens must come from it for words to line up. At each position
                // three alternatives are tried left to right: a run of letters (ASCII, some
                // full-width ranges, underscore), a run of digits and dots, or one listed
                // punctuation mark. Text matching none of them, such as spaces or CJK ideographs,
                // produces no token.
                string pattern2 = @"([a-zA-Z\uFF21-\uFF3A\uFF41-\uFF5A\uFF66-\uFFDC_]+)|([0-9\uFF10-\uFF19-\.]+)|([\.。,，;；'‘’?？!！`~@#$%^&*()（）{}_+|<>《》【】·\[\]])";
                List<SentIndexWord> sentIndx = SplitterSentWord(m_SentLib.SrcSent, pattern2);

                List<SentLibIndex> sentIndexs = new List<SentLibIndex>();
                for (int i = 0; i < sentIndx.Count; i++)
                {
                    SentLibIndex model = new SentLibIndex();
                    model.SentLibId = m_SentLib.SentLibID;
                    model.WordName = sentIndx[i].word.Trim();
                    // Every index row of a sentence carries that sentence's total token count, and
                    // the matching queries filter on this value as the sentence length.
                    model.SentLength = sentIndx.Count;
                    // Zero-based token position, used later to order the joined rows.
                    model.OrderNumber = i;
                    model.NowDate = DateTime.Now;
                    sentIndexs.Add(model);
                }
                //把拆分单词保存起来
                if (!this.insertSentIndex(sentIndexs)) return false;

                return true;

            }
            catch (Exception expInfo)
            {
                WriteSysLog.PrintLog(expInfo.Message, "UpdateSentLib", className);

                throw expInfo;
            }
        }
        /// <summary>
        /// 删除例句
        /// </summary>
        /// <param name="m_SentLibId"></param>
        /// <returns></returns>
        public bool DeleteSentLib(int m_SentLibId)
        {
            try
            {
                // Only the SentLib row is deleted; unlike DeleteSentById, this method leaves the
                // sentence's SentLibIndex rows untouched. First throws if no row has this id.
                var sentLib = DBContext.SentLib.First(p => p.SentLibID == m_SentLibId);
                DBContext.DeleteObject(sentLib);
                //若SaveChanges().的数值小于1说明删除失败
                if (DBContext.SaveChanges() >= 1) return true;
                else return false;
            }
            catch (Exception expInfo)
            {
                WriteSysLog.PrintLog(expInfo.Message, "DeleteSentLib", className);
                throw expInfo;
            }
        }
        /// <summary>
        /// 获取例句信息
        /// </summary>
        /// <param name="m_SentLibId"></param>
        /// <returns></returns>
        public SentLib GetSentLibById(int m_SentLibId)
        {
            SentLib rtnMod = null;
            try
            {
                // First throws when no row matches, so this method either returns a sentence or
                // throws, and the null initial value is never returned.
                IQueryable<SentLib> results = from m in DBContext.SentLib 
                                              where m.SentLibID == m_SentLibId 
                                              select m;
                rtnMod = results.First<SentLib>();
            }
            catch (Exception expInfo)
            {
                WriteSysLog.PrintLog(expInfo.Message, "GetSentLibById", className);
                throw expInfo;
            }
            return rtnMod;
        }
        /// <summary>
        /// 获取全部例句信息
        /// </summary>
        /// <returns></returns>
        public IQueryable<SentLib> GetAllSentLib()
        {
            try
            {
                // The query is deferred, so database errors appear when the caller enumerates it,
                // outside this try block; the catch only sees errors raised while the query is
                // being built.
                var resultSentList = from m in DBContext.SentLib 
                                     select m;
                return resultSentList;
            }
            catch (Exception expInfo)
            {
                WriteSysLog.PrintLog(expInfo.Message, "GetAllSentLib", className);
                throw expInfo;
            }
        }
        /// <summary>
        /// 根据查询词获得对应的词库中的句子，为读写结合题库导出试卷用
        /// </summary>
        /// <param name="m_dict">查询词</param>
        /// <returns></returns>
        public IQueryable<SentLib> GetSentLibByDict(string m_dict)
        {
            IQueryable<SentLib> senList;
            try
            {
                // Matches the word anywhere inside SrcSent. Like the other query methods, it is
                // deferred.
                senList = from m in DBContext.SentLib
                          where m.SrcSent.Contains(m_dict)
                          select m;
                return senList;
            }
            catch (Exception expInfo)
            {
                WriteSysLog.PrintLog(expInfo.Message, "GetSentLibByDict", className);
                throw expInfo;
            }
        }

        /// <summary>
        /// 根据查询词获得对应的词库中的句子，为读写结合题库导出试卷用
        /// </summary>
        /// <param name="keyword">查询词</param>
        /// <returns></returns>
        public IQueryable<SentLib> GetSentLibByStartWith(string keyword)
        {
            IQueryable<SentLib> senList;
            try
            {
                // Prefix match with Distinct, sorted by sentence text and capped at ten rows.
                senList = (from m in DBContext.SentLib
                           where m.SrcSent.StartsWith(keyword)
                           select m).Distinct().OrderBy(p => p.SrcSent).Take(10);
                return senList;
            }
            catch (Exception expInfo)
            {
                WriteSysLog.PrintLog(expInfo.Message, "GetSentLibByDict", className);
                throw expInfo;
            }
        }


        /// <summary>
        /// 根据查询词获得对应的词库中的句子，为读写结合题库导出试卷用
        /// </summary>
        /// <param name="keyword">查询词</param>
        /// <param name="themeList"></param>
        /// <returns></returns>
        public IQueryable<SentLib> GetSentLibByStartWithByTheme(string keyword, List<int?> themeList)
        {
            IQueryable<SentLib> senList;
            try
            {
                // themeList.Contains becomes an IN test on ThemeId. Results are sorted by id and
                // capped at ten rows.
                senList = (from m in DBContext.SentLib
                           where m.SrcSent.StartsWith(keyword) && themeList.Contains(m.ThemeId)
                           select m).Distinct().OrderBy(p => p.SentLibID).Take(10);
                return senList;
            }
            catch (Exception expInfo)
            {
                WriteSysLog.PrintLog(expInfo.Message, "GetSentLibByDict", className);
                throw expInfo;
            }
        }

        
        /// <summary>
        /// 获取句子库中的句子信息　
        /// </summary>
        /// <param name="srcSent"></param>
        /// <param name="categoryID"></param>
        /// <param name="articleTypeID"></param>
        public IQueryable<SentLib> GetSentByConditions(string srcSent, int categoryID, int articleTypeID)
        {
            IQueryable<SentLib> senList;
            try
            {
                // All three conditions must hold, and the text must match exactly, not as a
                // substring.
                senList = (from m in DBContext.SentLib
                           where m.SrcSent == srcSent && m.CategoryID == categoryID &&
                           m.ArticleTypeID == articleTypeID
                           select m);
                return senList;
                           
            }
            catch (Exception expInfo)
            {
                throw expInfo;
            }
           
        }

        /// <summary>
        /// 获取全部通过分类或者类型id的句子
        /// </summary>
        /// <param name="categoryID"></param>
        /// <param name="articleTypeID"></param>
        public IQueryable<SentLib> GetAllSentByCataOrArtic(int categoryID, int articleTypeID)
        {
            IQueryable<SentLib> senList;
            try
            {
                // Both ids must match, so the two conditions are combined with AND.
                senList = from m in DBContext.SentLib
                          where m.CategoryID == categoryID && m.ArticleTypeID == articleTypeID
                          select m;
                return senList;

            }
            catch (Exception expInfo)
            {
                throw expInfo;
            }

        }


        /// <summary>
        ///  向数据库新增一条新记录
        /// </summary>
        /// <param name="m_Sent"></param>
        /// <returns></returns>

        public Boolean InsertASent(SentLib m_Sent)
        {
            try
            {
                // Does the same work as InsertSentLib, but reports success as a bool and rethrows
                // on failure instead of returning -1. It writes no index rows.
                DBContext.AddToSentLib(m_Sent);
                var rtn = DBContext.SaveChanges();
                if (rtn >= 1) return true; else return false;
            }
            catch (Exception expInfo)
            {
                WriteSysLog.PrintLog(expInfo.Message, "InsertStuExerSent", className);
                throw expInfo;
            }
        }


        /// <summary>
        /// 根据SentId删除一条记录
        /// </summary>
        /// <param name="m_SentId"></param>
        /// <returns></returns>
        public Boolean DeleteSentById(int m_SentId)
        {
            try
            {
                //读写结合句子索引表先删除索引文件
                var sentIndexList = from sidx in DBContext.SentLibIndex
                                    where sidx.SentLibId == m_SentId
                                    select sidx;

                // Index rows are marked for deletion before the sentence, so both deletions are
                // committed by the single SaveChanges below.
                foreach (var index in sentIndexList.ToList())
                {
                    DBContext.DeleteObject(index);
                }

                // Any exception in this block, including one raised when no sentence matches, is
                // logged and reported as false instead of being rethrown.
                var deleteSent = DBContext.SentLib.Where(p => p.SentLibID == m_SentId).FirstOrDefault();

                DBContext.DeleteObject(deleteSent);

                // The count returned by SaveChanges is not checked, so true only means that no
                // exception occurred.
                DBContext.SaveChanges();
                return true;
            }
            catch (Exception expInfo)
            {
                WriteSysLog.PrintLog(expInfo.Message, "DeleteStuExerSent", className);
                return false;
            }
        }


        /// <summary>
        /// 根据主键StuExerId获取起对应的句子集合

        /// </summary>
        /// <param name="stuExerId"></param>
        /// <returns></returns>
        public IQueryable<StuExerSent> GetStuExerSentByStuExerId(int stuExerId)
        {
            IQueryable<StuExerSent> senList;
            try
            {
                // Reads StuExerSent rows, not SentLib rows, filtered by exercise id; the query is
                // deferred.
                senList = from m in DBContext.StuExerSent
                          where m.StuExerID == stuExerId
                          select m;
                return senList;

            }
            catch (Exception expInfo)
            {

                WriteSysLog.PrintLog(expInfo.Message, "GetStuExerSentByStuExerId", className);
                throw expInfo;
            }

        }

        /// <summary>
        /// 按正则表达式把句子拆分为单词
        /// </summary>
        /// <param name="aSentence"></param>
        /// <param name="Pattern"></param>
        /// <returns></returns>
        public List<SentIndexWord> SplitterSentWord(string aSentence, string Pattern)
        {
            //读写结合句子索引
            Regex r = new Regex(Pattern);
            // Each match becomes a SentIndexWord holding its start offset and length in the
            // original string; makeRed uses these to wrap words in place. isExist starts false and
            // is set by makeRed. Example: "Hello, world 42." gives Hello at 0, "," at 5, world at
            // 7 and "42." at 13, because the digit class includes the dot.
            List<SentIndexWord> rtnList = new List<SentIndexWord>();

            MatchCollection mc = r.Matches(aSentence, 0);


            foreach (Match m in mc)
            {
                var word = new SentIndexWord();
                word.index = m.Index;
                word.isExist = false;
                word.word = m.Value;
                word.wordLength = m.Length;
                rtnList.Add(word);
            }
            return rtnList;
        }


        /// <summary>
        /// 上传句子提交时，对句子进行处理，并且保存到索引
        /// </summary>
        /// <param name="sent"></param>
        /// <returns></returns>
        public bool AddSentence(SentLib sent)
        {
            // Returns true only when the sentence is new in its theme, is saved, and its index
            // rows are saved. Any exception returns false.
            bool rtnResult = false;

            try
            {
                string returnMessage = "";

                int rtn = 0;

                string pattern2 = @"([a-zA-Z\uFF21-\uFF3A\uFF41-\uFF5A\uFF66-\uFFDC_]+)|([0-9\uFF10-\uFF19-\.]+)|([\.。,，;；'‘’?？!！`~@#$%^&*()（）{}_+|<>《》【】·\[\]])";

                //首先是保存句子
                rtn = this.insertSentence(sent, out returnMessage);

                //然后保存单词索引
                if (rtn == 0)
                {
                    // Runs only when insertSentence returns 0. Code 1 (duplicate) and code 2
                    // (error) leave rtnResult false, and returnMessage is not passed on.
                    List<SentIndexWord> sentIndx = SplitterSentWord(sent.SrcSent, pattern2);

                    List<SentLibIndex> sentIndexs = new List<SentLibIndex>();
                    for (int i = 0; i < sentIndx.Count; i++)
                    {
                        SentLibIndex model = new SentLibIndex();
                        // insertSentence returned 0, so SentLibID holds the stored key.
                        model.SentLibId = sent.SentLibID;
                        model.WordName = sentIndx[i].word.Trim();
                        // The count of every token, punctuation included, is stored on each row as
                        // the sentence length.
                        model.SentLength = sentIndx.Count;
                        model.OrderNumber = i;
                        model.NowDate = DateTime.Now;
                        sentIndexs.Add(model);
                    }
                    //把拆分单词保存起来

                    rtnResult = this.insertSentIndex(sentIndexs);
                }

                

                return rtnResult;
            }
            catch (Exception expInfo)
            {
                return rtnResult;
            }
        }


        /// <summary>
        /// 保存句子
        /// </summary>
        /// <param name="sent"></param>
        /// <param name="returnMessage"></param>
        /// <returns></returns>
        public int insertSentence(SentLib sent, out string returnMessage)
        {
            // Return codes: 0 means saved, 1 means the same text already exists in the same theme,
            // 2 means an exception occurred; returnMessage carries the matching text.
            // Convert.ToInt32 turns a null ThemeId into 0, so the duplicate check then runs
            // against theme 0.
            try
            {
                //首先查询同意题材下是否已经存在相同的句子

                var currentSentences = getSent(Convert.ToInt32(sent.ThemeId), sent.SrcSent);

                // Count runs the duplicate query now. If getSent returned null after an exception,
                // this line throws and the method returns 2.
                if (currentSentences.Count() > 0)
                {
                    returnMessage = "插入失败，数据库中有相同的记录，请检查！";
                    return 1;
                }
                else
                {
                    // SaveChanges fills sent.SentLibID, which AddSentence uses as the key for the
                    // index rows.
                    DBContext.SentLib.AddObject(sent);
                    DBContext.SaveChanges();

                    returnMessage = "添加句子成功";

                    return 0;
                }

            }
            catch (Exception exp)
            {
                returnMessage = exp.ToString().ToString();
            }

            //如果报错，返会非0值
            return 2;
        }

        /// <summary>
        /// 查询题材下的所有句子
        /// </summary>
        /// <param name="ThemeId"></param>
        /// <param name="srcSent"></param>
        /// <returns></returns>
        public IQueryable<SentLib> getSent(int ThemeId, string srcSent)
        {
            try
            {
                // Exact match on both theme and text. The method returns null only if building the
                // query throws.
                var selSent =
                               from m in DBContext.SentLib
                               where m.ThemeId == ThemeId && m.SrcSent == srcSent
                               select m;

                return selSent.Distinct();
            }
            catch (Exception exp)
            {

            }

            return null;
        }

        
        /// <summary>
        /// 把单词保存到数据库
        /// </summary>
        /// <param name="sentIndexList"></param>
        /// <returns></returns>
        public bool insertSentIndex(List<SentLibIndex> sentIndexList)
        {
            try
            {
                // All rows are attached first and then committed by one SaveChanges. An empty list
                // saves nothing and returns true, and any exception returns false.
                foreach (SentLibIndex sentIndex in sentIndexList)
                {
                    DBContext.SentLibIndex.AddObject(sentIndex);
                }

                DBContext.SaveChanges();

                return true;

            }
            catch (Exception exp)
            {
                
                return false;
            }
        }

        /// <summary>
        /// 句子模糊查询，返回匹配结果
        /// </summary>
        /// <param name="sent"></param>
        /// <param name="matchSum"></param>
        /// <param name="TopCount"></param>
        /// <param name="pMsg"></param>
        /// <param name="memSentList"></param>
        /// <returns></returns>
        public int SentCheck(string sent, int matchSum, int TopCount, out string pMsg, out List<MatchSent> memSentList)
        {
            // Tokenizes the input with the shared pattern and passes the words to
            // GetMatchSentenceEx. SignCount stays 0, so the length window depends only on the
            // token count. The message from GetMatchSentenceEx is then replaced and the method
            // returns 0 in every case, so callers detect input without tokens only through a null
            // memSentList.
            int rtn = 0;
            pMsg = "";

            int SignCount = 0;

            string pattern2 = @"([a-zA-Z\uFF21-\uFF3A\uFF41-\uFF5A\uFF66-\uFFDC_]+)|([0-9\uFF10-\uFF19-\.]+)|([\.。,，;；'‘’?？!！`~@#$%^&*()（）{}_+|<>《》【】·\[\]])";
            List<SentIndexWord> sentIndx = new List<SentIndexWord>();
            sentIndx = SplitterSentWord(sent, pattern2);

            List<string> wordList = new List<string>();

            string[] sentArray = new string[sentIndx.Count];

            for (int i = 0; i < sentIndx.Count; i++)
            {
                sentArray[i] = sentIndx[i].word;
            }
            memSentList = GetMatchSentenceEx(sent, sentArray, matchSum, TopCount, SignCount, out pMsg);

            pMsg = "获取成功";

            return rtn;
        }


        /// <summary>
        /// Finds stored sentences similar to memSentence word by word. It derives a length window
        /// from matchSum, fetches candidates through the index, scores each candidate id once by
        /// edit-distance alignment, and keeps those scoring at least matchSum, with unmatched words
        /// wrapped in red font markup. It returns null when arrayWord is empty.
        /// </summary>
        public List<MatchSent> GetMatchSentenceEx(string memSentence, string[] arrayWord, int matchSum, int TopCount, int SignCount, out string pMsg)
        {
            List<MatchSent> matchSentList = new List<MatchSent>();

            if (arrayWord.Length >= 1)
            {

                int senlen = 0;
                // Window example: 10 words with matchSum 80 give Acount = 10 * 20 / 100 = 2, so
                // Lower is 8 and Upper is 12. Candidates must then have a stored length of 8 to 12
                // and share at least 8 index rows with the query words. A matchSum of 100 gives a
                // window of exactly the query length.
                double Acount = 100 - matchSum;
                senlen = arrayWord.Length + SignCount;
                Acount = senlen * (Acount / 100);
                double ceilReturn = 0;
                ceilReturn = Math.Ceiling(Acount);
                int Upper = Convert.ToInt32(senlen + ceilReturn);
                int Lower = Convert.ToInt32(senlen - ceilReturn);
                try
                {
                    // Lower is passed both as the minimum number of shared index rows and as the
                    // minimum stored sentence length.
                    IQueryable<MatchSent> sentList = getSentceByWordListEx(arrayWord.ToList(), Lower, Upper, Lower, Upper);
                    HashSet<int> seenIds = new HashSet<int>();
                    foreach (var sent in sentList)
                    {                      
                            // The query returns one row for every index word of every candidate,
                            // so each sentence arrives many times; the set lets only its first row
                            // be scored.
                            if (!seenIds.Add(Convert.ToInt32(sent.sentId))) continue;
                            // An exact match after trimming scores 100 and is added with no markup
                            // and no edit-distance work.
                            if (sent.SrcSent.Trim().Equals(memSentence.Trim()))
                            {
                                MatchSent matchSent = new MatchSent();
                                matchSent.SrcSent = sent.SrcSent;
                                matchSent.Frequency = sent.Frequency;
                                matchSent.sentId = sent.sentId;
                                matchSent.sentlength = sent.sentlength;
                                matchSent.CreateDate = sent.CreateDate;

                                matchSent.Similarity = 100;
                                matchSentList.Add(matchSent);
                                continue;
                            }

                            string pattern = @"([a-zA-Z\uFF21-\uFF3A\uFF41-\uFF5A\uFF66-\uFFDC_]+)|([0-9\uFF10-\uFF19-\.]+)|([\.。,，;；'‘’?？!！`~@#$%^&*()（）{}_+|<>《》【】·\[\]])";
                            List<SentIndexWord> rtnList = new List<SentIndexWord>();
                            // The candidate is re-tokenized from its own text rather than read
                            // from its index rows, so the markup offsets refer to the same string
                            // that gets marked.
                            rtnList = SplitterSentWord(sent.SrcSent, pattern);

                            string[] array = new string[rtnList.Count];

                            for (int j = 0; j < rtnList.Count; j++)
                            {
                                array[j] = rtnList[j].word;
                            }

                            MatchSent matchSent1 = new MatchSent();
                            matchSent1.SrcSent = sent.SrcSent;
                            matchSent1.Frequency = sent.Frequency;
                            matchSent1.sentId = sent.sentId;
                            matchSent1.sentlength = sent.sentlength;
                            matchSent1.CreateDate = sent.CreateDate;



                            WriteSysUtil.MatchRecord[,] myMatchDist;

                            // The distance value itself is not used for the score; the backpointer
                            // table filled into myMatchDist is what makeRed walks.
                            double N = EditDistanceEx(arrayWord, array, out myMatchDist);
                            int sub = 0;
                            int add = 0;

                            string ssred = makeRed(arrayWord.Length, array.Length, sent.SrcSent, myMatchDist, rtnList, out sub, out add);

                            double accuracy = 0.00;
                            // The score is the number of aligned equal words divided by the longer
                            // word list. Example: query [a, b, c] against candidate "a x c" aligns
                            // a and c, so sub is 2 and accuracy is 2/3. Similarity is then
                            // Convert.ToInt32(66.67) = 67, and with matchSum 60 the text becomes
                            // "a <fontcolor=red>x</font> c".
                            accuracy = Convert.ToDouble(sub) / Math.Max(arrayWord.Length, array.Length);

                            if (accuracy * 100 >= matchSum)
                            {
                                matchSent1.SrcSent = ssred;
                                matchSent1.Similarity = Convert.ToInt32(accuracy * 100);
                                matchSentList.Add(matchSent1);
                            }
                    }
                }
                catch (Exception exp1)
                {
                    // An exception ends the loop. pMsg is overwritten just below, so the caller
                    // receives the partial list together with the success text.
                    pMsg = exp1.Message.ToString();
                }

                pMsg = "获取匹配句成功";

                return matchSentList;
                
            }
            else
            {
                pMsg = "匹配句不能进行拆分。";
                return null;
            }
        }

        /// <summary>
        /// 根据词组查询
        /// </summary>
        /// <param name="wordList"></param>
        /// <returns></returns>
        public IQueryable<MatchSent> getSentceByWordListEx(List<string> wordList, int minRecNum, int maxRecNum, int minSentLen, int maxSentLen)
        {
            // Works in two steps: first it finds the ids of sentences whose index rows match the
            // words, then a join returns one MatchSent for each index row of those sentences,
            // ordered by position. It returns null if anything throws, and the caller's foreach
            // over null then throws inside the caller's try.
            try
            {

                //先得到句子组
                var sentGroups =
                                from sentIdList in DBContext.SentLibIndex
                                where wordList.Distinct().Contains(sentIdList.WordName) && sentIdList.SentLength >= minSentLen && sentIdList.SentLength <= maxSentLen
                                group sentIdList by sentIdList.SentLibId into sentGroup
                                where sentGroup.Count() >= minRecNum
                                select new { sentId = sentGroup.Key };

                var sentGroups1 = sentGroups.Distinct();

                int sentCount = sentGroups1.Count();


                List<int> sentList = new List<int>();

                // Enumerating here runs the grouping query and copies the ids into memory, so the
                // join below sends them as constants in an IN list.
                foreach (var s in sentGroups1)
                {
                    sentList.Add(Convert.ToInt32(s.sentId));
                }

                int totalRecord = 0;

                //然后关联，并且查询
                var sentList1 = DBContext.SentLib.Join(DBContext.SentLibIndex, sent => sent.SentLibID,
                    sentIndex => sentIndex.SentLibId, (sent, sentIndex) => new { sent = sent, sentIndex = sentIndex }).Where(p => sentList.Contains((int)p.sentIndex.SentLibId)).OrderBy(p => p.sentIndex.OrderNumber).Select(p =>
                        new MatchSent
                        {
                            sentId = p.sent.SentLibID,
                            SrcSent = p.sent.SrcSent,
                            sentWord = p.sentIndex.WordName,
                            sentlength = (int)p.sentIndex.SentLength,
                            pos = (int)p.sentIndex.OrderNumber
                        }).Distinct().OrderBy(p => p.pos);



                return sentList1;

            }
            catch (Exception exp)
            {

            }

            return null;
        }

        /// <summary>
        /// Returns the smallest of the three values, as used by the edit-distance recurrence.
        /// </summary>
        public static int min(int a, int b, int c)
        {
            int m = a;
            if (m > b) m = b;
            if (m > c) m = c;
            return m;
        }

        /// <summary>
        /// 模糊查询编辑距离
        /// </summary>
        /// <param name="str1"></param>
        /// <param name="str2"></param>
        /// <param name="myMatchDist"></param>
        /// <returns></returns>
        public int EditDistanceEx(string[] str1, string[] str2, out WriteSysUtil.MatchRecord[,] myMatchDist)
        {
            // Computes word-level Levenshtein distance, with str1 as the rows and str2 as the
            // columns, comparing trimmed words for equality. Alongside d, it fills myMatchDist
            // with one backpointer per cell for makeRed to follow.
            int n = str1.Length;
            int m = str2.Length;
            int[,] d = new int[n + 1, m + 1];
            myMatchDist = new WriteSysUtil.MatchRecord[n + 1, m + 1];

            int i, j;
            // Border values: turning i words into no words costs i deletions, and the same holds
            // for j columns.
            for (i = 0; i <= n; i++) d[i, 0] = i;
            for (j = 0; j <= m; j++) d[0, j] = j;

            // Every cell, including row 0 and column 0, gets a zeroed record, so border cells keep
            // hop (0, 0) and Distance 0.
            for (i = 0; i <= n; i++)
            {
                for (j = 0; j <= m; j++)
                {
                    myMatchDist[i, j] = new WriteSysUtil.MatchRecord();
                    myMatchDist[i, j].PreviousHop_i = 0;
                    myMatchDist[i, j].PreviousHop_j = 0;
                    myMatchDist[i, j].Distance = 0;

                }
            }

            // When either side is empty, the distance is the other side's length and the table
            // stays zeroed, so makeRed stops at once and counts no matches.
            if (n == 0) return m;

            if (m == 0)
            { return n; }

            for (i = 1; i <= n; i++)
            {
                for (j = 1; j <= m; j++)
                {
                    int temp;
                    if (str1[i - 1].Trim().Equals(str2[j - 1].Trim()))
                    {
                        temp = 0;
                    }
                    else
                    {
                        temp = 1;
                    }

                    // Takes the cheapest of three steps: drop the str1 word, insert the str2 word,
                    // or align the two words (free when they are equal).
                    d[i, j] = min(d[i - 1, j] + 1, d[i, j - 1] + 1, d[i - 1, j - 1] + temp);

                    // Ties are broken in a fixed order: the vertical step first, then the
                    // horizontal step, then the diagonal. Only a diagonal step on equal words
                    // records Distance 0, and makeRed counts that as a match. For [a, b, c]
                    // against [a, x, c], cells (1,1) and (3,3) are diagonal with Distance 0, while
                    // (2,2) is diagonal with Distance 1.
                    if (d[i - 1, j] + 1 == d[i, j])
                    {
                        myMatchDist[i, j].PreviousHop_i = i - 1;
                        myMatchDist[i, j].PreviousHop_j = j;
                        myMatchDist[i, j].Distance = 1;
                    }
                    else
                    {
                        if (d[i, j - 1] + 1 == d[i, j])
                        {
                            myMatchDist[i, j].PreviousHop_i = i;
                            myMatchDist[i, j].PreviousHop_j = j - 1;
                            myMatchDist[i, j].Distance = 1;
                        }
                        else
                        {
                            myMatchDist[i, j].PreviousHop_i = i - 1;
                            myMatchDist[i, j].PreviousHop_j = j - 1;
                            myMatchDist[i, j].Distance = temp;
                        }
                    }
                }
            }
            return d[n, m];
        }

        /// <summary>
        /// Walks myMatchDist from (m, n) back along the backpointers until the row or column
        /// reaches 0. At each cell, target word j-1 is flagged present when Distance is 0 (SameNum
        /// grows) and absent otherwise (differentNum grows). Every word still flagged absent is
        /// then wrapped in red font markup within srcString. m and n must equal the query and
        /// target word counts used to build the table.
        /// </summary>
        public string makeRed(int m, int n, string srcString, WriteSysUtil.MatchRecord[,] myMatchDist, List<SentIndexWord> myTargetWordArrayList, out int SameNum, out int differentNum)
        {
            SameNum = 0;
            differentNum = 0;
            System.Text.StringBuilder sb = new System.Text.StringBuilder();

            int i = m;
            int j = n;
            int temp_i = 0;
            int temp_j = 0;
            string rtn = "";

            while (true)
            {

                // Row 0 and column 0 hold no words, so the walk ends as soon as it reaches either
                // one.
                if (i == 0 | j == 0)
                {
                    break;
                }


                if (myMatchDist[i, j].Distance != 0)
                {
                    // A vertical step keeps j, so the same target word can be visited twice, and
                    // the later visit, nearer the sentence start, sets the final flag. Target
                    // words the walk never reaches keep the false flag set by SplitterSentWord.
                    myTargetWordArrayList[j - 1].isExist = false;
                    differentNum = differentNum + 1;
                }
                else
                {
                    myTargetWordArrayList[j - 1].isExist = true;
                    SameNum = SameNum + 1;
                }


                temp_i = myMatchDist[i, j].PreviousHop_i;
                temp_j = myMatchDist[i, j].PreviousHop_j;
                i = temp_i;
                j = temp_j;
            }

            string tempSrcString = "";
            string tempMiddleStr = "";
            string tempRightString = "";
            // Works from the last word back to the first, so inserting markup never shifts the
            // offsets of words still to be processed. In "a x c", x at offset 2 becomes "a
            // <fontcolor=red>x</font> c".
            for (int ii = myTargetWordArrayList.Count() - 1; ii >= 0; ii--)
            {
                if (myTargetWordArrayList[ii].isExist == false)
                {
                    tempSrcString = srcString.Substring(0, (myTargetWordArrayList[ii].index));
                    tempMiddleStr = srcString.Substring((myTargetWordArrayList[ii].index), (myTargetWordArrayList[ii].wordLength));
                    tempRightString = srcString.Substring((myTargetWordArrayList[ii].index + myTargetWordArrayList[ii].wordLength));
                    tempMiddleStr = "<fontcolor=red>" + tempMiddleStr + "</font>";
                    srcString = tempSrcString + tempMiddleStr + tempRightString;
                }
            }

            rtn = srcString;

            return rtn;
        }



        /// <summary>
        /// 模糊查询句子，获得匹配句子
        /// </summary>
        /// <param name="keyword"></param>
        /// <param name="themeList"></param>
        /// <returns></returns>
        public IQueryable<MatchSent> GetSentLibByStartWithByThemeEx(string keyword, List<int?> themeList)
        {
            // Uses the same filter as GetSentLibByStartWithByTheme, but projects id, text and
            // Meaning into MatchSent and applies no row cap.
            IQueryable<MatchSent> senList;
            try
            {
                var sentList = from sent in DBContext.SentLib
                               where sent.SrcSent.StartsWith(keyword) && themeList.Contains(sent.ThemeId)
                               select new MatchSent
                               {
                                   sentId = sent.SentLibID,
                                   SrcSent = sent.SrcSent,
                                   Meaning = sent.Meaning

                               };
                senList = sentList.Distinct().OrderBy(p => p.sentId);


                return senList;
            }
            catch (Exception expInfo)
            {
                WriteSysLog.PrintLog(expInfo.Message, "GetSentLibByDict", className);
                throw expInfo;
            }
        }


        /// <summary>
        /// Follows the same steps as SentCheck but calls GetMatchSentenceSearch, whose results also
        /// carry Meaning and whose text gets no markup.
        /// </summary>
        public int SentCheckSearch(string sent, int matchSum, int TopCount, out string pMsg, out List<MatchSent> memSentList)
        {
            int rtn = 0;
            pMsg = "";

            int SignCount = 0;

            string pattern2 = @"([a-zA-Z\uFF21-\uFF3A\uFF41-\uFF5A\uFF66-\uFFDC_]+)|([0-9\uFF10-\uFF19-\.]+)|([\.。,，;；'‘’?？!！`~@#$%^&*()（）{}_+|<>《》【】·\[\]])";
            List<SentIndexWord> sentIndx = new List<SentIndexWord>();
            sentIndx = SplitterSentWord(sent, pattern2);

            List<string> wordList = new List<string>();

            string[] sentArray = new string[sentIndx.Count];

            for (int i = 0; i < sentIndx.Count; i++)
            {
                sentArray[i] = sentIndx[i].word;
            }
            memSentList = GetMatchSentenceSearch(sent, sentArray, matchSum, TopCount, SignCount, out pMsg);

            pMsg = "获取成功";

            return rtn;
        }

       


        /// <summary>
        /// Mirrors GetMatchSentenceEx with the same window, deduplication and scoring; it differs
        /// by copying Meaning and by calling makeRedSearch instead of makeRed. Example: 5 words
        /// with matchSum 70 give Acount 1.5, ceiling 2, and a window of 3 to 7.
        /// </summary>
        public List<MatchSent> GetMatchSentenceSearch(string memSentence, string[] arrayWord, int matchSum, int TopCount, int SignCount, out string pMsg)
        {
            List<MatchSent> matchSentList = new List<MatchSent>();

            if (arrayWord.Length >= 1)
            {

                int senlen = 0;
                double Acount = 100 - matchSum;
                senlen = arrayWord.Length + SignCount;
                Acount = senlen * (Acount / 100);
                double ceilReturn = 0;
                ceilReturn = Math.Ceiling(Acount);
                int Upper = Convert.ToInt32(senlen + ceilReturn);
                int Lower = Convert.ToInt32(senlen - ceilReturn);
                try
                {
                    IQueryable<MatchSent> sentList = getSentceByWordListSearch(arrayWord.ToList(), Lower, Upper, Lower, Upper);
                    HashSet<int> seenIds = new HashSet<int>();
                    foreach (var sent in sentList)
                    {
                        // Each candidate id is scored once, because the query returns one row per
                        // index word.
                        if (!seenIds.Add(Convert.ToInt32(sent.sentId))) continue;
                        if (sent.SrcSent.Trim().Equals(memSentence.Trim()))
                        {
                            MatchSent matchSent = new MatchSent();
                            matchSent.SrcSent = sent.SrcSent;
                            matchSent.Meaning = sent.Meaning;

                            matchSent.Frequency = sent.Frequency;
                            matchSent.sentId = sent.sentId;
                            matchSent.sentlength = sent.sentlength;
                            matchSent.CreateDate = sent.CreateDate;

                            matchSent.Similarity = 100;
                            matchSentList.Add(matchSent);
                            continue;
                        }

                        string pattern = @"([a-zA-Z\uFF21-\uFF3A\uFF41-\uFF5A\uFF66-\uFFDC_]+)|([0-9\uFF10-\uFF19-\.]+)|([\.。,，;；'‘’?？!！`~@#$%^&*()（）{}_+|<>《》【】·\[\]])";
                        List<SentIndexWord> rtnList = new List<SentIndexWord>();
                        rtnList = SplitterSentWord(sent.SrcSent, pattern);

                        string[] array = new string[rtnList.Count];

                        for (int j = 0; j < rtnList.Count; j++)
                        {
                            array[j] = rtnList[j].word;
                        }

                        MatchSent matchSent1 = new MatchSent();
                        matchSent1.SrcSent = sent.SrcSent;
                        matchSent1.Meaning = sent.Meaning;

                        matchSent1.Frequency = sent.Frequency;
                        matchSent1.sentId = sent.sentId;
                        matchSent1.sentlength = sent.sentlength;
                        matchSent1.CreateDate = sent.CreateDate;

                        WriteSysUtil.MatchRecord[,] myMatchDist;

                        double N = EditDistanceEx(arrayWord, array, out myMatchDist);
                        int sub = 0;
                        int add = 0;

                        string ssred = makeRedSearch(arrayWord.Length, array.Length, sent.SrcSent, myMatchDist, rtnList, out sub, out add);

                        double accuracy = 0.00;
                        // As in GetMatchSentenceEx, the score is matched words over the longer
                        // list, so a longer candidate lowers the score even when every query word
                        // is matched.
                        accuracy = Convert.ToDouble(sub) / Math.Max(arrayWord.Length, array.Length);

                        if (accuracy * 100 >= matchSum)
                        {
                            matchSent1.SrcSent = ssred;
                            matchSent1.Similarity = Convert.ToInt32(accuracy * 100);
                            matchSentList.Add(matchSent1);
                        }
                    }
                }
                catch (Exception exp1)
                {
                    pMsg = exp1.Message.ToString();
                }

                pMsg = "获取匹配句成功";

                return matchSentList;

            }
            else
            {
                pMsg = "匹配句不能进行拆分。";
                return null;
            }
        }

        /// <summary>
        /// Performs the same walk and counts as makeRed. Its rebuild loop cuts each absent word out
        /// and joins the three parts again without markup, so the returned text equals srcString.
        /// The counts and the isExist flags carry the result.
        /// </summary>
        public string makeRedSearch(int m, int n, string srcString, WriteSysUtil.MatchRecord[,] myMatchDist, List<SentIndexWord> myTargetWordArrayList, out int SameNum, out int differentNum)
        {
            SameNum = 0;
            differentNum = 0;
            System.Text.StringBuilder sb = new System.Text.StringBuilder();

            int i = m;
            int j = n;
            int temp_i = 0;
            int temp_j = 0;
            string rtn = "";

            while (true)
            {

                if (i == 0 | j == 0)
                {
                    break;
                }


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


                temp_i = myMatchDist[i, j].PreviousHop_i;
                temp_j = myMatchDist[i, j].PreviousHop_j;
                i = temp_i;
                j = temp_j;
            }

            string tempSrcString = "";
            string tempMiddleStr = "";
            string tempRightString = "";
            for (int ii = myTargetWordArrayList.Count() - 1; ii >= 0; ii--)
            {
                if (myTargetWordArrayList[ii].isExist == false)
                {
                    tempSrcString = srcString.Substring(0, (myTargetWordArrayList[ii].index));
                    tempMiddleStr = srcString.Substring((myTargetWordArrayList[ii].index), (myTargetWordArrayList[ii].wordLength));
                    tempRightString = srcString.Substring((myTargetWordArrayList[ii].index + myTargetWordArrayList[ii].wordLength));
                    srcString = tempSrcString + tempMiddleStr + tempRightString;
                }
            }

            rtn = srcString;

            return rtn;
        }

        /// <summary>
        /// Tokenizes sent and returns, through myMatchSent, a query for every stored sentence that
        /// shares at least one token with it, or null when sent has no tokens. The return value is
        /// always 0.
        /// </summary>
        public int SentFull(string sent, int TopCount, out IQueryable<MatchSent> myMatchSent)
        {
            int rtn = 0;

            string pattern2 = @"([a-zA-Z\uFF21-\uFF3A\uFF41-\uFF5A\uFF66-\uFFDC_]+)|([0-9\uFF10-\uFF19-\.]+)|([\.。,，;；'‘’?？!！`~@#$%^&*()（）{}_+|<>《》【】·\[\]])";
            List<SentIndexWord> sentIndx = new List<SentIndexWord>();
            sentIndx = SplitterSentWord(sent, pattern2);

            List<string> wordList = new List<string>();

            string[] sentArray = new string[sentIndx.Count];

            for (int i = 0; i < sentIndx.Count; i++)
            {
                sentArray[i] = sentIndx[i].word;
            }
            myMatchSent = GetMatchSentenceFull(sentArray);
            return rtn;
        }

        /// <summary>
        /// Returns null for an empty word array, so callers must check the result before
        /// enumerating it.
        /// </summary>
        public IQueryable<MatchSent> GetMatchSentenceFull(string[] arrayWord)
        {
            IQueryable<MatchSent> matchSentList = null;

            if (arrayWord.Length >= 1)
            {
                matchSentList = getSentceByWordListFull(arrayWord.ToList());
            }

            return matchSentList;
        }



        /// <summary>
        /// 根据词组查询
        /// </summary>
        /// <param name="wordList"></param>
        /// <returns></returns>
        public IQueryable<MatchSent> getSentceByWordListFull(List<string> wordList)
        {
            // Applies no length window and no minimum count, so one shared index word is enough.
            // The ids are fetched eagerly (both Count and the loop query the database), and the
            // returned query selects those sentences with Meaning, ordered by id. It returns null
            // if anything throws.
            try
            {

                //先得到句子组
                var sentGroups =
                                from sentIdList in DBContext.SentLibIndex
                                where wordList.Distinct().Contains(sentIdList.WordName)
                                group sentIdList by sentIdList.SentLibId into sentGroup
                                select new { sentId = sentGroup.Key };

                var sentGroups1 = sentGroups.Distinct();

                int sentCount = sentGroups1.Count();


                List<int> sentList = new List<int>();

                foreach (var s in sentGroups1)
                {
                    sentList.Add(Convert.ToInt32(s.sentId));
                }

                // sentList is a local list, so Contains becomes an IN test with the ids sent as
                // constants.
                var matchSentList = DBContext.SentLib.Where(sent => sentList.Contains(sent.SentLibID));

                IQueryable<MatchSent> resultSents = from sent in matchSentList
                                                    orderby sent.SentLibID
                                                    select new MatchSent
                                                    {
                                                        sentId = sent.SentLibID,
                                                        SrcSent = sent.SrcSent,
                                                        Meaning = sent.Meaning

                                                    };

                resultSents = resultSents.Distinct().OrderBy(p => p.sentId);

                return resultSents;
            }
            catch (Exception exp)
            {

            }

            return null;
        }


        /// <summary>
        /// 根据词组查询
        /// </summary>
        /// <param name="wordList"></param>
        /// <returns></returns>
        public IQueryable<MatchSent> getSentceByWordListSearch(List<string> wordList, int minRecNum, int maxRecNum, int minSentLen, int maxSentLen)
        {
            // Same as getSentceByWordListEx, but it also projects Meaning, which
            // GetMatchSentenceSearch copies into its results.
            try
            {

                //先得到句子组
                var sentGroups =
                                from sentIdList in DBContext.SentLibIndex
                                where wordList.Distinct().Contains(sentIdList.WordName) && sentIdList.SentLength >= minSentLen && sentIdList.SentLength <= maxSentLen
                                group sentIdList by sentIdList.SentLibId into sentGroup
                                where sentGroup.Count() >= minRecNum
                                select new { sentId = sentGroup.Key };

                var sentGroups1 = sentGroups.Distinct();

                int sentCount = sentGroups1.Count();


                List<int> sentList = new List<int>();

                foreach (var s in sentGroups1)
                {
                    sentList.Add(Convert.ToInt32(s.sentId));
                }

                int totalRecord = 0;

                //然后关联，并且查询
                var sentList1 = DBContext.SentLib.Join(DBContext.SentLibIndex, sent => sent.SentLibID,
                    sentIndex => sentIndex.SentLibId, (sent, sentIndex) => new { sent = sent, sentIndex = sentIndex }).Where(p => sentList.Contains((int)p.sentIndex.SentLibId)).OrderBy(p => p.sentIndex.OrderNumber).Select(p =>
                        new MatchSent
                        {
                            sentId = p.sent.SentLibID,
                            SrcSent = p.sent.SrcSent,
                            sentWord = p.sentIndex.WordName,
                            Meaning = p.sent.Meaning,
                            sentlength = (int)p.sentIndex.SentLength,
                            pos = (int)p.sentIndex.OrderNumber
                        }).Distinct().OrderBy(p => p.pos);



                return sentList1;

            }
            catch (Exception exp)
            {

            }

            return null;
        }







        public int getAllSentCountByPro(string sentword, List<int?> ThemeList)
        {
            IQueryable<SentLib> SentList;
            int sentCount;
            try
            {
                SentList = this.DBContext.SentLib;
                // Counts distinct ids of sentences that contain sentword anywhere and whose
                // ThemeId is in ThemeList, running the query immediately.
                sentCount = SentList.Where(sentence => sentence.SrcSent.Contains(sentword) && ThemeList.Contains(sentence.ThemeId)).Select(sentence => sentence.SentLibID).Distinct().Count();
                return sentCount;
            }
            catch (Exception exp)
            {
                // Any exception returns 0, so a failure looks the same to callers as no matches.
                return 0;
            }
        }

        /// <summary>
        /// 获取句子库中的句子信息　
        /// </summary>
        /// <param name="m_SrcSent"></param>
        /// <param name="ThemeList"></param>
        /// <param name="page"></param>
        public IQueryable<SentLib> GetSentLibByStringCondition(string m_SrcSent, List<int?> ThemeList, PageInfo page)
        {
            // Returns one page of sentences that contain m_SrcSent within the given themes.
            // CurrentPage is zero-based: with CurrentPage 2 and PageSize 10, the first step keeps
            // the 30 smallest distinct ids, and the second skips 20 and takes the 21st to 30th.
            try
            {
                IQueryable<SentLib> SentList;
                IQueryable<SentLibIndex> SentLibIndexs;
                int sentCount;

                IQueryable<int> sentIdList, sentIdList1;

                SentList = DBContext.SentLib;
                SentLibIndexs = DBContext.SentLibIndex;

                sentCount = 0;
                sentCount = (page.CurrentPage + 1) * page.PageSize;

                // The inner join with SentLibIndex keeps only sentences that have at least one
                // index row. Because the join repeats each sentence once per row, the id step
                // below uses Distinct.
                var groups = from sentence in SentList
                             join sentIndex in SentLibIndexs on sentence.SentLibID equals sentIndex.SentLibId
                             where sentence.SrcSent.Contains(m_SrcSent) && ThemeList.Contains(sentence.ThemeId)
                             select new { sentence = sentence, sentIndex = sentIndex };

                sentIdList = (from sentId in groups
                              orderby sentId.sentence.SentLibID
                              select sentId.sentence.SentLibID).Distinct().OrderBy(p => p).Take(sentCount);


                sentIdList1 = (from p in sentIdList
                               orderby p
                               select p).Skip(page.CurrentPage * page.PageSize).Take(page.PageSize);


                // The page's ids are loaded here. The returned query is deferred and has no
                // ordering of its own, so callers that need id order must sort it.
                var sentList0 = sentIdList1.ToList();

                var sentList = from sentence in SentList
                               where sentList0.Contains(sentence.SentLibID)
                               select sentence;


                return sentList;
            }
            catch (Exception exp)
            {
                WriteSysLog.PrintLog(exp.Message, "GetWriteSkillByStringCondition", className);
                throw exp;
            }
        }

        
    } 
}
