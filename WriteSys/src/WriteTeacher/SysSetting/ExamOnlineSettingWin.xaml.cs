/*
 * Copies online-exam choices from check boxes and radio buttons into integer properties when
 * Submit is clicked, then closes, leaving the caller to read the properties. Close leaves them
 * unchanged, at zero unless they were set beforehand.
 */
using System.Windows;
using System.Windows.Controls;

namespace WriteSys.WriteTeacher.SysSetting
{
    /// <summary>
    /// Interaction logic for ExamOnlineSettingWin.xaml
    /// </summary>
    public partial class ExamOnlineSettingWin : Window
    {
        public ExamOnlineSettingWin()
        {
            InitializeComponent();
        }

        public int ExamOnlineMarkMode { get; set; }
        public int ExamOnlineScoreShow { get; set; }
        public int ExamOnlineMarkShow { get; set; }
        public int ExamOnlineSentMark { get; set; }
        public int ExamOnlineStuSort { get; set; }

        private void btnSubmit_Click(object sender, RoutedEventArgs e)
        {
            // Only the checked case sets MarkMode, so an unchecked box keeps the earlier value
            // instead of writing 0.
            if (checkBox2.IsChecked == true)
            {
                ExamOnlineMarkMode = 1;
            }

            if (checkBox3.IsChecked == true)
            {
                ExamOnlineSentMark = 1;
            }
            else
            {
                ExamOnlineSentMark = 0;
            }

            // Each radio pair maps to 0 or 1. If neither button of a pair is checked, the property
            // keeps its earlier value.
            if (radioButton1.IsChecked == true)
            {
                ExamOnlineScoreShow = 0;
            }
            else if (radioButton2.IsChecked == true)
            {
                ExamOnlineScoreShow = 1;
            }

            if (radioButton3.IsChecked == true)
            {
                ExamOnlineMarkShow = 1;
            }
            else if (radioButton4.IsChecked == true)
            {
                ExamOnlineMarkShow = 0;
            }

            if (radioButton5.IsChecked == true)
            {
                ExamOnlineStuSort = 1;
            }
            else if (radioButton6.IsChecked == true)
            {
                ExamOnlineStuSort = 0;
            }

            this.Close();
        }

        /// <summary>
        /// Closes without reading any control.
        /// </summary>
        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
    }
}
