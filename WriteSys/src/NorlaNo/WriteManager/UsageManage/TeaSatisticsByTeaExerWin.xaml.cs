/*
 * Shows per-teacher exercise statistics for one department over a date range, with paging, a pie
 * chart and a per-teacher student breakdown. On load the department list comes from the WCF
 * service. The search button runs Search, which builds a filter from the department and the two
 * dates and passes it with the page number to QueryMethod; QueryMethod binds the teacher grid and
 * stores the page position. StuExerScoreLoad then draws the chart from whatever rows the grid
 * holds. Selecting a grid row loads student statistics for that teacher. The paging buttons share
 * CURRENT and maxNum, move CURRENT and call Search again.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using WriteSysEntity.DB;
using WriteSysUtil;
using System.Windows.Controls;
using System.Collections.ObjectModel;

namespace NorlaNo.WriteManager.UsageManage
{
    public partial class TeaSatisticsByTeaExerWin : Window
    {
        protected const int Num = 10;
        /// <summary>
        /// Total page count from the last query, used as the exclusive upper bound for the paging
        /// buttons.
        /// </summary>
        protected int maxNum;
       

        #region//获取服务连接
        /// <summary>
        /// Shared service client from WcfManager; every query in this window goes through it.
        /// </summary>
        private WriteSys.WriteSysService.WriteSysServiceClient myWriteSysService = null;
      

        /// <summary>
        /// Zero-based index of the page to request, replaced after each query by the page the
        /// service reports.
        /// </summary>
        public int CURRENT = 0;

        //构造函数获取 Wcf 连接对象
        public TeaSatisticsByTeaExerWin()
        {
            InitializeComponent();
            //此处不再用子窗口挨个去获取服务器连接了 用静态类进行获取
            myWriteSysService = WriteSys.WcfManager.GetWriteSysService();


        }
        #endregion

        #region//教研室下拉框通过以获取的Wcf绑定方法 绑定数据
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {



            // The department list is loaded only here, and Search runs no query until a department
            // is selected.
            ClassFilterBinding();

        }
        public void ClassFilterBinding()
        {

            //教研室下拉框绑定
            DepartmentFilter.ItemsSource = myWriteSysService.GetAllDepartment();


        }
        #endregion


        #region// 教师作业统计页面，点击老师作业的DataGrid 其他的老师作业随之变化

        /// <summary>
        /// 选中作业时将 选中作业的学生作业情况表 随之刷新
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgCustomerSelect_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {

            WriteSysUtil.StuExerFilter stuExerFilter = new WriteSysUtil.StuExerFilter();
            WriteSysUtil.TeachExerStatistic teaExercount = TeacherExerSelect.SelectedItem as WriteSysUtil.TeachExerStatistic;
            // Runs only with a selected teacher row and both dates filled; otherwise the student
            // list keeps its previous items.
            if (teaExercount != null && !string.IsNullOrEmpty(StartDateTime.Text) && !string.IsNullOrEmpty(EndDateTime.Text))
            {
                // The student breakdown is keyed to the teacher who created the exercise, within
                // the same dates and the same exercise type "0" as the teacher query.
                int i = (int)teaExercount.CreateUserId;
                stuExerFilter.SysUserID = i;
                stuExerFilter.PublishTime = Convert.ToDateTime(StartDateTime.Text);
                stuExerFilter.ExerEndTime = Convert.ToDateTime(EndDateTime.Text);
                stuExerFilter.ExerType = "0";
                WriteSysUtil.StuExerStatistic[] stueExerstatics = myWriteSysService.GetStuExerStatisticByFilter(stuExerFilter);
                
                lbExerStu.ItemsSource = stueExerstatics;

            
            }
            
        
        }
        #endregion

        #region//老师作业DataGrid 按照条件选出数据
        private void btnGo_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The typed page is one-based. For example, "3" with maxNum 5 sets CURRENT to 2;
                // "0" or "6" does nothing.
                if ((int.Parse(tbxPageNum.Text) <= maxNum) && ((int.Parse(tbxPageNum.Text)) > 0))
                {
                    CURRENT = int.Parse(tbxPageNum.Text) - 1;
                    Search();
                }
            }
            catch (Exception)
            {
                // Text that does not parse lands here, and the search reruns on the unchanged
                // CURRENT.
                Search();
            }

        }
        private void btnUp_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Stops at the first page, so CURRENT never drops below 0 here.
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
                // With maxNum 3 and CURRENT 2, 3 < 3 fails, so the last page is not passed.
                if ((CURRENT + 1) < maxNum)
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
        #endregion

        #region//老师作业 搜索按钮
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            Search();
            // Runs after Search because it reads the grid's rows; if Search queried nothing, the
            // chart shows the rows already there.
            this.StuExerScoreLoad();
        }

        /// <summary>
        /// 搜索方法
        /// </summary>
        public void Search()
        {
            Department department = this.DepartmentFilter.SelectedItem as Department;
            // Without a department, a start date and an end date, nothing is queried and the grid
            // keeps its rows.
            if (department != null && StartDateTime.Text != null && StartDateTime.Text != "" && !string.IsNullOrEmpty(EndDateTime.Text))
            {

                TeacherExerFilter filter = new TeacherExerFilter();

                filter.DStart = Convert.ToDateTime(StartDateTime.Text);

                filter.DEnd = Convert.ToDateTime(EndDateTime.Text);

                filter.exerType = "0";

                Department department1 = this.DepartmentFilter.SelectedItem as Department;
                {
                    if (department1 != null)
                    {
                        filter.DepartmentId = department1.DepartmentID;
                    }
                }
                //分页的对象创建初始化值 
                WriteSysUtil.PageInfo page = new WriteSysUtil.PageInfo();
                // Eighteen teacher rows per page.
                page.PageSize = 18;
                page.CurrentPage = CURRENT;

                QueryMethod(filter, page);

                
            }

        }
        private void QueryMethod(TeacherExerFilter filter, WriteSysUtil.PageInfo page)
        {
            //调用方法，由服务器取得数据
            WriteSysUtil.PageInfo pageInfo = new WriteSysUtil.PageInfo();

            WriteSysUtil.TeachExerStatistic[] teachExer = myWriteSysService.GetTeachExerFilterByPage(out pageInfo, filter, page);

            // The service's page index replaces the requested one, so the next Up or Next starts
            // from the page actually shown.
            CURRENT = pageInfo.CurrentPage;
            tbkTotal.Text = pageInfo.PageNum.ToString();
            maxNum = pageInfo.PageNum;

            // The display is one-based when pages exist. With no pages, the raw index is shown
            // unchanged, for example "0" against a total of "0".
            if (pageInfo.PageNum != 0)
            {
                
                tbkCurrentsize.Text = (pageInfo.CurrentPage + 1).ToString();
                
            }
            else
            {
                tbkCurrentsize.Text = (pageInfo.CurrentPage).ToString();
            }



            //将取得的数据绑定到DataGrid控件
            TeacherExerSelect.ItemsSource = null;
            TeacherExerSelect.ItemsSource = teachExer;
        }
        #endregion

        #region//老师作业 学生作业完成情况 饼图
        /// <summary>
        /// 老师作业图形化统计
        /// </summary>

        private void StuExerScoreLoad()
        {
            /*
             * 饼图统计老师作业情况
             */

            try
            {
                // If the grid has no array bound, aryClass is null, the foreach throws, the catch
                // swallows it and the chart stays as it was.
                TeachExerStatistic[] aryClass = this.TeacherExerSelect.ItemsSource as TeachExerStatistic[];
                ObservableCollection<KeyValuePair<string, double?>> ovOverallScore = new ObservableCollection<KeyValuePair<string, double?>>();

                ObservableCollection<KeyValuePair<string, double?>> tea = new ObservableCollection<KeyValuePair<string, double?>>();
                int i = 1;
                foreach (TeachExerStatistic tr in aryClass)
                {
                    // Each slice is a trimmed teacher name paired with that teacher's exercise
                    // count; a null name throws and leaves the chart unchanged.
                    tea.Add(new KeyValuePair<string, double?>(tr.UserName.Trim(), tr.teaExerCount));
                    i++;

                }
                // Binding an empty collection when there are no rows clears the chart instead of
                // leaving old slices.
                if (tea.Count > 0)
                    this.OverallScore.ItemsSource = tea;
                else
                    this.OverallScore.ItemsSource = ovOverallScore;
            }
            catch(Exception)
            {
            
            }
            
        }
        #endregion

    }

}
