/*
 * Maps a menu label to one of eight administrator windows and opens it modally, centered on
 * screen, so the caller waits until the user closes it. show is the only entry point, and a label
 * that matches no case does nothing. The personal-info and password windows get user type 2 before
 * they open.
 */
using System.Windows;
using WriteSys.WriteManager.ClassInfoManage;
using WriteSys.SystemSetting;
using WriteSys.WriteManager.PersonnelManage;
using WriteSysUtil;
using WriteSysEntity;
using WriteSysEntity.DB;
using WriteSys.WriteSysService;
using Microsoft.Win32;

namespace WriteSys.WriteManager
{
    /// <summary>
    /// 显示管理员界面
    /// </summary>
    public static class AdminShow
    {
        /// <summary>
        /// 显示
        /// </summary>
        /// <param name="name"></param>
        public static void show(string name)
        {
            // Matching is exact on the label text. A null or unknown name matches no case, so
            // nothing opens and no exception is raised.
            switch (name)
            {
                case "班级信息":
                    btnClassInfo();
                    break;
                case "班级管理":
                    btnClassInfoManage();
                    break;
                case "学生信息":
                    btnStudentInfo();
                    break;
                case "学生管理":
                    btnStuInfoManage();
                    break;
                case "老师信息":
                    btnTeacherInfo();
                    break;
                case "老师管理":
                    btnTeacherInfoManage();
                    break;
                case "个人信息":
                    btnUserInfo();
                    break;
                case "修改密码":
                    btnModifyPass();
                    break;
            }
        }

        #region 班级管理
        /// <summary>
        /// 班级信息界面
        /// </summary>
        private static void btnClassInfo()
        {
            ClassInfo classInfo = new ClassInfo();
            classInfo.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
            // ShowDialog does not return until the window closes, so show also waits until then.
            classInfo.ShowDialog();
        }

        /// <summary>
        /// 班级管理界面
        /// </summary>
        private static void btnClassInfoManage()
        {
            // The type is qualified because ClassInfoManage is also the name of a namespace
            // imported above; the bare name would not resolve to the class.
            ClassInfoManage.ClassInfoManage classInfoManage = new ClassInfoManage.ClassInfoManage();
            classInfoManage.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
            classInfoManage.ShowDialog();
        }
        #endregion

        #region 学生管理
        /// <summary>
        /// 学生信息界面
        /// </summary>
        private static void btnStudentInfo()
        {
            StudentInfo studentInfo = new StudentInfo();
            studentInfo.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
            studentInfo.ShowDialog();
        }

        /// <summary>
        /// 学生管理界面
        /// </summary>
        private static void btnStuInfoManage()
        {
            StudentInfoManage studentInfoManage = new StudentInfoManage();
            studentInfoManage.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
            studentInfoManage.ShowDialog();
        }

        #endregion

        #region 老师管理
        /// <summary>
        /// 老师信息界面
        /// </summary>
        private static void btnTeacherInfo()
        {
            TeacherInfo teacherInfo = new TeacherInfo();
            teacherInfo.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
            teacherInfo.ShowDialog();
        }

        /// <summary>
        /// 老师管理界面
        /// </summary>
        private static void btnTeacherInfoManage()
        {
            TeacherInfoManage teacherInfoManage = new TeacherInfoManage();
            teacherInfoManage.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
            teacherInfoManage.ShowDialog();
        }
        #endregion

        #region 系统
        /// <summary>
        /// 个人信息界面
        /// </summary>
        private static void btnUserInfo()
        {

            UserInfoWindow uiWindow = new UserInfoWindow();
            uiWindow.WindowStartupLocation = WindowStartupLocation.CenterScreen;

            // This must be set before ShowDialog, because ShowDialog does not return until the
            // window has closed.
            uiWindow.userType = 2;
            uiWindow.ShowDialog();
        }

        /// <summary>
        /// 修改密码界面
        /// </summary>
        private static void btnModifyPass()
        {
            UserPasswordWindow ModifyPass = new UserPasswordWindow();
            ModifyPass.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
            // As with the personal-info window, the type is set before the blocking ShowDialog
            // call so the window has it while open.
            ModifyPass.UserType = 2;
            ModifyPass.ShowDialog();
        }
        #endregion

    }
}
