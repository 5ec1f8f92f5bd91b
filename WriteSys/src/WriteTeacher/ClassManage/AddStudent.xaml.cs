/*
 * Code-behind for a WPF window that adds, edits or shows one student record through a WCF service
 * client. The owner sets IsModify, StuUser and ClassId before the window loads. Window_Loaded then
 * fills the class combo, switches buttons on and off by mode, and copies StuUser into the
 * controls. The add and modify handlers validate the same fields, marking each bad one with its
 * warning image, and only call the service if every check passed. A successful edit also asks the
 * owning StudentsManage window to reload its list.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using WriteSysEntity.DB;
using WriteSysUtil;

namespace WriteSys.WriteTeacher.ClassManage
{
    public partial class AddStudent : Window
    {
        /// <summary>
        /// Service client taken from WcfManager in the constructor and used by every service call
        /// in this window.
        /// </summary>
        WriteSysService.WriteSysServiceClient myWriteSysService = null;
        /// <summary>
        /// Read once when the window object is built, so a later change to the setting does not
        /// affect an open window.
        /// </summary>
        int teaID = Properties.Settings.Default.teaId;
        /// <summary>
        /// Mode string: "modify" for editing, "stuInfo" for read-only viewing, and any other value,
        /// including null, for adding.
        /// </summary>
        private string isModify;
        /// <summary>
        /// Record whose fields Window_Loaded copies into the form and btnModify_Click writes back
        /// into before sending it to the service.
        /// </summary>
        private Student stuUser;
        /// <summary>
        /// Class id chosen in the combo for "modify" mode, though the later binding from
        /// StuUser.ClassSetID replaces that choice.
        /// </summary>
        private int classId;
        public AddStudent()
        {
            InitializeComponent();
            // The client must exist before Window_Loaded, because ClassDataLoad calls it first
            // thing.
            myWriteSysService = WcfManager.GetWriteSysService();
        }

        /// <summary>
        /// 判断窗口时修改还是添加窗口
        /// </summary>
        public string IsModify
        {
            get { return isModify; }
            set { isModify = value; }
        }

        /// <summary>
        /// 用户对象
        /// </summary>
        public Student StuUser
        {
            get { return stuUser; }
            set { stuUser = value; }
        }

        /// <summary>
        /// Only read by Window_Loaded in "modify" mode.
        /// </summary>
        public int ClassId
        {
            get { return classId; }
            set { classId = value; }
        }

        /// <summary>
        /// 窗体加载时，班级数据加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // StuUser is read without a null check, so callers must set it in every mode; an
            // exception here is only logged, leaving the form partly filled.
            try
            {

                /*控制按钮的状态*/
                ClassDataLoad();
                // Collapsed markers take no layout space at first, while the validation code uses
                // Hidden, which keeps their space once they have been shown.
                imgBrithday.Visibility = Visibility.Collapsed;
                imgEmail.Visibility = Visibility.Collapsed;
                imgMobilePhone.Visibility = Visibility.Collapsed;
                imgPostCode.Visibility = Visibility.Collapsed;
                imgQQ.Visibility = Visibility.Collapsed;
                imgTelphone.Visibility = Visibility.Collapsed;
                imgUserNo.Visibility = Visibility.Collapsed;
                imgRealName.Visibility = Visibility.Collapsed;
                imgSysUserName.Visibility = Visibility.Collapsed;
                // In edit mode only Modify can submit; the class is preselected from ClassId.
                if (IsModify != null && IsModify == "modify")
                {
                    btnAdd.Visibility = Visibility.Hidden;
                    cmbClass.SelectedValue = classId;
                }
                else if (IsModify != null && IsModify == "stuInfo")
                {
                    // View mode hides every submitting button and locks the class choice. The text
                    // boxes stay enabled, but nothing can save their changes.
                    btnAdd.Visibility = Visibility.Hidden;
                    btnClean.Visibility = Visibility.Hidden;
                    btnModify.Visibility = Visibility.Hidden;
                    cmbClass.IsEnabled = false;
                }
                else
                {
                    // Add mode, and any unrecognised mode, leaves only Add to submit.
                    btnModify.Visibility = Visibility.Hidden;
                }

                //密码在数据库中--MD5加密，无法查看，所以为不可编辑
                txtPwd.IsEnabled = false;

                /*数据绑定*/
                txtAddress.Text = StuUser.Address == null ? "" : StuUser.Address.Trim();
                // Each text field is trimmed, and a null field becomes an empty box, so the
                // validators below treat it as not filled in.
                txtEmail.Text = StuUser.Email == null ? "" : StuUser.Email.Trim();
                txtMobilePhone.Text = StuUser.MobilePhone == null ? "" : StuUser.MobilePhone.Trim();
                txtMSN.Text = StuUser.MSN == null ? "" : StuUser.MSN.Trim();
                txtPostCode.Text = StuUser.PostCode == null ? "" : StuUser.PostCode.Trim();
                txtQQ.Text = StuUser.QQ == null ? "" : StuUser.QQ.Trim();
                txtRealName.Text = StuUser.RealName == null ? "" : StuUser.RealName.Trim();
                txtSysUserName.Text = StuUser.SysUserName == null ? "" : StuUser.SysUserName.Trim();
                txtTelphone.Text = StuUser.Telphone == null ? "" : StuUser.Telphone.Trim();
                txtUserNo.Text = StuUser.UserNo == null ? "" : StuUser.UserNo.Trim();
                // This assignment overrides the combo selection made from ClassId and the
                // first-item default from ClassDataLoad.
                cmbClass.SelectedValue = StuUser.ClassSetID;
                // Only "0" selects male; "1", null or any other value selects the female button.
                if (StuUser.UserSex == "0")
                {
                    rbtnMale.IsChecked = true;
                }
                else
                {
                    rbtnFMale.IsChecked = true;
                }
                // A null Birthday leaves the picker empty; otherwise the value's default string
                // form is given to the picker to parse.
                dpBrithday.Text = StuUser.Birthday == null ? null : StuUser.Birthday.ToString();
            }
            catch (Exception ex)
            {
                // Logged, not shown, so a load failure is silent to the user.
                WriteSysLog.PrintLog(ex.Message, "Window_Loaded", "StudentInfo.xaml");
            }
        }

        /// <summary>
        /// 班级数据加载
        /// </summary>
        void ClassDataLoad()
        {
            try
            {
                // Only classes tied to the current teacher id are offered.
                ClassSet[] cs = myWriteSysService.GetClassSetByTeaID(teaID);
                cmbClass.ItemsSource = cs;
                // An empty array leaves nothing selected. If the service call throws, the
                // exception is swallowed and loading carries on with whatever ItemsSource was last
                // set.
                if (cs.Count() > 0)
                {
                    cmbClass.SelectedIndex = 0;
                }
            }
            catch (Exception)
            {


            }
        }

        /// <summary>
        /// 添加用户信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAdd_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Stays true only if every check below passes. Checks do not stop at the first
                // failure, so all bad fields get their marker in one click.
                bool isInformat = true;
                //判断该用户是否存在
                Student stu = myWriteSysService.GetStudentByName(txtSysUserName.Text.Trim());
                // The name is checked against the service before any field validation, and a match
                // stops the add with a message box.
                if (stu != null)
                {
                    MessageBox.Show("该用户已存在！");
                    return;
                }
                var user = new Student();
                // When the password box is empty, the fixed default "000000" is passed to the
                // hashing helper instead, so a new student always gets a password value.
                string passWord = WriteSysEntity.DBManager.PassWordToMd5.GetPassWord((txtPwd.Text == string.Empty ? "000000" : txtPwd.Text.Trim()));
                // With no class selected, the add is refused, but no marker image is shown for it.
                if (cmbClass.SelectedValue == null)
                {
                    isInformat = false;
                }
                else
                {
                    user.ClassSetID = Convert.ToInt32(cmbClass.SelectedValue);
                }

                #region ====非空验证=========================
                // Text is compared before trimming, so a box holding only spaces counts as filled
                // and is stored as an empty string.
                if (txtUserNo.Text != string.Empty)
                {
                    user.UserNo = txtUserNo.Text.Trim();
                    imgUserNo.Visibility = Visibility.Hidden;
                }
                else
                {
                    imgUserNo.Visibility = Visibility.Visible;
                    isInformat = false;
                }
                if (txtRealName.Text != string.Empty)
                {
                    user.RealName = txtRealName.Text.Trim();
                    imgRealName.Visibility = Visibility.Hidden;
                }
                else
                {
                    imgRealName.Visibility = Visibility.Visible;
                    isInformat = false;
                }
                if (txtSysUserName.Text != string.Empty)
                {
                    user.SysUserName = txtSysUserName.Text.Trim();
                    imgSysUserName.Visibility = Visibility.Hidden;
                }
                else
                {
                    imgSysUserName.Visibility = Visibility.Visible;
                    isInformat = false;
                }
                user.Pwd = passWord;
                // An empty picker gives a null birthday; text that Convert.ToDateTime cannot parse
                // marks the field and blocks the add instead of throwing.
                if (dpBrithday.Text == string.Empty)
                {
                    user.Birthday = null;
                }
                else
                {
                    try
                    {
                        user.Birthday = Convert.ToDateTime(dpBrithday.Text);
                    }
                    catch (Exception)
                    {

                        imgBrithday.Visibility = Visibility.Visible;
                        isInformat = false;
                    }
                }
                // Male maps to "0" and anything else to "1", matching the check in Window_Loaded.
                user.UserSex = rbtnMale.IsChecked == true ? "0" : "1";
                #endregion

                #region ====验证电话号==
                // Optional fields are validated only when non-empty; an empty one stays null on
                // the new Student.
                if (txtTelphone.Text != string.Empty)
                {
                    if (MyValidator.IsTel(txtTelphone.Text))
                    {
                        user.Telphone = txtTelphone.Text.Trim();
                        imgTelphone.Visibility = Visibility.Hidden;
                    }
                    else
                    {
                        imgTelphone.Visibility = Visibility.Visible;
                        isInformat = false;
                    }
                }
                if (txtMobilePhone.Text != string.Empty)
                {
                    if (MyValidator.IsMobile(txtMobilePhone.Text))
                    {
                        user.MobilePhone = txtMobilePhone.Text.Trim();
                        imgMobilePhone.Visibility = Visibility.Hidden;
                    }
                    else
                    {
                        imgMobilePhone.Visibility = Visibility.Visible;
                        isInformat = false;
                    }
                }
                #endregion

                // MSN and Address go through no format check.
                user.MSN = txtMSN.Text == string.Empty ? null : txtMSN.Text.Trim();

                #region ====验证Email==
                if (txtEmail.Text != string.Empty)
                {
                    if (MyValidator.IsEmail(txtEmail.Text))
                    {
                        user.Email = txtEmail.Text.Trim();
                        imgEmail.Visibility = Visibility.Hidden;
                    }
                    else
                    {
                        imgEmail.Visibility = Visibility.Visible;
                        isInformat = false;
                    }
                }
                #endregion 

                #region ===验证QQ===========
                if (txtQQ.Text != string.Empty)
                {
                    if (MyValidator.IsQQ(txtQQ.Text))
                    {
                        user.QQ = txtQQ.Text.Trim();
                        imgQQ.Visibility = Visibility.Hidden;
                    }
                    else
                    {
                        imgQQ.Visibility = Visibility.Visible;
                        isInformat = false;
                    }
                }
                #endregion
                #region=====验证邮编和地址=========
                if (txtPostCode.Text != string.Empty)
                {
                    if (MyValidator.IsPostCode(txtPostCode.Text))
                    {
                        user.PostCode = txtPostCode.Text.Trim();
                        imgPostCode.Visibility = Visibility.Hidden;
                    }
                    else
                    {
                        imgPostCode.Visibility = Visibility.Visible;
                        isInformat = false;
                    }
                }
                user.Address = txtAddress.Text == string.Empty ? null : txtAddress.Text.Trim();
                #endregion
                // Returns without a message; the visible marker images are the only feedback.
                if (!isInformat)
                {
                    return;
                }
                //用户信息添加
                bool isSuccess = myWriteSysService.AddStudentInfo(user);
                // The service result is shown but the form is not cleared, so pressing Add again
                // with the same name hits the existence check.
                if (isSuccess)
                {
                    MessageBox.Show("添加成功！");
                }
                else
                {
                    MessageBox.Show("添加失败！");
                }
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "btnAdd_Click", "StudentInfo.xaml");
            }

        }

        /// <summary>
        /// 修改用户信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnModify_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Edits are written straight into StuUser as they pass, so after a failed check
                // the owner's object can already hold some new values even though nothing was
                // sent.
                bool isInformat = true;
                #region ======数据验证========================
                if (cmbClass.SelectedValue == null)
                {
                    isInformat = false;
                }
                else
                {
                    // As in add, a missing class blocks the save without a marker.
                    StuUser.ClassSetID = Convert.ToInt32(cmbClass.SelectedValue);
                }

                if (txtUserNo.Text != string.Empty)
                {
                    StuUser.UserNo = txtUserNo.Text.Trim();
                    imgUserNo.Visibility = Visibility.Hidden;
                }
                else
                {
                    imgUserNo.Visibility = Visibility.Visible;
                    isInformat = false;
                }
                if (txtRealName.Text != string.Empty)
                {
                    StuUser.RealName = txtRealName.Text.Trim();
                    imgRealName.Visibility = Visibility.Hidden;
                }
                else
                {
                    imgRealName.Visibility = Visibility.Visible;
                    isInformat = false;
                }
                if (txtSysUserName.Text != string.Empty)
                {
                    StuUser.SysUserName = txtSysUserName.Text.Trim();
                    imgSysUserName.Visibility = Visibility.Hidden;
                }
                else
                {
                    imgSysUserName.Visibility = Visibility.Visible;
                    isInformat = false;
                }

                // Unlike the add path, an unparseable date is not caught here; it throws to the
                // outer catch, which only logs it.
                if (dpBrithday.Text != null && dpBrithday.Text != string.Empty)
                {
                    StuUser.Birthday = Convert.ToDateTime(dpBrithday.Text);
                }
                else
                {
                    StuUser.Birthday = null;
                }
                StuUser.UserSex = rbtnMale.IsChecked == true ? "0" : "1";
                if (txtTelphone.Text != string.Empty)
                {
                    if (MyValidator.IsTel(txtTelphone.Text))
                    {
                        StuUser.Telphone = txtTelphone.Text.Trim();
                        imgTelphone.Visibility = Visibility.Hidden;
                    }
                    else
                    {
                        imgTelphone.Visibility = Visibility.Visible;
                        isInformat = false;
                    }
                }
                else
                {
                    // Edit clears a field that was blanked, so emptying a box removes the stored
                    // value; add simply leaves such fields unset.
                    StuUser.Telphone = null;
                }
                if (txtMobilePhone.Text != string.Empty)
                {
                    if (MyValidator.IsMobile(txtMobilePhone.Text))
                    {
                        StuUser.MobilePhone = txtMobilePhone.Text.Trim();
                        imgMobilePhone.Visibility = Visibility.Hidden;
                    }
                    else
                    {
                        imgMobilePhone.Visibility = Visibility.Visible;
                        isInformat = false;
                    }
                }
                else
                {
                    StuUser.MobilePhone = null;
                }
                // MSN and Address follow the same clearing rule with no format check.
                StuUser.MSN = txtMSN.Text == string.Empty ? null : txtMSN.Text.Trim();
                if (txtEmail.Text != string.Empty)
                {
                    if (MyValidator.IsEmail(txtEmail.Text))
                    {
                        StuUser.Email = txtEmail.Text.Trim();
                        imgEmail.Visibility = Visibility.Hidden;
                    }
                    else
                    {
                        imgEmail.Visibility = Visibility.Visible;
                        isInformat = false;
                    }
                }
                else
                {
                    StuUser.Email = null;
                }
                if (txtQQ.Text != string.Empty)
                {
                    if (MyValidator.IsQQ(txtQQ.Text))
                    {
                        StuUser.QQ = txtQQ.Text.Trim();
                        imgQQ.Visibility = Visibility.Hidden;
                    }
                    else
                    {
                        imgQQ.Visibility = Visibility.Visible;
                        isInformat = false;
                    }
                }
                else
                {
                    StuUser.QQ = null;
                }
                if (txtPostCode.Text != string.Empty)
                {
                    if (MyValidator.IsPostCode(txtPostCode.Text))
                    {
                        StuUser.PostCode = txtPostCode.Text.Trim();
                        imgPostCode.Visibility = Visibility.Hidden;
                    }
                    else
                    {
                        imgPostCode.Visibility = Visibility.Visible;
                        isInformat = false;
                    }
                }
                else
                {
                    StuUser.PostCode = null;
                }
                StuUser.Address = txtAddress.Text == string.Empty ? null : txtAddress.Text.Trim();
                #endregion
                if (!isInformat)
                {
                    return;
                }
                // Sends the whole modified StuUser; the service result alone decides the message
                // shown.
                bool isSuccess = myWriteSysService.UpdateStudentInfo(StuUser);
                if (isSuccess)
                {
                    // The owner must be a StudentsManage window. Any other owner makes this cast
                    // throw after the update has already succeeded, and the success message is
                    // then skipped and only a log entry is written.
                    StudentsManage stuManage = (StudentsManage)this.Owner;
                    int stuClassId = Convert.ToInt32(StuUser.ClassSetID);
                    // The list is reloaded for the student's saved class, so a student moved to
                    // another class shows up in that class's list.
                    stuManage.InitStudentsInfo(26, 1, "", "", "", stuClassId);
                    MessageBox.Show("修改成功.");
                }
                else
                {
                    MessageBox.Show("修改失败.");
                }
            }
            catch (Exception ex)
            {

                WriteSysLog.PrintLog(ex.Message, "btnModify_Click", "StudentInfo.xaml");
            }

        }

        /// <summary>
        /// 清空数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClean_Click(object sender, RoutedEventArgs e)
        {
            // Only direct TextBox children of the grid are cleared; the date picker, class combo,
            // sex buttons and warning images keep their state.
            foreach (UIElement item in gdStudentInfo.Children)
            {
                if (item is TextBox)
                {
                    ((TextBox)item).Text = string.Empty;
                }
            }

        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            // Closing does not refresh the owner; only a successful edit does that.
            this.Close();
        }

    }
}
