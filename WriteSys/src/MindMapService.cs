/*
 * Exposes the mind map panel and main page through IMindmapService: reads of the current map, the
 * loaded maps and the selected topic are forwarded to the panel or the page, and adding or
 * switching maps goes through the page's LoadedMaps and FocusMindmap. Opening from disk first asks
 * the static MainPage.PersistenceService for a map already registered under that path and reuses
 * it. Otherwise a new MindMap is registered for the path and the path is recorded in RecentFiles.
 * The loaded map is then added through AddMindmap.
 */
using System;
using System.Windows.Input;
using Bookvar.ObjectModel;
using Bookvar.Common;
using Bookvar.ObjectModel.Collections;
using Bookvar.ServiceModel;
using Bookvar.UI;
using Bookvar.ObjectModel.Canonical;
using Bookvar.UI.Controls;
using Bookvar.AddIn;
using Bookvar.ObjectModel.Exceptions;
using Bookvar.UI.Localization;
namespace WriteSys {
    class MindMapService : IMindmapService {

        #region CTOR & Member vars
        /// <summary>
        /// Both references are checked for null and set once in the constructor, so the members
        /// below use them without further checks.
        /// </summary>
        private readonly MainPage mainPage;
        private readonly MindMapPanel mindMapPanel;


        public MindMapService(MindMapPanel mindMapPanel, MainPage mainPage) {
            if (mindMapPanel == null) {
                throw new ArgumentNullException("mindMapPanel");
            }
            if (mainPage == null) throw new ArgumentNullException("mainPage");
            this.mindMapPanel = mindMapPanel;
            this.mainPage = mainPage;
        }

        #endregion

        #region IMindmapService Members

        public MindMap CurrentMindmap {
            get {
                return this.mindMapPanel.Mindmap;
            }
        }

        public MindmapCollection LoadedMindMaps {
            get {
                return this.mainPage.LoadedMaps;
            }
        }

        public Topic SelectedTopic {
            get {
                return mindMapPanel.SelectedTopic;
            }
            set {
                if (value == null) {
                    throw new ArgumentNullException("value");
                }
                // Only topics of the panel's current map can be selected; a topic from another
                // loaded map raises ArgumentException.
                if (!mindMapPanel.Mindmap.ContainsTopic(value)) {
                    throw new
                    ArgumentException(Bookvar.UI.Localization.Resources.ExceptionProvidedTopicNotInTheCurrentMindMap);
                }
                mindMapPanel.SelectedTopic = value;
            }
        }

        public void AddMindmap(MindMap mindmap) {
            AddMindmap(mindmap,true);
        }

        public void AddMindmap(MindMap mindmap, bool switchToMindmap) {
            if (mindmap == null) {
                throw new ArgumentNullException("mindmap");
            }

            // The map joins LoadedMaps before any switch, so FocusMindmap is called with a map
            // already in the collection.
            this.mainPage.LoadedMaps.Add(mindmap);

            if (switchToMindmap) {
                SwitchToMindmap(mindmap);
            }
        }

        public void SwitchToMindmap(MindMap mindmap) {

            this.mainPage.FocusMindmap(mindmap);
        }

        public MindMap OpenMindmapFromDisk(string filePath) {
            return OpenMindmapFromDisk(filePath, true);
        }

        public MindMap OpenMindmapFromDisk(string filePath , bool switchToMapAutomatically) {
            if (string.IsNullOrEmpty(filePath)) {
                throw new ArgumentException(
                    "Parameter 'filePath' is null or empty."
                );
            }
            MindMap mindmap;
            // Looking up by path keeps one file from being opened into two MindMap instances; when
            // one is found, switchToMapAutomatically only decides whether focus moves to it.
            MindMap alreadyLoaded = MainPage.PersistenceService.GetLoadedMapByFilePath(filePath);

            if (alreadyLoaded != null) {
                // If its already been loaded, switch to it and return a reference
                if (switchToMapAutomatically) {
                    SwitchToMindmap(alreadyLoaded);
                }
                
                mindmap = alreadyLoaded;
            } else {

                // The empty map is registered with filePath so that its Key can be passed to
                // LoadMapFromPersistence; the object that call returns replaces newmap and is the
                // one added and returned.
                MindMap newmap = new MindMap();

                MainPage.PersistenceService.RegisterMindmapForPersistence(newmap, filePath);
                // The path is added to the recent files before the load, so it stays there even if
                // loading throws.
                RecentFiles.AddFileToRecent(filePath);

                // Load from persistence layer & Switch to it
                newmap = MainPage.PersistenceService.LoadMapFromPersistence(newmap.Key);
                AddMindmap(newmap, switchToMapAutomatically);
                mindmap = newmap;
            }

            return mindmap;
        }

        #endregion
    }
}
