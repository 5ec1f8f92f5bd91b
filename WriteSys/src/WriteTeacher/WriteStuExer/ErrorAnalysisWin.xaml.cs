/*
 * Lists a teacher's published exercises of one type page by page and, for the chosen exercise,
 * shows student submission statistics grouped by error check type, either for one class or for all
 * students. Loading the window runs Search, which fills dgExer. Selecting an exercise runs
 * ClassBind, which fills lbTeachClass and selects its first entry; that selection runs
 * refreshStuError, which fills lbExerStu. CURRENT and maxNum hold the paging state that the page
 * buttons share, and both are reset from the server's reply on every fetch.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using WriteSys.WriteSysService;
using System.Windows.Input;
using WriteSysUtil;
using WriteSysEntity.DB;

namespace WriteSys.WriteTeacher.WriteStuExer
{
    /// <summary>
    /// 作业或考试 下学生提交问题统计 窗口
    /// </summary>
    public partial class ErrorAnalysisWin
    {
        /// <summary>
        /// Page size sent with every exercise query.
        /// </summary>
        protected const int Num = 18;
        /// <summary>
        /// Teacher id, read from application settings when the window is created and used to filter
        /// the exercise query.
        /// </summary>
        int SysUserID = WriteSys.Properties.Settings.Default.teaId;
        public StuExerEntity myTeachExer = null;
        public TeachExer teachexer = null;
        private  List<StuExerEntity> myProofList = null;
        public ClassSet[] setList= null;
        WriteSysService.WriteSysServiceClient myWriteSysService = null;
        string btnType = string.Empty;
        /// <summary>
        /// Passed unchanged into the query filter, so the caller must set it before the window
        /// loads.
        /// </summary>
        public string exerType = "0";

        /// <summary>
        /// maxNum is the page count from the last fetch; CURRENT is the requested page, then
        /// overwritten by the page the server returned.
        /// </summary>
        public int maxNum = 0;
        public int CURRENT=0;
        public ErrorAnalysisWin()
        {
            InitializeComponent();
            myWriteSysService = WcfManager.GetWriteSysService();
        }

        private void dgExer_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            StuExerEntity extertype = dgExer.SelectedItem as StuExerEntity;
            if (extertype != null)
            {
                ClassBind();
              
            }
        }

        public void ClassBind()
        {
            try
            {
                // 绑定下拉框中值
                StuExerEntity teachEx = dgExer.SelectedItem as StuExerEntity;

                if (teachEx != null)
                {
                    // When the server returns null or no class sets, lbTeachClass and the
                    // statistics keep their previous contents.
                    ClassSet[] sets = myWriteSysService.GetClassSetbyExerId(Convert.ToInt32(teachEx.TeachExerID));
                    if (sets != null)
                        if (sets.Any())
                        {
                            lbTeachClass.ItemsSource = sets;
                            // Selecting index 0 raises lbTeachClass_SelectionChanged, which loads
                            // statistics for the first class. Any exception in this method is
                            // swallowed.
                            lbTeachClass.SelectedIndex = 0;
                        }

                }
            }
            catch (Exception)
            {

              
            }

        }

        /// <summary>
        /// 加载错误统计信息
        /// </summary>
        public void refreshStuError()
        {
            try
            {
                StuExerEntity teachEx = dgExer.SelectedItem as StuExerEntity;
                ClassSet set = null;
                List<SentUserCheckEntity> List_MyErrorAnalysis = null;

                // A ClassSetID of 0 selects statistics across all students of the exercise; any
                // other id restricts them to that class. If no class or exercise is selected, the
                // null access throws and the catch clears lbExerStu.
                set = lbTeachClass.SelectedItem as ClassSet;
                if (set.ClassSetID == 0)
                {
                    List_MyErrorAnalysis = myWriteSysService.getStuExerErrorListInfoAllStu(Convert.ToInt32(teachEx.TeachExerID)).ToList();
                }
                else
                {
                    List_MyErrorAnalysis = myWriteSysService.getStuExerErrorListInfoByStuClass(Convert.ToInt32(teachEx.TeachExerID), Convert.ToInt32(set.ClassSetID)).ToList();
                }
                lbExerStu.ItemsSource = List_MyErrorAnalysis;
            }
            catch (Exception)
            {
                lbExerStu.ItemsSource = null;
            }

        }

        //点击提交详情
        private void tbErrorDetails_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            StuExerEntity teachEx = dgExer.SelectedItem as StuExerEntity;

            TextBlock sourceBlock = sender as TextBlock;
            // The clicked TextBlock's DataContext is the statistics row it displays.
            SentUserCheckEntity entity = sourceBlock.DataContext as SentUserCheckEntity;
            if (entity != null&&teachEx!=null)
            {
                int userCheckTypeId = entity.UserCheckTypeId;
                UserCheckDetailsWindow win = new UserCheckDetailsWindow();
                win.teaExerId = teachEx.TeachExerID.Value;
                win.userCheckTypeId = userCheckTypeId;
                // The detail window receives the exercise, the check type and the ids of the
                // students counted in this row, and blocks until it is closed.
                win.StuIdList = entity.StuIdList;
                win.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                win.ShowDialog();
            }
        }
        private void lbTeachClass_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            refreshStuError();
        }
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            lbExerStu.Visibility = Visibility.Visible;
            Search();
        }
        private void btnGo_Click(object sender, RoutedEventArgs e)//分页
        {
            try
            {
                // Only page numbers from 1 to maxNum are accepted. Non-numeric text makes
                // Int32.Parse throw, and the catch ignores it.
                if (Int32.Parse(tbxPageNum.Text) <= maxNum && Int32.Parse(tbxPageNum.Text) > 0)
                {
                    CURRENT = Int32.Parse(tbxPageNum.Text);
                    Search();
                }
            }
            catch (Exception)
            {
                
            }
        }
        private void btnUp_Click(object sender, RoutedEventArgs e)//前一页
        {
            try
            {  if (CURRENT > 0)
                    {
               // This runs while CURRENT is above zero; the page the server returns then becomes
               // the page shown.
               CURRENT--;
                Search();
                    }
            }
            catch (Exception)
            {
            }
        }
        private void btnNext_Click(object sender, RoutedEventArgs e)//后一页
        {
            try
            {
                // Moves forward only while the next page does not exceed maxNum from the last
                // fetch.
                if (CURRENT + 1 <= maxNum)
                {
                    CURRENT++;
                    Search();
                }
            }
            catch (Exception)
            {

            }
        }
       
        private void Search()
        {
            // Window_Loaded and all three paging buttons reach the server through here, with
            // CURRENT and the fixed page size of 18.
            PageInfo page = new PageInfo();
            page.PageSize = Num;
            page.CurrentPage = CURRENT;
            BindTeachExer(page);

        }
        private void BindTeachExer(PageInfo page)
        {
            TeacherExerFilter Teacherexplainfilter = new TeacherExerFilter();
            Teacherexplainfilter.teaId = SysUserID;
            Teacherexplainfilter.exerType = exerType;
            // Together these restrict the query to this teacher, the given exercise type and
            // published exercises.
            Teacherexplainfilter.publishState = "1";//已发布1


            PageInfo pageret = new PageInfo();
            StuExerEntity[] Teacherexplains = myWriteSysService.GetTeachExerByPageAndCondition(out pageret, Teacherexplainfilter, page);
            // The page the server reports replaces CURRENT and is displayed together with the
            // total page count.
            CURRENT = pageret.CurrentPage;
            tbkTotal.Text = pageret.PageNum.ToString();
            maxNum = pageret.PageNum;
            tbkCurrentsize.Text = pageret.CurrentPage.ToString();
            // Clearing the source first drops the old rows and selection. dgExer_SelectionChanged
            // ignores the resulting empty selection.
            dgExer.ItemsSource = null;
            dgExer.ItemsSource = Teacherexplains;
        }
    }
}
