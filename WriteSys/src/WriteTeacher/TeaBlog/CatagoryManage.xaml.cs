/*
 * Lists the signed-in teacher's blog categories, filtered by the search text, and adds new ones.
 * Both operations use the teacher id from the settings and the teacher role value 2. Whenever the
 * window closes, it asks the BlogHome that opened it to reload its categories, so a category added
 * here also appears there.
 */
using System;
using System.Windows;
using WriteSys.WriteSysService;
using WriteSysEntity.DB;
using WriteSysUtil;

namespace WriteSys.WriteTeacher.TeaBlog
{
    /// <summary>
    /// 分类管理 of the teacher's own blog (opened from BlogHome): lists his categories, optionally
    /// by name, adds one, and refreshes BlogHome's category list when closed. The service offers no
    /// operation that renames or deletes a blog category.
    /// </summary>
    public partial class CatagoryManage : Window
    {
        private WriteSysServiceClient myWriteSysService = null;
        /// <summary>
        /// Set by the opener; if it is null, no refresh happens on close.
        /// </summary>
        public BlogHome bhome = null;

        public CatagoryManage()
        {
            InitializeComponent();
            myWriteSysService = WcfManager.GetWriteSysService();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            Search();
        }

        private void Search()
        {
            try
            {
                BlogCategoryFilter filter = new BlogCategoryFilter();
                filter.UserId = WriteSys.Properties.Settings.Default.teaId;
                filter.RoleId = (int)RoleEnum.老师;
                // Both Search and the reload after an add use this text, so the list stays
                // filtered after a category is added.
                filter.CategoryName = txtCategoryName.Text.Trim();
                dgCategory.ItemsSource = myWriteSysService.GetBlogCategory(filter);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "Search", "CatagoryManage");
            }
        }

        private void btnSearch_Click(object sender, RoutedEventArgs e)
        {
            Search();
        }

        private void btnAdd_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (txtNewCategory.Text.Trim() == string.Empty)
                {
                    MessageBox.Show("输入分类名称！");
                    return;
                }
                BlogCategory bc = new BlogCategory();
                bc.CategoryName = txtNewCategory.Text.Trim();
                // Uses the same role and user id as Search, so the new category falls within the
                // list reloaded below.
                bc.RoleId = (int)RoleEnum.老师;
                bc.SysUserId = WriteSys.Properties.Settings.Default.teaId;
                // CreateDate is taken from the client machine's clock.
                bc.CreateDate = DateTime.Now;
                if (myWriteSysService.InsertBlogCategory(bc))
                {
                    txtNewCategory.Text = string.Empty;
                    Search();
                }
                else
                {
                    MessageBox.Show("添加失败！");
                }
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "btnAdd_Click", "CatagoryManage");
            }
        }

        /// <summary>
        /// The Closed event fires both for the close button and for the window's own close box, so
        /// the refresh always runs.
        /// </summary>
        private void Window_Closed(object sender, EventArgs e)
        {
            if (bhome != null)
            {
                bhome.BlogCategoryData();
            }
        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
