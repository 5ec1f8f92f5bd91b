/*
 * Changes the password of either a teacher or an administrator through the shared service client.
 * On submit, UserType chooses the path, and the caller must set it beforehand. Each path loads its
 * record by an id from application settings. It then compares the hash of the typed old password
 * with the stored value, checks that both new entries match, stores the hash of the new password
 * and reports the outcome in a message box.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using WriteSysEntity.DB;
using WriteSysEntity.DBManager;
using WriteSys.WriteSysService;
namespace WriteSys.SystemSetting
{
    public partial class UserPasswordWindow
    {
        /// <summary>
        /// Created once in the constructor and reused by both password paths.
        /// </summary>
        WriteSysServiceClient myWriteSysService = null;
        Teacher myTeacher = null;
        SysAdmin mySysAdmin = null;
        
        /// <summary>
        /// 使用者类型（1是老师，2是管理员）
        /// </summary>
        public int UserType = 0;

        public UserPasswordWindow()
        {
            InitializeComponent();
            
            myWriteSysService = WcfManager.GetWriteSysService();
            
        }       

        /// <summary>
        /// 修改老师密码
        /// </summary>
        private void ModifyTeachPass()
        {
            try
            {
                myTeacher = myWriteSysService.GetTeacherById(WriteSys.Properties.Settings.Default.teaId);

                // The comparison is exact, so stray whitespace around the stored hash is trimmed
                // away. A null record or Pwd throws here and ends in the failure message.
                string oldPass = myTeacher.Pwd.Trim();
                string inputOldPass = PassWordToMd5.GetPassWord(pbOldPwd.Password);

                // The old password is checked first, so a wrong one returns before the new entries
                // are looked at and nothing is updated.
                if (oldPass != inputOldPass)
                {
                    MessageBox.Show("原密码不对，请输入正确的原密码！");
                    return;
                }

                // This is a plain string comparison, so two empty new entries pass and get hashed.
                if (pbNewPwd.Password != pbRepeatNewPwd.Password)
                {
                    MessageBox.Show("两次输入的密码不对，请重新输入！");
                    return;
                }

                // Only the local object changes here; the server sees the new value only through
                // the update call below.
                myTeacher.Pwd = PassWordToMd5.GetPassWord(pbNewPwd.Password);

                if (myWriteSysService.UpdateTeacherInfo(myTeacher))
                {
                    MessageBox.Show("修改成功！");
                }
                else
                {
                    MessageBox.Show("修改失败！");
                }
            }
            catch (Exception)
            {
                // Service faults and null results show the same message as an update that returns
                // false.
                MessageBox.Show("修改失败！");
            }
            
        }

        /// <summary>
        /// 修改管理员密码
        /// </summary>
        private void ModifySysAdmin()
        {
            try
            {
                // Same sequence as the teacher path, but using the administrator id and
                // administrator service calls.
                mySysAdmin = myWriteSysService.GetSysAdminById(WriteSys.Properties.Settings.Default.adminId);

                string oldPass = mySysAdmin.Pwd.Trim();
                string inputOldPass = PassWordToMd5.GetPassWord(pbOldPwd.Password);

                if (oldPass != inputOldPass)
                {
                    MessageBox.Show("原密码不对，请输入正确的原密码！");
                    return;
                }

                if (pbNewPwd.Password != pbRepeatNewPwd.Password)
                {
                    MessageBox.Show("两次输入的密码不对，请重新输入！");
                    return;
                }

                mySysAdmin.Pwd = PassWordToMd5.GetPassWord(pbNewPwd.Password);

                if (myWriteSysService.UpdateSysAdminInfo(mySysAdmin))
                {
                    MessageBox.Show("修改成功！");
                }
                else
                {
                    MessageBox.Show("修改失败！");
                }
            }
            catch (Exception)
            {
                MessageBox.Show("修改失败！");
            }
            
        }

        #region （按钮）
        /// <summary>
        /// UserType defaults to 0, and any value other than 1 or 2 makes submit do nothing.
        /// </summary>
        private void btnSubmit_Click(object sender, RoutedEventArgs e)
        {
            //1是老师，2是管理员
            if (UserType == 1)
            {
                ModifyTeachPass();
            }

            if (UserType == 2)
            {
                ModifySysAdmin();
            }
        }

        private void Window_MouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // DragMove needs the left button held down, so it runs only in that case.
            if (e.LeftButton == System.Windows.Input.MouseButtonState.Pressed)
            {
                DragMove();
            }
        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
        #endregion 
    }
}
