/*
 * Backs the teacher's main window: a borderless, draggable shell with a sliding panel of pages and
 * a large set of buttons that each open another window of the program. Clicking one of six images
 * slides the grdTransfer panel horizontally through DoMove, to a Canvas.Left offset that is a
 * whole multiple of panelWidth, so only one page of the panel is in view at a time. Each button
 * handler builds a fresh dialog, centers it on the screen, sometimes sets a mode string or number
 * on it first, and shows it modally, so the handler waits until that dialog is closed. Most
 * dialogs are owned by this window. Two exits exist: closing just this window, or shutting down
 * the whole application.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;

namespace WriteSys.WriteTeacher
{
    /// <summary>
    /// TeacherMain.xaml 的交互逻辑
    /// </summary>
    public partial class TeacherMain : Window
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public TeacherMain()
        {
            // Loads the XAML markup and creates the named elements, including grdTransfer, that
            // DoMove animates. Every handler below depends on those elements, so this call must
            // stay first in the constructor.
            InitializeComponent();
        }
        /// <summary>
        /// 窗口载入
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">事件</param>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {}
        /// <summary>
        /// 关闭按钮
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">事件</param>
        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            // Closes only this window. Whether the process also ends depends on the application's
            // shutdown mode, which is not set here. The imgClose handler, by contrast, always ends
            // the application.
            this.Close();
        }
        /// <summary>
        /// 窗体拖动
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">事件</param>
        private void Grid_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // DragMove is valid only while the left mouse button is down, and it throws
            // InvalidOperationException otherwise. This handler is wired to MouseDown, which fires
            // for every button, so a right or middle click would raise that exception. The empty
            // catch turns such a click into a no-op.
            try
            {
                // Lets the user drag the borderless window by the grid. The call returns only
                // after the button is released.
                this.DragMove();
            }
            catch (Exception)
            {

            }
        }
        /// <summary>
        /// 面板平移动画
        /// </summary>
        /// <param name="dp">被作用属性</param>
        /// <param name="to">目的值</param>
        /// <param name="ar">加速速率</param>
        /// <param name="dr">减速速率</param>
        /// <param name="duration">持续时间</param>
        private void DoMove(DependencyProperty dp, double to, double ar, double dr, double duration)
        {
            // Slides grdTransfer to a target value of the given dependency property. All callers
            // pass Canvas.LeftProperty, a 0.1 acceleration ratio, a 0.5 deceleration ratio and a
            // 0.5 second duration, and they differ only in the target offset. A fresh animation is
            // built on every call, so no state is carried between clicks.
            DoubleAnimation da = new DoubleAnimation();
            // Only To is set and no From, so each slide starts from the property's current value,
            // which may be partway through an earlier slide. A click on a page that is already
            // showing animates from the value to itself and causes no visible movement.
            da.To = to;

            // The duration is given in seconds. With the callers' 0.5, a slide lasts half a second
            // whatever the distance, so longer jumps move faster.
            da.Duration = TimeSpan.FromSeconds(duration);

            // This ratio is the fraction of the duration spent speeding up. WPF requires the
            // acceleration and deceleration ratios together to be no more than 1 and throws if
            // they are larger. The callers use 0.1 + 0.5 = 0.6.
            da.AccelerationRatio = ar; //加速速率 

            // Worked example with the callers' values over 0.5 s: the panel speeds up for 0.05 s,
            // moves at constant speed for 0.2 s, then slows to a stop over the last 0.25 s, so the
            // stop looks gentle.
            da.DecelerationRatio = dr; //减速速率 

            // Keeps the final value once the animation ends. With FillBehavior.Stop the panel
            // would snap back to its base Canvas.Left, usually the first page, as soon as the
            // slide finished.
            da.FillBehavior = FillBehavior.HoldEnd;

            // BeginAnimation uses the default SnapshotAndReplace handoff. A new click therefore
            // replaces any slide still running and continues from the current animated position
            // without a jump. The animated value overrides the panel's local Canvas.Left but does
            // not overwrite it.
            this.grdTransfer.BeginAnimation(dp, da);

        }
        /// <summary>
        /// Distance between neighbouring pages: -171 * 4 = -684. The value is negative because
        /// moving the panel left brings pages further right into view. The six image handlers use
        /// index times this value: 0, -684, -1368, -2052, -2736 and -3420. Changing the page width
        /// means changing this one expression, since every handler derives its offset from it.
        /// </summary>
        double panelWidth = -171 * 4;
        /// <summary>
        /// 练习
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void imgMyClass_MouseLeftButtonDown(object sender, RoutedEventArgs e)
        {
            // Page index 0. The target is 0 itself rather than a multiple of panelWidth, so the
            // panel returns to its leftmost position.
            this.DoMove(Canvas.LeftProperty, 0, .1, .5, .5);
        }
        /// <summary>
        /// 统计
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void imgWirteExercise_MouseLeftButtonDown(object sender, RoutedEventArgs e)
        {
            // Page index 1, target Canvas.Left = -684.
            this.DoMove(Canvas.LeftProperty, panelWidth, .1, .5, .5);
        }
        /// <summary>
        /// 资源
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void imgWriteAnalysis_MouseLeftButtonDown(object sender, RoutedEventArgs e)
        {
            // Page index 2, target Canvas.Left = -684 * 2 = -1368.
            this.DoMove(Canvas.LeftProperty, panelWidth * 2, .1, .5, .5);
        }
        /// <summary>
        /// 问答
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void imgOnlineCommunicate_MouseLeftButtonDown(object sender, RoutedEventArgs e)
        {
            // Page index 3, target Canvas.Left = -684 * 3 = -2052.
            this.DoMove(Canvas.LeftProperty, panelWidth * 3, .1, .5, .5);
        }
        /// <summary>
        /// 互动空间
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void imgInteractive_MouseLeftButtonDown(object sender, RoutedEventArgs e)
        {
            // Page index 4, target Canvas.Left = -684 * 4 = -2736.
            this.DoMove(Canvas.LeftProperty, panelWidth * 4, .1, .5, .5);
        }
        /// <summary>
        /// 设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void imgSystemSetting_MouseLeftButtonDown(object sender, RoutedEventArgs e)
        {
            // Page index 5, the largest offset used, target Canvas.Left = -684 * 5 = -3420. Adding
            // a seventh page would follow the same pattern with panelWidth * 6.
            this.DoMove(Canvas.LeftProperty, panelWidth * 5, .1, .5, .5);
        }
        /// <summary>
        /// 添加练习
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbtnAddExer_Click(object sender, RoutedEventArgs e)
        {
            // The same dialog class also serves rbtnAddExam_Click. The two handlers differ only in
            // the param string: "0" here and "1" there.
            ExerPractice.AddExerPractice win = new ExerPractice.AddExerPractice();
            win.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            // The mode string is assigned after the constructor has run, so the dialog can see it
            // only in code that runs later, such as its load handling. It must be set before
            // ShowDialog.
            win.param = "0";
            // An owned dialog stays in front of this window and is minimized and closed along with
            // it.
            win.Owner = this;
            // ShowDialog blocks this handler until the dialog closes. Its bool? result is ignored,
            // so nothing on this window is refreshed afterwards.
            win.ShowDialog();
        }
        /// <summary>
        /// 批阅练习
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbtnTeachExerManage_Click(object sender, RoutedEventArgs e)
        {
            // Paired with rbtnTeachExamManage_Click. Both open TeachExerManage, with exerType "0"
            // here and "1" there.
            ExerPractice.TeachExerManage win = new ExerPractice.TeachExerManage();
            win.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            win.exerType = "0";
            win.Owner = this;
            win.ShowDialog();
        }
        /// <summary>
        /// 批阅写作练习
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbtnMarkExer_Click(object sender, RoutedEventArgs e)
        {
            // The grading window for this variant is StuExerWindow, while the exam counterpart
            // uses a separate StuExamWindow class.
            WriteStuExer.StuExerWindow win = new WriteStuExer.StuExerWindow();
            // exerType is set before the startup location here, unlike the neighbouring handlers.
            // The order does not matter as long as both come before ShowDialog.
            win.exerType = "0";
            win.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            win.Owner = this;
            win.ShowDialog();
        }
        /// <summary>
        /// 添加习题
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbtnAddExam_Click(object sender, RoutedEventArgs e)
        {
            // Same window as rbtnAddExer_Click, opened in its other mode.
            ExerPractice.AddExerPractice win = new ExerPractice.AddExerPractice();
            win.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            // "1" selects the second of the two modes this dialog is given. The other handler
            // passes "0".
            win.param = "1";
            win.Owner = this;
            win.ShowDialog();
        }
        /// <summary>
        /// 批阅习题
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbtnTeachExamManage_Click(object sender, RoutedEventArgs e)
        {
            // Same management window as rbtnTeachExerManage_Click, with the other exerType value.
            ExerPractice.TeachExerManage win = new ExerPractice.TeachExerManage();
            win.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            win.exerType = "1";
            win.Owner = this;
            win.ShowDialog();
        }
        /// <summary>
        /// 批阅写作习题
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbtnMarkExam_Click(object sender, RoutedEventArgs e)
        {
            // StuExamWindow is still handed exerType "1", even though it is already a separate
            // class from StuExerWindow.
            WriteStuExer.StuExamWindow win = new WriteStuExer.StuExamWindow();
            win.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            win.exerType = "1";
            win.Owner = this;
            win.ShowDialog();
        }
        /// <summary>
        /// 添加课件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbtnAddCourseware_Click(object sender, RoutedEventArgs e)
        {
            // Opens the courseware entry dialog with no mode value. Each click creates a new
            // instance.
            CourseWare.AddCourseWare win = new CourseWare.AddCourseWare();
            win.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            win.Owner = this;
            win.ShowDialog();
        }
        /// <summary>
        /// 课件管理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbtnCoursewareManage_Click(object sender, RoutedEventArgs e)
        {
            // Courseware management is a separate class from the add dialog, with no parameters
            // passed.
            CourseWare.CourseWareManage win = new CourseWare.CourseWareManage();
            win.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            win.Owner = this;
            win.ShowDialog();
        }
        /// <summary>
        /// 共享信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbtnShared_Click(object sender, RoutedEventArgs e)
        {
            // Opens the shared-information window modally, owned by this window.
            WriteStuExer.SharedInformation win = new WriteStuExer.SharedInformation();
            win.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            win.Owner = this;
            win.ShowDialog();
        }
        /// <summary>
        /// 批阅模板
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbtnMarkingTemplate_Click(object sender, RoutedEventArgs e)
        {
            // Opens the marking-template window modally, owned by this window.
            WriteStuExer.MarkTemplateWindow win = new WriteStuExer.MarkTemplateWindow();
            win.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            win.Owner = this;
            win.ShowDialog();
        }
        /// <summary>
        /// 练习检查
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbtnStuExerCheck_Click(object sender, RoutedEventArgs e)
        {
            // The check windows for the two variants are distinct classes, StuExerCheckWindow and
            // StuExamCheckWindow, so no mode value is passed.
            StuExerCheck.StuExerCheckWindow win = new StuExerCheck.StuExerCheckWindow();
            win.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            win.Owner = this;
            win.ShowDialog();
        }
        /// <summary>
        /// 习题检查
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbtnStuExamCheck_Click(object sender, RoutedEventArgs e)
        {
            // Exam-side counterpart of the handler above.
            StuExerCheck.StuExamCheckWindow win = new StuExerCheck.StuExamCheckWindow();
            win.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            win.Owner = this;
            win.ShowDialog();
        }
        /// <summary>
        /// 已回答问题
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">事件</param>
        private void rbtnAnswered_Click(object sender, RoutedEventArgs e)
        {
            // Answered and UnAnswered are separate window classes, and each is opened without
            // parameters.
            AskAndAnswer.Answered win = new AskAndAnswer.Answered();
            win.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            win.Owner = this;
            win.ShowDialog();
        }
        /// <summary>
        /// 未回答问题
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">事件</param>
        private void rbtnUnAnswered_Click(object sender, RoutedEventArgs e)
        {
            // Opens the unanswered-question list modally, owned by this window.
            AskAndAnswer.UnAnswered win = new AskAndAnswer.UnAnswered();
            win.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            win.Owner = this;

            win.Owner = this;
            win.ShowDialog();
        }
        /// <summary>
        /// 搜索共享的问题
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">事件</param>
        private void rbtnShareAnswered_Click(object sender, RoutedEventArgs e)
        {
            // Opens the shared-answer search window.
            AskAndAnswer.ShareAnswer win = new AskAndAnswer.ShareAnswer();
            win.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            win.Owner = this;
            win.ShowDialog();
        }
        /// <summary>
        /// 教师博客
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">事件</param>
        private void rbtnBlog_Click(object sender, RoutedEventArgs e)
        {
            // Written with the full namespace path, which resolves to the same type as a short
            // name would inside this namespace.
            WriteSys.WriteTeacher.TeaBlog.TeaBlogManager win = new WriteSys.WriteTeacher.TeaBlog.TeaBlogManager();
            win.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            win.Owner = this;
            win.ShowDialog();
        }
        /// <summary>
        /// 对比练习
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">事件</param>
        private void rbtnContrastStuExer_Click(object sender, RoutedEventArgs e)
        {
            // Opens the comparison window from the WordCount group, owned by this window.
            WriteSys.WriteTeacher.WordCount.ContrastStuExerWin win = new WriteSys.WriteTeacher.WordCount.ContrastStuExerWin();
            win.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            win.Owner = this;
            win.ShowDialog();
        }

        /// <summary>
        /// 批阅统计-按题目统计
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbtnScoreStatistics_Click(object sender, RoutedEventArgs e)
        {
            // Statistics by item for the "0" variant. rbtnExamScore_Click opens a different class,
            // StuExamStatisticsWindow, with "1".
            ExerPractice.StuExerStatisticsWindow win = new ExerPractice.StuExerStatisticsWindow();
            win.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            win.exerType = "0";
            win.Owner = this;
            win.ShowDialog();
        }
        /// <summary>
        /// 批阅统计-按学生统计
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbtnScoreStatisticsByStu_Click(object sender, RoutedEventArgs e)
        {
            // The per-student statistics windows are separate classes for each variant, so no
            // exerType is set.
            ExerPractice.ExerScoreByStu win = new ExerPractice.ExerScoreByStu();
            win.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            win.Owner = this;
            win.ShowDialog();
        }
        /// <summary>
        /// 批阅统计-按题目统计
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbtnExamScore_Click(object sender, RoutedEventArgs e)
        {
            // Even though this class is already specific to the second variant, it is still given
            // exerType "1".
            ExerPractice.StuExamStatisticsWindow win = new ExerPractice.StuExamStatisticsWindow();
            win.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            win.exerType = "1";
            win.Owner = this;
            win.ShowDialog();
        }
        /// <summary>
        /// 批阅统计-按学生统计
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbtnExamScoreByStu_Click(object sender, RoutedEventArgs e)
        {
            // Per-student counterpart for the second variant, opened without a mode value.
            ExerPractice.ExamScoreByStu win = new ExerPractice.ExamScoreByStu();
            win.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            win.Owner = this;
            win.ShowDialog();
        }
        /// <summary>
        /// 应用统计-按时间统计
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbtnWorkTrend_Click(object sender, RoutedEventArgs e)
        {
            // Time-based usage trend, opened modally and owned by this window.
            WriteStuExer.WorkTrend win = new WriteStuExer.WorkTrend();
            win.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            win.Owner = this;
            win.ShowDialog();
        }
        /// <summary>
        /// 应用统计-按习题统计
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbtnWorkTrendByStu_Click(object sender, RoutedEventArgs e)
        {
            // The handler's name says ByStu, but it opens WorkTrendByExer. The opened type is what
            // determines the behaviour.
            WriteStuExer.WorkTrendByExer win = new WriteStuExer.WorkTrendByExer();
            win.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            win.Owner = this;
            win.ShowDialog();
        }
        /// <summary>
        /// 分析统计-按题目统计
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbtnExerAnalyStatistics_Click(object sender, RoutedEventArgs e)
        {
            // The analysis windows come in four separate classes, by item and by student for each
            // variant, and none of them takes a mode value.
            ExerPractice.StuExerAnalyWindow win = new ExerPractice.StuExerAnalyWindow();
            win.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            win.Owner = this;
            win.ShowDialog();
        }
        /// <summary>
        /// 分析统计-按学生统计
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbtnExerAnalyByStu_Click(object sender, RoutedEventArgs e)
        {
            // Per-student analysis for the first variant.
            ExerPractice.AnalyByStu win = new ExerPractice.AnalyByStu();
            win.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            win.Owner = this;
            win.ShowDialog();
        }
        /// <summary>
        /// 分析统计-按题目统计
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbtnStuExamAnaly_Click(object sender, RoutedEventArgs e)
        {
            // Per-item analysis for the second variant.
            ExerPractice.StuExamAnalyWindow win = new ExerPractice.StuExamAnalyWindow();
            win.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            win.Owner = this;
            win.ShowDialog();
        }
        /// <summary>
        /// 分析统计-按学生统计
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbtnStuExamAnalyByStu_Click(object sender, RoutedEventArgs e)
        {
            // Per-student analysis for the second variant.
            ExerPractice.ExamAnalyByStu win = new ExerPractice.ExamAnalyByStu();
            win.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            win.Owner = this;
            win.ShowDialog();
        }
        /// <summary>
        /// 词汇管理
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">事件</param>
        private void rbtnVocabularyManage_Click(object sender, RoutedEventArgs e)
        {
            // The corpus management handlers from here on all follow the same pattern: a new
            // instance, centered, owned by this window, and shown modally.
            CorpusManage.VocabularyManage win = new CorpusManage.VocabularyManage();
            win.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            win.Owner = this;
            win.ShowDialog();
        }
        /// <summary>
        /// 例句管理
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">事件</param>
        private void rbtnSentManage_Click(object sender, RoutedEventArgs e)
        {
            // Opens AddSentWin, the sentence add window, for what the button presents as sentence
            // management.
            SentManage.AddSentWin win = new WriteSys.WriteTeacher.SentManage.AddSentWin();
            win.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            win.Owner = this;
            win.ShowDialog();
        }
        /// <summary>
        /// 从句句型管理
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">事件</param>
        private void rbtnClauseSentTypeMangage_Click(object sender, RoutedEventArgs e)
        {
            // Opens the clause sentence-type manager.
            CorpusManage.ClauseSentTypeManage win = new CorpusManage.ClauseSentTypeManage();
            win.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            win.Owner = this;
            win.ShowDialog();
        }
        /// <summary>
        /// 从句例句管理
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">事件</param>
        private void rbtnClauseExampleManage_Click(object sender, RoutedEventArgs e)
        {
            // Opens the clause example manager.
            CorpusManage.ClauseExampleManage win = new CorpusManage.ClauseExampleManage();
            win.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            win.Owner = this;
            win.ShowDialog();
        }
        /// <summary>
        /// 关联词管理
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">事件</param>
        private void rbtnWordConjunction_Click(object sender, RoutedEventArgs e)
        {
            // Conjunctions and their types are managed in two separate windows. This handler opens
            // the first.
            CorpusManage.WordConjunctionManage win = new CorpusManage.WordConjunctionManage();
            win.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            win.Owner = this;
            win.ShowDialog();
        }
        /// <summary>
        /// 关联词类型管理
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">事件</param>
        private void rbtnWordConjunctionType_Click(object sender, RoutedEventArgs e)
        {
            // Opens the conjunction type manager.
            CorpusManage.WordConjunctionTypeManage win = new CorpusManage.WordConjunctionTypeManage();
            win.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            win.Owner = this;
            win.ShowDialog();
        }
        /// <summary>
        /// 句型管理
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">事件</param>
        private void rbtnSentPatternManage_Click(object sender, RoutedEventArgs e)
        {
            // Opens the sentence pattern manager.
            CorpusManage.SentPatternManage win = new CorpusManage.SentPatternManage();
            win.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            win.Owner = this;
            win.ShowDialog();
        }
        /// <summary>
        /// 谚语管理
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">事件</param>
        private void rbtnProverbManage_Click(object sender, RoutedEventArgs e)
        {
            // Opens the proverb manager.
            CorpusManage.ProverbManage win = new CorpusManage.ProverbManage();
            win.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            win.Owner = this;
            win.ShowDialog();
        }
        /// <summary>
        /// 范文管理
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">事件</param>
        private void rbtnEssayManage_Click(object sender, RoutedEventArgs e)
        {
            // Opens the model essay manager from the Essay group.
            Essay.EssayManage win = new Essay.EssayManage();
            win.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            win.Owner = this;
            win.ShowDialog();
        }
        /// <summary>
        /// 历年真题管理
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">事件</param>
        private void btnYearExam_Click(object sender, RoutedEventArgs e)
        {
            // Opens the past-exam question manager.
            ExamQuestion.ExamQuestionManage win = new ExamQuestion.ExamQuestionManage();
            win.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            win.Owner = this;
            win.ShowDialog();
        }
        /// <summary>
        /// 写作技巧管理
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">事件</param>
        private void rbtnWriteSkillManage_Click(object sender, RoutedEventArgs e)
        {
            // The fully qualified name here refers to the same CorpusManage group that other
            // handlers reach by its short name.
            WriteSys.WriteTeacher.CorpusManage.WriteSkillManage win = new WriteSys.WriteTeacher.CorpusManage.WriteSkillManage();
            win.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            win.Owner = this;
            win.ShowDialog();
        }
        /// <summary>
        /// 文体管理
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">事件</param>
        private void rbtnWriteFormatManage_Click(object sender, RoutedEventArgs e)
        {
            // Opens the writing-format manager.
            WriteSys.WriteTeacher.CorpusManage.WriteFormatManage win = new WriteSys.WriteTeacher.CorpusManage.WriteFormatManage();
            win.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            win.Owner = this;
            win.ShowDialog();
        }
        /// <summary>
        /// 模式管理
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">事件</param>
        private void rbtnModelManage_Click(object sender, RoutedEventArgs e)
        {
            // Opens the model manager.
            WriteSys.WriteTeacher.CorpusManage.ModelManage win = new WriteSys.WriteTeacher.CorpusManage.ModelManage();
            win.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            win.Owner = this;
            win.ShowDialog();
        }
        /// <summary>
        /// 高级搜索
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">事件</param>
        private void AdvanceSearch_Click(object sender, RoutedEventArgs e)
        {
            // The five search handlers open separate windows from the CorpusResearch group and
            // pass no search state between them.
            WriteSys.WriteTeacher.CorpusResearch.AdvanceSearchWin win = new WriteSys.WriteTeacher.CorpusResearch.AdvanceSearchWin();
            win.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            win.Owner = this;
            win.ShowDialog();
        }
        /// <summary>
        /// 追加
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">事件</param>
        private void AppendSearch_Click(object sender, RoutedEventArgs e)
        {
            // Opens the append-search window. It starts empty, since nothing from an earlier
            // search is handed over.
            WriteSys.WriteTeacher.CorpusResearch.AppendSearchWin win = new WriteSys.WriteTeacher.CorpusResearch.AppendSearchWin();
            win.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            win.Owner = this;
            win.ShowDialog();
        }
        /// <summary>
        /// 文件搜索
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">事件</param>
        private void FileSearch_Click(object sender, RoutedEventArgs e)
        {
            // Opens the file search window.
            WriteSys.WriteTeacher.CorpusResearch.FileSearchWin win = new WriteSys.WriteTeacher.CorpusResearch.FileSearchWin();
            win.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            win.Owner = this;
            win.ShowDialog();
        }
        /// <summary>
        /// 范围搜索
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">事件</param>
        private void LimitSearch_Click(object sender, RoutedEventArgs e)
        {
            // Opens the range-limited search window.
            WriteSys.WriteTeacher.CorpusResearch.LimitSearchWin win = new WriteSys.WriteTeacher.CorpusResearch.LimitSearchWin();
            win.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            win.Owner = this;
            win.ShowDialog();
        }
        /// <summary>
        /// 简易搜索
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">事件</param>
        private void SimpleSearch_Click(object sender, RoutedEventArgs e)
        {
            // Opens the simple search window.
            WriteSys.WriteTeacher.CorpusResearch.SimpleSearchWin win = new WriteSys.WriteTeacher.CorpusResearch.SimpleSearchWin();
            win.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            win.Owner = this;
            win.ShowDialog();
        }
        /// <summary>
        /// 个人信息查看
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">事件</param>
        private void rbtnPersonalInfo_Click(object sender, RoutedEventArgs e)
        {
            // The user-type value 1 is set on the user info window, and the same value is passed
            // to the password window below. The property is spelled userType here and UserType
            // there.
            WriteSys.SystemSetting.UserInfoWindow win = new WriteSys.SystemSetting.UserInfoWindow();
            win.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            win.userType = 1;
            win.Owner = this;
            win.ShowDialog();
        }
        /// <summary>
        /// 修改密码
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">事件</param>
        private void rbtnModifyPassword_Click(object sender, RoutedEventArgs e)
        {
            // Opens the password change dialog with the same user-type value as the personal info
            // window.
            WriteSys.SystemSetting.UserPasswordWindow win = new WriteSys.SystemSetting.UserPasswordWindow();
            win.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            win.UserType = 1;
            win.Owner = this;
            win.ShowDialog();
        }
        /// <summary>
        /// 训练规范
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">事件</param>
        private void rbtnExerNorm_Click(object sender, RoutedEventArgs e)
        {
            // Opens the training-norm settings window, owned by this window.
            WriteSys.WriteTeacher.SysSetting.ExerNormWin win = new WriteSys.WriteTeacher.SysSetting.ExerNormWin();
            win.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            win.Owner = this;
            win.ShowDialog();
        }

        /// <summary>
        /// 关闭系统
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">事件</param>
        private void rbtnLogOut_Click(object sender, RoutedEventArgs e)
        {
            // Ends the whole application with exit code 0, closing every open window. The btnClose
            // and rbtnLogCancel handlers close only this window.
            App.Current.Shutdown(0);
        }
        /// <summary>
        /// 训练通知
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbtnExerNotice_Click(object sender, RoutedEventArgs e)
        {
            // Opens the training-notice settings window, owned by this window.
            WriteSys.WriteTeacher.SysSetting.ExerNoticeWin win = new WriteSys.WriteTeacher.SysSetting.ExerNoticeWin();
            win.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            win.Owner = this;
            win.ShowDialog();
        }
        /// <summary>
        /// 关闭按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void imgClose_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // The close image ends the application just as rbtnLogOut_Click does, unlike
            // btnClose_Click, which closes only this window.
            App.Current.Shutdown(0);
        }
        /// <summary>
        /// 词汇赋分 训练赋分
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Endowed_Click(object sender, RoutedEventArgs e)
        {
            // Opens the scoring window from the WordCount group.
            WriteSys.WriteTeacher.WordCount.EndowedWin win = new WriteSys.WriteTeacher.WordCount.EndowedWin();
            win.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            win.Owner = this;
            win.ShowDialog();
        }
        /// <summary>
        /// 词汇习语管理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbtnWordGroupManage_Click(object sender, RoutedEventArgs e)
        {
            // Opens the word-group manager.
            CorpusManage.WordGroupManage win = new CorpusManage.WordGroupManage();
            win.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            win.Owner = this;
            win.ShowDialog();
        }
        /// <summary>
        /// 话题词汇管理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbtnTopicWordManage_Click(object sender, RoutedEventArgs e)
        {
            // Opens the topic vocabulary manager.
            CorpusManage.TopicWordManage win = new CorpusManage.TopicWordManage();
            win.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            win.Owner = this;
            win.ShowDialog();
        }
        /// <summary>
        /// BBS论坛
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbtnBBS_Click(object sender, RoutedEventArgs e)
        {
            // Opens the forum navigation window.
            TeaBBS.TeaBBSNavigate win = new TeaBBS.TeaBBSNavigate();
            win.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            win.Owner = this;
            win.ShowDialog();
        }
        /// <summary>
        /// 共同分析
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCommonAnalysis_Click(object sender, RoutedEventArgs e)
        {
            // No Owner is set for this and the following analysis windows. Each is centered on the
            // screen and is not tied to this window's stacking or minimizing, though ShowDialog
            // still blocks this handler until it closes.
            WriteStuExer.CommonAnalysis win = new WriteStuExer.CommonAnalysis();
            win.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            win.ShowDialog();
        }
        /// <summary>
        /// 在线交流
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbtnOnlineCommunication_Click(object sender, RoutedEventArgs e)
        {
            // Opens the class selection window for online communication.
            OnlineCommunicate.SelectClass win = new OnlineCommunicate.SelectClass();
            win.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            win.ShowDialog();
        }
        /// <summary>
        /// 词汇分析
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDictAnalysis_Click(object sender, RoutedEventArgs e)
        {
            // The ExerAnalysis windows are created directly, with no parameters. Any student or
            // exercise selection happens inside them.
            WriteSys.WriteTeacher.WriteStuExer.ExerAnalysis.SpeechAnalysis win = new WriteSys.WriteTeacher.WriteStuExer.ExerAnalysis.SpeechAnalysis();
            win.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            win.ShowDialog();
        }
        /// <summary>
        /// 匹配分析
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnMatchAnalysis_Click(object sender, RoutedEventArgs e)
        {
            // Opens the match analysis window.
            WriteSys.WriteTeacher.WriteStuExer.ExerAnalysis.MatchAnalysis win = new WriteSys.WriteTeacher.WriteStuExer.ExerAnalysis.MatchAnalysis();
            win.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            win.ShowDialog();
        }
        /// <summary>
        /// 薄弱环节分析
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnWeakPointAnalysis_Click(object sender, RoutedEventArgs e)
        {
            // Opens the weak-point analysis window.
            WriteSys.WriteTeacher.WriteStuExer.ExerAnalysis.WeakPointAnalysis win = new WriteSys.WriteTeacher.WriteStuExer.ExerAnalysis.WeakPointAnalysis();
            win.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            win.ShowDialog();
        }
        /// <summary>
        /// 学生薄弱环节分析
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnBatchStuWeakPointAnalysis_Click(object sender, RoutedEventArgs e)
        {
            // Batch weak-point analysis by student. The by-exercise form is a separate class
            // below.
            WriteSys.WriteTeacher.WriteStuExer.ExerAnalysis.BatchStuWeakPointAnalysis win = new WriteSys.WriteTeacher.WriteStuExer.ExerAnalysis.BatchStuWeakPointAnalysis();
            win.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            win.ShowDialog();
        }
        /// <summary>
        /// 习题薄弱环节分析
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnBatchExerWeakPointAnalysis_Click(object sender, RoutedEventArgs e)
        {
            // Batch weak-point analysis by exercise.
            WriteSys.WriteTeacher.WriteStuExer.ExerAnalysis.BatchExerWeakPointAnalysis win = new WriteSys.WriteTeacher.WriteStuExer.ExerAnalysis.BatchExerWeakPointAnalysis();
            win.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            win.ShowDialog();
        }
        /// <summary>
        /// 学生信息管理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbtnStuInfoManage_Click(object sender, RoutedEventArgs e)
        {
            // Opens student information management, owned by this window.
            WriteSys.WriteTeacher.ClassManage.StudentsManage win = new WriteSys.WriteTeacher.ClassManage.StudentsManage();
            win.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            win.Owner = this;
            win.ShowDialog();
        }
        /// <summary>
        /// 制作周报
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">事件</param>
        private void rbtnAddWeekly_Click(object sender, RoutedEventArgs e)
        {
            // Opens the weekly-report editor, owned by this window.
            WriteSys.WriteTeacher.WeeklyManagement.AddWeekly win = new WriteSys.WriteTeacher.WeeklyManagement.AddWeekly();
            win.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            win.Owner = this;
            win.ShowDialog();
        }
        /// <summary>
        /// 错误分析
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">事件</param>
        private void btnErrorAnalysis_Click(object sender, RoutedEventArgs e)
        {
            // Opens the error analysis window, owned by this window.
            WriteSys.WriteTeacher.WriteStuExer.ErrorAnalysisWin win = new WriteSys.WriteTeacher.WriteStuExer.ErrorAnalysisWin();
            win.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            win.Owner = this;
            win.ShowDialog();
        }
        /// <summary>
        /// 使用统计
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">事件</param>
        private void rbtnStuUsage1_Click(object sender, RoutedEventArgs e)
        {

            // These usage windows come from a different root namespace, NorlaNo, so they are
            // written with the full name. Like the analysis windows above, no Owner is set.
            NorlaNo.WriteTeacher.UsageManage.StuSatisticsByTeaExerWin win = new NorlaNo.WriteTeacher.UsageManage.StuSatisticsByTeaExerWin();
            win.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            win.ShowDialog();

        }
        /// <summary>
        /// 使用统计2
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">事件</param>
        private void rbtnStuUsage2_Click(object sender, RoutedEventArgs e)
        {
            // Second usage statistics window from the same NorlaNo group.
            NorlaNo.WriteTeacher.UsageManage.TeaUsageSatisticsByTeaWin win = new NorlaNo.WriteTeacher.UsageManage.TeaUsageSatisticsByTeaWin();
            win.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            win.ShowDialog();
        }
        /// <summary>
        /// 使用统计3
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">事件</param>
        private void rbtnTeaTerm_Click(object sender, RoutedEventArgs e)
        {
            // This third usage window lives under WriteSys rather than NorlaNo, even though its
            // name follows the same pattern.
            WriteSys.WriteTeacher.UsageManage.TeaUsageSatisticsByTermsWin win = new WriteSys.WriteTeacher.UsageManage.TeaUsageSatisticsByTermsWin();
            win.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            win.ShowDialog();
        }

        /// <summary>
        /// 退出登录
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbtnLogCancel_Click(object sender, RoutedEventArgs e)
        {
            // Closes only this window, the same as btnClose_Click. Whether the program then exits
            // depends on the application's shutdown mode, not on this handler.
            Close();
        }
    }
}
