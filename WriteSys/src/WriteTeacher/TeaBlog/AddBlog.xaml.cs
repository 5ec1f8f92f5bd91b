/*
 * Form for a teacher to write and publish a blog post. On load it fills the theme combo box with
 * the blog categories the service returns for the teacher role and this teacher's id. Publishing
 * checks title, body and category in that order, then inserts the post through the service. On
 * success it refreshes the BlogHome that opened it, if one was set, and closes. UpLoad sends a
 * file chosen in an OpenFileDialog to the service in chunks.
 */
namespace WriteSys.WriteTeacher.TeaBlog
{
    using System;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Documents;
    using System.Windows.Media.Animation;
    using Microsoft.Win32;
    using WriteSys.WriteSysService;
    using WriteSysEntity.DB;
    using WriteSysUtil;

    public partial class AddBlog : Window
    {
        private WriteSysServiceClient myWriteSysService = null;
        /// <summary>
        /// Read once from application settings when the window is created. It is used both to
        /// filter categories and as the post's author id.
        /// </summary>
        int teaID = Properties.Settings.Default.teaId;

        /// <summary>
        /// Set by the caller before showing. When it is null, publishing skips the refresh.
        /// </summary>
        public BlogHome bh = null;

        public AddBlog()
        {
            InitializeComponent();
            myWriteSysService = WcfManager.GetWriteSysService();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            BlogCategoryFilter cateogryFilter = new BlogCategoryFilter();
            cateogryFilter.RoleId = (int)RoleEnum.老师;
            cateogryFilter.UserId = teaID;
            WriteSysEntity.DB.BlogCategory[] blogCategories = myWriteSysService.GetBlogCategory(cateogryFilter);
            cboTheme.ItemsSource = blogCategories;
            // Preselects the first category, so publishing does not stop on the missing-theme
            // message when categories exist.
            if (blogCategories.Count() > 0)
            {
                cboTheme.SelectedIndex = 0;
            }
        }

        private void FileTypeData()
        {
        }

        private void btnOpenFile_Click(object sender, RoutedEventArgs e)
        {
        }

        private int UpLoad(OpenFileDialog dialog, out string newFileName, out FileUploadMessage file)
        {
            System.IO.Stream theStream = null;
            const int ChunkSize = 1024 * 10;
            // When the read method is called, read a 10K block
            theStream = dialog.OpenFile();

            file = new FileUploadMessage();
            string fileName = dialog.SafeFileName;
            int nIndex = fileName.LastIndexOf(".");
            string suffix = fileName.Substring(nIndex, fileName.Length - nIndex);
            // The stored name is the original name, an underscore, a yyyyMMddhhmmss timestamp (hh
            // is a 12-hour clock), then the original extension with its dot. A name with no dot
            // gives nIndex -1, and Substring throws.
            newFileName = string.Format("{0}_{1}", fileName.Substring(0, nIndex), System.DateTime.Now.ToString("yyyyMMddhhmmss")) + suffix;
            file.Name = newFileName;
            file.Length = theStream.Length;

            // Returns 1 without uploading when the stream length already equals the message's
            // starting Offset, and 0 after a full upload.
            if (file.Length == file.Offset)
            {
                return 1;
            }

            while (file.Length != file.Offset)
            {
                // Each pass sends at most ChunkSize bytes from the current Offset, so a
                // 25,000-byte file goes as 10,240, 10,240 and 4,520 bytes. The loop ends only when
                // the returned message carries an Offset equal to Length; the stream is moved to
                // that Offset on every pass.
                file.Data = new byte[(file.Length - file.Offset) <= ChunkSize ? (file.Length - file.Offset) : ChunkSize];
                theStream.Position = file.Offset;
                theStream.Read(file.Data, 0, file.Data.Length);
                file = myWriteSysService.UploadFile(file, "网络课件");
            }
            theStream.Close();
            return 0;
        }
        /// <summary>
        /// 发布博客
        /// </summary>
        private void btnPublishBlog_Click(object sender, RoutedEventArgs e)
        {
            BlogCategory bc = cboTheme.SelectedItem as BlogCategory;
            try
            {
                // Only an exactly empty title is rejected, while the body is checked after
                // trimming.
                if (txtBlogTitle.Text == string.Empty)
                {
                    MessageBox.Show("输入标题！");
                    return;
                }
                // TextRange.Text gives plain text, so formatting in the rich text box is not kept
                // in BlogContent.
                TextRange textRange = new TextRange(rtbBlogContent.Document.ContentStart, rtbBlogContent.Document.ContentEnd);
                if (textRange.Text.Trim() == string.Empty)
                {
                    MessageBox.Show("输入博客内容！");
                    return;
                }
                if (bc != null)
                {
                    Blog blog = new Blog();
                    blog.BlogTitle = txtBlogTitle.Text;
                    blog.BlogCategoryId = bc.BlogCategoryId;
                    blog.BlogContent = textRange.Text.Trim();
                    blog.RoleId = (int)RoleEnum.老师;
                    blog.SysUserId = teaID;
                    blog.IsTop = 0;
                    blog.IfShare = (Yes.IsChecked == true) ? 1 : 0;
                    // Overwrites the 0 set just above, so the check box decides IsTop.
                    blog.IsTop = (cbIsTop.IsChecked == true) ? 1 : 0;
                    blog.CreateDate = DateTime.Now;
                    bool isOk = myWriteSysService.InsertBlog(blog);
                    if (isOk)
                    {
                        MessageBox.Show("添加成功！");
                        if (bh != null)
                        {
                            // Refreshes the opening BlogHome through Search(0) before this window
                            // closes.
                            bh.Search(0);
                        }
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
                // Exceptions from validation or the service are only logged; no message box is
                // shown.
                WriteSysLog.PrintLog(ex.Message, "btnADD_Click", "AddWordGroup");
            }

        }
    }
}
