/*
 * Runs a keyword search over one of two sentence corpora and shows the matches in a grid, keeping
 * the window responsive while it runs. On load, the window fills the theme list from the service.
 * It then splits the chosen corpus's sentence count into 1000-sentence ranges for a second list.
 * The click handler copies the key, range, theme and match mode into fields. It then starts one of
 * eight search methods on a pool thread through delegate BeginInvoke. Each search calls the
 * service, reformats every sentence with convertSimpleResult, and posts the array back to the UI
 * thread. There it is bound to the grid and the loading indicator is hidden, while SearchCompleted
 * hides the indicator if the search threw.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using WriteSysLinq.DB;
using System.Threading;
using System.Windows.Threading;
using System.Runtime.Remoting.Messaging;
using WriteSysUtil;

namespace WriteSys.WriteTeacher.CorpusResearch
{
    /// <summary>
    /// SimpleSearchWin.xaml 的交互逻辑
    /// </summary>
    public partial class SimpleSearchWin : Window
    {
        /// <summary>
        /// Service client created once in the constructor and shared by the UI thread and the
        /// background search threads.
        /// </summary>
        private WriteSys.WriteSysService.WriteSysServiceClient myWriteSysService = null;
        /// <summary>
        /// Trimmed search key set by button1_Click before a search starts; the background methods
        /// read it, so it must be assigned before BeginInvoke.
        /// </summary>
        public string gSearchKey = "";
        /// <summary>
        /// Holds the Value of the chosen range item, a 1-based block number (for example 2 for
        /// "1001~2000"), not a sentence offset; it is passed to the service as sentNo.
        /// </summary>
        public int g_StartCount = 0;
        public int g_themeId = 0;
        /// <summary>
        /// Match mode 1 to 4 taken from rb1..rb4; it is both the switch in button1_Click and the
        /// mode argument sent to the service and to convertSimpleResult.
        /// </summary>
        int simpleType = 0;

        /// <summary>
        /// Only creates the client here; lists are filled later in Window_Loaded, once the controls
        /// are ready for data.
        /// </summary>
        public SimpleSearchWin()
        {
            InitializeComponent();

            myWriteSysService = WcfManager.GetWriteSysService();

        }

        /// <summary>
        /// 获取主题
        /// </summary>
        protected void GetThemes()
        {
            // Any service failure is swallowed, which leaves the theme list empty and getConfine
            // then asks for theme id 0.
            try
            {
                WriteSysEntity.DB.Theme[] all = myWriteSysService.GetAllTheme();
                ddlThemes.ItemsSource = all;

                // A null array from the service leaves nothing selected, so getConfine falls back
                // to theme id 0.
                if (all != null)
                {
                    ddlThemes.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            { }
        }

        /// <summary>
        /// 获取下拉
        /// </summary>
        public void getConfine()
        {
            try
            {

                // The count picks the corpus from the radio buttons: the theme-filtered system
                // library, or all student exercise sentences with the theme ignored.
                int sentCount = 0;
                if (rdSentLib.IsChecked == true)
                {
                    WriteSysEntity.DB.Theme selTheme = ddlThemes.SelectedItem as WriteSysEntity.DB.Theme;
                    int themeid = 0;
                    // With no selected theme the count is requested for theme id 0.
                    if (selTheme != null)
                    {
                        themeid = selTheme.ThemeId;
                    }
                    sentCount = myWriteSysService.GetSysLibCountByThemeId(themeid);

                }
                else
                {
                    sentCount = myWriteSysService.GetAllStuExerSentLibCount();
                }

                //带文本带值
                List<string> confiness = new List<string>();
                List<ConfineEntity> confine = new List<ConfineEntity>();

                string confin = "";
                // Builds one item per block of 1000 sentences; Text shows the sentence span and
                // Value is the 1-based block number that button1_Click sends as the start.
                if (sentCount != 0)
                {
                    int count = 0;
                    // Example: 2500 sentences gives 2500/1000+1 = 3 blocks, "1~1000" (1),
                    // "1001~2000" (2) and "2001~2500" (3).
                    count = sentCount / 1000 + 1;
                    for (int i = 0; i < count; i++)
                    {
                        // Only the final block ends at the real total instead of a multiple of
                        // 1000.
                        if (i == (count - 1))
                        {
                            confin = (i * 1000 + 1) + "~" + sentCount;
                            ConfineEntity con = new ConfineEntity();
                            con.Text = confin;
                            con.Value = (i + 1).ToString();
                            confine.Add(con);
                        }
                        else
                        {
                            confin = (i * 1000 + 1) + "~" + (i * 1000 + 999 + 1);
                            ConfineEntity con = new ConfineEntity();
                            con.Text = confin;
                            con.Value = (i + 1).ToString();
                            confine.Add(con);
                        }
                    }
                }
                else
                {
                    // A zero count still yields one selectable item, labelled with a no-data text
                    // and value "1", so a search can run and g_StartCount stays valid.
                    ConfineEntity con = new ConfineEntity();
                    con.Text = "无数据";
                    con.Value = "1";
                    confine.Add(con);
                }

                // Rebinding replaces the earlier ranges, so the selection resets to the first
                // block whenever the corpus or theme changes.
                ddlConfine.ItemsSource = confine;
                if (confine.Count > 0)
                {
                    ddlConfine.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            { }
        }

        /// <summary>
        /// 加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Themes must load first because getConfine reads the selected theme to count
            // sentences.
            GetThemes();
            getConfine();
        }


        /// <summary>
        /// 尝试找到语料库
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button1_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Trimming first means a key made only of spaces is refused, and focus goes back
                // to the text box.
                gSearchKey = SimpleText.Text.Trim();
                if (gSearchKey.Trim() == "")
                {
                    MessageBox.Show("请输入关键字");
                    SimpleText.Focus();
                    return;
                }
                // The indicator is shown before the work starts; UpdateUI, UpdateStuUI or
                // Collapsed_loading hide it again on the UI thread.
                _loading.Visibility = Visibility.Visible;
                gSearchKey = SimpleText.Text.Trim();

                ConfineEntity confineEntity = ddlConfine.SelectedItem as ConfineEntity;
                if (confineEntity != null)
                {
                    // Value is always a decimal string built in getConfine, so Convert.ToInt32
                    // gives the block number, for example "3" gives 3.
                    g_StartCount = Convert.ToInt32(confineEntity.Value);
                }

                WriteSysEntity.DB.Theme theme = ddlThemes.SelectedItem as WriteSysEntity.DB.Theme;
                if (theme != null)
                {
                    g_themeId = theme.ThemeId;
                }


                // The checks run in order, so if several were checked the last one would win; if
                // none is checked simpleType keeps its previous value and none of the branches
                // below starts a search.
                if (rb1.IsChecked == true)
                {
                    simpleType = 1;
                }
                if (rb2.IsChecked == true)
                {
                    simpleType = 2;
                }
                if (rb3.IsChecked == true)
                {
                    simpleType = 3;
                }
                if (rb4.IsChecked == true)
                {
                    simpleType = 4;
                }

                // state 0 is the system sentence library and 1 the student exercise sentences; it
                // picks both the visible grid and the search method.
                int state;
                if (rdSentLib.IsChecked == true)
                {
                    state = 0;
                }
                else
                {
                    state = 1;
                }
                if (state == 0)
                {
                    gvSentLib.Visibility = Visibility.Visible;
                    gvStuExerSentLib.Visibility = Visibility.Collapsed;
                }
                if (state == 1)
                {
                    gvSentLib.Visibility = Visibility.Collapsed;
                    gvStuExerSentLib.Visibility = Visibility.Visible;
                }

                // Each pair chooses a delegate whose BeginInvoke runs the search on a thread-pool
                // thread, with SearchCompleted as the callback when it finishes.
                if (simpleType == 1)
                {
                    if (state == 0)
                    {
                        new SearchMethod(SimleMarksman).BeginInvoke(SearchCompleted, null);
                    }
                    if (state == 1)
                    {
                        new SearchMethod(StuExerSimleMarksman).BeginInvoke(SearchCompleted, null);
                    }
                }
                if (simpleType == 2)
                {
                    if (state == 0)
                    {
                        new SearchMethod(SimleVague).BeginInvoke(SearchCompleted, null);
                    }
                    if (state == 1)
                    {
                        new SearchMethod(StuExerSimleVague).BeginInvoke(SearchCompleted, null);
                    }
                }
                if (simpleType == 3)
                {
                    if (state == 0)
                    {
                        new SearchMethod(SimleReg).BeginInvoke(SearchCompleted, null);
                    }
                    if (state == 1)
                    {
                        new SearchMethod(StuExerSimleReg).BeginInvoke(SearchCompleted, null);
                    }
                }
                if (simpleType == 4)
                {
                    if (state == 0)
                    {
                        new SearchMethod(SimleRope).BeginInvoke(SearchCompleted, null);
                    }
                    if (state == 1)
                    {
                        new SearchMethod(StuExerSimleRope).BeginInvoke(SearchCompleted, null);
                    }
                }

            }
            catch (Exception ex)
            { }
        }


        /// <summary>
        /// 简单检索正则匹配(详)
        /// </summary>
        protected void SimleReg()
        {
            // Runs on a pool thread, so it reads only the fields set by button1_Click and touches
            // controls only through the Dispatcher.
            string searchText = gSearchKey.Trim();
            string searchThematic = "";
            string searchPath = "";
            SentLib[] sentList;
            int sentNo = this.g_StartCount;
            int themeId = this.g_themeId;
            // The service fills sentList through the out parameter; the block number and theme id
            // limit which sentences it searches.
            int searchCount = myWriteSysService.CorpusSearch(out sentList, out searchThematic, out searchPath, simpleType, searchText, sentNo, themeId);
            int pos = 0;
            // Each sentence is replaced in place by the service's formatted version of it for this
            // mode and the plain key.
            foreach (var sent in sentList)
            {
                string resultString = "";
                myWriteSysService.convertSimpleResult(out resultString, simpleType, sent.SrcSent.ToString(), gSearchKey.Trim());
                sentList[pos].SrcSent = resultString;
                pos++;
            }

            //统一处理
            this.Dispatcher.BeginInvoke(DispatcherPriority.SystemIdle, new AnsycMethod(Collapsed_loading));

            // The idle-priority hide and this Normal-priority UpdateUI are both queued; Normal
            // runs before SystemIdle, so the grid is bound first and the idle call only re-hides
            // the indicator.
            UIDisplyMethod UIDisplySent = new UIDisplyMethod(UpdateUI);
            _loading.Dispatcher.BeginInvoke(DispatcherPriority.Normal, UIDisplySent, sentList);
        }

        /// <summary>
        /// Returns a control's text from any thread: off the UI thread it calls itself again
        /// through Dispatcher.Invoke and blocks until the UI thread answers.
        /// </summary>
        private string GetText(Control control)
        {
            if (this.Dispatcher.Thread != Thread.CurrentThread)
            {
                return (string)this.Dispatcher.Invoke(new GetTextHandle(GetText), control);
            }
            else
            {
                // The type checks are exact, so a subclass of TextBox or PasswordBox falls through
                // and gives an empty string.
                if (control.GetType() == typeof(TextBox))
                {
                    return ((TextBox)control).Text;
                }
                else if (control.GetType() == typeof(PasswordBox))
                {
                    return ((PasswordBox)control).Password;
                }
                else
                {
                    return string.Empty;
                }
            }
        }

        /// <summary>
        /// 精确 简单检索精确(略)
        /// </summary>
        protected void SimleMarksman()
        {
            string gsSearchKey = "";
            // Wraps the key in regex word boundaries so only whole words match, for example "cat"
            // becomes \bcat\b and no longer matches "category".
            gsSearchKey = "\\b" + gSearchKey.Trim() + "\\b";

            string searchText = gSearchKey.Trim();
            string searchThematic = "";
            string searchPath = "";
            SentLib[] sentList;
            int sentNo = this.g_StartCount;
            int themeId = this.g_themeId;
            // The service gets the wrapped pattern, but the formatting call below still gets the
            // plain trimmed key.
            int searchCount = myWriteSysService.CorpusSearch(out sentList, out searchThematic, out searchPath, simpleType, gsSearchKey, sentNo, themeId);
            int pos = 0;
            foreach (var sent in sentList)
            {
                string resultString = "";
                myWriteSysService.convertSimpleResult(out resultString, simpleType, sent.SrcSent.ToString(), gSearchKey.Trim());
                sentList[pos].SrcSent = resultString;
                pos++;
            }
            //统一处理
            this.Dispatcher.BeginInvoke(DispatcherPriority.SystemIdle, new AnsycMethod(Collapsed_loading));
            UIDisplyMethod UIDisplySent = new UIDisplyMethod(UpdateUI);
            _loading.Dispatcher.BeginInvoke(DispatcherPriority.Normal, UIDisplySent, sentList);
        }

        /// <summary>
        /// Delegate signatures used to hand result arrays to UpdateUI and UpdateStuUI through
        /// Dispatcher.BeginInvoke.
        /// </summary>
        public delegate void UIDisplyMethod(SentLib[] sentList);
        public delegate void UIStuDisplyMethod(StuExerSent[] sentList);
        /// <summary>
        /// Runs on the UI thread; it hides the indicator and binds the system-library results to
        /// their grid.
        /// </summary>
        private void UpdateUI(SentLib[] sentList)
        {
            _loading.Visibility = Visibility.Collapsed;
            gvSentLib.ItemsSource = sentList;

        }

        /// <summary>
        /// Same as UpdateUI but for the student exercise grid, which button1_Click made visible for
        /// state 1.
        /// </summary>
        private void UpdateStuUI(StuExerSent[] StuSentList)
        {
            _loading.Visibility = Visibility.Collapsed;
            gvStuExerSentLib.ItemsSource = StuSentList;

        }

        /// <summary>
        /// Collapsed_loading returns a string only to fit this delegate; no caller reads the value.
        /// </summary>
        public delegate string AnsycMethod();
        private string Collapsed_loading()
        {
            _loading.Visibility = Visibility.Collapsed;
            return "2";
        }


        /// <summary>
        /// 模糊 检索模糊(略)
        /// </summary>
        protected void SimleVague()
        {
            string searchText = gSearchKey.Trim();
            string searchThematic = "";
            string searchPath = "";
            SentLib[] sentList;
            int sentNo = this.g_StartCount;
            int themeId = this.g_themeId;
            // Same flow as SimleReg; only the mode value sent with the unchanged key differs.
            int searchCount = myWriteSysService.CorpusSearch(out sentList, out searchThematic, out searchPath, simpleType, searchText, sentNo, themeId);
            int pos = 0;
            foreach (var sent in sentList)
            {
                string resultString = "";
                myWriteSysService.convertSimpleResult(out resultString, simpleType, sent.SrcSent.ToString(), gSearchKey.Trim());
                sentList[pos].SrcSent = resultString;
                pos++;
            }
            //统一处理
            this.Dispatcher.BeginInvoke(DispatcherPriority.SystemIdle, new AnsycMethod(Collapsed_loading));
            UIDisplyMethod UIDisplySent = new UIDisplyMethod(UpdateUI);
            _loading.Dispatcher.BeginInvoke(DispatcherPriority.Normal, UIDisplySent, sentList);
        }

        /// <summary>
        /// 简单检索模糊
        /// </summary>
        protected void SimleRope()
        {
            string searchText = gSearchKey.Trim();
            string searchThematic = "";
            string searchPath = "";
            SentLib[] sentList;
            int sentNo = this.g_StartCount;
            int themeId = this.g_themeId;

            // Same flow as SimleReg, with the mode value picked by rb4.
            int searchCount = myWriteSysService.CorpusSearch(out sentList, out searchThematic, out searchPath, simpleType, searchText, sentNo, themeId);
            int pos = 0;
            foreach (var sent in sentList)
            {
                string resultString = "";
                myWriteSysService.convertSimpleResult(out resultString, simpleType, sent.SrcSent.ToString(), gSearchKey.Trim());
                sentList[pos].SrcSent = resultString;
                pos++;
            }
            //统一处理
            this.Dispatcher.BeginInvoke(DispatcherPriority.SystemIdle, new AnsycMethod(Collapsed_loading));
            UIDisplyMethod UIDisplySent = new UIDisplyMethod(UpdateUI);
            _loading.Dispatcher.BeginInvoke(DispatcherPriority.Normal, UIDisplySent, sentList);
        }

        protected void StuExerSimleReg()
        {
            string searchText = gSearchKey.Trim();
            string searchThematic = "";
            string searchPath = "";

            StuExerSent[] sentList;
            int sentNo = this.g_StartCount;
            int themeId = this.g_themeId;
            // Student variant: it queries the exercise corpus, with the same block number and
            // theme id arguments as the library searches.
            int searchCount = myWriteSysService.StuExerCorpusSearch(out sentList, out searchThematic, out searchPath, simpleType, searchText, sentNo, themeId);
            // Distinct drops repeated entries by StuExerSent's default equality before formatting,
            // so the grid shows each one once.
            sentList = sentList.Distinct().ToArray();
            int pos = 0;
            foreach (var sent in sentList)
            {
                string resultString = "";
                myWriteSysService.convertSimpleResult(out resultString, simpleType, sent.SentContent.ToString(), gSearchKey.Trim());
                // SentContent is overwritten on the array items themselves, so the bound grid
                // shows the formatted text.
                sentList[pos].SentContent = resultString;
                pos++;
            }

            //统一处理
            this.Dispatcher.BeginInvoke(DispatcherPriority.SystemIdle, new AnsycMethod(Collapsed_loading));

            UIStuDisplyMethod UIDisplySent = new UIStuDisplyMethod(UpdateStuUI);
            _loading.Dispatcher.BeginInvoke(DispatcherPriority.Normal, UIDisplySent, sentList);
        }

        /// <summary>
        /// 简单检索正则匹配(略)
        /// </summary>
        protected void StuExerSimleMarksman()
        {
            string gsSearchKey = "";
            // Same whole-word wrapping as SimleMarksman, applied to the student exercise search.
            gsSearchKey = "\\b" + gSearchKey.Trim() + "\\b";

            string searchText = gSearchKey.Trim();
            string searchThematic = "";
            string searchPath = "";
            StuExerSent[] sentList;
            int sentNo = this.g_StartCount;
            int themeId = this.g_themeId;
            int searchCount = myWriteSysService.StuExerCorpusSearch(out sentList, out searchThematic, out searchPath, simpleType, gsSearchKey, sentNo, themeId);
            sentList = sentList.Distinct().ToArray();
            int pos = 0;
            foreach (var sent in sentList)
            {
                string resultString = "";
                myWriteSysService.convertSimpleResult(out resultString, simpleType, sent.SentContent.ToString(), gSearchKey.Trim());
                sentList[pos].SentContent = resultString;
                pos++;
            }
            //统一处理
            this.Dispatcher.BeginInvoke(DispatcherPriority.SystemIdle, new AnsycMethod(Collapsed_loading));
            UIStuDisplyMethod UIDisplySent = new UIStuDisplyMethod(UpdateStuUI);
            _loading.Dispatcher.BeginInvoke(DispatcherPriority.Normal, UIDisplySent, sentList);
        }

        protected void StuExerSimleVague()
        {
            string searchText = gSearchKey.Trim();
            string searchThematic = "";
            string searchPath = "";
            StuExerSent[] sentList;
            int sentNo = this.g_StartCount;
            int themeId = this.g_themeId;
            // Student counterpart of SimleVague; results are deduplicated and then formatted like
            // the other student searches.
            int searchCount = myWriteSysService.StuExerCorpusSearch(out sentList, out searchThematic, out searchPath, simpleType, searchText, sentNo, themeId);
            sentList = sentList.Distinct().ToArray();
            int pos = 0;
            foreach (var sent in sentList)
            {
                string resultString = "";
                myWriteSysService.convertSimpleResult(out resultString, simpleType, sent.SentContent.ToString(), gSearchKey.Trim());
                sentList[pos].SentContent = resultString;
                pos++;
            }
            //统一处理
            this.Dispatcher.BeginInvoke(DispatcherPriority.SystemIdle, new AnsycMethod(Collapsed_loading));
            UIStuDisplyMethod UIDisplySent = new UIStuDisplyMethod(UpdateStuUI);
            _loading.Dispatcher.BeginInvoke(DispatcherPriority.Normal, UIDisplySent, sentList);
        }


        protected void StuExerSimleRope()
        {
            string searchText = gSearchKey.Trim();
            string searchThematic = "";
            string searchPath = "";
            StuExerSent[] sentList;
            int sentNo = this.g_StartCount;
            int themeId = this.g_themeId;
            // Student counterpart of SimleRope, with the same dedup, format and dispatch steps.
            int searchCount = myWriteSysService.StuExerCorpusSearch(out sentList, out searchThematic, out searchPath, simpleType, searchText, sentNo, themeId);
            sentList = sentList.Distinct().ToArray();
            int pos = 0;
            foreach (var sent in sentList)
            {
                string resultString = "";
                myWriteSysService.convertSimpleResult(out resultString, simpleType, sent.SentContent.ToString(), gSearchKey.Trim());
                sentList[pos].SentContent = resultString;
                pos++;
            }
            //统一处理
            this.Dispatcher.BeginInvoke(DispatcherPriority.SystemIdle, new AnsycMethod(Collapsed_loading));
            UIStuDisplyMethod UIDisplySent = new UIStuDisplyMethod(UpdateStuUI);
            _loading.Dispatcher.BeginInvoke(DispatcherPriority.Normal, UIDisplySent, sentList);
        }

        //跨线程获取TextBox或PasswordBox的值
        private delegate string GetTextHandle(Control control);

        /// <summary>
        /// Parameterless signature shared by all eight search methods, so one callback can end any
        /// of them.
        /// </summary>
        public delegate void SearchMethod();

        /// <summary>
        /// Runs on the pool thread when a search ends; EndInvoke is where an exception thrown
        /// inside the search method surfaces.
        /// </summary>
        private void SearchCompleted(IAsyncResult ar)
        {
            try
            {
                ((SearchMethod)((AsyncResult)ar).AsyncDelegate).EndInvoke(ar);
            }
            catch (Exception)
            {
                // On failure, no result array is posted, so this is the only call that hides the
                // loading indicator.
                this.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new AnsycMethod(Collapsed_loading));
            }
        }

        private void gvSentLib_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            // Row headers are 1-based row numbers: the row at index 0 shows 1.
            e.Row.Header = e.Row.GetIndex() + 1;
        }

        /// <summary>
        /// A new theme changes the system-library count, so the ranges are rebuilt.
        /// </summary>
        private void ddlThemes_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            getConfine();
        }

        /// <summary>
        /// Switching to the system library rebuilds the ranges from the theme count and re-enables
        /// the theme choice.
        /// </summary>
        private void rdSentLib_Checked(object sender, RoutedEventArgs e)
        {
            getConfine();
            ddlThemes.IsEnabled = true;
        }

        private void rdStuExerSentLib_Checked(object sender, RoutedEventArgs e)
        {
            // Theme choice is disabled because the student count ignores the theme; the ranges are
            // then rebuilt from the total student count.
            ddlThemes.IsEnabled = false;
            getConfine();
        }

    }



}
