/*
 * Connects a page view to the collaboration service. The constructor takes the
 * ICollaborationManager from the application's service layer and subscribes to four of its events.
 * Each event handler forwards to a matching method on the page. The public members hand the page's
 * requests straight to the manager, so the presenter holds no collaboration state of its own.
 */
using System;
using System.Diagnostics;
using System.Windows;
using GalaSoft.MvvmLight.Threading;
using Bookvar.ObjectModel;
using Bookvar.ObjectModel.Actions.Collaboration;
using Bookvar.UI;
using Bookvar.ApplicationModel;
using Bookvar.Collaboration;
using GalaSoft.MvvmLight.Messaging;

namespace WriteSys
{
	public class MainPagePresenter : IMainPagePresenter
	{
		private IMainPage mainPage;
		private readonly ICollaborationManager collaborationManager;

		/// <summary>
		/// Throws ArgumentNullException for a null page. The manager is read from
		/// BookvarApplication.Current, so the application's service layer must be ready before a
		/// presenter is constructed.
		/// </summary>
		public MainPagePresenter(IMainPage mainPage)
		{
			if (mainPage == null)
			{
				throw new ArgumentNullException("mainPage");
			}
			this.mainPage = mainPage;


			this.collaborationManager = BookvarApplication.Current.ServiceLayer.GetService<ICollaborationManager>();
			Debug.Assert(this.collaborationManager != null);
			this.collaborationManager.CollaborationStopped += new EventHandler(CollaborationManager_CollaborationStopped);
			this.collaborationManager.ServerStarted += new EventHandler(CollaborationManager_ServerStarted);
			this.collaborationManager.ConnectionToServerLost += new EventHandler(CollaborationManager_ConnectionToServerLost);
			this.collaborationManager.ServerStopped += new EventHandler(CollaborationManager_ServerStopped);
		}

		/// <summary>
		/// Each handler calls the page on whichever thread the manager raises its event from.
		/// </summary>
		private void CollaborationManager_ServerStarted(object sender, EventArgs e)
		{
			mainPage.CollaborationServerStarted();
		}

		private void CollaborationManager_CollaborationStopped(object sender, EventArgs e)
		{
			mainPage.CollaborationStopped();
		}

		private void CollaborationManager_ConnectionToServerLost(object sender, EventArgs e)
		{
			mainPage.ShowConnectionToServerLostMessage();
		}

		private void CollaborationManager_ServerStopped(object sender, EventArgs e)
		{
			mainPage.ShowServerStoppedMessage();
		}

		#region Infrastructure

		public CollaborationMode CollaborationMode
		{
			get
			{
				return collaborationManager.CollaborationMode;
			}
		}

		/// <summary>
		/// A null or empty host name is rejected with ArgumentException before anything starts. The
		/// manager receives the panel's Mindmap object, not the panel itself.
		/// </summary>
		public void StartCollaborationServer(MindMapPanel mindmap, string hostUserName)
		{
			if (string.IsNullOrEmpty(hostUserName))
				throw new ArgumentException("hostUserName is null or empty.", "hostUserName");

			collaborationManager.StartServer(hostUserName, mindmap.Mindmap);
		}


		/// <summary>
		/// This method and StopCollaborationClient both call the same StopCollaboration; only this
		/// one writes a log line.
		/// </summary>
		public void StopCollaborationServer()
		{
			this.collaborationManager.StopCollaboration();
			Logger.Log("Server stopped.");
		}

		/// <summary>
		/// These two methods follow the Begin/End asynchronous pattern. The IAsyncResult returned
		/// here must be passed to EndConnectToServer, which returns the users the manager reports.
		/// </summary>
		public IAsyncResult BeginConnectToServer(string host, string clientName, AsyncCallback callback)
		{
			return this.collaborationManager.BeginConnectToServer(host, clientName, callback);
		}

		public CollaborationUser[] EndConnectToServer(IAsyncResult asyncResult)
		{
			return this.collaborationManager.EndConnectToServer(asyncResult);
		}

		public void StopCollaborationClient()
		{
			this.collaborationManager.StopCollaboration();
		}

		public MindMap GetMindmapFromServer()
		{
			MindMap mindmap = collaborationManager.GetMindmap();
			return mindmap;
		}

		public void SendActionToServer(ActionBase action)
		{
			collaborationManager.SendAction(action);
		}

		#endregion
	}
}
