/*
 * Code-behind for a window whose constructor only builds its XAML-defined components.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace WriteSys
{
    public partial class ConsoleWindow
    {
        public ConsoleWindow()
        {
            InitializeComponent();
        }
    }
}
