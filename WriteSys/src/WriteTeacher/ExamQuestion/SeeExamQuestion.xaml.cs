/*
 * Copies the fields of a given ExamQuestionEntity into the window's text controls when it loads;
 * nothing is sent back.
 */
using System.Windows;
using WriteSysUtil;

namespace WriteSys.WriteTeacher.ExamQuestion
{
    /// <summary>
    /// 查看真题: shows the exam question the caller put in myEntity.
    /// </summary>
    public partial class SeeExamQuestion : Window
    {
        /// <summary>
        /// Must be set before the window is shown; if it is null, every field stays blank.
        /// </summary>
        public ExamQuestionEntity myEntity = null;

        public SeeExamQuestion()
        {
            InitializeComponent();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            if (myEntity != null)
            {
                tbkTitle.Text = myEntity.ExamTitle;
                tbkArticleType.Text = myEntity.ArticleTypeName;
                tbkCategory.Text = myEntity.CategoryName;
                tbkWordNum.Text = myEntity.ExamWordNum.ToString();
                txtDesc.Text = myEntity.ExamDesc;
            }
        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
