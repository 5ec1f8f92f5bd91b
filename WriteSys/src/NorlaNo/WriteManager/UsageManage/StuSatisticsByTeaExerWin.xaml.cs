/*
 * Lists teacher exercises for a chosen class and date range one page at a time, plots each
 * exercise's student count on a chart, and shows student statistics for the exercise picked in the
 * grid. On load only the class list is bound. The search button and the paging buttons all end in
 * Search, which builds the filter and page request. QueryMethod then calls the service and stores
 * the returned page index and page count in CURRENT and maxNum, which the paging buttons rely on.
 * After that it rebinds the grid and redraws the chart from the grid's rows.
 */
using GalaSoft.MvvmLight.Messaging;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Windows.Controls.DataVisualization.Charting;
using WriteSys.WriteSysService;
using WriteSys;
using WriteSysUtil;
using WriteSysEntity.DB;
namespace NorlaNo.WriteManager.UsageManage
{
    /// <summary>
    /// StuSatisticsByTeaExerWin.xaml 的交互逻辑
    /// </summary>
    public partial class StuSatisticsByTeaExerWin : Window
    {
        /// <summary>
        /// Created in the constructor and used by every query in the window.
        /// </summary>
        private WriteSysServiceClient myWriteSysService = null;

       
        /// <summary>
        /// 当前所在页
        /// </summary>
        public int CURRENT = 0;
        /// <summary>
        /// 每页数据量
        /// </summary>
        protected const int Num = 10;
        /// <summary>
        /// 最大页数
        /// </summary>
        protected int maxNum;
        public StuSatisticsByTeaExerWin()
        {
            InitializeComponent();
            myWriteSysService = WriteSys.WcfManager.GetWriteSysService();
        }
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {

            ClassFilterBinding();

        }
        /// <summary>
        /// 班级绑定
        /// </summary>
        public void ClassFilterBinding()
        {
            // Search later reads SelectedItem as a ClassSet, so items must be of that type.
            this.ClassFilter.ItemsSource = myWriteSysService.GetAllClassSet();
        }


        /// <summary>
        /// 选择数据改变
        /// </summary>
        private void dgCustomerSelect_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
        
            StuExerFilter filter=new StuExerFilter();
            TeachExerStatistic myTeachExerStatistic = this.CustomerSelect.SelectedItem as TeachExerStatistic;
            // Rebinding the grid clears its selection and raises this handler with no item, which
            // this check turns into a no-op.
            if (myTeachExerStatistic == null || string.IsNullOrEmpty(StartDateTime.Text) || string.IsNullOrEmpty(EndDateTime.Text))
                return;
            int teachExerId = myTeachExerStatistic.TeachExerID;
            filter.TeachExerID = teachExerId;
            // Convert.ToDateTime throws on text it cannot parse, and this handler has no catch.
            filter.PublishTime = Convert.ToDateTime(StartDateTime.Text);
            filter.ExerEndTime = Convert.ToDateTime(EndDateTime.Text);
            filter.ExerType = "0";
            StuExerStatistic[] myStuExerStatistc = myWriteSysService.GetStuExerStatisticByFilter(filter);
            lbExerStu.ItemsSource = myStuExerStatistc;

        }

     
        /// <summary>
        ///指定页按钮事件 
        /// </summary>
        private void btnGo_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The typed page is one-based, so "3" with maxNum 5 sets CURRENT to 2; a number
                // out of range does nothing, while non-numeric text throws and the catch reruns
                // Search on the unchanged page.
                if (Convert.ToInt32(tbxPageNum.Text) <= maxNum && Convert.ToInt32(tbxPageNum.Text) > 0)
                {
                    CURRENT = Convert.ToInt32(tbxPageNum.Text) - 1;
                    Search();
                }
            }
            catch (Exception)
            {

                Search();
            }
        }
        /// <summary>
        /// 储存"上一页"按钮事件
        /// </summary>
        private void btnUp_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Only steps back from pages after the first; any exception from Search is
                // swallowed.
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
        /// <summary>
        /// 储存"下一页"按钮事件
        /// </summary>
        private void btnNext_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Keeps CURRENT below maxNum, so with 5 pages it stops at index 4.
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
        /// 查询方法
        /// </summary>
        public void Search()
        {
            ClassSet selectClass = ClassFilter.SelectedItem as ClassSet;
            // A search needs a selected class, a non-empty start date and a non-empty end date.
            if (selectClass != null && StartDateTime.Text != null && StartDateTime.Text != "" && !string.IsNullOrEmpty(EndDateTime.Text))
            {
                TeacherExerFilter filter = new TeacherExerFilter();
                filter.DStart = Convert.ToDateTime(StartDateTime.Text);
                filter.DEnd = Convert.ToDateTime(EndDateTime.Text);
                filter.exerType = "0";
                ClassSet myClass = ClassFilter.SelectedItem as ClassSet;
                if (myClass != null)
                {
                    filter.classSetId = myClass.ClassSetID;
                }

                PageInfo page = new PageInfo();
                // The request asks for 18 rows per page starting at CURRENT.
                page.PageSize = 18;
                page.CurrentPage = CURRENT;
                QueryMethod(filter, page);
            }
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // Searches at the current value of CURRENT without resetting it to the first page.
            Search();
        }
        /// <summary>
        /// 绑定数据方法
        /// </summary>
        /// <param name="filter">过滤条件</param>
        /// <param name="page">分页参数</param>
        private void QueryMethod(TeacherExerFilter filter, PageInfo page)
        {
            PageInfo myPage = new PageInfo();
            // The page info passed in is replaced by the one the service fills through the out
            // parameter.
            TeachExerStatistic[] elements = myWriteSysService.GetTeachExerFilterByPage(out myPage, filter, page);
            CURRENT = myPage.CurrentPage;
            tbkTotal.Text = myPage.PageNum.ToString();
            maxNum = myPage.PageNum;
            // With pages present the label shows the one-based page, e.g. CurrentPage 1 shows "2";
            // with no pages the raw index is shown, giving "0".
            if (myPage.PageNum != 0)
            {
                tbkCurrentsize.Text = (myPage.CurrentPage + 1).ToString();

            }
            else
            {
                tbkCurrentsize.Text = myPage.CurrentPage.ToString();            

            }
            // Clearing the source first makes the grid rebind even when the same array reference
            // comes back.
            CustomerSelect.ItemsSource = null;
            CustomerSelect.ItemsSource = elements;  
            StuExerScoreLoad();
        }
        /// <summary>
        /// 绑定单个曲线图显示值
        /// </summary>
        private void StuExerScoreLoad()
        {
            try
            {
                // If the source is not an array, the loop throws on null and the empty catch
                // leaves the chart as it was.
                TeachExerStatistic[] arry = CustomerSelect.ItemsSource as TeachExerStatistic[];
               
                //用来存储曲线图数据
                ObservableCollection<KeyValuePair<string, double?>> myStuComment = new ObservableCollection<KeyValuePair<string, double?>>();
                ObservableCollection<KeyValuePair<string, double?>> myStuComments = new ObservableCollection<KeyValuePair<string, double?>>();
                foreach (var j in arry)
                {
                    // Each point is the trimmed exercise title against its student count; a null
                    // title throws and is swallowed.
                    myStuComments.Add(new KeyValuePair<string, double?>(j.TeachExerTitle.Trim(), j.stuExerCount));
                }

                // When there are no rows an empty collection is bound so the chart is cleared.
                if (myStuComments.Count > 0)
                    OverallScore.ItemsSource = myStuComments;
                else
                    OverallScore.ItemsSource = myStuComment;
            }
            catch (Exception)
            {
            }

        }
    }
}
