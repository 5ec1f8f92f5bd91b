/*
 * Lets a teacher browse forum posts at three linked levels: blocks, the kinds under the selected
 * block, and a paged list of titles for the selected kind, all loaded through one service client.
 * Selecting a block rebinds the kinds, and selecting a kind reloads the titles. Page_Loaded runs
 * all three in that order so each level can read the selection above it. Paging depends on
 * CURRENT, a zero-based page index that the Go, Up and Next handlers set, Search passes on and
 * QueryMethod replaces with the page the service returned. Row handlers open post details, delete
 * a post, or open a user's forum window. Several of them discard exceptions silently.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Windows.Controls.Primitives;
using WriteSysEntity.DB;
using WriteSysUtil;
using WriteSysEntity;
using WriteSysLinq;
using System.Data.Linq;
using WriteSys.WriteTeacher.TeaBlog;
using Microsoft.Win32;
using WriteSys.Properties;
namespace WriteSys.WriteTeacher.TeaBBS
{
    /// <summary>
    /// TeaBBSManager.xaml 的交互逻辑
    /// </summary>
    public partial class TeaBBSManager : Page
    {

        /// <summary>
        /// This is read once, when the page is constructed, so a later change to the setting is not
        /// seen by this instance.
        /// </summary>
        int SysUserID = Settings.Default.teaId;
        public WriteSysUtil.StuExerEntity myTeachExer = null;
        int teaID = Settings.Default.teaId;
        WriteSys.WriteSysService.WriteSysServiceClient myWriteSysService = null;
        /// <summary>
        /// This is used as the owner window of the delete confirmation box.
        /// </summary>
        public TeaBBSNavigate mother = null;
        string btnType = string.Empty;
        public TeaBBSManager()
        {
            InitializeComponent();
            // The client is created once here and reused by every service call on this page.
            myWriteSysService = WcfManager.GetWriteSysService();

        }
        /// <summary>
        /// 初始加载事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            // The order matters. BindingKinds reads lbBlockList's selection and BindingTitles
            // reads lbKindName's selection. With no block selected, the kind list is emptied and
            // no titles are loaded.
            BindingBlocks();
            BindingKinds();
            BindingTitles();
        }
        /// <summary>
        /// 绑定文章
        /// </summary>
        /// <param name="num"></param>
        private void BindingTitles(int num = 0)
        {
            // Titles are only requested when a kind is selected. Otherwise lbTeaTitle keeps
            // whatever it showed before.
            kind thekind = lbKindName.SelectedItem as kind;
            if (thekind != null)
            {
                Search(num);
            }

        }
        /// <summary>
        /// 绑定类型
        /// </summary>
        private void BindingKinds()
        {
            KindFilter filter = new KindFilter();
            blockEntity fatherbolck = lbBlockList.SelectedItem as blockEntity;
            if (fatherbolck != null)
            {
                // Only kinds belonging to the selected block are requested, and only visible ones
                // (isVisible "1").
                filter.blockid = fatherbolck.blockId;
            }
            else
            {
                // Clearing the kinds keeps a stale kind list from showing for a block that is no
                // longer selected.
                lbKindName.ItemsSource = null;
                return;
            }
            filter.isVisible = "1";
            kind[] kind = myWriteSysService.GetAllkind(filter);
            lbKindName.ItemsSource = kind;

        }
        /// <summary>
        /// 绑定板块
        /// </summary>
        private void BindingBlocks()
        {
            BlockFilter filter = new BlockFilter();
            filter.roleid = 0;//角色group
            filter.userid = 0;
            filter.isVisible = "1";
            filter.block_name = "";
            blockEntity[] blockEntitis = myWriteSysService.GetAllblock(filter);
            lbBlockList.ItemsSource = blockEntitis;

        }
        /// <summary>
        /// 类型选择
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lbKindName_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {

            // BindingTitles defaults num to 0, so any change of kind restarts at the first page.
            BindingTitles();
        }
        /// <summary>
        /// 板块选择
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lbBlockList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Titles are not reloaded here directly. They follow from the kind list through
            // lbKindName_SelectionChanged.
            BindingKinds();
        }

        /// <summary>
        /// 主要方法
        /// </summary>
        public int CURRENT = 0;//得到下一个起始的位置，用于update

        /// <summary>
        /// Builds the kind filter and a 16-row page request, then hands both to QueryMethod. num
        /// decides how CURRENT is set. 0 resets it to page index 0. 2 takes the typed page number
        /// minus one, so typing 3 requests index 2. Any other value, such as the 1 sent by Up and
        /// Next, keeps the value those handlers already adjusted.
        /// </summary>
        public void Search(int num)
        {
            try
            {
                kind thekind = lbKindName.SelectedItem as kind;
                TitlelistFilter filter = new TitlelistFilter();
                if (thekind != null)
                {
                    filter.kindid = (int)thekind.kind_id;
                }
                PageInfo pagein = new PageInfo();
                pagein.PageSize = 16;//一页显示16条记录
                if (num == 0)
                {
                    CURRENT = 0;
                }
                if (num == 2)
                {
                    if (tbxPageNum.Text != null && tbxPageNum.Text != string.Empty)
                    {
                        // Convert.ToInt32 throws on non-numeric text. The catch below logs it, and
                        // no query runs, so the list stays unchanged.
                        CURRENT = Convert.ToInt32(tbxPageNum.Text.ToString()) - 1;
                    }
                }
                pagein.CurrentPage = CURRENT;
                QueryMethod(filter, pagein);//调用方法
            }
            catch (System.Exception e)
            {
                    // Errors are only logged, and the title list keeps its previous contents.
                    WriteSysLog.PrintLog(e.Message, "Search", "VocabularyManage.xaml.cs");
            }

        }
        /// <summary>
        /// 实现查询函数
        /// </summary>
        /// <param name="filter"></param>
        /// <param name="page"></param>
        private void QueryMethod(TitlelistFilter filter, PageInfo page)
        {
            try
            {
                PageInfo newpage = new PageInfo();
                // newpage receives the page the service actually served. Its CurrentPage replaces
                // CURRENT, so the next Up or Next step starts from the served page.
                TitleEntity[] titleEntites = myWriteSysService.GetTitlelist(out newpage, filter, page);
                CURRENT = newpage.CurrentPage;
                // btnNext_Click compares this text with tbkCurrentsize to decide whether to step
                // forward.
                tbkTotal.Text = newpage.AllNum.ToString();
                if (newpage.AllNum != 0)
                {
                    // The page is shown one-based, so index 0 displays "1". When AllNum is 0, the
                    // raw CurrentPage is shown instead.
                    tbkCurrentsize.Text = (newpage.CurrentPage + 1).ToString();//老师每次主动操作一次，currentpage+1
                }
                else
                {
                    tbkCurrentsize.Text = newpage.CurrentPage.ToString();
                }
                #region 回复数
                foreach (TitleEntity entity in titleEntites)
                {
                    // Each row's ReplyCount is copied into replyContent as a string.
                    entity.replyContent = entity.ReplyCount.ToString();
                }

                #endregion


                // The source is set after the reply texts are filled, so each row already carries
                // replyContent when the list shows it.
                lbTeaTitle.ItemsSource = titleEntites;
            }
            catch (System.Exception e)
            {
                    WriteSysLog.PrintLog(e.Message, "QueryMethod", "VocabularyManage.xaml.cs");
            }

        }

        /// <summary>
        ///go按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnGo_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Mode 2 makes Search jump to the page number typed in tbxPageNum.
                BindingTitles(2);
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// 上一页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnUp_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Steps back only when the shown page is not "1" and the index is above 0. Mode 1
                // then keeps the adjusted CURRENT.
                if (tbkCurrentsize.Text != "1" && CURRENT > 0)
                {
                    CURRENT--;
                }
                BindingTitles(1);
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// 下一页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnNext_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Steps forward while the shown page text differs from the total text. For
                // example, with total "5" and shown "3", CURRENT goes from 2 to 3 and page "4" is
                // requested.
                if (tbkTotal.Text != tbkCurrentsize.Text)
                {
                    CURRENT++;
                }
                BindingTitles(1);
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// 查看标题
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbTitle_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                TextBlock tb = sender as TextBlock;
                // The clicked cell's DataContext is the row's entity, so this works without the
                // row being selected.
                TitleEntity entity = tb.DataContext as TitleEntity;
                if (entity != null)
                {
                    TitleDetails tld = new TitleDetails();
                    // The post is fetched again by id, rather than reusing the row's entity, and
                    // handed to the detail window.
                    tld.title = myWriteSysService.GetTitlelistById(entity.TitleId);
                    tld.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
                    tld.ShowDialog();
                }
            }
            catch (Exception)
            {
            }

        }
        /// <summary>
        /// 查看板块
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Image_MouseDown(object sender, MouseButtonEventArgs e)
        {
            BlockManage blockman = new BlockManage();
            blockman.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            // The page passes itself as mother to the block window.
            blockman.mother = this;
            blockman.ShowDialog();

        }
        /// <summary>
        /// 添加栏目
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbAddKind_MouseLeftButtonDown(object sender, RoutedEventArgs e)
        {
            AddKind addKind = new AddKind();
            addKind.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
            addKind.mother = this;
            // IsAdd is set to 1 and mother is set to this page before the blocking ShowDialog
            // call.
            addKind.IsAdd = 1;
            addKind.ShowDialog();

        }
        /// <summary>
        /// 图片加载失败
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Image_ImageFailed(object sender, ExceptionRoutedEventArgs e)
        {
            // A failed image load opens the same block management window as clicking the image.
            BlockManage blockman = new BlockManage();
            blockman.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            blockman.mother = this;
            blockman.ShowDialog();

        }
        /// <summary>
        /// 删除单个文章
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDelete_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TitleEntity titleEntity = (sender as FrameworkElement).DataContext as TitleEntity;
                if (titleEntity != null)
                {
                    // The box is owned by mother, and Yes is the default button.
                    if (MessageBox.Show(mother, "确定删除?", "删除？", MessageBoxButton.YesNo, MessageBoxImage.Asterisk, MessageBoxResult.Yes) == MessageBoxResult.Yes)
                    {
                        int titleid = titleEntity.TitleId;
                        bool deletetitle = myWriteSysService.DeleteTitlelist(titleid);
                        if (deletetitle)
                        {
                            MessageBox.Show("删除成功！");
                            // After a successful delete, mode 0 reloads the titles from the first
                            // page.
                            Search(0);
                        }
                        else
                        {
                            MessageBox.Show("删除失败！");
                            return;
                        }

                    }
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// 查看文章内容
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDetail_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The clicked button's DataContext is the row's TitleEntity, so the row does not
                // need to be selected.
                TitleEntity titleEntity = (sender as FrameworkElement).DataContext as TitleEntity;
                if (titleEntity != null)
                {
                    TitleDetails tld = new TitleDetails();
                    tld.title = myWriteSysService.GetTitlelistById(titleEntity.TitleId);
                    tld.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
                    tld.ShowDialog();
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// 查询用户名：学生或老师
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbuserName_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                TextBlock tb = sender as TextBlock;
                TitleEntity entity = tb.DataContext as TitleEntity;
                if (entity != null)
                {
                    SearchBBS sb = new SearchBBS();
                    sb.roleId = entity.roleId;
                    sb.userId = entity.userId;
                    // A role equal to the teacher value is looked up as a teacher. Any other role
                    // is looked up as a student. If the lookup throws, the catch below discards
                    // the exception and no window opens.
                    if (sb.roleId == (int)RoleEnum.老师)
                    {
                        sb.Title = myWriteSysService.GetTeacherById(sb.userId).RealName.Trim() + "的论坛";
                    }
                    else
                    {
                        sb.Title = myWriteSysService.GetStudentById(sb.userId).RealName.Trim() + "的论坛";

                    }
                    sb.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
                    sb.ShowDialog();
                }
            }
            catch (Exception)
            {
            }
        }


    }
}
