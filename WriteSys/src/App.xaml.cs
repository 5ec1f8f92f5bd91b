using System.Windows;

namespace WriteSys
{
    /// <summary>
    /// The client's start: opens Login. After a sign-in Login opens the main window and closes
    /// itself, so the process ends when its last window closes (or when a window calls
    /// Shutdown(0)), not when Login closes.
    /// </summary>
    public partial class App : Application
    {
        protected override void OnStartup(StartupEventArgs e)
        {
            base.OnStartup(e);
            new Login().Show();
        }
    }
}
