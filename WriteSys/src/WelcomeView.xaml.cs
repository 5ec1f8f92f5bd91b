/*
 * Code-behind for a user control whose only code is the constructor, which loads its XAML-defined
 * content.
 */
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace WriteSys
{
    public partial class WelcomeView : UserControl
    {
        public WelcomeView()
        {
            InitializeComponent();
        }
    }
}
