/*
 * Shows one page at a time of the visible kinds in a forum block and lets a teacher open threads
 * and users from each row. The caller sets blockid, and mother if kind names should navigate,
 * before the page loads. Loading, changing the teacher selection and the Go, Up and Next buttons
 * all re-query through Search and QueryMethod. The shared CURRENT index carries the page number
 * between those calls. Clicking a TextBlock in a row reads that row's kindEntity from its
 * DataContext and opens a title dialog, a per-kind title list in mother's frame, or a per-user
 * forum window.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using WriteSys.WriteSysService;

namespace WriteSys.WriteTeacher.TeaBBS
{
    public partial class TeaKindList : Page
    {
        //教师的id
        private int SysUserID = Properties.Settings.Default.teaId;
        //版块的id
        public int blockid = 0;
        //wcf调用
        private WriteSysServiceClient myWriteSysService = null;
        /// <summary>
        /// Host navigation page whose frame is used for kind-name navigation; while it is null,
        /// clicking a kind name does nothing.
        /// </summary>
        public TeaBBSNavigate mother = null;
        private string btnType = string.Empty;
        /// <summary>
        /// Zero-based page index sent to the service; Up and Next change it before re-querying, and
        /// QueryMethod overwrites it with the page the service reports back.
        /// </summary>
        public int CURRENT = 0;
        /// <summary>
        /// Page size passed to the service, 16 rows per page.
        /// </summary>
        public int Num = 16;
        public TeaKindList()
        {
            InitializeComponent();
            myWriteSysService = WcfManager.GetWriteSysService();
        }

        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            // The first query runs on load, so blockid must already be set by whoever creates the
            // page.
            Search(0);
        }

        private void lbTeaName_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Search(0);
        }

        public void Search(int num)
        {
            try
            {
                // A blockid of 0 means no block is chosen, so no query runs and the list keeps
                // whatever it showed before.
                if (blockid != 0)
                {
                    WriteSysUtil.PageInfo pages = new WriteSysUtil.PageInfo();
                    pages.CurrentPage = CURRENT;
                    pages.PageSize = Num;
                    WriteSysUtil.KindFilter kindfilter = new WriteSysUtil.KindFilter();
                    kindfilter.blockid = blockid;
                    // Asks the service only for kinds whose visibility flag is "1".
                    kindfilter.isVisible = "1";
                    QueryMethod(kindfilter, pages);
                }
            }
            catch (Exception ex)
            {
                WriteSysUtil.WriteSysLog.PrintLog(ex.Message, "Search", "VocabularyManage.xaml.cs");
            }
        }

        private void QueryMethod(WriteSysUtil.KindFilter filter, WriteSysUtil.PageInfo page)
        {
            try
            {
                WriteSysUtil.PageInfo pageInfo = new WriteSysUtil.PageInfo();
                WriteSysUtil.kindEntity[] kindList = myWriteSysService.Getkind(out pageInfo, filter, page);
                // The service's reply decides the page, so CURRENT follows whatever page the
                // server actually returned.
                CURRENT = pageInfo.CurrentPage;
                this.tbkTotal.Text = pageInfo.AllNum.ToString();
                // The display is 1-based when there are results: CurrentPage 0 with AllNum 5 shows
                // "1", while AllNum 0 shows "0".
                if (pageInfo.AllNum != 0)
                {
                    this.tbkCurrentsize.Text = (pageInfo.CurrentPage + 1).ToString();
                }
                else
                {
                    this.tbkCurrentsize.Text = pageInfo.CurrentPage.ToString();
                }
                //显示在列表中
                this.lbTeaKind.ItemsSource = kindList;
            }
            catch (Exception ex)
            {
                WriteSysUtil.WriteSysLog.PrintLog(ex.Message, "QueryMethod", "VocabularyManage.xaml.cs");
            }
        }

        private void btnGo_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Search(2);
            }
            catch (Exception ex)
            {

            }
        }

        private void btnUp_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Up never moves below page 0; on the first page it simply reloads the same page.
                if (CURRENT > 0)
                {
                    CURRENT--;
                }
                Search(1);
            }
            catch (Exception ex)
            {

            }
        }

        private void btnNext_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Next advances CURRENT unless the two displayed texts, total and current, are
                // equal, and then reloads.
                if (this.tbkTotal.Text != this.tbkCurrentsize.Text)
                {
                    CURRENT++;
                }
                Search(1);
            }
            catch (Exception ex)
            {

            }
        }

        private void btnQuery_Click(object sender, RoutedEventArgs e)
        {

        }

        private void btnDetail_Click(object sender, RoutedEventArgs e)
        {


        }

        private void btnEnter_Click(object sender, RoutedEventArgs e)
        {


        }

        private void tbLastTitle_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                TextBlock tb = sender as TextBlock;
                // The clicked TextBlock sits inside a list row, so its DataContext is that row's
                // kindEntity from the ItemsSource set in QueryMethod.
                WriteSysUtil.kindEntity k = tb.DataContext as WriteSysUtil.kindEntity;
                if (k != null)
                {
                    TitleDetails wind = new TitleDetails();
                    // The dialog receives the full title fetched by the kind's LastTitleId before
                    // it is shown modally.
                    wind.title = myWriteSysService.GetTitlelistById(k.LastTitleId);
                    wind.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                    wind.ShowDialog();
                }
            }
            catch (Exception ex)
            {
            }
        }

        private void tbKindName_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                TextBlock tb = sender as TextBlock;
                WriteSysUtil.kindEntity k = tb.DataContext as WriteSysUtil.kindEntity;
                if (k != null)
                {
                    TitleListByKind p = new TitleListByKind();
                    if (mother != null)
                    {
                        // The new page gets the same mother so it can navigate further in the same
                        // frame, plus the kind whose titles it lists.
                        p.mother = this.mother;
                        p.kindId = k.kindId;
                        mother.frame.Navigate(p);
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        private void tbTitleUser_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                TextBlock tb = sender as TextBlock;
                WriteSysUtil.kindEntity k = tb.DataContext as WriteSysUtil.kindEntity;
                if (k != null)
                {
                    SearchBBS wind = new SearchBBS();
                    wind.roleId = k.roleid;
                    wind.userId = k.TitleUserId;
                    // The row's role picks the lookup: teacher ids go to GetTeacherById and all
                    // other roles to GetStudentById, and the trimmed real name forms the window
                    // title.
                    if (wind.roleId == (int)RoleEnum.老师)
                    {
                        wind.Title = myWriteSysService.GetTeacherById(wind.userId).RealName.Trim() + "的论坛";
                    }
                    else
                    {
                        wind.Title = myWriteSysService.GetStudentById(wind.userId).RealName.Trim() + "的论坛";
                    }
                    wind.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                    wind.ShowDialog();
                }
            }
            catch (Exception ex)
            {
            }
        }
    }
}
