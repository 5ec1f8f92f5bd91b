/*
 * Modal WPF dialog that displays a message in the txtExer text box and closes with a true result
 * when its submit button is clicked.
 */
using System.Windows;
using System.Windows.Controls;

namespace WriteSys.WriteTeacher
{
    public partial class YMessageBox : System.Windows.Window
    {
        public YMessageBox()
        {
            InitializeComponent();
        }

        public string Message
        {
            get { return txtExer.Text; }
            set { txtExer.Text = value; }
        }

        public static bool? Show(string msg)
        {
            var box = new YMessageBox() { Message = msg };
            // Blocks until the window closes, returning true after the submit button and false if
            // the window is closed any other way.
            return box.ShowDialog();
        }

        private void btnSubmit_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
            Close();
        }
    }
}
