/*
 * Provides a window for listing, adding, editing and deleting departments through the WCF service
 * client. On load it shows the submit button, hides the modify button and the name warning, and
 * fills the grid. Submit inserts a new department. The edit button copies the selected row into
 * the text boxes and remembers that object in editingDepartment, which switches the window to
 * modify mode. Modify writes the text back into that object and sends it to the service, and
 * cancel returns the window to add mode. Each handler that calls the service catches every
 * exception and logs its message with the handler and file name, without showing the error.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.ServiceModel;
using WriteSys.WriteSysService;


namespace WriteSys.WriteManager.DepartmentInfoManage
{
    /// <summary>
    /// DepartmentInfo.xaml 的交互逻辑
    /// </summary>
    public partial class DepartmentInfo : Window
    {
        #region Declaration

        /// <summary>
        /// Created once in the constructor and shared by every handler.
        /// </summary>
        private WriteSysService.WriteSysServiceClient myWriteSysService = null;

        /// <summary>
        /// The department whose values were copied into the text boxes for editing.
        /// </summary>
        private WriteSysEntity.DB.Department editingDepartment = null;
        #endregion Declaration


        #region Init
        public DepartmentInfo()
        {
            InitializeComponent();
            myWriteSysService = WcfManager.GetWriteSysService();
        }
        #endregion Init

        #region Method
        /// <summary>
        /// Called after a successful insert or update and after every delete attempt. If the call
        /// fails, the grid keeps its previous items and only a log entry is written.
        /// </summary>
        private void InitDepartmentInfo()
        {
            try
            {
                List<WriteSysEntity.DB.Department> DepartmentInfoList = myWriteSysService.GetAllDepartment().ToList<WriteSysEntity.DB.Department>();
                dgDepartment.ItemsSource = DepartmentInfoList;
            }
            catch (Exception ex)
            {
                WriteSysUtil.WriteSysLog.PrintLog(ex.Message, "InitDepartmentInfo", "DepartmentInfo.xaml");
            }
        }

        #endregion Method

        #region Event
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            btnSubmit.Visibility = Visibility.Visible;
            btnModify.Visibility = Visibility.Hidden;
            imgDepartmentName.Visibility = Visibility.Hidden;

            InitDepartmentInfo();
        }

        private void btnSubmit_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The name is trimmed, so a whitespace-only name such as "  " becomes empty. In
                // that case the warning image is shown and the service is never called.
                string DepartmentName = txtDepartmentName.Text.Trim();
                if (DepartmentName == string.Empty)
                {
                    imgDepartmentName.Visibility = Visibility.Visible;
                    return;
                }
                else
                {
                    imgDepartmentName.Visibility = Visibility.Hidden;
                }

                WriteSysEntity.DB.Department Departmentinfo = new WriteSysEntity.DB.Department();
                Departmentinfo.DepartmentName = DepartmentName;
                Departmentinfo.DepartmentDes = this.txtDepartmentDesc.Text.Trim();
                // The insert is blocked if the lookup by the trimmed name returns one or more
                // departments.
                List<WriteSysEntity.DB.Department> DepartmentList = myWriteSysService.GetDepartmentByDepartmentName(DepartmentName).ToList<WriteSysEntity.DB.Department>();
                if (DepartmentList.Count >= 1)
                {
                    MessageBox.Show("该班级信息已存在！！");
                    return;
                }
                // The text boxes are cleared only on success, so after a failure the user can
                // retry without retyping.
                bool flag = myWriteSysService.InsertDepartment(Departmentinfo);
                if (flag)
                {
                    InitDepartmentInfo();
                    MessageBox.Show("添加成功！");
                    this.txtDepartmentName.Text = string.Empty;
                    this.txtDepartmentDesc.Text = string.Empty;
                }
                else
                {
                    MessageBox.Show("添加失败！");
                }
            }
            catch (Exception ex)
            {
                WriteSysUtil.WriteSysLog.PrintLog(ex.Message, "btnSubmit_Click", "DepartmentInfo.xaml");
            }
        }

        /// <summary>
        /// Does nothing when no row is selected. The grid's own object reference is stored in
        /// editingDepartment, not a copy.
        /// </summary>
        public void btnDepartmentModify_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                WriteSysEntity.DB.Department Department = this.dgDepartment.SelectedItem as WriteSysEntity.DB.Department;
                if (Department != null)
                {
                    editingDepartment = Department;
                    txtDepartmentName.Text = Department.DepartmentName;
                    txtDepartmentDesc.Text = Department.DepartmentDes;
                    btnSubmit.Visibility = Visibility.Hidden;
                    btnModify.Visibility = Visibility.Visible;
                }
            }
            catch (Exception ex)
            {
                WriteSysUtil.WriteSysLog.PrintLog(ex.Message, "btnDepartmentModify_Click", "DepartmentInfo.xaml");
            }
        }

        public void btnDepartmentDel_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // With no row selected, Department is null. Reading DepartmentID then throws, and
                // the catch below logs the exception.
                WriteSysEntity.DB.Department Department = dgDepartment.SelectedItem as WriteSysEntity.DB.Department;

                bool flag = myWriteSysService.DeleteDepartment(Department.DepartmentID);
                if (flag)
                {
                    MessageBox.Show("删除成功！");
                    btnSubmit.Visibility = Visibility.Visible;
                    // Collapsed removes the button from the layout, while the other handlers use
                    // Hidden, which keeps its space.
                    btnModify.Visibility = Visibility.Collapsed;
                }
                else
                {
                    MessageBox.Show("删除失败！");
                }
                // The grid is reloaded whether or not the delete succeeded.
                InitDepartmentInfo();
            }
            catch (Exception ex)
            {
                WriteSysUtil.WriteSysLog.PrintLog(ex.Message, "btnDepartmentDel_Click", "DepartmentInfo.xaml");
            }
        }

        // datagrid中的序号自动递增1、2、3。。。
        private void dgDepartment_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            // GetIndex is zero-based, so the third row (index 2) gets the header 3.
            e.Row.Header = e.Row.GetIndex() + 1;
        }

        private void btnModify_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Depends on editingDepartment having been set by btnDepartmentModify_Click, since
                // the modify button is only shown after that. Unlike submit, this path makes no
                // duplicate-name check. If the update fails, the object keeps the new text until
                // the next reload.
                WriteSysEntity.DB.Department Department = editingDepartment;
                // The grid object chosen for editing is changed and then sent whole to
                // UpdateDepartment.
                Department.DepartmentName = txtDepartmentName.Text.Trim();
                Department.DepartmentDes = txtDepartmentDesc.Text.Trim();
                bool flag = myWriteSysService.UpdateDepartment(Department);
                if (flag)
                {
                    InitDepartmentInfo();
                    MessageBox.Show("修改成功！");
                    // On success the window returns to add mode. editingDepartment still points at
                    // the old object until the next edit replaces it.
                    txtDepartmentName.Text = string.Empty;
                    txtDepartmentDesc.Text = string.Empty;
                    btnSubmit.Visibility = Visibility.Visible;
                    btnModify.Visibility = Visibility.Hidden;
                }
                else
                {
                    MessageBox.Show("修改失败！");
                }
            }
            catch (Exception ex)
            {
                WriteSysUtil.WriteSysLog.PrintLog(ex.Message, "btnModify_Click", "DepartmentInfo.xaml");
            }
        }

        /// <summary>
        /// Resets only the text boxes and the buttons. editingDepartment and the name warning image
        /// are left as they are.
        /// </summary>
        private void btnCancle_Click(object sender, RoutedEventArgs e)
        {
            txtDepartmentName.Text = "";
            txtDepartmentDesc.Text = "";
            btnSubmit.Visibility = Visibility.Visible;
            btnModify.Visibility = Visibility.Hidden;
        }

        #endregion Event
    }
}
