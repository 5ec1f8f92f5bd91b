/*
 * Declares the contracts between the main page and its presenter for collaboration. The presenter
 * hosts or stops a server, connects as a client through an asynchronous Begin/End pair, fetches
 * the shared map and sends actions. The page is told when the server starts or stops, when
 * collaboration ends, and when the connection is lost.
 */
using System;
using Bookvar.ObjectModel;
using Bookvar.ObjectModel.Actions.Collaboration;
using Bookvar.UI;
namespace WriteSys
{
    public interface IMainPage
    {
        #region Collaboration
        void CollaborationStopped();
        void CollaborationServerStarted();
        void ShowConnectionToServerLostMessage();
        void ShowServerStoppedMessage();
        #endregion
    }
    public interface IMainPagePresenter
    {
        CollaborationMode CollaborationMode { get; }
        #region Collaboration

        /// <summary>
        /// запускает и регистрирует сервер колаборации
        /// </summary>
        /// <param name="mindmap">карта которую открыл пользователь для краборации</param>
        /// <param name="hostUserName">псевдоним пользователя</param>
        void StartCollaborationServer(MindMapPanel mindmap, string hostUserName);
        void StopCollaborationServer();
        /// <summary>
        /// Pass the returned IAsyncResult to EndConnectToServer to finish connecting and get the
        /// users already present.
        /// </summary>
        IAsyncResult BeginConnectToServer(string host, string clientName, AsyncCallback callback);
        /// <summary>
        /// connect to the server asynchronously
        /// </summary>
        /// <returns>exists users</returns>
        CollaborationUser[] EndConnectToServer(IAsyncResult asyncResult);
        void StopCollaborationClient();
        MindMap GetMindmapFromServer();
        void SendActionToServer(ActionBase action);
        #endregion
    }
    public delegate void VoiceRecordNameHandler(string voiceRecordName);
}
