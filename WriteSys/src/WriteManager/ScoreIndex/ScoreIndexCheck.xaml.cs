/*
 * Fills the dgTargets grid with five ScoreIndex rows once the window has loaded, setting only each
 * row's fixed ScoreIndexName.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace WriteSys.WriteManager.ScoreIndex
{
    /// <summary>
    /// Interaction logic for ScoreIndexCheck.xaml
    /// </summary>
    public partial class ScoreIndexCheck : Window
    {
        public ScoreIndexCheck()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs on the Loaded event, after the constructor's InitializeComponent has created
        /// dgTargets.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            var lstScrore = new List<ScoreIndex>();
            var item = new ScoreIndex();
            item.ScoreIndexName = "可读性分析";
            lstScrore.Add(item);
            // Each reassignment makes a new instance, so rows already in the list keep their own
            // names.
            item = new ScoreIndex();
            item.ScoreIndexName = "易读性分析";
            lstScrore.Add(item);
            item = new ScoreIndex();
            item.ScoreIndexName = "句子数";
            lstScrore.Add(item);
            item = new ScoreIndex();
            item.ScoreIndexName = "单词数";
            lstScrore.Add(item);
            item = new ScoreIndex();
            item.ScoreIndexName = "平均句子长度";
            lstScrore.Add(item);
            // A plain List raises no change notifications, so rows added after this line stay
            // hidden unless ItemsSource is reset.
            dgTargets.ItemsSource = lstScrore;
        }
    }
}
