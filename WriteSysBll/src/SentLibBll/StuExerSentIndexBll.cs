/*
 * Business layer over StuExerSentIndex data, holding a DBContext from DBContextManager or from the
 * caller. It exposes one delete that forwards an id to a SentLibIndexDao built on that context. An
 * exception from that call is logged with a method label and the class name and turned into false.
 */
using System;
using WriteSysEntity.DB;
using WriteSysEntity.DBManager;
using WriteSysUtil;
using WriteSysDao.SentLibManage;
namespace WriteSysBll.SentLibBll
{
    /// <summary>
    /// 我的句子模版索引表--业务层
    /// </summary>
    public class StuExerSentIndexBll
    {
        #region Header

        private const string className = "StuExerSentIndexBll";
        private WriteSysEntities DBContext;

        public StuExerSentIndexBll()
        {
            try
            {
                DBContext = DBContextManager.GetDBContext();
            }
            catch (Exception ex)
            {

            }
        }

        public StuExerSentIndexBll(WriteSysEntities mDBContext)
        {
            DBContext = mDBContext;
        }



        #endregion

        #region StuExerSentIndex 我的句子模版索引表--业务层
       
        /// <summary>
        /// 通过考试题目与句子模版编号删除对应关联信息
        /// </summary>
        /// <param name="m_m_StuExerSentId"></param>
        /// <returns></returns>
        public bool DeleteStuExerSentIndexByStuExerSentId(int m_m_StuExerSentId)
        {
            try
            {
                SentLibIndexDao mStuExerSentIndexDao = new SentLibIndexDao(DBContext);
                // The id reaches SentLibIndexDao.DeleteStuExerSentIndex unchanged and the DAO's
                // bool is returned as is, leaving zero or unknown ids to the DAO.
                return mStuExerSentIndexDao.DeleteStuExerSentIndex(m_m_StuExerSentId);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "DeleteStuExerSentIndexByStuExerSentId+", className);
                return false;
            }
        }
        #endregion
    }
}
