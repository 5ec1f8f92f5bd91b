/*
 * Builds a voice recorder view model that writes to a fixed WAV file, binds it as the data
 * context, and disposes it when the window closes.
 */
using System.Windows;
using System.Windows.Controls;
using GalaSoft.MvvmLight.Threading;


namespace WriteSys.voiceRecord
{
    /// <summary>
    /// Window2.xaml 的交互逻辑
    /// </summary>
    public partial class Window2 : Window
    {
        public Window2()
        {
            // Runs before the view model is built, so the dispatcher helper is ready when the view
            // model uses it.
            DispatcherHelper.Initialize();
            VoiceRecorderState a=new VoiceRecorderState("C:\\Users\\PriveTor\\Desktop\\aaaaa.wav", null);
            MainWindowViewModel vm = new MainWindowViewModel("SaveView", a);

            this.Closed += (s, e) => vm.Dispose();

            InitializeComponent();
            this.DataContext = vm;
        }
    }
}
