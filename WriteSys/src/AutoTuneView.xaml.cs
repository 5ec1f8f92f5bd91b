/*
 * Code-behind for a user control whose constructor only loads its XAML layout.
 */
using System.Windows;
using System.Windows.Controls;

using System.Windows.Controls;

namespace WriteSys
{
    /// <summary>
    /// AutoTuneView.xaml 的交互逻辑
    /// </summary>
    public partial class AutoTuneView : UserControl
    {
        public AutoTuneView()
        {
            InitializeComponent();
        }
    }
}
