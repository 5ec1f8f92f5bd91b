/*
 * Gives callers insert, delete, lookup, count and bulk-delete operations on a student's
 * historical-exercise coordinate-conjunction records. Each call goes to a new
 * HisExerCoordinateConjunctionDao built on this instance's DBContext. Any exception is logged with
 * a method name and replaced by false, null or 0. There is no update method and no constructor
 * accepting a context, so the context always comes from DBContextManager.
 */
using System;
using System.Linq;
using WriteSysDao.HisExerAnalysis;
using WriteSysEntity.DB;
using WriteSysUtil;
using WriteSysEntity.DBManager;

namespace WriteSysBll.HisExerAnalysisBll
{
    public class StuHisExerCoordinateConjunctionBll
    {
        private const string className = "StuHisExerCoordinateConjunctionBll";
        /// <summary>
        /// Filled by the constructor and passed to every DAO. It stays null if
        /// DBContextManager.GetDBContext failed.
        /// </summary>
        WriteSysEntities DBContext;
        public StuHisExerCoordinateConjunctionBll()
        {
            // Exceptions from acquiring the context are dropped, so construction never fails.
            try
            {
                this.DBContext = DBContextManager.GetDBContext();

            }
            catch (Exception)
            {
            }
        }



        /// <summary>
        /// 插入HisCoorConjunction信息
        /// </summary>
        /// <param name="CoorConjunction">HisCoorConjunction实例</param>
        /// <returns>操作是否成功</returns>
        public Boolean InsertHisCoorConjunction(StuHisExerCoorConjunction CoorConjunction)
        {
            try
            {
                // The DAO is built fresh per call; its InsertStuHisExerCoorConjunction result is
                // returned unchanged.
                HisExerCoordinateConjunctionDao coorConjunctionDao = new HisExerCoordinateConjunctionDao(DBContext);
                return coorConjunctionDao.InsertStuHisExerCoorConjunction(CoorConjunction);
            }
            catch (Exception ex)
            {
                // Logged under the name InsertCoorConjunction, not this method's own name, so
                // search the log by that string.
                WriteSysLog.PrintLog(ex.Message, "InsertCoorConjunction", className);
                return false;
            }
        }

        /// <summary>
        /// 删除HisCoorConjunction信息
        /// </summary>
        /// <param name="m_CoorConjunctionId">HisCoorConjunction编号</param>
        /// <returns>操作是否成功</returns>
        public Boolean DeleteHisCoorConjunction(int m_CoorConjunctionId)
        {
            try
            {
                HisExerCoordinateConjunctionDao CoorConjunctionDao = new HisExerCoordinateConjunctionDao(DBContext);
                // The id is passed straight through; false may come from the DAO or from the catch
                // below.
                return CoorConjunctionDao.DeleteStuHisExerCoorConjunction(m_CoorConjunctionId);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "DeleteHisCoorConjunction", className);
                return false;
            }
        }

        ///<summary>
        /// 通过学生历史作业id查找all HisCoorConjunctionInfo
        /// </summary>
        /// <param name="m_StuHisExerId">学生历史作业id</param>
        /// <returns>HisCoorConjunctionInfo列表</returns>
        public IQueryable<StuHisExerCoorConjunction> GetStuHisExerCoorConjunctionById(int m_StuHisExerId)
        {
            try
            {
                HisExerCoordinateConjunctionDao StuHisExerCoorConjunctionDao = new HisExerCoordinateConjunctionDao(DBContext);
                // If the DAO's query is deferred, errors during enumeration occur after this
                // method returns and are not logged here.
                return StuHisExerCoorConjunctionDao.GetStuHisExerCoorConjunctionById(m_StuHisExerId);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetStuHisExerCoorConjunctionById", className);
                // Null on failure, so callers should check before enumerating.
                return null;
            }
        }

        /// <summary>
        /// 统计并列结构句子数
        /// </summary>
        /// <param name="m_StuHisExerId">学生历史作业id</param>
        /// <returns></returns>
        public int GetHisCoorConjunctionCount(int m_StuHisExerId)
        {
            try
            {
                HisExerCoordinateConjunctionDao StuHisExerCoorConjunctionDao = new HisExerCoordinateConjunctionDao(DBContext);
                // The count is computed by the DAO for the given history exercise id and returned
                // unchanged.
                return StuHisExerCoorConjunctionDao.GetHisCoorConjunctionCount(m_StuHisExerId);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetHisCoorConjunctionCount", className);
                // 0 on failure is the same value as a history exercise with no coordinate
                // sentences.
                return 0;
            }
        }

        /// <summary>
        /// 通过TeachExerId删除学生历史作业并列结构句子
        /// </summary>
        /// <param name="m_TeachExerId"></param>
        /// <returns></returns>
        public bool DeleteStuHisExerCoorConjunction_TeachExerId(int m_TeachExerId)
        {
            try
            {
                HisExerCoordinateConjunctionDao StuHisExerCoorConjunctionDao = new HisExerCoordinateConjunctionDao(DBContext);
                // Keyed by teacher exercise id. False covers both a DAO-reported failure and a
                // logged exception.
                return StuHisExerCoorConjunctionDao.DeleteStuHisExerCoorConjunction_TeachExerId(m_TeachExerId);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "DeleteStuHisExerCoorConjunction_TeachExerId", className);
                return false;
            }
        }
    }
}
