/*
 * Shows a window that swaps between a manager-info panel and a password panel. On load both panels
 * are collapsed and every field marker image is hidden. Each button shows one panel and collapses
 * the other, and the close button closes the window.
 */
using System.Windows;
using System.Windows.Controls;

namespace WriteSys.WriteManager.PersonnelManage
{
    /// <summary>
    /// ManagerInfo.xaml 的交互逻辑
    /// </summary>
    public partial class ManagerInfo : Window
    {
        public ManagerInfo()
        {
            InitializeComponent();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Both panels start collapsed, so nothing shows until a button is clicked.
            gdManagerPwd.Visibility = Visibility.Collapsed;
            gdManagerInfo.Visibility = Visibility.Collapsed;
            // Hidden keeps each image's layout space, so showing one later does not shift the
            // form.
            imgBrithday.Visibility = Visibility.Hidden;
            imgEmail.Visibility = Visibility.Hidden;
            imgMobilePhone.Visibility = Visibility.Hidden;
            imgPostCode.Visibility = Visibility.Hidden;
            imgQQ.Visibility = Visibility.Hidden;
            imgTelphone.Visibility = Visibility.Hidden;
            imgUserNo.Visibility = Visibility.Hidden;
            imgRealName.Visibility = Visibility.Hidden;
            imgSysUserName.Visibility = Visibility.Hidden;
        }

        private void btnManagerInfo_Click(object sender, RoutedEventArgs e)
        {
            // Collapsing the other grid keeps at most one panel visible.
            gdManagerPwd.Visibility = Visibility.Collapsed;
            gdManagerInfo.Visibility = Visibility.Visible;
        }

        private void btnManagerPwd_Click(object sender, RoutedEventArgs e)
        {
            gdManagerPwd.Visibility = Visibility.Visible;
            gdManagerInfo.Visibility = Visibility.Collapsed;
        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
    }
}
