/*
 * Stores and queries ExerFile attachment rows of exercises through a WriteSysEntities context that
 * is either passed in or obtained from DBContextManager. Inserts, updates and deletes work on
 * tracked entities and commit with SaveChanges. Single-row reads and the update use First, so a
 * missing row throws. Errors are logged with the full exception text and rethrown, except in the
 * delete by exercise id, which returns false. The name searches and the full listing return
 * queries that run only when the caller enumerates them.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace WriteSysDao.WriteWork
{
    using WriteSysEntity.DB;
    using WriteSysEntity.DBManager;
    using WriteSysUtil;
    /// <summary>
    /// 习题附件数据访问实现类
    /// </summary>
    public class ExerFileDao
    {
       private const string className = "ExerFileDao";
       private WriteSysEntities DBContext = null;
       public ExerFileDao()
       {
           // If GetDBContext fails, the exception is discarded and DBContext stays null, so later
           // calls throw inside their own try blocks.
           try
           {
               DBContext = DBContextManager.GetDBContext();
           }
           catch (Exception ex) { }
       }
       /// <summary>
       /// A context passed in lets this class work on the same tracked entities as other classes,
       /// and each SaveChanges here also commits whatever else is pending on that context.
       /// </summary>
       public ExerFileDao(WriteSysEntities mDBContext)
       {
           this.DBContext = mDBContext;
       }

        /// <summary>
        /// 添加习题附件信息
        /// </summary>
        /// <param name="exerFile">习题附件对象</param>
        /// <returns></returns>
        public bool InsertExerFile(ExerFile exerFile)
        {
            try
            {
              
                DBContext.ExerFile.AddObject(exerFile);
                // Adding one attachment gives a count of 1 and so true, while a count of 0 gives
                // false.
                int result = DBContext.SaveChanges();
                if (result < 1)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
               
                WriteSysLog.PrintLog(ex.ToString(), "InsertExerFile", "ExerFileDao");
                throw ex;
            }
        }

        /// <summary>
        /// 更新习题附件信息
        /// </summary>
        /// <param name="exerFile">习题附件对象</param>
        /// <returns></returns>
        public bool UpdateExerFile(ExerFile exerFile)
        { 
            try
            {
                // The match is on TeachExerID, not ExerFileID, so the row changed is the first
                // attachment the query returns for that exercise.
                var query = from op in DBContext.ExerFile 
                            where op.TeachExerID == exerFile.TeachExerID
                            select op;

                ExerFile obj = query.First();
                // Each listed field is copied from the argument onto the tracked row, and any
                // field not listed, including ExerFileID, keeps its stored value.
                obj.TeachExerID = exerFile.TeachExerID;
                obj.FileTypeId = exerFile.FileTypeId;
                obj.ExerFileName = exerFile.ExerFileName;
                obj.PhysicalAddress = exerFile.PhysicalAddress;
                obj.RelativeAddress = exerFile.RelativeAddress;
                obj.WebAddress = exerFile.WebAddress;
                obj.FtpAddress = exerFile.FtpAddress;
                obj.InputDate = exerFile.InputDate;

                int result = DBContext.SaveChanges();
                if (result < 1)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.ToString(), "UpdateExerFile", "ExerFileDao");
                throw ex;
            }
        }

        /// <summary>
        /// 删除习题附件
        /// </summary>
        /// <param name="exerFileId">习题附件编号</param>
        /// <returns></returns>
        public bool DeleteExerFile(int exerFileId)
        { 
            try
            {
                var query = from op in DBContext.ExerFile
                            where op.ExerFileID == exerFileId
                            select op;
                ExerFile obj = query.First();
                DBContext.ExerFile.DeleteObject(obj);
                // The method returns true once SaveChanges completes, whatever count it reports,
                // and a missing id makes First throw before that point.
                int result = DBContext.SaveChanges();
                return true;
            }
            catch (Exception ex)
            {

                WriteSysLog.PrintLog(ex.ToString(), "DeleteExerFile", "ExerFileDao");
                throw ex;
            }
        }

        /// <summary>
        /// 根据习题编号删除习题附件(附件已删除)
        /// </summary>
        /// <param name="teachExerId">习题编号</param>
        /// <returns></returns>
        public bool DeleteExerFileByExerId(int teachExerId)
        {
            try
            {
                // ToList loads all attachments of the exercise before deleting, so the set is not
                // changed while it is being read.
                List<ExerFile> items = DBContext.ExerFile.Where(op => op.TeachExerID == teachExerId).ToList<ExerFile>();
                if (items == null || items.Count == 0)
                {
                    // An exercise with no attachments counts as success, and SaveChanges is not
                    // called.
                    return true;
                }
                foreach (var item in items)
                {
                    DBContext.ExerFile.DeleteObject(item);
                }
                DBContext.SaveChanges();
                return true;
            }
            catch (Exception ex)
            {
                // Unlike the other methods in this class, failures here are logged and turned into
                // false instead of being rethrown.
                WriteSysLog.PrintLog(ex.ToString(), "DeleteExerFileByExerId", "ExerFileDao");
                return false;
            }
        }

        /// <summary>
        /// 根据编号获得习题附件
        /// </summary>
        /// <param name="exerFileId">习题附件编号</param>
        /// <returns></returns>
        public ExerFile GetExerFileById(int exerFileId)
        {
            try
            {
                var cSets = DBContext.ExerFile.Where(cSet => cSet.ExerFileID == exerFileId);
                // When no row has this id, First throws InvalidOperationException, so callers get
                // an exception, not null.
                return cSets.First();
            }
            catch (Exception ex)
            {

                WriteSysLog.PrintLog(ex.ToString(), "GetExerFileById", "ExerFileDao");
                throw ex;
            }
        }

        /// <summary>
        /// 获取指定物理地址的实体
        /// </summary>
        /// <param name="physicalAddress"></param>
        /// <returns></returns>
        public ExerFile GetExerFilePhysicalAddress(string physicalAddress)
        {
            try
            {
                var cSets = DBContext.ExerFile.Where(cSet => cSet.PhysicalAddress == physicalAddress);
                // The stored path must match exactly, and when several rows match, the first one
                // returned is used.
                return cSets.First();
            }
            catch (Exception ex)
            {

                WriteSysLog.PrintLog(ex.ToString(), "GetExerFilePhysicalAddress", "ExerFileDao");
                throw ex;
            }
        }

        /// <summary>
        /// 根据习题编号获得习题附件
        /// </summary>
        /// <param name="exerid">习题编号</param>
        /// <returns></returns>
        public ExerFile GetExerFileByExerId(int exerid)
        {
            try
            {
                var cSets = DBContext.ExerFile.Where(cSet => cSet.TeachExerID == exerid);
                // Only one attachment is returned even if the exercise has several, and an
                // exercise with none makes First throw.
                return cSets.First();
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.ToString(), "GetExerFileByExerId", "ExerFileDao");
                throw ex;
            }
        }

        /// <summary>
        /// 根据习题附件名称精确查询
        /// </summary>
        /// <param name="exerFileName"></param>
        /// <returns></returns>
        public IQueryable<ExerFile> GetExerFileByExerFileName(string exerFileName)
        {
            try
            {
                var cSets = DBContext.ExerFile.Where(cSet => cSet.ExerFileName == exerFileName);
                return cSets;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.ToString(), "GetExerFileByExerFileName", "ExerFileDao");
                throw ex;
            }
        }

        /// <summary>
        /// 根据习题附件名称模糊查询
        /// </summary>
        /// <param name="exerFileName"></param>
        /// <returns></returns>
        public IQueryable<ExerFile> GetVagueExerFileByExerFileName(string exerFileName)
        {
            try
            {
                // Contains becomes a substring match that the database evaluates when the caller
                // enumerates the query.
                var cSets = DBContext.ExerFile.Where(cSet => cSet.ExerFileName.Contains(exerFileName));
                return cSets;
            }
            catch (Exception ex)
            {

                WriteSysLog.PrintLog(ex.ToString(), "GetVagueByExerFileName", "ExerFileDao");
                throw ex;
            }
        }

        /// <summary>
        /// 获得所有习题附件
        /// </summary>
        /// <returns></returns>
        public IQueryable<ExerFile> GetAllExerFile()
        {
            try
            {
                // Every ExerFile row is returned unfiltered, and because the query runs only when
                // enumerated, a caller can add filters or paging before it executes.
                var cSets = from cSet in DBContext.ExerFile
                            select cSet;
                return cSets;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.ToString(), "GetAllExerFile", "ExerFileDao");
                throw ex;
            }
        }
    }
}
