/*
 * Business layer for ProofContent rows: each public method creates a ProofContentDao over the
 * instance's DBContext and passes its arguments through unchanged. On an exception it logs the
 * message with a method label and the class name, then returns false or null. Write methods report
 * success as a bool, while read methods hand back IQueryable results for the caller to filter,
 * page or enumerate. The context comes from DBContextManager or from the caller, and all DAOs made
 * by one instance share it.
 */
using System;
using System.Linq;
using WriteSysEntity.DB;
using WriteSysDao.ProofCentent;
using WriteSysUtil;
using WriteSysEntity.DBManager;
namespace WriteSysBll.ProofContentDocument
{
    public class ProofContentBll
    {
         #region Header

        private const string className = "ProofContentBll";
        /// <summary>
        /// Set once in a constructor and handed to every DAO this class creates.
        /// </summary>
        private WriteSysEntities DBContext;

        public ProofContentBll()
        {
            try
            {
                DBContext = DBContextManager.GetDBContext();
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Lets a caller supply a context already used by other BLL objects, so their work goes
        /// through the same instance.
        /// </summary>
        public ProofContentBll(WriteSysEntities mDBContext)
        {
            DBContext = mDBContext;
        }



        #endregion

        #region ProofContent
        /// <summary>
        /// 创建ProofContent
        /// </summary>
        /// <param name="m_ProofContent"></param>
        /// <returns></returns>
        public bool InsertProofContent(ProofContent m_ProofContent)
        {
            try
            {
                ProofContentDao mProofContentDao = new ProofContentDao(DBContext);
                // The DAO's bool is returned as is; this method adds only the try block and
                // logging.
                return mProofContentDao.InsertProofContent(m_ProofContent);
            }
            catch (Exception ex)
            {
                // False covers a false DAO result and a caught exception alike, and only
                // ex.Message goes to the log.
                WriteSysLog.PrintLog(ex.Message, "InsertProofContent", className);
                return false;
            }
        }

        /// <summary>
        /// 更新ProofContentn内容
        /// </summary>
        /// <param name="m_ProofContent"></param>
        /// <returns></returns>
        public bool UpdateProofContent(ProofContent m_ProofContent)
        {
            try
            {
                ProofContentDao mProofContentDao = new ProofContentDao(DBContext);
                return mProofContentDao.UpdateProofContent(m_ProofContent);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "UpdateProofContent", className);
                return false;
            }
        }

        /// <summary>
        /// 删除ProofContent
        /// </summary>
        /// <param name="m_ProofContentId"></param>
        /// <returns></returns>
        public bool DeleteProofContent(int m_ProofContentId)
        {
            try
            {
                ProofContentDao mProofContentDao = new ProofContentDao(DBContext);
                // The row id is forwarded unchanged, so zero or unknown ids are left to the DAO.
                return mProofContentDao.DeleteProofContent(m_ProofContentId);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "DeleteProofContent", className);
                return false;
            }
        }

        /// <summary>
        /// 根据考试编号删除备选句子表
        /// </summary>
        /// <param name="ExerId"></param>
        /// <returns></returns>
        public bool DeleteProofContentByExerId(int ExerId)
        {
            try
            {
                ProofContentDao mProofContentDao = new ProofContentDao(DBContext);
                // ExerId is forwarded unchanged; which rows it selects and removes is decided in
                // the DAO.
                return mProofContentDao.DeleteProofContentByExerId(ExerId);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "DeleteProofContentByExerId", className);
                return false;
            }
        }

        /// <summary>
        /// 删除修改备选表的内容
        /// </summary>
        /// <param name="ExerId"></param>
        /// <param name="count"></param>
        /// <returns></returns>
        public bool DeleteProofContentByExerIdAndCount(int ExerId, int count)
        {
            try
            {
                ProofContentDao mProofContentDao = new ProofContentDao(DBContext);
                 // Neither ExerId nor count is range-checked here, so zero or negative values
                 // reach the DAO as given.
                 return mProofContentDao.DeleteProofContentByExerIdAndCount(ExerId, count);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "DeleteProofContentByExerId", className);
                return false;
            }
        }

        /// <summary>
        /// 获得所有的ProofContent
        /// </summary>
        /// <returns></returns>
        public IQueryable<ProofContent> GetAllProofContent()
        {
            try
            {
                ProofContentDao mProofContentDao = new ProofContentDao(DBContext);
                // The DAO's query is returned without being enumerated here, so exceptions raised
                // only when the caller enumerates it fall outside this try block.
                return mProofContentDao.GetAllProofContent();
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetAllProofContent", className);
                // A null return may come from this catch, so callers check for null before
                // composing further query operators.
                return null;
            }              
        }
        /// <summary>
        /// 根据学生答卷ID
        /// </summary>
        /// <param name="stuExerId"></param>
        /// <returns></returns>
        public IQueryable<ProofContent> GetProofContentWordByStuExerId(int stuExerId)
        {
            try
            {
                ProofContentDao mProofContentDao = new ProofContentDao(DBContext);
                // stuExerId goes to the DAO unchanged and the DAO does the filtering; the TransId
                // and ProofId lookups below have the same shape.
                return mProofContentDao.GetProofContentWordByStuExerId(stuExerId);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetProofContentWordByStuExerId", className);
                return null;
            }              
        }

        /// <summary>
        /// 根据TransId查询句子
        /// </summary>
        /// <param name="TransId"></param>
        /// <returns></returns>
        public IQueryable<ProofContent> GetProofContentWordByTransId(int TransId)
        {
            try
            {
                ProofContentDao mProofContentDao = new ProofContentDao(DBContext);
                // TransId is passed as is, and a caller filtering the result further composes onto
                // the DAO's query.
                return mProofContentDao.GetProofContentWordByTransId(TransId);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetProofContentWordByTransId", className);
                return null;
            }
        }


        /// <summary>
        /// 根据试卷ID查询句子列表
        /// </summary>
        /// <param name="ProofId"></param>
        /// <returns></returns>
        public IQueryable<ProofContent> GetProofContentWordByProofId(int ProofId)
        {
            try
            {
                ProofContentDao mProofContentDao = new ProofContentDao(DBContext);
                // ProofId is forwarded unchanged, and a null result here may mean the DAO call
                // threw.
                return mProofContentDao.GetProofContentWordByProofId( ProofId);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetProofContentWordByProofId", className);
                return null;
            }
        }




        #endregion 
    }

}
