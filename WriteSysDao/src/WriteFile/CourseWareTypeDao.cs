/*
 * Manages CourseWareType rows, and in one method Student rows, through a WriteSysEntities context
 * held in a field. Lookups filter the CourseWareType set by type id or by the owning SysUserID.
 * Inserts, updates and deletes stage changes on the context and call SaveChanges, returning true
 * when at least one object was written. Deleting a type first clears CourseTypeID on each
 * CourseWare that uses it and passes each one to CourseWareDao.UpdateCourseWare, and only then
 * removes the type. Failures are logged with the tag "CourseTypeDao" and a method label, then
 * rethrown.
 */
using System;
using System.Linq;
using System.Data.Objects;
using WriteSysEntity.DBManager;
using WriteSysEntity.DB;
using WriteSysUtil;

namespace WriteSysDao.WriteFile
{
    public class CourseWareTypeDao
    {
        /// <summary>
        /// The log tag reads "CourseTypeDao" rather than the class name, so logs must be searched
        /// by this value.
        /// </summary>
        private const string className = "CourseTypeDao";
        private WriteSysEntities DBContext;

        public CourseWareTypeDao()
        {
            try
            {
                // Any exception from DBContextManager is swallowed, which leaves DBContext unset.
                DBContext = DBContextManager.GetDBContext();
            }
            catch (Exception)
            {
            }
        }

        public CourseWareTypeDao(WriteSysEntities mDBContext)
        {
            this.DBContext = mDBContext;
        }

        #region 课件类别
        /// <summary>
        /// 根据类别ID得到类别名称
        /// </summary>
        public string GetCourseTypeNameByID(int id)
        {
            try
            {
                var query = from m in this.DBContext.CourseWareType
                            where m.CourseTypeID == id
                            select m;
                // First throws when no type has this id, and Trim throws if the stored name is
                // null. A stored "Art  " comes back as "Art".
                return query.First().CourseTypeName.Trim();
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetCourseTypeNameByID", className);
                throw ex;
            }
        }

        /// <summary>
        /// 根据老师得到所有大类
        /// </summary>
        public IQueryable<WriteSysEntity.DB.CourseWareType> GetAllCourseTypeByTea(int id)
        {
            try
            {
                // Filters by the owner's SysUserID. The query is deferred and runs when the caller
                // enumerates it, and failures caught here are logged under "GetAllCourseType".
                var query = from m in this.DBContext.CourseWareType
                            where m.SysUserID == id
                            select m;
                return query;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetAllCourseType", className);
                throw ex;
            }
        }

        /// <summary>
        /// 添加课程类型信息
        /// </summary>
        public bool AddCourseType(WriteSysEntity.DB.CourseWareType mCourseType)
        {
            try
            {
                // AddObject only stages the insert. SaveChanges then writes it and returns at
                // least 1 on success.
                DBContext.CourseWareType.AddObject(mCourseType);
                int result = this.DBContext.SaveChanges();

                if (result >= 1)
                    return true;
                else
                    return false;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "AddCourseType", className);
                throw ex;
            }
        }

        public bool DeleteCourseType(int id)
        {
            try
            {
                // Course wares that use this type are detached from it first, so that none of them
                // keeps a CourseTypeID pointing at the deleted type.
                CourseWareDao mCourseWareDao = new CourseWareDao();
                IQueryable<WriteSysEntity.DB.CourseWare> mCWList = from c in this.DBContext.CourseWare
                                                                   where c.CourseTypeID == id
                                                                   select c;
                // Each item is tracked by this.DBContext, so the null CourseTypeID also stays
                // pending here and is written by the SaveChanges below together with the delete.
                foreach (var item in mCWList)
                {
                    item.CourseTypeID = null;
                    mCourseWareDao.UpdateCourseWare(item);
                }
                var query = from p in DBContext.CourseWareType
                            where p.CourseTypeID == id
                            select p;
                // First throws if the type id does not exist, but only after the loop above has
                // already modified the course wares.
                DBContext.DeleteObject(query.First());
                int result = this.DBContext.SaveChanges();

                if (result >= 1)
                    return true;
                else
                    return false;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "DeleteCourseType", className);
                throw ex;
            }
        }
        #endregion

        public bool UpdateCourseWare(Student m_Student)
        {
            try
            {
                var myContext = DBContext;
                // Looks up the stored Student by SysUserID and copies fourteen fields from
                // m_Student onto it. Fields not listed keep their stored values, and an unknown
                // user makes First throw.
                WriteSysEntity.DB.Student query = myContext.Student.First(p => p.SysUserID == m_Student.SysUserID);
                query.ClassSetID = m_Student.ClassSetID;
                query.Address = m_Student.Address;
                query.Birthday = m_Student.Birthday;
                query.Email = m_Student.Email;
                query.MobilePhone = m_Student.MobilePhone;
                query.MSN = m_Student.MSN;
                query.PostCode = m_Student.PostCode;
                query.Pwd = m_Student.Pwd;
                query.QQ = m_Student.QQ;
                query.RealName = m_Student.RealName;
                query.SysUserName = m_Student.SysUserName;
                query.Telphone = m_Student.Telphone;
                query.UserNo = m_Student.UserNo;
                query.UserSex = m_Student.UserSex;
                int result = myContext.SaveChanges();
                if (result >= 1)
                    return true;
                else
                    return false;
            }
            catch (Exception ex)
            {
                // The error is logged under "UpdateStudent" rather than this method's name.
                WriteSysLog.PrintLog(ex.Message, "UpdateStudent", className);
                throw ex;
            }
        }
    }
}
