/*
 * Provides create, update, delete and query operations on Student rows over one WriteSysEntities
 * context per instance. Writes stage changes on the context and commit them with SaveChanges.
 * Single-record lookups use First and throw when nothing matches. List queries return IQueryable
 * objects whose SQL runs only when they are enumerated. Filtered searches build one query by
 * chaining Where calls, so every supplied condition must hold. Errors are logged with a method
 * label and this class name, then rethrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WriteSysEntity.DB;
using WriteSysEntity;
using WriteSysEntity.DBManager;
using WriteSysUtil;
namespace WriteSysDao.WriteUser
{
    public class StudentDao
    {
        private const string className = "StudentDao";
        /// <summary>
        /// Every method stages and reads through this context. SaveChanges on it also commits
        /// changes staged by other code that shares it.
        /// </summary>
        private WriteSysEntities DBContext;
       
        public StudentDao()
        {
            try
            {
                DBContext = DBContextManager.GetDBContext();
            }
            catch (System.Exception ex)
            {
            }
        }


        /// <summary>
        /// Lets callers supply a shared context, so that operations from several data-access
        /// objects can be saved together.
        /// </summary>
        public StudentDao(WriteSysEntities mDBContext)
        {
            DBContext = mDBContext;
        }

        /// <summary>
        /// 用户管理添加
        /// </summary>
        /// <param name="m_Student">userManage</param>
        /// <returns></returns>
        public bool InsertStudent(WriteSysEntity.DB.Student m_Student)
        {
            try
            {
                // The student is only staged here. SaveChanges below performs the insert and
                // returns the number of affected rows.
                DBContext.AddToStudent(m_Student);
                int result = DBContext.SaveChanges();
                
                if(result < 1)
                    return false;

                return true;
            }
            catch(Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "InsertStudent", className);
                throw e;
            }
        }


        /// <summary>
        /// 用户管理更新
        /// </summary>
        /// <param name="m_Student">userManage</param>
        /// <returns></returns>
        public bool UpdateStudent(WriteSysEntity.DB.Student m_Student)
        {
            try
            {
               // Students are matched by SysUserID. The listed fields, including Pwd and
               // ClassSetID, overwrite the stored ones, and any field not listed keeps its stored
               // value.
               var temp_Student = DBContext.Student.First(p => p.SysUserID == m_Student.SysUserID);
               temp_Student.ClassSetID = m_Student.ClassSetID;
               temp_Student.Address = m_Student.Address;
               temp_Student.Birthday = m_Student.Birthday;
               temp_Student.Email = m_Student.Email;
               temp_Student.MobilePhone = m_Student.MobilePhone;
               temp_Student.MSN = m_Student.MSN;
               temp_Student.PostCode = m_Student.PostCode;
               temp_Student.Pwd = m_Student.Pwd;
               temp_Student.QQ = m_Student.QQ;
               temp_Student.RealName = m_Student.RealName;
               temp_Student.SysUserName = m_Student.SysUserName;
               temp_Student.Telphone = m_Student.Telphone;
               temp_Student.UserNo = m_Student.UserNo;
               temp_Student.UserSex = m_Student.UserSex;

               int result = DBContext.SaveChanges();

               // Returns false when SaveChanges reports no affected rows. A missing student makes
               // First throw instead.
               if (result < 1)
                   return false;

               return true;

            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "UpdateStudent", className);
                throw e;
            }
        }


        public bool DeleteStudent(int m_StudentId)
        {
            try
            {
                WriteSysEntity.DB.Student m_Student = DBContext.Student.First(p => p.SysUserID == m_StudentId);
                DBContext.DeleteObject(m_Student);
                int result = DBContext.SaveChanges();
               
                if (result < 1)
                    return false;

                return true;
            }
            catch (Exception e)
            {

                WriteSysLog.PrintLog(e.Message, "DeleteStudent", className);
                throw e;
            }
        }


        public bool DeleteStudentByClassSet(int m_ClassSetId)
        {
            try
            {
                var query = from p in DBContext.Student
                            where p.ClassSetID == m_ClassSetId
                            select p;

                if (query != null)
                {
                    // Enumerating the query runs it once and marks each matching student for
                    // deletion. A class with no students leaves nothing staged, and the method
                    // still returns true.
                    foreach (var v in query)
                    {
                        DBContext.DeleteObject(v);
                    }
                }

                // Every deletion is committed together in this one call, and the count it returns
                // is not inspected.
                int result = DBContext.SaveChanges();

                return true;
            }
            catch (Exception e)
            {

                WriteSysLog.PrintLog(e.Message, "DeleteStudent", className);
                throw e;
            }
        }
        
        
        


        /// <summary>
        /// Looks up the student by SysUserID. First throws when the ID is absent.
        /// </summary>
        public Student GetStudentById(int m_StudentId)
        {
            try
            {
                IQueryable<Student> query = from m in DBContext.Student
                                            where m.SysUserID == m_StudentId
                                            select m;
                return query.First();
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "GetStudentById", className);
                throw e;
            }
        }

        public WriteSysEntity.DB.Student GetStudent(string uName)
        {
            try
            {
                // Only the stored name is trimmed. A stored "tom  " matches uName "tom", but uName
                // " tom" matches nothing, and First then throws.
                IQueryable<Student> query = from m in DBContext.Student
                                            where m.SysUserName.Trim() == uName
                                            select m;
                return query.First();
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "GetStudent", className);
                throw e;
            }
        }


        public WriteSysEntity.DB.Student GetStudent(string uName, string uPass)
        {
            try
            {
                // Name and password must both equal the stored values exactly, with no trimming.
                // When nothing matches, First throws, so a failed match surfaces as an exception,
                // not as null.
                IQueryable<Student> query = from m in DBContext.Student
                                            where m.SysUserName == uName
                                            && m.Pwd == uPass
                                            select m;
                return query.First();
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "GetStudent", className);
                throw e;
            }
        }

        public IQueryable<Student> GetAllStudent()
        {
            try
            {
                IQueryable<Student> query = from m in DBContext.Student
                                            select m;

                // The query has not run yet. Database errors appear when the caller enumerates it,
                // outside this try block.
                return query;
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "GetAllStudent", className);
                throw e;
            }
        }

        public IQueryable<WriteSysEntity.DB.Student> GetStudentInfoByConditions(string userNo, string sysUserName, string realName)
        {
            try
            {
                IQueryable<Student> query = from m in DBContext.Student
                                            select m;

                // Each non-empty argument adds one more Where, so the conditions combine with AND.
                // Null or empty arguments add no filter, and when all three are empty every
                // student is returned.
                if (userNo != null && userNo != string.Empty)
                {
                    // userNo is trimmed on both sides, so " 12 " becomes "12" and matches a stored
                    // "2012". The two name filters trim only the stored value, so spaces in
                    // sysUserName or realName stay part of the searched text.
                    query = query.Where(op => op.UserNo.Trim().Contains(userNo.Trim()));
                }

                if (sysUserName != null && sysUserName != string.Empty)
                {
                    query = query.Where(op => op.SysUserName.Trim().Contains(sysUserName));
                }

                if (realName != null && realName != string.Empty)
                {
                    query = query.Where(op => op.RealName.Trim().Contains(realName));
                }

                return query;
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "GetTeachInfoByConditions", className);
                throw e;
            }
        }

        public IQueryable<WriteSysEntity.DB.Student> GetStudentInfoByConditions(string userNo, string sysUserName, string realName,int ClassId)
        {
            try
            {
                IQueryable<Student> query = from m in DBContext.Student
                                            select m;
                // The class filter is always applied first. The other three conditions stay
                // optional, as in the overload above.
                query = query.Where(op => op.ClassSetID == ClassId);
                if (userNo != null && userNo != string.Empty)
                {
                    query = query.Where(op => op.UserNo.Trim().Contains(userNo.Trim()));
                }

                if (sysUserName != null && sysUserName != string.Empty)
                {
                    query = query.Where(op => op.SysUserName.Trim().Contains(sysUserName));
                }

                if (realName != null && realName != string.Empty)
                {
                    query = query.Where(op => op.RealName.Trim().Contains(realName));
                }

                return query;
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "GetStudentInfoByConditionss", className);
                throw e;
            }
        }

        public IQueryable<WriteSysEntity.DB.Student> GetStudentByClassSet(int ClassId)
        {
            try
            {
                IQueryable<Student> query = from m in DBContext.Student
                                            where m.ClassSetID == ClassId
                                            select m;
                return query;
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "GetStudentByClassSet", className);
                throw e;
            }
        }

        public IQueryable<WriteSysEntity.DB.Student> GetStudentByClassList(List<int?> ClassList)
        {
            try
            {
                // The list's nullable element type lets it be compared with ClassSetID directly,
                // without a cast.
                IQueryable<Student> query = from m in DBContext.Student
                                            where ClassList.Contains(m.ClassSetID)
                                            select m;
                return query;
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "GetStudentByClassList", className);
                throw e;
            }
        }

        public IQueryable<WriteSysEntity.DB.Student> GetStudentByClassListEx(List<int> ClassList)
        {
            try
            {
                // An empty list returns null, not an empty query, so callers must test for null
                // before enumerating. The cast to int lets the non-nullable list be compared with
                // ClassSetID.
                if (ClassList.Count > 0)
                {
                    IQueryable<Student> query = from m in DBContext.Student
                                                where ClassList.Contains((int)m.ClassSetID)
                                                select m;
                    return query;
                }
                else
                    return null;
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "GetStudentByClassListEx", className);
                throw e;
            }
        }


        public IQueryable<WriteSysEntity.DB.Student> GetStudentByStuIds(List<int> stuId)
        {
            try
            {
                // Follows the same null-on-empty rule as GetStudentByClassListEx: an empty ID list
                // gives null, not an empty query.
                if (stuId.Count > 0)
                {
                    IQueryable<Student> query = from m in DBContext.Student
                                                where stuId.Contains(m.SysUserID)
                                                select m;
                    return query;
                }
                else
                    return null;
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "GetStudentByClassListEx", className);
                throw e;
            }
        }

        /// <summary>
        /// 通过班级与练习状态获取学生列表
        /// </summary>
        /// <param name="ClassId"></param>
        /// <param name="TeachExerId"></param>
        /// <returns></returns>
        public IQueryable<WriteSysEntity.DB.Student> GetStudentByClassAndExerState(int ClassId, int TeachExerId)
        {
            try
            {
                // Starts from the StuExer rows of the given teaching exercise that are in the
                // submitted state, and projects each row to its Student. A student with more than
                // one such row would appear once per row.
                IQueryable<Student> query = from t in DBContext.StuExer
                                            where t.TeachExerID == TeachExerId && t.ExerState == WriteEnum.Exer_Submit
                                            select t.Student;
                // ClassId 0 means no class restriction; any other value keeps only students of
                // that class. For example, (0, 7) returns every submitted student of exercise 7,
                // and (3, 7) only those in class 3.
                if (ClassId != 0)
                {
                    query = query.Where(p => p.ClassSetID == ClassId);
                }
                return query;
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "GetStudentByClassAndExerState", className);
                throw e;
            }
        }
    }
}
