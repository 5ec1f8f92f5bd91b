/*
 * Lists the forum blocks visible to the current teacher, 20 per page. From a block it navigates to
 * that block's title list or opens dialogs for its last title and that title's author. CURRENT
 * holds a zero-based page index that the Go, Up and Next handlers set before calling Search.
 * Search builds a BlockFilter and PageInfo for QueryMethod, which calls Getblock and adopts the
 * page index the service reports. It then fills the count labels, hides the pager when there are
 * fewer than 20 blocks and binds lbTeaTitle.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media.Animation;
using WriteSysUtil;
using WriteSys.WriteSysService;

namespace WriteSys.WriteTeacher.TeaBBS
{
    public partial class TeaBBSFrist : Page
    {
        /// <summary>
        /// Taken from application settings at construction and sent as userid with the teacher role
        /// in each block query.
        /// </summary>
        int SysUserID = Properties.Settings.Default.teaId;
        public StuExerEntity myTeachExer = null;
        WriteSysServiceClient myWriteSysService = null;
        /// <summary>
        /// Must be set by whoever creates the page; a block click navigates only when it is set.
        /// </summary>
        public TeaBBSNavigate mother = null;
        public int CURRENT = 0;
        public TeaBBSFrist()
        {
            InitializeComponent();
            myWriteSysService = WcfManager.GetWriteSysService();
        }

        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            Search(0);
        }

         /// <summary>
         /// Any selection change in lbTeaName reloads the list from the first page.
         /// </summary>
         private void lbTeaName_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {

            Search(0);
        }
         /// <summary>
         /// num 0 resets to the first page, and num 2 reads a one-based page number from
         /// tbxPageNum. Any other value keeps CURRENT as the Up or Next handler left it.
         /// </summary>
         public void Search(int num)
         {
             try
             {
                 PageInfo page = new PageInfo();
                 page.PageSize = 20;
                 BlockFilter filter = new BlockFilter();
                 filter.roleid = (int)RoleEnum.老师;
                 filter.userid = SysUserID;
                 // Only blocks with isVisible "1" are requested, passed as a string.
                 filter.isVisible = "1";
                 if (num == 0)
                 { CURRENT = 0; }
                 if (num == 2)//键盘输入跳转页码
                 {
                     if (tbxPageNum.Text != null && tbxPageNum.Text != string.Empty)
                     {
                         // Typing 1 gives CURRENT 0; text that is not a number throws here and the
                         // catch logs it without querying.
                         CURRENT = Convert.ToInt32(tbxPageNum.Text.ToString()) - 1;
                     }
                 }
                 page.CurrentPage = CURRENT;
                 this.QueryMethod(filter, page);
             }
             catch (Exception ex)
             {
                 WriteSysLog.PrintLog(ex.Message, "Search", "TeaBBSFrist.xaml.cs");
             }
         }
         private void QueryMethod(BlockFilter filter, PageInfo page)
         {
             try
             {
                 PageInfo pagerinfo = new PageInfo();
                 // ToList copies the returned array into a list; a null result makes ToList throw,
                 // so the catch logs it and the list keeps its old items.
                 List<blockEntity> block = myWriteSysService.Getblock(out pagerinfo, filter, page).ToList();

                 // The service's page index replaces CURRENT, so later paging starts from the page
                 // actually returned.
                 CURRENT = pagerinfo.CurrentPage;
                 tbkTotal.Text = pagerinfo.AllNum.ToString();
                 if (pagerinfo.AllNum != 0)
                 {
                     tbkCurrentsize.Text = (pagerinfo.CurrentPage + 1).ToString();//当前页码
                 }
                 else
                 {
                     // With no blocks the index is shown unchanged, for example 0 rather than 1.
                     tbkCurrentsize.Text = pagerinfo.CurrentPage.ToString();//当前页码
                 }
                 // this.page is the pager element, not the PageInfo parameter of the same name. It
                 // is collapsed when AllNum is below the page size of 20, so exactly 20 blocks
                 // still show it.
                 if (pagerinfo.AllNum < 20)
                 {
                     this.page.Visibility = Visibility.Collapsed;
                 }
                 else
                 {
                     this.page.Visibility = Visibility.Visible;
                 }
                 lbTeaTitle.ItemsSource = block;
             }
             catch (Exception ex)
             {
                 WriteSysLog.PrintLog(ex.Message, "QueryMethod", "TeaBBSFrist.xaml.cs");
             }
         }
         private void btnGo_Click(object sender, RoutedEventArgs e)
         {

             try
             {
                 Search(2);
             }
             catch (Exception)
             {
             }
         }
         private void btnUp_Click(object sender, RoutedEventArgs e)
         {
             try
             {
                 // The index is never lowered below 0; Up on the first page reloads page 0.
                 if (CURRENT > 0)
                 {
                     CURRENT = CURRENT - 1;
                 }
                 Search(1);
             }
             catch (Exception)
             {
             }
         }

         private void btnNext_Click(object sender, RoutedEventArgs e)
         {
             try
             {
                 // A non-numeric total throws here, and the catch then skips the reload.
                 int total = int.Parse(tbkTotal.Text.Trim());
                 if (CURRENT != total || CURRENT < total)
                 {
                     CURRENT = CURRENT + 1;
                 }
                 Search(1);
             }
             catch (Exception)
             {
             }
         }
         private void tbUserName_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
         {
             try
             {
                 // The dialog opens with no title assigned to it.
                 TitleDetails details = new TitleDetails();
                 details.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
                 details.ShowDialog();
             }
             catch (Exception)
             {
             }
         }

         private void tbBlock_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
         {
             try
             {
                 TextBlock tbkTitle = sender as TextBlock;
                 blockEntity blockEntity = tbkTitle.DataContext as blockEntity;
                 if (blockEntity != null)
                 {
                     // The block list page receives the block id and mother, then is shown in
                     // mother's frame; when mother is null the click does nothing.
                     TeaKindList itemslist = new TeaKindList();
                     if (mother != null)
                     {
                         itemslist.mother = mother;
                         itemslist.blockid = blockEntity.blockId;
                         mother.frame.Navigate(itemslist);
                     }
                 }
             }
             catch (Exception)
             {
             }
         }

         private void tbLastTitle_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
         {
             try
             {
                 TextBlock tbkTitle = sender as TextBlock;
                 blockEntity blockEntity = tbkTitle.DataContext as blockEntity;
                 if (blockEntity != null)
                 {
                     TitleDetails details = new TitleDetails();
                     // The dialog shows the title fetched by the block's LastTitleId.
                     details.title = myWriteSysService.GetTitlelistById(blockEntity.LastTitleId);
                     details.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
                     details.ShowDialog();
                 }
             }
             catch (Exception)
             {
             }
         }

         private void tbTitleUser_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
         {
             try
             {
                 TextBlock tbkTitle = sender as TextBlock;
                 blockEntity blockEntity = tbkTitle.DataContext as blockEntity;
                 if (blockEntity != null)
                 {
                     SearchBBS searchBBS = new SearchBBS();
                     searchBBS.roleId = blockEntity.roleid;
                     searchBBS.userId = blockEntity.TitleUserId;
                     // The author's role chooses the lookup: GetTeacherById for teachers and
                     // GetStudentById for every other role. The trimmed real name plus a fixed
                     // suffix becomes the dialog title, and a null lookup result throws so the
                     // catch drops the dialog.
                     if (searchBBS.roleId == (int)RoleEnum.老师)
                     {
                         searchBBS.Title = myWriteSysService.GetTeacherById(searchBBS.userId).RealName.Trim() + "的论坛";
                     }
                     else
                     {
                         searchBBS.Title = myWriteSysService.GetStudentById(searchBBS.userId).RealName.Trim() + "的论坛";
                     }
                     searchBBS.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
                     searchBBS.ShowDialog();

                 }
             }
             catch (Exception)
             {
             }
         }
    }
}
