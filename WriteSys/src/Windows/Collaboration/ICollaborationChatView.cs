/*
 * Chat view contract: shows a message from a collaboration user, and closes.
 */
using System.Windows;
using Bookvar.ObjectModel;
namespace WriteSys.Windows.Collaboration
{
    public interface ICollaborationChatView
    {
        void UserSaid(CollaborationUser user, string message);
        void Close();
    }
}
