/*
 * Business layer for the confused-word library. Every method creates a ConfusedWordLibDao on the
 * shared DBContext, forwards its argument unchanged and returns the DAO's answer. Any exception is
 * logged by message with the method name and className, then mapped to a fallback: false for
 * insert, update and delete, and null for lookups. No validation or transformation happens here,
 * so all rules on word entries are enforced in the DAO and the database.
 */
using System;
using System.Linq;
using WriteSysUtil;
using WriteSysDao.WriteExercise;
using WriteSysEntity.DBManager;
using WriteSysEntity.DB;


namespace WriteSysBll.WriteExercise
{
    /// <summary>
    /// 模块功能：本类处理易混词语库的业务逻辑
    /// </summary>
    public class ConfusedWordLibBll
    {
        private const String className = "ConfusedWordLibBll";
        /// <summary>
        /// Shared by every DAO this object builds, so all calls on one instance go through one
        /// context.
        /// </summary>
        private WriteSysEntity.DB.WriteSysEntities DBContext;

        /// <summary>
        /// 无参构造函数
        /// </summary>
        public ConfusedWordLibBll()
        {
            // The exception is discarded without logging. Construction never fails, but DBContext
            // stays null if the lookup throws.
            try
            {
                DBContext = DBContextManager.GetDBContext();
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// 有参构造函数
        /// </summary>
        /// <param name="mDBContext">数据库上下文</param>
        public ConfusedWordLibBll(WriteSysEntity.DB.WriteSysEntities mDBContext)
        {
            // Use this constructor when several BLL objects must share one caller-owned context.
            this.DBContext = mDBContext;
        }

        /// <summary>
        /// 插入一条词语
        /// </summary>
        /// <param name="m_ConfusedWordLib">词语对象</param>
        /// <returns>插入成功or失败</returns>
        public Boolean InsertConfusedWordLib(ConfusedWordLib m_ConfusedWordLib)
        {
            try
            {
                // A new DAO is created per call. The only state kept between calls is the
                // DBContext passed in here.
                ConfusedWordLibDao ConfusedWordLibDao = new ConfusedWordLibDao(this.DBContext);
                return ConfusedWordLibDao.InsertConfusedWordLib(m_ConfusedWordLib);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "InsertConfusedWordLib", className);
                // false comes back both when the DAO reports failure and when it throws, so only
                // the log shows which one happened.
                return false;
            }
        }

        /// <summary>
        /// 更新一条词语
        /// </summary>
        /// <param name="m_ConfusedWordLib">词语对象</param>
        /// <returns>更新成功or失败</returns>
        public Boolean UpdateConfusedWordLib(ConfusedWordLib m_ConfusedWordLib)
        {
            try
            {
                ConfusedWordLibDao ConfusedWordLibDao = new ConfusedWordLibDao(this.DBContext);
                return ConfusedWordLibDao.UpdateConfusedWordLib(m_ConfusedWordLib);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "UpdateConfusedWordLib", className);
                return false;
            }
        }

        /// <summary>
        /// 删除一条词语
        /// </summary>
        /// <param name="m_ConfusedWordLibId">词语ID</param>
        /// <returns>删除成功or失败</returns>
        public Boolean DeleteConfusedWordLib(int m_ConfusedWordLibId)
        {
            try
            {
                ConfusedWordLibDao ConfusedWordLibDao = new ConfusedWordLibDao(this.DBContext);
                return ConfusedWordLibDao.DeleteConfusedWordLib(m_ConfusedWordLibId);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "DeleteConfusedWordLib", className);
                return false;
            }
        }

        /// <summary>
        /// 根据词语ID获取一条词语数据对象
        /// </summary>
        /// <param name="m_ConfusedWordLibId">词语ID</param>
        /// <returns>词语对象</returns>
        public ConfusedWordLib GetConfusedWordLibById(int m_ConfusedWordLibId)
        {
            try
            {
                ConfusedWordLibDao ConfusedWordLibDao = new ConfusedWordLibDao(this.DBContext);
                // null may mean either a caught error or a DAO that found nothing for this ID.
                return ConfusedWordLibDao.GetConfusedWordLibById(m_ConfusedWordLibId);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetConfusedWordLibById", className);
                return null;
            }
        }

        /// <summary>
        /// 返回所有词语
        /// </summary>
        /// <returns>词语链表</returns>
        public IQueryable<ConfusedWordLib> GetAllConfusedWordLib()
        {
            try
            {
                ConfusedWordLibDao ConfusedWordLibDao = new ConfusedWordLibDao(this.DBContext);
                // If this IQueryable is evaluated lazily, exceptions raised during the caller's
                // enumeration escape this try block and are not logged.
                return ConfusedWordLibDao.GetAllConfusedWordLib();
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetAllConfusedWordLib", className);
                return null;
            }
        }

        /// <summary>
        /// 根据词语返回词语库
        /// </summary>
        /// <param name="word">词语</param>
        /// <returns>词语链表</returns>
        public IQueryable<ConfusedWordLib> GetAllConfusedWordLibByWord(string word)
        {
            try
            {
                ConfusedWordLibDao ConfusedWordLibDao = new ConfusedWordLibDao(this.DBContext);
                // word is passed through as given, including null or empty. How it is matched
                // against stored entries is decided in ConfusedWordLibDao.
                return ConfusedWordLibDao.GetAllConfusedWordLibByWord(word);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetAllConfusedWordLibByWord", className);
                return null;
            }
        }
    }
}
