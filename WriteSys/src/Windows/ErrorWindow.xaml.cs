/*
 * Shows an error message, lets the user copy it to the clipboard, or opens a bug-submission window
 * inside this window's root panel. Sending points ToolWindow.ModalContainerPanel at root and hides
 * the error details. Closing the submission window restores both.
 */
using System.Windows;
using System.Windows.Controls;
using Assergs.Windows;

namespace WriteSys.Windows
{
    /// <summary>
    /// Interaction logic for ErrorWindow.xaml
    /// </summary>
    public partial class ErrorWindow : Window
    {
        /// <summary>
        /// The modal container that was active before sending, restored in window_Closed.
        /// </summary>
        Panel previousRoot;
        string errorMessage;
        public ErrorWindow()
        {
            InitializeComponent();
        }

        private void CopyToClipboardClicked(object sender, RoutedEventArgs e)
        {
            Clipboard.SetText(ErrorMessage);
        }
        private void SendErrorClicked(object sender, RoutedEventArgs e)
        {
            // Saved before being replaced so that window_Closed can put it back.
            this.previousRoot = ToolWindow.ModalContainerPanel;
            ToolWindow.ModalContainerPanel = root;
            errorDetails.Visibility = Visibility.Collapsed;
            var win = new SubmitBugWindow();
            root.Children.Add(win);
            win.Parent = root;
            win.Closed += window_Closed;
            win.StartPosition = ToolWindowStartPosition.CenterScreen;
            // Sized to fill root, covering the hidden error details.
            win.Width = root.Width;
            win.Height = root.Height;
            win.BugDescription = this.ErrorMessage;
            win.BugTitle = "Application Error";
            win.ShowModalDialog();
        }

        void window_Closed(object sender, RoutedEventArgs e)
        {
            this.errorDetails.Visibility = Visibility.Visible;
            this.root.Children.Remove(sender as SubmitBugWindow);
            ToolWindow.ModalContainerPanel = this.previousRoot;
        }

        public string ErrorMessage
        {
            get { return errorMessage; }
            set
            {
                errorMessage = value;
                // Keeps the displayed text in step with the stored message.
                tbStack.Text = errorMessage;
            }
        }
    }
}
