/*
 * Relays chat messages between a view and the collaboration manager taken from the application's
 * service layer. The constructor subscribes to the manager's message and stop events, and incoming
 * messages go straight to the view. When collaboration stops, the presenter detaches both handlers
 * and closes the view.
 */
using System;
using Bookvar.ApplicationModel;
using Bookvar.Collaboration;

namespace WriteSys.Windows.Collaboration
{
    public class CollaborationChatPresenter : ICollaborationChatPresenter
    {
        private readonly ICollaborationManager collaborationManager;
        private readonly ICollaborationChatView view;

        public CollaborationChatPresenter(ICollaborationChatView view)
        {
            this.view = view;

            collaborationManager = BookvarApplication.Current.ServiceLayer.GetService<ICollaborationManager>();
            collaborationManager.UserSaid += OnUserSaid;
            collaborationManager.CollaborationStopped += OnCollaborationClosed;
        }

        public void SendMessage(string message)
        {
            collaborationManager.Say(message);
            // The sender's own message is echoed to the view only when the manager reports a
            // current user, because the view needs a user to attribute it to.
            if (collaborationManager.CurrentCollaborationUser != null)
            {
                view.UserSaid(collaborationManager.CurrentCollaborationUser, message);
            }
        }

        private void OnCollaborationClosed(object sender, EventArgs e)
        {
            Close();
        }

        private void OnUserSaid(object sender, CollaborationUserMessageEventArgs e)
        {
            view.UserSaid(e.User, e.Message);
        }

        private void Close()
        {
            collaborationManager.UserSaid -= OnUserSaid;
            collaborationManager.CollaborationStopped -= OnCollaborationClosed;
            view.Close();
        }
    }
}
