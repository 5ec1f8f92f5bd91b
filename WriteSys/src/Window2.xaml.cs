/*
 * Shows teaching exercises one page at a time. Binding reads the pager's index and size, asks the
 * service for that page, then writes the total count and page index that come back into the pager
 * before showing the rows. The Test class holds a row, a column and a text value.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using WriterControl;

namespace WriteSys
{
    public class Test
    {
        private int _row;
        private int _col;
        private string _text;
        public int row
        {
            get { return _row; }
            set { _row = value; }
        }
        public int col
        {
            get { return _col; }
            set { _col = value; }
        }
        public string text
        {
            get { return _text; }
            set { _text = value; }
        }
    }
    /// <summary>
    /// Window2.xaml 的交互逻辑
    /// </summary>
    public partial class Window2 : Window
    {
        private WriteSysService.WriteSysServiceClient myWriteSysService = null;
         /// <summary>
         /// Page request shared across calls: Binding fills CurrentPage and PageSize, and after the
         /// ref call reads back AllNum and CurrentPage.
         /// </summary>
         private WriteSysUtil.PageInfo page = new WriteSysUtil.PageInfo();
        public Window2()
        {
            InitializeComponent();
            myWriteSysService = WcfManager.GetWriteSysService();
            // Pages start at 1 and hold three rows each before the first load in Window_Loaded.
            this.dgDataPager.PageIndex = 1;
            this.dgDataPager.PageSize = 3;
        }
        private void DataPager_PageChanged(object sender, PageChangedEventArgs e)
        {
            // A page index past the page count is ignored, so no request goes out for a page that
            // doesn't exist.
            if (e.CurrentPageIndex > e.PageCount)
                return;
            else
                Binding();
        }
        public void Binding()
        {
            page.CurrentPage = dgDataPager.PageIndex;
            page.PageSize = dgDataPager.PageSize;
            WriteSysEntity.DB.TeachExer[] members = myWriteSysService.GetTachExerByTestPage(ref page);
            dgDataPager.TotalCount = page.AllNum;
            // Writing the index back keeps the pager on the page the service returned.
            dgDataPager.PageIndex = page.CurrentPage;
            dgExer.ItemsSource = members;
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            Binding();
        }
    }
}
