/*
 * Lists teacher exercise statistics for one department and date range, one server-side page at a
 * time, and shows the student results behind whichever row is selected. On load, the department
 * combo box is filled from the service. Search builds a TeacherExerFilter and a PageInfo from the
 * department, the two date boxes and the shared CURRENT page index. QueryMethod sends these to the
 * service and writes back the returned page index, the page count (maxNum) and the grid rows. The
 * paging buttons keep CURRENT within 0..maxNum-1 before calling Search again, and the
 * overall-score button hands the rows currently shown to a modal dialog.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using WriteSys.WriteSysService;
using WriteSysUtil;
using WriteSysEntity.DB;
using System.Windows.Controls.Primitives;

namespace NorlaNo.WriteTeacher.UsageManage
{
    /// <summary>
    /// 从习题角度查询作业
    /// </summary>
    public partial class TeaSatisticsByTeaExerWin : Window
    {
        protected const int Num = 10;
        /// <summary>
        /// Page count from the last QueryMethod call and the upper bound for the Go and Next
        /// buttons; it is 0 until a search has run, so those buttons do nothing before then.
        /// </summary>
        protected int maxNum;

        /// <summary>
        /// Created once in the constructor and reused by every query in this window.
        /// </summary>
        WriteSys.WriteSysService.WriteSysServiceClient myWriteSysService = null;
        public TeaSatisticsByTeaExerWin()
        {
            InitializeComponent();
            myWriteSysService = WriteSys.WcfManager.GetWriteSysService();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            ClassFilterBinding();
        }
        /// <summary>
        /// 绑定班级下拉框
        /// </summary>
        public void ClassFilterBinding()
        {
            DepartmentFilter.ItemsSource = myWriteSysService.GetAllDepartment();
        }

        private void dgCustomerSelect_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {

            // Runs when the grid selection changes. It needs a selected row and both date boxes
            // filled; when the selection is cleared, teaExer is null and the student list keeps
            // its previous contents.
            StuExerFilter filter = new StuExerFilter();
            TeachExerStatistic teaExer = TeacherExerSelect.SelectedItem as TeachExerStatistic;//从这里需要对习题，班级，时间进行自动搜索
            if (teaExer != null && !string.IsNullOrEmpty(StartDateTime.Text) && !string.IsNullOrEmpty(EndDateTime.Text))
            {
                int GroupStudentID = (int)teaExer.CreateUserId;
                filter.SysUserID = GroupStudentID;
                filter.PublishTime = Convert.ToDateTime(StartDateTime.Text);
                filter.ExerEndTime = Convert.ToDateTime(EndDateTime.Text);
                // Uses the same type code "0" that Search puts in TeacherExerFilter.exerType, so
                // both lists cover the same kind of exercise.
                filter.ExerType = "0";//练习
                StuExerStatistic[] allStuExers = myWriteSysService.GetStuExerStatisticByFilter(filter);
                lbExerStu.ItemsSource = allStuExers;

            }
        }


        //跳转按钮的点击事件
        private void btnGo_Click(object sender, RoutedEventArgs e)

        {
            try
            {
                // The typed number is 1-based while CURRENT is 0-based: with maxNum 5, typing 3
                // sets CURRENT to 2, and typing 0 or 6 does nothing. Text that is not a number
                // throws from int.Parse and lands in the catch below.
                if (int.Parse(tbxPageNum.Text) <= maxNum && int.Parse(tbxPageNum.Text) > 0)
                {
                    CURRENT = int.Parse(tbxPageNum.Text) - 1;
                    Search();
                }
            }
            catch (Exception)
            {
                // Non-numeric page text reloads the page held in CURRENT.
                Search();
            }
        }
        //向上箭头的点击事件
        private void btnUp_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // CURRENT 0 is the first page, so Up stops there.
                if (CURRENT > 0)
                {
                    CURRENT--;
                    Search();
                }
            }
            catch (Exception)
            {

            }
        }
        //向右箭头的点击事件
        private void btnNext_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // With maxNum 5 the last valid CURRENT is 4; from there Next does nothing.
                if (CURRENT + 1 < maxNum)
                {
                    CURRENT++;
                    Search();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // Re-runs the query on the page held in CURRENT, without first moving back to page 0.
            Search();
        }
        /// <summary>
        /// Zero-based page index shared by the paging handlers and Search; QueryMethod overwrites
        /// it with the page the service reports.
        /// </summary>
        public int CURRENT = 0;
        public void Search()//搜索方法
        {

            // A department, a start date and an end date are required; otherwise the search does nothing.
            if (DepartmentFilter.SelectedItem is Department && StartDateTime.Text != null && StartDateTime.Text != "" && !string.IsNullOrEmpty(EndDateTime.Text))
            {

                #region 每次都预先把条件进行定义
                TeacherExerFilter filter = new TeacherExerFilter();
                filter.DStart = Convert.ToDateTime(StartDateTime.Text);
                filter.DEnd = Convert.ToDateTime(EndDateTime.Text);
                filter.exerType = "0";
                if (DepartmentFilter.SelectedItem is Department)
                {
                    // The outer condition already requires a Department, so this check always
                    // passes here.
                    filter.DepartmentId = (DepartmentFilter.SelectedItem as Department).DepartmentID;
                }


                PageInfo page = new PageInfo();//后台分页信息
                // Fixed server-side page size of 18 rows; the page count in maxNum depends on it.
                page.PageSize = 18;
                page.CurrentPage = CURRENT;
                #endregion
                QueryMethod(filter, page);

            }

        }
        private void QueryMethod(TeacherExerFilter filter, PageInfo page)//用来查询作业情况
        {
            PageInfo page1 = new PageInfo();
            // The service returns the rows, and through page1 it reports the page actually served
            // and the total page count.
            TeachExerStatistic[] teaExers = myWriteSysService.GetTeachExerFilterByPage(out page1, filter, page);

            // Later Up/Next clicks start from the page the service reports, not from the one that
            // was requested.
            CURRENT = page1.CurrentPage;
            tbkTotal.Text = page1.PageNum.ToString();
            maxNum = page1.PageNum;
            if (page1.PageNum != 0)
            {
                // Shows the returned CurrentPage as it stands, the same zero-based value stored in
                // CURRENT.
                tbkCurrentsize.Text = page1.CurrentPage.ToString();
            }
            else
            {
                tbkCurrentsize.Text = page1.CurrentPage.ToString();
            }

            // Setting null first empties the grid and its selection, which raises SelectionChanged
            // with no selected row, before the new rows are bound.
            TeacherExerSelect.ItemsSource = null;
            TeacherExerSelect.ItemsSource = teaExers;

        }

        private void btnOverallScore_Click(object sender, RoutedEventArgs e)
        {
            //统计当前数据的总体评分情况
            TeachExerStatistic[] teaExers = TeacherExerSelect.ItemsSource as TeachExerStatistic[];
            WriteSys.WriteTeacher.UsageManage.TeaUsageOverallScoreWin win = new WriteSys.WriteTeacher.UsageManage.TeaUsageOverallScoreWin();
            win.teaExers = teaExers;
            win.WindowStartupLocation = WindowStartupLocation.CenterScreen;

            win.ShowDialog();
        }
    }
}
