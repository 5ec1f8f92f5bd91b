/*
 * Shows a courseware's description: the caller sets cw before the window loads, and Window_Loaded
 * copies its CourseWareDesc into TxtBlock, leaving the text unchanged when cw is null.
 */
using System.Windows;
using System.Windows.Controls;
using WriteSysEntity.DB;

namespace WriteSys.WriteTeacher.CourseWare
{
    /// <summary>
    /// ContentIntroduce.xaml 的交互逻辑
    /// </summary>
    public partial class ContentIntroduce : Window
    {
        public WriteSysEntity.DB.CourseWare cw = null;
        public ContentIntroduce()
        {
            InitializeComponent();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            if (cw != null)
            {
                TxtBlock.Text = cw.CourseWareDesc;
            }
        }
    }
}
