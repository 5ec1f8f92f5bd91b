/*
 * Business layer for file types. Each method constructs a FileTypeDao on the shared DBContext,
 * stores the DAO's result in a local and returns it. On an exception, this class logs e.ToString()
 * rather than just the message, then returns false for insert, update and delete, or null for the
 * ID lookup, the name lookup and the full list. No checks are made on the inputs before they reach
 * the DAO.
 */
using System;
using System.Linq;
using WriteSysUtil;
using WriteSysDao.WriteFile;
using WriteSysEntity.DB;
using WriteSysEntity.DBManager;

namespace WriteSysBll.WriteFile
{
    public class FileTypeBll
    {
        private const String className = "FileTypeBll";
        /// <summary>
        /// Set once by a constructor; every FileTypeDao created in this class receives this same
        /// instance.
        /// </summary>
        private WriteSysEntity.DB.WriteSysEntities DBContext;

        public FileTypeBll()
        {
            // Any exception here is discarded, so the object is still created but DBContext stays
            // null.
            try
            {
                DBContext = DBContextManager.GetDBContext();
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Allows a caller-owned context to be shared with other BLL objects.
        /// </summary>
        public FileTypeBll(WriteSysEntity.DB.WriteSysEntities mDBContext)
        {
            this.DBContext = mDBContext;
        }

        /// <summary>
        /// 插入文件类型
        /// </summary>
        /// <param name="fileType"></param>
        /// <returns></returns>
        public Boolean InsertFileType(FileType fileType)
        {
            try
            {
                WriteSysDao.WriteFile.FileTypeDao fileDao = new WriteSysDao.WriteFile.FileTypeDao(this.DBContext);
                Boolean flag = fileDao.InsertFileType(fileType);
                return flag;
            }
            catch (Exception e)
            {
                // e.ToString() records the exception type, message, stack trace and any inner
                // exceptions, so these log entries carry more detail than ex.Message alone.
                WriteSysLog.PrintLog(e.ToString(), "InsertFileType", className);
                return false;
            }
        }

        /// <summary>
        /// 修改文件类型
        /// </summary>
        /// <param name="fileType"></param>
        /// <returns></returns>
        public Boolean UpdateFileType(FileType fileType)
        {
            try
            {
                WriteSysDao.WriteFile.FileTypeDao fileDao = new WriteSysDao.WriteFile.FileTypeDao(this.DBContext);
                Boolean result = fileDao.UpdateFileType(fileType);
                return result;
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.ToString(), "UpdateFileType", className);
                return false;
            }
        }

        /// <summary>
        /// 根据文件类型id删除文件类型
        /// </summary>
        /// <param name="fileTypeId"></param>
        /// <returns></returns>
        public Boolean DeleteFileType(int fileTypeId)
        {
            try
            {
                WriteSysDao.WriteFile.FileTypeDao fileDao = new WriteSysDao.WriteFile.FileTypeDao(this.DBContext);
                Boolean result = fileDao.DeleteFileType(fileTypeId);
                // The DAO's result is passed straight back; an exception also yields false, so
                // false alone does not show which happened.
                return result;
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.ToString(), "DeleteFileType", className);
                return false;
            }
        }

        /// <summary>
        /// 根据文件类型id返回文件类型
        /// </summary>
        /// <param name="fileTypeId"></param>
        /// <returns></returns>
        public FileType GetFileTypeById(int fileTypeId)
        {
            try
            {
                WriteSysDao.WriteFile.FileTypeDao fileDao = new WriteSysDao.WriteFile.FileTypeDao(this.DBContext);
                FileType fileType = fileDao.GetFileTypeById(fileTypeId);
                return fileType;
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.ToString(), "GetFileTypeById", className);
                // null covers a thrown exception as well as whatever the DAO returns for an ID it
                // cannot find.
                return null;
            }
        }
        
        /// <summary>
        /// 根据文件类型名返回文件类型
        /// </summary>
        /// <param name="fileTypeName"></param>
        /// <returns></returns>
        public FileType GetFileTypeByFileTypeName(String fileTypeName)
        {
            try
            {
                WriteSysDao.WriteFile.FileTypeDao fileDao = new WriteSysDao.WriteFile.FileTypeDao(this.DBContext);
                // fileTypeName is passed unchanged, including null or empty. How names are
                // compared is decided by FileTypeDao.
                FileType fileType = fileDao.GetFileTypeByFileTypeName(fileTypeName);
                return fileType;
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.ToString(), "GetFileTypeByFileTypeName", className);
                return null;
            }
        }

        /// <summary>
        /// 返回所有文件类型
        /// </summary>
        /// <returns></returns>
        public IQueryable<FileType> GetAllFileType()
        {
            try
            {
                WriteSysDao.WriteFile.FileTypeDao fileDao = new WriteSysDao.WriteFile.FileTypeDao(this.DBContext);
                IQueryable<FileType> fileTypeList = fileDao.GetAllFileType();
                // If the query is evaluated lazily, errors while the caller enumerates it are not
                // caught or logged here.
                return fileTypeList;
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.ToString(), "GetAllFileType", className);
                return null;
            }
        }

    }
}
