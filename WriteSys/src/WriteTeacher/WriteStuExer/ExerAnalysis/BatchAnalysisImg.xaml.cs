/*
 * Shows two side-by-side sets of charts comparing per-student word, sentence and paragraph
 * statistics from two exercise submissions. The caller assigns the titles, the two arrays and
 * ButtonName before the window loads. On Loaded, both sides get their chart titles and data first;
 * then all 24 chart grids are collapsed and only the eight grids of the chosen metric group (four
 * per side) are made visible. The two scroll viewers copy each other's vertical offset so the left
 * and right panels stay aligned while scrolling.
 */
namespace WriteSys.WriteTeacher.WriteStuExer.ExerAnalysis
{
    using System;
    using System.Collections.Generic;
    using System.Windows;
    using System.Windows.Controls;
    using WriteSys.WriteTeacher.WriteStuExer.ExerAnalysis;
    using WriteSysUtil;
    /// <summary>
    /// BatchAnalysisImg.xaml 的交互逻辑
    /// </summary>
    public partial class BatchAnalysisImg : Window
    {
        /// <summary>
        /// Shown in textBlock1 and textBlock2 after a fixed label prefix when the window loads;
        /// changing these after loading has no effect on the display.
        /// </summary>
        public string OneExerTitle { get; set; }
        public string TwoExerTitle { get; set; }

        /// <summary>
        /// Read only once, in LoadOneExer and LoadTwoExer, and the last three entries of each array
        /// are never charted. They must be assigned before Loaded fires: a null array makes the
        /// load throw, and Window_Loaded catches that and stops.
        /// </summary>
        public StuExerReadAnalysises[] OneSentList { get; set; }
        public StuExerReadAnalysises[] TwoSentList { get; set; }

        /// <summary>
        /// Picks the metric group to display: "WordAnalysis", "SentAnalysis" or "ReadAnalysis" (the
        /// paragraph grids). Any other value, including null, leaves every grid collapsed.
        /// </summary>
        public string ButtonName { get; set; }

        public BatchAnalysisImg()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 加载完成
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Any exception from these steps is swallowed. A failure in an earlier step, such as a
            // load, skips every later step, including the visibility switch, so the grids keep
            // whatever visibility the markup gave them.
            try
            {
                textBlock1.Text = "标题:    " + OneExerTitle;
                textBlock2.Text = "标题:    " + TwoExerTitle;
                // Both sides load all twelve series regardless of ButtonName. Switching the
                // visible group therefore needs only visibility changes, not reloading.
                LoadOneExer();
                LoadTwoExer();

                // Everything is collapsed before one group is shown. Otherwise grids left visible
                // by the markup would appear next to the selected group.
                VisibilityCollapsed();

                switch (ButtonName)
                {
                    case "WordAnalysis":
                        gridWordCount.Visibility = Visibility.Visible;
                        gridWordAvgLen.Visibility = Visibility.Visible;
                        gridWordMaxLen.Visibility = Visibility.Visible;
                        gridWordMinLen.Visibility = Visibility.Visible;
                        gridWordCountEx.Visibility = Visibility.Visible;
                        gridWordAvgLenEx.Visibility = Visibility.Visible;
                        gridWordMaxLenEx.Visibility = Visibility.Visible;
                        gridWordMinLenEx.Visibility = Visibility.Visible;
                        break;
                    case "SentAnalysis":
                        gridSentCount.Visibility = Visibility.Visible;
                        gridSentAvgLen.Visibility = Visibility.Visible;
                        gridSentMaxLen.Visibility = Visibility.Visible;
                        gridSentMinLen.Visibility = Visibility.Visible;
                        gridSentCountEx.Visibility = Visibility.Visible;
                        gridSentAvgLenEx.Visibility = Visibility.Visible;
                        gridSentMaxLenEx.Visibility = Visibility.Visible;
                        gridSentMinLenEx.Visibility = Visibility.Visible;
                        break;
                    // The "ReadAnalysis" name maps to the paragraph-level grids, not to a separate
                    // reading chart.
                    case "ReadAnalysis":
                        gridParagraphCount.Visibility = Visibility.Visible;
                        gridParagraphAvgLen.Visibility = Visibility.Visible;
                        gridParagraphMaxLen.Visibility = Visibility.Visible;
                        gridParagraphMinLen.Visibility = Visibility.Visible;
                        gridParagraphCountEx.Visibility = Visibility.Visible;
                        gridParagraphAvgLenEx.Visibility = Visibility.Visible;
                        gridParagraphMaxLenEx.Visibility = Visibility.Visible;
                        gridParagraphMinLenEx.Visibility = Visibility.Visible;
                        break;
                    default:
                        break;
                }
            }
            catch (Exception)
            {

                return;
            }
        }

        /// <summary>
        /// 隐藏表格
        /// </summary>
        private void VisibilityCollapsed()
        {
            // Hides all 24 grids: the twelve for the first exercise and the twelve Ex-suffixed
            // ones for the second. A grid added to the switch in Window_Loaded has to be added
            // here too, or it can stay visible for other groups.
            gridWordCount.Visibility = Visibility.Collapsed;
            gridWordAvgLen.Visibility = Visibility.Collapsed;
            gridWordMaxLen.Visibility = Visibility.Collapsed;
            gridWordMinLen.Visibility = Visibility.Collapsed;
            gridSentCount.Visibility = Visibility.Collapsed;
            gridSentAvgLen.Visibility = Visibility.Collapsed;
            gridSentMaxLen.Visibility = Visibility.Collapsed;
            gridSentMinLen.Visibility = Visibility.Collapsed;
            gridParagraphCount.Visibility = Visibility.Collapsed;
            gridParagraphAvgLen.Visibility = Visibility.Collapsed;
            gridParagraphMaxLen.Visibility = Visibility.Collapsed;
            gridParagraphMinLen.Visibility = Visibility.Collapsed;
            gridWordCountEx.Visibility = Visibility.Collapsed;
            gridWordAvgLenEx.Visibility = Visibility.Collapsed;
            gridWordMaxLenEx.Visibility = Visibility.Collapsed;
            gridWordMinLenEx.Visibility = Visibility.Collapsed;
            gridSentCountEx.Visibility = Visibility.Collapsed;
            gridSentAvgLenEx.Visibility = Visibility.Collapsed;
            gridSentMaxLenEx.Visibility = Visibility.Collapsed;
            gridSentMinLenEx.Visibility = Visibility.Collapsed;
            gridParagraphCountEx.Visibility = Visibility.Collapsed;
            gridParagraphAvgLenEx.Visibility = Visibility.Collapsed;
            gridParagraphMaxLenEx.Visibility = Visibility.Collapsed;
            gridParagraphMinLenEx.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// 加载第一次原始数据
        /// </summary>
        private void LoadOneExer()
        {
            // Chart titles for the first exercise's twelve charts. They are set in code on every
            // load, whatever the markup contains.
            wordCountTitle.Title = "单词个数";
            wordAvgLenTitle.Title = "单词平均长度";
            wordMaxLenTitle.Title = "单词最大长度";
            wordMinLenTitle.Title = "单词最小长度";

            sentCountTitle.Title = "句子个数";
            sentAvgLenTitle.Title = "句子平均长度";
            sentMaxLenTitle.Title = "句子最大长度";
            sentMinLenTitle.Title = "句子最小长度";

            paragraphCountTitle.Title = "段落个数";
            paragraphAvgLenTitle.Title = "段落平均长度";
            paragraphMaxLenTitle.Title = "段落最大长度";
            paragraphMinLenTitle.Title = "段落最小长度";

            // Each ScoreData copies the twelve statistics of one entry and a trimmed StudentName.
            // The loop stops at Length - 3, so an array of 10 entries yields 7 points, and an
            // array of 3 or fewer yields an empty list. A null StudentName in any charted entry
            // throws.
            List<ScoreData> ds = new List<ScoreData>();
            for (int i = 0; i < OneSentList.Length - 3; i++)
            {
                ScoreData s = new ScoreData();
                s.StudentName = OneSentList[i].StudentName.Trim();

                s.wordCount = OneSentList[i].wordCount;
                s.wordAvgLen = OneSentList[i].wordAvgLen;
                s.wordMaxLen = OneSentList[i].wordMaxLen;
                s.wordMinLen = OneSentList[i].wordMinLen;

                s.sentCount = OneSentList[i].sentCount;
                s.sentAvgLen = OneSentList[i].sentAvgLen;
                s.sentMaxLen = OneSentList[i].sentMaxLen;
                s.sentMinLen = OneSentList[i].sentMinLen;

                s.paragraphCount = OneSentList[i].paragraphCount;
                s.paragraphAvgLen = OneSentList[i].paragraphAvgLen;
                s.paragraphMaxLen = OneSentList[i].paragraphMaxLen;
                s.paragraphMinLen = OneSentList[i].paragraphMinLen;

                ds.Add(s);
            }

            // The same list instance backs all twelve series on the first side. No copy is made
            // per chart, so a later change to the list is visible to every one of those series.
            wordCountSeries.ItemsSource = ds;
            wordAvgLenSeries.ItemsSource = ds;
            wordMaxLenSeries.ItemsSource = ds;
            wordMinLenSeries.ItemsSource = ds;
            sentCountSeries.ItemsSource = ds;
            sentAvgLenSeries.ItemsSource = ds;
            sentMaxLenSeries.ItemsSource = ds;
            sentMinLenSeries.ItemsSource = ds;
            paragraphCountSeries.ItemsSource = ds;
            paragraphAvgLenSeries.ItemsSource = ds;
            paragraphMaxLenSeries.ItemsSource = ds;
            paragraphMinLenSeries.ItemsSource = ds;
        }

        /// <summary>
        /// 加载第二次原始数据
        /// </summary>
        private void LoadTwoExer()
        {
            // Mirrors LoadOneExer for the Ex-suffixed controls, using TwoSentList. Edits to one
            // method usually need the same edit here to keep both sides comparable.
            wordCountTitleEx.Title = "单词个数";
            wordAvgLenTitleEx.Title = "单词平均长度";
            wordMaxLenTitleEx.Title = "单词最大长度";
            wordMinLenTitleEx.Title = "单词最小长度";

            sentCountTitleEx.Title = "句子个数";
            sentAvgLenTitleEx.Title = "句子平均长度";
            sentMaxLenTitleEx.Title = "句子最大长度";
            sentMinLenTitleEx.Title = "句子最小长度";

            paragraphCountTitleEx.Title = "段落个数";
            paragraphAvgLenTitleEx.Title = "段落平均长度";
            paragraphMaxLenTitleEx.Title = "段落最大长度";
            paragraphMinLenTitleEx.Title = "段落最小长度";

            List<ScoreData> ds = new List<ScoreData>();
            // The same Length - 3 bound as the first side applies, so both panels drop their last
            // three entries.
            for (int i = 0; i < TwoSentList.Length - 3; i++)
            {
                ScoreData s = new ScoreData();
                s.StudentName = TwoSentList[i].StudentName.Trim();

                s.wordCount = TwoSentList[i].wordCount;
                s.wordAvgLen = TwoSentList[i].wordAvgLen;
                s.wordMaxLen = TwoSentList[i].wordMaxLen;
                s.wordMinLen = TwoSentList[i].wordMinLen;

                s.sentCount = TwoSentList[i].sentCount;
                s.sentAvgLen = TwoSentList[i].sentAvgLen;
                s.sentMaxLen = TwoSentList[i].sentMaxLen;
                s.sentMinLen = TwoSentList[i].sentMinLen;

                s.paragraphCount = TwoSentList[i].paragraphCount;
                s.paragraphAvgLen = TwoSentList[i].paragraphAvgLen;
                s.paragraphMaxLen = TwoSentList[i].paragraphMaxLen;
                s.paragraphMinLen = TwoSentList[i].paragraphMinLen;

                ds.Add(s);
            }

            // This is a separate list from the first side's, so the two panels never share data
            // objects even when both arrays hold the same students.
            wordCountSeriesEx.ItemsSource = ds;
            wordAvgLenSeriesEx.ItemsSource = ds;
            wordMaxLenSeriesEx.ItemsSource = ds;
            wordMinLenSeriesEx.ItemsSource = ds;
            sentCountSeriesEx.ItemsSource = ds;
            sentAvgLenSeriesEx.ItemsSource = ds;
            sentMaxLenSeriesEx.ItemsSource = ds;
            sentMinLenSeriesEx.ItemsSource = ds;
            paragraphCountSeriesEx.ItemsSource = ds;
            paragraphAvgLenSeriesEx.ItemsSource = ds;
            paragraphMaxLenSeriesEx.ItemsSource = ds;
            paragraphMinLenSeriesEx.ItemsSource = ds;
        }

        /// <summary>
        /// Any scroll change in sv1, including horizontal or extent changes, moves sv2 to sv1's
        /// vertical offset. Paired with sv2_ScrollChanged, this lets either panel drive the other.
        /// </summary>
        private void sv1_ScrollChanged(object sender, ScrollChangedEventArgs e)
        {
            sv2.ScrollToVerticalOffset(sv1.VerticalOffset);
        }

        /// <summary>
        /// Reverse of sv1_ScrollChanged: it keeps sv1 at the same vertical position as sv2 when the
        /// user scrolls the right-hand panel.
        /// </summary>
        private void sv2_ScrollChanged(object sender, ScrollChangedEventArgs e)
        {
            sv1.ScrollToVerticalOffset(sv2.VerticalOffset);
        }
    }
}
