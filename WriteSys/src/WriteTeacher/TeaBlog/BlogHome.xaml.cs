/*
 * A blog home window that shows either the signed-in teacher's own blog or another user's blog,
 * chosen by userId and roleid. Window_Loaded sets the title, buttons and grid columns for that
 * case, then loads categories, the followed list and the fans list. Selecting a category runs
 * Search, which builds a BlogFilter and a PageInfo. QueryMethod then fetches one page and stores
 * the returned page index in CURRENT. Child dialogs receive this window as a field. Picking a row
 * in the followed or fans grid switches userId and roleid and reruns Window_Loaded.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using WriteSysEntity.DB;
using WriteSysUtil;

namespace WriteSys.WriteTeacher.TeaBlog
{
    /// <summary>
    /// BlogHome.xaml 的交互逻辑
    /// </summary>
    public partial class BlogHome : Window
    {
        WriteSys.WriteSysService.WriteSysServiceClient myWriteSysService = null;
        public BlogHome()
        {
            this.InitializeComponent();
            myWriteSysService = WcfManager.GetWriteSysService();
            
        }

        //我的信息
        int teaID = WriteSys.Properties.Settings.Default.teaId;
        //第三方用户id
        public int userId = 0;
        //第三方用户角色
        public int roleid = 0;
        /// <summary>
        /// 当前页码
        /// </summary>
        public int CURRENT = 0;

        /// <summary>
        /// Zero, or the teacher's own id with role 2, means the teacher's own blog. Any other user shows that
        /// user's blog read-only, with follow enabled. The follow and fan lists also call this to
        /// switch users.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            if(userId!=0&&!(userId==teaID&&roleid==(int)RoleEnum.老师))
            {
                string name="";
                if(roleid==(int)RoleEnum.老师)
                {
                     // A teacher role looks the name up among teachers. Any other role looks it up
                     // among students.
                     name = myWriteSysService.GetTeacherById(userId).SysUserName;
                }
                else
                {
                     name = myWriteSysService.GetStudentById(userId).SysUserName;
                }
                this.Title = name.Trim() + "的博客";
                btnAddTheme.Visibility = Visibility.Hidden;
                btnPublish.Visibility = Visibility.Hidden;
                btnAttention.Visibility = Visibility.Visible;
                //第三方列名可见
                dgBlogSel.Columns[6].Visibility = Visibility.Hidden;
                // Columns are addressed by index, so the grid's XAML must keep the two alternative
                // columns at positions 6 and 7.
                dgBlogSel.Columns[7].Visibility = Visibility.Visible;

            }
            else
            {
                dgBlogSel.Columns[6].Visibility = Visibility.Visible;
                dgBlogSel.Columns[7].Visibility = Visibility.Hidden;
                this.Title = "我的博客";
                btnAddTheme.Visibility = Visibility.Visible;
                btnPublish.Visibility = Visibility.Visible;
                btnAttention.Visibility = Visibility.Hidden;
            }
    
            // Categories load first. Selecting the first one runs Search(0), which fills the post
            // grid. With no categories no search runs, and the grid is cleared.
            BlogCategoryData();
            // The followed and fans grids load after the category list. Their selection handlers
            // can call Window_Loaded again, which reloads them in turn.
            BlogAttens();
            BlogFaces();
        }

        /// <summary>
        /// 关注绑定
        /// </summary>
        public void BlogAttens()
        {
            // The shown user fills the source side and the target side stays 0. BlogFaces does the
            // reverse, so the two grids list rows with the user as source and rows with the user
            // as target.
            BlogAttentionFilter filter = new BlogAttentionFilter();
            // Unlike Window_Loaded and Search, this condition tests roleid rather than userId.
            if(roleid!=0&&!(userId==teaID&&roleid==(int)RoleEnum.老师))
            {
                filter.srcRoleId = roleid;
                filter.srcUserId = userId;
                filter.attRoleId = 0;
                filter.attUserId = 0;
            }
            else
            {
                filter.srcRoleId = (int)RoleEnum.老师;
                filter.srcUserId = teaID;
                filter.attRoleId = 0;
                filter.attUserId = 0;
            }
            List<BlogAttentionEntity> atts = myWriteSysService.GetBlogAttentions(filter).ToList();
            
            dgBlogAttention.ItemsSource = atts;
        }

        /// <summary>
        /// 粉丝绑定
        /// </summary>
        public void BlogFaces()
        {
            BlogAttentionFilter filter = new BlogAttentionFilter();
            if (roleid != 0 && !(userId == teaID && roleid == (int)RoleEnum.老师))
            {
                filter.srcRoleId = 0;
                filter.srcUserId = 0;
                filter.attRoleId = roleid;
                filter.attUserId = userId;
            }
            else
            {
                filter.srcRoleId = 0;
                filter.srcUserId = 0;
                filter.attRoleId = (int)RoleEnum.老师;
                filter.attUserId = teaID;
            }
            // Same query shape as BlogAttens but mirrored: the shown user fills the target side,
            // so the rows are the users who follow them.
            List<BlogAttentionEntity> faces = myWriteSysService.GetBlogAttentions(filter).ToList();

            dgBlogFace.ItemsSource = faces;
        }

        /// <summary>
        /// 所有类标绑定
        /// </summary>
        public void BlogCategoryData()
        {
            BlogCategoryFilter filter = new BlogCategoryFilter();
            // Any nonzero userId is used as given. For the teacher's own id with the teacher role,
            // this matches the else branch anyway.
            if (userId != 0)
            {
                filter.UserId = userId;
                filter.RoleId = roleid;
            }
            else
            {
                filter.UserId = teaID;
                filter.RoleId = (int)RoleEnum.老师;
            }

            BlogCategory[] Categories = myWriteSysService.GetBlogCategory(filter);
            lbCatagory.ItemsSource = Categories;
            if (Categories.Count() > 0)
            {
                // Setting the index raises lbCatagory_SelectionChanged, which runs Search(0) and
                // fills the post grid.
                lbCatagory.SelectedIndex = 0;
            }
            else
            {
                // With no categories only the grid is cleared. The page-count labels keep their
                // last values.
                dgBlogSel.ItemsSource = null;
            }
        }

        public void Search(int num)
        {
            try
            {
                //当前类标
                BlogCategory category = lbCatagory.SelectedItem as BlogCategory;

                // If no category is selected, category is null and reading its id throws. The
                // catch below logs it and no query runs.
                BlogFilter filter = new BlogFilter();
                if(userId!=0&&!(userId==teaID&&roleid==(int)RoleEnum.老师))
                {
                    filter.UserId = userId;
                    filter.ifShare = 1;//共享
                    filter.RoleId = roleid;
                    filter.CategoryId = category.BlogCategoryId;
                }
                else
                {
                    filter.UserId = teaID;
                    filter.ifShare = 2;//非共享
                    filter.RoleId = (int)RoleEnum.老师;
                    filter.CategoryId = category.BlogCategoryId;
                }
               

                PageInfo page = new PageInfo();
                // Each page holds 16 posts.
                page.PageSize = 16;//当前显示数量

                // num picks the paging mode. 0 resets to the first page. 1 keeps CURRENT as the
                // up/next buttons already moved it. 2 reads the page box, where typing 3 gives
                // CURRENT 2. Non-numeric text makes Convert.ToInt32 throw, which is logged, and no
                // query runs.
                if(num==0)
                    this.CURRENT = 0;//默认当前页为第一页
                if (num == 2)
                {
                    if (tbxPageNum.Text != null && tbxPageNum.Text != String.Empty)
                        this.CURRENT = Convert.ToInt32(tbxPageNum.Text.ToString())-1;//当前页码跳转
                }
                page.CurrentPage = this.CURRENT;//当前页码，从0开始计数
                
                QueryMethod(filter, page);

            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "Search", "VocabularyManage.xaml.cs");
            }
        }

        private void QueryMethod(BlogFilter filter, PageInfo page)
        {
            try
            {
                PageInfo pg = new PageInfo();
                // The service fills pg through the out parameter, replacing the new instance
                // created above.
                List<BlogEntity> blogs = myWriteSysService.GetBlog(out pg, filter, page).ToList();

                // CURRENT takes the page index the service returns, not the one requested.
                // Stepping past either end therefore ends on whatever page the service reports.
                this.CURRENT = pg.CurrentPage;

                tbkTotal.Text = pg.PageNum.ToString();//共有页数
                // Zero pages show 0 as the current page. Otherwise the index is shown one-based,
                // so CurrentPage 2 of PageNum 5 reads 3 of 5.
                if (pg.PageNum != 0)
                {
                    tbkCurrentsize.Text = (pg.CurrentPage + 1).ToString();//第一页从0开始计数，所以显示当前页码时要加1
                }
                else
                {
                    tbkCurrentsize.Text = pg.CurrentPage.ToString();
                }

                dgBlogSel.ItemsSource = blogs;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "QueryMethod", "VocabularyManage.xaml.cs");
            }
        }

        /// <summary>
        /// 发表博客
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPublish_Click(object sender, RoutedEventArgs e)
        {
            AddBlog add = new AddBlog();
            add.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            add.bh = this;
            // ShowDialog is modal, so this window waits until the dialog closes.
            add.ShowDialog();
        }

        /// <summary>
        /// 关注
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAttention_Click(object sender, RoutedEventArgs e)
        {
            BlogAttention att = new BlogAttention();
            // The shown user becomes the followed target and the signed-in teacher the source. The
            // button is only visible when viewing someone else's blog.
            att.AttentionRoleId = this.roleid;
            att.AttentionSysUserID = this.userId;
            att.SrcRoleId = (int)RoleEnum.老师;
            att.SrcSysUserID = this.teaID;
            att.CreateDate = DateTime.Now;

            bool bl = myWriteSysService.InsertBlogAttention(att);
            if (bl)
            {
                MessageBox.Show("关注成功！");
            }
            else
            {
                MessageBox.Show("关注失败，请重新关注！");
            }
        }

        /// <summary>
        /// 关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// 博文详细
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDetails_Click(object sender, RoutedEventArgs e)
        {
            BlogDetails bd = new BlogDetails();
            BlogEntity be = dgBlogSel.SelectedItem as BlogEntity;
            if (be == null) return;
            BlogReadInfo ri = new BlogReadInfo();
            ri.BlogId = be.BlogId;
            ri.BlogReadTime = DateTime.Now;
            ri.RoleId = (int)RoleEnum.老师;
            ri.SysUserId = teaID;
            // A read record is inserted on every click, before the details window opens, and its
            // result is not checked.
            myWriteSysService.InsertBlogReadInfo(ri);
            bd.bh = this;
            bd.blogid = be.BlogId;
            bd.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            bd.ShowDialog();
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDelete_Click(object sender, RoutedEventArgs e)
        {
            BlogEntity be = dgBlogSel.SelectedItem as BlogEntity;
            if (be != null)
            {
                // Yes is the default button. Choosing No leaves everything unchanged.
                if (MessageBox.Show(this, "确定删除?", "删除？", MessageBoxButton.YesNo, MessageBoxImage.Asterisk, MessageBoxResult.Yes) == MessageBoxResult.Yes)
                {

                    bool bl = myWriteSysService.DeleteBlog(be.BlogId);
                    if (bl)
                    {
                        MessageBox.Show("删除成功！");
                        // After a delete the list reloads from the first page. Focus returns to
                        // this window after the message box.
                        Search(0);
                        this.Focus();
                    }
                    else
                    {
                        MessageBox.Show("删除失败！");
                        this.Focus();
                    }
                }

            }
        }

        /// <summary>
        /// 回复
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnReply_Click(object sender, RoutedEventArgs e)
        {
            BlogEntity be = dgBlogSel.SelectedItem as BlogEntity;
            if (be == null) return;
            BlogReadInfo ri = new BlogReadInfo();
            ri.BlogId = be.BlogId;
            ri.BlogReadTime = DateTime.Now;
            ri.RoleId = (int)RoleEnum.老师;
            ri.SysUserId = teaID;
            myWriteSysService.InsertBlogReadInfo(ri);
            AddBlogReply ar = new AddBlogReply();
            ar.bh = this;
            ar.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            ar.blogId = be.BlogId;
            // No details window is passed, so after a reply only this window's list refreshes.
            ar.BlogReplyDetails = null;
            ar.ShowDialog();
        }

        private void btnAddTheme_Click(object sender, RoutedEventArgs e)
        {
            CatagoryManage cm = new CatagoryManage();
            cm.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            cm.bhome = this;
            cm.ShowDialog();
        }
        /// <summary>
        /// 页面跳转
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnGo_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Search already catches and logs its own exceptions.
                Search(2);
            }
            catch (Exception ex)
            {

            }
        }

        //上一页
        private void btnUp_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // No lower bound here: from page 0 this requests page -1, and QueryMethod then
                // takes the page index the service returns.
                this.CURRENT--;
                Search(1);
            }
            catch (Exception ex)
            {

            }
        }

        //下一页
        private void btnNext_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // No upper bound here either. The service's returned page index replaces CURRENT.
                this.CURRENT++;
                Search(1);
            }
            catch (Exception ex)
            {

            }
        }

        private void lbCatagory_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Runs both for user clicks and for the SelectedIndex = 0 set in BlogCategoryData.
            Search(0);
        }

        private void dgBlogAttention_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            BlogAttentionEntity bae = dgBlogAttention.SelectedItem as BlogAttentionEntity;
            if(bae!=null)
            {
                // The target side of a followed row becomes the shown user, and the whole window
                // reloads for them, including this grid.
                this.userId = bae.attUserId;
                this.roleid = bae.attRoleId;
                Window_Loaded(this, null);
            }
        }

        private void dgBlogFace_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            BlogAttentionEntity bae = dgBlogFace.SelectedItem as BlogAttentionEntity;
            if (bae != null)
            {
                // A fan row's source side is the follower, so the window switches to that user's
                // blog.
                this.userId = bae.srcUserId;
                this.roleid = bae.srcRoleId;
                Window_Loaded(this, null);
            }
        }

    }
}
