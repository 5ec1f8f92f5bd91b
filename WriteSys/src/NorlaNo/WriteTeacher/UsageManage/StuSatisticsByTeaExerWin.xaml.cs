/*
 * Shows a teacher's published exercises for one class and date range, a page at a time, and the
 * per-student results of the exercise picked in the grid. On load the class box is filled from the
 * service and its first class selected. Search then builds a filter from that class, the two dates
 * and the teacher id from settings, and QueryMethod loads one page into the exercise grid. CURRENT
 * and maxNum are shared by the paging buttons and are reset from each server reply, so Go and Next
 * do nothing until a search has set maxNum.
 */
using System.Windows;
using WriteSys;
using System;
using System.Windows.Controls.DataVisualization.Charting;
using System.Linq;
using WriteSysEntity.DB;

namespace NorlaNo.WriteTeacher.UsageManage
{
    /// <summary>
    /// StuSatisticsByTeaExerWin.xaml 的交互逻辑
    /// </summary>
    public partial class StuSatisticsByTeaExerWin : Window
    {
        /// <summary>
        /// Read once when the window is created; it scopes both the class list and the exercise
        /// query.
        /// </summary>
        private int SysUserID = WriteSys.Properties.Settings.Default.teaId;
        protected const int Num = 10;//每页显示的教师作业数
        /// <summary>
        /// Page count from the last server reply; it stays 0 until a search has run.
        /// </summary>
        protected int maxNum;//最大页首
        /// <summary>
        /// Zero-based page index; the page label shows it plus one.
        /// </summary>
        public int CURRENT = 0;//当前页数
        WriteSys.WriteSysService.WriteSysServiceClient myWriteSysService = null;
        

        public StuSatisticsByTeaExerWin()
        {
            InitializeComponent();
            myWriteSysService = WriteSys.WcfManager.GetWriteSysService();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            ClassFilterBinding();
        }

        //班级筛选条件绑定
        public void ClassFilterBinding()
        {
            try
            {
                // Any service error is swallowed by the catch, which leaves the class box empty
                // and Search with nothing to query.
                var classList = myWriteSysService.GetTeachClassInfoByTeaId(SysUserID).ToList();

                if (classList != null)
                {
                    if (classList.Any())
                    {
                        ClassFilter.ItemsSource = classList;
                        // Selecting the first class gives Search a class without the user having
                        // to choose one.
                        ClassFilter.SelectedIndex = 0;
                    }
                }
                
            }
            catch(Exception)
            {

            }
        }

        //行改变函数
        private void dgCustomerSelect_SelectionChanged(object sender,
                                                              System.Windows.Controls.SelectionChangedEventArgs e)
        {
            WriteSysUtil.StuExerFilter filter = new WriteSysUtil.StuExerFilter();
            WriteSysUtil.TeachExerStatistic teachExer = CustomerSelect.SelectedItem 
                                                                        as WriteSysUtil.TeachExerStatistic;
            if (teachExer == null)
            {
                return;
            }
            int tem = teachExer.TeachExerID;
            filter.TeachExerID = tem;
            try
            {
                // An empty or unreadable date makes the conversion throw, and the catch leaves the
                // student list as it was.
                filter.PublishTime = Convert.ToDateTime(this.StartDateTime.Text);
                filter.ExerEndTime = Convert.ToDateTime(this.EndDateTime.Text);
                // The same type code "0" that Search sends, so the student query covers the kind
                // of exercises listed in the grid.
                filter.ExerType = "0";

                var result = myWriteSysService.GetStuExerStatisticByFilter(filter);

                lbExerStu.ItemsSource = result;
            }
            catch (Exception)
            {

            }
        }

        //点击Go按钮，跳转
        private void btnGo_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The typed number is one-based and accepted only from 1 to maxNum; with maxNum 3,
                // typing 2 sets CURRENT to 1. Text that is not a number makes int.Parse throw, and
                // the catch re-runs Search on the current page.
                if (int.Parse(tbxPageNum.Text) <= maxNum && int.Parse(tbxPageNum.Text) > 0)
                {
                    CURRENT = int.Parse(tbxPageNum.Text) - 1;
                    this.Search();
                }
            }
            catch (Exception)
            {
                this.Search();
            }
        }
        //上一页
        private void btnUp_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Stops at the first page, index 0.
                if (CURRENT > 0)
                {
                    CURRENT--;
                    this.Search();
                }
            }
            catch (Exception)
            {

            }
        }
        //下一页
        private void btnNext_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // With 3 pages, Next moves only from index 0 or 1, so the last index reached is 2.
                if (CURRENT + 1 < maxNum)
                {
                    CURRENT++;
                    this.Search();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        ////根据“教师Id”，“班级Id”，“开始时间”，“结束时间”，"未批阅"来进一步查询老师练习
        public void Search()
        {
            try
            {
                // Nothing is queried unless a class is selected and a start date has been picked.
                ClassSet set = ClassFilter.SelectedItem as ClassSet;
                if (set != null)
                {
                    if (this.StartDateTime.Text != null && this.StartDateTime.Text != "")
                    {
                        WriteSysUtil.TeacherExerFilter filter = new WriteSysUtil.TeacherExerFilter();
                        filter.DStart = Convert.ToDateTime(this.StartDateTime.Text);
                        filter.DEnd = Convert.ToDateTime(this.EndDateTime.Text);
                        filter.teaId = SysUserID;
                        filter.exerType = "0";
                        filter.publishState = "1";

                        ClassSet tem = this.ClassFilter.SelectedItem as ClassSet;
                        if (tem != null)
                        {
                            filter.classSetId = tem.ClassSetID;
                        }
                        var page = new WriteSysUtil.PageInfo();
                        // The server is asked for 18 exercises per page, starting at page CURRENT.
                        page.PageSize = 18;
                        page.CurrentPage = CURRENT;
                        QueryMethod(filter, page);
                    }
                }
            }
            catch (Exception)
            {

            }
        }


        private void Button_Click(object sender, RoutedEventArgs e)
        {
            this.Search();
        }


        ////根据查询信息来查询老师练习信息
        private void QueryMethod(WriteSysUtil.TeacherExerFilter filter, WriteSysUtil.PageInfo page)
        {
            WriteSysUtil.PageInfo info = new WriteSysUtil.PageInfo();
            WriteSysUtil.TeachExerStatistic[] teaExers = myWriteSysService.GetTeachExerFilterByPage(out info, filter, page);

            // Page index and page count come from the server's reply, so CURRENT and maxNum follow
            // the page actually returned.
            CURRENT = info.CurrentPage;
            tbkTotal.Text = info.PageNum.ToString();
            maxNum = info.PageNum;
            // With no pages the label shows 0; otherwise it shows the one-based page, e.g. index 0
            // shows 1.
            if (info.PageNum != 0)
            {
                tbkCurrentsize.Text = (info.CurrentPage + 1).ToString();
            }
            else
            {
                tbkCurrentsize.Text = info.CurrentPage.ToString();
            }

            // Setting null first makes the grid drop its old rows before the new array is bound.
            CustomerSelect.ItemsSource = null;
            CustomerSelect.ItemsSource = teaExers;

            
        }


        private void StuExerScoreLoad()
        {
            
        }

        private void btnOverallScore_Click(object sender, RoutedEventArgs e)
        {
            // The dialog gets the page last bound to the grid, or null if no search has filled it.
            WriteSysUtil.TeachExerStatistic[] teaExers = (CustomerSelect.ItemsSource)
                                                                        as WriteSysUtil.TeachExerStatistic[];
            WriteSys.WriteTeacher.UsageManage.StuSatisticsOverallScoreWin win = new WriteSys.WriteTeacher.UsageManage.StuSatisticsOverallScoreWin();
            win.teaExers = teaExers;
            win.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            win.ShowDialog();

        }
    }
}
