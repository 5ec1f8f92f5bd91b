/*
 * Shows a horizontal strip of thumbnails, one per loaded mind map in the same order, so list index
 * i refers to loadedMaps[i]. MoveToNextMap and SetCurrentMap drive the selection, and the
 * selection handler scrolls the strip to follow it.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Assergs.Windows.Theming;
using Bookvar.ApplicationModel;
using Bookvar.ObjectModel.Collections;
using Bookvar.ObjectModel;

namespace WriteSys.Windows
{
    public partial class SwitchMaps : BookvarToolWindow
    {
        MindmapCollection loadedMaps;
        /// <summary>
        /// Index of the thumbnail treated as the first visible one; it advances as the selection
        /// walks right and resets when the selection returns to 0.
        /// </summary>
        int startViewPosition;

        public SwitchMaps(MindmapCollection loadedMaps)
        {
            this.InitializeComponent();
            this.loadedMaps = loadedMaps;
            List<Picture> thumbnails = new List<Picture>();
            foreach (MindMap mindmap in loadedMaps)
            {
                thumbnails.Add(new Picture(mindmap.MainTopic.Thumbnail));
            }

            lstMaps.ItemsSource = thumbnails;

            lstMaps.SelectionChanged += lstMaps_SelectionChanged;
        }

        void lstMaps_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // With startViewPosition 0, selecting index 4 scrolls right by 200 and sets it to 1,
            // so index 5 scrolls again; other indices, such as moving back, do not scroll.
            if (lstMaps.SelectedIndex == startViewPosition + 4){
                var sv = FindVisualChild(lstMaps);
                if (sv  != null)
                    sv.ScrollToHorizontalOffset(sv.HorizontalOffset + 200);
                startViewPosition++;
            }
            else if(lstMaps.SelectedIndex == 0) {
                startViewPosition = 0;
                var sv = FindVisualChild(lstMaps);
                if (sv != null)
                    sv.ScrollToHorizontalOffset(0);
            }
        }

        private static ScrollViewer FindVisualChild(DependencyObject obj)
        {
            // Depth-first search that returns the first ScrollViewer met, or null if the subtree
            // has none.
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(obj); i++)
            {
                DependencyObject child = VisualTreeHelper.GetChild(obj, i);
                if (child != null && child is ScrollViewer)
                    return child as ScrollViewer;
                
                ScrollViewer childOfChild = FindVisualChild(child);
                if (childOfChild != null)
                    return childOfChild;
            }
            return null;
        }

        internal void MoveToNextMap()
        {
            // Wraps from the last map back to index 0, which also resets the scroll in the
            // selection handler.
            if (lstMaps.SelectedIndex == lstMaps.Items.Count - 1)
                lstMaps.SelectedIndex = 0;
            else
                lstMaps.SelectedIndex += 1;
        }

        internal void SetCurrentMap(MindMap mindMap)
        {
            for (int i = 0; i < loadedMaps.Count; i++)
            {
                MindMap item = loadedMaps[i];
                // Maps are matched by main topic ID rather than by reference; if none matches, the
                // selection is left as it was.
                if (item.MainTopic.ID == mindMap.MainTopic.ID)
                {
                    lstMaps.SelectedIndex = i;
                    return;
                }
            }
        }
    }
}
