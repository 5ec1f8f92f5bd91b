/*
 * Shows one thread's title and text and pages its replies ten at a time. replyBind is public so
 * that AddTitleReply, which receives this window as titleDetails, can reload the replies; its
 * argument decides whether paging restarts at the first page. The previous and next buttons change
 * CURRENT first and then call replyBind(1), so the changed page is kept.
 */
using System;
using System.Windows;
using WriteSys.WriteSysService;
using WriteSysEntity.DB;
using WriteSysUtil;

namespace WriteSys.WriteTeacher.TeaBBS
{
    /// <summary>
    /// 帖子详细: shows the thread the caller put in title with its replies, a page at a time;
    /// 回复 opens AddTitleReply, which refreshes the replies through replyBind(0).
    /// </summary>
    public partial class TitleDetails : Window
    {
        private WriteSysServiceClient myWriteSysService = null;
        /// <summary>
        /// 帖子 (set by the caller before the window is shown)
        /// </summary>
        public Titlelist title = null;
        /// <summary>
        /// 当前页码(从0开始)
        /// </summary>
        public int CURRENT = 0;
        /// <summary>
        /// The page count from the last service reply; it bounds the next button.
        /// </summary>
        private int pageNum = 0;

        public TitleDetails()
        {
            InitializeComponent();
            myWriteSysService = WcfManager.GetWriteSysService();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // This guard matters because replyBind reads title.title_id.
            if (title != null)
            {
                tbTitle.Text = title.title;
                txtContent.Text = title.title_content;
                replyBind(0);
            }
        }

        /// <summary>
        /// num 0 starts at the first page; any other value keeps CURRENT.
        /// </summary>
        public void replyBind(int num)
        {
            try
            {
                if (num == 0)
                    CURRENT = 0;
                ReplylistFilter filter = new ReplylistFilter();
                filter.titleid = (int)title.title_id;
                PageInfo page = new PageInfo();
                page.PageSize = 10;
                page.CurrentPage = CURRENT;
                PageInfo pageinfo = new PageInfo();
                ReplylistEntity[] replies = myWriteSysService.GetReplylist(out pageinfo, filter, page);
                // The page the service reports replaces the requested one, so CURRENT follows what
                // was actually returned.
                CURRENT = pageinfo.CurrentPage;
                pageNum = pageinfo.PageNum;
                tbkTotal.Text = pageinfo.AllNum.ToString();
                // The page is shown 1-based, so index 0 reads "1". When there are no replies, the
                // raw page index is shown unchanged.
                tbkCurrentsize.Text = pageinfo.AllNum != 0 ? (pageinfo.CurrentPage + 1).ToString() : pageinfo.CurrentPage.ToString();
                dgReply.ItemsSource = replies;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "replyBind", "TitleDetails");
            }
        }

        private void btnUp_Click(object sender, RoutedEventArgs e)
        {
            if (CURRENT > 0)
            {
                CURRENT--;
                replyBind(1);
            }
        }

        private void btnNext_Click(object sender, RoutedEventArgs e)
        {
            if (CURRENT + 1 < pageNum)
            {
                CURRENT++;
                // Passing 1 keeps the CURRENT just incremented; passing 0 would jump back to the
                // first page.
                replyBind(1);
            }
        }

        private void btnReply_Click(object sender, RoutedEventArgs e)
        {
            if (title == null)
                return;
            AddTitleReply reply = new AddTitleReply();
            reply.titleid = (int)title.title_id;
            reply.titleDetails = this;
            reply.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            // The reply window is modal, so this thread cannot be paged while a reply is being
            // written.
            reply.ShowDialog();
        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
