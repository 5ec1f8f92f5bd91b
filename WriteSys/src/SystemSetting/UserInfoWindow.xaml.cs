/*
 * Shows and edits the profile of the logged-in user, who is either a teacher (userType 1) or a
 * system administrator (userType 2). The caller must set userType before the window loads.
 * Window_Loaded then fetches the matching record through the service, using an id from application
 * settings, and the matching load method copies its fields into the form. The Modify button runs
 * the matching Modify method, which copies the form back into that same held record, validates the
 * optional contact fields, and marks every invalid field with its icon. The update is sent to the
 * service only when all checks pass.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using WriteSysEntity.DB;
using WriteSysUtil;
using WriteSys.WriteSysService;
namespace WriteSys.SystemSetting
{
    /// <summary>
    /// 用户个人信息窗体 
    /// </summary>
    public partial class UserInfoWindow : Window
    {
        /// <summary>
        /// The client, plus the record for the current user type, are held from load until modify.
        /// Only one of myTeacher and mySysAdmin is ever fetched, depending on userType.
        /// </summary>
        private WriteSysServiceClient myWriteSysService = null;
        private Teacher myTeacher = null;
        private SysAdmin mySysAdmin = null;
        /// <summary>
        /// 1 selects the teacher record and 2 the administrator record. Load and modify both read
        /// it, and any other value leaves the form empty and makes Modify do nothing.
        /// </summary>
        public int userType = 0;

        public UserInfoWindow()
        {
            InitializeComponent();

            myWriteSysService = WcfManager.GetWriteSysService();
        }
        /// <summary>
        ///  加载个人系统管理员信息
        /// </summary>
        private void loadSysAdmin()
        {

            //获取用户个人信息
            imgBrithday.Visibility = Visibility.Collapsed;
            // The error icons start collapsed, taking no layout space; the Modify methods later
            // switch each one to Hidden or Visible.
            imgEmail.Visibility = Visibility.Collapsed;
            imgMobilePhone.Visibility = Visibility.Collapsed;
            imgPostCode.Visibility = Visibility.Collapsed;
            imgQQ.Visibility = Visibility.Collapsed;
            imgTelphone.Visibility = Visibility.Collapsed;
            imgRealName.Visibility = Visibility.Collapsed;

            // Null fields show as empty text and the others are trimmed. The Modify methods turn
            // empty optional text back into null, so nulls survive a load and save with no edits.
            txtAddress.Text = mySysAdmin.Address == null ? "" : mySysAdmin.Address.Trim();
            txtEmail.Text = mySysAdmin.Email == null ? "" : mySysAdmin.Email.Trim();
            txtMobilePhone.Text = mySysAdmin.MobilePhone == null ? "" : mySysAdmin.MobilePhone.Trim();
            txtMSN.Text = mySysAdmin.MSN == null ? "" : mySysAdmin.MSN.Trim();
            txtPostCode.Text = mySysAdmin.PostCode == null ? "" : mySysAdmin.PostCode.Trim();
            txtQQ.Text = mySysAdmin.QQ == null ? "" : mySysAdmin.QQ.Trim();
            txtRealName.Text = mySysAdmin.RealName == null ? "" : mySysAdmin.RealName.Trim();
            txtSysUserName.Text = mySysAdmin.SysUserName == null ? "" : mySysAdmin.SysUserName.Trim();
            txtTelphone.Text = mySysAdmin.Telphone == null ? "" : mySysAdmin.Telphone.Trim();
            // Only "0" checks the male button; any other value, null included, checks rbtnFMale.
            // The Modify methods write back "0" or "1" to match.
            if (mySysAdmin.UserSex == "0")
            {
                rbtnMale.IsChecked = true;

            }
            else
            {
                rbtnFMale.IsChecked = true;

            }
            // A null Birthday leaves the date picker empty. The value is turned into text here and
            // parsed back with Convert.ToDateTime in the Modify methods, both in the current
            // culture.
            dpBrithday.Text = mySysAdmin.Birthday == null ? null : mySysAdmin.Birthday.ToString();

        }
        /// <summary>
        /// 加载个人老师信息
        /// </summary>
        private void loadTeacher()
        {

            //获取用户个人信息
            imgBrithday.Visibility = Visibility.Collapsed;
            imgEmail.Visibility = Visibility.Collapsed;
            imgMobilePhone.Visibility = Visibility.Collapsed;
            imgPostCode.Visibility = Visibility.Collapsed;
            imgQQ.Visibility = Visibility.Collapsed;
            imgTelphone.Visibility = Visibility.Collapsed;
            imgRealName.Visibility = Visibility.Collapsed;

            // Same field mapping as loadSysAdmin, applied to the teacher record.
            txtAddress.Text = myTeacher.Address == null ? "" : myTeacher.Address.Trim();
            txtEmail.Text = myTeacher.Email == null ? "" : myTeacher.Email.Trim();
            txtMobilePhone.Text = myTeacher.MobilePhone == null ? "" : myTeacher.MobilePhone.Trim();
            txtMSN.Text = myTeacher.MSN == null ? "" : myTeacher.MSN.Trim();
            txtPostCode.Text = myTeacher.PostCode == null ? "" : myTeacher.PostCode.Trim();
            txtQQ.Text = myTeacher.QQ == null ? "" : myTeacher.QQ.Trim();
            txtRealName.Text = myTeacher.RealName == null ? "" : myTeacher.RealName.Trim();
            txtSysUserName.Text = myTeacher.SysUserName == null ? "" : myTeacher.SysUserName.Trim();
            txtTelphone.Text = myTeacher.Telphone == null ? "" : myTeacher.Telphone.Trim();
            if (myTeacher.UserSex == "0")
            {
                rbtnMale.IsChecked = true;

            }
            else
            {
                rbtnFMale.IsChecked = true;

            }
            dpBrithday.Text = myTeacher.Birthday == null ? null : myTeacher.Birthday.ToString();

        }
        /// <summary>
        /// 修改用户信息
        /// </summary>
        private void ModifyTeach()
        {
            try
            {
                //图片显示
                bool errVal = true;
                #region 开始验证
                // Real name is required. Empty text shows the icon and blocks the save. The check
                // uses the untrimmed text, so a name of only spaces passes and is stored trimmed
                // to an empty string.
                if (txtRealName.Text != string.Empty)
                {
                    myTeacher.RealName = txtRealName.Text.Trim();
                    imgRealName.Visibility = Visibility.Hidden;

                }
                else
                {
                    imgRealName.Visibility = Visibility.Visible;
                    errVal = false;
                }
                // An empty picker clears the birthday. Text that does not parse makes
                // Convert.ToDateTime throw, which the catch below only logs, so the user sees no
                // message.
                if (dpBrithday.Text != null && dpBrithday.Text != string.Empty)
                {
                    myTeacher.Birthday = Convert.ToDateTime(dpBrithday.Text);
                }
                else
                {
                    myTeacher.Birthday = null;
                }
                // IsChecked is a nullable bool, and Convert.ToBoolean gives false for null, so an
                // unchecked male button stores "1".
                myTeacher.UserSex = Convert.ToBoolean(rbtnMale.IsChecked) ? "0" : "1";
                // Each optional field follows the same pattern. Empty text stores null; non-empty
                // text must pass its MyValidator check and is then stored trimmed. On failure the
                // icon shows, errVal turns false and the old value stays in the record, and
                // checking goes on so that every bad field is flagged in one pass.
                if (txtTelphone.Text != string.Empty)
                {
                    if (MyValidator.IsTel(txtTelphone.Text))
                    {
                        myTeacher.Telphone = txtTelphone.Text.Trim();
                        imgTelphone.Visibility = Visibility.Hidden;

                    }
                    else
                    {
                        imgTelphone.Visibility = Visibility.Visible;
                        errVal = false;
                    }
                }
                else
                {
                    myTeacher.Telphone = null;
                }
                if (txtMobilePhone.Text != string.Empty)
                {
                    if (MyValidator.IsMobile(txtMobilePhone.Text))
                    {
                        myTeacher.MobilePhone = txtMobilePhone.Text.Trim();
                        imgMobilePhone.Visibility = Visibility.Hidden;

                    }
                    else
                    {
                        imgMobilePhone.Visibility = Visibility.Visible;
                        errVal = false;
                    }
                }
                else
                {
                    myTeacher.MobilePhone = null;
                }
                // MSN and Address are stored without any validation; empty text becomes null.
                myTeacher.MSN = txtMSN.Text == string.Empty ? null : txtMSN.Text.Trim();
                if (txtEmail.Text != string.Empty)
                {
                    if (MyValidator.IsEmail(txtEmail.Text))
                    {
                        myTeacher.Email = txtEmail.Text.Trim();
                        imgEmail.Visibility = Visibility.Hidden;

                    }
                    else
                    {
                        imgEmail.Visibility = Visibility.Visible;
                        errVal = false;
                    }
                }
                else
                {
                    myTeacher.Email = null;
                }
                if (txtQQ.Text != string.Empty)
                {
                    if (MyValidator.IsQQ(txtQQ.Text))
                    {
                        myTeacher.QQ = txtQQ.Text.Trim();
                        imgQQ.Visibility = Visibility.Hidden;

                    }
                    else
                    {
                        imgQQ.Visibility = Visibility.Visible;
                        errVal = false;
                    }
                }
                else
                {
                    myTeacher.QQ = null;
                }
                if (txtPostCode.Text != string.Empty)
                {
                    if (MyValidator.IsPostCode(txtPostCode.Text))
                    {
                        myTeacher.PostCode = txtPostCode.Text.Trim();
                        imgPostCode.Visibility = Visibility.Hidden;

                    }
                    else
                    {
                        imgPostCode.Visibility = Visibility.Visible;
                        errVal = false;
                    }
                }
                else
                {
                    myTeacher.PostCode = null;
                }
                myTeacher.Address = txtAddress.Text == string.Empty ? null : txtAddress.Text.Trim();
                #endregion
                // Fields that passed were already written into myTeacher, so a failed attempt
                // sends nothing, but those edits stay in the held record and go out with the next
                // successful save.
                if (!errVal)
                {
                    return;
                }
                //更新信息
                bool retValue = myWriteSysService.UpdateTeacherInfo(myTeacher);
                // The service reports success as a bool. Exceptions from the call skip both
                // messages and only reach the log below.
                if (retValue)
                {
                    MessageBox.Show("修改成功.");
                }
                else
                {
                    MessageBox.Show("修改失败.");
                }
            }
            catch (Exception ex)
            {
                // Logged under the name "btnModify_Click", whichever Modify method failed.
                WriteSysLog.PrintLog(ex.Message, "btnModify_Click", "UserInfoWindow.xaml");
            }
        }
        /// <summary>
        /// 更新系统管理员信息
        /// </summary>
        private void ModifySysAdmin()
        {
            try
            {
                //图片显示
                bool errVal = true;
                #region 开始验证
                // Same validation order and rules as ModifyTeach, writing into mySysAdmin and
                // ending with UpdateSysAdminInfo.
                if (txtRealName.Text != string.Empty)
                {
                    mySysAdmin.RealName = txtRealName.Text.Trim();
                    imgRealName.Visibility = Visibility.Hidden;

                }
                else
                {
                    imgRealName.Visibility = Visibility.Visible;
                    errVal = false;
                }
                if (dpBrithday.Text != null && dpBrithday.Text != string.Empty)
                {
                    mySysAdmin.Birthday = Convert.ToDateTime(dpBrithday.Text);
                }
                else
                {
                    mySysAdmin.Birthday = null;
                }
                // The administrator record uses the same "0"/"1" sex codes that loadSysAdmin
                // reads.
                mySysAdmin.UserSex = Convert.ToBoolean(rbtnMale.IsChecked) ? "0" : "1";
                if (txtTelphone.Text != string.Empty)
                {
                    if (MyValidator.IsTel(txtTelphone.Text))
                    {
                        mySysAdmin.Telphone = txtTelphone.Text.Trim();
                        imgTelphone.Visibility = Visibility.Hidden;

                    }
                    else
                    {
                        imgTelphone.Visibility = Visibility.Visible;
                        errVal = false;
                    }
                }
                else
                {
                    mySysAdmin.Telphone = null;
                }
                if (txtMobilePhone.Text != string.Empty)
                {
                    if (MyValidator.IsMobile(txtMobilePhone.Text))
                    {
                        mySysAdmin.MobilePhone = txtMobilePhone.Text.Trim();
                        imgMobilePhone.Visibility = Visibility.Hidden;

                    }
                    else
                    {
                        imgMobilePhone.Visibility = Visibility.Visible;
                        errVal = false;
                    }
                }
                else
                {
                    mySysAdmin.MobilePhone = null;
                }
                mySysAdmin.MSN = txtMSN.Text == string.Empty ? null : txtMSN.Text.Trim();
                if (txtEmail.Text != string.Empty)
                {
                    if (MyValidator.IsEmail(txtEmail.Text))
                    {
                        mySysAdmin.Email = txtEmail.Text.Trim();
                        imgEmail.Visibility = Visibility.Hidden;

                    }
                    else
                    {
                        imgEmail.Visibility = Visibility.Visible;
                        errVal = false;
                    }
                }
                else
                {
                    mySysAdmin.Email = null;
                }
                if (txtQQ.Text != string.Empty)
                {
                    if (MyValidator.IsQQ(txtQQ.Text))
                    {
                        mySysAdmin.QQ = txtQQ.Text.Trim();
                        imgQQ.Visibility = Visibility.Hidden;

                    }
                    else
                    {
                        imgQQ.Visibility = Visibility.Visible;
                        errVal = false;
                    }
                }
                else
                {
                    mySysAdmin.QQ = null;
                }
                if (txtPostCode.Text != string.Empty)
                {
                    if (MyValidator.IsPostCode(txtPostCode.Text))
                    {
                        mySysAdmin.PostCode = txtPostCode.Text.Trim();
                        imgPostCode.Visibility = Visibility.Hidden;

                    }
                    else
                    {
                        imgPostCode.Visibility = Visibility.Visible;
                        errVal = false;
                    }
                }
                else
                {
                    mySysAdmin.PostCode = null;
                }
                mySysAdmin.Address = txtAddress.Text == string.Empty ? null : txtAddress.Text.Trim();
                #endregion
                // As in ModifyTeach, valid edits stay in mySysAdmin even when this early return
                // skips the update.
                if (!errVal)
                {
                    return;
                }
                //更新信息
                bool retValue = myWriteSysService.UpdateSysAdminInfo(mySysAdmin);
                if (retValue)
                {
                    MessageBox.Show("修改成功.");
                }
                else
                {
                    MessageBox.Show("修改失败.");
                }
            }
            catch (Exception ex)
            {
                // Parse errors and service failures end here as log entries only, with no message
                // to the user.
                WriteSysLog.PrintLog(ex.Message, "btnModify_Click", "UserInfoWindow.xaml");
            }
        }
        //修改信息
        private void btnModify_Click(object sender, RoutedEventArgs e)
        {
            // Two separate checks: any userType other than 1 or 2 does nothing.
            if (userType == 1)
            {
                ModifyTeach();
            }
            if (userType == 2)
            {
                ModifySysAdmin();
            }
        }

        private void btnClean_Click(object sender, RoutedEventArgs e)
        {

            // Only TextBoxes that are direct children of gdStudentInfo are cleared. The date
            // picker and sex buttons keep their values, and nothing reaches the held record until
            // Modify runs.
            foreach (UIElement control in gdStudentInfo.Children)
            {
                if (control is TextBox)
                {
                    ((TextBox)control).Text = string.Empty;
                }
            }
        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {

            try
            {
                #region 加载用户信息
                if (userType == 1)
                {
                    // The id comes from the saved teaId setting. If the service returns null,
                    // loadTeacher throws on the first field access; the catch below logs it and
                    // the form stays unfilled.
                    myTeacher = myWriteSysService.GetTeacherById(WriteSys.Properties.Settings.Default.teaId);
                    loadTeacher();
                }

                if (userType == 2)
                {
                    // The id comes from the saved adminId setting, with the same null handling as
                    // the teacher branch.
                    mySysAdmin = myWriteSysService.GetSysAdminById(WriteSys.Properties.Settings.Default.adminId);
                    loadSysAdmin();

                }
                #endregion
            }
            catch (Exception ex)
            {
                // Load failures are only logged, and the window stays open with whatever fields
                // were filled before the exception.
                WriteSysLog.PrintLog(ex.Message, "Window_Loaded", "UserInfoWindow");
            }
        }
    }
}
