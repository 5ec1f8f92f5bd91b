/*
 * Shows, for one check type and exercise, the check content of each student in a supplied list.
 * The caller sets userCheckTypeId, teaExerId and StuIdList before the window loads. On load, the
 * ids are turned into plain ints and the matching students fill lbStu. Selecting a student fetches
 * that student's check rows into dgExer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using WriteSys.WriteSysService;
using WriteSysUtil;
using WriteSysEntity.DB;

namespace WriteSys.WriteTeacher.WriteStuExer
{
    /// <summary>
    /// UserCheckDetailsWindow.xaml 的交互逻辑
    /// </summary>
    public partial class UserCheckDetailsWindow : Window
    {
        int SysUserID = Properties.Settings.Default.teaId;

        public StuExerEntity myTeachExer = null;

        public WriteSysEntity.DB.TeachExer teachexer = null;

        private WriteSysService.WriteSysServiceClient myWriteSysService = null;

        private string btnType = string.Empty;

        public string exerType = "0";


        /// <summary>
        /// Zero counts as unset: the student list is not loaded, and selecting a student does
        /// nothing.
        /// </summary>
        public int userCheckTypeId;

        public int teaExerId;

        /// <summary>
        /// Nullable ids that are converted on load; a null entry makes the cast throw, and lbStu
        /// stays empty.
        /// </summary>
        public IEnumerable<int?> StuIdList = null;

        public UserCheckDetailsWindow()
        {
            InitializeComponent();
            myWriteSysService = WcfManager.GetWriteSysService();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            Load();
        }

        private void Load()
        {
            try
            {

                // Count() enumerates StuIdList once here, and the foreach below enumerates it
                // again.
                if (userCheckTypeId != 0 && StuIdList !=null && StuIdList.Count() > 0)
                {
                    List<int> StuIds = new List<int>();

                    foreach (int? StuId in StuIdList)
                    {
                        StuIds.Add((int)StuId);
                    }

                    // The students come back from the service in one call for the whole id array.
                    Student[] students = myWriteSysService.GetStudentByStuIds(StuIds.ToArray());

                    lbStu.ItemsSource = students;
                }

            }
            catch (Exception ex)
            {
                
            }
        }

        private void lbStu_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                Student stu = lbStu.SelectedItem as Student;

                if (userCheckTypeId != 0 && stu != null)
                {
                    int sysUserId = stu.SysUserID;

                    // The arguments are the student's SysUserID, the check type and the exercise
                    // id, in that order.
                    SentUserCheckDetailsEntity[] userCheckDetail = myWriteSysService.GetStuExerCheckContent(sysUserId, userCheckTypeId, teaExerId);

                    // A null result clears the grid, so an earlier student's rows are not left
                    // showing.
                    if (userCheckDetail != null)
                    {
                        dgExer.ItemsSource = userCheckDetail;
                    }
                    else
                    {
                        dgExer.ItemsSource = null;
                    }
                }

            }
            catch (Exception ex)
            {
                // On a service error the grid is cleared and the message is shown, unlike in Load,
                // where errors are silently ignored.
                dgExer.ItemsSource = null;
                MessageBox.Show(ex.Message);
                
            }
        }
    }
}
