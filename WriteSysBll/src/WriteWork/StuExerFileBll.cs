/*
 * Gives business-layer access to student exercise file records: lookups by id, by physical
 * address, by exercise id, by exact or partial file name, and over all rows, plus insert, update
 * and three kinds of delete. Each method creates a StuExerFileDao over the instance's entity
 * context and forwards the call. Any exception is logged with ex.ToString(), which keeps the stack
 * trace, and turned into false for writes or null for reads. The context comes from
 * DBContextManager or the caller; a failure in the parameterless constructor is ignored, leaving
 * the context null for every DAO created afterwards.
 */
using System; 
using System.Linq; 
using WriteSysEntity.DB; 
using WriteSysEntity.DBManager; 
using WriteSysUtil; 
using System.Data.Entity;  
using WriteSysDao.WriteWork;
using System.Linq.Expressions;
 
 
namespace  WriteSysBll.WriteWork 
{ 
   public class StuExerFileBll 
    { 
        #region 初始化 
			/// <summary>
			/// Class tag passed with the method name to every log entry.
			/// </summary>
			private const string className="StuExerFileBll"; 
            /// <summary>
            /// Shared by every DAO this instance creates; injecting the same context into several
            /// business objects lets them work on it together.
            /// </summary>
            private WriteSysEntity.DB.WriteSysEntities DBContext = null; 
 
            /// <summary> 
            /// 构造函数 
            /// </summary> 
            public StuExerFileBll() 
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
            /// 构造函数 
            /// </summary> 
            public StuExerFileBll(WriteSysEntities mDBContext) 
            { 
                // The given context is stored without a null check.
                this.DBContext = mDBContext; 
            } 
        #endregion

       /// <summary>
       /// 插入
       /// </summary>
       /// <param name="exerFile"></param>
       /// <returns></returns>
       public bool InsertStuExerFile(WriteSysEntity.DB.StuExerFile exerFile)
       {
           try
           {
               StuExerFileDao dao = new StuExerFileDao(DBContext);
               // Returns the DAO's bool; after a logged exception false is returned as well, so
               // false alone does not show which path was taken.
               return dao.InsertStuExerFile(exerFile);
           }
           catch (Exception ex)
           {
               WriteSysLog.PrintLog(ex.ToString(), "InsertStuExerFile", StuExerFileBll.className); 
               return false;
           }
       }
       /// <summary>
       /// 更新
       /// </summary>
       /// <param name="exerFile"></param>
       /// <returns></returns>
       public bool UpdateStuExerFile(WriteSysEntity.DB.StuExerFile exerFile)
       {
           try
           {
               StuExerFileDao dao = new StuExerFileDao(DBContext);
               // Update goes straight to the DAO; exceptions are logged in full and reported as
               // false.
               return dao.UpdateStuExerFile(exerFile);
           }
           catch (Exception ex)
           {
               WriteSysLog.PrintLog(ex.ToString(), "UpdateStuExerFile", StuExerFileBll.className);
               return false;
           }
       }

       /// <summary>
       /// 删除
       /// </summary>
       /// <param name="exerFileId"></param>
       /// <returns></returns>
       public bool DeleteStuExerFile(int exerFileId)
       {
           try
           {
               StuExerFileDao dao = new StuExerFileDao(DBContext);
               // Deletes one record by its own id; an id with no row is handled by the DAO.
               return dao.DeleteStuExerFile(exerFileId);
           }
           catch (Exception ex)
           {
               WriteSysLog.PrintLog(ex.ToString(), "DeleteStuExerFile", StuExerFileBll.className);
               return false;
           }
       }

       /// <summary>
       /// 删除学生练习文件
       /// </summary>
       /// <param name="teachExerId"></param>
       /// <returns></returns>
       public bool DeleteStuExerFileByExerId(int teachExerId)
       {
           try
           {
               StuExerFileDao dao = new StuExerFileDao(DBContext);
               // Passes teachExerId to the DAO's delete-by-exercise-id method; the DAO decides
               // which rows it matches.
               return dao.DeleteStuExerFileByExerId(teachExerId);
           }
           catch (Exception ex)
           {
               WriteSysLog.PrintLog(ex.ToString(), "DeleteStuExerFileByExerId", StuExerFileBll.className);
               return false;
           }
       }

       /// <summary>
       /// 通过Id查找
       /// </summary>
       /// <param name="exerFileId"></param>
       /// <returns></returns>
       public WriteSysEntity.DB.StuExerFile GetStuExerFileById(int exerFileId)
       {
           try
           {
               StuExerFileDao dao = new StuExerFileDao(DBContext);
               // null may mean either that the DAO returned no record or that it threw and the
               // error was logged.
               return dao.GetStuExerFileById(exerFileId);
           }
           catch (Exception ex)
           {
               WriteSysLog.PrintLog(ex.ToString(), "GetStuExerFileById", StuExerFileBll.className);
               return null;
           }
       }

       /// <summary>
       /// 通过路径名查找
       /// </summary>
       /// <param name="PhysicalAddress"></param>
       /// <returns></returns>
       public WriteSysEntity.DB.StuExerFile GetStuExerFilePhysicalAddress(string PhysicalAddress)
       {
           try
           {
               StuExerFileDao dao = new StuExerFileDao(DBContext);
               // The address string goes to the DAO unchecked, so null or empty input is handled,
               // if at all, there.
               return dao.GetStuExerFilePhysicalAddress(PhysicalAddress);
           }
           catch (Exception ex)
           {
               WriteSysLog.PrintLog(ex.ToString(), "GetStuExerFilePhysicalAddress", StuExerFileBll.className);
               return null;
           }
       }

       /// <summary>
       /// 通过练习Id查找
       /// </summary>
       /// <param name="exerId"></param>
       /// <returns></returns>
       public WriteSysEntity.DB.StuExerFile GetStuExerFileByExerId(int exerId)
       {
           try
           {
               StuExerFileDao dao = new StuExerFileDao(DBContext);
               // Returns a single record rather than a query; how several matches for one exercise
               // id are resolved is left to the DAO.
               return dao.GetStuExerFileByExerId(exerId);
           }
           catch (Exception ex)
           {
               WriteSysLog.PrintLog(ex.ToString(), "GetStuExerFileByExerId", StuExerFileBll.className);
               return null;
           }
       }

       /// <summary>
       /// 通过文件名精确查找
       /// </summary>
       /// <param name="exerFileName"></param>
       /// <returns></returns>
       public IQueryable<WriteSysEntity.DB.StuExerFile> GetStuExerFileByStuExerFileName(string exerFileName)
       {
           try
           {
               StuExerFileDao dao = new StuExerFileDao(DBContext);
               // The name is passed through and the DAO's query is returned unenumerated; this and
               // the partial-name lookup below differ only in which DAO method they call.
               return dao.GetStuExerFileByStuExerFileName(exerFileName);
           }
           catch (Exception ex)
           {
               WriteSysLog.PrintLog(ex.ToString(), "GetStuExerFileByStuExerFileName", StuExerFileBll.className);
               return null;
           }
       }

       /// <summary>
       /// 通过文件名模糊查找
       /// </summary>
       /// <param name="exerFileName"></param>
       /// <returns></returns>
       public IQueryable<WriteSysEntity.DB.StuExerFile> GetVagueStuExerFileByStuExerFileName(string exerFileName)
       {
           try
           {
               StuExerFileDao dao = new StuExerFileDao(DBContext);
               // Partial-name lookup; any wildcard or escaping rules for exerFileName belong to
               // the DAO.
               return dao.GetVagueStuExerFileByStuExerFileName(exerFileName);
           }
           catch (Exception ex)
           {
               WriteSysLog.PrintLog(ex.ToString(), "GetVagueStuExerFileByStuExerFileName", StuExerFileBll.className);
               return null;
           }
       }


       /// <summary>
       /// 查找所有
       /// </summary>
       /// <returns></returns>
       public IQueryable<WriteSysEntity.DB.StuExerFile> GetAllStuExerFile()
       {
           try
           {
               StuExerFileDao dao = new StuExerFileDao(DBContext);
               // The query goes back to the caller, so errors raised when it is enumerated later
               // are not caught or logged here.
               return dao.GetAllStuExerFile();
           }
           catch (Exception ex)
           {
               WriteSysLog.PrintLog(ex.ToString(), "GetAllStuExerFile", StuExerFileBll.className);
               return null;
           }
       }

       /// <summary>
       /// 刪除练习某班学生练习文件通过老师练习
       /// </summary>
       /// <param name="TheachExerId"></param>
       /// <returns></returns>
       public bool DeleteStuExerFileByTheachExerId(int TheachExerId)
       {
           try
           {
               StuExerFileDao dao = new StuExerFileDao(DBContext);
               // A third delete path, keyed by teacher exercise id through its own DAO method,
               // separate from DeleteStuExerFileByExerId above.
               return dao.DeleteStuExerFileByTheachExerId(TheachExerId);
           }
           catch (Exception ex)
           {
               WriteSysLog.PrintLog(ex.ToString(), "DeleteStuExerFileByTheachExerId", StuExerFileBll.className);
               return false;
           }
       }
    } 
}
