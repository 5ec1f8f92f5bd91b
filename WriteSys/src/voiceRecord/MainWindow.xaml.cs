/*
 * Opens the voice-recording window with a new view model as its data context and disposes that
 * view model when the window closes.
 */
using System.Windows;
using System.Windows.Controls;
using GalaSoft.MvvmLight.Threading;

namespace WriteSys.voiceRecord
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            // MVVM Light's DispatcherHelper is initialized on the UI thread before the view model
            // is built, so the view model can dispatch work back to it.
            DispatcherHelper.Initialize();
            var viewModel = new MainWindowViewModel();
            var mw = viewModel;
            this.Closed += (s, e) => mw.Dispose();
            InitializeComponent();
            DataContext = mw;
        }
    }
}
