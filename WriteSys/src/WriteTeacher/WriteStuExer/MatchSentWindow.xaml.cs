/*
 * Shows the students listed in stuIds and checks one chosen student's sentences for similarity,
 * scoring the student-exercise sentences that Window_Loaded fetches once. Selecting a student
 * starts a BackgroundWorker. For each sentence, it calls SentCheckBySimilarStu with that student's
 * SysUserID and passes the best-scoring match to the grid through the Dispatcher. When the worker
 * finishes, it averages the similarities and shows the result. The caller must set stuExerId,
 * teaExerId, matchSum and stuIds before the window loads, because the Loaded handler uses them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Threading;
using System.Windows.Controls;
using System.ComponentModel;
using WriteSysUtil;
using WriteSysEntity.DB;

namespace WriteSys.WriteTeacher.WriteStuExer
{
    /// <summary>
    /// MatchSentWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MatchSentWindow : Window
    {
        /// <summary>
        /// Created in the constructor; both the UI-thread loads and the worker-thread sentence
        /// checks use this one client.
        /// </summary>
        WriteSysService.WriteSysServiceClient myWriteSysService = null;
        /// <summary>
        /// A new worker is made for each selected student; SelectionChanged checks IsBusy to keep
        /// the current selection during a run.
        /// </summary>
        private BackgroundWorker bgWorker;
        /// <summary>
        /// Every student's check goes through this same list, and the final average divides by its
        /// Count.
        /// </summary>
        List<StuExerSent> mySents = null;
        public int stuExerId;
        public int teaExerId;
        /// <summary>
        /// Passed unchanged to SentCheckBySimilarStu with each sentence.
        /// </summary>
        public int matchSum;
        /// <summary>
        /// If this is null, ToArray throws, the catch handles it and the student list stays empty.
        /// </summary>
        public List<int> stuIds;
        /// <summary>
        /// Set on the UI thread in SelectionChanged and read by the worker thread in MatchSentLoad.
        /// </summary>
        Student stu = null;

        public MatchSentWindow()
        {
            InitializeComponent();
            myWriteSysService = WcfManager.GetWriteSysService();
        }

        //加载学生名单
        private void BindingStuList()
        {
            // Cleared first so that a failed service call leaves an empty list rather than the
            // previous one.
            lbStu.ItemsSource = null;
            try
            {
                Student[] stus = myWriteSysService.GetStudentByStuIds(stuIds.ToArray());
                lbStu.ItemsSource = stus;
            }
            catch (Exception)
            {
                
            }
        }       

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            BindingStuList();
            // Loaded once; each later student selection reuses these sentences.
            mySents = myWriteSysService.GetStuExerSentByStuExerId(stuExerId).ToList();
        }

        private void lbStu_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // The running worker reads stu and bgWorker, so while it runs the list keeps its
                // student (the overlay stops the mouse, but the arrow keys still move the list).
                if (bgWorker != null && bgWorker.IsBusy)
                {
                    lbStu.SelectedItem = stu;
                    return;
                }
                // Resets the label, grid and progress bar so the previous student's results do not
                // mix with the new run.
                tbCheckState.Text = "文章匹配度：0%";
                textBlock1.Text = "匹配度越高，抄袭可能性越大！";
                dgMatchSent.Items.Clear();
                dgMatchSent.ItemsSource = null;
                fileProgressBar.Value = 0;
                txtProgressBarText.Text = "";
                // The cast yields null when the selection is cleared; no check starts then and the
                // display stays reset.
                stu = lbStu.SelectedItem as Student;
                if (stu != null)
                {
                    SimilarInfoFun();
                }
            }
            catch (Exception)
            {
                
            }
        }

        /// <summary>
        /// 检查文章相似度
        /// </summary>
        private void SimilarInfoFun()
        {
            // The overlay shown here is hidden again in RunWorkerCompleted.
            _loading.Visibility = Visibility.Visible;
            // Handlers go on a fresh instance each time, so a worker never has the handlers
            // attached twice.
            bgWorker = new BackgroundWorker();
            bgWorker.WorkerReportsProgress = true;
            bgWorker.WorkerSupportsCancellation = true;
            bgWorker.DoWork += new DoWorkEventHandler(bgWorkerSimilarInfo_DoWork);
            bgWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgWorkerSimilarInfo_RunWorkerCompleted);
            bgWorker.ProgressChanged += bgWorker_ProgressChanged;
            bgWorker.RunWorkerAsync();
        }

        private void bgWorkerSimilarInfo_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // An exception from matching ends DoWork normally, so RunWorkerCompleted still
                // runs on the rows added so far.
                MatchSentLoad();
            }
            catch (Exception)
            {
                
            }
        }

        /// <summary>
        /// 句子匹配
        /// </summary>
        private void MatchSentLoad()
        {
            try
            {
                //句子匹配加载
                if (mySents != null)
                {
                    string strErr;
                    int index = 0;
                    // With zero sentences the loop body never runs, so the percent division below
                    // is never reached.
                    int sum = mySents.Count();
                    foreach (var item in mySents)
                    {
                        try
                        {
                            MatchSentEntity entity = new MatchSentEntity();
                            //开始匹配句子
                            MatchSent[] sents = null;

                            int ret = myWriteSysService.SentCheckBySimilarStu(out strErr, out sents, item.SentContent,
                                                            matchSum, 1, stuExerId, stu.SysUserID, teaExerId);

                            // A null result and an empty result both produce a row with similarity
                            // 0, so each sentence gives one row unless the call throws.
                            if (sents != null)
                            {
                                if (sents.Count() == 0)
                                {
                                    entity.sentContent = item.SentContent.Trim();
                                    entity.matchContent = "";
                                    entity.Similarity = 0;
                                }
                                else
                                {
                                    entity.sentContent = item.SentContent.Trim();
                                    // Takes the highest-scoring match; with similarities 40, 85
                                    // and 60, the row gets 85 and that match's SrcSent.
                                    entity.matchContent = sents.OrderByDescending(p => p.Similarity).First().SrcSent.Trim();
                                    entity.Similarity = sents.OrderByDescending(p => p.Similarity).First().Similarity;
                                }
                            }
                            else
                            {
                                entity.sentContent = item.SentContent.Trim();
                                entity.matchContent = "";
                                entity.Similarity = 0;
                            }
                            // DoWork runs off the UI thread, so each row is handed to the
                            // Dispatcher and not added to the DataGrid directly. Invoke waits for
                            // the row, so all rows are in when RunWorkerCompleted runs.
                            this.Dispatcher.Invoke(DispatcherPriority.SystemIdle, new AnsycMethod(UpdateDataGrid), entity);

                            // Adds 150 ms per sentence, so 20 sentences add at least 3 seconds to
                            // a run.
                            System.Threading.Thread.Sleep(150);
                            index++;
                            // Computed in double and then truncated; with 3 sentences the steps
                            // are 33, 66 and 100.
                            int percent = (int)((index * 100.0) / sum);
                            //修改进度条
                            bgWorker.ReportProgress(percent);
                        }
                        catch (Exception)
                        {
                            
                        }
                    }
                }
            }
            catch
            {
                
            }
        }

        /// <summary>
        /// Matches UpdateDataGrid's signature so that Dispatcher.Invoke can pass the entity
        /// through.
        /// </summary>
        private delegate void AnsycMethod(MatchSentEntity entity);

        private void UpdateDataGrid(MatchSentEntity entity)
        {
            // Runs on the UI thread via the Dispatcher; Items can be used directly because
            // ItemsSource was set to null.
            dgMatchSent.Items.Add(entity);
        }

        //进度条改变的处理代码
        private void bgWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Raised on the UI thread, because RunWorkerAsync was called from a UI event handler.
            fileProgressBar.Value = (double)e.ProgressPercentage;
            //显示百分比
            this.txtProgressBarText.Text = e.ProgressPercentage.ToString() + "%";
        }

        //线程加载完成后更新代码
        public void bgWorkerSimilarInfo_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (dgMatchSent.Items.Count > 0)
            {
                double sum = 0;
                foreach (MatchSentEntity item in dgMatchSent.Items)
                {
                    sum += item.Similarity;
                }
                // Divides by the sentence count, not the row count: with 3 sentences, rows 80 and
                // 90 and one failed check, the result is 170 / 3 = 56.67.
                double avg = Math.Round(sum / mySents.Count, 2);

                // A rounded average of 70 or more switches to the warning text.
                if (avg >= 70)
                {
                    textBlock1.Text = "文章可能出现抄袭现象！";
                }
                else
                {
                    textBlock1.Text = "匹配度越高，抄袭可能性越大！";
                }

                tbCheckState.Text = "文章匹配度：" + avg + "%";
            }
            else
            {
                // Reached when no rows were added, for example when there are no sentences or
                // every check threw.
                MessageBox.Show("不存在匹配句");
                textBlock1.Text = "匹配度越高，抄袭可能性越大！";
            }
            _loading.Visibility = Visibility.Collapsed;
            // DoWork has already returned at this point; the disposed worker is replaced on the
            // next selection.
            bgWorker.CancelAsync();
            bgWorker.Dispose();
        }

        private void Window_Closing(object sender, CancelEventArgs e)
        {
            // Stays null if no student was ever selected.
            if (bgWorker != null)
            {
                bgWorker.CancelAsync();
                bgWorker.Dispose();
            }
        }
    }
}
