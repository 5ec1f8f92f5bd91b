/*
 * Reads and writes WordPhrase rows (PhraseKey, PhraseContent and PhraseMeaning) through an Entity
 * Framework context that the caller supplies. Each write is saved at once and reports whether any
 * row was stored. Errors are logged with the method name and thrown again, and a lookup for a
 * missing id throws.
 */
using System;
using System.Linq;
using WriteSysUtil;
using WriteSysEntity.DB;

namespace WriteSysDao.WriteSentMark
{
    /// <summary>
    /// 词组（WordPhrase）的数据访问
    /// </summary>
    public class WordPhraseDao
    {
        private static string className = "WordPhraseDao";
        WriteSysEntities DBContext;
        public WordPhraseDao(WriteSysEntities mDBContext)
        {
            DBContext = mDBContext;
        }

        public bool InsertWordPhrase(WordPhrase m_WordPhrase)
        {
            try
            {
                DBContext.AddToWordPhrase(m_WordPhrase);
                // Returns true once SaveChanges writes at least one row, counting other pending
                // changes in the shared context too.
                return DBContext.SaveChanges() >= 1;
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "InsertWordPhrase", className);
                throw e;
            }
        }

        /// <summary>
        /// 按ID找到记录，复制各字段后保存
        /// </summary>
        public bool UpdateWordPhrase(WordPhrase m_WordPhrase)
        {
            try
            {
                // Looks up by WordPhraseId, then overwrites the three phrase columns; other
                // columns keep their stored values.
                WordPhrase result = DBContext.WordPhrase.First(p => p.WordPhraseId == m_WordPhrase.WordPhraseId);
                result.PhraseKey = m_WordPhrase.PhraseKey;
                result.PhraseContent = m_WordPhrase.PhraseContent;
                result.PhraseMeaning = m_WordPhrase.PhraseMeaning;
                return DBContext.SaveChanges() >= 1;
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "UpdateWordPhrase", className);
                throw e;
            }
        }

        public bool DeleteWordPhrase(int m_WordPhraseId)
        {
            try
            {
                // DeleteObject needs the tracked entity, hence the lookup; no match throws before
                // anything is marked deleted.
                WordPhrase result = DBContext.WordPhrase.First(p => p.WordPhraseId == m_WordPhraseId);
                DBContext.DeleteObject(result);
                return DBContext.SaveChanges() >= 1;
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "DeleteWordPhrase", className);
                throw e;
            }
        }

        public WordPhrase GetWordPhraseById(int m_WordPhraseId)
        {
            try
            {
                return DBContext.WordPhrase.First(p => p.WordPhraseId == m_WordPhraseId);
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "GetWordPhraseById", className);
                throw e;
            }
        }

        public IQueryable<WordPhrase> GetAllWordPhrase()
        {
            try
            {
                // Select(m => m) adds no filter: the result is the whole table as a deferred
                // query, run when enumerated.
                return DBContext.WordPhrase.Select(m => m);
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "GetAllWordPhrase", className);
                throw e;
            }
        }
    }
}
