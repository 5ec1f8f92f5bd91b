/*
 * Manages StuExerFile rows, the file records attached to a student exercise, through an Entity
 * Framework context obtained from DBContextManager or passed in. Insert, update and single delete
 * save immediately, logging and rethrowing any error; update and delete first locate the row by
 * StuExerFileID with First. The two bulk deletes, by student exercise or by teacher exercise, load
 * all matching rows, mark each one deleted, save once, and return false instead of throwing on
 * failure. Single-row lookups throw when nothing matches, except GetStuExerFileByExerId, which
 * returns null. The name and list lookups return deferred queries that run only when enumerated.
 */
using System;
using System.Linq;
using WriteSysEntity.DB;
using WriteSysEntity.DBManager;
using WriteSysUtil;

namespace WriteSysDao.WriteWork
{
    public class StuExerFileDao
    {
        private const string className = "StuExerFileDao";
        /// <summary>
        /// Shared by all methods; one SaveChanges commits every change pending in this context.
        /// </summary>
        private WriteSysEntities DBContext;

        /// <summary>
        /// Any exception from GetDBContext is discarded here, which leaves DBContext null.
        /// </summary>
        public StuExerFileDao()
        {
            try
            {
                DBContext = DBContextManager.GetDBContext();
            }
            catch (Exception)
            {
            }
        }

        public StuExerFileDao(WriteSysEntities mDBContext)
        {
            DBContext = mDBContext;
        }

        /// <summary>
        /// 添加一个学生附件实体类
        /// </summary>
        /// <param name="exerFile">学生附件实体类</param>
        public bool InsertStuExerFile(StuExerFile exerFile)
        {
            try
            {
                // AddObject only queues the insert; it reaches the database when SaveChanges runs.
                DBContext.StuExerFile.AddObject(exerFile);
                var reNum = DBContext.SaveChanges();
                if (reNum >= 1)
                    return true;
                return false;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.ToString(), "InsertStuExerFile", className);
                throw ex;
            }
        }

        /// <summary>
        /// 更新一个学生附件实体类
        /// </summary>
        /// <param name="exerFile">学生附件实体类</param>
        public bool UpdateStuExerFile(StuExerFile exerFile)
        {
            try
            {
                // The row is found by StuExerFileID, so only this file's own record is overwritten.
                var oldExerFile = DBContext.StuExerFile.First(op => op.StuExerFileID == exerFile.StuExerFileID);
                // Every non-key column is overwritten, so the caller must pass a fully populated
                // entity. A null field here replaces the stored value.
                oldExerFile.StuExerID = exerFile.StuExerID;
                oldExerFile.FileTypeId = exerFile.FileTypeId;
                oldExerFile.ExerFileName = exerFile.ExerFileName;
                oldExerFile.PhysicalAddress = exerFile.PhysicalAddress;
                oldExerFile.RelativeAddress = exerFile.RelativeAddress;
                oldExerFile.WebAddress = exerFile.WebAddress;
                oldExerFile.FtpAddress = exerFile.FtpAddress;
                oldExerFile.InputDate = exerFile.InputDate;
                // If no copied value differs from the stored row, SaveChanges returns 0 and the
                // method returns false.
                var reNum = DBContext.SaveChanges();
                if (reNum >= 1)
                    return true;
                return false;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.ToString(), "UpdateStuExerFile", className);
                throw ex;
            }
        }

        /// <summary>
        /// 删除一个学生附件实体类
        /// </summary>
        /// <param name="exerFileId">学生附件id</param>
        public bool DeleteStuExerFile(int exerFileId)
        {
            try
            {
                // A missing ID makes First throw, which is logged and rethrown.
                var m = DBContext.StuExerFile.First(op => op.StuExerFileID == exerFileId);
                DBContext.StuExerFile.DeleteObject(m);
                // The row count is not inspected; true is returned once SaveChanges completes
                // without an exception.
                var reNum = DBContext.SaveChanges();
                return true;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.ToString(), "DeleteStuExerFile", className);
                throw ex;
            }
        }

        /// <summary>
        /// 根据学生作业id删除学生附件
        /// </summary>
        /// <param name="stuExerId">学生作业ID</param>
        public bool DeleteStuExerFileByExerId(int stuExerId)
        {
            try
            {
                // ToList runs the query once and loads every matching file. Each is then marked
                // deleted, and one SaveChanges removes them all.
                var fileList = DBContext.StuExerFile.Where(op => op.StuExerID == stuExerId).ToList();
                // Having no files for the exercise counts as success, so SaveChanges is skipped.
                if (fileList == null || fileList.Count == 0)
                    return true;
                foreach (var item in fileList)
                {
                    DBContext.StuExerFile.DeleteObject(item);
                }
                DBContext.SaveChanges();
                return true;
            }
            catch (Exception ex)
            {
                // Unlike most methods here, errors are logged and turned into false rather than
                // rethrown, so callers must check the result.
                WriteSysLog.PrintLog(ex.ToString(), "DeleteStuExerFileByExerId", className);
                return false;
            }
        }

        /// <summary>
        /// 根据学生附件Id获得一个学生附件
        /// </summary>
        /// <param name="exerFileId">学生附件Id</param>
        public StuExerFile GetStuExerFileById(int exerFileId)
        {
            try
            {
                var classSet = DBContext.StuExerFile.Where(cSet => cSet.StuExerFileID == exerFileId);
                // First executes the query and throws if no file has this ID.
                return classSet.First();
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.ToString(), "GetStuExerFileById", className);
                throw ex;
            }
        }

        /// <summary>
        /// 根据学生附件物理地址获得一个学生附件
        /// </summary>
        /// <param name="physicalAddress">学生附件物理地址</param>
        public StuExerFile GetStuExerFilePhysicalAddress(string physicalAddress)
        {
            try
            {
                // Matches PhysicalAddress by exact equality. No ordering is applied, so if several
                // rows share an address, First returns whichever the database yields first.
                return DBContext.StuExerFile.Where(cSet => cSet.PhysicalAddress == physicalAddress).First();
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.ToString(), "GetStuExerFilePhysicalAddress", className);
                throw ex;
            }
        }

        /// <summary>
        /// 根据学生作业id获得最后提交的学生附件
        /// </summary>
        /// <param name="exerid">学生作业id</param>
        public StuExerFile GetStuExerFileByExerId(int exerid)
        {
            try
            {
                var classSet = DBContext.StuExerFile.Where(cSet => cSet.StuExerID == exerid);
                // Count sends its own query before the ordered First query, so a hit costs two
                // database round trips. No match returns null here instead of throwing.
                if (classSet != null && classSet.Count() > 0)
                {
                    // The highest StuExerFileID is treated as the latest submission; for example,
                    // IDs 7, 12 and 9 on one exercise return file 12.
                    return classSet.OrderByDescending(m => m.StuExerFileID).First();
                }
                else
                {
                    return null;
                }
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.ToString(), "GetStuExerFileByExerId", className);
                throw ex;
            }
        }

        public IQueryable<StuExerFile> GetStuExerFileByStuExerFileName(string exerFileName)
        {
            try
            {
                // Exact name match, returned as an unexecuted query that may yield zero or many
                // files.
                var classSet = from cSet in DBContext.StuExerFile
                               where cSet.ExerFileName == exerFileName
                               select cSet;
                return classSet;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.ToString(), "GetStuExerFileByStuExerFileName", className);
                throw ex;
            }
        }

        public IQueryable<StuExerFile> GetVagueStuExerFileByStuExerFileName(string exerFileName)
        {
            try
            {
                // Contains makes this a substring match, so "port" finds a file named
                // "report.doc". The query is still deferred until enumerated.
                var classSet = from cSet in DBContext.StuExerFile
                               where cSet.ExerFileName.Contains(exerFileName)
                               select cSet;
                return classSet;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.ToString(), "GetVagueByStuExerFileName", className);
                throw ex;
            }
        }

        /// <summary>
        /// 获得所有的学生附件
        /// </summary>
        public IQueryable<StuExerFile> GetAllStuExerFile()
        {
            try
            {
                // Covers the whole table; filtering or paging applied by the caller is added to
                // the SQL before it runs.
                var classSet = from cSet in DBContext.StuExerFile
                               select cSet;
                return classSet;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.ToString(), "GetAllStuExerFile", className);
                throw ex;
            }
        }

        /// <summary>
        /// Removes the files of every student exercise linked to the given teacher exercise.
        /// </summary>
        public bool DeleteStuExerFileByTheachExerId(int TeachExerID)
        {
            try
            {
                // The filter follows the StuExer navigation property, which EF translates into a
                // join. This reaches every student's file for that teacher exercise in one query.
                var fileList = DBContext.StuExerFile.Where(op => op.StuExer.TeachExerID == TeachExerID).ToList();
                if (fileList == null || fileList.Count == 0)
                    return true;
                foreach (var item in fileList)
                {
                    DBContext.StuExerFile.DeleteObject(item);
                }
                DBContext.SaveChanges();
                return true;
            }
            catch (Exception ex)
            {
                // Errors are logged and reported as false rather than rethrown, matching
                // DeleteStuExerFileByExerId.
                WriteSysLog.PrintLog(ex.ToString(), "DeleteStuExerFileByExerId", className);
                return false;
            }
        }
    }
}
