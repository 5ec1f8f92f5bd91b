/*
 * Shows one blog post with its replies, paged four at a time. The caller sets blogid, and
 * optionally bh or tbm, before showing the window. Loaded fetches the post through the WCF client
 * and binds the first page of replies. CURRENT holds the zero-based page index: the paging buttons
 * adjust it, and QueryMethod overwrites it with the page the service reports. On close, whichever
 * list window was set is told to search again from page 0.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using WriteSys.WriteSysService;
using WriteSysUtil;
using Microsoft.Win32;

namespace WriteSys.WriteTeacher.TeaBlog
{
    /// <summary>
    /// BlogDetails.xaml 的交互逻辑
    /// </summary>
    public partial class BlogDetails : Window
    {
        WriteSysServiceClient myWriteSysService = null;

        public int blogid = 0;

        int teaID = WriteSys.Properties.Settings.Default.teaId;

        public BlogHome bh = null;

        public TeaBlogManager tbm = null;
        /// <summary>
        /// 当前页码
        /// </summary>
        public int CURRENT = 0;
        public BlogDetails()
        {
            InitializeComponent();
            myWriteSysService = WcfManager.GetWriteSysService();


        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            //根据BlogID查询数据
            BlogEntity be = myWriteSysService.GetBlogById(blogid);
            textTitle.Text = be.BlogTitle;//文章标题
            textTheme.Text = be.CategoryName;//文章专题名
            // Clears the rich text box first so that AppendText puts the post body, as plain text,
            // into an empty document.
            txtContent.Document.Blocks.Clear();
            BlogTime.Text = be.CreateDate.ToString();//文章创建时间

            //文章内容
            txtContent.AppendText(be.BlogContent);
            replyBind();

        }
        public void replyBind(int num = 0)
        {
            //设置每页显示4条
            WriteSysUtil.PageInfo page = new WriteSysUtil.PageInfo();
            page.PageSize = 4;
            // A num of 0 restarts at the first page; any other value keeps the CURRENT the paging
            // buttons have just changed.
            if (num == 0)
                CURRENT = 0;
            page.CurrentPage = CURRENT;
            //绑定方法
            QueryMethod(page);
        }
        public void QueryMethod(WriteSysUtil.PageInfo page)
        {

            WriteSysUtil.PageInfo pageinfo = new WriteSysUtil.PageInfo();
            
            //获取分页后的结果
            List<BlogReplyEntity> list = myWriteSysService.GetBlogReplys(out pageinfo, blogid, page).ToList(); ;

            // Takes the page index from the service's paging result rather than the one requested.
            CURRENT = pageinfo.CurrentPage;
            tbkTotal.Text = pageinfo.PageNum.ToString();
            // The display is one-based, so page index 1 shows as 2; with no pages at all both
            // counters read 0.
            if (pageinfo.PageNum != 0)
            {
                tbkCurrentsize.Text = (pageinfo.CurrentPage + 1).ToString();
            }
            else
            {
                tbkCurrentsize.Text =pageinfo.CurrentPage.ToString();
            }
            
            foreach (var item in list)
            {
                // Rewrites each reply's user name in place as a label followed by the role in
                // parentheses, for display in the grid.
                item.userName = "回复者：" + item.userName + "(" + item.roleName + ")";
            }
            dgAnswer.ItemsSource = list;
        }
        /// <summary>
        /// 回复
        /// </summary>
        private void btnReply_Click(object sender, RoutedEventArgs e)
        {
            AddBlogReply addBlogReply = new AddBlogReply();
            addBlogReply.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            addBlogReply.blogId = blogid;
            addBlogReply.BlogReplyDetails = this;
            addBlogReply.ShowDialog(); 
            
        }

        private void btnUp_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Compares the shown page text, not CURRENT, so on page "1" the index stays and
                // the first page is simply reloaded.
                if (tbkCurrentsize.Text != "1")
                    CURRENT--;
                replyBind(1);
            }
            catch (Exception ex)
            { }
        }

        private void btnNext_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Advances only while the shown page differs from the total. Showing 2 of 3 moves
                // CURRENT from 1 to 2; with no replies both read "0", so it stays put.
                if (tbkTotal.Text != tbkCurrentsize.Text)
                    CURRENT++;
                replyBind(1);
            }
            catch (Exception ex)
            { }
        }

        private void Window_Closed(object sender, EventArgs e)
        {
            if (bh != null)
            {
                bh.Search(0);
            }
            if (tbm != null)
            {
                tbm.Search(0);
            }
        }

      
        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
    }
}
