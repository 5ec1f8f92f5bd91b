/*
 * A tool window holding a log text box. WriteLine appends each given line followed by the platform
 * newline, so successive calls stack as separate lines.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Assergs.Windows;
using WriteSys.Windows;
using Bookvar.AddIn;
using Bookvar.ApplicationModel.Rules;

namespace WriteSys
{
    /// <summary>
    /// Interaction logic for LogWindow.xaml
    /// </summary>
    public partial class LogWindow : BookvarToolWindow
    {
        public LogWindow()
        {
            InitializeComponent();
        }

        public void WriteLine(string line)
        {
            logTextBox.AppendText(line + Environment.NewLine);
        }
    }
}
