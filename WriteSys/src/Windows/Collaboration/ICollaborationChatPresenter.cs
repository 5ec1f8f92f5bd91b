namespace WriteSys.Windows.Collaboration
{
    /// <summary>
    /// One send path serves both a connected client and the hosting side.
    /// </summary>
    public interface ICollaborationChatPresenter
    {
        /// <summary>
        /// invokes text sent event
        /// if exists client - sends message to server
        /// else - sends message to all users
        /// </summary>
        /// <param name="message">sent message</param>
        void SendMessage(string message);
    }
}
