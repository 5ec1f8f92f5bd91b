/*
 * Lists, five per page, the questions that the service returns for the students in the current
 * teacher's classes, and lets the teacher share or answer the selected one. Loading first collects
 * the student ids into stuList, then NoAnswerLoad pages through their questions using the shared
 * CURRENT index. The navigation buttons only change CURRENT and reload. Answering opens
 * AnswerQuestion with this window as owner, so that it can call NoAnswerLoad after a successful
 * save.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using WriteSysUtil;
using WriteSys.WriteSysService;

namespace WriteSys.WriteTeacher.AskAndAnswer
{
    /// <summary>
    /// UnAnswered.xaml 的交互逻辑
    /// </summary>
    public partial class UnAnswered : Window
    {
        WriteSysServiceClient myWriteSysService = null;
        /// <summary>
        /// Zero-based page index; the page label shows it plus one when pages exist.
        /// </summary>
        public int CURRENT = 0;
        /// <summary>
        /// SysUserIDs of the teacher's students; while it is null, NoAnswerLoad requests no
        /// questions.
        /// </summary>
        private int[] stuList = null;
        public UnAnswered()
        {
            InitializeComponent();
            myWriteSysService = WcfManager.GetWriteSysService();
        }
        
        /// <summary>
        /// 获取当前老师下的班级的学生
        /// </summary>
        private void GetList()
        {
            // Two lookups chain the teacher id to class ids, then the classes to their students,
            // keeping only each student's SysUserID.
            var teaClass = myWriteSysService.GetTeachClassByTeaID(Properties.Settings.Default.teaId);
            var list = (from m in teaClass select m.ClassSetID).ToArray();

            var q = myWriteSysService.GetStudentByClassList(list);
            stuList = (from m in q select m.SysUserID).ToArray();
        }
        public void NoAnswerLoad()
        {
            PageInfo _PageInfo = new PageInfo();
            _PageInfo.PageSize = 5;
            _PageInfo.CurrentPage = CURRENT;
            PageInfo _PageInfo2 = new PageInfo();
           
            List<WriteSysEntity.DB.Question> list = null;
            // The service fills _PageInfo2 through the out parameter with the page it served and
            // the total page count, so the PageInfo created above is replaced whenever this call
            // runs.
            if(stuList!=null)
                list = myWriteSysService.GetQuestionByStuPageNo(out _PageInfo2,stuList,_PageInfo).ToList();


            string str = String.Empty;
            List<AnswerInfo> list_a = new List<AnswerInfo>();
            AnswerInfo a1 = null;
            if (list != null)
            {
                foreach (WriteSysEntity.DB.Question question in list)
                {
                    a1 = new AnswerInfo();
                    a1.QuestionId = question.QuestionID;
                    string questionContent = question.QuestionContent == null ? "" : question.QuestionContent.Trim();
                    // Each question costs one more service call to fetch the asker's name, so a
                    // full page makes five extra calls.
                    string stu = myWriteSysService.GetStuNameByQuestionId(question.QuestionID);

                    str = string.Format("提问人：{0}", stu);
                    a1.stuaRealName = str;

                    str = string.Format("问题：{0}", questionContent);
                    a1.questionContent = str;

                    // The {0:d} format writes the current culture's short date pattern, so the
                    // time of day is not shown.
                    str = string.Format("{0}", string.Format("{0:d}", question.QuestionTime));
                    a1.QuestionTime = str;

                    list_a.Add(a1);

                }
            }
            
            // Takes the page the service reports as the new CURRENT, so a value pushed past the
            // range by the navigation buttons is replaced by whatever the service returned.
            CURRENT = _PageInfo2.CurrentPage;
            this.tbkTotal.Text = _PageInfo2.PageNum.ToString();
            // When pages exist, the label is one-based, so CurrentPage 0 shows as 1; with no
            // pages, the raw value is shown.
            if (_PageInfo2.PageNum != 0)
            {
                this.tbkCurrentsize.Text = (_PageInfo2.CurrentPage + 1).ToString();
            }
            
            else
            {
                this.tbkCurrentsize.Text = _PageInfo2.CurrentPage.ToString();
            }
            
            dgAnswer.ItemsSource = list_a;

        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // GetList must run first so that stuList is filled; an exception from either call
                // is swallowed, leaving the grid unfilled.
                GetList();
                NoAnswerLoad();
            }
            catch (Exception)
            {
                return;
            }
        }

        private void btnShare_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                AnswerInfo ai = dgAnswer.SelectedItem as AnswerInfo;
                if (ai != null)
                {
                    // Reloads the stored question by id, so the status check and the update use
                    // the service's record rather than the grid row.
                    var question = myWriteSysService.GetQuestionById(Convert.ToInt32(ai.QuestionId));
                    if (question != null)
                    {
                        // A question that is already shared is reported as a success without
                        // another update.
                        if (question.ShareStatus == 1) MessageBox.Show("分享成功!");

                        else
                        {
                            question.ShareStatus = 1;
                            if (myWriteSysService.UpdateQuestion(question))
                            {
                                MessageBox.Show("分享成功!");
                                NoAnswerLoad();
                            }

                            else MessageBox.Show("分享失败!");
                        }
                    }

                    else
                    {
                        MessageBox.Show("分享失败!");
                    }
                }
            }
            catch
            {
                // Any service or conversion error is shown as a share failure.
                MessageBox.Show("分享失败!");
            }
        }

        private void btnAns_Click(object sender, RoutedEventArgs e)
        {
            AnswerInfo ai = dgAnswer.SelectedItem as AnswerInfo;
            if (ai != null)
            {
                var question = myWriteSysService.GetQuestionById(Convert.ToInt32(ai.QuestionId));
                if (question != null)
                {
                    AnswerQuestion aq = new AnswerQuestion();
                    // The owner link lets AnswerQuestion refresh this list after saving;
                    // ShowDialog blocks until that dialog closes.
                    aq.Owner = this;
                    aq.myQuestion = question;
                    aq.Owner = this;
                    aq.ShowDialog();
                }
            }
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // Entered page numbers are one-based, so typing 3 sets CURRENT to 2; empty or
            // non-numeric text leaves CURRENT unchanged and just reloads.
            if (tbxPageNum.Text != null && tbxPageNum.Text != String.Empty)
            {
                int pageNum;
                if (int.TryParse(tbxPageNum.Text.ToString(), out pageNum))
                    CURRENT = pageNum - 1;
            }
            NoAnswerLoad();
        }

        private void btnUp_Click(object sender, RoutedEventArgs e)
        {
            // CURRENT is not bounded here; NoAnswerLoad adopts the page the service reports.
            CURRENT--;
            NoAnswerLoad();
        }

        private void btnNext_Click(object sender, RoutedEventArgs e)
        {
            CURRENT++;
            NoAnswerLoad();

        }

        
    }
}
