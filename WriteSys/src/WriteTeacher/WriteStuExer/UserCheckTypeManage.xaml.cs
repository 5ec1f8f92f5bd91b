/*
 * Window for listing, adding, renaming and deleting user check types through the WCF service
 * client. After each successful service call, UserCheckTypeLoad refetches the whole list into
 * dgCheck. Renaming is a mode: dgModify_Click stores the selected row in uct and swaps the visible
 * buttons from Add to Modify and Cancel. A successful btnModify_Click or btnCanel_Click then
 * clears uct and swaps the buttons back. Service errors are caught and dropped without any
 * message.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using WriteSysEntity.DB;
using WriteSys.WriteSysService;

namespace WriteSys.WriteTeacher.WriteStuExer
{
    public partial class UserCheckTypeManage : Window
    {
        WriteSysServiceClient myWriteSysService = null;
        /// <summary>
        /// Row being renamed; non-null only between dgModify_Click and either a successful modify
        /// or a cancel.
        /// </summary>
        UserCheckType uct = null;
        public UserCheckTypeManage()
        {
            InitializeComponent();
            myWriteSysService = WcfManager.GetWriteSysService();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            UserCheckTypeLoad();
        }

         private void UserCheckTypeLoad()
         {
             try
             {
                 // Any exception during the fetch is swallowed, leaving the previous grid contents
                 // in place.
                 dgCheck.ItemsSource = myWriteSysService.GetAllUserCheckType();
             }
             catch (Exception e)
             { }
         }

        private void DataGrid_LoadingRow(object sender, DataGridRowEventArgs e)
        {
             e.Row.Header = e.Row.GetIndex() + 1;
        }

        private void dgModify_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                uct = dgCheck.SelectedItem as UserCheckType;
                if (uct != null)
                {
                    txtCheckName.Text = uct.UserCheckTypeName.Trim();
                    btnAdd.Visibility = Visibility.Collapsed;
                    btnModify.Visibility = Visibility.Visible;
                    btnCanel.Visibility = Visibility.Visible;
                }
            }
            catch (Exception ex)
            { }

        }

        private void dgDel_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                UserCheckType article = dgCheck.SelectedItem as UserCheckType;
                // Deletes without confirmation; nothing visible happens with no selection or when
                // the service returns false.
                if (article == null)
                {
                    return;
                }
               
               bool flag = myWriteSysService.DeleteUserCheckType(article.UserCheckTypeId);
               if (flag)
                   UserCheckTypeLoad();
            }
            catch (Exception ee)
            { }

        }

        private void btnAdd_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Only an empty string is rejected; the name is trimmed before insertion, and the
                // text box is not cleared after adding.
                if (string.IsNullOrEmpty(txtCheckName.Text))
                {
                    MessageBox.Show("请输入类别!");
                    return;
                }
                UserCheckType m = new UserCheckType();
                m.UserCheckTypeName = txtCheckName.Text.Trim();
                bool flag = myWriteSysService.InsertUserCheckType(m);
                if (flag)
                    UserCheckTypeLoad();
            }
            catch (Exception ex)
            { }
            
        }

        private void btnModify_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (uct != null)
                {
                    if (string.IsNullOrEmpty(txtCheckName.Text))
                    {
                        MessageBox.Show("请输入类别!");
                        return;
                    }
                    // The new name is written onto the grid's row object before the update; on a
                    // false result the window stays in modify mode.
                    uct.UserCheckTypeName = txtCheckName.Text.Trim();
                    bool flag = myWriteSysService.UpdateUserCheckType(uct);
                    if (flag)
                    {
                        UserCheckTypeLoad();
                        uct = null;
                        btnAdd.Visibility = Visibility.Visible;
                        btnModify.Visibility = Visibility.Collapsed;
                        btnCanel.Visibility = Visibility.Collapsed;

                    }

                }

            }
            catch (Exception ex)
            { }
            
        }

        private void btnCanel_Click(object sender, RoutedEventArgs e)
        {
            // Cancel leaves the text box content untouched.
            uct = null;
            btnAdd.Visibility = Visibility.Visible;
            btnModify.Visibility = Visibility.Collapsed;
            btnCanel.Visibility = Visibility.Collapsed;

        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
    }
}
