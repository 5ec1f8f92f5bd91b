/*
 * Lets the teacher from the application settings list, add and delete courseware types through the
 * service. Each change the service reports as successful is followed by QueryMethod, which reloads
 * that teacher's types into the list box. Errors in the three handlers are written to the log
 * through WriteSysLog rather than shown to the user.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using WriteSysEntity.DB;
using WriteSysUtil;

namespace WriteSys.WriteTeacher.CourseWare
{
    /// <summary>
    /// CourseTypeManage.xaml 的交互逻辑
    /// </summary>
    public partial class CourseTypeManage : Window
    {
        private List<WriteSysEntity.DB.CourseWareType> Y_data1;
        /// <summary>
        /// Teacher id read from the application settings when the window is created; it scopes both
        /// the listed types and any new type.
        /// </summary>
        private int teaID = Properties.Settings.Default.teaId;
        private WriteSysService.WriteSysServiceClient myWriteSysService = null;
        public CourseTypeManage()
        {
            InitializeComponent();
            myWriteSysService = WcfManager.GetWriteSysService();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                this.QueryMethod();
            }
            catch (Exception ex)
            {

                WriteSysLog.PrintLog(ex.Message, "Window_Loaded", "CourseTypeManage.xaml.cs");
            }
        }

        /// <summary>
        /// 查询方法
        /// </summary>
        public void QueryMethod()
        {

            this.Y_data1 = myWriteSysService.GetAllCourseTypeByTea(teaID).ToList<CourseWareType>();
            // Clearing ItemsSource first makes the list box drop its old items before the freshly
            // loaded list is attached.
            this.lboxExer.ItemsSource = null;
            this.lboxExer.ItemsSource = this.Y_data1;
        }

        private void btnAdd_Click(object sender, RoutedEventArgs e)
        {
            // A blank or whitespace-only name does nothing and shows no message.
            if (!string.IsNullOrEmpty(this.txtTypeName.Text.Trim()))
            {
                try
                {
                    bool flag = false;
                    CourseWareType item = new CourseWareType();
                    item.CourseTypeName = this.txtTypeName.Text.Trim();
                    item.SysUserID = teaID;
                    flag = myWriteSysService.AddCourseType(item);
                    // The text box is cleared and the list reloaded only when the service returns
                    // true; a false result leaves the typed name in place.
                    if (flag)
                    {
                        this.txtTypeName.Text = string.Empty;
                        this.QueryMethod();
                    }
                }
                catch (Exception ex)
                {

                    WriteSysLog.PrintLog(ex.Message, "btnAdd_Click", "CourseTypeManage.xaml.cs");
                }
            }
        }

        private void btnDel_Click(object sender, RoutedEventArgs e)
        {
            // The prompt says courseware of the deleted type becomes uncategorised; no such
            // reassignment happens in this window.
            MessageBoxResult rs = MessageBox.Show("所有属于该类型的课件将会被设为“未分类”，确认删除所选类型？", "提示", MessageBoxButton.YesNo, MessageBoxImage.Question);
            if (rs == MessageBoxResult.Yes)
            {
                try
                {
                    WriteSysEntity.DB.CourseWareType cwt = new CourseWareType();
                    bool flag = false;

                    // With nothing selected cwt is null, flag stays false and nothing is deleted
                    // or reloaded, even after the user confirmed.
                    cwt = this.lboxExer.SelectedItem as CourseWareType;

                    if (cwt != null)
                    {
                        flag = myWriteSysService.DeleteCourseType(cwt.CourseTypeID);
                    }
                    if (flag)
                    {
                        this.QueryMethod();
                    }
                }
                catch (Exception ex)
                {

                    WriteSysLog.PrintLog(ex.Message, "btnDel_Click", "CourseTypeManage.xaml.cs");
                }
            }
        }
    }
}
