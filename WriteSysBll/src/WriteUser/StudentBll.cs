/*
 * Gives callers Student operations, such as writes, deletes, single-record lookups and filtered or
 * class-based queries, all delegated to StudentDao. Each method creates a StudentDao over the
 * shared WriteSysEntities context and forwards its arguments unchanged. If the Dao throws, the
 * message is logged through WriteSysLog under a method label and className. The method then
 * returns false for writes or null for reads, so callers must treat null as a possible failure.
 * The context comes from DBContextManager in the parameterless constructor or from the caller in
 * the other.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WriteSysDao.WriteUser;
using WriteSysEntity.DB;
using WriteSysUtil;

namespace WriteSysBll.WriteUser
{
    public class StudentBll
    {
        /// <summary>
        /// Class label passed to WriteSysLog on each logged failure.
        /// </summary>
        private const string className = "StudentBll";
        /// <summary>
        /// Handed to every StudentDao this object creates; only the constructors assign it.
        /// </summary>
        private WriteSysEntities DBContext;

        public StudentBll()
        {
            // Any exception from GetDBContext is caught and dropped, so construction does not
            // throw, and in that case DBContext stays null.
            try
            {
                this.DBContext = WriteSysEntity.DBManager.DBContextManager.GetDBContext();

            }
            catch (Exception ex)
            { }
        }

        /// <param name="mDBContext"></param>
        public StudentBll(WriteSysEntities mDBContext)
        {
            // The caller's context is stored as is, so this object can share it with other
            // business objects built on it.
            this.DBContext = mDBContext;
        }

        public bool InsertStudent(Student m_Student)
        {
            try
            {
                StudentDao SectionDao = new StudentDao(DBContext);
                return SectionDao.InsertStudent(m_Student);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "InsertStudent", className);
                // False means either that the Dao reported failure or that an exception was logged
                // here.
                return false;
            }
        }

        public bool UpdateStudent(Student m_Student)
        {
            try
            {
                StudentDao SectionDao = new StudentDao(DBContext);
                return SectionDao.UpdateStudent(m_Student);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "UpdateStudent", className);
                return false;
            }
        }

        public bool DeleteStudent(int m_StudentId)
        {
            try
            {
                StudentDao SectionDao = new StudentDao(DBContext);
                return SectionDao.DeleteStudent(m_StudentId);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "DeleteStudent", className);
                return false;
            }

        }

        /// <summary>
        /// Forwards the id to StudentDao.DeleteStudentByClassSet, a separate Dao path from
        /// DeleteStudent. That Dao method decides what the id selects.
        /// </summary>
        public bool DeleteStudentByClassSet(int m_StudentId)
        {
            try
            {
                StudentDao SectionDao = new StudentDao(DBContext);
                return SectionDao.DeleteStudentByClassSet(m_StudentId);
            }
            catch (Exception ex)
            {
                // Failures here are logged with the label DeleteStudent, the same label
                // DeleteStudent uses, so the log alone does not separate the two.
                WriteSysLog.PrintLog(ex.Message, "DeleteStudent", className);
                return false;
            }

        }

        public Student GetStudentById(int m_StudentId)
        {
            try
            {
                StudentDao SectionDao = new StudentDao(this.DBContext);
                return SectionDao.GetStudentById(m_StudentId);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetStudentById", className);
                return null;
            }
        }

        /// <summary>
        /// Looks up by user name only. A null result covers both a logged exception and any null
        /// the Dao itself returns.
        /// </summary>
        public Student GetStudent(string uName)
        {
            try
            {
                StudentDao teacherDAO = new StudentDao(this.DBContext);
                return teacherDAO.GetStudent(uName);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetStudent", className);
                return null;
            }
        }


        /// <summary>
        /// Name and password go to StudentDao.GetStudent unchanged, and the comparison is done
        /// there. Both GetStudent overloads log failures under the same label.
        /// </summary>
        public Student GetStudent(string uName, string uPass)
        {
            try
            {
                StudentDao teacherDAO = new StudentDao(this.DBContext);
                return teacherDAO.GetStudent(uName, uPass);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetStudent", className);
                return null;
            }
        }

        /// <summary>
        /// Returns the Dao's IQueryable as is. If it runs lazily, errors raised while the caller
        /// enumerates it happen outside this try and are not logged.
        /// </summary>
        public IQueryable<Student> GetAllStudent()
        {
            try
            {
                StudentDao SectionDao = new StudentDao(this.DBContext);
                return SectionDao.GetAllStudent();
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetAllStudent", className);
                return null;
            }
        }

        /// <summary>
        /// The three filters are passed through as given, and StudentDao decides how null or empty
        /// values are treated.
        /// </summary>
        public IQueryable<Student> GetStudentInfoByConditions(string userNo, string sysUserName, string realName)
        {
            try
            {
                StudentDao SectionDao = new StudentDao(this.DBContext);
                return SectionDao.GetStudentInfoByConditions(userNo, sysUserName, realName);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetStudentInfoByConditions", className);
                return null;
            }
        }

        /// <summary>
        /// Same as the three-filter overload, plus a ClassId forwarded to the matching Dao
        /// overload.
        /// </summary>
        public IQueryable<Student> GetStudentInfoByConditions(string userNo, string sysUserName, string realName, int ClassId)
        {
            try
            {
                StudentDao SectionDao = new StudentDao(this.DBContext);
                return SectionDao.GetStudentInfoByConditions(userNo, sysUserName, realName, ClassId);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetStudentInfoByConditionss", className);
                return null;
            }
        }



        /// <summary>
        /// ClassId goes straight to StudentDao.GetStudentByClassSet; a failure is logged and yields
        /// null.
        /// </summary>
        public IQueryable<Student> GetStudentByClassSet(int ClassId)
        {
            try
            {
                StudentDao SectionDao = new StudentDao(this.DBContext);
                return SectionDao.GetStudentByClassSet(ClassId);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetStudentByClassSet", className);
                return null;
            }
        }


        /// <summary>
        /// Takes nullable class ids and calls GetStudentByClassList, while GetStudentByClassListEx
        /// below takes plain ints. Callers pick the method that matches their list's element type.
        /// </summary>
        public IQueryable<Student> GetStudentByClassList(List<int?> ClassList)
        {
            try
            {
                StudentDao SectionDao = new StudentDao(this.DBContext);
                return SectionDao.GetStudentByClassList(ClassList);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetStudentByClassList", className);
                return null;
            }
        }

        public IQueryable<Student> GetStudentByClassListEx(List<int> ClassList)
        {
            try
            {
                StudentDao SectionDao = new StudentDao(this.DBContext);
                return SectionDao.GetStudentByClassListEx(ClassList);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetStudentByClassListEx", className);
                return null;
            }
        }
        /// <summary>
        /// Forwards a list of student ids. How an empty or null list is handled is left to
        /// StudentDao.
        /// </summary>
        public IQueryable<Student> GetStudentByStuIds(List<int> stuId)
        {
            try
            {
                StudentDao SectionDao = new StudentDao(this.DBContext);
                return SectionDao.GetStudentByStuIds(stuId);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetStudentByStuIds", className);
                return null;
            }
        }

        /// <summary>
        /// Passes both the class id and TeachExerId to the Dao, which decides how exercise state
        /// narrows the class's students.
        /// </summary>
        public IQueryable<Student> GetStudentByClassAndExerState(int ClassId, int TeachExerId)
        {
            try
            {
                StudentDao SectionDao = new StudentDao(this.DBContext);
                return SectionDao.GetStudentByClassAndExerState(ClassId, TeachExerId);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetStudentByClassAndExerState", className);
                return null;
            }
        }

    }
}
