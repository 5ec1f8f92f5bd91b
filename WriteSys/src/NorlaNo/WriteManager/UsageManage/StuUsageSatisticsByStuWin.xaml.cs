/*
 * Shows writing-exercise usage statistics for the students of one chosen class between two dates,
 * taken from the WCF WriteSys service. The search button checks that both dates fall in the same
 * year, then runs a paged query into the main grid, builds a per-month pivot table, and fills four
 * charts from the rows the paged query just loaded. Paging state lives in CURRENT and maxNum,
 * which QueryMethod refreshes from the server's reply and which the go, previous and next buttons
 * read. A row button opens a modal detail window for one student.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using WriteSysUtil;
using WriteSysEntity.DB;
using System.Collections.ObjectModel;

namespace NorlaNo.WriteManager.UsageManage
{
    /// <summary>
    /// StuUsageSatisticsByStuWin.xaml 的交互逻辑
    /// </summary>
    public partial class StuUsageSatisticsByStuWin : Window
    {
        /// <summary>
        /// Page-size constant; the paged query in Search sets its own page size of 18.
        /// </summary>
        protected const int Num = 10;
        /// <summary>
        /// Zero-based index of the page shown; QueryMethod overwrites it with the page the server
        /// actually returned.
        /// </summary>
        public int CURRENT = 0;
        /// <summary>
        /// Total page count from the last paged query; it stays 0 until a query has run, so the
        /// next button does nothing before that.
        /// </summary>
        protected int maxNum;

        private WriteSys.WriteSysService.WriteSysServiceClient myWriteSysService = null;

        public StuUsageSatisticsByStuWin()
        {
            InitializeComponent();
            // One service client is created per window and used by every query and lookup below.
            myWriteSysService = WriteSys.WcfManager.GetWriteSysService();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Only the class list is loaded at start; statistics appear after the search button is
            // pressed.
            ClassSetListBinding();
        }

        /// <summary>
        /// 获得班级集数据
        /// </summary>
        private void ClassSetListBinding()
        {
            ClassSetList.ItemsSource = myWriteSysService.GetAllClassSet();
        }

        private void ClassSetList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {

        }

        private void btnGo_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The text box is one-based while CURRENT is zero-based: typing 3 with maxNum 5
                // sets CURRENT to 2, while 0 or 6 is ignored.
                if (int.Parse(tbxPageNum.Text) <= maxNum && int.Parse(tbxPageNum.Text) > 0)
                {
                    CURRENT = int.Parse(tbxPageNum.Text) - 1;
                    Search();
                }
            }
            catch (Exception)
            {
                // Text that is not a number makes int.Parse throw, and the current page is then
                // simply queried again.
                Search();
            }

        }

        private void btnUp_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Stops at the first page, so CURRENT never goes below 0.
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

        private void btnNext_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // With maxNum 4, CURRENT can rise to 3 at most, the last zero-based page.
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

        /// <summary>
        /// 根据条件进行查询
        /// </summary>
        public void Search()
        {

            ClassSet selectClassSet = this.ClassSetList.SelectedItem as ClassSet;
            // Nothing is queried until a class, a start date and an end date are chosen.
            if (selectClassSet != null && StartDateTime.Text != null && StartDateTime.Text != "" && !string.IsNullOrEmpty(EndDateTime.Text))
            {
                TeacherExerFilter Filter = new TeacherExerFilter();
                Filter.DStart = Convert.ToDateTime(StartDateTime.Text);
                Filter.DEnd = Convert.ToDateTime(EndDateTime.Text);
                Filter.exerType = "0";                // 查询习作
                ClassSet classSet = this.ClassSetList.SelectedItem as ClassSet;
                if (classSet != null)
                {
                    Filter.classSetId = classSet.ClassSetID;
                }
                // The zero-based page index in CURRENT is sent as the requested page, 18 rows to a
                // page.
                PageInfo page = new PageInfo();//带入页码，每页条数
                page.PageSize = 18;
                page.CurrentPage = CURRENT;
                QueryMethod(Filter, page);
            }
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // Empty dates are rejected here, so ByMonth, which only checks the start date, always
            // gets an end date to convert.
            if (string.IsNullOrEmpty(StartDateTime.Text) || string.IsNullOrEmpty(EndDateTime.Text))
            {
                MessageBox.Show("请选择开始和结束日期！");
                return;
            }
            TeacherExerFilter Filter = new TeacherExerFilter();
            Filter.DStart = Convert.ToDateTime(StartDateTime.Text);
            Filter.DEnd = Convert.ToDateTime(EndDateTime.Text);
            int dsYear = Filter.DStart.Year;
            int deYear = Filter.DEnd.Year;
            // ByMonth builds its columns from month numbers alone, so a range from November to
            // February would give start month 11 and end month 2, and its loop would add no month
            // columns.
            if (dsYear != deYear)
            {
                MessageBox.Show("请选择同一年！");
            }
            else
            {
                year = dsYear;
                // Search has to run before the four chart loaders, because they read the rows it
                // puts into dgStuUsages.
                Search();
                ByMonth();
                StuExerLoad();
                StuExerLoad1();
                StuExerLoad2();
                StuExerLoad3();
                TermStatistics();
            }
        }

        private void TermStatistics()
        {

        }


        private void QueryMethod(TeacherExerFilter filter, PageInfo page)
        {
            PageInfo pageInfo = new PageInfo();

            // The server returns the page it actually served and the total page count through the
            // out parameter, and these replace the requested values.
            StuExerStatistic[] usages = myWriteSysService.GetStuExerFilterByPage(out pageInfo, filter, page);
            CURRENT = pageInfo.CurrentPage;
            tbkTotal.Text = pageInfo.PageNum.ToString();
            maxNum = pageInfo.PageNum;
            // With no pages the raw index is shown, normally 0, instead of a one-based page
            // number.
            if (pageInfo.PageNum != 0)
            {
                tbkCurrentsize.Text = (pageInfo.CurrentPage + 1).ToString();
            }
            else
            {
                tbkCurrentsize.Text = pageInfo.CurrentPage.ToString();
            }
            // The grid is cleared before the new array is bound.
            dgStuUsages.ItemsSource = null;
            dgStuUsages.ItemsSource = usages;
        }
        /// <summary>
        /// 按照月份显示
        /// </summary>
        public void ByMonth()
        {
            // Column 0 holds the student name and each following column holds one month, so for
            // March to May the columns are 姓名, 3, 4 and 5.
            System.Data.DataTable usageTable = new System.Data.DataTable();
            usageTable.Columns.Add(new System.Data.DataColumn("姓名"));
            ClassSet selectClassSet = this.ClassSetList.SelectedItem as ClassSet;
            if (selectClassSet != null && StartDateTime.Text != null && StartDateTime.Text != "")
            {
                TeacherExerFilter Filter = new TeacherExerFilter();
                Filter.DStart = Convert.ToDateTime(StartDateTime.Text);
                Filter.DEnd = Convert.ToDateTime(EndDateTime.Text);
                Filter.exerType = "0";                // 查询习作
                ClassSet classSet = this.ClassSetList.SelectedItem as ClassSet;
                if (classSet != null)
                {
                    Filter.classSetId = classSet.ClassSetID;
                }
                StuExerStatistic[] usages = myWriteSysService.GetStuExerFilterByMonth(Filter);
                //获得学生id和名字
                var stu = usages.GroupBy(u => new { u.StudentId, u.UserName }).Select(g => new { g.Key.UserName, g.Key.StudentId }).ToList();
                for (int i = 0; i < stu.Count(); i++)
                {
                    var t = stu[i];
                    var dr = usageTable.NewRow();
                    usageTable.Rows.Add(dr);
                    usageTable.Rows[i][0] = t.UserName;
                }
                // Column index j starts at 1 for the start month and goes up by one each month, so
                // month i ends up in column i - ds + 1.
                int ds = Filter.DStart.Month;
                int de = Filter.DEnd.Month;
                int j = 1;
                for (int i = ds; i <= de; i++)
                {

                    usageTable.Columns.Add(new System.Data.DataColumn(i.ToString()));
                    // Statistics for the month being filled; the cell gets the first matching
                    // record's MonthCount, or 0 if the student has none that month.
                    List<StuExerStatistic> list = usages.Where(u => u.Month == i).ToList();
                    for (int a = 0; a < stu.Count(); a++)
                    {
                        var t = stu[a];
                        int userId = t.StudentId.Value;
                        var list1 = list.Where(m => m.StudentId == userId);
                        if (list1.Count() > 0)
                            usageTable.Rows[a][j] = list1.First().MonthCount;
                        else
                            usageTable.Rows[a][j] = 0;
                    }
                    j++;
                }
            }
            // Without a selected class or start date, the grid is bound to a table that only has
            // the name column and no rows.
            dgStuUsagesByMonth.ItemsSource = null;
            dgStuUsagesByMonth.ItemsSource = usageTable.DefaultView;
        }

        int year;

        private void StuExerLoad()    //建立智能写分布统计表
        {

            try
            {
                // Reads the rows Search just bound; if that grid was never filled the cast gives
                // null, the loop throws, and the catch leaves the chart's previous source in
                // place.
                var usages = dgStuUsages.ItemsSource as StuExerStatistic[];

                var scorelevel = new ObservableCollection<KeyValuePair<string, int?>>();
                var scorelevel1 = new ObservableCollection<KeyValuePair<string, int?>>();
                int i = 1;
                foreach (var u in usages)
                {
                    // Each bar pairs a trimmed student name with that student's total count; the
                    // counter i is not read afterwards.
                    scorelevel1.Add(new KeyValuePair<string, int?>(u.UserName.Trim(), u.AllCount));
                    i++;
                }
                if (scorelevel1.Count > 0)
                    OverallScore.ItemsSource = scorelevel1;
                else
                    OverallScore.ItemsSource = scorelevel;
            }
            catch (Exception)
            {
            }
        }

        private void StuExerLoad1()    //建立智能写分布统计表
        {

            try
            {
                var usages = dgStuUsages.ItemsSource as StuExerStatistic[];

                var scorelevel = new ObservableCollection<KeyValuePair<string, int?>>();
                var scorelevel1 = new ObservableCollection<KeyValuePair<string, int?>>();
                int i = 1;
                foreach (var u in usages)
                {
                    // Same as StuExerLoad but charts NoDoCount into OverallScore1.
                    scorelevel1.Add(new KeyValuePair<string, int?>(u.UserName.Trim(), u.NoDoCount));
                    i++;
                }
                if (scorelevel1.Count > 0)
                    OverallScore1.ItemsSource = scorelevel1;
                else
                    OverallScore1.ItemsSource = scorelevel;
            }
            catch (Exception)
            {
            }
        }

        private void StuExerLoad2()    //建立智能写分布统计表
        {

            try
            {
                var usages = dgStuUsages.ItemsSource as StuExerStatistic[];

                var scorelevel = new ObservableCollection<KeyValuePair<string, int?>>();
                var scorelevel1 = new ObservableCollection<KeyValuePair<string, int?>>();
                int i = 1;
                foreach (var u in usages)
                {
                    // Same as StuExerLoad but charts DoingCount into OverallScore2.
                    scorelevel1.Add(new KeyValuePair<string, int?>(u.UserName.Trim(), u.DoingCount));
                    i++;
                }
                if (scorelevel1.Count > 0)
                    OverallScore2.ItemsSource = scorelevel1;
                else
                    OverallScore2.ItemsSource = scorelevel;
            }
            catch (Exception)
            {
            }
        }

        private void StuExerLoad3()    //建立智能写分布统计表
        {

            try
            {
                var usages = dgStuUsages.ItemsSource as StuExerStatistic[];

                var scorelevel = new ObservableCollection<KeyValuePair<string, int?>>();
                var scorelevel1 = new ObservableCollection<KeyValuePair<string, int?>>();
                int i = 1;
                foreach (var u in usages)
                {
                    // Same as StuExerLoad but charts CompleteCount into OverallScore3.
                    scorelevel1.Add(new KeyValuePair<string, int?>(u.UserName.Trim(), u.CompleteCount));
                    i++;
                }
                if (scorelevel1.Count > 0)
                    OverallScore3.ItemsSource = scorelevel1;
                else
                    OverallScore3.ItemsSource = scorelevel;
            }
            catch (Exception)
            {
            }
        }

        private void btnStuExerDetails_Click(object sender, RoutedEventArgs e)
        {
            Button btn = sender as Button;
            // The clicked button's DataContext is the row item it sits in; any other context makes
            // the click do nothing.
            StuExerStatistic es = btn.DataContext as StuExerStatistic;
            if (es != null)
            {
                int userId = es.StudentId.Value;
                // The class set is fetched again through the service from the student record
                // instead of the class selected in this window.
                int classSetId = myWriteSysService.GetStudentById(userId).ClassSetID.Value;
                WriteSys.WriteManager.UsageManage.StuExerWindow stuExerWin = new WriteSys.WriteManager.UsageManage.StuExerWindow();
                stuExerWin.SysUserId = userId;
                stuExerWin.classSetId = classSetId;
                stuExerWin.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
                // ShowDialog blocks this window until the detail window is closed.
                stuExerWin.ShowDialog();
            }
        }
    }
}
