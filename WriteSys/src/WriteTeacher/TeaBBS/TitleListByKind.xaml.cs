/*
 * Page that lists forum titles of one category, 16 per page, through the service's paging call.
 * Search chooses the page index held in CURRENT, and QueryMethod fetches that page, adopts the
 * page index the service returns, and shows the total and the 1-based current page. The paging
 * buttons change CURRENT and then call Search(1), which keeps it. Clicking a title opens its
 * detail dialog, and clicking a user name opens a dialog titled with that user's real name. kindId
 * has to be set before the page loads.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using WriteSysUtil;
using WriteSysEntity.DB;
using WriteSys.WriteSysService;
using System.ServiceModel;

namespace WriteSys.WriteTeacher.TeaBBS
{
    /// <summary>
    /// TitleListByKind.xaml 的交互逻辑
    /// </summary>
    public partial class TitleListByKind : Page
    {
        private int SysUserID = Properties.Settings.Default.teaId;
        public StuExerEntity myTeachExer = null;
        public TeaBBSNavigate mother = null;
        /// <summary>
        /// Category filter for every query; set by the owner before loading.
        /// </summary>
        public int kindId = 0;
        WriteSysService.WriteSysServiceClient myWriteSysService = null;
        /// <summary>
        /// CURRENT is the 0-based page index shared by the paging buttons, Search and QueryMethod.
        /// </summary>
        string btnType = string.Empty; public int CURRENT = 0;
        /// <summary>
        /// 构造函数
        /// </summary>
        public TitleListByKind()
        {
            InitializeComponent();
            myWriteSysService = WcfManager.GetWriteSysService();
        }
        #region UI事件

        #region 窗体Load
        /// <summary>
        /// 窗体的Load事件的事件处理方法体
        /// </summary>
        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            Search(0);
        }
        #endregion
        #endregion

        /// <summary>
        /// num chooses the page: 0 resets to the first page, 2 reads the page box, and any other
        /// value keeps CURRENT as the buttons left it.
        /// </summary>
        public void Search(int num)
        {
            try
            {
                TitlelistFilter filter = new TitlelistFilter();
                PageInfo page = new PageInfo();
                page.PageSize = 16;
                if (num == 0)
                {
                    CURRENT = 0;
                }
                if (num == 2)
                {
                    if (tbxPageNum.Text != null && tbxPageNum.Text != string.Empty)
                    {
                        // The box is 1-based, e.g. "3" gives CURRENT 2; text that is not a number
                        // throws and is logged by the catch below.
                        CURRENT = Convert.ToInt32(tbxPageNum.Text.ToString()) - 1;
                    }
                }
                page.CurrentPage = CURRENT;
                filter.kindid = kindId;
                QueryMethod(filter, page);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "Search", "VocabularyManage.xaml.cs");
            }
        }

        private void QueryMethod(TitlelistFilter filter, PageInfo page)
        {
            try
            {
                PageInfo myPage = new PageInfo();
                TitleEntity[] entity = myWriteSysService.GetTitlelist(out myPage, filter, page);
                // The service's page index overwrites CURRENT, so the value requested in Search
                // does not have to be in range.
                CURRENT = myPage.CurrentPage;
                tbkTotal.Text = myPage.AllNum.ToString();
                // With items, the index is shown 1-based, e.g. 2 shows "3"; with no items the raw
                // index is shown.
                if (myPage.AllNum != 0)
                {
                    tbkCurrentsize.Text = (myPage.CurrentPage + 1).ToString();
                }
                else
                {
                    tbkCurrentsize.Text = myPage.CurrentPage.ToString();
                }
                lbTeaTitle.ItemsSource = entity;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "QueryMethod", "VocabularyManage.xaml.cs");
            }
        }

        private void btnGo_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Search(2);
            }
            catch (Exception)
            {
            }
        }

        private void btnUp_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Stops at page 0, but Search(1) still queries again.
                if (CURRENT > 0)
                {
                    CURRENT--;
                }
                Search(1);
            }
            catch (Exception)
            {
            }
        }

        private void btnNext_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                int allCount = int.Parse(tbkTotal.Text.Trim());
                // tbkTotal holds the item total shown by QueryMethod; CURRENT is raised unless it
                // already equals that number, and the page the service returns then decides what
                // is shown.
                if (CURRENT != allCount || CURRENT < allCount)
                {
                    CURRENT++;
                }
                Search(1);
            }
            catch (Exception)
            {
            }
        }

        private void tbTitle_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                TextBlock tk = sender as TextBlock;
                // The clicked TextBlock's DataContext is the bound TitleEntity of that list item.
                TitleEntity entity = tk.DataContext as TitleEntity;
                if (entity != null)
                {
                    TitleDetails td = new TitleDetails();
                    // The dialog gets the title fetched again by its id, not the list item.
                    td.title = myWriteSysService.GetTitlelistById(entity.TitleId);
                    td.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                    td.ShowDialog();
                }
            }
            catch (Exception)
            {
            }
        }

        private void tbuserName_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                TextBlock tk = sender as TextBlock;
                TitleEntity entity = tk.DataContext as TitleEntity;
                if (entity != null)
                {
                    SearchBBS sbbs = new SearchBBS();
                    sbbs.roleId = entity.roleId;
                    sbbs.userId = entity.userId;
                    // The teacher role looks the user up as a teacher; any other role is looked up
                    // as a student.
                    if (sbbs.roleId == (int)RoleEnum.老师)
                    {
                        // The window title is the trimmed real name followed by "的论坛".
                        sbbs.Title = myWriteSysService.GetTeacherById(sbbs.userId).RealName.Trim() + "的论坛";
                    }
                    else
                    {
                        sbbs.Title = myWriteSysService.GetStudentById(sbbs.userId).RealName.Trim() + "的论坛";
                    }
                    sbbs.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                    sbbs.ShowDialog();
                }
            }
            catch (Exception)
            {
            }
        }

    }
}
