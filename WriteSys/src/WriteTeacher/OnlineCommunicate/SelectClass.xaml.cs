/*
 * Lists the classes of the signed-in teacher, fetched by the teacher id stored in the application
 * settings. It opens a Communication window for the chosen class and hands it the class id and
 * this window.
 */
using System.Windows;
using WriteSys.WriteSysService;
using WriteSysEntity.DB;

namespace WriteSys.WriteTeacher.OnlineCommunicate
{
    /// <summary>
    /// 在线交流: the teacher picks one of his classes; its chat room (Communication) opens and
    /// closes this window once loaded.
    /// </summary>
    public partial class SelectClass : Window
    {
        private WriteSysServiceClient myWriteSysService = null;

        public SelectClass()
        {
            InitializeComponent();
            myWriteSysService = WcfManager.GetWriteSysService();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // The teacher id comes from the saved settings, so it must already be stored before
            // this window opens.
            lbClass.ItemsSource = myWriteSysService.GetClassSetByTeaID(Properties.Settings.Default.teaId);
        }

        private void btnEnter_Click(object sender, RoutedEventArgs e)
        {
            ClassSet classSet = lbClass.SelectedItem as ClassSet;
            if (classSet == null)
            {
                MessageBox.Show("请选择班级");
                return;
            }
            Communication win = new Communication();
            win.classSetId = classSet.ClassSetID;
            win.selectClass = this;
            win.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            // Uses Show rather than ShowDialog, so this handler returns at once; the chat window
            // keeps a reference to this window through selectClass.
            win.Show();
        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
