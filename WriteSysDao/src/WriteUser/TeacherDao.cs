/*
 * Provides data access for Teacher rows through a WriteSysEntities context, either from
 * DBContextManager or passed in by the caller. Inserts, updates and deletes change tracked
 * entities and report success when SaveChanges writes at least one entry. Deleting a teacher first
 * marks related rows in six other tables, all keyed by the teacher's user id. Single lookups use
 * First and throw when nothing matches. Search methods return deferred IQueryable results built by
 * chaining optional Where filters. Every failure is logged through WriteSysLog with the method and
 * class name and then rethrown.
 */
using System;
using System.Linq;
using WriteSysUtil;
using WriteSysEntity.DB;
using WriteSysEntity.DBManager;

namespace WriteSysDao.WriteUser
{
    /// <summary>
    /// 教师的数据访问类
    /// </summary>
    public class TeacherDao
    {
        /// <summary>
        /// Class name passed to WriteSysLog with every logged error.
        /// </summary>
        private const string className = "TeacherDao";
        //数据上下文实例
        WriteSysEntities DBContext;

        public TeacherDao()
        {
            try
            {
                // Takes the context handed out by DBContextManager.
                DBContext = DBContextManager.GetDBContext();
            }
            catch (Exception)
            {
            }
        }

        public TeacherDao(WriteSysEntities mDBContext)
        {
            // Uses the caller's context, so SaveChanges here commits any other pending changes
            // tracked on it as well.
            DBContext = mDBContext;
        }


        public bool InsertTeacher(Teacher m_Teacher)
        {
            try
            {
                // Adds the teacher to the Teacher set; nothing reaches the database until the
                // SaveChanges on the next line.
                DBContext.Teacher.AddObject(m_Teacher);
                int i = DBContext.SaveChanges();
                if (i >= 1)
                    return true;
                else
                    return false;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "InsertTeacher", className);
                throw ex;
            }
        }

        public bool UpdateTeacher(Teacher m_Teacher)
        {
            try
            {
                // Rows are matched on SysUserID, and First throws when no teacher has it.
                Teacher t = DBContext.Teacher.First(p => p.SysUserID == m_Teacher.SysUserID);

                // Only the fields assigned below are copied; any other Teacher property keeps its
                // stored value.
                t.Address = m_Teacher.Address;
                t.Birthday = m_Teacher.Birthday;
                t.Email = m_Teacher.Email;

                t.MobilePhone = m_Teacher.MobilePhone;
                t.MSN = m_Teacher.MSN;
                t.PostCode = m_Teacher.PostCode;

                t.Pwd = m_Teacher.Pwd;
                t.QQ = m_Teacher.QQ;
                t.RealName = m_Teacher.RealName;

                t.SysUserName = m_Teacher.SysUserName;
                t.Telphone = m_Teacher.Telphone;
                t.UserNo = m_Teacher.UserNo;

                t.UserSex = m_Teacher.UserSex;
                t.DepartmentId = m_Teacher.DepartmentId;


                int i = DBContext.SaveChanges();
                if (i >= 1)
                    return true;
                else
                    return false;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "UpdateTeacher", className);
                throw ex;
            }
        }

        /// <summary>
        /// Marks dependent rows in MarkingTemplate, Essay, CourseWare, Question, Weeklys and
        /// TeachClass as deleted, then the teacher, and commits them in one SaveChanges. That
        /// single call runs as one transaction, so either all these deletions reach the database or
        /// none do.
        /// </summary>
        public bool DeleteTeacher(int m_TeacherId)
        {
            try
            {
                // Each of these queries runs against the database when its foreach enumerates it.
                var mt = from c in DBContext.MarkingTemplate where c.SysUserId == m_TeacherId select c;
                foreach (var item in mt)
                {
                    DBContext.DeleteObject(item);
                }

                var e = from c in DBContext.Essay where c.SysUserID == m_TeacherId select c;
                foreach (var item in e)
                {
                    DBContext.DeleteObject(item);
                }

                var cw = from c in DBContext.CourseWare where c.SysUserID == m_TeacherId select c;
                foreach (var item in cw)
                {
                    DBContext.DeleteObject(item);
                }

                var q = from c in DBContext.Question where c.SysUserID == m_TeacherId select c;
                foreach (var item in q)
                {
                    DBContext.DeleteObject(item);
                }

                // Weeklys links to the teacher through WeeklyUserId, not SysUserID.
                var wl = from c in DBContext.Weeklys where c.WeeklyUserId == m_TeacherId select c;
                foreach (var item in wl)
                {
                    DBContext.DeleteObject(item);
                }

                var tc = from c in DBContext.TeachClass where c.SysUserID == m_TeacherId select c;
                foreach (var item in tc)
                {
                    DBContext.DeleteObject(item);
                }


                // If no teacher has this id, First throws here before SaveChanges, so nothing is
                // committed by this call.
                Teacher t = DBContext.Teacher.First(p => p.SysUserID == m_TeacherId);
                DBContext.DeleteObject(t);
                int i = DBContext.SaveChanges();
                // The count includes every dependent row as well, so it is at least one whenever
                // the teacher row existed.
                if (i >= 1)
                    return true;
                else
                    return false;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "DeleteTeacher", className);
                throw ex;
            }
        }


        public Teacher GetTeacherById(int m_TeacherId)
        {
            try
            {
                var t = from m in DBContext.Teacher
                        where m.SysUserID == m_TeacherId
                        select m;
                Teacher teacher = t.First();
                return teacher;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetTeacherById", className);
                throw ex;
            }
        }

        /// <summary>
        /// Only the stored name is trimmed; uName is compared as given. A stored "abc  " matches
        /// "abc", but an argument of " abc" does not.
        /// </summary>
        public Teacher GetTeacher(string uName)
        {
            try
            {
                var t = from m in DBContext.Teacher
                        where m.SysUserName.Trim() == uName
                        select m;
                return t.First();
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetTeacher", className);
                throw ex;
            }
        }

        public Teacher GetTeacher(string uName, string uPass)
        {
            try
            {
                // Name and password are both compared exactly as given, with no trimming; First
                // throws when the pair does not match any row.
                var t = from m in DBContext.Teacher
                        where m.SysUserName == uName && m.Pwd == uPass
                        select m;
                return t.First();
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetTeacher", className);
                throw ex;
            }
        }

        public IQueryable<Teacher> GetAllTeacher()
        {
            try
            {
                var t = from m in DBContext.Teacher
                        select m;


                // Deferred query over all teachers; it runs only when enumerated, outside this try
                // block.
                return t;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetAllTeacher", className);
                throw ex;
            }
        }

        /// <summary>
        /// Applies a filter for each of UserNo, SysUserName, RealName and UserSex that is neither
        /// null nor empty. The filters combine with AND as substring matches, so UserNo "01" and
        /// RealName "an" keep teachers whose number contains "01" and whose name contains "an". An
        /// object with all four fields empty returns every teacher.
        /// </summary>
        public IQueryable<Teacher> GetTeachInfoByEntity(Teacher tea)
        {
            try
            {
                var t = from m in DBContext.Teacher
                        select m;

                if (tea.UserNo != null && tea.UserNo != string.Empty)
                {

                    t = t.Where<Teacher>(op => op.UserNo.Contains(tea.UserNo));
                }
                if (tea.SysUserName != null && tea.SysUserName != string.Empty)
                {
                    t = t.Where<Teacher>(op => op.SysUserName.Contains(tea.SysUserName));
                }
                if (tea.RealName != null && tea.RealName != string.Empty)
                {
                    t = t.Where<Teacher>(op => op.RealName.Contains(tea.RealName));
                }
                if (tea.UserSex != null && tea.UserSex != string.Empty)
                {
                    t = t.Where<Teacher>(op => op.UserSex.Contains(tea.UserSex));
                }
                return t;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetTeachInfoByEntity", className);
                throw ex;
            }
        }


        /// <summary>
        /// Builds a filtered query like GetTeachInfoByEntity, with department matched exactly;
        /// departmentId 0 means no department filter.
        /// </summary>
        public IQueryable<Teacher> GetTeachInfoByConditions(string UserNo, string SysUserName, string RealName, int departmentId)
        {
            try
            {
                var t = from m in DBContext.Teacher
                        select m;

                if (UserNo != null && UserNo != string.Empty)
                {

                    // Only UserNo is trimmed on both sides. An argument of " 01 " becomes "01" and
                    // matches a stored "2001 ".
                    t = t.Where<Teacher>(op => op.UserNo.Trim().Contains(UserNo.Trim()));
                }
                if (SysUserName != null && SysUserName != string.Empty)
                {
                    // The argument here is not trimmed, only the stored column, so surrounding
                    // spaces in SysUserName must appear inside the stored value to match.
                    t = t.Where<Teacher>(op => op.SysUserName.Trim().Contains(SysUserName));
                }
                if (RealName != null && RealName != string.Empty)
                {
                    t = t.Where<Teacher>(op => op.RealName.Trim().Contains(RealName));
                }
                if (departmentId != 0)
                {
                    t = t.Where<Teacher>(op => op.DepartmentId == departmentId);
                }
                // The filters are still deferred; callers may add more conditions before the query
                // runs.
                return t;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetTeachInfoByConditions", className);
                throw ex;
            }
        }


        public IQueryable<Teacher> GetTeacherByDepartment(int DepartmentId)
        {
            try
            {
                // Exact match on DepartmentId; the query runs only when the caller enumerates it.
                var t = from m in DBContext.Teacher
                        where m.DepartmentId == DepartmentId
                        select m;

                return t;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetTeacherByDepartment", className);
                throw ex;
            }
        }
    }
}
