/*
 * Shows a teacher, for each word class, the share of words each student used in one exercise, plus
 * a class-wide average. On load, the teacher's exercises are listed, and the exercise-selection
 * handler calls ClassBind, which keeps the shared exer and set fields current. Starting an
 * analysis rebuilds the grid with one column per student and a final average column, and records
 * those students in Y_data1 in the same order. It then fetches word-class results on a thread-pool
 * thread through AnalysisMethod. The result is posted back to the dispatcher, where
 * UpdateAnalysisUI writes percentages into realized grid cells, and the detail button hands the
 * same array to a second window.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using WriteSysEntity.DB;
using WriteSys.WriteSysService;
using WriteSysUtil;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media.Animation;
using WriteSys;
using WriteTheme;
using System.Windows.Threading;
    
namespace WriteSys.WriteTeacher.WriteStuExer.ExerAnalysis
{
    /// <summary>
    /// SpeechAnalysis.xaml 的交互逻辑
    /// </summary>
    public partial class SpeechAnalysis : Window
    {
        /// <summary>
        /// Delegate shapes for the cross-thread calls: AnsycMethod wraps Collapsed_loading,
        /// SearchMethod starts AnalysisMethod asynchronously, and UIAnalysisDisplyMethod carries
        /// the fetched array back to UpdateAnalysisUI.
        /// </summary>
        public delegate string AnsycMethod();
        public delegate void SearchMethod();
        public delegate void UIAnalysisDisplyMethod(WordClassAnalysis[] sentList);
        /// <summary>
        /// Teacher ID from application settings; it scopes the exercise query and filters class
        /// exercises down to this teacher's own.
        /// </summary>
        int SysUserID = Properties.Settings.Default.teaId;
        WriteSysServiceClient myWriteSysService = null;
        public SpeechAnalysis()
        {
            InitializeComponent();
            // The client is obtained once per window and reused by every query, including the
            // background call in AnalysisMethod.
            myWriteSysService = WcfManager.GetWriteSysService();
        }
        /// <summary>
        /// Mode flag checked by btnStartAnalysis_Click; only the value "Analysis" starts a run, and
        /// Window_Loaded sets it.
        /// </summary>
        private string btnType = string.Empty;
        /// <summary>
        /// Current class and exercise, shared by the binding methods and read by AnalysisMethod on
        /// a background thread; both must be non-null for an analysis to start.
        /// </summary>
        ClassSet set = null;
        TeachExer exer = null;
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Setting analysis mode before loading exercises lets the start button work without
            // any prior mode switch.
            btnType = "Analysis";
            AnalysisTitle.Text = "词性分析";
            lbAnalysis.Visibility = Visibility.Visible;
            TeachExerBingind();
        }
        //作业绑定
        public void TeachExerBingind()
        {
            // Exercises are fetched for this teacher with the arguments "1" and null; titles of
            // exercises whose ExerType is "1" are trimmed and get an exam suffix.
            List<TeachExer> teacheExerList = new List<TeachExer>();
            try
            {
                var teacheExerarr = myWriteSysService.GetTeachExerByTeachIdAndExerTypeOrPubState(SysUserID, "1",null);
                foreach (var item in teacheExerarr)
                {
                    if (item.ExerType == "1")
                    {
                        item.TeachExerTitle = item.TeachExerTitle.Trim() + "(考试)";
                    }
                   
                    teacheExerList.Add(item);
                }
            }
            catch (Exception ex)
            { }

            // On a service failure the list is bound empty; otherwise selecting index 0 makes the
            // first exercise current.
            lbClassExer.ItemsSource = teacheExerList;
            if (lbClassExer.Items.Count > 0)
            {
                lbClassExer.SelectedIndex = 0;
            }
        }
        //绑定班级
        public void ClassBind()
        {
            try
            {
                // Shows the classes of the chosen exercise and selects the first, so set is ready
                // for an analysis; when the exercise has no classes, lbClassName and set keep
                // their previous values.
                exer = lbClassExer.SelectedItem as TeachExer;
                if (exer != null)
                {
                    var arr = myWriteSysService.GetClassSetbyExerId(exer.TeachExerID);
                    if (arr != null)
                    {
                        if (arr.Any())
                        {
                            lbClassName.ItemsSource = arr;
                            lbClassName.SelectedIndex = 0;
                            set = lbClassName.SelectedItem as ClassSet;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }
        //班级作业列表绑定
        public void ClassExerBinding()
        {
            // Lists the selected class's exercises but keeps only those whose SysUserID is this
            // teacher's; here the exam suffix depends on IfTimeExer being "1" after trimming, not
            // on ExerType.
            set = lbClassName.SelectedItem as ClassSet;
            if (set != null)
            {
                List<TeachExer> teacheExerList = new List<TeachExer>();

                try
                {
                    var arr = myWriteSysService.GetTeachExerByClassSetId(set.ClassSetID);
                    var teacheExerarr = arr.Where(m => m.SysUserID == SysUserID).ToArray();
                    foreach (var item in teacheExerarr)
                    {
                        if (item.IfTimeExer != null && item.IfTimeExer.Trim() == "1")
                        {
                            item.TeachExerTitle = item.TeachExerTitle.Trim() + "(考试)";
                        }
                      
                        teacheExerList.Add(item);
                    }
                }
                catch (Exception ex)
                { }

                // Replaces the exercise list and selects its first entry; a service error leaves
                // the list bound empty.
                lbClassExer.ItemsSource = teacheExerList;
                if (lbClassExer.Items.Count > 0)
                {
                    lbClassExer.SelectedIndex = 0;
                }

            }

        }
        //选择班级开始绑定
        private void lbClassName_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
        }
        //选择作业开始绑定
        private void lbClassExer_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Each exercise choice refreshes the class list and the shared exer and set fields.
            ClassBind();
        }
        //分析按钮点击时
        private void btnAnalysis_Click()
        {
            btnType = "Analysis";
            AnalysisTitle.Text = "词性分析";
            lbAnalysis.Visibility = Visibility.Visible;
            lbCompareAnalysis.Visibility = Visibility.Collapsed;
            if (set != null)
            {
                // Column 0 holds the word-class labels and is kept; removing index 1 repeatedly
                // clears the rest. For example, with 5 columns the loop runs 4 times and leaves 1.
                if (lbAnalysis.Columns.Count != 1)
                {
                    int len = lbAnalysis.Columns.Count;
                    for (int i = 1; i < len; i++)
                    {
                        lbAnalysis.Columns.RemoveAt(1);
                    }
                }
                // Students of this class for this exercise; their order fixes the column order and
                // is stored in Y_data1 so UpdateAnalysisUI can map column i to Y_data1[i - 1].
                List<Student> F_student = myWriteSysService.GetStudentByClassAndTeaExer(set.ClassSetID, exer.TeachExerID).ToList();
                if (F_student != null)
                {
                    Y_data1 = F_student.ToList();
                    foreach (var item in F_student)
                    {
                        lbAnalysis.Columns.Add(new DataGridTextColumn()
                        {
                            Header = item.SysUserName,
                            Width = 80
                        });
                    }
                    // The average column is always last, and UpdateAnalysisUI locates it as
                    // Columns.Count - 1.
                    lbAnalysis.Columns.Add(new DataGridTextColumn()
                    {
                        Header = "平均值",
                        Width = 100
                    });
                }
            }

            if (set != null && exer != null)
            {
                // The overlay stays visible until Collapsed_loading, posted by AnalysisMethod,
                // runs; BeginInvoke runs the fetch on a thread-pool thread so the window stays
                // responsive.
                _loading.Visibility = Visibility.Visible;
                SearchMethod searchResultsMethod = new SearchMethod(AnalysisMethod);
                searchResultsMethod.BeginInvoke(null, null);
            }
        }
        protected void AnalysisMethod()
        {
            try
            {
                if (set != null && exer != null)
                {
                    // Runs off the UI thread and stores the result in the stuexers field, so if
                    // the call throws, the field keeps whatever the previous run stored.
                    stuexers = myWriteSysService.getStuExerWordClassAnalysis(exer.TeachExerID, "2");
                }
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "QueryMethod", "VocabularyManage.xaml.cs");
            }
            // Hiding the overlay is queued at SystemIdle, below Normal, so it runs after the
            // UpdateAnalysisUI call queued next; it also hides the overlay when that method
            // returns early.
            Dispatcher.BeginInvoke(DispatcherPriority.SystemIdle, new AnsycMethod(Collapsed_loading));
            UIAnalysisDisplyMethod uIAnalysisIndDispl = new UIAnalysisDisplyMethod(UpdateAnalysisUI);
            // The array is passed as an argument at posting time, and the grid is touched only on
            // the dispatcher thread.
            _loading.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Normal, uIAnalysisIndDispl, stuexers);
        }
        /// <summary>
        /// Returns a string only to match the AnsycMethod delegate shape.
        /// </summary>
        string Collapsed_loading()
        {
            _loading.Visibility = Visibility.Collapsed;
            return "2";
        }
        /// <summary>
        /// Latest per-student analyses: written by AnalysisMethod, read by UpdateAnalysisUI, and
        /// handed to the detail window.
        /// </summary>
        public WriteSysUtil.WordClassAnalysis[] stuexers = null;
        /// <summary>
        /// Students in grid column order starting at column 1; replaced just before each fetch.
        /// </summary>
        private List<Student> Y_data1 = new List<Student>();
        private void UpdateAnalysisUI(WordClassAnalysis[] stuexers)
        {
            // Any exception, such as GetCellContent giving no TextBlock for a cell, ends the
            // update without a message and leaves the cells written so far.
            try
            {
                if (stuexers != null && stuexers.Count() > 0)
                {
                    // The 14 integers only serve as row items, one per word class; cell texts are
                    // written directly below rather than bound.
                    List<int> int_X = new List<int>();
                    int_X.Add(1);
                    int_X.Add(2);
                    int_X.Add(3);
                    int_X.Add(4);
                    int_X.Add(5);
                    int_X.Add(6);
                    int_X.Add(7);
                    int_X.Add(8);
                    int_X.Add(9);
                    int_X.Add(10);
                    int_X.Add(11);
                    int_X.Add(12);
                    int_X.Add(13);
                    int_X.Add(14);
                    lbAnalysis.ItemsSource = int_X;
                    // DataGrid virtualizes rows, so GetCellContent returns null for a row without
                    // a container; a layout pass and a scroll to each of the 14 rows makes their
                    // cells exist before they are written.
                    lbAnalysis.UpdateLayout();
                    lbAnalysis.ScrollIntoView(lbAnalysis.Items[0]);
                    lbAnalysis.UpdateLayout();
                    lbAnalysis.ScrollIntoView(lbAnalysis.Items[1]);
                    lbAnalysis.UpdateLayout();
                    lbAnalysis.ScrollIntoView(lbAnalysis.Items[2]);
                    lbAnalysis.UpdateLayout();
                    lbAnalysis.ScrollIntoView(lbAnalysis.Items[3]);
                    lbAnalysis.UpdateLayout();
                    lbAnalysis.ScrollIntoView(lbAnalysis.Items[4]);
                    lbAnalysis.UpdateLayout();
                    lbAnalysis.ScrollIntoView(lbAnalysis.Items[5]);
                    lbAnalysis.UpdateLayout();
                    lbAnalysis.ScrollIntoView(lbAnalysis.Items[6]);
                    lbAnalysis.UpdateLayout();
                    lbAnalysis.ScrollIntoView(lbAnalysis.Items[7]);
                    lbAnalysis.UpdateLayout();
                    lbAnalysis.ScrollIntoView(lbAnalysis.Items[8]);
                    lbAnalysis.UpdateLayout();
                    lbAnalysis.ScrollIntoView(lbAnalysis.Items[9]);
                    lbAnalysis.UpdateLayout();
                    lbAnalysis.ScrollIntoView(lbAnalysis.Items[10]);
                    lbAnalysis.UpdateLayout();
                    lbAnalysis.ScrollIntoView(lbAnalysis.Items[11]);
                    lbAnalysis.UpdateLayout();
                    lbAnalysis.ScrollIntoView(lbAnalysis.Items[12]);
                    lbAnalysis.UpdateLayout();
                    lbAnalysis.ScrollIntoView(lbAnalysis.Items[13]);
                    int wordNum1_ = 0;
                    int wordNum2_ = 0;
                    int wordNum3_ = 0;
                    int wordNum4_ = 0;
                    int wordNum5_ = 0;
                    int wordNum6_ = 0;
                    int wordNum7_ = 0;
                    int wordNum8_ = 0;
                    int wordNum9_ = 0;
                    int wordNum10_ = 0;
                    int wordNum11_ = 0;
                    int wordNum12_ = 0;
                    int wordNum13_ = 0;
                    int wordNum14_ = 0;
                    int allWord_i = 0;
                    // Visits student columns only, skipping label column 0 and the average column;
                    // with 3 students there are 5 columns and i runs from 1 to 3.
                    for (int i = 1; i < lbAnalysis.Columns.Count - 1; i++)
                    {
                        int s = i;
                        var wordAnalArr = new WordClassAnalysis();
                        int stuId = Y_data1[s - 1].SysUserID;
                        // Only the first analysis whose stuid matches is used; a student with none
                        // gets 0.00% in every row.
                        var wordArrm = stuexers.Where(m => m.stuid == stuId);
                        if (wordArrm != null && wordArrm.Count() > 0)
                        {
                            wordAnalArr = wordArrm.First();
                            // Totals only students who have an analysis, so the average
                            // denominator covers the same students as the counts summed later.
                            allWord_i += wordAnalArr.allWord;
                            for (int j = 0; j < lbAnalysis.Items.Count; j++)
                            {

                                lbAnalysis.UpdateLayout();
                                // The scroll is repeated before each cell so the target row has a
                                // container when GetCellContent is called.
                                lbAnalysis.ScrollIntoView(lbAnalysis.Items[j]);
                                if (lbAnalysis.Columns[i].GetCellContent(lbAnalysis.Items[j]) != null)
                                {
                                    // The fraction wordClassNum[j] is multiplied by 100 without
                                    // rounding and shown with a percent sign, e.g. 0.125 becomes
                                    // 12.5%.
                                    if (stuexers != null && stuexers.Count() > 0)
                                    {
                                        (lbAnalysis.Columns[i].GetCellContent(lbAnalysis.Items[j]) as TextBlock).Text = (wordAnalArr.wordClassNum[j] * 100) + "%";
                                    }
                                    else
                                    {
                                        (lbAnalysis.Columns[i].GetCellContent(lbAnalysis.Items[j]) as TextBlock).Text = "0.00%";
                                    }
                                }
                            }

                        }
                        else
                        {
                            allWord_i = allWord_i + 0;
                            for (int j = 0; j < lbAnalysis.Items.Count; j++)
                            {

                                lbAnalysis.UpdateLayout();
                                lbAnalysis.ScrollIntoView(lbAnalysis.Items[j]);
                                if (lbAnalysis.Columns[i].GetCellContent(lbAnalysis.Items[j]) != null)
                                {
                                    (lbAnalysis.Columns[i].GetCellContent(lbAnalysis.Items[j]) as TextBlock).Text = "0.00%";
                                }
                            }
                        }
                    }
                    // Counts are summed, as allWord_i is, over the analyses of the columns' students.
                    foreach (var item in stuexers.Where(m => Y_data1.Any(s => s.SysUserID == m.stuid)))
                    {
                        wordNum1_ = wordNum1_ + item.wordNum[0];
                        wordNum2_ = wordNum2_ + item.wordNum[1];
                        wordNum3_ = wordNum3_ + item.wordNum[2];
                        wordNum4_ = wordNum4_ + item.wordNum[3];
                        wordNum5_ = wordNum5_ + item.wordNum[4];
                        wordNum6_ = wordNum6_ + item.wordNum[5];

                        wordNum7_ = wordNum7_ + item.wordNum[6];
                        wordNum8_ = wordNum8_ + item.wordNum[7];
                        wordNum9_ = wordNum9_ + item.wordNum[8];
                        wordNum10_ = wordNum10_ + item.wordNum[9];
                        wordNum11_ = wordNum11_ + item.wordNum[10];
                        wordNum12_ = wordNum12_ + item.wordNum[11];
                        wordNum13_ = wordNum13_ + item.wordNum[12];
                        wordNum14_ = wordNum14_ + item.wordNum[13];

                    }
                    // Each average is a summed word-class count over summed total words, rounded
                    // to three decimals and then scaled. For example, 30 of 400 words gives 0.075
                    // and 7.5%. If allWord_i is 0, the double division yields NaN or infinity, and
                    // that text is written.
                    var wordNum1 = Math.Round((double)wordNum1_ / (double)allWord_i, 3) * 100;
                    var wordNum2 = Math.Round((double)wordNum2_ / (double)allWord_i, 3) * 100;
                    var wordNum3 = Math.Round((double)wordNum3_ / (double)allWord_i, 3) * 100;
                    var wordNum4 = Math.Round((double)wordNum4_ / (double)allWord_i, 3) * 100;
                    var wordNum5 = Math.Round((double)wordNum5_ / (double)allWord_i, 3) * 100;
                    var wordNum6 = Math.Round((double)wordNum6_ / (double)allWord_i, 3) * 100;
                    var wordNum7 = Math.Round((double)wordNum7_ / (double)allWord_i, 3) * 100;
                    var wordNum8 = Math.Round((double)wordNum8_ / (double)allWord_i, 3) * 100;
                    var wordNum9 = Math.Round((double)wordNum9_ / (double)allWord_i, 3) * 100;
                    var wordNum10 = Math.Round((double)wordNum10_ / (double)allWord_i, 3) * 100;
                    var wordNum11 = Math.Round((double)wordNum11_ / (double)allWord_i, 3) * 100;
                    var wordNum12 = Math.Round((double)wordNum12_ / (double)allWord_i, 3) * 100;
                    var wordNum13 = Math.Round((double)wordNum13_ / (double)allWord_i, 3) * 100;
                    var wordNum14 = Math.Round((double)wordNum14_ / (double)allWord_i, 3) * 100;
                    // Cells are addressed by row index, so statement order does not matter. Row j
                    // pairs wordNum[j] and wordClassNum[j] with its label in column 0: verb base,
                    // past, -ing, past participle, noun, proper noun, plural noun, plural proper
                    // noun, then adjective and adverb each with comparative and superlative.
                    int colint = lbAnalysis.Columns.Count - 1;
                    (lbAnalysis.Columns[colint].GetCellContent(lbAnalysis.Items[0]) as TextBlock).Text = wordNum1 + "%";
                    (lbAnalysis.Columns[colint].GetCellContent(lbAnalysis.Items[1]) as TextBlock).Text = wordNum2 + "%";
                    (lbAnalysis.Columns[colint].GetCellContent(lbAnalysis.Items[2]) as TextBlock).Text = wordNum3 + "%";
                    (lbAnalysis.Columns[colint].GetCellContent(lbAnalysis.Items[3]) as TextBlock).Text = wordNum4 + "%";
                    (lbAnalysis.Columns[colint].GetCellContent(lbAnalysis.Items[4]) as TextBlock).Text = wordNum5 + "%";
                    (lbAnalysis.Columns[colint].GetCellContent(lbAnalysis.Items[5]) as TextBlock).Text = wordNum6 + "%";
                    (lbAnalysis.Columns[colint].GetCellContent(lbAnalysis.Items[6]) as TextBlock).Text = wordNum7 + "%";
                    (lbAnalysis.Columns[colint].GetCellContent(lbAnalysis.Items[7]) as TextBlock).Text = wordNum8 + "%";
                    (lbAnalysis.Columns[colint].GetCellContent(lbAnalysis.Items[9]) as TextBlock).Text = wordNum10 + "%";
                    (lbAnalysis.Columns[colint].GetCellContent(lbAnalysis.Items[10]) as TextBlock).Text = wordNum11 + "%";
                    (lbAnalysis.Columns[colint].GetCellContent(lbAnalysis.Items[12]) as TextBlock).Text = wordNum13 + "%";
                    (lbAnalysis.Columns[colint].GetCellContent(lbAnalysis.Items[8]) as TextBlock).Text = wordNum9 + "%";
                    (lbAnalysis.Columns[colint].GetCellContent(lbAnalysis.Items[11]) as TextBlock).Text = wordNum12 + "%";
                    (lbAnalysis.Columns[colint].GetCellContent(lbAnalysis.Items[13]) as TextBlock).Text = wordNum14 + "%";
                    (lbAnalysis.Columns[0].GetCellContent(lbAnalysis.Items[0]) as TextBlock).Text = "动词原形";
                    (lbAnalysis.Columns[0].GetCellContent(lbAnalysis.Items[1]) as TextBlock).Text = "动词过去式";
                    (lbAnalysis.Columns[0].GetCellContent(lbAnalysis.Items[2]) as TextBlock).Text = "动词ING";
                    (lbAnalysis.Columns[0].GetCellContent(lbAnalysis.Items[3]) as TextBlock).Text = "动词过去分词";
                    (lbAnalysis.Columns[0].GetCellContent(lbAnalysis.Items[4]) as TextBlock).Text = "名词原形";
                    (lbAnalysis.Columns[0].GetCellContent(lbAnalysis.Items[5]) as TextBlock).Text = "专有名词";
                    (lbAnalysis.Columns[0].GetCellContent(lbAnalysis.Items[6]) as TextBlock).Text = "名词复数";
                    (lbAnalysis.Columns[0].GetCellContent(lbAnalysis.Items[7]) as TextBlock).Text = "专有名词复数";
                    (lbAnalysis.Columns[0].GetCellContent(lbAnalysis.Items[8]) as TextBlock).Text = "形容词";
                    (lbAnalysis.Columns[0].GetCellContent(lbAnalysis.Items[9]) as TextBlock).Text = "形容词比较级";
                    (lbAnalysis.Columns[0].GetCellContent(lbAnalysis.Items[10]) as TextBlock).Text = "形容词最高级";
                    (lbAnalysis.Columns[0].GetCellContent(lbAnalysis.Items[11]) as TextBlock).Text = "副词";
                    (lbAnalysis.Columns[0].GetCellContent(lbAnalysis.Items[12]) as TextBlock).Text = "副词比较级";
                    (lbAnalysis.Columns[0].GetCellContent(lbAnalysis.Items[13]) as TextBlock).Text = "副词最高级";
                }
                else
                {
                    // With no analyses, the grid keeps its freshly built empty columns; the
                    // overlay is still hidden by the Collapsed_loading call queued at SystemIdle.
                    MessageBox.Show("该作业没有学生完成!");
                    return;
                }


                // Hidden directly on success; the queued Collapsed_loading sets the same state
                // again afterwards.
                _loading.Visibility = Visibility.Collapsed;

            }
            catch (Exception ex)
            {
            }
        }

        private void btnLockDetail_Click(object sender, RoutedEventArgs e)
        {
            // Shows the stored analyses in a modal window; before any run stuexers is null, and
            // afterwards it holds the latest fetch.
            SpeechAnalysisInfo sai = new SpeechAnalysisInfo();
            sai.wordAnalList = stuexers;
            sai.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
            sai.ShowDialog();
        }


        private void btnStartAnalysis_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Re-reads both selections at click time instead of relying on the fields set
                // during binding, and does nothing when no exercise is selected.
                exer = lbClassExer.SelectedItem as TeachExer;
                if (lbClassExer.SelectedItems.Count == 0)
                {
                    return;
                }
                exer = lbClassExer.SelectedItem as TeachExer;
                if (btnType == "Analysis")
                {
                    set = lbClassName.SelectedItem as ClassSet;
                    if (set != null)
                    {
                        // Same rebuild as btnAnalysis_Click: keep the label column, add one column
                        // per student and the average column, and record the students in Y_data1.
                        if (lbAnalysis.Columns.Count != 1)
                        {
                            int len_Column = lbAnalysis.Columns.Count;
                            for (int i = 1; i < len_Column; i++)
                            {
                                lbAnalysis.Columns.RemoveAt(1);
                            }
                        }
                        List<Student> F_student = myWriteSysService.GetStudentByClassAndTeaExer(set.ClassSetID, exer.TeachExerID).ToList();
                        if (F_student != null)
                        {
                            Y_data1 = F_student.ToList();
                            foreach (var item in F_student)
                            {
                                lbAnalysis.Columns.Add(new DataGridTextColumn()
                                {
                                    Header = item.SysUserName,
                                    Width = 80
                                });
                            }
                            lbAnalysis.Columns.Add(new DataGridTextColumn()
                            {
                                Header = "平均值",
                                Width = 100
                            });
                        }
                    }
                    if (set != null && exer != null)
                    {
                        // Same asynchronous start as btnAnalysis_Click; any exception in this
                        // handler, such as a failed student query, is caught with no message.
                        _loading.Visibility = Visibility.Visible;
                        SearchMethod searchResultsMethod = new SearchMethod(AnalysisMethod);
                        searchResultsMethod.BeginInvoke(null, null);
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }
    }
}
