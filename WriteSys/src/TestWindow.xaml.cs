/*
 * Test window whose only behaviour is fetching a WCF service client from WcfManager when button1
 * is clicked.
 */
using System.Windows;
using System.Windows.Controls;

namespace WriteSys
{
    /// <summary>
    /// TestWindow.xaml 的交互逻辑
    /// </summary>
    public partial class TestWindow : Window
    {
        public TestWindow()
        {
            InitializeComponent();
        }

        WriteSysService.WriteSysServiceClient myWriteSysService = null;        //WCF接口
        private void button1_Click(object sender, RoutedEventArgs e)
        {
            // Stores the client from WcfManager in the field, fetching it again on every click.
            myWriteSysService = myWriteSysService = WcfManager.GetWriteSysService();
        }
    }
}
