/*
 * Teacher main window that the user can drag, close or minimize, with a strip named grdTransfer
 * that slides to one of five Canvas.Left positions when one of five images is clicked. Each slide
 * goes through DoMove, which replaces any running animation on that property, and panelWidth is
 * the one field all five targets come from. Most other handlers follow one pattern: build a new
 * dialog window, set any mode values it reads, center it on the screen, make this window its Owner
 * and call ShowDialog, which blocks until the dialog closes. No dialog instance is kept, so every
 * click opens a fresh one.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using WriteSys.SystemSetting;
using System.Windows.Threading;
using WriteSys.WriteTeacher.WriteStuExer;
using WriteSys.WriteTeacher.ExerPractice;
using WriteSys.WriteTeacher.Essay;
using WriteSys.WriteTeacher.ExamQuestion;
using WriteSys.WriteTeacher.AskAndAnswer;
using WriteSys.WriteTeacher.FunctionDocument;
using WriteSys.WriteTeacher.ThemeDocument;
using WriteSys.WriteTeacher.CourseWare;
using WriteSys.WriteTeacher.CorpusManage;
using WriteSys.WriteManager.SelfExer;

namespace WriteSys.WriteTeacher
{
    public partial class TeacherMainEx : Window
    {
        /// <summary>
        /// Step for the strip's Canvas.Left targets: the five image handlers multiply it by 0 to 4,
        /// giving 0, -545, -1090, -1635 and -2180. Changing it moves every target at once, and
        /// because it is negative each later target lies further left.
        /// </summary>
        private double panelWidth = -545;

        public TeacherMainEx()
        {
            // Builds the controls declared in the XAML and wires their handlers; named elements
            // such as grdTransfer are not assigned before this call.
            InitializeComponent();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            
        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            // Closes only this window; whether the process then exits depends on the application's
            // shutdown mode.
            this.Close();
        }
  
  
        private void Grid_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // DragMove throws InvalidOperationException unless the left mouse button is down, and
            // MouseDown also fires for the right and middle buttons; the empty catch turns those
            // presses into no-ops instead of letting the exception escape the handler.
            try
            {
                this.DragMove();
            }
            catch (Exception)
            {

            }
        }

        private void Window_MouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // This handler avoids the exception by checking the button first, so a right-click
            // here does nothing rather than throwing.
            if (e.LeftButton == System.Windows.Input.MouseButtonState.Pressed)
                this.DragMove();
        }

        /// <summary>
        /// Animates dp on grdTransfer to the value to over duration seconds, with ar and dr as the
        /// fractions of that time spent speeding up and slowing down. WPF requires ar + dr to be at
        /// most 1; the callers pass 0.1 and 0.5, so a 0.5 s slide speeds up for the first 0.05 s
        /// and slows down over the last 0.25 s.
        /// </summary>
        private void DoMove(DependencyProperty dp, double to, double ar, double dr, double duration)
        {
            DoubleAnimation animation = new DoubleAnimation();
            // No From is set, so each slide starts at the property's current value; clicking a
            // second image mid-slide continues from where the strip is rather than jumping.
            animation.To = to;
            animation.Duration = TimeSpan.FromSeconds(duration);
            animation.AccelerationRatio = ar;
            animation.DecelerationRatio = dr;

            // HoldEnd keeps the target value once the animation ends; with Stop the strip would
            // snap back to its base Canvas.Left value.
            animation.FillBehavior = FillBehavior.HoldEnd;

            // BeginAnimation with the default handoff replaces whatever animation is running on
            // dp, so the most recent click's target is the one the strip ends at.
            grdTransfer.BeginAnimation(dp, animation);
        }

        private void imgMyClass_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {

            // Target 0 returns the strip to Canvas.Left 0, undoing any earlier shift.
            DoMove(Canvas.LeftProperty, 0, 0.1, 0.5, 0.5);
        }

        private void imgWirteExercise_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {

            // One step left: 1 × -545 = -545.
            DoMove(Canvas.LeftProperty, panelWidth, 0.1, 0.5, 0.5);
        }

        private void imgWriteAnalysis_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {

            // Worked value: panelWidth * 2 = -1090, twice as far left as imgWirteExercise moves
            // it.
            DoMove(Canvas.LeftProperty, panelWidth*2, 0.1, 0.5, 0.5);
        }

        private void imgOnlineCommunicate_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {

            // Worked value: -545 × 3 = -1635.
            DoMove(Canvas.LeftProperty, panelWidth * 3, 0.1, 0.5, 0.5);
        }

        private void imgSystemSetting_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {

            // Furthest target, -545 × 4 = -2180; no handler here moves the strip further left.
            DoMove(Canvas.LeftProperty, panelWidth * 4, 0.1, 0.5, 0.5);
        }

        private void rbtnAddExer_Click(object sender, RoutedEventArgs e)
        {
            // A new dialog is built per click, so none of its fields carry over from a previous
            // opening.
            AddExerPractice addExer = new AddExerPractice();
            // CenterScreen places the dialog in the middle of the screen regardless of where this
            // window sits.
            addExer.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            // param is the only difference between this handler and rbtnAddExam_Click, which
            // passes "1" to the same window type; it must be set before ShowDialog, because
            // ShowDialog does not return until the dialog closes.
            addExer.param = "0";
            // Owner keeps the dialog above this window, and ShowDialog disables this window while
            // the dialog is open, so no second dialog can be opened from it meanwhile.
            addExer.Owner = this;
            addExer.ShowDialog();
        }

        private void rbtnWorkTrend_Click(object sender, RoutedEventArgs e)
        {
            // Opened with no mode value, unlike the exercise dialogs around it.
            WorkTrend workTrend = new WorkTrend();
            workTrend.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            workTrend.Owner = this;
            workTrend.ShowDialog();
        }

        private void rbtnCorrectExer_Click(object sender, RoutedEventArgs e)
        {
            StuExerWindow stuExerWind = new StuExerWindow();
            // exerType "0" here and "1" in rbtnCorrectExam_Click are the only difference between
            // the two StuExerWindow openings.
            stuExerWind.exerType = "0";
            stuExerWind.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            stuExerWind.Owner = this;
            stuExerWind.ShowDialog();
        }

        private void rbtnExerManage_Click(object sender, RoutedEventArgs e)
        {
            TeachExerManage exerManage = new TeachExerManage();
            exerManage.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            // Same TeachExerManage window as rbtnExamManage_Click, told apart only by exerType "0"
            // versus "1".
            exerManage.exerType = "0";
            exerManage.Owner = this;
            exerManage.ShowDialog();
        }

        private void rbtnAddExam_Click(object sender, RoutedEventArgs e)
        {
            AddExerPractice addExer = new AddExerPractice();
            addExer.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            // "1" is the other value the AddExerPractice window receives; rbtnAddExer_Click passes
            // "0".
            addExer.param = "1";
            addExer.Owner = this;
            addExer.ShowDialog();
        }

        private void rbtnCorrectExam_Click(object sender, RoutedEventArgs e)
        {
            StuExerWindow examWindow = new StuExerWindow();
            examWindow.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            // Here exerType is set after WindowStartupLocation, the reverse of
            // rbtnCorrectExer_Click; the order of these assignments does not matter as long as
            // both come before ShowDialog.
            examWindow.exerType = "1";
            examWindow.Owner = this;
            examWindow.ShowDialog();
        }

        private void rbtnExamManage_Click(object sender, RoutedEventArgs e)
        {
            TeachExerManage exerManage = new TeachExerManage();
            exerManage.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            // Passes the same "1" that rbtnAddExam_Click and rbtnCorrectExam_Click use, keeping
            // the exam handlers on one value.
            exerManage.exerType = "1";
            exerManage.Owner = this;
            exerManage.ShowDialog();
        }

        private void rbtnAnswered_Click(object sender, RoutedEventArgs e)
        {
            // Answered and UnAnswered are separate window types, each opened without any value set
            // on it.
            Answered answered = new Answered();
            answered.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            answered.Owner = this;
            answered.ShowDialog();
        }

        private void rbtnUnAnswered_Click(object sender, RoutedEventArgs e)
        {
            UnAnswered unAnswered = new UnAnswered();
            unAnswered.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            unAnswered.Owner = this;
            unAnswered.ShowDialog();
        }

        private void rbtnAddModel_Click(object sender, RoutedEventArgs e)
        {
            // The handlers from here to rbtnEssayManage_Click differ only in the window type they
            // construct; none of them sets a value before showing.
            AddModel addModel = new AddModel();
            addModel.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            addModel.Owner = this;
            addModel.ShowDialog();
        }

        private void rbtnModelManage_Click(object sender, RoutedEventArgs e)
        {
            ModelManage modelManage = new ModelManage();
            modelManage.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            modelManage.Owner = this;
            modelManage.ShowDialog();
        }

        private void rbtnAddSentence_Click(object sender, RoutedEventArgs e)
        {
            AddSentence addSentence = new AddSentence();
            addSentence.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            addSentence.Owner = this;
            addSentence.ShowDialog();
        }

        private void rbtnSentenceManage_Click(object sender, RoutedEventArgs e)
        {
            SentenceManage sentenceManage = new SentenceManage();
            sentenceManage.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            sentenceManage.Owner = this;
            sentenceManage.ShowDialog();
        }

        private void rbtnAddVocabulary_Click(object sender, RoutedEventArgs e)
        {
            AddVocabulary addVocabulary = new AddVocabulary();
            addVocabulary.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            addVocabulary.Owner = this;
            addVocabulary.ShowDialog();
        }

        private void rbtnVocabularyManage_Click(object sender, RoutedEventArgs e)
        {
            VocabularyManage vocabularyManage = new VocabularyManage();
            vocabularyManage.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            vocabularyManage.Owner = this;
            vocabularyManage.ShowDialog();
        }

        private void rbtnAddCourseware_Click(object sender, RoutedEventArgs e)
        {
            AddCourseWare addCourseWare = new AddCourseWare();
            addCourseWare.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            addCourseWare.Owner = this;
            addCourseWare.ShowDialog();
        }

        private void rbtnCoursewareManage_Click(object sender, RoutedEventArgs e)
        {
            CourseWareManage courseWareManage = new CourseWareManage();
            courseWareManage.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            courseWareManage.Owner = this;
            courseWareManage.ShowDialog();
        }

        private void rbtnSentPatternManage_Click(object sender, RoutedEventArgs e)
        {
            SentPatternManage sentPatternManage = new SentPatternManage();
            sentPatternManage.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            sentPatternManage.Owner = this;
            sentPatternManage.ShowDialog();
        }

        private void rbtnPatternSentManage_Click(object sender, RoutedEventArgs e)
        {
            PatternSentManage patternSentManage = new PatternSentManage();
            patternSentManage.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            patternSentManage.Owner = this;
            patternSentManage.ShowDialog();
        }

        private void rbtnProverbManage_Click(object sender, RoutedEventArgs e)
        {
            ProverbManage proverbManage = new ProverbManage();
            proverbManage.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            proverbManage.Owner = this;
            proverbManage.ShowDialog();
        }

        private void rbtnEssayManage_Click(object sender, RoutedEventArgs e)
        {
            EssayManage essayManage = new EssayManage();
            essayManage.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            essayManage.Owner = this;
            essayManage.ShowDialog();
        }

        //添加历年真题
        private void rbtnPastYearsExam_Click(object sender, RoutedEventArgs e)
        {
            // Opens AddExamQuestion with no mode string, unlike the AddExerPractice openings
            // above.
            AddExamQuestion addExamQuestion = new AddExamQuestion();
            addExamQuestion.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            addExamQuestion.Owner = this;
            addExamQuestion.ShowDialog();
        }

        //写作技巧
        private void rbtnWriteSkillManage_Click(object sender, RoutedEventArgs e)
        {
            // The three handlers with short labels here follow the same plain pattern, each with
            // its own window type.
            WriteSkillManage writeSkillManage = new WriteSkillManage();
            writeSkillManage.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            writeSkillManage.Owner = this;
            writeSkillManage.ShowDialog();
        }
        //文章格式
        private void rbtnWriteFormatManage_Click(object sender, RoutedEventArgs e)
        {
            WriteFormatManage writeFormatManage = new WriteFormatManage();
            writeFormatManage.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            writeFormatManage.Owner = this;
            writeFormatManage.ShowDialog();
        }
        //使用知识
        private void rbtnWriteKnowledgeManage_Click(object sender, RoutedEventArgs e)
        {
            WriteKnowledgeManage writeKnowledgeManage = new WriteKnowledgeManage();
            writeKnowledgeManage.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            writeKnowledgeManage.Owner = this;
            writeKnowledgeManage.ShowDialog();
        }

        private void rbtnPersonalInfo_Click(object sender, RoutedEventArgs e)
        {
            // Both account windows are given the user type as an integer, not as the strings the
            // exercise windows take.
            UserInfoWindow userInfoWindow = new UserInfoWindow();
            userInfoWindow.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            // userType 1 is also what rbtnModifyPassword_Click passes, though that window's
            // property is spelled UserType.
            userInfoWindow.userType = 1;
            userInfoWindow.Owner = this;
            userInfoWindow.ShowDialog();
        }

        private void rbtnModifyPassword_Click(object sender, RoutedEventArgs e)
        {
            UserPasswordWindow userPassWindow = new UserPasswordWindow();
            userPassWindow.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            userPassWindow.UserType = 1;
            userPassWindow.Owner = this;
            userPassWindow.ShowDialog();
        }

        private void rbtnEnvironmentSetting_Click(object sender, RoutedEventArgs e)
        {

        }

        private void rbtnScoreStatistics_Click(object sender, RoutedEventArgs e)
        {
            // ClassScoreWindow receives exerType "0", while rbtnExamScore_Click passes "1" to a
            // different window type, ExmaScoreWindow.
            ClassScoreWindow scoreWindow = new ClassScoreWindow();
            scoreWindow.exerType = "0";
            scoreWindow.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            scoreWindow.Owner = this;
            scoreWindow.ShowDialog();
        }

        private void rbtnStuInfo_Click(object sender, RoutedEventArgs e)
        {
            StuManage stuManage = new StuManage();
            stuManage.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            stuManage.Owner = this;
            stuManage.ShowDialog();
        }

        private void rbtnShared_Click(object sender, RoutedEventArgs e)
        {
            SharedInformation shared = new SharedInformation();
            shared.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            shared.Owner = this;
            shared.ShowDialog();
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // Minimizes rather than closing, so the window and the strip's position are unchanged
            // when it is restored.
            WindowState = WindowState.Minimized;
        }

        //已批改的问题
        private void rbtnShareAnswered_Checked(object sender, RoutedEventArgs e)
        {
            // Driven by a Checked event rather than Click, unlike most handlers here, so it
            // depends on the control's checked state changing rather than on every click.
            ShareAnswer shareAnswer = new ShareAnswer();
            shareAnswer.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            shareAnswer.Owner = this;
            shareAnswer.ShowDialog();
        }

        //批改模板
        private void rbtnMarkingTemplate_Checked(object sender, RoutedEventArgs e)
        {
            // Also driven by Checked, with the same dependence on the checked state as
            // rbtnShareAnswered_Checked.
            MarkTemplateWindow markWindow = new MarkTemplateWindow();
            markWindow.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            markWindow.Owner = this;
            markWindow.ShowDialog();
        }

        //分句型管理
        private void rbtnClauseSentTypeMangage_Click(object sender, RoutedEventArgs e)
        {
            ClauseSentTypeManage clauseSentManage = new ClauseSentTypeManage();
            clauseSentManage.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            clauseSentManage.Owner = this;
            clauseSentManage.ShowDialog();
        }

        //关联词管理
        private void rbtnWordConjunction_Click(object sender, RoutedEventArgs e)
        {
            // Plain pattern: no values are passed to the conjunction window before it is shown.
            WordConjunctionManage wordConjunction = new WordConjunctionManage();
            wordConjunction.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            wordConjunction.Owner = this;
            wordConjunction.ShowDialog();
        }
        //关联词类型
        private void rbtnWordConjunctionType_Click(object sender, RoutedEventArgs e)
        {
            // The local variable has the same name as its type; inside this method that name
            // refers to the new instance, so the calls below act on the window just created.
            WordConjunctionTypeManage WordConjunctionTypeManage = new WordConjunctionTypeManage();
            WordConjunctionTypeManage.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            WordConjunctionTypeManage.Owner = this;
            WordConjunctionTypeManage.ShowDialog();
        }

        private void rbtnSelfExerciseOneAnnotation_Click(object sender, RoutedEventArgs e)
        {
            // The variable name unmarkedStu differs from the window type, but the handler is
            // otherwise the plain pattern.
            SelfExerciseOneAnnotation unmarkedStu = new SelfExerciseOneAnnotation();
            unmarkedStu.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            unmarkedStu.Owner = this;
            unmarkedStu.ShowDialog();
        }

        //考试统计
        private void rbtnStuExamAnaly_Click(object sender, RoutedEventArgs e)
        {
            // The name exerAnalyWindow is reused in rbtnExerAnalyStatistics_Checked for a
            // different type, StuExerAnalyWindow; each variable is local to its own handler.
            StuExamAnalyWindow exerAnalyWindow = new StuExamAnalyWindow();
            exerAnalyWindow.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            exerAnalyWindow.Owner = this;
            exerAnalyWindow.ShowDialog();
        }

        private void rbtnExerAnalyStatistics_Checked(object sender, RoutedEventArgs e)
        {
            // The third Checked-driven handler; it behaves like the Click ones once it fires.
            StuExerAnalyWindow exerAnalyWindow = new StuExerAnalyWindow();
            exerAnalyWindow.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            exerAnalyWindow.Owner = this;
            exerAnalyWindow.ShowDialog();
        }

        private void rbtnTheme_Click(object sender, RoutedEventArgs e)
        {
            ThemeWindow themeWindow = new ThemeWindow();
            themeWindow.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            themeWindow.Owner = this;
            themeWindow.ShowDialog();
        }

        private void rbtnFunction_Click(object sender, RoutedEventArgs e)
        {
            FunctionWindow functionWin = new FunctionWindow();
            functionWin.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            functionWin.Owner = this;
            functionWin.ShowDialog();
        }

        private void rbtnClauseExampleManage_Click(object sender, RoutedEventArgs e)
        {
            ClauseExampleManage clauseExampleManageWin = new ClauseExampleManage();
            clauseExampleManageWin.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            clauseExampleManageWin.Owner = this;
            clauseExampleManageWin.ShowDialog();
        }

        private void rbtnExamScore_Click(object sender, RoutedEventArgs e)
        {
            // exerType "1" matches the value the other exam handlers in this class pass.
            ExmaScoreWindow examWindow = new ExmaScoreWindow();
            examWindow.exerType = "1";
            examWindow.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            examWindow.Owner = this;
            examWindow.ShowDialog();
        }

        private void rbtnWorkTrendByStu_Click(object sender, RoutedEventArgs e)
        {
            // The ByStu handlers below open their windows without any value, unlike
            // ClassScoreWindow and ExmaScoreWindow, which receive exerType.
            WorkTrendByExer workTrendByExer = new WorkTrendByExer();
            workTrendByExer.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            workTrendByExer.Owner = this;
            workTrendByExer.ShowDialog();
        }

        private void rbtnExerAnalyByStu_Click(object sender, RoutedEventArgs e)
        {
            AnalyByStu analy = new AnalyByStu();
            analy.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            analy.Owner = this;
            analy.ShowDialog();
        }

        private void rbtnStuExamAnalyByStu_Click(object sender, RoutedEventArgs e)
        {
            ExamAnalyByStu examAnalyByStu = new ExamAnalyByStu();
            examAnalyByStu.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            examAnalyByStu.Owner = this;
            examAnalyByStu.ShowDialog();
        }

        private void rbtnScoreStatisticsByStu_Click(object sender, RoutedEventArgs e)
        {
            ExerScoreByStu exerScoreByStu = new ExerScoreByStu();
            exerScoreByStu.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            exerScoreByStu.Owner = this;
            exerScoreByStu.ShowDialog();
        }

        private void rbtnExamScoreByStu_Click(object sender, RoutedEventArgs e)
        {
            // As in every handler here, nothing is read back after ShowDialog returns; the
            // dialog's result is discarded.
            ExamScoreByStu examScoreByStu = new ExamScoreByStu();
            examScoreByStu.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            examScoreByStu.Owner = this;
            examScoreByStu.ShowDialog();
        }
    }
}
