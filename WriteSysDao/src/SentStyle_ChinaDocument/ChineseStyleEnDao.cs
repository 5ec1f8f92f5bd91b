/*
 * Inserts ChineseStyleEn rows, deletes them by primary key and lists them, through a
 * WriteSysEntities context supplied by the caller. Each write commits at once with SaveChanges and
 * returns true when at least one entry was written. The delete loads the row with First, so an
 * unknown id raises an exception that is logged and rethrown.
 */
using System;
using System.Linq;
using WriteSysEntity.DB;
using WriteSysUtil;

namespace WriteSysDao.SentStyle_ChinaDocument
{
    public class ChineseStyleEnDao
    {

        private const string className = "ChineseStyleEnDao";

        /// <summary>
        /// Caller-owned context; this class never disposes it.
        /// </summary>
        private WriteSysEntities DBContext;


        public ChineseStyleEnDao(WriteSysEntities mDBContext)
        {
            DBContext = mDBContext;
        }

        #region 增

        /// <summary>
        /// 插入功能
        /// </summary>
        /// <param name="m_FunTheme"></param>
        /// <returns></returns>
        public bool InsertChineseStyleEn(ChineseStyleEn m_FunTheme)
        {
            try
            {
                // Queued as added until SaveChanges; a result of 0 written entries returns false.
                DBContext.AddToChineseStyleEn(m_FunTheme);
                int resultFlag=DBContext.SaveChanges();
                if (resultFlag < 1)
                    return false;
                else
                    return true;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "InsertChineseStyleEn", className);
                throw ex;
            }
            
        }

        #endregion


        #region 删

        /// <summary>
        /// 根据主键删除
        /// </summary>
        /// <param name="m_ChineseStyleEnId"></param>
        /// <returns></returns>
        public bool DeleteChineseStyleEnId(int m_ChineseStyleEnId)
        {
            
            try
            {
                // First throws when no row has this ChineseStyleEnId; the catch logs the exception
                // and rethrows it.
                ChineseStyleEn tmpFunction
                     = DBContext.ChineseStyleEn.First(p => p.ChineseStyleEnId == m_ChineseStyleEnId);

                DBContext.DeleteObject(tmpFunction);
                int resultFlag = DBContext.SaveChanges();
                if (resultFlag < 1)
                    return false;
                else
                    return true;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "DeleteChineseStyleEnId", className);
                throw ex;
            }
        }
        #endregion

        #region 查

        /// <summary>
        /// 获取中文所有的功能
        /// </summary>
        /// <returns></returns>
        public IQueryable<ChineseStyleEn> GetAllChineseStyleEn()
        {
            try
            {
                // No filter or ordering: the deferred query yields every row, in no set order,
                // when the caller enumerates it.
                var iq = from m in DBContext.ChineseStyleEn
                         select m;
                return iq;

            }
            catch (Exception ex)
            {

                WriteSysLog.PrintLog(ex.Message, "GetAllChineseStyleEn", className);
                throw ex;
            }
           
        }
        #endregion

     
    }
}
