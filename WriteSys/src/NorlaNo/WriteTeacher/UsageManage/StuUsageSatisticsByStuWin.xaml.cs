/*
 * Shows exercise usage for each student in a selected class over a date range that falls within
 * one year. It fills a paged grid of per-student totals, four charts built from that grid's
 * current page, and a month-by-month table. The query button checks the dates, then runs Search,
 * which fills dgStuUsages through QueryMethod, then ByMonth, then the four StuExerLoad methods.
 * The chart methods read dgStuUsages.ItemsSource instead of calling the service, so they must run
 * after Search and only ever chart the rows of the current page. CURRENT and maxNum hold the
 * zero-based page and the page count the service last reported, and the paging buttons move
 * CURRENT and rerun Search.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Data;
using System.Windows.Controls.DataVisualization.Charting;
using System.Collections.ObjectModel;
using WriteSys;
using WriteSys.WriteSysService;
using WriteSysUtil;
using WriteSysEntity.DB;
using WriteSys.WriteTeacher.UsageManage;

namespace NorlaNo.WriteTeacher.UsageManage
{
    /// <summary>
    /// StuUsageSatisticsByStuWin.xaml 的交互逻辑
    /// </summary>
    public partial class StuUsageSatisticsByStuWin : Window
    {
        // 服务代理对象
        private WriteSysServiceClient myWriteSysService = null;

        //每页显示的数量
        protected const int Num = 10;
        // 翻页对象
        public int CURRENT = 0;
        // 总页数
        protected int maxNum;

        //年份
        private int year;

        public StuUsageSatisticsByStuWin()
        {
            InitializeComponent();
            // The service client is created once and reused by every query in this window.
            myWriteSysService = WcfManager.GetWriteSysService();
        }

        #region 初始化
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Only the class list is loaded here; no statistics are fetched until a class and
            // dates are chosen and the query button is pressed.
            ClassSetListBinding();

        }
        #endregion

        #region 查询班级
        private void ClassSetListBinding()
        {
            ClassSetList.ItemsSource = myWriteSysService.GetAllClassSet();
        }
        #endregion

        #region 选择班级
        /// <summary>
        /// Changing the class does not requery; the grids keep their old results until the query or
        /// paging buttons run Search.
        /// </summary>
        private void ClassSetList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
        }
        #endregion

        #region 跳转到指定页
        private void btnGo_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The typed number is one-based and must lie in 1..maxNum. A number outside that
                // range does nothing, while text that is not an integer throws and lands in the
                // catch below.
                if ((int.Parse(tbxPageNum.Text) <= maxNum) && (int.Parse(tbxPageNum.Text) > 0))
                {
                    // Converts to the zero-based index kept in CURRENT, e.g. typing 3 sets CURRENT
                    // to 2.
                    CURRENT = int.Parse(tbxPageNum.Text) - 1;
                    Search();
                }
            }
            catch (Exception)
            {
                // On unparsable input the current page is reloaded unchanged.
                Search();
            }
        }
        #endregion

        #region 取得向上一页数据
        private void btnUp_Click(object sender, RoutedEventArgs e)
        {

            try
            {
                // Stops at the first page, index 0.
                if (CURRENT > 0)
                {
                    CURRENT--;
                    Search();
                }
            }
            catch (Exception) { }
        }
        #endregion

        #region 取得向下一页数据
        private void btnNext_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // maxNum is a count and CURRENT is zero-based, so with 5 pages the last valid
                // index is 4 and the button stops there.
                if (CURRENT + 1 < maxNum)
                {
                    CURRENT++;
                    Search();
                }
            }
            catch (Exception ex) { throw ex; }
        }
        #endregion

        #region 取符合条件的记录数
        /// <summary>
        /// Runs only when a class is selected and a start and an end date are set. Otherwise the
        /// grid keeps whatever rows it already had.
        /// </summary>
        public void Search()
        {
            // Needs a selected ClassSet and non-empty start and end text; Convert.ToDateTime below
            // throws on text it cannot read as a date.
            if (ClassSetList.SelectedItem as ClassSet != null && StartDateTime.Text != null&&StartDateTime.Text!="" && !string.IsNullOrEmpty(EndDateTime.Text))
            {
                TeacherExerFilter filter = new TeacherExerFilter();                
                    filter.DStart = Convert.ToDateTime(StartDateTime.Text);                    
                    filter.DEnd = Convert.ToDateTime(EndDateTime.Text);
                    filter.exerType = "0";
                ClassSet cs = ClassSetList.SelectedItem as ClassSet;

                if (cs != null)
                {
                    filter.classSetId = cs.ClassSetID;
                }

                
                PageInfo page = new PageInfo();
                // Requests 18 rows per page (10 + 8), so the page size sent to the service is not
                // the Num constant itself.
                page.PageSize = Num+8;
                // CURRENT is sent as the zero-based page to fetch.
                page.CurrentPage = CURRENT;

                QueryMethod(filter, page);


            }

        }
        #endregion

        #region 查询
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // Both dates are checked here before ByMonth reads EndDateTime, since ByMonth itself
            // only checks the start date.
            if (string.IsNullOrEmpty(StartDateTime.Text) || string.IsNullOrEmpty(EndDateTime.Text))
            {
                MessageBox.Show("请选择开始和结束日期！");
                return;
            }
            TeacherExerFilter filter = new TeacherExerFilter();
            filter.DStart = Convert.ToDateTime(StartDateTime.Text);
            filter.DEnd = Convert.ToDateTime(EndDateTime.Text);

            int startYear = filter.DStart.Year;
            int endYear = filter.DEnd.Year;
            // ByMonth builds month columns from the start month to the end month, so both dates
            // must share a year; for example March to May gives columns 3, 4 and 5.
            if (startYear != endYear)
            {
                MessageBox.Show("请选择同一年！");
                return;
            }
            else
            {
                year = startYear;
                // Order matters: Search fills dgStuUsages first, and the four StuExerLoad calls
                // chart that grid's rows. If Search skips because no class is selected, the charts
                // show whatever page was already in the grid.
                Search();
                ByMonth();
                StuExerLoad();
                StuExerLoad1();
                StuExerLoad2();
                StuExerLoad3();
                TermStatistics();
            }
        }
        #endregion

        /// <summary>
        /// 学期
        /// </summary>
        private void TermStatistics()
        {
        }

        #region 记录数据的操作和翻页
        private void QueryMethod(TeacherExerFilter filter,PageInfo page)
        {
            PageInfo pageInfo = new PageInfo();
            // The service fills pageInfo through the out parameter with the page it returned and
            // the total page count, replacing the instance created above.
            StuExerStatistic[] WeekDaysSet = myWriteSysService.GetStuExerFilterByPage(out pageInfo,filter, page);
            // CURRENT and maxNum come from the service's answer, so the paging buttons work from
            // the server's page numbers rather than the requested ones.
            CURRENT = pageInfo.CurrentPage;
            tbkTotal.Text = pageInfo.PageNum.ToString();
            maxNum = pageInfo.PageNum;
            if (pageInfo.PageNum != 0)
            {
                tbkCurrentsize.Text = ( pageInfo.CurrentPage ).ToString();
            }
            else
            {
                tbkCurrentsize.Text = pageInfo.CurrentPage.ToString();
            }

            // Clearing ItemsSource first makes the grid drop the old rows before it binds the new
            // array.
            dgStuUsages.ItemsSource = null;
            dgStuUsages.ItemsSource = WeekDaysSet;
        }
        #endregion

        /// <summary>
        /// 按月查询
        /// </summary>
        public void ByMonth()
        {
            /*
            * 学生姓名   |  3  |   4 |
            *   张三  |  1 |   2  |
            *   李四  |  13 |   22 |
            * 
            * 
            */
            DataTable MonthStatistics = new DataTable();
            // Column 0 holds the student name; one column per month is appended after it, named by
            // the month number.
            MonthStatistics.Columns.Add(new DataColumn("姓名"));//添加学生姓名
            //计算查询月份
            if (ClassSetList.SelectedItem as ClassSet != null && StartDateTime.Text != null && StartDateTime.Text != "")
            {
                TeacherExerFilter filter = new TeacherExerFilter();
                filter.DStart = Convert.ToDateTime(StartDateTime.Text);
                filter.DEnd = Convert.ToDateTime(EndDateTime.Text);
                filter.exerType = "0";
                ClassSet cs = ClassSetList.SelectedItem as ClassSet;

                if (cs != null)
                {
                    filter.classSetId = cs.ClassSetID;
                }
                StuExerStatistic[] arr = myWriteSysService.GetStuExerFilterByMonth(filter);
                // Builds one entry per distinct StudentId and UserName pair. The list order fixes
                // each student's row index, so q[i] and Rows[i] stay in step in both loops below.
                var q = (from u in arr
                         group u by new { u.StudentId, u.UserName } into g
                         select new { UserName = g.Key.UserName, StudentId = g.Key.StudentId }
                        ).ToList();
                for (int i = 0; i < q.Count(); i++)
                {
                    var c = q[i];
                    DataRow dr = MonthStatistics.NewRow();
                    MonthStatistics.Rows.Add(dr);
                    // Rows are filled by position: row i holds the name of q[i].
                    MonthStatistics.Rows[i][0] = c.UserName;
                }

                int begMn = filter.DStart.Month;
                int endMn = filter.DEnd.Month;
               
                

                // column tracks the DataTable column index alongside the month: with begMn 3 and
                // endMn 5, months 3, 4 and 5 land in columns 1, 2 and 3.
                for (int i = begMn, column = 1; i <= endMn;i++ )
                {
                    MonthStatistics.Columns.Add(new DataColumn(i.ToString()));
                    // Only this month's records are scanned for each student.
                    List<StuExerStatistic> newSet = arr.Where(u => u.Month == i).ToList();
                    for (int row = 0; row < q.Count(); row++)
                    {
                        var c = q[row];
                       int userId = (int)c.StudentId;
                        var stus = newSet.Where(m => m.StudentId == userId);
                        if (stus.Count() > 0)
                        {
                            // If a student has several records for the month, the first record's
                            // MonthCount is used.
                            MonthStatistics.Rows[row][column] = stus.First().MonthCount;
                        }
                        else
                        {
                            // A student with no record for the month gets 0 rather than an empty
                            // cell.
                            MonthStatistics.Rows[row][column] = 0;
                        }
                    }

                    column++;
                }


            }
            dgStuUsagesByMonth.ItemsSource = null;
            // Without a selected class or start date, the grid gets a table with only the name
            // column and no rows.
            dgStuUsagesByMonth.ItemsSource = MonthStatistics.DefaultView;
        }

        #region 全部任务
        private void StuExerLoad()
        {
            try
            {
                // Reads the page Search just showed instead of querying. If the grid has no array
                // yet, the foreach throws and the empty catch leaves the chart as it was.
                StuExerStatistic[] stuExerStatistics = this.dgStuUsages.ItemsSource as StuExerStatistic[];
                ObservableCollection<KeyValuePair<string, int?>> MySeriesData = new ObservableCollection<KeyValuePair<string, int?>>();
                ObservableCollection<KeyValuePair<string, int?>> MySeriesData2 = new ObservableCollection<KeyValuePair<string, int?>>();
                int i = 1;
                foreach (StuExerStatistic stuExerStatistic in stuExerStatistics)
                {
                    // Each bar is keyed by the trimmed user name and valued by AllCount; a null
                    // UserName throws and is swallowed by the catch.
                    MySeriesData2.Add(new KeyValuePair<string, int?>(stuExerStatistic.UserName.Trim(), stuExerStatistic.AllCount));
                    i++;
                }

                // An empty page still replaces the chart source with an empty collection, so old
                // bars are cleared.
                if (MySeriesData2.Count > 0)
                    OverallScore.ItemsSource = MySeriesData2;
                else
                    OverallScore.ItemsSource = MySeriesData;
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region 没有做的任务
        private void StuExerLoad1()
        {
            try
            {
                StuExerStatistic[] stuExerStatistics = this.dgStuUsages.ItemsSource as StuExerStatistic[];
                ObservableCollection<KeyValuePair<string, int?>> MySeriesData = new ObservableCollection<KeyValuePair<string, int?>>();
                ObservableCollection<KeyValuePair<string, int?>> MySeriesData1 = new ObservableCollection<KeyValuePair<string, int?>>();
                int i = 1;
                foreach (StuExerStatistic stuExerStatistic in stuExerStatistics)
                {
                    // Same pattern as StuExerLoad, charting NoDoCount into OverallScore1.
                    MySeriesData1.Add(new KeyValuePair<string, int?>(stuExerStatistic.UserName.Trim(), stuExerStatistic.NoDoCount));
                    i++;
                }

                if (MySeriesData1.Count > 0)
                    OverallScore1.ItemsSource = MySeriesData1;
                else
                    OverallScore1.ItemsSource = MySeriesData;
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region 正在做的任务
        private void StuExerLoad2()
        {
            try
            {
                StuExerStatistic[] stuExerStatistics = this.dgStuUsages.ItemsSource as StuExerStatistic[];
                ObservableCollection<KeyValuePair<string, int?>> MySeriesData3 = new ObservableCollection<KeyValuePair<string, int?>>();
                ObservableCollection<KeyValuePair<string, int?>> MySeriesData2 = new ObservableCollection<KeyValuePair<string, int?>>();
                int i = 1;
                foreach (StuExerStatistic stuExerStatistic in stuExerStatistics)
                {
                    // Same pattern, charting DoingCount into OverallScore2.
                    MySeriesData2.Add(new KeyValuePair<string, int?>(stuExerStatistic.UserName.Trim(), stuExerStatistic.DoingCount));
                    i++;
                }

                if (MySeriesData2.Count > 0)
                    OverallScore2.ItemsSource = MySeriesData2;
                else
                    OverallScore2.ItemsSource = MySeriesData3;
            }
            catch (Exception)
            {
            }
        }
        #endregion
        /// <summary>
        /// 做完的任务
        /// </summary>
        private void StuExerLoad3()
        {
            try
            {
                StuExerStatistic[] stuExerStatistics = this.dgStuUsages.ItemsSource as StuExerStatistic[];
                ObservableCollection<KeyValuePair<string, int?>> MySeriesData4 = new ObservableCollection<KeyValuePair<string, int?>>();
                ObservableCollection<KeyValuePair<string, int?>> MySeriesData5 = new ObservableCollection<KeyValuePair<string, int?>>();
                int i = 1;
                foreach (StuExerStatistic stuExerStatistic in stuExerStatistics)
                {
                    // Same pattern, charting CompleteCount into OverallScore3.
                    MySeriesData5.Add(new KeyValuePair<string, int?>(stuExerStatistic.UserName.Trim(), stuExerStatistic.CompleteCount));
                    i++;
                }

                if (MySeriesData5.Count > 0)
                    OverallScore3.ItemsSource = MySeriesData5;
                else
                    OverallScore3.ItemsSource = MySeriesData4;
            }
            catch (Exception)
            {
            }
        }

        //详细信息
        private void btnStuExerDetails_Click(object sender, RoutedEventArgs e)
        {
            Button btn = sender as Button;

            //Row型
            StuExerStatistic stuExerStatistic = btn.DataContext as StuExerStatistic;
            // Each row's detail button inherits that row's StuExerStatistic as DataContext, which
            // is how the clicked student is found.
            if (stuExerStatistic != null)
            {
                int userId = stuExerStatistic.StudentId.Value;
               
                StuExerWindow seWin = new StuExerWindow();
                seWin.SysUserId = userId; // 学生Id
                // The class comes from the student record on the service, not from the class
                // selected in the list.
                seWin.classSetId = myWriteSysService.GetStudentById(userId).ClassSetID.Value;
                seWin.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                // Shown modally, so this window waits until the detail window closes.
                seWin.ShowDialog();
                
            }
        }
    }
}
