/*
 * Adds and removes StuExerSentIndex rows through a WriteSysEntities context supplied by the
 * caller. Failures are logged with the className tag and then rethrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WriteSysEntity.DB;
using WriteSysEntity.DBManager;
using WriteSysUtil;

namespace WriteSysDao.SentLibManage
{
    /// <summary>
    /// 句库管理索引
    /// </summary>
    public class SentLibIndexDao
    {
        //==============索引句库=================
        #region 索引句库
        /// <summary>
        /// 类名
        /// </summary>
        private const string className = "StuExerSentDao";

        /// <summary>
        /// 数据库上下文对象
        /// </summary>
        WriteSysEntities DBContext;

        /// <summary>
        /// 构造方法
        /// </summary>
        public SentLibIndexDao(WriteSysEntities mDBContext)
        {
            // The context is held, not owned. SaveChanges in either method also commits anything
            // else staged on it.
            DBContext = mDBContext;
        }

        /// <summary>
        /// 向数据表StuExerSentIndex插入信息
        /// </summary>
        /// <param name="m_StuExerSentIndex">数据表对象StuExerSentIndex</param>
        /// <returns>返回插入状态bool</returns>
        public bool InsertStuExerSentIndex(StuExerSentIndex m_StuExerSentIndex)
        {
            try
            {
                // Gives true when SaveChanges reports at least one written entry, and false
                // otherwise.
                DBContext.AddToStuExerSentIndex(m_StuExerSentIndex);
                int c = DBContext.SaveChanges();
                if (c >= 1)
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
                WriteSysLog.PrintLog(ex.Message, "InsertStuExerSentIndex", className);
                throw ex;
            }
        }

        /// <summary>
        /// 通过练习句子Id删除练习句子索引
        /// </summary>
        /// <param name="StuExerSentId">练习句子Id</param>
        /// <returns>成功返回true,否则返回false</returns>
        public bool DeleteStuExerSentIndex(int StuExerSentId)
        {
            try
            {
                // All index rows for the sentence are loaded first, so they can be marked for
                // deletion and then removed in a single SaveChanges call.
                List<StuExerSentIndex> index = DBContext.StuExerSentIndex.Where(p => p.StuExerSentId == StuExerSentId).ToList();
                foreach (StuExerSentIndex item in index)
                {
                    DBContext.DeleteObject(item);
                }
                int c = DBContext.SaveChanges();
                // Returns true whatever count SaveChanges reports. This includes the case where
                // the sentence had no index rows and nothing was deleted.
                return true;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "DeleteStuExerSentIndex", className);
                throw ex;
            }
        }
        #endregion
    }
}
