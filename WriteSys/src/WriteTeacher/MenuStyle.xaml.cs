/*
 * Handles clicks on menu text blocks in this resource dictionary, passing the clicked block's text
 * to TeachShow.Show.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace WriteSys.WriteTeacher
{
    /// <summary>
    /// MenuStyle.xaml 的交互逻辑
    /// </summary>
    public partial class MenuStyle : ResourceDictionary
    {
        private void TextBlock_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            TextBlock tb = sender as TextBlock;
            TeachShow.Show(tb.Text);
        }
    }
}
