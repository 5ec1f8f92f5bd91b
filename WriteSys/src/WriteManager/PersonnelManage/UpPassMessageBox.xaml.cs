/*
 * Shows a modal confirmation window with a message and a user role. The static Show method builds
 * and centers it, fills both texts, and blocks until Submit or Cancel sets DialogResult.
 */
using System.Windows;
using System.Windows.Controls;

namespace WriteSys.WriteManager.PersonnelManage
{
    /// <summary>
    /// UpPassMessageBox.xaml 的交互逻辑
    /// </summary>
    public partial class UpPassMessageBox : Window
    {
        public UpPassMessageBox()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Reads and writes the XAML text element directly, so it only works after
        /// InitializeComponent has run in the constructor.
        /// </summary>
        public string Message
        {
            set { this.txtMsg.Text = value; }
            get { return this.txtMsg.Text; }
        }

        public string UserRole
        {
            set { this.txtUserRole.Text = value; }
            get { return this.txtUserRole.Text; }
        }

        public static bool? Show(string msg,string userRole)
        {
            UpPassMessageBox msgbox = new UpPassMessageBox();
            msgbox.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            msgbox.Message = msg;
            msgbox.UserRole = userRole;
            // Blocks the caller until a button handler closes the window, then returns the
            // DialogResult it set.
            return msgbox.ShowDialog();
        }

        private void btnSubmit_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = true;
            this.Close();
        }

        private void btnCanel_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
            this.Close();
        }
    }
}
