/*
 * Lists, four per page, the questions asked by the current teacher's students together with their
 * answers, and lets the teacher withdraw a question from sharing. On load the student id list is
 * fetched once; YesAnswerLoad then asks the service for one page and rebuilds the grid rows. Every
 * paging button only changes CURRENT and calls YesAnswerLoad again. The page info the service
 * returns decides which page number is finally shown.
 */
namespace WriteSys.WriteTeacher.AskAndAnswer
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Documents;
    using System.Windows.Media.Animation;
    using WriteSys.WriteSysService;
    using WriteSysEntity.DB;
    using WriteSysUtil;

    /// <summary>
    /// ShareAnswer.xaml 的交互逻辑
    /// </summary>
    public partial class ShareAnswer : Window
    {
        private WriteSysServiceClient myWriteSysService = null;
        /// <summary>
        /// Zero-based page index sent to the service. After each load it is overwritten by the page
        /// the service reports back.
        /// </summary>
        public int CURRENT = 0;
        /// <summary>
        /// Student ids for the logged-in teacher, filled once by GetList. While it is null,
        /// YesAnswerLoad sends no page query.
        /// </summary>
        int[] stuList = null;

        public ShareAnswer()
        {
            InitializeComponent();
            myWriteSysService = WcfManager.GetWriteSysService();
        }

        private void GetList()
        {
            stuList = myWriteSysService.GetStuListByTeachId(Properties.Settings.Default.teaId);
        }

        private void YesAnswerLoad()
        {
            PageInfo pageinfo = new PageInfo();
            pageinfo.PageSize = 4;
            pageinfo.CurrentPage = CURRENT;
            PageInfo backinfo = new PageInfo();
            List<Question> list = null;
            // With no student list, no request is made: list stays null and backinfo keeps its
            // freshly constructed values, which then drive the page labels.
            if (stuList != null)
            {
                list = myWriteSysService.getQuestionByPage(out backinfo, stuList, pageinfo).ToList();
            }
            string info = string.Empty;
            List<AnswerInfo> Alist = new List<AnswerInfo>();
            if (list != null && list.Count > 0)
            {
                AnswerInfo ai = null;
                foreach (Question question in list)
                {
                    ai = new AnswerInfo();
                    ai.QuestionId = question.QuestionID;
                    string questionContent = question.QuestionContent == null ? "" : question.QuestionContent.Trim();
                    string answer = question.Answer == null ? "" : question.Answer.Trim();
                    // One extra service call per row, so a full page costs four name lookups on
                    // top of the page query.
                    string stuRealName = myWriteSysService.GetStuNameByQuestionId(question.QuestionID);
                    info = string.Format("提问人:{0}", stuRealName);
                    ai.stuaRealName = info;
                    info = string.Format("问题：{0}", questionContent);
                    ai.questionContent = info;
                    // {0:d} uses the current culture's short date pattern, dropping the time of
                    // day.
                    info = string.Format("{0}", string.Format("{0:d}", question.QuestionTime));
                    ai.QuestionTime = info;
                    info = string.Format("回答：{0}", answer);
                    ai.answer = info;
                    info = string.Format("{0}", string.Format("{0:d}", question.AnswerTime));
                    ai.AnswerTime = info;
                    Alist.Add(ai);
                }
            }
            // Adopting the returned page keeps CURRENT in step with what was actually loaded for
            // the requested index.
            CURRENT = backinfo.CurrentPage;
            this.tbkTotal.Text = backinfo.PageNum.ToString();
            // Labels show pages one-based: CurrentPage 0 with PageNum 5 shows 1 of 5. With no
            // pages at all, the raw CurrentPage is shown.
            if (backinfo.PageNum != 0)
            {
                this.tbkCurrentsize.Text = (backinfo.CurrentPage + 1).ToString();
            }
            else
            {
                this.tbkCurrentsize.Text = backinfo.CurrentPage.ToString();
            }
            dgAnswer.ItemsSource = Alist;
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // GetList must run first because YesAnswerLoad skips the query while stuList is
                // null. Any failure in either call is swallowed and leaves the grid empty.
                GetList();
                YesAnswerLoad();
            }
            catch (Exception)
            {
            }
        }

        private void btnUnShare_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                AnswerInfo ai = dgAnswer.SelectedItem as AnswerInfo;
                if (ai != null)
                {
                    Question que = myWriteSysService.GetQuestionById(Convert.ToInt32(ai.QuestionId));
                    if (que != null)
                    {
                        // A question that is already unshared reports success without calling
                        // UpdateQuestion or reloading.
                        if (que.ShareStatus == 0)
                        {
                            MessageBox.Show("取消成功!");
                            return;
                        }
                        que.ShareStatus = 0;
                        if (myWriteSysService.UpdateQuestion(que))
                        {
                            MessageBox.Show("取消成功!");
                            // Reloads the same page so the grid reflects the change.
                            YesAnswerLoad();
                        }
                        else MessageBox.Show("取消失败!");
                    }
                    else
                    {
                        MessageBox.Show("取消失败!");
                    }
                }
            }
            catch { MessageBox.Show("取消失败!"); }
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            if (tbxPageNum.Text != null && tbxPageNum.Text != string.Empty)
            {
                int page;
                if (int.TryParse(tbxPageNum.Text.ToString(), out page))
                {
                    // Typed page numbers are one-based, so entering 3 requests CURRENT 2. Text
                    // that is not a number leaves CURRENT unchanged, and the current page is
                    // simply reloaded.
                    CURRENT = page - 1;
                }
            }
            YesAnswerLoad();
        }

        private void btnUp_Click(object sender, RoutedEventArgs e)
        {
            // There is no bound check here; the next load replaces CURRENT with the page the
            // service returns.
            CURRENT--;
            YesAnswerLoad();
        }

        private void btnNext_Click(object sender, RoutedEventArgs e)
        {
            CURRENT++;
            YesAnswerLoad();
        }
    }
}
