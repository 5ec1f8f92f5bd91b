/*
 * Wraps StuExerSentDao calls for student exercise sentences and their index entries. Each call
 * builds a new DAO over the instance's DBContext. Each wrapper catches any exception, logs its
 * message with a method label and className, and returns false or null. The last method works only
 * in memory: it counts how often each index word occurs in each student's exercise text and never
 * touches the context.
 */
using System;
using System.Linq;
using WriteSysEntity.DB;
using WriteSysEntity.DBManager;
using WriteSysUtil;
using WriteSysDao.SentLibManage;
using SentLibDao_bak = WriteSysDao.SentLibManage.StuExerSentDao; // the older name of StuExerSentDao, which holds all its members

namespace WriteSysBll.SentLibBll
{
    /// <summary>
    /// Sentence-level access for student exercises through SentLibDao_bak on the shared context;
    /// errors give false or null.
    /// </summary>
    public class StuExerSentBll
    {
        /// <summary>
        /// Class label passed to every log call in this file.
        /// </summary>
        private const string className = "StuExerSentBll";
        /// <summary>
        /// Handed to every DAO this class creates; only a constructor sets it.
        /// </summary>
        private WriteSysEntities DBContext;

        public StuExerSentBll()
        {
            try
            {
                // If getting the shared context throws, the exception is swallowed and DBContext
                // stays null. Later calls hand that null to the DAO, and anything it throws is
                // logged and turned into false or null.
                DBContext = DBContextManager.GetDBContext();
            }
            catch (Exception)
            {
            }
        }

        public StuExerSentBll(WriteSysEntities mDBContext)
        {
            // Lets a caller pass in its own context so several business objects work against the
            // same one.
            DBContext = mDBContext;
        }

        public bool InsertStuExerSent(StuExerSent m_StuExerSent)
        {
            try
            {
                SentLibDao_bak mSentLibDao = new SentLibDao_bak(DBContext);
                // Passes on the DAO's own bool, so a false result can mean either that the DAO
                // reported failure or that an exception was caught.
                return mSentLibDao.InsertStuExerSent(m_StuExerSent);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "InsertStuExerSent", className);
                return false;
            }
        }

        public bool DeleteStuExerSent(int m_StuExerSentId)
        {
            try
            {
                SentLibDao_bak mSentLibDao = new SentLibDao_bak(DBContext);
                return mSentLibDao.DeleteStuExerSent(m_StuExerSentId);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "DeleteStuExerSent", className);
                return false;
            }
        }

        /// <summary>
        /// Removes every sentence of one student exercise in one DAO call.
        /// </summary>
        public bool DeleteStuExerSentByStuExerId(int m_StuExerId)
        {
            try
            {
                SentLibDao_bak mSentLibDao = new SentLibDao_bak(DBContext);
                return mSentLibDao.DeleteStuExerSentByStuExerId(m_StuExerId);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "DeleteStuExerSentByStuExerId", className);
                return false;
            }

        }
        public IQueryable<StuExerSent> GetAllStuExerSent()
        {
            try
            {
                SentLibDao_bak mSentLibDao = new SentLibDao_bak(DBContext);
                // The query is returned as it stands; if it is deferred, errors raised while the
                // caller enumerates it are not caught by this try block.
                return mSentLibDao.GetAllStuExerSent();
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetAllStuExerSent", className);
                return null;
            }
        }
        public IQueryable<StuExerSent> GetStuExerSentByStuExerId(int stuExerId)
        {
            try
            {
                SentLibDao_bak mSentLibDao = new SentLibDao_bak(DBContext);
                return mSentLibDao.GetStuExerSentByStuExerId(stuExerId);;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetStuExerSentByStuExerId", className);
                return null;
            }
        }

        /// <summary>
        /// Returns only the index strings, not full sentence entities.
        /// </summary>
        public IQueryable<string> GetStuExerSentIndexByStuExerId(int stuExerId)
        {
            try
            {
                SentLibDao_bak mSentLibDao = new SentLibDao_bak(DBContext);
                return mSentLibDao.GetStuExerSentIndexByStuExerId(stuExerId);
            }
            catch (Exception ex)
            {
                // Logs under the GetStuExerSentByStuExerId name, as do the next handler and this
                // method's sibling.
                WriteSysLog.PrintLog(ex.Message, "GetStuExerSentByStuExerId", className);
                return null;
            }
        }

        /// <summary>
        /// Keyed by teacher exercise; a string-valued counterpart of
        /// GetStuExerSentIndexByTeaExerId.
        /// </summary>
        public IQueryable<string> GetStuExerSentIndexByTeachExerId(int teaExerId)
        {
            try
            {
                SentLibDao_bak mSentLibDao = new SentLibDao_bak(DBContext);
                return mSentLibDao.GetStuExerSentIndexByTeachExerId(teaExerId);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetStuExerSentByStuExerId", className);
                return null;
            }
        }

        /// <summary>
        /// Near-identical name to the method above but returns StuExerSentIndex entities instead of
        /// strings.
        /// </summary>
        public IQueryable<StuExerSentIndex> GetStuExerSentIndexByTeaExerId(int teaExerId)
        {
            try
            {
                SentLibDao_bak mSentLibDao = new SentLibDao_bak(DBContext);
                return mSentLibDao.GetStuExerSentIndexByTeaExerId(teaExerId);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetStuExerSentIndexByTeaExerId", className);
                return null;
            }
        }

        public StuExerSent GetStuExerSentById(int sentId)
        {
            try
            {
                SentLibDao_bak mSentLibDao = new SentLibDao_bak(DBContext);
                return mSentLibDao.GetStuExerSentById(sentId);
            }
            catch (Exception ex)
            {
                // The log name is borrowed from another method, so these errors appear under
                // GetStuExerSentIndexByTeaExerId.
                WriteSysLog.PrintLog(ex.Message, "GetStuExerSentIndexByTeaExerId", className);
                return null;
            }
        }

        /// <summary>
        /// 单词使用情况：练习句子索引中的每个单词（不分大小写，不含标点、数字）在各学生作文中的使用次数、
        /// 占该生总词数的百分比，以及每个学生的平均使用次数
        /// </summary>
        public System.Collections.Generic.List<StuExerSentIndexEntity> GetStuExerWordUseInfoEntity(System.Collections.Generic.IEnumerable<StuExerSentIndex> sentIndex, System.Collections.Generic.IEnumerable<StuExerEntity> stuExers)
        {
            // Accepts an index word only if the whole string is ASCII letters, fullwidth Latin
            // letters, characters in the FF66–FFDC range, or underscores. Names with digits,
            // spaces or punctuation, such as "well-known", are skipped.
            var word = new System.Text.RegularExpressions.Regex(@"^[a-zA-Z\uFF21-\uFF3A\uFF41-\uFF5A\uFF66-\uFFDC_]+$");
            var stuWords = stuExers.Select(e =>
            {
                // Lowercases the text and splits it on every run of other characters, dropping
                // empty pieces. For example, "Don't stop 2day" gives don, t, stop, day. Null
                // content yields no words.
                var words = System.Text.RegularExpressions.Regex.Split((e.StuExerContent ?? "").ToLower(), @"[^a-z\uFF21-\uFF3A\uFF41-\uFF5A\uFF66-\uFFDC_]+").Where(w => w != "").ToList();
                // counts maps each word to how often it occurs, and all is the total word count
                // used as the percentage base. ToList makes stuExers enumerate only once.
                return new { exer = e, all = words.Count, counts = words.GroupBy(w => w).ToDictionary(g => g.Key, g => g.Count()) };
            }).ToList();
            // Index words are trimmed and lowercased before Distinct, so "Apple" and " apple"
            // produce one result entry; null names are dropped. This method has no try/catch, so
            // exceptions reach the caller.
            return sentIndex.Where(m => m.WordName != null && word.IsMatch(m.WordName.Trim())).Select(m => m.WordName.Trim().ToLower()).Distinct().Select(w =>
            {
                var uses = stuWords.Select(s =>
                {
                    // A word the student never used counts as 0, so every student appears in every
                    // word's list.
                    int num = s.counts.ContainsKey(w) ? s.counts[w] : 0;
                    // preNum is the word's share of the student's total words, as a percent
                    // rounded to three decimals: 3 uses in 120 words gives 2.5. An essay with no
                    // words gives 0 rather than dividing by zero, and a null SysUserID becomes 0.
                    return new StuUseWordPre { stuExerId = s.exer.StuExerID, stuId = s.exer.SysUserID ?? 0, StuName = s.exer.RealName, Num = num, allWord = s.all, preNum = s.all == 0 ? 0 : Math.Round(num * 100.0 / s.all, 3) };
                }).ToList();
                // avguse averages over all students, zeros included: counts 3, 0 and 1 give 1.333.
                // With no students it is 0, because Average would throw on an empty list.
                return new StuExerSentIndexEntity { WordName = w, stuUseWordPre = uses, avguse = uses.Count == 0 ? 0 : Math.Round(uses.Average(u => u.Num), 3) };
            }).ToList();
        }
    }
}
