/*
 * Tool window that collects a user name and a host, trims both, and raises ConnectClicked with
 * them when its connect button is clicked. Subscribers do the actual connecting.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using Assergs.Windows;

namespace WriteSys.Windows.Collaboration
{
    /// <summary>
    /// ConnectToServer.xaml 的交互逻辑
    /// </summary>
    [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
    public partial class ConnectToServer : ToolWindow
    {
        public event EventHandler<ConnectClickedEventArgs> ConnectClicked;

        protected void OnConnectEvent(ConnectClickedEventArgs args)
        {
            // With no subscribers the click does nothing.
            if (ConnectClicked != null) ConnectClicked(this, args);
        }

        public ConnectToServer()
        {
            InitializeComponent();
        }


        private void OnConnectClicked(object sender, EventArgs args)
        {
            // Name comes first and host second in the event arguments.
            ConnectClickedEventArgs newArgs = new ConnectClickedEventArgs(NameTextBox.Text.Trim(), HostTextBox.Text.Trim());
            OnConnectEvent(newArgs);
        }
    }
}
