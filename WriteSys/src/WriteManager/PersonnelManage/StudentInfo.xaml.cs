/*
 * Code-behind for a WPF window that adds, edits or only displays one student record through the
 * WriteSys service client. The caller sets IsModify, StuUser and ClassId before the window loads.
 * Window_Loaded then fills the class list, picks which buttons show from IsModify, and copies
 * StuUser into the form fields. The add and modify handlers read the same fields back, check each
 * one, show a marker image beside any bad value, and call the service only when every check
 * passed. A successful modify also reloads the owning StudentInfoManage list for the student's
 * class.
 */
#region using
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using WriteSys.WriteSysService;
using WriteSysEntity.DB;
using System.Diagnostics;
using WriteSysEntity.DBManager;
using WriteSysUtil;
#endregion

namespace WriteSys.WriteManager.PersonnelManage
{
    /// <summary>
    /// StudentInfo.xaml 的交互逻辑
    /// </summary>
    public partial class StudentInfo : Window
    {
        #region 变量
        /// <summary>
        /// Created once in the constructor and used by every service call here: loading classes,
        /// the login name lookup, add and update.
        /// </summary>
        private WriteSysServiceClient myWriteSysService = null;
        /// <summary>
        /// Mode switch read only by Window_Loaded; "modify" and "stuInfo" are the two values it
        /// tests for.
        /// </summary>
        private string _isModify;
        /// <summary>
        /// Student shown in the form. Window_Loaded reads it in every mode, and btnModify_Click
        /// edits this same object in place before sending it.
        /// </summary>
        private Student _stuUser;
        /// <summary>
        /// Class preselected in modify mode; Window_Loaded assigns it first and then replaces it
        /// with StuUser.ClassSetID.
        /// </summary>
        private int _classId;
        #endregion

        #region 构造函数
        public StudentInfo()
        {
            InitializeComponent();
            // Taken from WcfManager right after InitializeComponent, so the client already exists
            // when Loaded fires and ClassDataLoad uses it.
            myWriteSysService = WcfManager.GetWriteSysService();
        }
        #endregion

        #region 属性
        public string IsModify
        {
            get
            {
                return _isModify;
            }

            set
            {
                _isModify = value;
            }
        }
        public Student StuUser
        {
            get
            {
                return _stuUser;
            }

            set
            {
                _stuUser = value;
            }
        }
        public int ClassId
        {
            get
            {
                return _classId;
            }

            set
            {
                _classId = value;
            }
        }
        #endregion
        /// <summary>
        /// 班级内容获取
        /// </summary>
        private void ClassDataLoad()
        {
            try
            {
                //班级
                ClassSet[] classLst = myWriteSysService.GetAllClassSet();
                cmbClass.ItemsSource = classLst;
                // With an empty list nothing is selected and SelectedValue stays null, so both
                // save handlers then fail validation; no marker image exists for the class.
                if (classLst.Count() > 0)
                {
                    cmbClass.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                // A failed load only writes to the debug output; the combo box gets no items from
                // this call and Window_Loaded carries on.
                Debug.WriteLine(ex.Message);
            }
        }
        /// <summary>
        /// 学生信息添加
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAdd_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                //验证输入信息是否正确
                bool vaildOk = true;
                //根据系统登录名，验证该用户是否存在
                Student stu = myWriteSysService.GetStudentByName(txtSysUserName.Text.Trim());
                // The duplicate check runs first, on the trimmed login name. When a student
                // already has that name, only the message is shown and nothing is validated or
                // saved.
                if (stu != null)
                {
                    MessageBox.Show("该用户已存在！");
                }
                else
                {
                    // The password is built before the checks. An empty box becomes "000000",
                    // otherwise the trimmed text is used, and either is passed through
                    // PassWordToMd5.GetPassWord. The empty test is on untrimmed text, so a box
                    // holding "  " is trimmed to an empty string and that is what gets hashed.
                    Student stuUser = null;
                    stuUser = new Student();
                    //对登录密码加密
                    string pwd = WriteSysEntity.DBManager.PassWordToMd5.GetPassWord((this.txtPwd.Text == string.Empty ? "000000" : this.txtPwd.Text.Trim()));
                    //班级Id
                    if (cmbClass.SelectedValue != null)
                    {
                        // Whatever SelectedValue yields for the chosen class set is converted to
                        // an int and stored as ClassSetID.
                        stuUser.ClassSetID = Convert.ToInt32(cmbClass.SelectedValue);
                    }
                    else
                    {
                        vaildOk = false;
                    }
                    //学号
                    if (txtUserNo.Text != string.Empty)
                    {
                        // Each check sets vaildOk to false rather than returning, so every field
                        // is examined and every bad field gets its marker before the single return
                        // below. Required fields are tested untrimmed: a value of only spaces
                        // passes and is stored as "".
                        stuUser.UserNo = txtUserNo.Text.Trim();
                        imgUserNo.Visibility = Visibility.Hidden;
                    }
                    else
                    {
                        imgUserNo.Visibility = Visibility.Visible;
                        vaildOk = false;
                    }
                    //真实姓名
                    if (txtRealName.Text != string.Empty)
                    {
                        stuUser.RealName = txtRealName.Text.Trim();
                        imgRealName.Visibility = Visibility.Hidden;
                    }
                    else
                    {
                        imgRealName.Visibility = Visibility.Visible;
                        vaildOk = false;
                    }
                    //系统登录名
                    if (txtSysUserName.Text != string.Empty)
                    {
                        stuUser.SysUserName = txtSysUserName.Text.Trim();
                        imgSysUserName.Visibility = Visibility.Hidden;
                    }
                    else
                    {
                        imgSysUserName.Visibility = Visibility.Visible;
                        vaildOk = false;
                    }
                    //密码
                    stuUser.Pwd = pwd;
                    //出生日期
                    if (dpBrithday.Text == string.Empty)
                    {
                        // An empty picker stores no birthday. Text that Convert.ToDateTime cannot
                        // parse under the current culture shows imgBrithday and blocks the add.
                        stuUser.Birthday = null;
                    }
                    else
                    {
                        try
                        {
                            stuUser.Birthday = Convert.ToDateTime(dpBrithday.Text);
                        }
                        catch (Exception ex)
                        {
                            imgBrithday.Visibility = Visibility.Visible;
                            vaildOk = false;
                            Debug.WriteLine(ex.Message);
                        }
                    }
                    //性别
                    stuUser.UserSex = (Convert.ToBoolean(rbtnMale.IsChecked)) ? "0" : "1";
                    //电话
                    if (txtTelphone.Text != string.Empty)
                    {
                        // Optional fields follow one pattern. An empty box is skipped; otherwise
                        // the untrimmed text must pass its MyValidator check and the trimmed text
                        // is stored. In add mode a skipped field is left unset on the new Student.
                        if (MyValidator.IsTel(txtTelphone.Text))
                        {
                            stuUser.Telphone = txtTelphone.Text.Trim();
                            imgTelphone.Visibility = Visibility.Hidden;
                        }
                        else
                        {
                            imgTelphone.Visibility = Visibility.Visible;
                            vaildOk = false;
                        }
                    }
                    //手机
                    if (txtMobilePhone.Text != string.Empty)
                    {
                        if (MyValidator.IsMobile(txtMobilePhone.Text))
                        {
                            stuUser.MobilePhone = txtMobilePhone.Text.Trim();
                            imgMobilePhone.Visibility = Visibility.Hidden;
                        }
                        else
                        {
                            imgMobilePhone.Visibility = Visibility.Visible;
                            vaildOk = false;
                        }
                    }
                    //msn
                    stuUser.MSN = this.txtMSN.Text == string.Empty ? null : this.txtMSN.Text.Trim();
                    //email
                    if (txtEmail.Text != string.Empty)
                    {
                        if (MyValidator.IsEmail(txtEmail.Text))
                        {
                            stuUser.Email = txtEmail.Text.Trim();
                            imgEmail.Visibility = Visibility.Hidden;
                        }
                        else
                        {
                            imgEmail.Visibility = Visibility.Visible;
                            vaildOk = false;
                        }
                    }
                    //qq
                    if (txtQQ.Text != string.Empty)
                    {
                        if (MyValidator.IsQQ(txtQQ.Text))
                        {
                            stuUser.QQ = txtQQ.Text.Trim();
                            imgQQ.Visibility = Visibility.Hidden;
                        }
                        else
                        {
                            imgQQ.Visibility = Visibility.Visible;
                            vaildOk = false;
                        }
                    }
                    //邮编
                    if (txtPostCode.Text != string.Empty)
                    {
                        if (MyValidator.IsPostCode(txtPostCode.Text))
                        {
                            stuUser.PostCode = txtPostCode.Text.Trim();
                            imgPostCode.Visibility = Visibility.Hidden;
                        }
                        else
                        {
                            imgPostCode.Visibility = Visibility.Visible;
                            vaildOk = false;
                        }
                    }
                    // Address and MSN take any text with no validator; an empty box becomes null.
                    stuUser.Address = this.txtAddress.Text == string.Empty ? null : this.txtAddress.Text.Trim();
                    //如果有一个验证不成功则返回
                    if (!vaildOk)
                        return;
                    // Reached only when every check passed. The service reports success as a bool,
                    // and the window stays open either way.
                    bool isTrue = myWriteSysService.AddStudentInfo(stuUser);
                    if (isTrue)
                    {
                        MessageBox.Show("添加成功！");
                    }
                    else
                    {
                        MessageBox.Show("添加失败！");
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, including one from the name lookup or the add call, is logged
                // with the handler and file names and no message is shown.
                WriteSysLog.PrintLog(ex.Message, "btnAdd_Click", "StudentInfo.xaml");
            }
        }
        /// <summary>
        /// 修改学生信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnModify_Click(object sender, RoutedEventArgs e)
        {
            // Unlike add, there is no login name duplicate check. Every assignment goes straight
            // onto StuUser, so after a failed validation that object already holds the fields that
            // passed.
            try
            {
                //验证输入信息是否正确
                bool vaildOk = true;
                //班级id
                if (cmbClass.SelectedValue != null)
                {
                    StuUser.ClassSetID = Convert.ToInt32(cmbClass.SelectedValue);
                }
                else
                {
                    vaildOk = false;
                }
                //学号
                if (txtUserNo.Text != string.Empty)
                {
                    StuUser.UserNo = txtUserNo.Text.Trim();
                    imgUserNo.Visibility = Visibility.Hidden;
                }
                else
                {
                    imgUserNo.Visibility = Visibility.Visible;
                    vaildOk = false;
                }
                //真实姓名
                if (txtRealName.Text != string.Empty)
                {
                    StuUser.RealName = txtRealName.Text.Trim();
                    imgRealName.Visibility = Visibility.Hidden;
                }
                else
                {
                    imgRealName.Visibility = Visibility.Visible;
                    vaildOk = false;
                }
                //系统登录名
                if (txtSysUserName.Text != string.Empty)
                {
                    StuUser.SysUserName = txtSysUserName.Text.Trim();
                    imgSysUserName.Visibility = Visibility.Hidden;
                }
                else
                {
                    imgSysUserName.Visibility = Visibility.Visible;
                    vaildOk = false;
                }
                //出生日期
                if (this.dpBrithday.Text != null && this.dpBrithday.Text != string.Empty)
                {
                    // No inner try here. A birthday Convert.ToDateTime cannot parse throws to the
                    // outer catch, which logs it, and nothing is sent to the service.
                    StuUser.Birthday = Convert.ToDateTime(dpBrithday.Text);
                }
                else
                {
                    StuUser.Birthday = null;
                }
                //性别
                StuUser.UserSex = (Convert.ToBoolean(rbtnMale.IsChecked)) ? "0" : "1";
                //电话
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
                        vaildOk = false;
                    }
                }
                else
                {
                    // Emptied optional fields are set to null, so clearing a box removes the
                    // stored value. Add mode leaves such fields unset instead.
                    StuUser.Telphone = null;
                }
                //手机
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
                        vaildOk = false;
                    }
                }
                else
                {
                    StuUser.MobilePhone = null;
                }
                //msn
                StuUser.MSN = this.txtMSN.Text == string.Empty ? null : this.txtMSN.Text.Trim();
                //email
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
                        vaildOk = false;
                    }
                }
                else
                {
                    StuUser.Email = null;
                }
                //qq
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
                        vaildOk = false;
                    }
                }
                else
                {
                    StuUser.QQ = null;
                }
                //邮编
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
                        vaildOk = false;
                    }
                }
                else
                {
                    StuUser.PostCode = null;
                }
                StuUser.Address = this.txtAddress.Text == string.Empty ? null : this.txtAddress.Text.Trim();
                //如果有一个验证不成功则返回
                if (!vaildOk)
                    return;
                // Sent only when every check passed.
                bool isTrue = myWriteSysService.UpdateStudentInfo(StuUser);
                if (isTrue)
                {
                    //刷新父窗口的数据
                    StudentInfoManage studentInfo = (StudentInfoManage)(this.Owner);
                    // The owner is cast to StudentInfoManage. The update is already saved at this
                    // point, so a different owner type throws into the catch and skips only the
                    // refresh and the message. The list is reloaded with fixed arguments and the
                    // student's current class id, which may be a class newly chosen in the form.
                    int classid = Convert.ToInt32(StuUser.ClassSetID);
                    studentInfo.InitStudentsInfo(26, 1, "", "", "", classid);
                    MessageBox.Show("修改成功.");
                }
                else
                {
                    MessageBox.Show("修改失败.");
                }
            }
            catch (Exception ex)
            {
                // Logged with the handler and file names; the user sees no message.
                WriteSysLog.PrintLog(ex.Message, "btnModify_Click", "StudentInfo.xaml");
            }

        }
        /// <summary>
        /// 清除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClean_Click(object sender, RoutedEventArgs e)
        {
            TextBox text;
            // Only TextBox elements that are direct children of gdStudentInfo are emptied. The
            // class list, sex buttons, birthday picker and marker images keep their state.
            foreach (UIElement item in gdStudentInfo.Children)
            {
                text = new TextBox();
                if (item is TextBox)
                {

                    ((TextBox)item).Text = String.Empty;
                }
            }
        }
        /// <summary>
        /// 关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// 初始化窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // Classes load first so that the class SelectedValue assignments below have items
                // to match.
                ClassDataLoad();
                // All markers start collapsed and take no space. The save handlers later switch
                // them between Visible and Hidden, and Hidden keeps the layout space.
                imgBrithday.Visibility = Visibility.Collapsed;
                imgEmail.Visibility = Visibility.Collapsed;
                imgMobilePhone.Visibility = Visibility.Collapsed;
                imgPostCode.Visibility = Visibility.Collapsed;
                imgQQ.Visibility = Visibility.Collapsed;
                imgTelphone.Visibility = Visibility.Collapsed;
                imgUserNo.Visibility = Visibility.Collapsed;
                imgRealName.Visibility = Visibility.Collapsed;
                imgSysUserName.Visibility = Visibility.Collapsed;
                // In "modify" only the add button is hidden and ClassId preselects the class. In
                // "stuInfo" add, clean and modify are hidden and the class list is disabled. Any
                // other value, null included, counts as add mode and hides modify.
                if (IsModify != null && IsModify == "modify")
                {
                    this.btnAdd.Visibility = Visibility.Collapsed;
                    this.cmbClass.SelectedValue = ClassId;
                }
                else if (IsModify != null && IsModify == "stuInfo")
                {
                    this.btnAdd.Visibility = Visibility.Collapsed;
                    this.btnClean.Visibility = Visibility.Collapsed;
                    this.btnModify.Visibility = Visibility.Collapsed;
                    cmbClass.IsEnabled = false;
                }
                else
                {
                    this.btnModify.Visibility = Visibility.Collapsed;
                }
                // The password box is disabled in every mode and never filled here, so the add
                // handler sees its initial text.
                txtPwd.IsEnabled = false;
                // Every mode copies StuUser into the form, so it must be set before the window
                // loads. Otherwise the first access throws, the catch logs it, and the remaining
                // fields keep their defaults.
                txtAddress.Text = StuUser.Address == null ? "" : StuUser.Address.Trim();
                txtEmail.Text = StuUser.Email == null ? "" : StuUser.Email.Trim();
                txtMobilePhone.Text = StuUser.MobilePhone == null ? "" : StuUser.MobilePhone.Trim();
                txtMSN.Text = StuUser.MSN == null ? "" : StuUser.MSN.Trim();
                txtPostCode.Text = StuUser.PostCode == null ? "" : StuUser.PostCode.Trim();
                txtQQ.Text = StuUser.QQ == null ? "" : StuUser.QQ.Trim();
                txtRealName.Text = StuUser.RealName == null ? "" : StuUser.RealName.Trim();
                txtSysUserName.Text = StuUser.SysUserName == null ? "" : StuUser.SysUserName.Trim();
                txtTelphone.Text = StuUser.Telphone == null ? "" : StuUser.Telphone.Trim();
                txtUserNo.Text = StuUser.UserNo == null ? "" : StuUser.UserNo.Trim();
                // Replaces the ClassId selection made for modify mode.
                cmbClass.SelectedValue = StuUser.ClassSetID;
                // UserSex "0" checks the male button; any other value, null included, checks the
                // female one. The save handlers write "0" when rbtnMale is checked and "1"
                // otherwise, because Convert.ToBoolean turns an unset IsChecked into false.
                if (StuUser.UserSex == "0")
                {
                    rbtnMale.IsChecked = true;
                }
                else
                {
                    rbtnFMale.IsChecked = true;
                }
                // Birthday is shown through ToString and read back by Convert.ToDateTime, both
                // under the current culture.
                dpBrithday.Text = (StuUser.Birthday == null) ? null : StuUser.Birthday.ToString();
            }
            catch (Exception ex)
            {
                // Load errors are only logged; the window still opens with whatever was set before
                // the failure.
                WriteSysLog.PrintLog(ex.Message, "Window_Loaded", "StudentInfo.xaml");

            }
        }
    }
}
