/*
 * Lists the titles published by the current teacher, 16 per page, through the WriteSys service
 * client, and opens add, detail and delete dialogs for them. Paging state is CURRENT, a zero-based
 * page index shared by the handlers and Search. The Up and Next handlers change CURRENT before
 * calling Search. Search builds the filter and PageInfo, and QueryMethod calls GetTitlelist,
 * adopts the page index the service reports, fills the labels and binds lbTeaTitle. Search and
 * QueryMethod log failures through WriteSysLog, and most click handlers swallow exceptions.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using WriteSysUtil;
using WriteSys.WriteSysService;

namespace WriteSys.WriteTeacher.TeaBBS
{
    public partial class MyPublishTitle : Page
    {
        /// <summary>
        /// Read from application settings when the page is built; it is sent as userid together
        /// with the teacher role.
        /// </summary>
        int SysUserID = Properties.Settings.Default.teaId;
        public StuExerEntity myTeachExer = null;
        WriteSysServiceClient myWriteSysService = null;
        public TeaBBSNavigate mother = null;
        public int kindId = 0;
        string btnType = string.Empty;
        /// <summary>
        /// Zero-based; the label shows CURRENT + 1 whenever there are results.
        /// </summary>
        public int CURRENT = 0;//当前页码

        public MyPublishTitle()
        {
            InitializeComponent();
            // One client is created per page and reused by every service call below.
            myWriteSysService = WcfManager.GetWriteSysService();
        }
        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            Search(0);
        }
        /// <summary>
        /// num chooses how CURRENT is set: 0 resets it to the first page, and 2 reads a one-based
        /// number from tbxPageNum. Any other value, such as the 1 passed by Up and Next, keeps
        /// CURRENT as the caller left it.
        /// </summary>
        public void Search(int num)
        {
            try
            {
                TitlelistFilter filter = new TitlelistFilter();
                PageInfo page = new PageInfo();
                page.PageSize = 16;
                if (num == 0)
                { CURRENT = 0; }
                if (num == 2)//键盘输入跳转页码
                {
                    if (tbxPageNum.Text != null && tbxPageNum.Text != string.Empty)
                    {
                        // Typing 3 gives CURRENT 2. Non-numeric text makes Convert.ToInt32 throw,
                        // which the catch logs; CURRENT then stays unchanged and no query is sent.
                        CURRENT = Convert.ToInt32(tbxPageNum.Text.ToString()) - 1;
                    }
                }
                page.CurrentPage = CURRENT;
                filter.roleid = (int)RoleEnum.老师;
                filter.userid = SysUserID;
                this.QueryMethod(filter, page);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "Search", "VocabularyManage.xaml.cs");
            }
        }

        private void QueryMethod(TitlelistFilter filter, PageInfo page)
        {

            try
            {
                PageInfo pagerinfo = new PageInfo();
                TitleEntity[] stuEntity = myWriteSysService.GetTitlelist(out pagerinfo, filter, page);

                // The page index the service returns overwrites CURRENT, so the label and later Up
                // or Next moves follow the page actually delivered.
                CURRENT = pagerinfo.CurrentPage;
                // AllNum is written as text here, and btnNext parses it back from this label.
                tbkTotal.Text = pagerinfo.AllNum.ToString();
                // With no results the label shows the service's index unchanged, for example 0
                // rather than 1.
                if (pagerinfo.AllNum != 0)
                {
                    tbkCurrentsize.Text = (pagerinfo.CurrentPage + 1).ToString();//当前页码
                }
                else
                {
                    tbkCurrentsize.Text = pagerinfo.CurrentPage.ToString();//当前页码
                }

                lbTeaTitle.ItemsSource = stuEntity;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "QueryMethod", "VocabularyManage.xaml.cs");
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
                // The index never goes below 0, so Up on the first page just reloads page 0.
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
                // If tbkTotal holds no number, int.Parse throws and the catch skips the reload.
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

        private void tbTitle_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                TextBlock tbkTitle = sender as TextBlock;
                // The row is taken from the clicked TextBlock's DataContext; any other context is
                // ignored.
                TitleEntity titleEntity = tbkTitle.DataContext as TitleEntity;
                if (titleEntity != null)
                {
                    TitleDetails details = new TitleDetails();
                    // The dialog gets the record fetched again by TitleId, not the list row
                    // object.
                    details.title = myWriteSysService.GetTitlelistById(titleEntity.TitleId);
                    details.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
                    details.ShowDialog();
                }
            }
            catch (Exception)
            {

            }
        }

        private void btnAddTitle_Click(object sender, RoutedEventArgs e)
        {
            AddTitle addTitle = new AddTitle();
            // AddTitle gets a back-reference to this page; ShowDialog blocks until that window
            // closes.
            addTitle.publishtitle = this;
            addTitle.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
            addTitle.ShowDialog();
        }

        private void btnDelete_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The target is the row that holds the clicked button, whichever row is selected.
                TitleEntity tilteEntity = (sender as FrameworkElement).DataContext as TitleEntity;
                if (tilteEntity != null)
                {
                    // The box is owned by mother, so it is modal to that window, and only a Yes
                    // answer leads to the delete call.
                    MessageBoxResult message = MessageBox.Show(this.mother, "确定删除?", "删除？", MessageBoxButton.YesNo, MessageBoxImage.Asterisk, MessageBoxResult.Yes);
                    if (message == MessageBoxResult.Yes)
                    {
                        int titlelistId = tilteEntity.TitleId;
                        bool isDel = myWriteSysService.DeleteTitlelist(titlelistId);
                        if (isDel)
                        {
                            MessageBox.Show("删除成功！");
                            // After a successful delete the list reloads from the first page.
                            Search(0);
                        }
                        else
                        {
                            MessageBox.Show("删除失败！");
                        }
                    }
                }
            }
            catch (Exception)
            {
                
            }
        }

        private void btnDetail_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Details are shown for the clicked button's row, fetched again by TitleId.
                TitleEntity titleEntity = (sender as FrameworkElement).DataContext as TitleEntity;
                if (titleEntity != null)
                {
                    TitleDetails details = new TitleDetails();
                    details.title = myWriteSysService.GetTitlelistById(titleEntity.TitleId);
                    details.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
                    details.ShowDialog();
                }
            }
            catch (Exception)
            {
            }
        }

    }

}
