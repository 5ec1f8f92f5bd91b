/*
 * A dialog for the signed-in teacher to reply to one blog post. The caller sets blogId, and
 * optionally any of bh, tbm and BlogReplyDetails, before showing it. On load it fetches the post
 * to show its category name, or closes if blogId is still 0. Reply builds a BlogReply stamped with
 * the current time, the teacher id from settings and the teacher role. On success it refreshes
 * each parent window that was set.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using WriteSysEntity.DB;
using WriteSysUtil;

namespace WriteSys.WriteTeacher.TeaBlog
{
    /// <summary>
    /// AddBlogReply.xaml 的交互逻辑
    /// </summary>
    public partial class AddBlogReply : Window
    {
        WriteSys.WriteSysService.WriteSysServiceClient myWriteSysService = null;
        public AddBlogReply()
        {
            this.InitializeComponent();
            myWriteSysService = WcfManager.GetWriteSysService();
        }

        /// <summary>
        /// 博文ID
        /// </summary>
        public int blogId = 0;
        //我的信息
        int teaID = WriteSys.Properties.Settings.Default.teaId;

        /// <summary>
        /// 博客主页
        /// </summary>
        public BlogHome bh = null;

        /// <summary>
        /// 老师的博客
        /// </summary>
        public TeaBlogManager tbm = null;

        /// <summary>
        /// 博文详细
        /// </summary>
        public BlogDetails BlogReplyDetails = null;

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            replyBlogData();
        }

        private void replyBlogData()
        {
            // A blogId of 0 means the opener set none, so the window closes as soon as it loads.
            if(blogId!=0)
            {
                BlogEntity be = myWriteSysService.GetBlogById(blogId);
                tbTheme.Text = be.CategoryName;
            }
            else
            {
                Close();
            }
        }

        private void btnReply_Click(object sender, RoutedEventArgs e)
        {
            if(blogId!=0)
            {
                TextRange textRange = new TextRange(rtbReplyContent.Document.ContentStart, rtbReplyContent.Document.ContentEnd);
                // Whitespace-only input is rejected. The stored content is the trimmed text.
                if (textRange.Text.Trim() == "")
                {
                    MessageBox.Show("请输入回复内容！");
                    return;
                }

                BlogReply br = new BlogReply();
                br.BlogId = blogId;
                br.BlogReplyContent = textRange.Text.Trim();
                br.ReplyTime = DateTime.Now;
                br.SysUserId = this.teaID;
                br.RoleId = (int)RoleEnum.老师;
                bool bl = myWriteSysService.InsertBlogReply(br);
                // A false result shows no message. The window stays open in every case, so the
                // typed text remains.
                if (bl)
                {
                    MessageBox.Show("回复成功！");
                    //回复内容刷新
                    if (BlogReplyDetails != null)
                    {
                        BlogReplyDetails.replyBind(0);
                    }
                    // Each parent that is set reloads from its first page. Which of them are set
                    // depends on the window that opened this dialog.
                    if (bh != null)
                    {
                        bh.Search(0);
                    }
                    if (tbm != null)
                    {
                        tbm.Search(0);
                    }
                }
            }
          
        
        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

    }
}
