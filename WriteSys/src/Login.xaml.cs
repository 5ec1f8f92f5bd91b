/*
 * Handles the login window for the teacher and manager roles. On load, ConfigLoad fills the form
 * from the local user XML through ReadUserData. The login button validates the fields, stores the
 * service address, and closes the cached WCF client when that address has changed. It then calls
 * TeachLogin or AdminLogin depending on the role. Each of these runs btnCheck against the service,
 * compares password digests and, on a match, saves settings and config before opening the role's
 * main window.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using WriteSys.WriteSysService;
using WriteSysUtil;
using WriteSys.WriteTeacher;
using WriteSys.WriteManager;
using WriteSys.Properties;
using WriteSysEntity.DB;
using WriteSysEntity.DBManager;

namespace WriteSys
{
    /// <summary>
    /// Login.xaml 的交互逻辑
    /// </summary>
    public partial class Login : Window
    {
        /// <summary>
        /// Static, so it outlives this window and every new Login instance. It holds the last
        /// service address, which decides whether the WCF client must be closed before it is
        /// fetched again.
        /// </summary>
        private static string oldip = string.Empty;

        /// <summary>
        /// Set by TeachLogin and AdminLogin before btnCheck runs, because btnCheck calls CheckReg
        /// on it.
        /// </summary>
        private WriteSysServiceClient myWriteSysService = null;

        public Login()
        {
            InitializeComponent();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {

            ConfigLoad();
            // Reset restores the user-scoped settings (ip, teaId, adminId) to their defaults. The
            // form fields are read from the XML file, not from Settings, so ConfigLoad's results
            // are unaffected.
            Settings.Default.Reset();
        }

        private void btnLogin_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Each required field is checked in turn. The first blank one gets a prompt and
                // focus, and the method returns without contacting the service.
                if (txtUserName.Text.Trim() == string.Empty)
                {
                    MessageBox.Show("输入用户名");
                    txtUserName.Focus();
                    return;
                }

                if (txtUserPwd.Password.Trim() == string.Empty)
                {
                    MessageBox.Show("输入密码");
                    txtUserPwd.Focus();
                    return;
                }
                if (txtAddress.Text.Trim() == string.Empty)
                {
                    MessageBox.Show("输入服务地址");
                    txtAddress.Focus();
                    return;
                }

                #region setting ip property

                // The address is saved before the role login runs. This means it persists even
                // when the login later fails.
                Settings.Default.ip = txtAddress.Text;
                Settings.Default.Save();
                if (oldip != txtAddress.Text)
                {
                    // Changing the address closes the current WcfManager client, so the next
                    // GetWriteSysService call does not reuse the connection to the old address.
                    WcfManager.WriteSysServiceClose();
                    oldip = txtAddress.Text;
                }
                #endregion

                // These are two separate ifs, not an else-if. If neither radio button is checked,
                // clicking does nothing beyond saving the address.
                if (rbtnRole_Teacher.IsChecked == true)
                {
                    TeachLogin();
                }
                if (rbtnRole_Manager.IsChecked == true)
                {
                    AdminLogin();
                }
            }
            catch (System.Exception ex)
            {
                // Any exception from either login path ends up here, is logged, and shows a
                // generic service-authentication failure.
                WriteSysLog.PrintLog(ex.Message, "login", "stuLogin");
                System.Windows.MessageBox.Show("服务认证失败！");
            }
        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {

            System.Windows.Application.Current.Shutdown(0);
        }

        /// <summary>
        /// Called only after a successful login. It writes the username under the node for the
        /// chosen role, plus the identity type and service address. When the remember box is
        /// unchecked, the existing userPwd and savePassword nodes are left untouched.
        /// </summary>
        private void SaveConfig()
        {
            if (rbtnRole_Teacher.IsChecked == true)
            {
                ReadUserData.SetXmlElementValue("localUser/usr", "username", txtUserName.Text.Trim());
                if (chkRememberPwd.IsChecked == true)
                {
                    ReadUserData.SetXmlElementValue("localUser/usr", "userPwd", ProtectPwd(txtUserPwd.Password.Trim()));
                    ReadUserData.SetXmlElementValue("localUser/usr", "savePassword", "true");
                }
                ReadUserData.SetXmlElementValue("localUser", "IsIdentity", "tea");
            }
            if (rbtnRole_Manager.IsChecked == true)
            {
                ReadUserData.SetXmlElementValue("localUser/admin", "username", txtUserName.Text.Trim());
                if (chkRememberPwd.IsChecked == true)
                {
                    ReadUserData.SetXmlElementValue("localUser/admin", "savePassword", "true");
                    ReadUserData.SetXmlElementValue("localUser/admin", "userPwd", ProtectPwd(txtUserPwd.Password.Trim()));
                }

                ReadUserData.SetXmlElementValue("localUser", "IsIdentity", "admin");
            }

            ReadUserData.SetXmlElementValue("localUser", "ipService", txtAddress.Text.Trim());
        }

        /// <summary>
        /// The remembered password is kept encrypted for the current Windows user, not in plain text.
        /// </summary>
        private static string ProtectPwd(string password)
        {
            // Encrypts the UTF-8 bytes with DPAPI in CurrentUser scope and Base64-encodes the
            // result for the XML. Only the same Windows user can decrypt it.
            return Convert.ToBase64String(ProtectedData.Protect(Encoding.UTF8.GetBytes(password), null, DataProtectionScope.CurrentUser));
        }

        /// <summary>
        /// "" when the stored value can't be decrypted, e.g. one written in plain text before.
        /// </summary>
        private static string UnprotectPwd(string stored)
        {
            try
            {
                // Reverses ProtectPwd. Invalid Base64, or data protected under another user,
                // throws and falls through to the empty result.
                return Encoding.UTF8.GetString(ProtectedData.Unprotect(Convert.FromBase64String(stored), null, DataProtectionScope.CurrentUser));
            }
            catch (Exception)
            {
                return "";
            }
        }

        /// <summary>
        /// Fills the form from the XML. The identity node ("tea" or "admin") selects both the radio
        /// button and the child node that is read. Any other value leaves the name and password
        /// empty.
        /// </summary>
        private void ConfigLoad()
        {
            try
            {
                //local user node
                string ip = ReadUserData.GetXmlElementValue("localUser", "ipService");
                string username = string.Empty;
                string password = string.Empty;
                string savePassWord = string.Empty;

                string type = ReadUserData.GetXmlElementValue("localUser", "IsIdentity");
                if (type == "tea")
                {
                    rbtnRole_Teacher.IsChecked = true;
                    username = ReadUserData.GetXmlElementValue("localUser/usr", "username");
                    password = UnprotectPwd(ReadUserData.GetXmlElementValue("localUser/usr", "userPwd"));
                    savePassWord = ReadUserData.GetXmlElementValue("localUser/usr", "savePassword");
                }
                if (type == "admin")
                {
                    rbtnRole_Manager.IsChecked = true;
                    username = ReadUserData.GetXmlElementValue("localUser/admin", "username");
                    password = UnprotectPwd(ReadUserData.GetXmlElementValue("localUser/admin", "userPwd"));
                    savePassWord = ReadUserData.GetXmlElementValue("localUser/admin", "savePassword");
                }

                if (username != "")
                {
                    txtUserName.Text = username;
                }
                // The password is restored only when savePassword is "true" and decryption
                // produced a non-empty value. The checkbox is ticked only in that case as well.
                if (savePassWord == "true")
                {
                    if (password != "")
                    {
                        txtUserPwd.Password = password;
                        chkRememberPwd.IsChecked = true;
                    }
                }

                #region Settings config

                if (ip != "")
                {
                    // Seeding oldip with the stored address means that a first login to that same
                    // address does not close the client.
                    oldip = ip;
                    txtAddress.Text = ip;
                }
                #endregion 
            }
            catch (Exception e)
            {
            }
        }

        /// <summary>
        /// Looks up the teacher by name on the service. The value PassWordToMd5.GetPassWord returns
        /// for the trimmed password is compared with the stored Pwd after trimming it. A null or
        /// empty stored Pwd always counts as a mismatch.
        /// </summary>
        private void TeachLogin()
        {
            string userName, password;
            Teacher addTeacher;
            userName = txtUserName.Text.Trim();
            password = txtUserPwd.Password.Trim();
            string passwordTeac = PassWordToMd5.GetPassWord(password);
            addTeacher = null;

            myWriteSysService = WcfManager.GetWriteSysService();
            string msg = string.Empty;
            // The CheckReg result gates the lookup. For any result other than "02", the message
            // from btnCheck is shown instead.
            if (!btnCheck(out msg))
            {
                MessageBox.Show(msg);
            }
            else
            {
                addTeacher = myWriteSysService.GetTeacherByName(userName);

                if (addTeacher != null)
                {
                    if (addTeacher.Pwd != null && addTeacher.Pwd != string.Empty && passwordTeac == addTeacher.Pwd.Trim())
                    {
                        // The teacher id is saved in Settings before SaveConfig and before the
                        // main window opens. This is the only place in this window that sets it.
                        Settings.Default.teaId = addTeacher.SysUserID;
                        Settings.Default.Save();
                        SaveConfig();
                        TeacherMain stf = new TeacherMain();
                        stf.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                        stf.Show();
                        this.Close();
                        Login myLogin = new Login();
                        myLogin.Visibility = Visibility.Hidden;
                        myLogin.Close();
                    }
                    else
                    {
                        MessageBox.Show("密码不匹配");
                    }
                }
                else
                {
                    MessageBox.Show("该用户不存在");
                }
            }
        }

        /// <summary>
        /// Follows the same flow as TeachLogin, but for SysAdmin, and stores adminId.
        /// </summary>
        private void AdminLogin()
        {
            string userName, password;
            userName = txtUserName.Text.Trim();
            password = txtUserPwd.Password.Trim();
            string passwordkey = PassWordToMd5.GetPassWord(password);

            // When called from btnLogin_Click, oldip already equals the address, so this does not
            // close the client a second time.
            if (oldip != txtAddress.Text)
            {

                WcfManager.WriteSysServiceClose();
                oldip = txtAddress.Text;
            }
            myWriteSysService = WcfManager.GetWriteSysService();
            string msg = string.Empty;
            if (!btnCheck(out msg))
            {
                MessageBox.Show(msg);
            }
            else
            {
                SysAdmin addAdmin;

                addAdmin = myWriteSysService.GetSysAdminByName(userName);
                if (addAdmin != null)
                {
                    if (addAdmin.Pwd != null && addAdmin.Pwd != string.Empty && passwordkey == addAdmin.Pwd.Trim())
                    {
                        Settings.Default.adminId = addAdmin.SysUserID;
                        Settings.Default.Save();
                        SaveConfig();
                        ManageMain manageMain = new ManageMain();
                        manageMain.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                        manageMain.Show();
                        this.Close();
                    }
                    else
                    {
                        MessageBox.Show("密码不匹配");
                    }
                }
                else
                {
                    MessageBox.Show("该用户不存在");
                }
            }
        }
        /// <summary>
        /// Both handlers let a mouse-down on the grid surfaces drag the window.
        /// </summary>
        private void Grid_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            DragMove();         //拖动窗口  
        }
        private void gdMain_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            DragMove();
        }

        /// <summary>
        /// Maps the service's CheckReg code to success. Only "02" returns true. "00" gives a wrong
        /// product type message, "01" a wrong version, "03" a registration prompt, and "04" an
        /// expired trial. An unlisted code returns false with an empty msg.
        /// </summary>
        protected bool btnCheck(out string msg)
        {
            try
            {
                msg = "";
                string regstr = myWriteSysService.CheckReg();
                bool flag = false;

                switch(regstr)
                {
                   case("00"):
                        msg = "您的产品类型不对!";
                        flag = false;
                        break;
                   case("01"):
                        msg = "您的版本号不对!";
                        flag = false;
                        break;
                    case ("02"):
                        flag = true;
                        break;
                    case ("03"):
                        msg = "请您注册该产品!";
                        flag = false; 
                        break;
                    case ("04"):
                        msg = "您的产品已过试用期!";
                        flag = false; 
                        break;
                }
                    
                return flag;
            }
            catch (Exception)
            {
                // Any failure calling CheckReg, such as an unreachable address, is reported as a
                // connection failure rather than thrown.
                msg = "连接服务器失败，请重试!";
                return false;
            }
        }

    }
}
