/*
 * Maintains the sentence index table: one method adds an index record, the other removes every
 * record pointing at a given sentence, both saving through the context passed to the constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WriteSysEntity.DB;
using WriteSysEntity.DBManager;
using WriteSysUtil;

namespace WriteSysDao.WriteSent
{
    /// <summary>
    /// 句库的索引
    /// </summary>
    public class SentLibIndexDao
    {
        private const string className = "StuExerSentDao";
        private WriteSysEntities DBContext;

        /// <summary>
        /// 带参构造函数时将上下文初始化
        /// </summary>
        /// <param name="mDBContext"></param>
        public SentLibIndexDao(WriteSysEntities mDBContext)
        {
            DBContext = mDBContext;
        }


        public bool InsertStuExerSentIndex(StuExerSentIndex m_StuExerSentIndex)
        {
            try
            {
                // Returns true only if SaveChanges reports at least one written entry; failures
                // are logged and rethrown.
                DBContext.AddToStuExerSentIndex(m_StuExerSentIndex);
                int reInt = DBContext.SaveChanges();
                if (reInt >= 1)
                    return true;
                else
                    return false;

            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "InsertStuExerSentIndex", className);
                throw e;
            }
        }

        /// <summary>
        /// 根据句子ID最索引表的记录进行删除
        /// </summary>
        /// <param name="StuExerSentId"></param>
        /// <returns></returns>
        public bool DeleteStuExerSentIndex(int StuExerSentId)
        {
            try
            {
                // All matching rows are loaded and marked deleted, then saved in one SaveChanges;
                // the result is true whenever no exception occurs, including when no row matched.
                List<StuExerSentIndex> m_List = this.DBContext.StuExerSentIndex.Where(p => p.StuExerSentId == StuExerSentId).ToList();
                foreach (StuExerSentIndex senInd in m_List)
                {
                    DBContext.DeleteObject(senInd);
                }
                int reInt = DBContext.SaveChanges();
                return true;
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "DeleteStuExerSentIndex", className);
                throw e;
            }
        }
    }

}
