/*
 * Main window of the manager side. Clicking one of six section images slides grdTransfer sideways
 * to a new position, and each radio button opens a separate management, statistics or settings
 * window as a modal dialog. Every image handler does the slide through DoMove, passing a multiple
 * of panelWidth as the target Canvas.Left value. Each dialog handler builds a fresh window on
 * every click, centers it on screen and blocks in ShowDialog until it closes, so only one such
 * window is open from here at a time. Logging out and the close image both end the whole
 * application.
 */
namespace WriteSys.WriteManager
{
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using System.Windows.Media.Animation;
    using System.Windows.Media.Effects;

    public partial class ManageMain : Window
    {
        /// <summary>
        /// Step between sections. It is negative, so a higher section index moves grdTransfer
        /// further left: section n targets n * -684, so index 3 targets -2052.
        /// </summary>
        double panelWidth = -684;
        public ManageMain()
        {
            InitializeComponent();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Animates the given property of grdTransfer to the value to over duration seconds, with
        /// ar and dr as the fractions of that time spent speeding up and slowing down.
        /// BeginAnimation replaces any animation still running on that property and starts from its
        /// current animated value, so a quick second click redirects the slide instead of queuing
        /// it.
        /// </summary>
        private void DoMove(DependencyProperty dp, double to, double ar, double dr, double duration)
        {
            DoubleAnimation doAni = new DoubleAnimation();//建立一个动画
            doAni.To = to;
            doAni.Duration = System.TimeSpan.FromSeconds(duration);
            doAni.AccelerationRatio = ar;
            doAni.DecelerationRatio = dr;
            // HoldEnd keeps the final value after the animation finishes; without it the property
            // would fall back to its base value and the grid would jump back.
            doAni.FillBehavior = FillBehavior.HoldEnd;
            grdTransfer.BeginAnimation(dp, doAni);
        }

        private void imgMyClass_MouseLeftButtonDown(object sender, RoutedEventArgs e)
        {
            // Index 0 returns to the starting position. All six image handlers use the same
            // timing: 0.5 s, with 10% acceleration and 50% deceleration.
            DoMove(Canvas.LeftProperty, 0, .1, .5, .5);
        }

        private void imgWirteExercise_MouseLeftButtonDown(object sender, RoutedEventArgs e)
        {
            DoMove(Canvas.LeftProperty, panelWidth, .1, .5, .5);
        }

        private void imgWriteAnalysis_MouseLeftButtonDown(object sender, RoutedEventArgs e)
        {
            DoMove(Canvas.LeftProperty, panelWidth * 2, .1, .5, .5);
        }

        private void imgOnlineCommunicate_MouseLeftButtonDown(object sender, RoutedEventArgs e)
        {
            DoMove(Canvas.LeftProperty, panelWidth * 3, .1, .5, .5);
        }

        private void imgInteractive_MouseLeftButtonDown(object sender, RoutedEventArgs e)
        {
            DoMove(Canvas.LeftProperty, panelWidth * 4, .1, .5, .5);
        }

        private void imgSystemSetting_MouseLeftButtonDown(object sender, RoutedEventArgs e)
        {
            DoMove(Canvas.LeftProperty, panelWidth * 5, .1, .5, .5);
        }

        private void rbtnClassInfo_Click(object sender, RoutedEventArgs e)
        {
            ClassInfoManage.ClassInfo ci = new ClassInfoManage.ClassInfo();
            ci.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            // Owner keeps the dialog above this window and minimizes it along with this window.
            ci.Owner = this;
            ci.ShowDialog();
        }

        private void rbtnClassInfoManage_Click(object sender, RoutedEventArgs e)
        {
            ClassInfoManage.ClassInfoManage cim = new ClassInfoManage.ClassInfoManage();
            cim.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            cim.Owner = this;
            cim.ShowDialog();
        }

        private void rbtnStuInfoManage_Click(object sender, RoutedEventArgs e)
        {
            PersonnelManage.StudentInfoManage sim = new PersonnelManage.StudentInfoManage();
            sim.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            sim.Owner = this;
            sim.ShowDialog();
        }

        private void rbtnTeacherInfoManage_Click(object sender, RoutedEventArgs e)
        {
            PersonnelManage.TeacherInfoManage sim = new PersonnelManage.TeacherInfoManage();
            sim.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            sim.Owner = this;
            sim.ShowDialog();
        }

        private void rbtnUserInfo_Click(object sender, RoutedEventArgs e)
        {
            SystemSetting.UserInfoWindow tui = new SystemSetting.UserInfoWindow();
            tui.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            // Passes the value 2, the same one rbtnModifyPass_Click gives to UserType.
            tui.userType = 2;
            tui.Owner = this;
            tui.ShowDialog();
        }

        private void rbtnModifyPass_Click(object sender, RoutedEventArgs e)
        {
            SystemSetting.UserPasswordWindow tup = new SystemSetting.UserPasswordWindow();
            tup.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            tup.UserType = 2;
            tup.Owner = this;
            tup.ShowDialog();
        }

        private void rbtnLogOut_Click(object sender, RoutedEventArgs e)
        {
            // Exit code 0. Closing through imgClose does the same, so logging out ends the
            // process.
            Application.Current.Shutdown(0);
        }

        private void Grid_MouseDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // DragMove throws InvalidOperationException when the left mouse button is not
                // down, and this handler also receives right or middle button presses; the empty
                // catch swallows that, so those clicks do nothing.
                this.DragMove();
            }
            catch (System.Exception)
            {
            }
        }

        private void imgClose_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            Application.Current.Shutdown(0);
        }

        private void rbtnStuUsage1_Click(object sender, RoutedEventArgs e)
        {
            NorlaNo.WriteManager.UsageManage.StuSatisticsByTeaExerWin ssetw = new NorlaNo.WriteManager.UsageManage.StuSatisticsByTeaExerWin();
            // Unlike the class, department and personnel dialogs, the usage, term and weekly
            // windows get no Owner, so they are only centered on the screen and not tied to this
            // window.
            ssetw.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
            ssetw.ShowDialog();
        }

        private void rbtnStuUsage2_Click(object sender, RoutedEventArgs e)
        {
            NorlaNo.WriteManager.UsageManage.StuUsageSatisticsByStuWin susbsw = new NorlaNo.WriteManager.UsageManage.StuUsageSatisticsByStuWin();
            susbsw.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
            susbsw.ShowDialog();
        }

        private void rbtnDepartmentInfo_Click(object sender, RoutedEventArgs e)
        {
            DepartmentInfoManage.DepartmentInfo di = new DepartmentInfoManage.DepartmentInfo();
            di.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            di.Owner = this;
            di.ShowDialog();
        }

        private void rbtnTeaUsage1_Click(object sender, RoutedEventArgs e)
        {
            NorlaNo.WriteManager.UsageManage.TeaSatisticsByTeaExerWin tsetw = new NorlaNo.WriteManager.UsageManage.TeaSatisticsByTeaExerWin();
            tsetw.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
            tsetw.ShowDialog();
        }

        private void rbtnTeaUsage2_Click(object sender, RoutedEventArgs e)
        {
            NorlaNo.WriteManager.UsageManage.TeaUsageSatisticsByTeaWin tsby = new NorlaNo.WriteManager.UsageManage.TeaUsageSatisticsByTeaWin();
            tsby.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
            tsby.ShowDialog();
        }

        private void rbtnTermManage_Click(object sender, RoutedEventArgs e)
        {
            NorlaNo.WriteManager.TermsManage.TermManageWin tmw = new NorlaNo.WriteManager.TermsManage.TermManageWin();
            tmw.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
            tmw.ShowDialog();
        }

        private void rbtnWeeklyManage_Click(object sender, RoutedEventArgs e)
        {
            WeeklyManagement.WeeklyManage wm = new WeeklyManagement.WeeklyManage();
            wm.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
            wm.ShowDialog();
        }
    }

}
