/*
 * Adds, renames, deletes and looks up FileType rows through one Entity Framework context, taken
 * from DBContextManager or supplied by the caller so the work can share its change tracking. Each
 * write stages its change on the context and commits it at once with SaveChanges, reporting
 * success when at least one entry was written. Every method logs the full exception text under its
 * own name and rethrows, so callers see failures such as a missing row as exceptions rather than
 * as a false or null result.
 */
using System;
using System.Linq;
using WriteSysEntity.DB;
using WriteSysEntity.DBManager;
using WriteSysUtil;
namespace WriteSysDao.WriteFile
{
    public class FileTypeDao
    {
        private const string className = "FileTypeDao";
        private WriteSysEntities DBContext;

        public FileTypeDao()
        {
            // An exception from GetDBContext is dropped here, so a failed lookup shows up later as
            // a NullReferenceException that each method logs and rethrows.
            try
            {
                DBContext = DBContextManager.GetDBContext();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Passing a context in lets this DAO join other DAOs' pending changes; SaveChanges in any
        /// method then commits everything that context tracks, not just this entity.
        /// </summary>
        public FileTypeDao(WriteSysEntities mDBContext)
        {
            DBContext = mDBContext;
        }



       /// <summary>
        /// 添加文件类型
        /// </summary>
        /// <param name="fileType"></param>
        /// <returns></returns>
        public bool InsertFileType(FileType fileType)
        {
            try
            {
                DBContext.FileType.AddObject(fileType);
                // SaveChanges returns the number of state entries written, so one added FileType
                // normally gives 1 and true.
                int p = DBContext.SaveChanges();
                if (p >= 1)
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
                WriteSysLog.PrintLog(ex.ToString(), "InsertFileType", className);
                throw ex;
            }
        }

       
       
        /// <summary>
        /// 更新文件类型
        /// </summary>
        /// <param name="fileType"></param>
        /// <returns></returns>
        public bool UpdateFileType(FileType fileType)
        {
            FileType ft;
            int i;
            try
            {
                // First throws InvalidOperationException when no row has this id; it is logged and
                // rethrown rather than turned into false.
                ft = DBContext.FileType.First(op => op.FileTypeId == fileType.FileTypeId);

                // Only the name is copied onto the tracked row; any other values on the argument
                // are ignored.
                ft.FileTypeName = fileType.FileTypeName;

                i = DBContext.SaveChanges();
                if (i >= 1)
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
                WriteSysLog.PrintLog(ex.ToString(), "UpdateFileType", className);
                throw ex;
            }

        }
        /// <summary>
        /// 删除文件类型
        /// </summary>
        /// <param name="fileTypeId"></param>
        /// <returns></returns>
        public bool DeleteFileType(int fileTypeId)
        {
            FileType fileType;
            int i;
            try
            {
                // The row is loaded first because DeleteObject needs a tracked entity, so a delete
                // costs a query plus the DELETE.
                fileType = DBContext.FileType.First(op => op.FileTypeId == fileTypeId);
                DBContext.FileType.DeleteObject(fileType);
                i = DBContext.SaveChanges();
                if (i >= 1)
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
                WriteSysLog.PrintLog(ex.ToString(), "DeleteFileType", className);
                throw ex;
            }
        }

        /// <summary>
        /// 根据类型ID获取该类型
        /// </summary>
        /// <param name="fileTypeId"></param>
        /// <returns></returns>
        public FileType GetFileTypeById(int fileTypeId)
        {
            IQueryable<FileType> queryFileType;
            FileType ft;
            try
            {
                queryFileType = from cSet in this.DBContext.FileType
                                where cSet.FileTypeId == fileTypeId
                                select cSet;

                // First runs the query; with no match it throws instead of returning null.
                ft = queryFileType.First();
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.ToString(), "GetFileTypeById", className);
                throw ex;
            }

            return ft;
        }

        /// <summary>
        /// 根据类型名查看类型
        /// </summary>
        /// <param name="fileTypeName"></param>
        /// <returns></returns>
        public FileType GetFileTypeByFileTypeName(string fileTypeName)
        {
            IQueryable<FileType> queryFileType;
            try
            {
                queryFileType = from cSet in this.DBContext.FileType
                                where cSet.FileTypeName == fileTypeName
                                select cSet;
                return queryFileType.First();
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.ToString(), "GetFileTypeByFileTypeName", className);
                throw ex;              
            }
        }

        /// <summary>
        /// 列出全部文件类型
        /// </summary>
        /// <returns></returns>
        public IQueryable<FileType> GetAllFileType()
        {
            try
            {
                // Returned unexecuted, so the try only guards query construction; errors while the
                // caller enumerates are not logged here.
                IQueryable<FileType> q = from cSet in this.DBContext.FileType
                                         select cSet;          
                return q;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.ToString(), "GetAllFileType", className);
                throw ex;                
            }
          
        }
    }
}
