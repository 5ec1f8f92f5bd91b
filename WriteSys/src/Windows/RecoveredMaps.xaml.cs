/*
 * Lists maps recovered from auto-save, each starting marked to open, and lets the user pick which
 * ones to open. The constructor fills the list from the recovery service. OK sets DialogResult
 * from the rows still marked to open. Every close then clears the auto-saved maps on the service.
 * Callers read SelectedRecoveredMaps, which is built from the list's rows and not from the
 * service.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Bookvar.ObjectModel;
using Bookvar.ServiceModel;
using Bookvar.UI.Localization;
using Bookvar.ApplicationModel;
using System.Windows;

namespace WriteSys.Windows {
	public partial class RecoveredMaps : Window {

		private IDictionary<RecoveredMapAction, string> recoverActions;

		/// <summary>
		/// Built on first read and then cached. It pairs each of the two actions with its localized
		/// label, for the list to show as choices.
		/// </summary>
		public IDictionary<RecoveredMapAction, string> RecoverActions {
			get {
				if( recoverActions == null ) {
					recoverActions = new Dictionary<RecoveredMapAction, string>() {
						{ RecoveredMapAction.OpenRecoveredMap, Bookvar.UI.Localization.Resources.RecoveredMapsOpenRecoveredMap },
						{ RecoveredMapAction.DoNothing, Bookvar.UI.Localization.Resources.RecoveredMapsDoNothing }
					};
				}

				return recoverActions;
			}
		}

		private static IAutoSaveRecoveryService AutoSaveRecoveryService {
			get { return BookvarApplication.Current.ServiceLayer.GetService<IAutoSaveRecoveryService>(); }
		}

		public IEnumerable<RecoveredMapInfo> SelectedRecoveredMaps {
			// The cast relies on BindRecoveredMaps having set an array of RecoveredMap. The query
			// is deferred, so it reflects each row's Action at the time it is enumerated.
			get { return from map in ( RecoveredMap[] )lvRecoveredMaps.ItemsSource where map.Action == RecoveredMapAction.OpenRecoveredMap select map.RecoveredInfo; }
		}

		public RecoveredMaps() {
			InitializeComponent();
			BindRecoveredMaps();
		}

		private void BindRecoveredMaps() {
			var maps = from mapInfo in AutoSaveRecoveryService.GetAutoSavedMaps() select new RecoveredMap( mapInfo, RecoveredMapAction.OpenRecoveredMap );
			lvRecoveredMaps.ItemsSource = maps.ToArray();
		}

		private void OnOkClick( object sender, RoutedEventArgs e ) {
			// True only when at least one row is still marked OpenRecoveredMap.
			DialogResult = SelectedRecoveredMaps.ToList().Count > 0;
			Close();
		}

		protected override void OnClosing( CancelEventArgs e ) {
			base.OnClosing( e );
			// Runs on every close, OK included, so the auto-saved maps are cleared whether or not
			// any were chosen.
			AutoSaveRecoveryService.ClearAutoSavedMaps();
		}

		/// <summary>
		/// One list row. It pairs the recovered info with an Action that can be changed after the
		/// row is created.
		/// </summary>
		internal class RecoveredMap {

			private readonly RecoveredMapInfo info;
			private RecoveredMapAction action;

			public RecoveredMapAction Action {
				get { return action; }
				set { action = value; }
			}

			public string Name {
				get { return info.Name; }
			}

			internal RecoveredMapInfo RecoveredInfo {
				get { return info; }
			}

			public RecoveredMap( RecoveredMapInfo info, RecoveredMapAction action ) {
				this.action = action;
				this.info = info;
			}
		}
	}
}
