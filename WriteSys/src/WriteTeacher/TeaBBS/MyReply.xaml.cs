/*
 * Shows the current teacher's forum replies page by page and opens detail dialogs from the list.
 * Search builds a teacher-role filter with a 16-item page whose index comes from the shared
 * CURRENT field. QueryMethod sends that filter to the WCF client, writes the returned page back
 * into CURRENT and binds the list. The Up, Next and Go buttons change CURRENT or read the page box
 * before calling Search, so after a successful query CURRENT holds the page the service reported.
 * Clicking a title, last-reply or user-name text block opens a modal window for that row's topic
 * or author.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using WriteSys.Properties;
using WriteSys.WriteSysService;
using WriteSysEntity.DB;
using WriteSysUtil;

namespace WriteSys.WriteTeacher.TeaBBS
{
    /// <summary>
    /// MyReply.xaml 的交互逻辑
    /// </summary>
    public partial class MyReply : Page
    {
        //获取当前登录系统的人员的系统编号
        int  SysUserID = WriteSys.Properties.Settings.Default.teaId;

        //判断当前页面是在练习页面还是历史页面
        public StuExerEntity myTeachExer = null;

        public TeaBBSNavigate mother = null;

        //当前页面展示的练习分类
        public int kindId = 0;

        //Web服务调用接口
        private WriteSysServiceClient myWriteSysService = null;

        //当前按钮的操作类型
        private string btnType = string.Empty;

        //当前页码
        public int CURRENT = 0;

        public MyReply()
        {
            InitializeComponent();
            // One service client per page instance serves every query and click handler below.
            myWriteSysService = WcfManager.GetWriteSysService();
        }

        /// <summary>
        /// Passing 0 resets the page index, so the list opens on the first page.
        /// </summary>
        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            //查询状态绑定（和主界面的值相同）
            Search(0);

        }

        /// <summary>
        ///查询方法
        /// </summary>
        public void Search(int num)
        {
            try
            {
                ReplylistFilter filter = new ReplylistFilter();

                PageInfo page = new WriteSysUtil.PageInfo();
                // Sixteen replies per page; the service receives this size together with the page
                // index.
                page.PageSize = 16;

                // num selects the paging mode: 0 restarts at index 0, and 2 takes the 1-based
                // number typed in tbxPageNum. Any other value, such as the 1 passed by Up and
                // Next, keeps CURRENT as the caller left it.
                if (num == 0)
                {
                    CURRENT = 0;


                }
                //点击跳到当前输入页面时获取页面值CURRENT
                if (num == 2)
                {

                    if (tbxPageNum.Text != null && tbxPageNum.Text != String.Empty)
                    {
                        // The box is 1-based and CURRENT is 0-based, so typing 3 requests index 2.
                        // Non-numeric text throws, and the catch below logs it.
                        CURRENT = Convert.ToInt32(tbxPageNum.Text.ToString()) - 1;

                    }
                }
                page.CurrentPage = CURRENT;


                // Only replies for the teacher role and the teacher id read from settings are
                // requested.
                filter.roleid = (int)RoleEnum.老师;

                filter.userid = SysUserID;

                QueryMethod(filter, page);
            }
            catch (Exception excp)
            {
                WriteSysUtil.WriteSysLog.PrintLog(excp.Message, "Search", "VocabularyManage.xaml.cs");
            }
        }

        /// <summary>
        /// 查询方法
        /// </summary>
        /// <param name="filter"></param>
        /// <param name="page"></param>
        private void QueryMethod(ReplylistFilter filter, PageInfo page)
        {
            try
            {
                //用第二个参数进行返回
                PageInfo pageinfo = new PageInfo();
                //调用服务获取
                ReplylistEntity[] replyList = myWriteSysService.GetReplylist(out pageinfo, filter, page);

                // The page index reported by the service replaces CURRENT, so later Up and Next
                // clicks start from it.
                CURRENT = pageinfo.CurrentPage;

                tbkTotal.Text = pageinfo.AllNum.ToString();

                if (pageinfo.AllNum != 0)
                {
                    // The page number is shown 1-based when there are results; with no results the
                    // index is shown unchanged.
                    tbkCurrentsize.Text = (pageinfo.CurrentPage + 1).ToString();
                }
                else
                {
                    tbkCurrentsize.Text = pageinfo.CurrentPage.ToString();
                }

                foreach (ReplylistEntity replyfor in replyList)
                {
                    int newTitleLength = replyfor.reply_content.Trim().Length;

                    // Replies whose trimmed length exceeds 51 are cut to their first 50 characters
                    // plus an ellipsis, so a 60-character reply becomes 53 characters and one of
                    // exactly 51 stays whole. The cut is taken from the untrimmed text, which is
                    // at least as long.
                    if (newTitleLength > 51)
                    {
                        replyfor.reply_content = replyfor.reply_content.Substring(0, 50) + "...";
                    }
                }

                // Binding the array replaces the list contents with the current page.
                lbTeaTitle.ItemsSource = replyList;
            }
            catch (Exception exc)
            {
                WriteSysUtil.WriteSysLog.PrintLog(exc.Message, "QueryMethod", "VocabularyManage.xaml.cs");
            }
        }

        private void btnGo_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Search(2);
            }
            catch (Exception exc)
            {
            }
        }

        private void btnUp_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The index is not moved below 0, so Up on the first page just reloads it.
                if (CURRENT > 0)
                {
                    CURRENT--;
                }
                //点击上页的时候刷新页面
                Search(1);
            }
            catch (Exception exc)
            {
            }
        }

        private void btnNext_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // tbkTotal holds the total reply count written by QueryMethod, not a page count.
                int Count = int.Parse(tbkTotal.Text.Trim());

                // The condition is true whenever CURRENT differs from that total, and then the
                // index moves forward one before the query. QueryMethod afterwards sets CURRENT to
                // the page the service returns.
                if (CURRENT != Count || CURRENT < Count)
                {
                    CURRENT++;
                }

                Search(1);
            }
            catch (Exception exc)
            {
            }
        }

        private void tbTitle_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                TextBlock tb = sender as TextBlock;

                // The clicked block's data context carries the reply row; if it is not a
                // ReplylistEntity, nothing opens.
                ReplylistEntity replylist = tb.DataContext as ReplylistEntity;

                if (replylist != null)
                {
                    TitleDetails Title = new TitleDetails();

                    // The topic is fetched by the row's title_id and given to the dialog before it
                    // is shown modally.
                    Title.title = myWriteSysService.GetTitlelistById(replylist.title_id);

                    Title.WindowStartupLocation = WindowStartupLocation.CenterScreen;

                    Title.ShowDialog();
                }
            }
            catch (Exception exc)
            {
            }
        }

        private void btnAddTitle_Click(object sender, RoutedEventArgs e)
        {
            // Opens the new-topic dialog modally; the list is not refreshed after it closes.
            AddTitle addTitle = new AddTitle();

            addTitle.WindowStartupLocation = WindowStartupLocation.CenterScreen;

            addTitle.ShowDialog();
        }

        private void tbLastReply_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                TextBlock tb = sender as TextBlock;

                ReplylistEntity replylist = tb.DataContext as ReplylistEntity;

                if (replylist != null)
                {
                    TitleDetails Title = new TitleDetails();

                    // Same behaviour as the title click: opens the topic this reply belongs to.
                    Title.title = myWriteSysService.GetTitlelistById(replylist.title_id);

                    Title.WindowStartupLocation = WindowStartupLocation.CenterScreen;

                    Title.ShowDialog();
                }
            }
            catch (Exception exc)
            {
            }
        }

        private void tbuserName_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                TextBlock tb = sender as TextBlock;

                ReplylistEntity replylist = tb.DataContext as ReplylistEntity;

                if (replylist != null)
                {
                    SearchBBS searchbbs = new SearchBBS();

                    searchbbs.roleId = replylist.RoleId;

                    searchbbs.userId = replylist.SysUserID;

                    // Teachers and students are looked up through different service calls, and any
                    // role other than teacher is treated as a student. The author's trimmed real
                    // name plus a fixed suffix becomes the window title.
                    if (searchbbs.roleId == (int)RoleEnum.老师)
                    {
                        searchbbs.Title = myWriteSysService.GetTeacherById(searchbbs.userId).RealName.Trim()+"的论坛";
                    }
                    else
                    {
                        searchbbs.Title = myWriteSysService.GetStudentById(searchbbs.userId).RealName.Trim() + "的论坛";
                    }

                    searchbbs.WindowStartupLocation = WindowStartupLocation.CenterScreen;

                    searchbbs.ShowDialog();  
                }
            }
            catch (Exception exc)
            {
            }
        }


    }
}
