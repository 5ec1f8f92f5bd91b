/*
 * Gives the rest of the program a business-layer front for exercise-file records. It covers insert
 * and update, delete by file or by teacher exercise, and lookups by ID, exercise, stored path and
 * file name. Each method builds a new ExerFileDao over the instance's context, passes one argument
 * through and returns the result unchanged. Exceptions are caught, written to WriteSysLog with the
 * full ex.ToString() text, the method name and className, and reported as false for writes or null
 * for reads.
 */
using System;
using System.Linq;
using WriteSysUtil;
using WriteSysDao;
using WriteSysEntity.DB;
using WriteSysDao.WriteWork;
using WriteSysEntity.DBManager;
using System.Data.Objects.SqlClient;

#region 作文练习文件Bll
//功能说明：对作文练习文件进行相应的数据逻辑操作
//创建时间：2012年8月27日
#endregion

namespace WriteSysBll.WriteWork
{
    public class ExerFileBll
    {
        #region 初始化方法

        //类名
        const string className = "ExerFileBll";
        /// <summary>
        /// Set by either constructor and passed to every DAO this object creates.
        /// </summary>
        WriteSysEntities DBContext;

        public ExerFileBll()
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
        /// Lets a caller supply its own context, so these file operations run on the same context
        /// as the caller's other work instead of one obtained from DBContextManager.
        /// </summary>
        public ExerFileBll(WriteSysEntities mDBContext)
        {
            this.DBContext = mDBContext;
        }

        #endregion

        //向数据库插入一条作文练习文件(ExerFile)
        public bool InsertExerFile(ExerFile exerFile)
        {
            try
            {

                ExerFileDao myExerFileDao = new ExerFileDao(DBContext);      //声明文件数据库访问层

                bool blRes = myExerFileDao.InsertExerFile(exerFile);  //插入数据库
                return blRes;
            }
            catch (Exception ex)
            {
                // Logs ex.ToString(), so the entry carries the exception type and stack trace, not
                // only the message.
                WriteSysLog.PrintLog(ex.ToString(),
                    "InsertExerFile", className);
                return false;
            }
        }

        //向数据库修改一条作文练习文件(ExerFile)
        public bool UpdateExerFile(ExerFile exerFile)
        {
            try
            {

                ExerFileDao myExerFileDao = new ExerFileDao(DBContext);      //声明文件数据库访问层

                bool blRes = myExerFileDao.UpdateExerFile(exerFile);  //修改数据库
                return blRes;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.ToString(),
                    "UpdateExerFile", className);
                return false;
            }
        }

        //向数据库删除一条作文练习文件(ExerFile)
        public bool DeleteExerFile(int exerFileId)
        {
            try
            {

                ExerFileDao myExerFileDao = new ExerFileDao(DBContext);      //声明文件数据库访问层

                // The int is the file record's own ID; DeleteExerFileByExerId below takes a
                // teacher exercise ID instead.
                bool blRes = myExerFileDao.DeleteExerFile(exerFileId);  //删除数据库
                return blRes;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.ToString(),
                    "DeleteExerFile", className);
                return false;
            }
        }

        /// <summary>
        /// 删除作文练习文件根据练习id
        /// </summary>
        /// <param name="teachExerId"></param>
        /// <returns></returns>
        public bool DeleteExerFileByExerId(int teachExerId)
        {
            try
            {

                ExerFileDao myExerFileDao = new ExerFileDao(DBContext);      //声明文件数据库访问层
                // This removes the files attached to one teacher exercise; how many rows match is
                // up to the DAO.
                bool blRes = myExerFileDao.DeleteExerFileByExerId(teachExerId);  //删除数据库
                return blRes;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.ToString(), "DeleteExerFileByExerId", className);
                return false;
            }
        }

        //根据ID获取作文练习文件(ExerFile)
        public ExerFile GetExerFileById(int exerFileId)
        {
            try
            {

                ExerFileDao myExerFileDao = new ExerFileDao(DBContext);      //声明文件数据库访问层


                //查询数据库
                ExerFile myExerFile = myExerFileDao.GetExerFileById(exerFileId);

                return myExerFile;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.ToString(),
                    "GetExerFileById", className);
                // Callers cannot tell a failed lookup from a null the DAO itself returns, except
                // through the log.
                return null;
            }
        }

        /// <summary>
        /// 根据文件存放地址来查询文件(判断文件是否已存在就可以通过它来判断)
        /// </summary>
        /// <param name="PhysicalAddress">文件存放地址</param>
        /// <returns></returns>
        public ExerFile GetExerFilePhysicalAddress(string PhysicalAddress)
        {
            try
            {

                ExerFileDao myExerFileDao = new ExerFileDao(DBContext);      //声明文件数据库访问层


                //查询数据库
                ExerFile myExerFile = myExerFileDao.GetExerFilePhysicalAddress(PhysicalAddress);

                // Callers test this result for null to decide whether the path is already stored;
                // an exception also yields null, so a failed query reads as no existing file.
                return myExerFile;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.ToString(), "GetExerFilePhysicalAddress", className);
                return null;
            }
        }

        /// <summary>
        /// 根据练习ID查询练习文件
        /// </summary>
        /// <param name="exerId"></param>
        /// <returns></returns>
        public ExerFile GetExerFileByExerId(int exerId)
        {
            try
            {

                ExerFileDao myExerFileDao = new ExerFileDao(DBContext);      //声明文件数据库访问层


                //查询数据库
                ExerFile myExerFile = myExerFileDao.GetExerFileByExerId(exerId);

                // Returns one ExerFile for the exercise; which record comes back when an exercise
                // has several files is decided by the DAO.
                return myExerFile;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.ToString(), "GetExerFileByExerId", className);
                return null;
            }
        }

        //通过文件名获取作文练习文件(ExerFile)
        public IQueryable<ExerFile> GetExerFileByExerFileName(string exerFileName)
        {
            try
            {

                ExerFileDao myExerFileDao = new ExerFileDao(DBContext);      //声明文件数据库访问层


                //查询数据库
                IQueryable<ExerFile> iqExerFile = myExerFileDao.GetExerFileByExerFileName(exerFileName);

                // The query object is returned as is; if it runs only when enumerated, errors at
                // that point are raised in the caller, outside this try.
                return iqExerFile;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.ToString(),
                    "GetExerFileByExerFileName", className);
                return null;
            }
        }

        //通过文件名模糊获取作文练习文件(ExerFile)
        public IQueryable<ExerFile> GetVagueExerFileByExerFileName(string exerFileName)
        {
            try
            {

                ExerFileDao myExerFileDao = new ExerFileDao(DBContext);      //声明文件数据库访问层


                //查询数据库
                IQueryable<ExerFile> iqExerFile = myExerFileDao.GetVagueExerFileByExerFileName(exerFileName);

                // Differs from the exact-name lookup above only in the DAO call it makes; null on
                // failure.
                return iqExerFile;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.ToString(),
                    "GetVagueExerFileByExerFileName", className);
                return null;
            }
        }

        //获取所有的作文练习文件(ExerFile)(按上传时间排序)
        public IQueryable<ExerFile> GetAllExerFile()
        {
            try
            {

                ExerFileDao myExerFileDao = new ExerFileDao(DBContext);      //声明文件数据库访问层


                //查询数据库
                IQueryable<ExerFile> iqExerFile = myExerFileDao.GetAllExerFile();

                // Returns the DAO's query unchanged, so any ordering it applies is kept; null on
                // failure, so check before enumerating.
                return iqExerFile;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.ToString(),
                    "GetAllExerFile", className);
                return null;
            }
        }

    }
}
