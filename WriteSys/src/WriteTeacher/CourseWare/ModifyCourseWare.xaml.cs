using System.Windows;

namespace WriteSys.WriteTeacher.CourseWare
{
    /// <summary>
    /// 课件信息: shows the courseware the caller put in myCourseWare. The service offers no
    /// operation that changes a stored courseware.
    /// </summary>
    public partial class ModifyCourseWare : Window
    {
        public global::WriteSysEntity.DB.CourseWare myCourseWare = null;

        public ModifyCourseWare()
        {
            InitializeComponent();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            if (myCourseWare != null)
            {
                txtTitle.Text = myCourseWare.CourseWareTitle;
                txtAddress.Text = myCourseWare.RelativeAddress;
                tbkDate.Text = myCourseWare.InputDate.ToString();
                txtDesc.Text = myCourseWare.CourseWareDesc;
            }
        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
