/*
 * A WPF window that creates a new teacher record or edits an existing one through a WCF service
 * client. The constructor gets the client. Window_Loaded then fills the department list and
 * collapses every error icon. If IsModify is "modify", it copies TeaUser into the form, hides Add
 * and disables the password box; otherwise it hides Modify. Callers must set IsModify and TeaUser
 * before the window loads. btnAdd_Click builds a new Teacher and sends it with AddTeacherInfo,
 * while btnModify_Click writes the form into TeaUser, sends it with UpdateTeacherInfo and then
 * refreshes the owning window. Each handler catches exceptions and passes only the message to
 * WriteSysLog.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using WriteSysUtil;
using WriteSysEntity.DBManager;
using WriteSysEntity.DB;
using WriteSys.WriteSysService;

namespace WriteSys.WriteManager.PersonnelManage
{
    /// <summary>
    /// TeacherInfo.xaml 的交互逻辑
    /// </summary>
    public partial class TeacherInfo : Window
    {
        public TeacherInfo()
        {
            InitializeComponent();
            // The client is obtained once here and shared by every handler in the window.
            myWriteSysService = WcfManager.GetWriteSysService();
        }
        /// <summary>
        /// Only the exact string "modify" switches the window to edit mode; null or any other value
        /// leaves it in add mode.
        /// </summary>
        private string isModify;
        /// <summary>
        /// Holds the teacher being edited. btnModify_Click changes this same object in place and
        /// sends it, so the caller's instance sees the edits. It must be non-null in edit mode,
        /// because Window_Loaded reads its properties without a null check.
        /// </summary>
        private Teacher teaUser;
        private WriteSysServiceClient myWriteSysService = null;

        public string IsModify
        {
            get { return isModify; }
            set { isModify = value; }
        }

        public Teacher TeaUser
        {
            get { return teaUser; }
            set { teaUser = value; }
        }
        /// <summary>
        /// Validates every field before stopping, so all invalid fields show their icons at once.
        /// The duplicate-name lookup runs before that validation.
        /// </summary>
        private void btnAdd_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                //Validation
                bool flag = true;

                // This local shadows the teaUser field. The lookup uses the trimmed user name, and
                // any existing teacher with that name stops the add before other fields are
                // checked.
                Teacher teaUser = myWriteSysService.GetTeacherByName(txtSysUserName.Text.Trim());
                if (teaUser != null)
                {
                    MessageBox.Show("该用户名已存在！");
                    return;
                }

                Teacher newTeaUser = null;
                newTeaUser = new Teacher();
                // An empty password box falls back to "000000" before hashing with PassWordToMd5.
                // The test uses the untrimmed text, so a box holding only spaces is not treated as
                // empty.
                string pwd = PassWordToMd5.GetPassWord(txtPwd.Text == string.Empty ? "000000" : txtPwd.Text.Trim());

                // Required fields compare the untrimmed text with string.Empty, so whitespace-only
                // input passes the check and is stored trimmed. A failure only clears the flag,
                // and checking continues.
                if (txtUserNo.Text != string.Empty)
                {
                    newTeaUser.UserNo = txtUserNo.Text.Trim();
                    imgUserNo.Visibility = Visibility.Hidden;
                }
                else
                {
                    imgUserNo.Visibility = Visibility.Visible;
                    flag = false;
                }
                if (txtRealName.Text != string.Empty)
                {
                    newTeaUser.RealName = txtRealName.Text.Trim();
                    imgRealName.Visibility = Visibility.Hidden;
                }
                else
                {
                    imgRealName.Visibility = Visibility.Visible;
                    flag = false;
                }
                if (txtSysUserName.Text != string.Empty)
                {
                    newTeaUser.SysUserName = txtSysUserName.Text.Trim();
                    imgSysUserName.Visibility = Visibility.Hidden;
                }
                else
                {
                    imgSysUserName.Visibility = Visibility.Visible;
                    flag = false;
                }

                newTeaUser.Pwd = pwd;
                // Convert.ToDateTime parses the picker text in the current culture. Text it cannot
                // parse throws, and the catch block logs the error without any message to the
                // user.
                if (dpBrithday.Text != null && dpBrithday.Text != string.Empty)
                {
                    newTeaUser.Birthday = Convert.ToDateTime(dpBrithday.Text);
                }
                else
                {
                    newTeaUser.Birthday = null;
                }
                // IsChecked is a nullable bool, and Convert.ToBoolean turns a boxed null into
                // false. Male is stored as "0", and every other state, including no selection, is
                // stored as "1".
                newTeaUser.UserSex = Convert.ToBoolean(rbtnMale.IsChecked) ? "0" : "1";
                // Optional fields are validated only when non-empty. When a box is empty, the new
                // Teacher keeps whatever default its property has.
                if (txtTelphone.Text != string.Empty)
                {
                    if (MyValidator.IsTel(txtTelphone.Text))
                    {
                        newTeaUser.Telphone = txtTelphone.Text.Trim();
                        imgTelphone.Visibility = Visibility.Hidden;
                    }
                    else
                    {
                        imgTelphone.Visibility = Visibility.Visible;
                        flag = false;
                    }
                }

                if (txtMobilePhone.Text != string.Empty)
                {
                    if (MyValidator.IsMobile(txtMobilePhone.Text))
                    {
                        newTeaUser.MobilePhone = txtMobilePhone.Text.Trim();
                        imgMobilePhone.Visibility = Visibility.Hidden;
                    }
                    else
                    {
                        imgMobilePhone.Visibility = Visibility.Visible;
                        flag = false;
                    }
                }
                // MSN gets no format check: an empty box gives null, and anything else is stored
                // trimmed.
                newTeaUser.MSN = txtMSN.Text == string.Empty ? null : txtMSN.Text.Trim();

                if (txtEmail.Text != string.Empty)
                {
                    if (MyValidator.IsEmail(txtEmail.Text))
                    {
                        newTeaUser.Email = txtEmail.Text.Trim();
                        imgEmail.Visibility = Visibility.Hidden;
                    }
                    else
                    {
                        imgEmail.Visibility = Visibility.Visible;
                        flag = false;
                    }
                }
                if (txtQQ.Text != string.Empty)
                {
                    if (MyValidator.IsQQ(txtQQ.Text))
                    {
                        newTeaUser.QQ = txtQQ.Text.Trim();
                        imgQQ.Visibility = Visibility.Hidden;
                    }
                    else
                    {
                        imgQQ.Visibility = Visibility.Visible;
                        flag = false;
                    }
                }
                if (txtPostCode.Text != string.Empty)
                {
                    if (MyValidator.IsPostCode(txtPostCode.Text))
                    {
                        newTeaUser.PostCode = txtPostCode.Text.Trim();
                        imgPostCode.Visibility = Visibility.Hidden;
                    }
                    else
                    {
                        imgPostCode.Visibility = Visibility.Visible;
                        flag = false;
                    }
                }
                // With no department selected, DepartmentId is left at the new object's default.
                Department department = lbTeachClass.SelectedItem as Department;
                if (department != null)
                {
                    newTeaUser.DepartmentId = department.DepartmentID;
                }
                newTeaUser.Address = txtAddress.Text == string.Empty ? null : txtAddress.Text.Trim();
                // Nothing reaches the service unless every check above passed; the visible icons
                // tell the user which fields failed.
                if (!flag)
                    return;
                //Add
                bool isAdd = myWriteSysService.AddTeacherInfo(newTeaUser);
                // On success the form is neither cleared nor closed, so a second click re-runs the
                // duplicate-name check against the newly saved record.
                if (isAdd)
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
                WriteSysLog.PrintLog(ex.Message, "btnAdd_Click", "ClassInfo.xaml");
            }
        }
        /// <summary>
        /// Unlike btnAdd_Click, this stops at the first invalid field and shows one generic
        /// message. Values from earlier fields have already been written into TeaUser by then, so
        /// the in-memory object can be partly changed even though nothing was sent.
        /// </summary>
        private void btnModify_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                //Validation
                bool flag = true;

                // Each required field is written into TeaUser as soon as it passes, so validation
                // and mutation are interleaved.
                if (txtUserNo.Text != string.Empty)
                {
                    TeaUser.UserNo = txtUserNo.Text.Trim();
                    imgUserNo.Visibility = Visibility.Hidden;
                }
                else
                {
                    imgUserNo.Visibility = Visibility.Visible;
                    flag = false;
                    MessageBox.Show("不合法！");
                    return;
                }
                if (txtRealName.Text != string.Empty)
                {
                    TeaUser.RealName = txtRealName.Text.Trim();
                    imgRealName.Visibility = Visibility.Hidden;
                }
                else
                {
                    imgRealName.Visibility = Visibility.Visible;
                    flag = false;
                    MessageBox.Show("不合法！");
                    return;
                }
                if (txtSysUserName.Text != string.Empty)
                {
                    TeaUser.SysUserName = txtSysUserName.Text.Trim();
                    imgSysUserName.Visibility = Visibility.Hidden;
                }
                else
                {
                    imgSysUserName.Visibility = Visibility.Visible;
                    flag = false;
                    MessageBox.Show("不合法！");
                    return;
                }

                // Same culture-dependent parse as in add mode; Window_Loaded filled this text with
                // the same culture's formatting.
                if (dpBrithday.Text != null && dpBrithday.Text != string.Empty)
                {
                    TeaUser.Birthday = Convert.ToDateTime(dpBrithday.Text);
                }
                else
                {
                    TeaUser.Birthday = null;
                }
                TeaUser.UserSex = Convert.ToBoolean(rbtnMale.IsChecked) ? "0" : "1";
                // In edit mode, an empty optional box sets the property to null, so clearing a
                // field removes the stored value; add mode leaves it untouched instead.
                if (txtTelphone.Text != string.Empty)
                {
                    if (MyValidator.IsTel(txtTelphone.Text))
                    {
                        TeaUser.Telphone = txtTelphone.Text.Trim();
                        imgTelphone.Visibility = Visibility.Hidden;
                    }
                    else
                    {
                        imgTelphone.Visibility = Visibility.Visible;
                        flag = false;
                        MessageBox.Show("不合法！");
                        return;
                    }
                }
                else
                {
                    TeaUser.Telphone = null;
                }

                if (txtMobilePhone.Text != string.Empty)
                {
                    if (MyValidator.IsMobile(txtMobilePhone.Text))
                    {
                        TeaUser.MobilePhone = txtMobilePhone.Text.Trim();
                        imgMobilePhone.Visibility = Visibility.Hidden;
                    }
                    else
                    {
                        imgMobilePhone.Visibility = Visibility.Visible;
                        flag = false;
                        MessageBox.Show("不合法！");
                        return;
                    }
                }
                else
                {
                    TeaUser.MobilePhone = null;
                }
                // As in add mode, MSN is copied without validation.
                TeaUser.MSN = txtMSN.Text == string.Empty ? null : txtMSN.Text.Trim();

                if (txtEmail.Text != string.Empty)
                {
                    if (MyValidator.IsEmail(txtEmail.Text))
                    {
                        TeaUser.Email = txtEmail.Text.Trim();
                        imgEmail.Visibility = Visibility.Hidden;
                    }
                    else
                    {
                        imgEmail.Visibility = Visibility.Visible;
                        flag = false;
                        MessageBox.Show("不合法！");
                        return;
                    }
                }
                else
                {
                    TeaUser.Email = null;
                }
                if (txtQQ.Text != string.Empty)
                {
                    if (MyValidator.IsQQ(txtQQ.Text))
                    {
                        TeaUser.QQ = txtQQ.Text.Trim();
                        imgQQ.Visibility = Visibility.Hidden;
                    }
                    else
                    {
                        imgQQ.Visibility = Visibility.Visible;
                        flag = false;
                        MessageBox.Show("不合法！");
                        return;
                    }
                }
                else
                {
                    TeaUser.QQ = null;
                }
                if (txtPostCode.Text != string.Empty)
                {
                    if (MyValidator.IsPostCode(txtPostCode.Text))
                    {
                        TeaUser.PostCode = txtPostCode.Text.Trim();
                        imgPostCode.Visibility = Visibility.Hidden;
                    }
                    else
                    {
                        imgPostCode.Visibility = Visibility.Visible;
                        flag = false;
                        MessageBox.Show("不合法！");
                        return;
                    }
                }
                else
                {
                    TeaUser.PostCode = null;
                }
                // With no department selected, TeaUser keeps its previous DepartmentId.
                Department department = lbTeachClass.SelectedItem as Department;
                if (department != null)
                {
                    TeaUser.DepartmentId = department.DepartmentID;
                }
                TeaUser.Address = txtAddress.Text == string.Empty ? null : txtAddress.Text.Trim();
                if (!flag)
                    return;
                // The password is never read here, so the Pwd already on TeaUser is sent
                // unchanged; this matches the disabled password box in edit mode.
                bool isModified = myWriteSysService.UpdateTeacherInfo(TeaUser);
                if (isModified)
                {
                    // Owner must be a TeacherInfoManage. Otherwise the cast or the call throws,
                    // and the exception is logged after the update has already succeeded, so the
                    // success message is skipped.
                    TeacherInfoManage _teacherInfoManage = (TeacherInfoManage)this.Owner;
                    // This runs only after a successful update and before the confirmation
                    // message. The arguments are fixed, so the call does not depend on anything in
                    // this form.
                    _teacherInfoManage.Binding(26, 1, "", "", "");
                    MessageBox.Show("修改成功.");
                }
                else
                {
                    MessageBox.Show("修改失败.");
                }
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "btnModify_Click", "ClassInfo.xaml");
            }
        }

        /// <summary>
        /// Clears only TextBox elements that are direct children of gdTeacherInfo. The date picker,
        /// radio buttons, department selection, error icons and any text boxes nested inside other
        /// panels keep their state.
        /// </summary>
        private void btnClean_Click(object sender, RoutedEventArgs e)
        {
            foreach (UIElement _uie in gdTeacherInfo.Children)
            {
                if (_uie is TextBox)
                {
                    ((TextBox)_uie).Text = string.Empty;
                }
            }
        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Runs once when the window loads, so IsModify and TeaUser must already be set by then for
        /// edit mode to work.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // A null or empty result leaves the list without items, so saves keep the existing
                // or default DepartmentId.
                Department[] departments = myWriteSysService.GetAllDepartment();
                if (departments != null && departments.Count() > 0)
                {
                    lbTeachClass.SelectedIndex = 0;
                    lbTeachClass.ItemsSource = departments;
                }
                // Every icon starts Collapsed so it takes no layout space; the handlers later
                // switch icons between Hidden and Visible. No handler here ever shows imgBrithday.
                imgBrithday.Visibility = Visibility.Collapsed;
                imgEmail.Visibility = Visibility.Collapsed;
                imgMobilePhone.Visibility = Visibility.Collapsed;
                imgPostCode.Visibility = Visibility.Collapsed;
                imgQQ.Visibility = Visibility.Collapsed;
                imgTelphone.Visibility = Visibility.Collapsed;
                imgUserNo.Visibility = Visibility.Collapsed;
                imgRealName.Visibility = Visibility.Collapsed;
                imgSysUserName.Visibility = Visibility.Collapsed;
                if (IsModify != null && IsModify == "modify")
                {
                    // In edit mode only Modify stays available, so one window instance never
                    // performs both operations.
                    btnAdd.Visibility = Visibility.Hidden;
                    // The password cannot be edited here, because btnModify_Click does not read
                    // this box.
                    txtPwd.IsEnabled = false;
                    // Null properties become empty text, and the rest are trimmed. The save
                    // handlers depend on this, since an empty box becomes null again for optional
                    // fields.
                    txtAddress.Text = TeaUser.Address == null ? "" : TeaUser.Address.Trim();
                    txtEmail.Text = TeaUser.Email == null ? "" : TeaUser.Email.Trim();
                    txtMobilePhone.Text = TeaUser.MobilePhone == null ? "" : TeaUser.MobilePhone.Trim();
                    txtMSN.Text = TeaUser.MSN == null ? "" : TeaUser.MSN.Trim();
                    txtPostCode.Text = TeaUser.PostCode == null ? "" : TeaUser.PostCode.Trim();
                    txtQQ.Text = TeaUser.QQ == null ? "" : TeaUser.QQ.Trim();
                    txtRealName.Text = TeaUser.RealName == null ? "" : TeaUser.RealName.Trim();
                    txtSysUserName.Text = TeaUser.SysUserName == null ? "" : TeaUser.SysUserName.Trim();
                    txtTelphone.Text = TeaUser.Telphone == null ? "" : TeaUser.Telphone.Trim();
                    txtUserNo.Text = TeaUser.UserNo == null ? "" : TeaUser.UserNo.Trim();
                    // Mirrors the save encoding: "0" checks the male button, and any other value,
                    // including null, checks the other button.
                    if (TeaUser.UserSex == "0")
                    {
                        rbtnMale.IsChecked = true;
                    }
                    else
                    {
                        rbtnFMale.IsChecked = true;
                    }
                    // A null Birthday leaves the picker empty. Otherwise the value is formatted in
                    // the current culture, and the save handlers parse it back the same way.
                    dpBrithday.Text = TeaUser.Birthday == null ? null : TeaUser.Birthday.ToString();
                }
                else
                {
                    // In add mode the Modify button is removed entirely, and TeaUser is not read.
                    btnModify.Visibility = Visibility.Collapsed;
                }
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "Window_Loaded", "ClassInfo.xaml");
            }
        }
    }
}
