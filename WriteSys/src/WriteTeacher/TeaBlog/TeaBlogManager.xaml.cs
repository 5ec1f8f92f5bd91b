/*
 * Pages through the shared blog posts, 16 at a time, and lets the teacher open or reply to the
 * selected post. Search is public and takes a flag: 0 restarts at the first page, and any other
 * value keeps CURRENT, which the paging buttons set first. BlogDetails and AddBlogReply receive
 * this window as tbm, and opening a post first records a read entry for the teacher. After
 * BlogHome closes, the list restarts at the first page.
 */
using System;
using System.Windows;
using WriteSys.WriteSysService;
using WriteSysEntity.DB;
using WriteSysUtil;

namespace WriteSys.WriteTeacher.TeaBlog
{
    /// <summary>
    /// 教师博客: pages through the shared blog posts of all users; a post opens in BlogDetails or
    /// gets a reply through AddBlogReply, both of which refresh this list through Search(0).
    /// 我的博客 opens the teacher's own BlogHome.
    /// </summary>
    public partial class TeaBlogManager : Window
    {
        private WriteSysServiceClient myWriteSysService = null;
        /// <summary>
        /// Read once from the saved settings when the window is constructed.
        /// </summary>
        private int teaID = WriteSys.Properties.Settings.Default.teaId;
        /// <summary>
        /// 当前页码(从0开始)
        /// </summary>
        public int CURRENT = 0;

        public TeaBlogManager()
        {
            InitializeComponent();
            myWriteSysService = WcfManager.GetWriteSysService();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            Search(0);
        }

        /// <summary>
        /// num 0 starts at the first page; any other value keeps CURRENT.
        /// </summary>
        public void Search(int num)
        {
            try
            {
                BlogFilter filter = new BlogFilter();
                // Only posts marked as shared are listed, whoever wrote them.
                filter.ifShare = 1;//共享
                PageInfo page = new PageInfo();
                page.PageSize = 16;
                if (num == 0)
                    CURRENT = 0;
                page.CurrentPage = CURRENT;
                PageInfo pg = new PageInfo();
                BlogEntity[] blogs = myWriteSysService.GetBlog(out pg, filter, page);
                CURRENT = pg.CurrentPage;
                // tbkTotal shows the page count, not the post count, so the next button can
                // compare it with the 1-based current page.
                tbkTotal.Text = pg.PageNum.ToString();
                // For example, with 3 pages, page index 2 shows "3", the same as the total. With 0
                // pages, the raw page index is shown.
                tbkCurrentsize.Text = pg.PageNum != 0 ? (pg.CurrentPage + 1).ToString() : pg.CurrentPage.ToString();
                dgBlog.ItemsSource = blogs;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "Search", "TeaBlogManager");
            }
        }

        private void btnUp_Click(object sender, RoutedEventArgs e)
        {
            if (CURRENT > 0)
            {
                CURRENT--;
                Search(1);
            }
        }

        private void btnNext_Click(object sender, RoutedEventArgs e)
        {
            // Compares the two texts set by Search. On the last page both read the same, for
            // example "3" and "3", so no further page is requested; with no posts they also match
            // when the service reports page 0.
            if (tbkTotal.Text != tbkCurrentsize.Text)
            {
                CURRENT++;
                Search(1);
            }
        }

        private void btnDetails_Click(object sender, RoutedEventArgs e)
        {
            BlogEntity be = dgBlog.SelectedItem as BlogEntity;
            if (be == null)
            {
                MessageBox.Show("请选择博文");
                return;
            }
            BlogReadInfo ri = new BlogReadInfo();
            ri.BlogId = be.BlogId;
            ri.BlogReadTime = DateTime.Now;
            ri.RoleId = (int)RoleEnum.老师;
            ri.SysUserId = teaID;
            // The read entry is sent before the details window opens, and its result is not
            // checked.
            myWriteSysService.InsertBlogReadInfo(ri);
            BlogDetails bd = new BlogDetails();
            bd.tbm = this;
            bd.blogid = be.BlogId;
            bd.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            // Modal; BlogDetails can refresh this list through tbm before it closes.
            bd.ShowDialog();
        }

        private void btnReply_Click(object sender, RoutedEventArgs e)
        {
            BlogEntity be = dgBlog.SelectedItem as BlogEntity;
            if (be == null)
            {
                MessageBox.Show("请选择博文");
                return;
            }
            AddBlogReply ar = new AddBlogReply();
            ar.tbm = this;
            ar.blogId = be.BlogId;
            ar.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            ar.ShowDialog();
        }

        private void btnMyBlog_Click(object sender, RoutedEventArgs e)
        {
            BlogHome home = new BlogHome();
            home.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            home.ShowDialog();
            // Passing 0 reloads from the first page, so changes made in BlogHome are shown.
            Search(0);
        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
