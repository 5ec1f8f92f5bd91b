/*
 * Window whose constructor loads its XAML layout and whose button handler closes it.
 */
using System.Windows;

namespace NorlaNo.SalesManageStatistics.View
{
    /// <summary>
    /// Interaction logic for SalesLangDetailsWin.xaml
    /// </summary>
    public partial class SalesLangDetailsWin : Window
    {
        public SalesLangDetailsWin()
        {
            InitializeComponent();
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // Closing also returns control to any ShowDialog call that opened this window.
            Close();
        }
    }
}
