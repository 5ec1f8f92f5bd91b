/*
 * Provides a tool window that searches images through LiveService as the user types and lists the
 * results. Each keystroke restarts a one-second timer; when it fires, the text is copied into
 * SearchTerm, whose change callback starts the progress animation and runs the search on a new
 * thread. That thread posts back to the UI dispatcher to fill the items control, or on failure
 * only to stop the animation. Double-clicking a result runs AddImage with its info, source and
 * size.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Threading;
using Bookvar.ObjectModel;
using Bookvar.Web;
using Microsooft = Microsoft.Samples.KMoore.WPFSamples.InfoTextBox;
using System.Windows.Threading;
using WriteSys.Controls;
using Bookvar.UI.ViewModel;
using Bookvar.UI.ViewModel.LiveImages;
using Bookvar.UI.DragDrop;

namespace WriteSys.Windows
{
    /// <summary>
    /// LiveImagesWindow.xaml 的交互逻辑
    /// </summary>
    public partial class LiveImagesWindow : BookvarToolWindow
    {
        private readonly DispatcherTimer timer;
        private Thread workerThread;

        /// <summary>
        /// WPF calls the change callback only when the value actually changes, so settling on the
        /// same term again starts no new search.
        /// </summary>
        public static readonly DependencyProperty SearchTermProperty =
            DependencyProperty.Register("SearchTerm", typeof(string), typeof(LiveImagesWindow),
                new FrameworkPropertyMetadata(null, OnSearchTermChanged));

        public LiveImagesWindow()
        {
            this.InitializeComponent();

            this.timer = new DispatcherTimer();
            this.timer.Interval = TimeSpan.FromSeconds(1);
            // Stopping first makes each tick one-shot; it fires again only after the next
            // keystroke restarts the timer.
            this.timer.Tick += (a, b) =>
            {
                this.timer.Stop();
                this.SearchTerm = this.txtSearch.Text;
            };

            this.txtSearch.TextChanged += (a, b) =>
            {
                // Stop then Start resets the interval, so the search runs one second after the
                // last keystroke: keys at 0.2, 0.5 and 0.9 s give a tick at 1.9 s.
                this.timer.Stop();
                this.timer.Start();
            };

            DragDropManager.SetDragSourceAdvisor(imagesItemsControl, new ImageViewerDragSourceAdvisor());

            LiveImagesViewModel liveImagesViewModel = new LiveImagesViewModel();
            ViewModelBase.AddCommandAndInputBindings(this, liveImagesViewModel);
        }

        public string SearchTerm
        {
            get { return (string)base.GetValue(SearchTermProperty); }
            set { base.SetValue(SearchTermProperty, value); }
        }

        protected virtual void OnSearchStart()
        {
            this.progressAnimation.Start();
        }

        protected virtual void OnSearchStop()
        {
            this.progressAnimation.Stop();
        }

        private static void OnSearchTermChanged(DependencyObject element, DependencyPropertyChangedEventArgs e)
        {
            LiveImagesWindow window = (LiveImagesWindow)element;
            string searchTerm = e.NewValue as string;
            // Null or empty terms, such as a cleared box, start nothing and leave the current
            // results shown.
            if (!string.IsNullOrEmpty(searchTerm))
            {
                window.OnSearchStart();
                window.workerThread = new Thread(new ParameterizedThreadStart(window.ExecuteImageSearch));
                window.workerThread.Start(searchTerm);
            }
        }

        private void PopulateImages(IEnumerable<ImageInfo> images)
        {
            this.OnSearchStop();
            this.imagesItemsControl.Items.Clear();
            foreach (ImageInfo image in images)
            {
                this.imagesItemsControl.Items.Add(image);
            }
        }

        private delegate void SearchDelegate(IEnumerable<ImageInfo> images);

        /// <summary>
        /// Runs on the worker thread, so it never touches the control directly; both outcomes are
        /// posted to the control's dispatcher at DataBind priority.
        /// </summary>
        private void ExecuteImageSearch(object searchTerm)
        {
            IEnumerable<ImageInfo> images;
            try
            {
                images = LiveService.GetImages((string)searchTerm, 20);
            }
            catch (Exception)
            {
                this.imagesItemsControl.Dispatcher.BeginInvoke(DispatcherPriority.DataBind, new ThreadStart(this.OnSearchStop));
                return;
            }
            this.imagesItemsControl.Dispatcher.BeginInvoke(DispatcherPriority.DataBind, new SearchDelegate(this.PopulateImages), images);
        }

        private void Image_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            // A ClickCount of 2 marks a double-click; single clicks are ignored.
            if (e.ClickCount == 2)
            {
                Image image = (Image)sender;
                ImageInfo imageInfo = (ImageInfo)image.DataContext;
                LiveImageInfo liveImageInfo = new LiveImageInfo(imageInfo,
                    image.Source, new Size(image.ActualWidth, image.ActualHeight));
                Bookvar.UI.Commands.BookvarCommands.AddImage.Execute(liveImageInfo, this);
            }
        }
    }
}
