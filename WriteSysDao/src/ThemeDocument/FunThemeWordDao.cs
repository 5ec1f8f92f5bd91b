/*
 * Adds, edits, deletes and reads ThemeWord rows through a WriteSysEntities context the caller
 * supplies. An edit loads the stored row by ThemeWordId and copies six fields from the argument
 * onto it before SaveChanges, so the argument itself need not be attached to the context. Each
 * write returns true when SaveChanges writes at least one entry. Lookups return either a deferred
 * query filtered by ThemeTypeId or one row by ThemeWordId. Lookups, edits and deletes that use
 * First raise an exception for an unknown id, which is logged and rethrown.
 */
using System;
using System.Linq;
using WriteSysEntity.DB;
using WriteSysUtil;

namespace WriteSysDao.ThemeDocument
{
    public class FunThemeWordDao
    {

        /// <summary>
        /// Label written to the log together with each method name.
        /// </summary>
        private const string className = "ThemeWordDao";

        private WriteSysEntities DBContext;

        public FunThemeWordDao(WriteSysEntities mDBContext)
        {
            DBContext = mDBContext;
        }
      
        #region 增

        /// <summary>
        /// 插入立意词的方法
        /// </summary>
        /// <param name="m_ThemeWord"></param>
        /// <returns></returns>
        public bool InserThemeWord(ThemeWord m_ThemeWord)
        {
            try
            {
                // Queues the word as added; SaveChanges commits it, and a count of 0 yields false.
                DBContext.AddToThemeWord(m_ThemeWord);
                int resultFlag=DBContext.SaveChanges();
                if (resultFlag < 1)
                          return false;
                      else
                          return true;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "InserThemeWord", className);
                throw ex;
            }
            
        }

        #endregion


        #region 改

        /// <summary>
        /// 修改立意词
        /// </summary>
        /// <param name="m_ThemeWord"></param>
        /// <returns></returns>
        public bool UpdateThemeWord(ThemeWord m_ThemeWord)
        {
            try
            {
                // First throws when no row has this ThemeWordId; the exception is logged and
                // rethrown.
                ThemeWord tmp = DBContext.ThemeWord.First(p => p.ThemeWordId == m_ThemeWord.ThemeWordId);
                // The six assignments copy Meaning, Mem, Remark, ThemeTypeId, ThemeWordText and
                // PartOfSpeech; ThemeWordId and columns not listed here keep their stored values.
                tmp.Meaning = m_ThemeWord.Meaning;
                tmp.Mem = m_ThemeWord.Mem;
                tmp.Remark = m_ThemeWord.Remark;
                // After a changed ThemeTypeId is saved, the word appears in
                // GetThemeWordByThemeTypeId results for the new id instead of the old one.
                tmp.ThemeTypeId = m_ThemeWord.ThemeTypeId;
                tmp.ThemeWordText = m_ThemeWord.ThemeWordText;
                tmp.PartOfSpeech = m_ThemeWord.PartOfSpeech;

                int resultFlag=DBContext.SaveChanges();
                if (resultFlag < 1)
                    return false;
                else
                    return true;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "UpdateThemeWord", className);
                throw ex;
            }
            
        }
        #endregion
          
        #region 删

        /// <summary>
        /// 删除立意词的方法
        /// </summary>
        /// <param name="m_ThemeWordId"></param>
        /// <returns></returns>
        public bool DeleteThemeWord(int m_ThemeWordId)
        {
            try
            {
                ThemeWord m_DelThemeWord
                   = DBContext.ThemeWord.First(p => p.ThemeWordId == m_ThemeWordId);

                // Deletion is only scheduled here and is committed by SaveChanges below.
                DBContext.DeleteObject(m_DelThemeWord);
                int resultFlag=DBContext.SaveChanges();
                if (resultFlag < 1)
                    return false;
                else
                    return true;


            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "DeleteThemeWord", className);
                throw ex;
            }
          
        }
        #endregion

        #region 查

        /// <summary>
        /// 根据立意类型主键来查询
        /// </summary>
        /// <param name="m_ThemeTypeId"></param>
        /// <returns></returns>
        public IQueryable<ThemeWord> GetThemeWordByThemeTypeId(int m_ThemeTypeId)
        {
            try
            {
                // Deferred query filtered by ThemeTypeId; it executes when the caller enumerates
                // it, so its errors surface outside this catch.
                IQueryable<ThemeWord> m_ThemeWord
                    = from m in DBContext.ThemeWord
                      where m.ThemeTypeId == m_ThemeTypeId
                      select m;
                return m_ThemeWord;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetThemeWordByThemeTypeId", className);
                throw ex;
            }

           
        }


        /// <summary>
        /// 获取立意词
        /// </summary>
        /// <param name="m_ThemeTypeId"></param>
        /// <returns></returns>
        public ThemeWord GetThemeWordById(int m_ThemeTypeId)
        {
            try
            {
                // Matches the argument against ThemeWordId; First throws when no row has it, so
                // the caller gets the logged, rethrown exception rather than null.
                IQueryable<ThemeWord> m_ThemeWord
                    = from m in DBContext.ThemeWord
                      where m.ThemeWordId == m_ThemeTypeId
                      select m;

                return m_ThemeWord.First();
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetThemeWordById", className);
                throw ex;
            }
           
        }

        #endregion
    }
}
