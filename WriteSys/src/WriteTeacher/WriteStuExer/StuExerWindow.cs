/*
 * Marking window that lists a teacher's published exercises of type exerType, 18 per page. Search
 * builds a PageInfo from CURRENT, and BindTeachExer sends it with a filter for this teacher, the
 * exercise type and publish state "1". The page info the service returns then replaces CURRENT and
 * maxNum and fills the total and current-page labels. The Go, Up and Next buttons move CURRENT
 * within 1..maxNum and search again. Clicks on grid text blocks open history, proof-content or
 * marking dialogs for the row they belong to, and the Mul button opens peer review for the
 * selected row.
 */
namespace WriteSys.WriteTeacher.WriteStuExer
{
    using WriteSys.WriteSysService;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    
    /// <summary>作业批改主窗体</summary>
    public partial class StuExerWindow : Window
    {
        /// <summary>Num 每一页显示的作业数</summary>
        protected const int Num = 18;
        
        /// <summary>SysUserID设置老师ID</summary>
        private int SysUserID = Properties.Settings.Default.teaId;
        
        /// <summary>作业信息Entity类</summary>
        public WriteSysUtil.StuExerEntity myTeachExer = null;
        
        /// <summary>老师作业</summary>
        public WriteSysEntity.DB.TeachExer teachexer = null;
        
        /// <summary>WriteSysService服务实例化</summary>
        private WriteSysServiceClient myWriteSysService = null;
        
        /// <summary>btnType按钮类型</summary>
        private string btnType = string.Empty;
        
        /// <summary>
        /// Passed as the filter's exerType; set it before the window loads.
        /// </summary>
        public string exerType = "0";
        
        /// <summary>myProofList定义要进行对比的学生作业</summary>
        private List<WriteSysUtil.StuExerEntity> myProofList = null;
        
        public WriteSysEntity.DB.ClassSet[] setList = null;
        /// <summary>
        /// Page count from the last query; it stays 0 until a query succeeds, so Go and Next do
        /// nothing before then.
        /// </summary>
        public int maxNum = 0;
        /// <summary>
        /// Page number sent to the service, counted from 1 as the service and the page box count.
        /// </summary>
        public int CURRENT = 1;
        
        /// <summary>初始化StuExerWindow类的实例。</summary>
        public StuExerWindow()
        {
            InitializeComponent();
            
            myWriteSysService = WcfManager.GetWriteSysService();
        }

        public void Load()
        {
            try
            {
                this.Title = "作业批改";
                btnType = "exer";

                // A failure in the first query is swallowed, which leaves the grid empty and
                // maxNum at 0.
                this.Search();
            }
            catch (Exception)
            {
            }
        }
        
        /// <summary>显示作业列表</summary>
        /// <param name="sender">无</param>
        /// <param name="e">无</param>
        private void btnExerList_Click(object sender, RoutedEventArgs e)
        {
            btnType = "exer";
            // Shows the exercise grid; btnStuList_Click hides it again.
            gridExer.Visibility = Visibility.Visible;
        }
        
        /// <summary>显示学生列表</summary>
        /// <param name="sender">无</param>
        /// <param name="e">无</param>
        private void btnStuList_Click(object sender, RoutedEventArgs e)
        {
            btnType = "stu";
            gridExer.Visibility = Visibility.Hidden;
        }
        
        /// <summary>Window_Loaded</summary>
        /// <param name="sender">事件触发者</param>
        /// <param name="e">事件实参</param>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            Load();
        }
        
        /// <summary>改变选择</summary>
        /// <param name="sender">事件触发者</param>
        /// <param name="e">事件实参</param>
        private void dgExer_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            WriteSysUtil.StuExerEntity se = dgExer.SelectedItem as WriteSysUtil.StuExerEntity;
        }
        
        /// <summary>历史记录设置</summary>
        /// <param name="sender">事件触发者</param>
        /// <param name="e">事件实参</param>
        private void tbBtnHistoryRecords_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            try
            {
                TextBlock tb = sender as TextBlock;

                if (tb == null)
                {
                    return;
                }
                if (tb.Tag == null)
                {
                    return;
                }

                StuExamHistoryWindow ehw = new StuExamHistoryWindow();
                // The Tag carries the student exercise id as a boxed int; a Tag of another type
                // throws at the cast and the catch absorbs it.
                ehw.StuExerID = (int)tb.Tag;
                ehw.Owner = this;
                ehw.ShowDialog();
            }
            catch (Exception)
            {
            }
        }
        
        
        /// <summary>
        /// 抄袭情况详情
        /// </summary>
        /// <param name="sender">事件触发者</param>
        /// <param name="e">事件实参</param>
        private void tbProofContent_MouseLeftButtonDown1(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            try
            {
                TextBlock tb = sender as TextBlock;

                if (tb == null)
                {
                    return;
                }
                if (tb.Tag == null)
                {
                    return;
                }

                // Fetches the full exercise record from the service by the tagged id for the proof
                // window.
                WriteSysEntity.DB.StuExer se = myWriteSysService.GetStuExerById((int)tb.Tag);
                
                
                ProofContentWindow sew = new ProofContentWindow();
                sew.myStuExer = se;
                // With myProofList null or holding no matching id, sewss is null and the proof
                // window's title is left unset.
                WriteSysUtil.StuExerEntity sewss = myProofList == null ? null : myProofList.Where(pl => pl.StuExerID == (int)tb.Tag).FirstOrDefault();
                if (sewss != null)
                {
                    sew.title = sewss.TeachExerTitle;
                }
                sew.Owner = this;
                sew.ShowDialog();
            }
            catch (Exception)
            {
            }
        }

        private void btnGo_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The typed page must lie in 1..maxNum. For example, with maxNum 5, typing 3 sets
                // CURRENT to 3. Non-numeric text makes int.Parse throw, and the catch ignores it.
                if (int.Parse(tbxPageNum.Text) <= maxNum && int.Parse(tbxPageNum.Text) > 0)
                {
                    // Parses the same text a third time; it already passed the range check above.
                    CURRENT = int.Parse(tbxPageNum.Text);
                    Search();
                }
            }
            catch (Exception)
            {
            }
        }

        private void btnUp_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Page 1 is the lower bound.
                if (CURRENT > 1)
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
                // The last page is maxNum. With maxNum 4, Next stops once CURRENT reaches 4.
                if (CURRENT < maxNum)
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

        private void Search()
        {
            WriteSysUtil.PageInfo pg = new WriteSysUtil.PageInfo();
            // The service is asked for page CURRENT at Num (18) rows per page, for example page 2
            // at 18 rows.
            pg.PageSize = Num;
            pg.CurrentPage = CURRENT;
            this.BindTeachExer(pg);
        }
        
        /// <summary>
        /// 老师作业情况绑定
        /// </summary>
        /// <param name="page">查询page</param>
        private void BindTeachExer(WriteSysUtil.PageInfo page)
        {
            WriteSysUtil.TeacherExerFilter filter = new WriteSysUtil.TeacherExerFilter();
            filter.teaId = SysUserID;
            filter.exerType = exerType;
            filter.publishState = "1";

            WriteSysUtil.PageInfo newpg = new WriteSysUtil.PageInfo();

            // The service returns the matching rows and, through newpg, the page it served and the
            // total page count.
            WriteSysUtil.StuExerEntity[] _wses = myWriteSysService.GetTeachExerByPageAndCondition(out newpg, filter, page);
            
            // CURRENT is set to the page the service reports, so the labels and paging buttons
            // follow the service's answer rather than the request.
            CURRENT = newpg.CurrentPage;
            tbkTotal.Text = newpg.PageNum.ToString();
            // maxNum bounds Go and Next; for example, with PageNum 3, Next stops at page 3.
            maxNum = newpg.PageNum;
            tbkCurrentsize.Text = newpg.CurrentPage.ToString();

            // Clears the old rows before binding the new page's array.
            dgExer.ItemsSource = null;
            dgExer.ItemsSource = _wses;
        }
        
        /// <summary>按钮互评点击事件</summary>
        /// <param name="sender">无</param>
        /// <param name="e">无</param>
        private void BtnMul_Click(object sender, RoutedEventArgs e)
        {
            WriteSysUtil.StuExerEntity se = dgExer.SelectedItem as WriteSysUtil.StuExerEntity;
            // Peer review needs a selected row; without one, a message is shown and nothing opens.
            if (se == null)
            {
                MessageBox.Show("请选择要互评的作业！");
                return;
            }
            
            MulProofContent sew = new MulProofContent();
            // Passes the selected exercise row to the peer review dialog, which opens modal
            // without an owner.
            sew.teachExer = se;
            sew.ShowDialog();
        }
        
        /// <summary>批改鼠标点击列表事件</summary>
        /// <param name="sender">事件触发者</param>
        /// <param name="e">事件实参</param>
        private void Mark_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            TextBlock tb = sender as TextBlock;
            
            if (tb == null)
            {
                return;
            }
            if (tb.Tag == null)
            {
                return;
            }


            // Tag only gates the click; the exercise comes from the row's DataContext, which must
            // be a StuExerEntity, or cc is null and the next statement throws outside any
            // try/catch.
            var cc = tb.DataContext as WriteSysUtil.StuExerEntity;
            
            StuExerListWindow gradeWin = new StuExerListWindow()
            {
                WindowStartupLocation = WindowStartupLocation.CenterScreen,
                sTeaExerId = Convert.ToInt32(cc.TeachExerID),
                sTeaExerTitle = cc.TeachExerTitle
            };
            
            // Opens the student exercise list for this teacher exercise, centred on screen, and
            // blocks until it closes.
            gradeWin.ShowDialog();
        }
    }
}
