/*
 * Main window that sends the text in textBox1 to the WCF service for part-of-speech tagging and
 * shows the result in textBox2. It also applies the theme picked in a selector to this window and
 * to the whole application.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using WriteSys.WriteSysService;
using WPF.Themes;

namespace WriteSys
{
    /// <summary>
    /// Window1.xaml 的交互逻辑
    /// </summary>
    public partial class Window1 : Window
    {
        private WriteSysServiceClient myWriteSysService = null;

        public Window1()
        {
            InitializeComponent();
            // One client is created here and reused for every tagging request.
            myWriteSysService = WcfManager.GetWriteSysService();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Prefills the input box with an English sample passage so tagging can be tried at
            // once.
            textBox1.Text = "The suburb of Saffron Park lay on the sunset side of London, as red and ragged as a cloud of sunset. It was built of a bright brick throughout; its skyline was fantastic, and even its ground plan was wild. It had been the outburst of a speculative builder, faintly tinged with art, who called its architecture sometimes Elizabethan and sometimes Queen Anne, apparently under the impression that the two sovereigns were identical. It was described with some justice as an artistic colony, though it never in any definable way produced any art.";
        }

        /// <summary>
        /// 切换主题
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void themes_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // A change that only removes a selection adds no items and leaves the theme as it is.
            if (e.AddedItems.Count > 0)
            {
                string theme = e.AddedItems[0].ToString();
                ThemeManager.ApplyTheme(this, theme);
                // Applying the theme to Application.Current as well restyles the other windows,
                // not only this one.
                ThemeManager.ApplyTheme(Application.Current, theme);
            }
        }

        /// <summary>
        /// 词性标注
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button1_Click_1(object sender, RoutedEventArgs e)
        {
            // Leading and trailing spaces are trimmed before the call, and the service's returned
            // string replaces the output box text.
            textBox2.Text = myWriteSysService.POSTag(textBox1.Text.Trim());
        }
    }
}
