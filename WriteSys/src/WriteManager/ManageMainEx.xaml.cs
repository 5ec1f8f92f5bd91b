/*
 * Hosts the management main window. Each menu button opens a modal dialog for classes, students,
 * teachers, account details or password, owned by this window and centred on screen. The image
 * buttons slide the grdTransfer panel sideways to show one of five sections by animating its
 * Canvas.Left, through DoMove, to a multiple of panelWidth. The order of sections on the canvas
 * must therefore match those multiples. The remaining handlers minimise the window, let it be
 * dragged, or end the whole process.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using WriteSys.WriteManager.PersonnelManage;
using WriteSys.WriteManager.ClassInfoManage;
using WriteSys.SystemSetting;
using System.Windows.Media.Animation;
using WriteSysUtil;
using WriteSys.WriteSysService;

namespace WriteSys.WriteManager
{
    /// <summary>
    /// ManageMainEx.xaml 的交互逻辑
    /// </summary>
    public partial class ManageMainEx : Window
    {
        /// <summary>
        /// Offset in device-independent pixels between neighbouring sections. Section n, counting
        /// from zero, is shown by moving the panel to n times this value, so the third section sits
        /// at -1090.
        /// </summary>
        private double panelWidth = -545;  
        public ManageMainEx()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 控件加载方法
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {

        }
        /// <summary>
        /// 移动方法设置
        /// </summary>
        /// <param name="dp"></param>
        /// <param name="to"></param>
        /// <param name="ar"></param>
        /// <param name="dr"></param>
        /// <param name="duration"></param>
        private void DoMove(DependencyProperty dp, double to, double ar, double dr, double duration)
        {
            // Builds a one-shot animation that sets only a target. It starts from the panel's
            // current position, so a click during a running slide carries on from wherever the
            // panel is.
            DoubleAnimation da = new DoubleAnimation();
            da.To = to;
            da.Duration = TimeSpan.FromSeconds(duration);
            // WPF requires the acceleration and deceleration ratios together to be at most 1. The
            // callers pass 0.1 and 0.5, so the half-second slide speeds up for 0.05 s, cruises,
            // then slows for the last 0.25 s.
            da.AccelerationRatio = ar;
            da.DecelerationRatio = dr;
            // HoldEnd keeps the panel at the target after the animation ends; without it
            // Canvas.Left would snap back to its base value.
            da.FillBehavior = FillBehavior.HoldEnd;
            grdTransfer.BeginAnimation(dp, da);
        }
        /// <summary>
        ///添加班级按钮事件
        /// </summary>
        private void rbtnClassInfo_Click(object sender, RoutedEventArgs e)
        {
            ClassInfo newClassInfo = new ClassInfo();
            newClassInfo.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            // Setting Owner before ShowDialog keeps the dialog above this window, and ShowDialog
            // blocks this handler until the dialog closes.
            newClassInfo.Owner = this;
            newClassInfo.ShowDialog();
        }
        /// <summary>
        /// 班级信息管理按钮事件
        /// </summary>
        private void rbtnClassInfoManage_Click(object sender, RoutedEventArgs e)
        {
            ClassInfoManage.ClassInfoManage newClassInfoManage = new ClassInfoManage.ClassInfoManage();
            newClassInfoManage.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            newClassInfoManage.Owner = this;
            newClassInfoManage.ShowDialog();
        }
        /// <summary>
        /// 添加学生按钮事件
        /// </summary>
        private void rbtnStuInfo_Click(object sender, RoutedEventArgs e)
        {
            StudentInfo newStudentInfo = new StudentInfo();
            newStudentInfo.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            newStudentInfo.Owner = this;
            newStudentInfo.ShowDialog();
        }
        /// <summary>
        /// 批量导入学生按钮事件
        /// </summary>
        private void rbtnStuInfoManage_Click(object sender, RoutedEventArgs e)
        {
            StudentInfoManage newStudentInfoManage = new StudentInfoManage();
            newStudentInfoManage.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            newStudentInfoManage.Owner = this;
            newStudentInfoManage.ShowDialog();
        }
        /// <summary>
        /// 添加教师按钮事件
        /// </summary>
        private void rbtnTeacherInfoManage_Click(object sender, RoutedEventArgs e)
        {
            TeacherInfoManage newTeacherInfo = new TeacherInfoManage();
            newTeacherInfo.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            newTeacherInfo.Owner = this;
            newTeacherInfo.ShowDialog();
        }
        /// <summary>
        /// 批量导入教师信息按钮事件
        /// </summary>
        private void rbtnTeacherInfo_Click(object sender, RoutedEventArgs e)
        {
            TeacherInfo newTeacherInfo = new TeacherInfo();
            newTeacherInfo.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            newTeacherInfo.Owner = this;
            newTeacherInfo.ShowDialog();
        }
        /// <summary>
        /// 账户管理按钮事件
        /// </summary>
        private void rbtnPersonalInfo_Click(object sender, RoutedEventArgs e)
        {
            // The numeric user type is passed through as it stands; this window sends 2, the same
            // value it gives the password dialog below.
            UserInfoWindow userInfo = new UserInfoWindow() { WindowStartupLocation = WindowStartupLocation.CenterScreen, userType = 2, Owner = this };
            userInfo.ShowDialog();
        }
        /// <summary>
        /// 修改密码按钮事件
        /// </summary>
        private void rbtnModifyPassword_Click(object sender, RoutedEventArgs e)
        {
            UserPasswordWindow userPassword = new UserPasswordWindow() { WindowStartupLocation = WindowStartupLocation.CenterScreen, UserType = 2, Owner = this };
            userPassword.ShowDialog();
        }
        /// <summary>
        /// 退出按钮事件
        /// </summary>
        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            // Environment.Exit ends the whole process at once, not just this window, so every
            // other open window goes with it.
            Environment.Exit(0);
        }
        /// <summary>
        /// 鼠标左键按下事件
        /// </summary>
        private void Grid_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Moves the window with the mouse; WPF's DragMove works only while the left button is
            // held down.
            DragMove();
        }
        /// <summary>
        /// 我的班级按钮事件
        /// </summary>
        private void imgMyClass_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Offset 0 brings the first section into view; the four handlers below use one to four
            // times panelWidth for the later sections.
            DoMove(Canvas.LeftProperty, 0, 0.1, 0.5, 0.5);
        }
        /// <summary>
        /// 动态作业事件
        /// </summary>
        private void imgWirteExercise_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            DoMove(Canvas.LeftProperty, panelWidth, 0.1, 0.5, 0.5);
        }
        /// <summary>
        /// 学生成绩分析按钮事件
        /// </summary>
        private void imgWriteAnalysis_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            DoMove(Canvas.LeftProperty, panelWidth * 2, 0.1, 0.5, 0.5);
        }
        /// <summary>
        /// 在线交流按钮事件
        /// </summary>
        private void imgOnlineCommunicate_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            DoMove(Canvas.LeftProperty, panelWidth * 3, 0.1, 0.5, 0.5);
        }
        /// <summary>
        /// 系统设置按钮事件
        /// </summary>
        private void imgSystemSetting_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            DoMove(Canvas.LeftProperty, panelWidth * 4, 0.1, 0.5, 0.5);
        }

        /// <summary>
        /// 最小化方法
        /// </summary>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            WindowState = WindowState.Minimized;
        }
    }
}
