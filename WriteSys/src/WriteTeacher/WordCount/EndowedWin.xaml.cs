/*
 * Shows a teacher's published exercises of one type in a paged grid. For the selected exercise it
 * also shows the classes the exercise was set for, and for the selected class the students with
 * their submission counts. Loading and the paging buttons call Search, which builds a PageInfo
 * from CURRENT and Num and binds dgExer through BindTeachExer. Selecting an exercise runs
 * ClassBind, which selects the first class, and selecting a class runs refleshStu. The paging
 * buttons and BindTeachExer share CURRENT and maxNum, and BindTeachExer overwrites both from the
 * page info the service returns; exerType is public and is read on each search.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using WriteSysUtil;

namespace WriteSys.WriteTeacher.WordCount
{
    /// <summary>
    /// EndowedWin.xaml 的交互逻辑
    /// </summary>
    public partial class EndowedWin : Window
    {
        /// <summary>
        /// Read from settings once and used as the teacher filter for every page query.
        /// </summary>
        private int SysUserID = Properties.Settings.Default.teaId;

        public StuExerEntity myTeachExer = null;//老师布置的练习详情

        WriteSysService.WriteSysServiceClient myWriteSysService = null;

        string btnType = string.Empty;

        public string exerType = "0";//练习类型
        private List<StuExerEntity> myProofList = null;

        /// <summary>
        /// 每页显示数量
        /// </summary>
        protected const int Num = 18;
        /// <summary>
        /// 总页数
        /// </summary>
        public int maxNum = 0;
        /// <summary>
        /// 当前页
        /// </summary>
        public int CURRENT = 1;



        public EndowedWin()
        {
            InitializeComponent();

            myWriteSysService = WcfManager.GetWriteSysService();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            Search();
        }
        private void lbTeachClass_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            refleshStu();
        }

        private void dgExer_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {

            ClassBind();

        }

        /// <summary>
        /// 绑定班级
        /// </summary>
        public void ClassBind()
        {
            try
            {
                StuExerEntity exer = dgExer.SelectedItem as StuExerEntity;
                if (exer != null)
                {
                    var list = myWriteSysService.GetClassSetbyExerId(Convert.ToInt32(exer.TeachExerID));
                    // Nothing changes when the service returns a null or empty class list, so the
                    // class and student lists keep what they showed for the previous exercise.
                    if (list != null)
                    {
                        if (list.Any())
                        {
                            this.lbTeachClass.ItemsSource = list;
                            lbTeachClass.SelectedIndex = 0;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        public void refleshStu()
        {
            try
            {
                var exer = dgExer.SelectedItem as StuExerEntity;
                var item = lbTeachClass.SelectedItem as WriteSysEntity.DB.ClassSet;
                // Both selections are dereferenced, so if either is null the call throws and the
                // catch below clears the student list instead of leaving the old students shown.
                var res = myWriteSysService.getStuExerInfoByStuClass(Convert.ToInt32(exer.TeachExerID), item.ClassSetID).ToList();
                this.lbExerStu.ItemsSource = res;
                // For example, 30 returned students with 12 in ExerState "2" show 30 in
                // txtShouldSubNum and 12 in txtRealSubNum.
                var exists = res.Where(d => d.ExerState == "2").ToList();
                txtShouldSubNum.Text = res.Count.ToString();
                txtRealSubNum.Text = exists.Count().ToString();
            }
            catch (Exception ex)
            {
                lbExerStu.ItemsSource = null;
            }
        }

        private void tbBtnView_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                TextBlock tbView = sender as TextBlock;
                if (tbView == null) { return; }
                // Only a TextBlock that carries a Tag opens the detail, and the exercise comes
                // from its DataContext, the row item it is bound to.
                if (tbView.Tag == null) { return; }
                StuExerEntity exer = tbView.DataContext as StuExerEntity;
                if (exer != null)
                {
                    // ShowDialog is modal, so this window waits until the detail window closes.
                    new EndowedContentWin()
                    {
                        WindowStartupLocation = WindowStartupLocation.CenterScreen,
                        myStuExerEntity = exer
                    }.ShowDialog();
                }
            }
            catch (Exception ex)
            {
            }
        }

        

        private void btnGo_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // With maxNum 5, entering 3 sets CURRENT to 3 and searches, while 0 or 7 does
                // nothing; non-numeric text makes int.Parse throw into the empty catch.
                if (int.Parse(this.tbxPageNum.Text) <= this.maxNum && int.Parse(tbxPageNum.Text) > 0)
                {
                    this.CURRENT = int.Parse(this.tbxPageNum.Text);
                    Search();
                }
            }
            catch (Exception ex)
            {

            }
        }

        private void btnUp_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Decrements while CURRENT is above 0 and leaves the final page number to
                // BindTeachExer, which replaces CURRENT with the page the service reports.
                if (CURRENT > 0)
                {
                    CURRENT--;
                    Search();
                }
            }
            catch (Exception ex)
            {
            }
        }

        private void btnNext_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // With maxNum 5, CURRENT 4 moves to 5, but at 5 the test 6 <= 5 fails and nothing
                // happens.
                if ((CURRENT+1) <= maxNum)
                {
                    CURRENT++;
                    Search();
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// 分页查询
        /// </summary>
        private void Search()
        {
            PageInfo info = new PageInfo();
            info.PageSize = Num;
            // Num fixes the page size at 18 rows, and the requested page is whatever CURRENT holds
            // at this moment.
            info.CurrentPage = CURRENT;
            this.BindTeachExer(info);
        }

        /// <summary>
        /// 加载老师已发布的练习列表
        /// </summary>
        /// <param name="page">分页信息</param>
        private void BindTeachExer(PageInfo page)
        {
            TeacherExerFilter filter = new TeacherExerFilter();
            filter.teaId = SysUserID;
            filter.exerType = exerType;
            // Requests only exercises of this teacher and the current exerType whose publishState
            // is "1".
            filter.publishState = "1";

            PageInfo listpage = new PageInfo();
            StuExerEntity[] list = myWriteSysService.GetTeachExerByPageAndCondition(out listpage, filter, page);

            // The page info the service returns through the out parameter decides CURRENT, maxNum
            // and both page labels, so the paging bounds follow the total page count it reports.
            CURRENT = listpage.CurrentPage;
            this.tbkTotal.Text = listpage.PageNum.ToString();
            maxNum = listpage.PageNum;
            this.tbkCurrentsize.Text = listpage.CurrentPage.ToString();
            // Resetting ItemsSource to null before assigning the new array makes the grid drop its
            // old rows before the new page is bound.
            dgExer.ItemsSource = null;
            dgExer.ItemsSource = list;
        }



        

    }
}
