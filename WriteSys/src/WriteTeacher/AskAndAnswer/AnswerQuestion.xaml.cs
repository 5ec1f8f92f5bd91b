/*
 * Shows one student question and saves the teacher's answer through the WCF service. The opening
 * list window must set myQuestion before the dialog is shown. Window_Loaded then fills the
 * question text. A successful submit calls NoAnswerLoad on the owning UnAnswered window to refresh
 * its list.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using WriteSysEntity.DB;
using WriteSys.WriteSysService;

namespace WriteSys.WriteTeacher.AskAndAnswer
{
    /// <summary>
    /// AnswerQuestion.xaml 的交互逻辑
    /// </summary>
    public partial class AnswerQuestion : Window
    {
        WriteSysServiceClient myWriteSysService = null;
        /// <summary>
        /// Must be assigned before the window loads; if it is null, loading fails silently and
        /// submit does nothing.
        /// </summary>
        public Question myQuestion = null;

        public AnswerQuestion()
        {
            InitializeComponent();
            myWriteSysService = WcfManager.GetWriteSysService();
        }
        private void QuestionData()
        {
            // Clearing first keeps the box from holding anything but this question's text; a null
            // content shows as empty.
            tbQuestionContent1.Document.Blocks.Clear();
           
            
                tbQuestionContent1.AppendText(myQuestion.QuestionContent==null ?"":myQuestion.QuestionContent.Trim());
          
          

        }
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                QuestionData();
            }
            catch (Exception)
            {
                return;
            }
        }

        private void btnSubmit_Click(object sender, RoutedEventArgs e)
        {
            if (myQuestion != null)
            {
                
                TextRange tr = new TextRange(
            rtbAnswer.Document.ContentStart,
            rtbAnswer.Document.ContentEnd);
                // The answer records the logged-in teacher's id, the whole text of the answer box
                // and the local time of submission.
                myQuestion.SysUserID = Properties.Settings.Default.teaId;
                myQuestion.Answer = tr.Text;
                myQuestion.AnswerTime = DateTime.Now;
                if (myWriteSysService.UpdateQuestion(myQuestion))
                {
                    UnAnswered q = new UnAnswered();
                    // Owner must be the UnAnswered window that opened this dialog, or the cast
                    // throws; its list is reloaded at its current page.
                    q = (UnAnswered)Owner;
                    q.NoAnswerLoad();
                    MessageBox.Show("回答成功!");
                }

                else MessageBox.Show("回答失败!");


            }


        }
    }
}
