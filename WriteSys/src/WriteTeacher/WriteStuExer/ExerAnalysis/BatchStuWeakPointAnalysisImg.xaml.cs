/*
 * Shows one exercise's per-student text statistics as bar or column style charts, with one group
 * of four charts visible at a time. The caller sets OneExerTitle, ButtonName and OneSentList
 * before the window loads. On Loaded, the title is shown and all twelve chart series are filled
 * from the same list copied out of OneSentList. Then every chart grid is collapsed and only the
 * group matching ButtonName is made visible. Any exception during loading is only written to debug
 * output, and the window stays open with whatever had been set by then.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.DataVisualization.Charting;

namespace WriteSys.WriteTeacher.WriteStuExer.ExerAnalysis
{
    /// <summary>
    /// BatchStuWeakPointAnalysisImg.xaml 的交互逻辑
    /// </summary>
    public partial class BatchStuWeakPointAnalysisImg : Window
    {
        public string OneExerTitle { get; set; }
        /// <summary>
        /// Only "WordAnalysis", "SentAnalysis" and "ReadAnalysis" are matched; any other value,
        /// including null, leaves every chart group collapsed.
        /// </summary>
        public string ButtonName { get; set; }//单词、句子、段落
        /// <summary>
        /// Must be set before the window loads. A null array throws inside LoadOneExer, before any
        /// series is assigned.
        /// </summary>
        public WriteSysUtil.StuExerReadAnalysises[] OneSentList { get; set; }

        public BatchStuWeakPointAnalysisImg()
        {
            InitializeComponent();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                textBlock1.Text = "标题:    " + OneExerTitle;

                // Fills all twelve charts whatever ButtonName is, so the visibility step below
                // only chooses which group is seen.
                LoadOneExer();
                // Collapses everything first so that at most one group is visible after the
                // switch.
                VisibilityCollapsed();
                switch (ButtonName)
                {
                    case "WordAnalysis":
                        this.gridWordCount.Visibility = Visibility.Visible;
                        this.gridWordAvgLen.Visibility = Visibility.Visible;
                        this.gridWordMaxLen.Visibility = Visibility.Visible;
                        this.gridWordMinLen.Visibility = Visibility.Visible;
                        break;
                    case "SentAnalysis":
                        this.gridSentCount.Visibility = Visibility.Visible;
                        this.gridSentAvgLen.Visibility = Visibility.Visible;
                        this.gridSentMaxLen.Visibility = Visibility.Visible;
                        this.gridSentMinLen.Visibility = Visibility.Visible;
                        break;
                    case "ReadAnalysis":
                        this.gridParagraphCount.Visibility = Visibility.Visible;
                        this.gridParagraphAvgLen.Visibility = Visibility.Visible;
                        this.gridParagraphMaxLen.Visibility = Visibility.Visible;
                        this.gridParagraphMinLen.Visibility = Visibility.Visible;
                        break;
                }
            }
            catch (Exception ex)
            {
                // Only the stack trace is logged. Steps after the throwing call are skipped, so a
                // failure in LoadOneExer also leaves the grids at their XAML visibility.
                Debug.WriteLine(ex.StackTrace);
            }            
        }
        /// <summary>
        /// Hides all twelve chart grids; Window_Loaded then re-shows the four it needs.
        /// </summary>
        private void VisibilityCollapsed()
        {
            this.gridWordCount.Visibility = Visibility.Collapsed;
            this.gridWordAvgLen.Visibility = Visibility.Collapsed;
            this.gridWordMaxLen.Visibility = Visibility.Collapsed;
            this.gridWordMinLen.Visibility = Visibility.Collapsed;

            this.gridSentCount.Visibility = Visibility.Collapsed;
            this.gridSentAvgLen.Visibility = Visibility.Collapsed;
            this.gridSentMaxLen.Visibility = Visibility.Collapsed;
            this.gridSentMinLen.Visibility = Visibility.Collapsed;

            this.gridParagraphCount.Visibility = Visibility.Collapsed;
            this.gridParagraphAvgLen.Visibility = Visibility.Collapsed;
            this.gridParagraphMaxLen.Visibility = Visibility.Collapsed;
            this.gridParagraphMinLen.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Sets the twelve chart titles, then copies each counted student's statistics into
        /// ScoreData rows shared by every series.
        /// </summary>
        private void LoadOneExer()
        {
            this.wordCountTitle.Title = "单词个数";
            this.wordAvgLenTitle.Title = "单词平均长度";
            this.wordMaxLenTitle.Title = "单词最大长度";
            this.wordMinLenTitle.Title = "单词最小长度";

            this.sentCountTitle.Title = "句子个数";
            this.sentAvgLenTitle.Title = "句子平均长度";
            this.sentMaxLenTitle.Title = "句子最大长度";
            this.sentMinLenTitle.Title = "句子最小长度";

            this.paragraphCountTitle.Title = "段落个数";
            this.paragraphAvgLenTitle.Title = "段落平均长度";
            this.paragraphMaxLenTitle.Title = "段落最大长度";
            this.paragraphMinLenTitle.Title = "段落最小长度";

            var list = new List<ScoreData>();
            // The bound Length-3 leaves the last three entries out of the charts. For example, 10
            // entries chart indices 0 to 6, and an array of 3 or fewer entries gives an empty
            // list.
            for (int i = 0; i < this.OneSentList.Length-3; i++)
            {
                var onescore = new ScoreData();
                // Trim only affects the copied name. A null StudentName throws, and the exception
                // is caught in Window_Loaded, so no series gets data.
                onescore.StudentName = this.OneSentList[i].StudentName.Trim();
                onescore.wordCount =      this.OneSentList[i].wordCount;
                onescore.wordAvgLen =     this.OneSentList[i].wordAvgLen;
                onescore.wordMaxLen =     this.OneSentList[i].wordMaxLen;
                onescore.wordMinLen =     this.OneSentList[i].wordMinLen;

                onescore.sentCount =      this.OneSentList[i].sentCount;
                onescore.sentAvgLen =     this.OneSentList[i].sentAvgLen;
                onescore.sentMaxLen =     this.OneSentList[i].sentMaxLen;
                onescore.sentMinLen = this.OneSentList[i].sentMinLen;

                onescore.paragraphCount = this.OneSentList[i].paragraphCount;
                onescore.paragraphAvgLen =  this.OneSentList[i].paragraphAvgLen;
                onescore.paragraphMaxLen =  this.OneSentList[i].paragraphMaxLen;
                onescore.paragraphMinLen =  this.OneSentList[i].paragraphMinLen;              

                list.Add(onescore);
            }
            // All twelve series share this one list instance rather than separate copies.
            this.wordCountSeries.ItemsSource = list;
            this.wordAvgLenSeries.ItemsSource = list;
            this.wordMaxLenSeries.ItemsSource = list;
            this.wordMinLenSeries.ItemsSource = list;

            this.sentCountSeries.ItemsSource = list;
            this.sentAvgLenSeries.ItemsSource = list;
            this.sentMaxLenSeries.ItemsSource = list;
            this.sentMinLenSeries.ItemsSource = list;

            this.paragraphCountSeries.ItemsSource = list; 
            this.paragraphAvgLenSeries.ItemsSource = list;
            this.paragraphMaxLenSeries.ItemsSource = list;
            this.paragraphMinLenSeries.ItemsSource = list;
        }
    }
}
