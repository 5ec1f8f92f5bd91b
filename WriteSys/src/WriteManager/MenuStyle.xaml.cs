/*
 * Handles a click on a menu text block by passing the clicked block's text to AdminShow.show.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace WriteSys.WriteManager
{
    public partial class MenuStyle
    {
        private void TextBlock_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            TextBlock item = sender as TextBlock;
            AdminShow.show(item.Text);
        }
    }
}
