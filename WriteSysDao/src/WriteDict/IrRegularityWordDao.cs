/*
 * Adds and looks up IrRegularityWord rows through an Entity Framework object context held in a
 * field. Insertion saves at once and reports success as a bool. The two searches return deferred
 * queries that compare against the Ed and PastTense columns in different ways. Failures are logged
 * under className and rethrown.
 */
using System;
using System.Linq;
using WriteSysEntity.DB;
using WriteSysEntity.DBManager;
using WriteSysUtil;

namespace WriteSysDao.WriteDict
{
    public class IrRegularityWordDao
    {

        const string className = "IrRegularityWordDao";

        /// <summary>
        /// Set by one of the two constructors; the second one lets the caller share a context with
        /// other DAOs.
        /// </summary>
        private WriteSysEntity.DB.WriteSysEntities DBContext;

        public IrRegularityWordDao()
        {
            try
            {
                DBContext = DBContextManager.GetDBContext();
            }
            catch (Exception ex)
            { 
            
            }
        }

        public IrRegularityWordDao(WriteSysEntity.DB.WriteSysEntities mDBContext)
        {
            DBContext = mDBContext;
        }

        #region IrRegularityWordDao 操作

        /// <summary>
        /// 插入不规则动词形式词典
        /// </summary>
        /// <param name="m_IrRegularityWord"></param>
        /// <returns></returns>
        public bool InsertIrRegularityWord(IrRegularityWord m_IrRegularityWord)
        {
            try
            {
                DBContext.AddToIrRegularityWord(m_IrRegularityWord);
                // The method returns true when SaveChanges wrote at least one object and false
                // when it wrote none.
                int result = DBContext.SaveChanges();
                if (result > 0)
                {
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "InsertIrRegularityWord", className);
                throw ex;
            }
        }
        /// <summary>
        /// 根据过去分词查询不规则动词
        /// </summary>
        /// <param name="wordKeyEd"></param>
        /// <returns></returns>
        public IQueryable<IrRegularityWord> GetIrRegularityWordByWordEd(String wordKeyEd)
        {
            try
            {
                // Trim applies only to the stored Ed value. A stored " gone " therefore matches
                // "gone", but an argument of " gone" matches nothing, because the argument is
                // compared exactly as given.
                IQueryable<IrRegularityWord> dbIrRegularityWord = from m in DBContext.IrRegularityWord
                                                                  where m.Ed.Trim() == wordKeyEd
                                                          select m;
                return dbIrRegularityWord;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetIrRegularityWordByWord", className);
                throw ex;
            }
        }

        //根据过去式查询
        public IQueryable<IrRegularityWord> GetIrRegularityWordByPastTense(String PastTense)
        {
            try
            {
                // Unlike the Ed lookup, PastTense is compared exactly with no trimming on either
                // side, so stray spaces in the column prevent a match.
                IQueryable<IrRegularityWord> dbIrRegularityWord = from m in DBContext.IrRegularityWord
                                                                  where m.PastTense == PastTense
                                                                  select m;
                // The query is deferred and runs when the caller enumerates it. An empty result
                // means no match rather than an error.
                return dbIrRegularityWord;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetIrRegularityWordByWord", className);
                throw ex;
            }
        }
        #endregion

    }
}
