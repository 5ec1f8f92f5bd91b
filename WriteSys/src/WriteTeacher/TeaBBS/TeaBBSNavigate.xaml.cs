using System.Windows;

namespace WriteSys.WriteTeacher.TeaBBS
{
    /// <summary>
    /// BBS论坛: hosts the forum pages in its frame; each page gets this window as its mother so
    /// that it can navigate on (TeaBBSFrist to TeaKindList to TitleListByKind).
    /// </summary>
    public partial class TeaBBSNavigate : Window
    {
        public TeaBBSNavigate()
        {
            InitializeComponent();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            frame.Navigate(new TeaBBSFrist() { mother = this });
        }

        private void btnFirst_Click(object sender, RoutedEventArgs e)
        {
            frame.Navigate(new TeaBBSFrist() { mother = this });
        }

        private void btnMyTitle_Click(object sender, RoutedEventArgs e)
        {
            frame.Navigate(new MyPublishTitle() { mother = this });
        }

        private void btnMyReply_Click(object sender, RoutedEventArgs e)
        {
            frame.Navigate(new MyReply() { mother = this });
        }

        private void btnManager_Click(object sender, RoutedEventArgs e)
        {
            frame.Navigate(new TeaBBSManager() { mother = this });
        }
    }
}
