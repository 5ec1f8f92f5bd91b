/*
 * Shows the answered questions from a teacher's students, four per page, in a data grid, and lets
 * the teacher share, unshare or delete the selected one. On load, the student ids for the teacher
 * id in settings are fetched once into stuList. YesAnswerLoad then queries answered questions for
 * those students, with CURRENT as the page index. After each query it copies back the page the
 * service reports. Paging handlers only change CURRENT and reload, and each successful share,
 * unshare or delete reloads the current page.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using WriteSys.WriteSysService;
using WriteSysEntity.DB;
using WriteSysUtil;

namespace WriteSys.WriteTeacher.AskAndAnswer
{
    /// <summary>
    /// Answered.xaml 的交互逻辑
    /// </summary>
    public partial class Answered : Window
    {
        WriteSysService.WriteSysServiceClient myWriteSysService = null;
        /// <summary>
        /// Zero-based page index sent to the service. After every load it is replaced by the
        /// CurrentPage the service returns.
        /// </summary>
        public int CURRENT = 0;
        public Answered()
        {
            InitializeComponent();
            myWriteSysService = WcfManager.GetWriteSysService();
        }
        /// <summary>
        /// Filled only by GetList. While it is null, YesAnswerLoad skips the query and shows an
        /// empty grid.
        /// </summary>
        int[] stuList = null;
        private void GetList()
        {
            stuList = myWriteSysService.GetStuListByTeachId(Properties.Settings.Default.teaId);
        }
        /// <summary>
        /// 已回答界面加载
        /// </summary>
        private void YesAnswerLoad()
        {
            PageInfo pageInfo = new PageInfo();
            pageInfo.PageSize = 4;
            pageInfo.CurrentPage = CURRENT;
            // If no query runs, this stays a fresh PageInfo, so the totals shown come from its
            // default values.
            PageInfo pageAnswer = new PageInfo();

            List<WriteSysEntity.DB.Question> list = null;
            if (stuList != null)
            {
                list = myWriteSysService.GetQuestionByPageYes(out pageAnswer, stuList, pageInfo).ToList();
            }
            string answerstr = string.Empty;
            List<AnswerInfo> listAnswer = new List<AnswerInfo>();
            if (list != null && list.Count > 0)
            {
                AnswerInfo answer = null;
                foreach (var item in list)
                {
                    answer = new AnswerInfo();
                    answer.QuestionId = item.QuestionID;
                    // A null question or answer becomes an empty string, so the grid still shows
                    // the label prefix with no text.
                    string answerCon = (item.QuestionContent == null ? "" : item.QuestionContent.Trim());
                    string answerContent = (item.Answer == null ? "" : item.Answer.Trim());
                    // One extra service call per question to get the asker's name. A full page of
                    // four rows costs four calls on top of the page query.
                    string stua = myWriteSysService.GetStuNameByQuestionId(item.QuestionID);
                    answerstr = string.Format("提问人：{0}", stua);
                    answer.stuaRealName = stua;
                    answerstr = string.Format("问题：{0}", answerCon);
                    answer.questionContent = answerstr;
                    // "{0:d}" gives the short date pattern of the current culture and drops the
                    // time of day.
                    answerstr = string.Format("{0}", string.Format("{0:d}", item.QuestionTime));
                    answer.QuestionTime = answerstr;
                    answerstr = string.Format("回答：{0}", answerContent);
                    answer.answer = answerstr;
                    answerstr = string.Format("{0}", string.Format("{0:d}", item.AnswerTime));
                    answer.AnswerTime = answerstr;
                    listAnswer.Add(answer);
                }
            }
            CURRENT = pageAnswer.CurrentPage;
            tbkTotal.Text = pageAnswer.PageNum.ToString();
            // The page shown is one-based: CurrentPage 0 displays "1". When PageNum is 0 there are
            // no pages, and the raw CurrentPage is shown instead, such as "0".
            if (pageAnswer.PageNum != 0)
            {
                tbkCurrentsize.Text = (pageAnswer.CurrentPage + 1).ToString();
            }
            else
            {
                tbkCurrentsize.Text = pageAnswer.CurrentPage.ToString();
            }

            dgAnswer.ItemsSource = listAnswer;
        }
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Any exception while fetching the students or the first page is swallowed, and the
            // window opens with an empty grid.
            try
            {
                GetList();
                YesAnswerLoad();
            }
            catch (Exception)
            { }
        }
        /// <summary>
        /// 分享按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnShare_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                AnswerInfo obj = dgAnswer.SelectedItem as AnswerInfo;
                if (obj != null)
                {
                    Question question = myWriteSysService.GetQuestionById(Convert.ToInt32(obj.QuestionId));
                    if (question != null)
                    {
                        // A question that is already shared reports success without calling
                        // UpdateQuestion.
                        if (question.ShareStatus == 1)
                        {
                            MessageBox.Show("分享成功!");
                            return;
                        }
                        question.ShareStatus = 1;
                        //修改分享状态字段为1;
                        if (myWriteSysService.UpdateQuestion(question))
                        {
                            MessageBox.Show("分享成功!");
                            YesAnswerLoad();
                        }
                        else MessageBox.Show("分享失败!");
                    }
                    else
                    {
                        MessageBox.Show("分享失败!");
                    }
                }
            }
            catch
            {
                MessageBox.Show("分享失败!");
            }
        }
        /// <summary>
        /// 删除按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDel_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                AnswerInfo obj = dgAnswer.SelectedItem as AnswerInfo;
                if (obj != null)
                {
                    // The id comes from the grid row. After a delete the same page index is
                    // requested again, and CURRENT takes whatever page the service returns.
                    if (myWriteSysService.DeleteQuestion(Convert.ToInt32(obj.QuestionId)))
                    {
                        MessageBox.Show("删除成功!");
                        YesAnswerLoad();
                    }
                    else MessageBox.Show("删除失败!");
                }
            }
            catch
            {
                MessageBox.Show("删除失败!");
            }
        }
        /// <summary>
        /// 取消分享按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnUnShare_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                AnswerInfo obj = dgAnswer.SelectedItem as AnswerInfo;
                if (obj != null)
                {
                    Question question = myWriteSysService.GetQuestionById(Convert.ToInt32(obj.QuestionId));
                    if (question != null)
                    {
                        // A question that is already unshared reports success without any update
                        // call.
                        if (question.ShareStatus == 0)
                        {
                            MessageBox.Show("取消成功!");
                            return;
                        }
                        question.ShareStatus = 0;
                        if (myWriteSysService.UpdateQuestion(question))
                        {
                            MessageBox.Show("取消成功!");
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
            catch
            {
                MessageBox.Show("取消失败!");
            }
        }
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            int pageNum;
            // Input is one-based: typing 3 sets CURRENT to 2. If the text is empty or not a
            // number, CURRENT is left as is and the current page is just reloaded.
            if (tbxPageNum.Text != null && tbxPageNum.Text != string.Empty && int.TryParse(tbxPageNum.Text.ToString(), out pageNum))
            {
                CURRENT = pageNum - 1;
            }
            YesAnswerLoad();
        }

        private void btnUp_Click(object sender, RoutedEventArgs e)
        {
            // No lower bound is checked here, so CURRENT can reach -1 before the query. The page
            // shown afterwards is whatever the service reports.
            CURRENT--;
            YesAnswerLoad();
        }

        private void btnNext_Click(object sender, RoutedEventArgs e)
        {
            // No upper bound is checked here either. The reload replaces CURRENT with the page the
            // service returns.
            CURRENT++;
            YesAnswerLoad();
        }
    }
}
