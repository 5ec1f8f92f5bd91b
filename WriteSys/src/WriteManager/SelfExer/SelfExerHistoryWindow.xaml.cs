/*
 * Code-behind for a WPF window whose constructor builds the content declared in its XAML.
 */
using System.Windows;
using System.Windows.Controls;

namespace WriteSys.WriteManager.SelfExer
{
    /// <summary>
    /// SelfExerHistoryWindow.xaml 的交互逻辑
    /// </summary>
    public partial class SelfExerHistoryWindow : Window
    {
        public SelfExerHistoryWindow()
        {
            // Loads the markup and hooks up its events, so it must run before any named element is
            // used.
            InitializeComponent();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
        }
    }
}
