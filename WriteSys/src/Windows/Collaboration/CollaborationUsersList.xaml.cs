/*
 * Lists the users of the current collaboration by binding to the collaboration manager's user
 * collection, and closes itself when the manager raises CollaborationStopped.
 */
using System;
using System.Diagnostics;
using Assergs.Windows;
using Bookvar.ApplicationModel;
using Bookvar.Collaboration;


namespace WriteSys.Windows.Collaboration
{
    /// <summary>
    /// Interaction logic for CollaborationUsersList.xaml
    /// </summary>
    public partial class CollaborationUsersList : BookvarToolWindow
    {
        readonly ICollaborationManager collaborationManager;

        public CollaborationUsersList()
        {
            this.InitializeComponent();

            this.collaborationManager = BookvarApplication.Current.ServiceLayer.GetService<ICollaborationManager>();
            Debug.Assert(this.collaborationManager != null);
            this.DataContext = this.collaborationManager.CollaborationUsers;

            this.collaborationManager.CollaborationStopped += this.OnCollaborationStopped;
        }

        void OnCollaborationStopped(object sender, EventArgs e)
        {
            this.Close();
        }

        public void Close()
        {
            // Unsubscribing first drops the manager's reference to this window through the event,
            // so a closed window is not called again when collaboration stops later.
            this.collaborationManager.CollaborationStopped -= this.OnCollaborationStopped;
            ToolWindow.CloseCommand.Execute(null, this);
        }
    }
}
