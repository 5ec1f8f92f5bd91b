/*
 * Records and removes links between a student exercise sentence and the reference-library
 * sentences it is to imitate, using a context the caller must supply since there is no
 * parameterless constructor. Insert adds one link; delete removes every link for a sentence id in
 * one save. Failures are logged under the label StuExerSentDao and rethrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WriteSysUtil;
using WriteSysEntity.DBManager;
using WriteSysEntity.DB;

namespace WriteSysDao.SentLibManage
{
    public class StuExerSentIndexDao
    {
        private const string className = "StuExerSentDao";
        private WriteSysEntities DBContext;
        public StuExerSentIndexDao(WriteSysEntities mDBContext)
        {
            this.DBContext = mDBContext;
        }
        /*插入一个练习句子将要仿写参考句库中的句子的对应关系*/
        public bool InsertStuExerSentIndex(StuExerSentIndex m_StuExerSentIndex)
        {
            try
            {
                // AddObject marks the link as added; SaveChanges writes it, and true is returned
                // only if it reports a written entry.
                this.DBContext.StuExerSentIndex.AddObject(m_StuExerSentIndex);
                int x = this.DBContext.SaveChanges();
                if (x >= 1)
                    return true;
                return false;
            }
            catch (Exception exception)
            {
                WriteSysLog.PrintLog(exception.Message, "InsertStuExerSentIndex", className);
                throw exception;
            }
        }

        /*删除StuExerSentId一样的所有记录*/
        public bool DeleteStuExerSentIndex(int StuExerSentId)
        {
            try
            {
                // All links with this sentence id are loaded, marked deleted and saved in one
                // call.
                List<StuExerSentIndex> list = (from p in this.DBContext.StuExerSentIndex where p.StuExerSentId == StuExerSentId select p).ToList();

                foreach (StuExerSentIndex item in list)
                {
                    this.DBContext.StuExerSentIndex.DeleteObject(item);
                }
                int x = this.DBContext.SaveChanges();
                // Returns true even when no link matched and nothing was written.
                return true;
            }
            catch (Exception exception)
            {
                WriteSysLog.PrintLog(exception.Message, "DeleteStuExerSentIndex", className);
                throw exception;
            }
        }
    }
}
