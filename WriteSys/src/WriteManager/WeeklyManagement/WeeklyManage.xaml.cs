/*
 * Lets a manager browse teachers' weekly reports in a window. Every teacher is loaded into a list
 * when the window opens. Picking a teacher shows that teacher's reports. The submit button shows
 * every teacher's reports within the dates typed into the two date boxes. Reports are always
 * fetched in full from the service and filtered here. Each report row has a details button that
 * opens a modal details window. Load errors are caught and ignored, so the grids simply keep what
 * they showed before.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using WriteSys.WriteManager.WeeklyManagement;
using WriteSys.WriteSysService;
using WriteSysEntity.DB;
using WriteSysUtil;
using WriteSys.WriteTeacher.WriteStuExer;

namespace WriteSys.WriteManager.WeeklyManagement
{
    /// <summary>
    /// WeeklyManage.xaml 的交互逻辑
    /// </summary>
    public partial class WeeklyManage : Window
    {
        /// <summary>
        /// Assigned in the constructor; every data load in this window goes through this client.
        /// </summary>
        private WriteSysService.WriteSysServiceClient myWriteSysService = null;

        int teaID = Properties.Settings.Default.teaId;

        public WeeklyManage()
        {
            InitializeComponent();
            // Must come before InitTeaList, which calls the service through this client.
            myWriteSysService = WcfManager.GetWriteSysService();
            InitTeaList();
        }

        private void InitTeaList()
        {
            WriteSysEntity.DB.Teacher[] teas = myWriteSysService.GetAllTeachInfo();
            dgTeaList.ItemsSource=teas;
        }

        private void InitWeeklys()
        {

            try
            {
                // Both date boxes must be filled; otherwise nothing happens and the grid keeps its
                // earlier items.
                if (NowStartDateTime.Text != "" && NowStartDateTime.Text != null && NowEndDateTime.Text != "" && NowEndDateTime.Text != null)
                {
                    // Text that DateTime.Parse cannot read throws, and the catch below swallows
                    // it, so the grid is left unchanged.
                    DateTime startDate = DateTime.Parse(NowStartDateTime.Text);
                    DateTime endDate = DateTime.Parse(NowEndDateTime.Text);
                    WeeklyEntity[] weeklys = myWriteSysService.GetAllWeeklyEx();
                    // Every report is fetched and then filtered here. The parsed dates are
                    // midnight, so the range runs to the end of the end day.
                    var weeklist = from m in weeklys
                                   where m.NowDate >= startDate && m.NowDate < endDate.AddDays(1)
                                   select m;

                    // The grid is bound to the deferred LINQ query, which runs over the already
                    // fetched array.
                    dgWeeklyListAllTea.ItemsSource = weeklist;
                }

            }
            catch (Exception e)
            {
                
            }
        }

        private void btnSubmit_Click(object sender, RoutedEventArgs e)
        {
            InitWeeklys();
        }

        private void dgClassSet_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            // Row headers are one-based: the row at index 0 shows 1.
            e.Row.Header = (e.Row.GetIndex() + 1);
        }

        private void btnModify_Click(object sender, RoutedEventArgs e)
        {

        }

        private void btnWeeklyDetails_Click(object sender, RoutedEventArgs e)
        {
            Button WeeklyBtn = sender as Button;
            // The button's DataContext is its row item. A WeeklyEntity row carries its own
            // RealName for the title and is passed through cs.
            WeeklyEntity weeklys = WeeklyBtn.DataContext as WeeklyEntity;
            if (weeklys != null)
            {
                DetailsWeekly DetailsWeekly = new DetailsWeekly();
                DetailsWeekly.Title = weeklys.RealName + "的周报详情";
                DetailsWeekly.cs = weeklys;
                DetailsWeekly.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                // ShowDialog blocks until the details window is closed.
                DetailsWeekly.ShowDialog();
            }
            else
            {
                // Otherwise the row is tried as Weeklys and passed through ws. The name comes from
                // the teacher selected in dgTeaList, so no details window opens unless a teacher
                // is selected.
                Weeklys weeklysNum = WeeklyBtn.DataContext as Weeklys;
                WriteSysEntity.DB.Teacher teacher = dgTeaList.SelectedItem as WriteSysEntity.DB.Teacher;
                if (weeklysNum != null && teacher != null)
                {
                    DetailsWeekly DetailsWeekly = new DetailsWeekly();
                    DetailsWeekly.Title = teacher.RealName + "的周报详情";
                    DetailsWeekly.ws = weeklysNum;
                    DetailsWeekly.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                    DetailsWeekly.ShowDialog();
                }
            }
           
        }

        /// <summary>
        /// Rebuilds the selected teacher's report grid. The teacher's SysUserID is matched against
        /// WeeklyUserId, and the date range is applied only when both boxes are filled. Changing
        /// the dates alone does not refresh this grid until the selection changes.
        /// </summary>
        private void dgTeaList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                WriteSysEntity.DB.Teacher teacher = dgTeaList.SelectedItem as WriteSysEntity.DB.Teacher;

                if (teacher != null)
                {
                    int teaId = teacher.SysUserID;

                    // All reports are fetched on every selection change and then filtered by owner
                    // here.
                    var weeklys = from m in myWriteSysService.GetAllWeekly()
                                  where m.WeeklyUserId == teaId
                                  select m;

                    if (NowStartDateTime.Text != "" && NowStartDateTime.Text != null && NowEndDateTime.Text != "" && NowEndDateTime.Text != null)
                    {
                        DateTime startDate = DateTime.Parse(NowStartDateTime.Text);
                        DateTime endDate = DateTime.Parse(NowEndDateTime.Text);
                        weeklys = from m in weeklys
                                  where m.NowDate >= startDate && m.NowDate < endDate.AddDays(1)
                                  select m;

                    }

                    dgWeeklyList.ItemsSource = weeklys;
                }

            }
            catch (Exception ex)
            {
                
            }
        }


    }
}
