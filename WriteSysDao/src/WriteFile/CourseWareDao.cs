/*
 * Stores and reads CourseWare rows through an Entity Framework object context held in DBContext,
 * which either comes from DBContextManager or is handed in by the caller. Insert, update and
 * delete change the context and then call SaveChanges, returning true only when at least one entry
 * was written. The lookup methods fetch a single row with First or return queries that have not
 * run yet. Exceptions raised inside the data methods are logged with the method name and className
 * and then thrown again, so callers still see the failure.
 */
using System;
using System.Data.Objects;
using System.Linq;
using WriteSysEntity.DB;
using System.Data.Objects.SqlClient;
using System.Collections.Generic;
using WriteSysEntity.DBManager;
using WriteSysUtil;

namespace WriteSysDao.WriteFile
{
    public class CourseWareDao
    {
        /// <summary>
        /// Passed to WriteSysLog.PrintLog together with the method name so each log entry
        /// identifies where the failure came from.
        /// </summary>
        const string className = "CourseWareDao";

        /// <summary>
        /// All queries and saves go through this one context, so an entity fetched here is tracked
        /// by it and a later SaveChanges writes its changes.
        /// </summary>
        private WriteSysEntities DBContext;
        public CourseWareDao()
        {
            try
            {
                DBContext = DBContextManager.GetDBContext();
            }
            catch (Exception)
            { }
        }
        /// <summary>
        /// Lets the caller supply the context, for example to share one context with other DAOs so
        /// their pending changes are saved by the same SaveChanges.
        /// </summary>
        public CourseWareDao(WriteSysEntities mDBContext)
        {
            DBContext = mDBContext;
        }

        /// <summary>
        /// 插入CourseWare对象
        /// </summary>
        /// <param name="m_CourseWare"></param>
        /// <returns></returns>
        public bool InsertCourseWare(CourseWare m_CourseWare)
        {
            try
            {
                this.DBContext.AddToCourseWare(m_CourseWare);
                // SaveChanges returns the number of entries written; inserting one CourseWare with
                // nothing else pending gives 1 and the method returns true, while 0 gives false.
                int result = this.DBContext.SaveChanges();
                if (result < 1)
                    return false;
                else
                    return true;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "InsertCourseWare", className);
                throw ex;
            }
        }

        /// <summary>
        /// 更新CourseWare对象
        /// </summary>
        /// <param name="m_CourseWare"></param>
        /// <returns></returns>
        public bool UpdateCourseWare(CourseWare m_CourseWare)
        {
            try
            {
                // First throws InvalidOperationException when no row has this CourseWareID, and
                // the catch logs and rethrows it, so a missing id surfaces as an exception rather
                // than false.
                var c_CourseWare = (from p in this.DBContext.CourseWare
                                    where p.CourseWareID == m_CourseWare.CourseWareID
                                    select p).First();

                // Only these eight columns are copied onto the tracked row; other properties of
                // m_CourseWare, such as SysUserID, are not saved by this method.
                c_CourseWare.FileTypeId = m_CourseWare.FileTypeId;
                c_CourseWare.CourseWareTitle = m_CourseWare.CourseWareTitle;
                c_CourseWare.CourseWareDesc = m_CourseWare.CourseWareDesc;
                c_CourseWare.PhysicalAddress = m_CourseWare.PhysicalAddress;
                c_CourseWare.RelativeAddress = m_CourseWare.RelativeAddress;
                c_CourseWare.WebAddress = m_CourseWare.WebAddress;
                c_CourseWare.FtpAddress = m_CourseWare.FtpAddress;
                c_CourseWare.CourseTypeID = m_CourseWare.CourseTypeID;

                int result = this.DBContext.SaveChanges();
                if (result < 1)
                    return false;
                else
                    return true;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "UpdateCourseWare", className);
                throw ex;
            }
        }

        /// <summary>
        /// 根据CourseWareid删除CourseWare对象
        /// </summary>
        /// <param name="m_CourseWareId"></param>
        /// <returns></returns>
        public bool DeleteCourseWare(int m_CourseWareId)
        {
            try
            {
                // The row is loaded first because DeleteObject needs an entity tracked by this
                // context; a missing id makes First throw.
                var c_CourseWare = (from p in this.DBContext.CourseWare
                                    where p.CourseWareID == m_CourseWareId
                                    select p).First();
                this.DBContext.DeleteObject(c_CourseWare);
                int result = this.DBContext.SaveChanges();
                if (result < 1)
                    return false;
                else
                    return true;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "DeleteCourseWare", className);
                throw ex;
            }
        }

        /// <summary>
        /// 根据CourseWareId获得CourseWare对象
        /// </summary>
        /// <param name="m_CourseWareId"></param>
        /// <returns></returns>
        public CourseWare GetCourseWareById(int m_CourseWareId)
        {
            CourseWare m_CourseWare;
            try
            {
                // The query runs only at First, which throws when no row matches, so callers get
                // an exception rather than null for an unknown id.
                IQueryable<CourseWare> p = from m in this.DBContext.CourseWare
                                           where m.CourseWareID == m_CourseWareId
                                           select m;
                m_CourseWare = p.First();

            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetCourseWareById", className);
                throw ex;
            }
            return m_CourseWare;

        }

        /// <summary>
        /// 查询所有CourseWare对象
        /// </summary>
        /// <returns></returns>
        public IQueryable<CourseWare> GetAllCourseWare()
        {
            try
            {
                // The returned query is not executed here; it runs when the caller enumerates it,
                // so database errors then bypass this catch and DBContext must still be usable at
                // that point.
                IQueryable<CourseWare> result = from m in DBContext.CourseWare
                                                select m;
                return result;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetAllCourseWare", className);
                throw ex;
            }

        }

        public IQueryable<CourseWare> GetCourseWare(List<int?> UserList)
        {
            IQueryable<CourseWare> mCourseWare;
            try
            {
                // UserList is captured by the query and compared with SysUserID only when the
                // query is enumerated; an empty list matches no rows, and changes made to the list
                // before enumeration affect the result.
                IQueryable<CourseWare> p = from m in DBContext.CourseWare
                                           where UserList.Contains(m.SysUserID)
                                           select m;
                mCourseWare = p;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetCourseWare", className);
                throw ex;
            }
            return mCourseWare;
        }

    }
}
