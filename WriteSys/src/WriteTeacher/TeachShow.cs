/*
 * Turns a teacher-side menu caption into an open window. Show compares the caption against a fixed
 * set of Chinese labels and calls the matching private helper. Each helper builds a new window of
 * one type, centers it on the screen, sets any mode flag that window needs and shows it modally.
 * No state is kept between calls, so every call creates a fresh window that is dropped after it
 * closes. Because ShowDialog blocks, Show returns only after the opened window is closed.
 */
using WriteSys.WriteTeacher;
using WriteSys.SystemSetting;

namespace WriteSys.WriteTeacher
{
    public static class TeachShow
    {
        /// <summary>
        /// Entry point for menu dispatch. name must equal one of the case labels exactly, character
        /// for character, including the parentheses as written in the statistics labels; a caption
        /// with extra spaces or a different bracket style matches nothing. There is no default
        /// branch, so an unknown caption, an empty string or null falls through the switch and the
        /// method returns without opening anything.
        /// </summary>
        public static void Show( string name)
        {
            // Each case calls one helper and then breaks. No two captions share a helper, but some
            // helpers open the same window class and differ only in the string flag they assign
            // before showing it. The helper runs a modal window, so this switch stays inside that
            // call until the user closes the window.
            switch (name)
            {
                // Adding homework here and adding an exam (添加考试 below) both open
                // ExerPractice.AddExerPractice. Their helpers differ only in the param string, "0"
                // for this entry and "1" for the exam entry.
                case "添加作业":
                    btnAddExer();
                    break;
                // Marking homework here and marking exams (批改考试) both open
                // WriteStuExer.StuExerWindow. btnMarkExer sets exerType to "0" and btnMarkExam
                // sets it to "1".
                case "批改作业":
                    btnMarkExer();
                    break;
                // Homework management and exam management (考试管理) share
                // ExerPractice.TeachExerManage, told apart by exerType "0" versus "1".
                case "作业管理":
                    btnTeachExerManage();
                    break;
                case "添加考试":
                    btnAddExam();
                    break;
                case "批改考试":
                    btnMarkExam();
                    break;
                case "考试管理":
                    btnTeachExamManage();
                    break;
                case "添加课件":
                    btnAddCourseware();
                    break;
                case "课件管理":
                    btnCoursewareManage();
                    break;                
                case "共享作业":
                    rbtnShared_Click();
                    break;
                case "批改模板管理":
                    rbtnMarkingTemplate_Checked();
                    break;
                // 查看学生 opens StuManage, the one window class in this file that is named without a
                // namespace prefix.
                case "查看学生":
                    rbtnStuInfo_Click();
                    break;                
                case "作业抄袭检测":
                    rbtnStuExerCheck_Click();
                    break;
                case "考试抄袭检测":
                    rbtnStuExamCheck_Click();
                    break;
                case "已解答":
                    muAnswered();
                    break;
                case "未解答":
                    muUnAnswered();
                    break;
                case "共享答疑":
                    rbtnShareAnswered_Checked();
                    break;
                // The two homework statistics entries open different classes. The per-assignment
                // view is ExerPractice.ClassScoreWindow with exerType "0". The per-student view is
                // ExerPractice.ExerScoreByStu, and no flag is set on it.
                case "作业统计(按作业)":
                    rbtnScoreStatistics_Click();
                    break;
                case "作业统计(按学生)":
                    rbtnScoreStatisticsByStu_Click();
                    break;
                // The per-exam score view sets exerType to "1" on ExerPractice.ExmaScoreWindow,
                // the same value the other exam entries use. The per-student variant opens
                // ExamScoreByStu without a flag.
                case "成绩统计(按考试)":
                    rbtnExamScore_Click();
                    break;
                case "成绩统计(按学生)":
                     rbtnExamScoreByStu_Click();
                    break;
                // Caption and helper names cross over here. The label ending in (按学生) calls
                // rbtnWorkTrend_Click, which opens WriteStuExer.WorkTrend. The label ending in
                // (按作业) calls rbtnWorkTrendByStu_Click, which opens WriteStuExer.WorkTrendByExer.
                // The window class each helper creates decides what the user sees, not the
                // helper's name.
                case "作业走势(按学生)":
                    rbtnWorkTrend_Click();
                    break;
                case "作业走势(按作业)":
                    rbtnWorkTrendByStu_Click();
                    break;
                case "作业分析(按作业)":
                    rbtnExerAnalyStatistics_Checked();
                    break;
                case "作业分析(按学生)":
                    rbtnExerAnalyByStu_Click();
                    break;
                case "考试分析(按试卷)":
                    rbtnStuExamAnaly_Click();
                    break;
                case "考试分析(按学生)":
                    rbtnStuExamAnalyByStu_Click();
                    break;
                case "添加模板":
                    btnAddModel();
                    break;
                case "模板管理":
                    btnModelManage();
                    break;
                case "添加句子":
                    btnAddSentence();
                    break;
                case "句子管理":
                    btnSentenceManage();
                    break;
                case "添加词汇":
                    btnAddVocabulary();
                    break;
                case "词汇管理":
                    btnVocabularyManage();
                    break;
                case "添加句型":
                    btnAddSentPattern();
                    break;
                case "句型管理":
                    btnSentPatternManage();
                    break;
                case "句型例句管理":
                    btnPatternSentManage();
                    break;
                case "添加谚语":
                    btnProverb();
                    break;
                case "谚语管理":
                    btnProverbManage();
                    break;
                case "添加范文":
                    btnEssay();
                    break;
                case "范文管理":
                    btnEssayManage();
                    break;
                // The question-bank caption is routed to the helper named btnYearExam, which opens
                // ExamQuestion.ExamQuestionManage.
                case "题库管理":
                    btnYearExam();
                    break;
                case "添加写作技巧":
                    btnAddWriteSkill();
                    break;
                case "添加写作格式":
                    btnAddWriteFormat();
                    break;
                case "添加写作知识":
                    btnAddWriteKnowledge();
                    break;
                case "写作技巧管理":
                    btnWriteSkillManage();
                    break;
                case "写作格式管理":
                    btnWriteFormatManage();
                    break;
                case "写作知识管理":
                    btnWriteKnowledgeManage();
                    break;
                case "复杂句型类型管理":
                    rbtnClauseSentTypeMangage_Click();
                    break;
                case "复杂句型例句":
                    rbtnClauseExampleManage_Click();
                    break;
                case "连接词管理":
                    rbtnWordConjunction_Click();
                    break;
                case "连接词类型管理":
                    rbtnWordConjunctionType_Click();
                    break;
                case "话题管理":
                    rbtnTheme_Click();
                    break;
                case "功能管理":
                    rbtnFunction_Click();
                    break;
                // Each of the five search captions opens its own CorpusResearch window class; none
                // of them takes a flag.
                case "高级检索":
                    AdvanceSearchWinOpen();
                    break;
                case "附加检索":
                    AppendSearchWinOpen();
                    break;
                case "文件检索":
                    FileSearchWinOpen();
                    break;
                case "限定检索":
                    LimitSearchWinOpen();
                    break;
                case "简单检索":
                    SimpleSearchWinOpen();
                    break;
                // Both account entries assign a user-type value of 1 before showing their window.
                // The properties are spelled userType and UserType on their respective classes.
                case "个人信息":
                    muUserInfo();
                    break;
                case "修改密码":
                    muModifyPass();
                    break;
                // 评分设置 is routed to ExerNormWinOpen, which opens SysSetting.ExerNormWin.
                case "评分设置":
                    ExerNormWinOpen();
                    break;
            }
        }
        /// <summary>
        /// Builds a new CorpusResearch.AppendSearchWin on every call instead of reusing an existing
        /// instance.
        /// </summary>
        private static void AppendSearchWinOpen()
        {
            CorpusResearch.AppendSearchWin win = new CorpusResearch.AppendSearchWin();
            // WindowStartupLocation is set before ShowDialog because WPF applies it only when the
            // window is first shown. Assigning it afterwards would not move the window, so every
            // helper below keeps this order.
            win.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
            // ShowDialog blocks until the window closes. Its bool? result is discarded, so Show
            // gives the caller no sign of whether the user confirmed or cancelled.
            win.ShowDialog();
        }
        /// <summary>
        /// Opens CorpusResearch.FileSearchWin modally and centered, as a new instance each time.
        /// </summary>
        private static void FileSearchWinOpen()
        {
            CorpusResearch.FileSearchWin win = new CorpusResearch.FileSearchWin();
            win.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
            win.ShowDialog();
        }
        /// <summary>
        /// Opens CorpusResearch.LimitSearchWin modally and centered, as a new instance each time.
        /// </summary>
        private static void LimitSearchWinOpen()
        {
            CorpusResearch.LimitSearchWin win = new CorpusResearch.LimitSearchWin();
            win.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
            win.ShowDialog();
        }
        /// <summary>
        /// Opens CorpusResearch.SimpleSearchWin modally and centered, as a new instance each time.
        /// </summary>
        private static void SimpleSearchWinOpen()
        {
            CorpusResearch.SimpleSearchWin win = new CorpusResearch.SimpleSearchWin();
            win.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
            win.ShowDialog();
        }
        private static void AdvanceSearchWinOpen()
        {
            // The local variable here has the same name as its class. The right-hand side still
            // reaches the type through the CorpusResearch prefix.
            CorpusResearch.AdvanceSearchWin AdvanceSearchWin = new CorpusResearch.AdvanceSearchWin();
            AdvanceSearchWin.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
            AdvanceSearchWin.ShowDialog();
        }
        //评分设置
        private static void ExerNormWinOpen()
        {
            // Opened for the 评分设置 caption. Like the search windows, nothing is configured on it
            // beyond the startup position.
            SysSetting.ExerNormWin ExerNormWin = new SysSetting.ExerNormWin();
            ExerNormWin.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
            ExerNormWin.ShowDialog();
        }
        /// <summary>
        /// 作业抄袭查看
        /// </summary>
        private static void rbtnStuExerCheck_Click()
        {
           // The homework check here and the exam check below are separate classes in the
           // StuExerCheck namespace, so no mode flag is needed to tell them apart.
           StuExerCheck.StuExerCheckWindow win = new StuExerCheck.StuExerCheckWindow();
           win.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
           win.ShowDialog();
        }
        private static void rbtnStuExamCheck_Click()
        {
            // Opened for 考试抄袭检测. It is the exam counterpart of StuExerCheckWindow in the same
            // namespace.
            StuExerCheck.StuExamCheckWindow win = new StuExerCheck.StuExamCheckWindow();
            win.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
            win.ShowDialog();
        }
        private static void rbtnExamScoreByStu_Click()
        {
            // Per-student exam scores. This window is opened without the exerType flag that the
            // per-exam view sets.
            ExerPractice.ExamScoreByStu win = new ExerPractice.ExamScoreByStu();
            win.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
            win.ShowDialog();
        }
        private static void rbtnExamScore_Click()
        {
            ExerPractice.ExmaScoreWindow win = new ExerPractice.ExmaScoreWindow();
            // exerType is a string, so the value assigned is the text "1", not a number. Here it
            // matches the "1" used by every other exam entry in this class.
            win.exerType = "1";
            win.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
            win.ShowDialog();
        }        
        /// <summary>
        /// 作业统计按学生统计
        /// </summary>
        private static void rbtnScoreStatisticsByStu_Click()
        {
           // Per-student homework statistics. Unlike ClassScoreWindow, no exerType is set on this
           // window.
           ExerPractice.ExerScoreByStu  win = new ExerPractice.ExerScoreByStu();           
            win.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
            win.ShowDialog();
        }
        private static void rbtnTheme_Click()
        {
            // Opens ThemeDocument.ThemeWindow for the 话题管理 caption.
            ThemeDocument.ThemeWindow win = new ThemeDocument.ThemeWindow();
            win.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
            win.ShowDialog();
        }
        private static void rbtnFunction_Click()
        {
            // Opens FunctionDocument.FunctionWindow for the 功能管理 caption.
            FunctionDocument.FunctionWindow win = new FunctionDocument.FunctionWindow();
            win.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
            win.ShowDialog();
        }
        private static void rbtnWordConjunctionType_Click() 
        {
            // Conjunction types and conjunctions (the next helper) are managed in two separate
            // CorpusManage windows.
            CorpusManage.WordConjunctionTypeManage win = new CorpusManage.WordConjunctionTypeManage();
            win.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
            win.ShowDialog();
        }
        private static void rbtnWordConjunction_Click()
        {
            // Opens CorpusManage.WordConjunctionManage for the 连接词管理 caption.
            CorpusManage.WordConjunctionManage win = new CorpusManage.WordConjunctionManage();
            win.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
            win.ShowDialog();
        }        
        private static void rbtnClauseExampleManage_Click() 
        {
            // Complex-sentence examples and complex-sentence types (the next helper) are also
            // split into two CorpusManage windows.
            CorpusManage.ClauseExampleManage win = new CorpusManage.ClauseExampleManage();
            win.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
            win.ShowDialog();
        }
        private static void rbtnClauseSentTypeMangage_Click() 
        {
            // Opens CorpusManage.ClauseSentTypeManage for 复杂句型类型管理. The helper name is spelled
            // Mangage, and the caption in Show refers to it that way.
            CorpusManage.ClauseSentTypeManage win = new CorpusManage.ClauseSentTypeManage();
            win.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
            win.ShowDialog();
        }
        private static void rbtnShareAnswered_Checked() 
        {
            // Opens AskAndAnswer.ShareAnswer. The answered and unanswered lists are opened by
            // muAnswered and muUnAnswered further down.
            AskAndAnswer.ShareAnswer win = new AskAndAnswer.ShareAnswer();
            win.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
            win.ShowDialog();
        }
        private static void rbtnMarkingTemplate_Checked()
        {
            // Opens WriteStuExer.MarkTemplateWindow for 批改模板管理, with no flag set.
            WriteStuExer.MarkTemplateWindow win = new WriteStuExer.MarkTemplateWindow();
            win.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
            win.ShowDialog();
        }
        
        /// <summary>
        /// 共享
        /// </summary>
        private static void rbtnShared_Click()
        {
            // Opens WriteStuExer.SharedInformation for the 共享作业 caption.
            WriteStuExer.SharedInformation win = new WriteStuExer.SharedInformation();
            win.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
            win.ShowDialog();
        }
        private static void rbtnStuInfo_Click()
        {
            // Only StuManage is created without a namespace qualifier; the name is resolved
            // through the enclosing namespace and the using directives at the top.
            StuManage win = new StuManage();
            win.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
            win.ShowDialog();
        }
        private static void rbtnScoreStatistics_Click()
        {
            ExerPractice.ClassScoreWindow win = new ExerPractice.ClassScoreWindow();
            // "0" selects the homework variant in the same scheme the add, manage and mark helpers
            // use.
            win.exerType = "0";
            win.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
            win.ShowDialog();
        }
        private static void btnAddCourseware()
        {

            // Opens CourseWare.AddCourseWare, the adding screen paired with CourseWareManage
            // below.
            CourseWare.AddCourseWare win = new CourseWare.AddCourseWare();
            win.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
            win.ShowDialog();
        }
        private static void btnCoursewareManage()
        {
            // Opens CourseWare.CourseWareManage for 课件管理.
            CourseWare.CourseWareManage win = new CourseWare.CourseWareManage();
            win.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
            win.ShowDialog();
        }
        private static void btnAddWriteSkill()
        {
            // The writing skill, format and knowledge content each has its own add window here and
            // its own manage window in the three helpers after these.
            CorpusManage.AddWriteSkill win = new CorpusManage.AddWriteSkill();
            win.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
            win.ShowDialog();
        }
        private static void btnAddWriteFormat()
        {
            // Opens CorpusManage.AddWriteFormat for 添加写作格式.
            CorpusManage.AddWriteFormat win = new CorpusManage.AddWriteFormat();
            win.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
            win.ShowDialog();
        }
        private static void btnAddWriteKnowledge()
        {
            // Opens CorpusManage.AddWriteKnowledge for 添加写作知识.
            CorpusManage.AddWriteKnowledge win = new CorpusManage.AddWriteKnowledge();
            win.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
            win.ShowDialog();
        }
        private static void btnWriteSkillManage()
        {
            // Opens CorpusManage.WriteSkillManage for 写作技巧管理.
            CorpusManage.WriteSkillManage win = new CorpusManage.WriteSkillManage();
            win.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
            win.ShowDialog();
        }
        private static void btnWriteFormatManage()
        {
            // Opens CorpusManage.WriteFormatManage for 写作格式管理.
            CorpusManage.WriteFormatManage win = new CorpusManage.WriteFormatManage();
            win.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
            win.ShowDialog();
        }
        private static void btnWriteKnowledgeManage()
        {
            // Opens CorpusManage.WriteKnowledgeManage for 写作知识管理.
            CorpusManage.WriteKnowledgeManage win = new CorpusManage.WriteKnowledgeManage();
            win.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
            win.ShowDialog();
        }
        private static void btnAddModel()
        {
            // Opens CorpusManage.AddModel for 添加模板, the adding side of the model pair.
            CorpusManage.AddModel win = new CorpusManage.AddModel();
            win.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
            win.ShowDialog();
        }
        private static void btnModelManage()
        {

            // Opens CorpusManage.ModelManage for 模板管理.
            CorpusManage.ModelManage win = new CorpusManage.ModelManage();
            win.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
            win.ShowDialog();
        }
        private static void btnAddSentence()
        {
            // Opens CorpusManage.AddSentence. The matching manage window is opened by
            // btnSentenceManage.
            CorpusManage.AddSentence win = new CorpusManage.AddSentence();
            win.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
            win.ShowDialog();
        }
        private static void btnMarkExer()
        {
            WriteStuExer.StuExerWindow win = new WriteStuExer.StuExerWindow();
            // "0" selects the homework variant of StuExerWindow. btnMarkExam opens the same class
            // with "1".
            win.exerType = "0";
            win.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
            win.ShowDialog();
        }
        private static void btnEssay()
        {
            // Opens Essay.AddEssay for 添加范文.
            Essay.AddEssay win = new Essay.AddEssay();
            win.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
            win.ShowDialog();
        }
        private static void btnEssayManage()
        {

            // Opens Essay.EssayManage for 范文管理.
            Essay.EssayManage win = new Essay.EssayManage();
            win.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
            win.ShowDialog();
        }
        private static void btnYearExam()
        {
            // Opened for 题库管理 despite the helper's name. No mode flag is set on it.
            ExamQuestion.ExamQuestionManage win = new ExamQuestion.ExamQuestionManage();
            win.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
            win.ShowDialog();
        }
        private static void btnAddExer()
        {
            // AddExerPractice takes its mode through param rather than exerType.
            ExerPractice.AddExerPractice win = new ExerPractice.AddExerPractice();
            win.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
            // Here param is set after the startup location and before ShowDialog. Either order
            // works, as long as both are assigned before the window is shown.
            win.param = "0";
            win.ShowDialog();
        }
        private static void btnTeachExerManage()
        {
            // The same TeachExerManage class also serves exam management in btnTeachExamManage.
            ExerPractice.TeachExerManage win = new ExerPractice.TeachExerManage();
            win.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
            // "0" makes this the homework management view.
            win.exerType = "0";
            win.ShowDialog();
        }
        private static void btnAddExam()
        {
            // Same class as btnAddExer. The only difference is the param value set two lines down.
            ExerPractice.AddExerPractice win = new ExerPractice.AddExerPractice();
            win.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
            // "1" makes this the exam variant of AddExerPractice.
            win.param = "1";
            win.ShowDialog();
        }
        private static void btnTeachExamManage()
        {
            // Exam management reuses TeachExerManage and is told apart only by exerType.
            ExerPractice.TeachExerManage win = new ExerPractice.TeachExerManage();
            win.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
            // "1" makes this the exam management view, mirroring the "0" in btnTeachExerManage.
            win.exerType = "1";
            win.ShowDialog();
        }
        private static void btnMarkExam()
        {
            // Exam marking reuses StuExerWindow from btnMarkExer.
            WriteStuExer.StuExerWindow win = new WriteStuExer.StuExerWindow();
            win.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
            // "1" here versus "0" in btnMarkExer is the only thing that separates the two marking
            // entries.
            win.exerType = "1";
            win.ShowDialog();
        }
        private static void muUserInfo()
        {
            // UserInfoWindow is referenced without a namespace prefix, the same way StuManage is.
            UserInfoWindow wi = new UserInfoWindow();
            wi.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
            // userType is an integer here, unlike the string flags used by the exercise windows.
            // It is set to 1 from this teacher-side dispatcher.
            wi.userType = 1;
            wi.ShowDialog();
        }
        private static void muModifyPass()
        {
            // The password window is reached through the SystemSetting prefix. It is a different
            // class from the SysSetting window opened by ExerNormWinOpen.
            SystemSetting.UserPasswordWindow wi = new SystemSetting.UserPasswordWindow();
            wi.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
            // UserType is also set to the integer 1, matching the value muUserInfo sets on its
            // window.
            wi.UserType = 1;
            wi.ShowDialog();
        }
        private static void muAnswered()
        {
            // Opens AskAndAnswer.Answered for 已解答. The unanswered list is a separate class opened
            // below.
            AskAndAnswer.Answered ansfor = new AskAndAnswer.Answered();
            ansfor.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
            ansfor.ShowDialog();
        }
        private static void muUnAnswered()
        {
            // Opens AskAndAnswer.UnAnswered for 未解答.
            AskAndAnswer.UnAnswered ansfor = new AskAndAnswer.UnAnswered();
            ansfor.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
            ansfor.ShowDialog();
        }
        private static void btnSentenceManage()
        {
            // Opens CorpusManage.SentenceManage, the manage side of the sentence pair.
            CorpusManage.SentenceManage win = new CorpusManage.SentenceManage();
            win.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
            win.ShowDialog();
        }
        private static void btnVocabularyManage()
        {
            // Opens CorpusManage.VocabularyManage for 词汇管理.
            CorpusManage.VocabularyManage win = new CorpusManage.VocabularyManage();
            win.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
            win.ShowDialog();
        }
        private static void btnAddVocabulary()
        {
            // Opens CorpusManage.AddVocabulary for 添加词汇.
            CorpusManage.AddVocabulary win = new CorpusManage.AddVocabulary();
            win.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
            win.ShowDialog();
        }
        private static void btnAddSentPattern()
        {
            // Opens CorpusManage.AddSentPattern. Sentence patterns have their add window here and
            // two manage windows below: one for the patterns and one for their example sentences.
            CorpusManage.AddSentPattern win = new CorpusManage.AddSentPattern();
            win.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
            win.ShowDialog();
        }
        private static void btnSentPatternManage()
        {
            // Opens CorpusManage.SentPatternManage for 句型管理.
            CorpusManage.SentPatternManage win = new CorpusManage.SentPatternManage();
            win.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
            win.ShowDialog();
        }
        private static void btnPatternSentManage()
        {
            // Opens CorpusManage.PatternSentManage for 句型例句管理, which is distinct from
            // SentPatternManage just above.
            CorpusManage.PatternSentManage win = new CorpusManage.PatternSentManage();
            win.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
            win.ShowDialog();
        }
        private static void btnProverb()
        {
            // Opens CorpusManage.AddProverb for 添加谚语. The helper name omits the word Add.
            CorpusManage.AddProverb win = new CorpusManage.AddProverb();
            win.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
            win.ShowDialog();
        }
        private static void btnProverbManage()
        {
            // Opens CorpusManage.ProverbManage for 谚语管理.
            CorpusManage.ProverbManage win = new CorpusManage.ProverbManage();
            win.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
            win.ShowDialog();
        }
        private static void rbtnWorkTrend_Click()
        {
            // Reached from the caption ending in (按学生). It opens WorkTrend.
            WriteStuExer.WorkTrend win = new WriteStuExer.WorkTrend();
            win.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
            win.ShowDialog();
        }
        private static void rbtnWorkTrendByStu_Click()
        {
            // Reached from the caption ending in (按作业). Despite the ByStu in the helper name, it
            // opens WorkTrendByExer.
            WriteStuExer.WorkTrendByExer win = new WriteStuExer.WorkTrendByExer();
            win.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
            win.ShowDialog();
        }
        private static void rbtnExerAnalyStatistics_Checked()
        {
            // Homework analysis per assignment. Its per-student counterpart is
            // ExerPractice.AnalyByStu in the next helper.
            ExerPractice.StuExerAnalyWindow win = new ExerPractice.StuExerAnalyWindow();
            win.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
            win.ShowDialog();
        }
        private static void rbtnExerAnalyByStu_Click()
        {
            // Opens ExerPractice.AnalyByStu for 作业分析(按学生).
            ExerPractice.AnalyByStu win = new ExerPractice.AnalyByStu();
            win.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
            win.ShowDialog();
        }
        private static void rbtnStuExamAnaly_Click()
        {
            // Exam analysis per paper. Its per-student counterpart is ExamAnalyByStu below;
            // neither takes the exerType flag.
            ExerPractice.StuExamAnalyWindow win = new ExerPractice.StuExamAnalyWindow();
            win.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
            win.ShowDialog();
        }
        private static void rbtnStuExamAnalyByStu_Click()
        {
            // Opens ExerPractice.ExamAnalyByStu for 考试分析(按学生).
            ExerPractice.ExamAnalyByStu win = new ExerPractice.ExamAnalyByStu();
            win.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
            win.ShowDialog();
        }
    }    
}
