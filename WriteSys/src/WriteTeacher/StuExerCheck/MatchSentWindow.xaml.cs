/*
 * Checks a student exercise's sentences for copying and shows each sentence's best match in a
 * grid. The sentences are fetched once by stuExerId when the window loads. The button then picks
 * the class library or the sentence library and starts a BackgroundWorker. For each sentence, the
 * worker calls the WCF service, pushes a row to the grid through the Dispatcher and reports
 * progress. When the worker completes, the row similarities are averaged over all fetched
 * sentences to give an article score, and 70 or more is flagged as likely copying.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows;
using System.ComponentModel;
using System.Windows.Threading;
using WriteSys.WriteSysService;
using WriteSysEntity.DB;
using WriteSysUtil;

namespace WriteSys.WriteTeacher.StuExerCheck
{
    public partial class MatchSentWindow
    {
        /// <summary>
        /// Built once in Window_Loaded and started again by each button click; its handlers run the
        /// check off the UI thread and update the progress bar and score on it.
        /// </summary>
        private BackgroundWorker bgWorker;
        /// <summary>
        /// Service proxy obtained in the constructor and shared by the load call and both check
        /// loops.
        /// </summary>
        private WriteSysServiceClient myWriteSysService = null;
        /// <summary>
        /// Read by both loops and used as the divisor of the article score; null if the load call
        /// failed.
        /// </summary>
        private List<StuExerSent> mySents = null;
        /// <summary>
        /// Also passed to SentCheck in the class-library mode.
        /// </summary>
        public int stuExerId = 0; 
        /// <summary>
        /// 0 selects MatchSentLoad (class library) and 1 selects MatchSentLibLoad; it is set by the
        /// button on the UI thread before the worker starts, and DoWork reads it.
        /// </summary>
        private int SentLibType = 0;

        public MatchSentWindow()
        {
            InitializeComponent();
            myWriteSysService = WcfManager.GetWriteSysService();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {   
                // Handlers are attached here only once, so later clicks can restart the same
                // worker without doubling the events.
                bgWorker = new BackgroundWorker();
                bgWorker.WorkerReportsProgress = true;
                bgWorker.WorkerSupportsCancellation = true;
                bgWorker.DoWork += bgWorker_DoWork;
                bgWorker.RunWorkerCompleted += bgWorker_RunWorkerCompleted;
                bgWorker.ProgressChanged += bgWorker_ProgressChanged;

                // stuExerId has to be set before the window loads. If this call throws, mySents
                // stays null and the worker, already made, adds no rows.
                mySents = myWriteSysService.GetStuExerSentByStuExerId(stuExerId).ToList();
            }
            catch (Exception)
            {
            }
        }

        private void bgWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {   
                // Any exception escaping a loader is swallowed, so the worker still completes and
                // RunWorkerCompleted scores whatever rows were added.
                if (SentLibType == 0)
                    MatchSentLoad();
                if (SentLibType == 1)
                    MatchSentLibLoad();
            }
            catch (Exception)
            {
            }
        }

        private void bgWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // BackgroundWorker raises this on the UI thread, so the bar and label can be set
            // directly.
            fileProgressBar.Value = e.ProgressPercentage;
            txtProgressBarText.Text = e.ProgressPercentage.ToString() + "%";
        }

        private void bgWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (dgMatchSent.Items.Count > 0)
            {
                double allSimode = 0;
                foreach (MatchSentEntity item in dgMatchSent.Items)    //计算文章相似度
                {
                    allSimode += item.Similarity;
                }
                // The sum covers grid rows but the divisor is every fetched sentence, e.g. rows of
                // 80, 60, 0 and 100 for 4 sentences give 240 / 4 = 60, below the 70 warning
                // threshold.
                double simode = Math.Round((double)(allSimode / mySents.Count), 2);
                if (simode >= 70)
                {
                    textBlock1.Text = "文章可能出现抄袭现象！";
                }
                else
                {
                    textBlock1.Text = "匹配度越高，抄袭可能性越大！";
                }
                tbCheckState.Text = "文章匹配度：" + simode + "%";
            }
            else
            {
                // Reached when no row was added, such as when no sentences loaded or the library
                // check found nothing for any sentence; this branch also keeps the division from
                // reading a null mySents.
                MessageBox.Show("不存在匹配句");
                textBlock1.Text = "匹配度越高，抄袭可能性越大！";
            }
            // Hides the overlay shown by the button, letting the mouse reach the controls again.
            _loading.Visibility = Visibility.Hidden;
            bgWorker.CancelAsync();
            bgWorker.Dispose();
        }

        private void MatchSentLoad()
        {
            try
            {
                if (mySents != null)
                {
                    string msg;
                    double i = 0;
                    int SentCount = mySents.Count();
                    foreach (var item in mySents)
                    {
                        try
                        {
                            MatchSentEntity matchSent = new MatchSentEntity();
                            MatchSent[] matchSentArr = null;
                            // Each sentence has its own service call, so a failure drops only that
                            // sentence through the inner catch, with no row and no progress step.
                            int startindex = myWriteSysService.SentCheck(out msg, out matchSentArr, item.SentContent, 70, 1, stuExerId);
                            if (matchSentArr != null)
                            {
                                // In this mode every sentence gets a row; an empty or null result
                                // becomes a zero-similarity row that still pulls the average down.
                                if (matchSentArr.Count() == 0)
                                {
                                    matchSent.sentContent = item.SentContent.Trim();
                                    matchSent.matchContent = "";
                                    matchSent.Similarity = 0;
                                }
                                else
                                {
                                    matchSent.sentContent = item.SentContent.Trim();
                                    // OrderByDescending sorts by Similarity, highest first, so First
                                    // takes the most similar match; the list is sorted twice, once for
                                    // the text and once for the score, and both pick the same element.
                                    matchSent.matchContent = matchSentArr.OrderByDescending(p => p.Similarity).First().SrcSent.Trim();
                                    matchSent.Similarity = matchSentArr.OrderByDescending(p => p.Similarity).First().Similarity;
                                }
                            }
                            else   //单句查重失败，  表示原句为前景文章或者无匹配
                            {
                                matchSent.sentContent = item.SentContent.Trim();
                                matchSent.matchContent = "";
                                matchSent.Similarity = 0;
                            }

                            // The worker thread cannot touch the grid, so each row is handed to
                            // the UI thread at SystemIdle priority, and the loop waits for it to be
                            // added, so every row is in the grid when RunWorkerCompleted runs.
                            this.Dispatcher.Invoke(DispatcherPriority.SystemIdle, new AnsycMethod(UpdateDataGrid), matchSent);    //等该行加入后再继续。
                            // Adds 150 ms per sentence, so 20 sentences spend at least 3 s
                            // sleeping.
                            Thread.Sleep(150);
                            i = i + 1;
                            // i is a double, so with 3 sentences the reports are 33, 66 and 100.
                            int progressPercentage = (int)(i * 100 / SentCount);
                            bgWorker.ReportProgress(progressPercentage);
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
        /// Matches UpdateDataGrid's signature so it can be passed to Dispatcher.Invoke with the row
        /// as its argument.
        /// </summary>
        private delegate void AnsycMethod(MatchSentEntity entity);

        /// <summary>
        /// Called only through the Dispatcher, on the UI thread that owns dgMatchSent.
        /// </summary>
        private void UpdateDataGrid(MatchSentEntity entity)
        {
            dgMatchSent.Items.Add(entity);
        }

        private void MatchSentLibLoad()
        {
            try
            {
                if (mySents != null)
                {
                    string msg;
                    double i = 0;
                    int SentCount = mySents.Count();
                    foreach (var item in mySents)
                    {
                        try
                        {
                            MatchSentEntity matchSent = new MatchSentEntity();
                            MatchSent[] matchSentArr = null;
                            // Same loop as MatchSentLoad, but against the sentence library and
                            // without stuExerId.
                            int startindex = myWriteSysService.SentLibSentCheck(out msg, out matchSentArr, item.SentContent, 70, 1);
                            if (matchSentArr != null)
                            {
                                if (matchSentArr.Count() == 0)
                                {
                                    // A sentence with no match gets no row and no progress report
                                    // but still counts in the score's divisor, e.g. 3 sentences
                                    // with rows of 90 and 90 score 180 / 3 = 60.
                                    continue;
                                }
                                else
                                {
                                    // The highest-similarity match supplies both the text and the
                                    // score, as in MatchSentLoad.
                                    matchSent.sentContent = item.SentContent.Trim();
                                    matchSent.matchContent = matchSentArr.OrderByDescending(p => p.Similarity) == null
                                        ? ""
                                        : matchSentArr.OrderByDescending(p => p.Similarity).FirstOrDefault().SrcSent.Trim();
                                    matchSent.Similarity = matchSentArr.OrderByDescending(p => p.Similarity) == null
                                        ? 0
                                        : matchSentArr.OrderByDescending(p => p.Similarity).FirstOrDefault().Similarity;
                                }
                            }
                            else   //单句查重失败，  表示原句为前景文章或者无匹配
                            {
                                // Unlike an empty result, a null one still adds a zero row here.
                                matchSent.sentContent = item.SentContent.Trim();
                                matchSent.matchContent = "";
                                matchSent.Similarity = 0;
                            }

                            this.Dispatcher.Invoke(DispatcherPriority.SystemIdle, new AnsycMethod(UpdateDataGrid), matchSent);    //等该行加入后再继续。
                            Thread.Sleep(150);
                            i = i + 1;
                            int progressPercentage = (int)(i * 100 / SentCount);
                            bgWorker.ReportProgress(progressPercentage);
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        private void btnSubmitModify_Click(object sender, RoutedEventArgs e)
        {
            // The overlay stops the mouse, but Space or Enter on the focused button still clicks
            // it; a running check is left to finish, as RunWorkerAsync throws while busy.
            if (bgWorker.IsBusy)
                return;
            tbCheckState.Text = "文章匹配度：0%";
            textBlock1.Text = "匹配度越高，抄袭可能性越大！";
            dgMatchSent.Items.Clear();
            // Rows are added through Items, which WPF allows only while ItemsSource is null.
            dgMatchSent.ItemsSource = null;
            fileProgressBar.Value = 0;
            txtProgressBarText.Text = "";
            // A checked rbStuSentLib selects mode 0; otherwise mode 1 is used.
            if (rbStuSentLib.IsChecked.Value == true)//班级句库
            {
                SentLibType = 0;
            }
            else
            {
                SentLibType = 1;
            }
            // The overlay stays up until RunWorkerCompleted hides it.
            _loading.Visibility = Visibility.Visible;
            bgWorker.RunWorkerAsync();
        }

        private void Window_Closing(object sender, CancelEventArgs e)
        {
            // Runs even while a check is under way; the worker is not waited for before the window
            // closes.
            bgWorker.CancelAsync();
            bgWorker.Dispose();
        }
    }
}
