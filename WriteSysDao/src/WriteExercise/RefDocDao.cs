/*
 * Wraps the entity context's RefDoc set with insert, update, delete and lookup operations for
 * reference documents. Each instance holds one context, either taken from DBContextManager or
 * passed in, so several DAOs given the same context share one set of tracked changes. Write
 * methods call SaveChanges at once and turn its row count into a bool. Single-row lookups use
 * First, so a missing row raises an exception, which is logged with the method and class name and
 * then rethrown to the caller.
 */
using System;
using System.Linq;
using WriteSysEntity.DB;

using WriteSysUtil;
using WriteSysEntity.DBManager;
namespace WriteSysDao.WriteExercise
{
    /// <summary>
    /// 参考资料信息表数据操作类
    /// </summary>
    public class RefDocDao
    {
        /// <summary>
        /// Passed to WriteSysLog as the class label in each log entry written by this class.
        /// </summary>
        private  const string className = "RefDocDao";//获取类名称
        /// <summary>
        /// Shared by all methods; every write here commits through this context's SaveChanges.
        /// </summary>
        private WriteSysEntities DBContext = null;

        public RefDocDao()
        {
            try
            {
                DBContext = DBContextManager.GetDBContext();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Lets a caller supply an existing context so changes made through several DAOs are
        /// tracked and saved together.
        /// </summary>
        public RefDocDao(WriteSysEntities mDBContext)
        {
            DBContext = mDBContext;
        }

        /// <summary>
        /// 向数据库内插入一条参考资料记录
        /// </summary>
        /// <param name="m_RefDoc"></param>
        /// <returns></returns>
        public bool InsertRefDoc(RefDoc m_RefDoc)
        {
            try
            {
                // AddToRefDoc only queues the object on the context; the row is written when
                // SaveChanges runs below.
                DBContext.AddToRefDoc(m_RefDoc);
                // count is the number of objects written; one inserted row gives 1 and so a true
                // result.
                int count = DBContext.SaveChanges();
                if (count >= 1)
                    return true;
                else
                    return false;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "InsertRefDoc", className);
                throw ex;
            }
        }

        /// <summary>
        /// 修改参考资料信息
        /// </summary>
        /// <param name="m_RefDoc"></param>
        /// <returns></returns>
        public bool UpdateRefDoc(RefDoc m_RefDoc)
        {
            try
            {
                // The row to change is found by TeachExerID, not by RefDocID, and the first match
                // wins; when no row has that exercise ID, First throws and the catch logs and
                // rethrows.
                RefDoc refdoc =  DBContext.RefDoc.First(r => r.TeachExerID == m_RefDoc.TeachExerID);
                refdoc.TeachExerID = m_RefDoc.TeachExerID;
                refdoc.FileTypeId = m_RefDoc.FileTypeId;
                refdoc.RefDocName = m_RefDoc.RefDocName;
                refdoc.PhysicalAddress = m_RefDoc.PhysicalAddress;
                refdoc.RelativeAddress = m_RefDoc.RelativeAddress;
                refdoc.WebAddress = m_RefDoc.WebAddress;
                refdoc.FtpAddress2 = m_RefDoc.FtpAddress2;
                refdoc.InputDate = m_RefDoc.InputDate;
                 
                 // Returns false when SaveChanges reports that no rows were written.
                 int count =  DBContext.SaveChanges();
                 if (count >= 1)
                     return true;
                 else
                     return false;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "UpdateRefDoc", className);
                throw ex;
            }
        }

        /// <summary>
        /// 删除参考资料信息
        /// </summary>
        /// <param name="m_RefDocId"></param>
        /// <returns></returns>
        public bool DeleteRefDoc(int m_RefDocId)
        {
            try
            {
                // First throws if no RefDoc has this ID, so a missing ID reaches the caller as an
                // exception rather than a false result.
                RefDoc m = DBContext.RefDoc.First(p => p.RefDocID == m_RefDocId);
                DBContext.DeleteObject(m);
                int count = DBContext.SaveChanges();
                if (count >= 1)
                    return true;
                else
                    return false;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "DeleteRefDoc", className);
                throw ex;
            }
        }

        /// <summary>
        /// 根据练习ID删除参考资料信息
        /// </summary>
        /// <param name="teachExerId"></param>
        /// <returns></returns>
        public bool DeleteRefDocByExerId(int teachExerId)
        {
            try
            {
                // Only the first RefDoc linked to the exercise is removed; any further rows with
                // the same TeachExerID stay in the table.
                RefDoc m = DBContext.RefDoc.First(op => op.TeachExerID == teachExerId);
                DBContext.RefDoc.DeleteObject(m);
                int count = DBContext.SaveChanges();
                if (count >= 1)
                    return true;
                else
                    return false;
            }
            catch (Exception ex)
            {
                // Unlike the other methods, this logs the full exception text, including the stack
                // trace, rather than just the message.
                WriteSysLog.PrintLog(ex.ToString(), "DeleteRefDocByExerId", className);
                throw ex;
            }
        }

        /// <summary>
        /// 根据ID获取特定参考资料信息
        /// </summary>
        /// <param name="m_RefDocId"></param>
        /// <returns></returns>
        public RefDoc GetRefDocById(int m_RefDocId)
        {
            try
            {
                var m = from r in DBContext.RefDoc.DefaultIfEmpty()
                        where r.RefDocID == m_RefDocId
                        select r;
                // First throws when no row matches; the catch logs that and rethrows it.
                RefDoc myResult = m.First<RefDoc>();
                return myResult;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetRefDocById", className);
                throw ex;
            }
        }

        /// <summary>
        /// 根据物理路径获取特定参考资料信息
        /// </summary>
        /// <param name="PhysicalAddress"></param>
        /// <returns></returns>
        public RefDoc GetRefDocByPhysicalAddress(string PhysicalAddress)
        {
            try
            {
               // Both sides are trimmed before comparing, so an argument of " D:\docs\a.doc "
               // matches a stored "D:\docs\a.doc"; no match makes First throw.
               return DBContext.RefDoc.Where(m => m.PhysicalAddress.Trim() == PhysicalAddress.Trim()).First();
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetRefDocByPhysicalAddress", className);
                throw ex;
            }
        }


        /// <summary>
        /// 根据练习ID获取特定参考资料信息
        /// </summary>
        /// <param name="exerId"></param>
        /// <returns></returns>
        public RefDoc GetRefDocByExerId(int exerId)
        {
            RefDoc result=null;
            try
            {
                // Returns the first RefDoc for the exercise; a missing exercise makes First throw,
                // so this method does not hand back null.
                result = (from m in DBContext.RefDoc
                          where m.TeachExerID == exerId
                          select m).First();
                
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetRefDocByExerId", className);
                throw ex;
            }
            return result;
        }
        /// <summary>
        /// 获取所有参考资料信息
        /// </summary>
        /// <returns></returns>
        public IQueryable<RefDoc> GetAllRefDoc()
        {
            try
            {
                // The query is deferred: nothing runs until the caller enumerates it, so database
                // errors surface at that point, outside this try block, and the null return in the
                // catch is reached only if building the query itself fails.
                IQueryable<RefDoc> myResult = from m in DBContext.RefDoc
                                              select m;
                return myResult;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetAllRefDoc", className);
                return null;
            }
        }
    }
}
