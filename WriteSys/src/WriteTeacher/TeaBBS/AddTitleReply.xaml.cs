/*
 * Lets a teacher reply to a forum thread in a WPF window that talks to the WCF service from
 * WcfManager. The caller sets titleid, and optionally titleDetails, before showing the window. On
 * load the thread's title is shown, or the window closes if no id was set. On reply, non-blank
 * text is stored as a reply tagged with this teacher and the teacher role. The thread is then
 * re-read and updated with a new reply count and last-reply time, and the attached TitleDetails is
 * rebound.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using WriteSysEntity.DB;

namespace WriteSys.WriteTeacher.TeaBBS
{
    /// <summary>
    /// AddTitleReply.xaml 的交互逻辑
    /// </summary>
    public partial class AddTitleReply : Window
    {
        WriteSysService.WriteSysServiceClient myWriteSysService = null;
        /// <summary>
        /// Read once from application settings when the window is created, so later changes to the
        /// setting don't affect an open window.
        /// </summary>
        private int teaID = WriteSys.Properties.Settings.Default.teaId;
        /// <summary>
        /// Zero means no thread was chosen: loading then closes the window and the reply button
        /// does nothing.
        /// </summary>
        public int titleid = 0;

        public TitleDetails titleDetails = null;

        public AddTitleReply()
        {
            InitializeComponent();
            myWriteSysService = WcfManager.GetWriteSysService();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            replyBlogData();
        }

        /// <summary>
        /// 帖子信息
        /// </summary>
        private void replyBlogData()
        {
            if (titleid != 0)
            {
                Titlelist titlelist = myWriteSysService.GetTitlelistById(titleid);
                tbTheme.Text = titlelist.title;
            }
            else
            {
                this.Close();
            }
        }

        private void btnReply_Click(object sender, RoutedEventArgs e)
        {
            if (titleid != 0)
            {
                // Covers the whole document but keeps only its plain text, so any formatting in
                // the box is dropped.
                TextRange textRange = new TextRange(rtbReplyContent.Document.ContentStart, rtbReplyContent.Document.ContentEnd);
                if (textRange.Text.Trim() == "")
                {
                    MessageBox.Show("请输入回复内容！");
                }
                else
                {
                    replylist replylist = new replylist();
                    replylist.title_id = titleid;
                    replylist.reply_content = textRange.Text.Trim();
                    replylist.reply_time = DateTime.Now;
                    replylist.SysUserId = teaID;
                    replylist.RoleId = (int)RoleEnum.老师;

                    bool b = myWriteSysService.InsertReplylist(replylist);

                    if (b)
                    {
                        // The thread is re-fetched after the insert so the count grows from the
                        // stored value, for example 4 becomes 5.
                        Titlelist n = myWriteSysService.GetTitlelistById(titleid);
                        Titlelist titlelist = n;
                        titlelist.reply_count = (n.reply_count + 1);
                        // The last-reply time is kept as a string, using the same timestamp as the
                        // reply itself.
                        titlelist.reply_endtime = replylist.reply_time.Value.ToString("yyyy-MM-dd HH:mm:ss");

                        myWriteSysService.UpdateTitlelist(titlelist);

                        MessageBox.Show("回复成功！");

                        if (titleDetails != null)
                        {
                            titleDetails.replyBind(0);
                        }
                    }
                    else
                    {
                        MessageBox.Show("回复失败！");
                    }
                }
            }
        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
    }
}
