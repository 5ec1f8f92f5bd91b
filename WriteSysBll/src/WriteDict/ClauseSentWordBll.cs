/*
 * Fronts ClauseSentWordDao for clause-sentence word entries, with CRUD plus lookups by Id, by
 * word, and by word and level. A context is either fetched or injected at construction. Each
 * method then builds a new Dao on it and maps exceptions to a logged false or null. String keys
 * are forwarded without trimming or null checks, so matching rules come from the Dao.
 */
using System;
using System.Linq;
using WriteSysEntity.DBManager;
using WriteSysEntity.DB;
using WriteSysDao.WriteDict;
using WriteSysUtil;

namespace WriteSysBll.WriteDict
{
    public class ClauseSentWordBll
    {
        private const string className = "ClauseSentWordBll";
        private WriteSysEntities DBContext;
        /// <summary>
        /// Default constructor: fetches the context and swallows any failure, leaving DBContext
        /// null.
        /// </summary>
        public ClauseSentWordBll()
        {
            try
            {
                DBContext = DBContextManager.GetDBContext();
            }
            catch (Exception ex) { }
        }
        /// <summary>
        /// Uses the caller's context, so inserts and lookups here share that context with the
        /// caller's other objects.
        /// </summary>
        public ClauseSentWordBll(WriteSysEntities mDBContext)
        {
            DBContext = mDBContext;
        }

        public bool InsertClauseSentWord(ClauseSentWord m_ClauseSentWord)
        {
            try
            {
                ClauseSentWordDao TestEc = new ClauseSentWordDao(DBContext);
                return TestEc.InsertClauseSentWord(m_ClauseSentWord);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "InsertClauseSentWord", className);

                return false;
            }
        }

        public bool UpdateClauseSentWord(ClauseSentWord m_ClauseSentWord)
        {
            try
            {
                ClauseSentWordDao TestEc = new ClauseSentWordDao(DBContext);
                return TestEc.UpdateClauseSentWord(m_ClauseSentWord);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "UpdateClauseSentWord", className);

                return false;
            }
        }

        public bool DeleteClauseSentWord(int m_ClauseSentWordId)
        {
            try
            {
                ClauseSentWordDao TestEc = new ClauseSentWordDao(DBContext);
                // Deletes by Id; the Dao decides what happens when no row matches, while an
                // exception becomes false.
                return TestEc.DeleteClauseSentWord(m_ClauseSentWordId);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "DeleteClauseSentWord", className);

                return false;
            }
        }

        public ClauseSentWord GetClauseSentWordById(int m_ClauseSentWordId)
        {
            try
            {
                ClauseSentWordDao TestEc = new ClauseSentWordDao(DBContext);
                // Null results mean either an exception or whatever the Dao returns for a missing
                // Id.
                return TestEc.GetClauseSentWordById(m_ClauseSentWordId);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetClauseSentWordById", className);

                return null;
            }
        }

        public IQueryable<ClauseSentWord> GetAllClauseSentWord()
        {
            try
            {
                ClauseSentWordDao TestEc = new ClauseSentWordDao(DBContext);
                // Returns the whole table as a query; if it runs lazily, enumeration errors are
                // not caught here.
                return TestEc.GetAllClauseSentWord();
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetAllClauseSentWord", className);

                return null;
            }
        }

        public IQueryable<ClauseSentWord> GetClauseSentWordByWord(string wordKey)
        {
            try
            {
                ClauseSentWordDao TestEc = new ClauseSentWordDao(DBContext);
                // The word key goes to the Dao unchanged; null or empty keys are not filtered
                // here.
                return TestEc.GetClauseSentWordByWord(wordKey);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetClauseSentWordByWord", className);

                return null;
            }
        }


        /// <summary>
        /// 根据单词和单词等级获取标准句型信息
        /// </summary>
        /// <param name="keyWord">单词</param>
        /// <param name="wordLevelId">单词等级</param>
        /// <returns></returns>
        public IQueryable<ClauseSentWord> GetClauseSentWordByWordAndLevel(string keyWord, int wordLevelId)
        {
            try
            {
                ClauseSentWordDao TestEc = new ClauseSentWordDao(DBContext);
                // Both the word and the level Id are forwarded as given, so a level of 0 or a
                // negative value is passed through unchecked.
                return TestEc.GetClauseSentWordByWordAndLevel(keyWord,wordLevelId);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetClauseSentWordByWordAndLevel", className);

                // Null on an exception, so callers must check before enumerating.
                return null;
            }
        }

    }
}
