/*
 * Lets a teacher publish a new forum title. On load it fills the block combo box from the service
 * and fills the theme combo box with the kinds of the first block; changing the block reloads the
 * themes. Publishing checks the title and the rich-text body, then builds a Titlelist from the
 * selected kind and the teacher id read from settings. It inserts that record through the WCF
 * client created in the constructor. On success it calls Search(0) on the publishtitle window and
 * closes, so the caller must assign publishtitle before the publish button is used.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using WriteSysEntity.DB;
using WriteSysUtil;

namespace WriteSys.WriteTeacher.TeaBBS
{
    /// <summary>
    /// AddTitle.xaml 的交互逻辑
    /// </summary>
    public partial class AddTitle : Window
    {
        WriteSysService.WriteSysServiceClient myWriteSysService = null;
        /// <summary>
        /// Read once from application settings when the window is created, and every title
        /// published from this instance is attributed to this id.
        /// </summary>
        private int teaID = Properties.Settings.Default.teaId;
        public MyPublishTitle publishtitle = null;

        public AddTitle()
        {
            InitializeComponent();
            myWriteSysService = WcfManager.GetWriteSysService();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            //绑定板块
            BlockFilter blofilter = new BlockFilter();
            blofilter.roleid = 0;
            blofilter.isVisible = "1";
            blockEntity[] blolist = myWriteSysService.GetAllblock(blofilter);
            this.cboBlock.ItemsSource = blolist;
            // With no blocks, neither combo box gets a selection and the theme list stays unbound,
            // so publishing then reports that a theme must be chosen.
            if (blolist.Count() > 0)
            {
                this.cboBlock.SelectedIndex = 0;
                //绑定主题
                blockEntity block = cboBlock.SelectedItem as blockEntity;
                KindFilter filter = new KindFilter();
                filter.blockid = block.blockId;
                filter.isVisible = "1";
                kind[] klist = myWriteSysService.GetAllkind(filter);
                this.cboTheme.ItemsSource = klist;
                if (klist.Count() > 0)
                {
                    this.cboTheme.SelectedIndex = 0;
                }
            }
        }

        private void btnPublishTitle_Click(object sender, RoutedEventArgs e)
        {
            blockEntity block = cboBlock.SelectedItem as blockEntity;
            kind kind = cboTheme.SelectedItem as kind;

            try
            {
                // Only an exactly empty title is rejected, so a title of spaces passes; the body,
                // by contrast, is trimmed before its check.
                if (txtBlogTitle.Text == string.Empty)
                {
                    MessageBox.Show("输入标题！");
                    return;
                }

                // The range spans the whole FlowDocument, so Text is the plain text of every
                // paragraph with formatting dropped, and that trimmed plain text is what gets
                // stored.
                TextRange textRange = new TextRange(rtbBlogContent.Document.ContentStart, rtbBlogContent.Document.ContentEnd);
                if (textRange.Text.Trim() == string.Empty)
                {
                    MessageBox.Show("输入博客内容！");
                    return;
                }
                if (block != null && kind != null)
                {

                    Titlelist title = new Titlelist();
                    title.kind_id = kind.kind_id;
                    title.RoleId = (int)RoleEnum.老师;
                    title.SysUserId = teaID;
                    title.title = txtBlogTitle.Text;
                    title.title_content = textRange.Text.Trim();
                    // A new title starts with zero clicks and zero replies, and its upload time is
                    // the local machine's current time.
                    title.click_count = 0;
                    title.reply_count = 0;
                    title.title_uptime = DateTime.Now;

                    bool res = myWriteSysService.InsertTitlelist(title);
                    if (res)
                    {
                        MessageBox.Show("添加成功！");
                        // Refreshes the list in the opening window so it picks up the new title
                        // before this dialog closes.
                        publishtitle.Search(0);
                        this.Close();
                    }
                    else
                    {
                        MessageBox.Show("添加失败！");
                    }
                }
                else
                {
                    MessageBox.Show("选择主题");
                    return;
                }


            }
            catch (Exception ex)
            {
                // Any exception, including a failed service call, is only logged, so the dialog
                // stays open and the user sees no message.
                WriteSysLog.PrintLog(ex.Message, "btnADD_Click", "AddWordGroup");
            }
        }

        private void cboBlock_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            //绑定主题
            blockEntity block = cboBlock.SelectedItem as blockEntity;
            // SelectedItem is null when nothing is selected, and in that case the theme list keeps
            // its previous items.
            if (block != null)
            {
                KindFilter filter = new KindFilter();
                filter.blockid = block.blockId;
                filter.isVisible = "1";
                kind[] klist = myWriteSysService.GetAllkind(filter);
                this.cboTheme.ItemsSource = klist;
                // An empty kind list leaves cboTheme with no selection, which the publish handler
                // treats as no theme chosen.
                if (klist.Count() > 0)
                {
                    this.cboTheme.SelectedIndex = 0;
                }
            }
        }
    }
}
