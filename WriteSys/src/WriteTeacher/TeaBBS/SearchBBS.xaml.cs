/*
 * Pages through one user's forum threads, 16 at a time. Search asks the service for the page in
 * CURRENT and then stores the page and page count the service reports; the previous and next
 * buttons are bounded by those values. A double click fetches the full thread by its id and shows
 * it modally.
 */
using System;
using System.Windows;
using System.Windows.Input;
using WriteSys.WriteSysService;
using WriteSysUtil;

namespace WriteSys.WriteTeacher.TeaBBS
{
    /// <summary>
    /// "X的论坛": the threads one user (userId, roleId set by the caller) has posted; a double
    /// click opens the thread in TitleDetails.
    /// </summary>
    public partial class SearchBBS : Window
    {
        private WriteSysServiceClient myWriteSysService = null;
        /// <summary>
        /// Both are set by the caller before the window is shown, and they become the filter's
        /// roleid and userid.
        /// </summary>
        public int roleId = 0;
        public int userId = 0;
        /// <summary>
        /// Zero-based page index. It is overwritten by the page the service reports after each
        /// search.
        /// </summary>
        private int CURRENT = 0;
        private int pageNum = 0;

        public SearchBBS()
        {
            InitializeComponent();
            myWriteSysService = WcfManager.GetWriteSysService();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            Search();
        }

        /// <summary>
        /// Shows page CURRENT (from 0) of the user's threads.
        /// </summary>
        private void Search()
        {
            try
            {
                TitlelistFilter filter = new TitlelistFilter();
                filter.roleid = roleId;
                filter.userid = userId;
                PageInfo page = new PageInfo();
                page.PageSize = 16;
                page.CurrentPage = CURRENT;
                PageInfo pagerinfo = new PageInfo();
                TitleEntity[] titles = myWriteSysService.GetTitlelist(out pagerinfo, filter, page);
                // Keeping the service's values means the paging buttons check against what was
                // returned, not against what was requested.
                CURRENT = pagerinfo.CurrentPage;
                pageNum = pagerinfo.PageNum;
                tbkTotal.Text = pagerinfo.AllNum.ToString();
                // The page is shown 1-based, so index 0 of 3 pages reads "1". With no threads, the
                // raw page index is shown unchanged.
                tbkCurrentsize.Text = pagerinfo.AllNum != 0 ? (pagerinfo.CurrentPage + 1).ToString() : pagerinfo.CurrentPage.ToString();
                dgTitle.ItemsSource = titles;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "Search", "SearchBBS");
            }
        }

        private void btnUp_Click(object sender, RoutedEventArgs e)
        {
            if (CURRENT > 0)
            {
                CURRENT--;
                Search();
            }
        }

        private void btnNext_Click(object sender, RoutedEventArgs e)
        {
            // For example, with pageNum 3 this allows moving from page 0 to 1 and from 1 to 2, but
            // never to 3.
            if (CURRENT + 1 < pageNum)
            {
                CURRENT++;
                Search();
            }
        }

        private void dgTitle_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            TitleEntity entity = dgTitle.SelectedItem as TitleEntity;
            if (entity == null)
                return;
            TitleDetails details = new TitleDetails();
            // The thread is fetched again by id because TitleDetails needs a Titlelist rather than
            // the grid's TitleEntity.
            details.title = myWriteSysService.GetTitlelistById(entity.TitleId);
            details.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            details.ShowDialog();
        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
