/*
 * Searches a sentence corpus for a keyword together with two further words and a left and a right
 * distance, in either the system sentence library or the student exercise library. On load the
 * window fills the theme list and the distance boxes, then builds the batch ranges; changing the
 * library or the theme rebuilds those ranges through getConfine. The search button checks the
 * input, copies the form values into the public g_ fields and the type field, and starts one of
 * eight search methods on a thread-pool thread. Each search method copies those fields, calls the
 * service, converts every result's text with a second service call, and queues the grid update on
 * the Dispatcher. SearchDone ends the asynchronous call and reports any exception on the UI
 * thread, and every service call goes through the one client built in the constructor.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using WriteSysEntity.DB;
using WriteSys.WriteSysService;
using System.ServiceModel;
using WriteTheme;
using WriteSysUtil;
using WriteSysLinq.DB;
using SentLib = WriteSysLinq.DB.SentLib;
using StuExerSent = WriteSysLinq.DB.StuExerSent;

namespace WriteSys.WriteTeacher.CorpusResearch
{
    /// <summary>
    /// LimitSearchWin.xaml 的交互逻辑
    /// </summary>
    public partial class LimitSearchWin : Window
    {
        /// <summary>
        /// AnsycMethod matches Collapsed_loading for Dispatcher.BeginInvoke. The string it returns
        /// is not read.
        /// </summary>
        public delegate string AnsycMethod();
        /// <summary>
        /// Matches UpdateUI, so the system library result array can be passed as the argument of
        /// Dispatcher.BeginInvoke and reach the UI thread.
        /// </summary>
        public delegate void UIDisplyMethod(WriteSysLinq.DB.SentLib[] sentList);
        /// <summary>
        /// Matches UpdateStuUI for the student exercise results, in the same way UIDisplyMethod
        /// serves the system library.
        /// </summary>
        public delegate void UIStuDisplyMethod(WriteSysLinq.DB.StuExerSent[] sentList);
        /// <summary>
        /// All eight search methods fit this parameterless shape, so one delegate type supplies
        /// their BeginInvoke and EndInvoke. Their inputs come through the g_ fields and type rather
        /// than through arguments.
        /// </summary>
        public delegate void SearchMethod();
        private delegate string GetTextHandle(Control control);
        /// <summary>
        /// Used from the UI thread by GetThemes and getConfine, and from pool threads by the search
        /// methods.
        /// </summary>
        private WriteSysServiceClient myWriteSysService = null;

        /// <summary>
        /// The g_ fields are written by button1_Click on the UI thread and copied into locals by
        /// the search method it starts.
        /// </summary>
        public string g_SearchKey = "";
        public string g_leftWord = "";
        public string g_rightWord = "";
        /// <summary>
        /// Both distances are parsed from boxes that LoadCbo fills with 1 to 5, so they stay in
        /// that range.
        /// </summary>
        public int g_leftDistance = 0;
        public int g_rightDistance = 0;
        /// <summary>
        /// Holds the batch number from the range box, for example 2 for "1001~2000". If no range is
        /// selected it keeps the value from the previous search.
        /// </summary>
        public int g_StartCount = 0;
        /// <summary>
        /// Keeps its previous value, 0 at first, when no theme is selected. It is also sent with
        /// student library searches.
        /// </summary>
        public int g_themeId = 0;
        /// <summary>
        /// While this is 0, none of the four type branches in button1_Click matches, so no search
        /// starts.
        /// </summary>
        private int type =0;

        /// <summary>
        /// The service client is created once here and shared by every search this window starts.
        /// </summary>
        public LimitSearchWin()
        {
            InitializeComponent();
            // The client must exist before Window_Loaded, because GetThemes and getConfine call it
            // there.
            myWriteSysService = WcfManager.GetWriteSysService();
        }

        /// <summary>
        /// 专题
        /// </summary>
        protected void GetThemes()
        {
            try
            {
                // An exception here leaves the theme box without items, and getConfine then sends
                // themeId 0.
                Theme[] themes = myWriteSysService.GetAllTheme();
                // The array is bound before the null test, so a null result only leaves the box
                // empty.
                ddlThemes.ItemsSource = themes;
                if (themes != null)
                {
                    // Selecting the first theme raises SelectionChanged, which already calls
                    // getConfine once.
                    ddlThemes.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// 查询范围
        /// </summary>
        public void getConfine() {
            try
            {
                int count = 0;
                // IsChecked is a nullable bool, so it is compared with true. Any other state takes
                // the student library branch.
                if (rdSentLib.IsChecked == true)
                {
                    Theme SelTheme = ddlThemes.SelectedItem as Theme;
                    int themeId = 0; ;
                    if (SelTheme != null)
                    {
                        themeId = SelTheme.ThemeId;
                    }
                    // A themeId of 0 is sent when no theme is selected.
                    count = myWriteSysService.GetSysLibCountByThemeId(themeId);
                }
                else {
                    // The student count takes no theme, which is why the theme box is disabled for
                    // that library.
                    count = myWriteSysService.GetAllStuExerSentLibCount();
                }
                List<string> ListItems = new List<string>();
                List<ConfineEntity> Listitem = new List<ConfineEntity>();
                string strName = "";
                // A count of 0 takes the else branch below, so the range box is never left without
                // entries in that case.
                if (count != 0)
                {
                    // Ceiling division gives one batch per started thousand: 2500 sentences give 3
                    // batches, "1~1000", "1001~2000" and "2001~2500".
                    int shuContrl = (count + 999) / 1000;
                    // Each pass adds one entry. Every entry except the last spans exactly 1000
                    // rows.
                    for (int j = 0; j < shuContrl; j++)
                    {
                        // The last batch ends at the real count. With count 1000, shuContrl is 1
                        // and the only entry is "1~1000". With count 1001, shuContrl is 2 and the
                        // last entry is "1001~1001".
                        if (j == (shuContrl - 1))
                        {
                            strName = (j * 1000 + 1) + "~" + count;
                            ConfineEntity item = new ConfineEntity();
                            item.Text = strName;
                            // Value is the 1-based batch number, not a row offset. The search
                            // button passes it to the service as topCount.
                            item.Value = (j + 1).ToString();
                            Listitem.Add(item);
                        }
                        else
                        {
                            // Full batches end at j*1000+1000, so batch j=1 reads "1001~2000".
                            strName = (j * 1000 + 1) + "~" + ((j * 1000) + 999 + 1);
                            ConfineEntity item = new ConfineEntity();
                            item.Text = strName;
                            item.Value =(j+1).ToString() ;
                            Listitem.Add(item);
                        }
                    }
                }
                else
                {
                    // With no sentences there is still one selectable entry. Its Value "1" lets a
                    // search go ahead with batch 1.
                    ConfineEntity item = new ConfineEntity();
                    item.Text = "无数据";
                    item.Value = "1";
                    Listitem.Add(item);
                }
                // Rebinding replaces the previous ranges. After every library or theme change the
                // selection starts again at the first batch.
                ddlConfine.ItemsSource = Listitem;
                if (Listitem.Count > 0)
                {
                    // With index 0 selected, a search uses batch 1 until the user picks another
                    // range.
                    ddlConfine.SelectedIndex = 0;
                }
            }
            catch (Exception e) {

            }
        }

        /// <summary>
        /// Fills both distance boxes. button1_Click later reads their Text, not their SelectedItem,
        /// and converts it with Convert.ToInt32.
        /// </summary>
        private void LoadCbo() {
            // Distances run from 1 to 5, and 1 is preselected for both sides.
            for (int i = 1; i <= 5; i++)
            {
                // Items are strings, so a distance reaches the search fields only through that
                // conversion.
                ListleftDistance.Items.Add(i.ToString());
            }
            for (int i = 1; i <= 5; i++)
            {
                ListrightDistance.Items.Add(i.ToString());
            }
            ListleftDistance.SelectedIndex = 0;
            ListrightDistance.SelectedIndex = 0;
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Themes load first so that getConfine, called last, can read the selected theme.
            GetThemes();
            LoadCbo();
            // When a theme was selected in GetThemes, this builds the ranges a second time. The
            // result is the same as long as the counts on the service do not change between the
            // two calls.
            getConfine();
        }

        #region 区间搜索
        /// <summary>
        /// Runs on the UI thread through the Dispatcher. It hides the loading indicator and binds
        /// the converted results.
        /// </summary>
        private void UpdateUI(WriteSysLinq.DB.SentLib[] sentList)
        {
            _loading.Visibility = Visibility.Collapsed;
            // Replacing ItemsSource drops the rows of the previous search from this grid.
            gvSentLib.ItemsSource = sentList;
        }
        /// <summary>
        /// Works like UpdateUI for the student grid. The system grid keeps its earlier rows but is
        /// collapsed.
        /// </summary>
        private void UpdateStuUI(WriteSysLinq.DB.StuExerSent[] StuSentList)
        {
            _loading.Visibility = Visibility.Collapsed;
            gvStuExerSentLib.ItemsSource = StuSentList;
        }

        /// <summary>
        /// Called twice in the flow: as the SystemIdle cleanup queued after each search, and in the
        /// error path of SearchDone.
        /// </summary>
        private string Collapsed_loading()
        {
            _loading.Visibility = Visibility.Collapsed;
            return "2";
        }

        /// <summary>
        /// Completion callback on the pool thread. EndInvoke rethrows any exception the search
        /// method threw, such as a service failure, so the error handling below can see it.
        /// </summary>
        private void SearchDone(IAsyncResult ar)
        {
            // AsyncState is the same delegate that started the call, because every BeginInvoke in
            // button1_Click passes it as its own state.
            try
            {
                ((SearchMethod)ar.AsyncState).EndInvoke(ar);
            }
            catch (Exception ex)
            {
                // A message box and visibility changes must run on the UI thread, so both go
                // through the Dispatcher. The lambda captures ex so its message is still there
                // when the dispatcher runs it.
                this.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(() =>
                {
                    Collapsed_loading();
                    MessageBox.Show(ex.Message);
                }));
            }
        }

        /// <summary>
        /// Reads the whole form on the UI thread before starting any background work. The search
        /// methods see only what this handler stored in the fields.
        /// </summary>
        private void button1_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Text is trimmed here and again in the checks below. A value made only of spaces
                // therefore counts as empty.
                g_SearchKey = txtKeyWord.Text.ToString().Trim();
                g_leftWord = txtleftWord.Text.ToString().Trim();
                g_rightWord = txtrightWord.Text.ToString().Trim();
                // The distance boxes hold only "1" to "5" (see LoadCbo), so this conversion sees a
                // number. It runs before the empty-word checks.
                g_leftDistance = Convert.ToInt32(ListleftDistance.Text.ToString().Trim());
                g_rightDistance = Convert.ToInt32(ListrightDistance.Text.ToString().Trim());
                // All three words are required. A missing one stops the search before the loading
                // indicator is shown.
                if (g_SearchKey.Trim()=="")
                {
                    MessageBox.Show("请输入关键字");
                    txtKeyWord.Focus();
                    return;
                }
                if (g_leftWord.Trim() == "")
                {
                    MessageBox.Show("请输入包含词");
                    txtleftWord.Focus();
                    return;
                }
                if (g_rightWord.Trim() == "")
                {
                    MessageBox.Show("请输入不包含词");
                    txtrightWord.Focus();
                    return;
                }
                // The indicator stays visible until UpdateUI, UpdateStuUI or Collapsed_loading
                // runs on the UI thread.
                _loading.Visibility = Visibility.Visible;
                // selConfine.Value is the batch number string built in getConfine, such as "3" for
                // "2001~2500". "无数据" entries carry "1".
                ConfineEntity selConfine = ddlConfine.SelectedItem as ConfineEntity;
                if (selConfine != null)
                {
                    // The batch number from the range box becomes the topCount sent to the
                    // service.
                    g_StartCount = Convert.ToInt32(selConfine.Value);
                }
                // The theme is read even for the student library. There the box is disabled but
                // still shows its last selection.
                Theme SelTheme=ddlThemes.SelectedItem as Theme;
                if (SelTheme != null)
                {
                    g_themeId = SelTheme.ThemeId;
                }
                // type maps to exact (1), fuzzy interval (2), regex (3) and rule (4). The value is
                // kept in a field and read again by the background search.
                if (rb1.IsChecked == true)
                    type = 1;
                if (rb2.IsChecked == true)
                    type = 2;
                if (rb3.IsChecked == true)
                    type = 3;
                if (rb4.IsChecked == true)
                    type = 4;

                // Both grids sit at the same place on the canvas, so only the grid for the chosen
                // library is made visible.
                bool isSentLib = rdSentLib.IsChecked == true;
                // isSentLib both picks the visible grid and picks which of the two search methods
                // each type branch starts.
                if (isSentLib)
                {
                    gvSentLib.Visibility = Visibility.Visible;
                    gvStuExerSentLib.Visibility = Visibility.Collapsed;
                }
                if (!isSentLib)
                {
                    gvSentLib.Visibility = Visibility.Collapsed;
                    gvStuExerSentLib.Visibility = Visibility.Visible;
                }
                // Each pair of type and library maps to exactly one of the eight search methods.
                // The branches are separate ifs, but type holds a single value, so at most one
                // runs.
                if (type == 1)
                {
                    if (isSentLib)
                    {

                        SearchMethod sendworddelegate = CorpusExactDataSource;
                        // A delegate's BeginInvoke runs the search on a thread-pool thread, so the
                        // window stays responsive during the service call. Results return to the
                        // UI thread through the Dispatcher.
                        sendworddelegate.BeginInvoke(SearchDone, sendworddelegate);
                    }
                    if (!isSentLib) 
                    {
                        // The student search runs in the same way, and its results go to
                        // UpdateStuUI.
                        SearchMethod sendworddelegate = StuExerCorpusExactDataSource;
                        sendworddelegate.BeginInvoke(SearchDone, sendworddelegate);
                    }
                }
                // Fuzzy interval searches start CorpusVagueLimitDataSource or
                // StuExerCorpusVagueLimitDataSource.
                if (type == 2)
                {
                    if (isSentLib)
                    {
                        SearchMethod sendworddelegate = CorpusVagueLimitDataSource;
                        sendworddelegate.BeginInvoke(SearchDone, sendworddelegate);
                    }
                    if (!isSentLib)
                    {
                        SearchMethod sendworddelegate = StuExerCorpusVagueLimitDataSource;
                        sendworddelegate.BeginInvoke(SearchDone, sendworddelegate);
                    }
                }
                // Regex searches start CorpusRegexDataSource or StuExerCorpusRegexDataSource.
                if (type == 3)
                 {
                     if (isSentLib)
                     {
                         SearchMethod sendworddelegate = CorpusRegexDataSource;
                         sendworddelegate.BeginInvoke(SearchDone, sendworddelegate);
                     }
                     if (!isSentLib)
                     {
                         SearchMethod sendworddelegate = StuExerCorpusRegexDataSource;
                         sendworddelegate.BeginInvoke(SearchDone, sendworddelegate);
                     }
                 }
                // Rule searches start CorpusRuleDataSource or StuExerCorpusRuleDataSource.
                if (type == 4)
                {
                    if (isSentLib)
                    {
                        SearchMethod sendworddelegate = CorpusRuleDataSource;
                        sendworddelegate.BeginInvoke(SearchDone, sendworddelegate);
                    }
                    if (!isSentLib)
                    {
                        SearchMethod sendworddelegate = StuExerCorpusRuleDataSource;
                        sendworddelegate.BeginInvoke(SearchDone, sendworddelegate);
                    }
                }
            }
            catch (Exception ex)
            {

            }
           
        }

        //句库精准
        protected void CorpusExactDataSource()
        {
            // The search fields are read once, at the start of this thread-pool call, so the
            // service calls all use one set of values. A later click may overwrite those fields
            // while this call is still running.
            string searchKey = g_SearchKey;
            string leftWord = g_leftWord;
            string rightWord = g_rightWord;
            int leftDistance = g_leftDistance;
            int rightDistance = g_rightDistance;
            string nextPageMarker = "";
            string pc_nextPageMarker = "";
            SentLib[] sentList;
            // topCount is the batch number, for example 3 when "2001~2500" is selected, not a
            // starting row.
            var topCount = g_StartCount;
            var themeId = g_themeId;

            // type is not copied into a local like the other inputs, so it is read straight from
            // the field both here and in the conversion calls below.
            int count = myWriteSysService.CorpusLimitSearch(out sentList, out nextPageMarker, out pc_nextPageMarker, type, searchKey, leftWord, rightWord, leftDistance, rightDistance, topCount, themeId);
            int k = 0;
            // An empty result array skips the loop and binds an empty grid. Each item's index k
            // matches its position, so the write below updates the same element.
            foreach (var item in sentList)
            {
                string str = "";
                myWriteSysService.convertLimitResult(out str, type, item.SrcSent.ToString(), searchKey, leftWord, rightWord, leftDistance, rightDistance);
                // The service result replaces the sentence text in place, so the grid shows the
                // converted text, not the stored sentence. This costs one service call per result
                // row.
                sentList[k].SrcSent = str;
                k++;
            }
            // This is queued at SystemIdle, below the Normal-priority UpdateUI call that follows.
            // UpdateUI therefore runs first and already hides the loading indicator.
            this.Dispatcher.BeginInvoke(DispatcherPriority.SystemIdle, new AnsycMethod(Collapsed_loading));
            UIDisplyMethod UIMethod = new UIDisplyMethod(this.UpdateUI);
            // Dispatcher.BeginInvoke passes sentList to UpdateUI as its single argument. The array
            // is handed over after the loop, so the UI thread reads the converted text.
            _loading.Dispatcher.BeginInvoke(DispatcherPriority.Normal, UIMethod, sentList);
        }
        //句库规则
        protected void CorpusRuleDataSource()
        {
            // Same flow as CorpusExactDataSource. Only the type value differs, and it is 4 when
            // button1_Click starts this method.
            string searchKey = g_SearchKey;
            string leftWord = g_leftWord;
            string rightWord = g_rightWord;
            int leftDistance = g_leftDistance;
            int rightDistance = g_rightDistance;
            string nextPageMarker = "";
            string pc_nextPageMarker = "";
            SentLib[] sentList;
            var topCount = g_StartCount;
            var themeId = g_themeId;

            int count = myWriteSysService.CorpusLimitSearch(out sentList, out nextPageMarker, out pc_nextPageMarker, type, searchKey, leftWord, rightWord, leftDistance, rightDistance, topCount, themeId);
            int k = 0;
            foreach (var item in sentList)
            {
                string str = "";
                myWriteSysService.convertLimitResult(out str, type, item.SrcSent.ToString(), searchKey, leftWord, rightWord, leftDistance, rightDistance);
                // As in the exact search, the converted text replaces SrcSent in place before the
                // array is bound.
                sentList[k].SrcSent = str;
                k++;
            }
            this.Dispatcher.BeginInvoke(DispatcherPriority.SystemIdle, new AnsycMethod(Collapsed_loading));
            UIDisplyMethod UIMethod = new UIDisplyMethod(this.UpdateUI);
            _loading.Dispatcher.BeginInvoke(DispatcherPriority.Normal, UIMethod, sentList);
        }
        //正则
        protected void CorpusRegexDataSource()
        {
            // Same flow as CorpusExactDataSource, with type 3 when started from button1_Click.
            string searchKey = g_SearchKey;
            string leftWord = g_leftWord;
            string rightWord = g_rightWord;
            int leftDistance = g_leftDistance;
            int rightDistance = g_rightDistance;
            string nextPageMarker = "";
            string pc_nextPageMarker = "";
            SentLib[] sentList;
            var topCount = g_StartCount;
            var themeId = g_themeId;

            int count = myWriteSysService.CorpusLimitSearch(out sentList, out nextPageMarker, out pc_nextPageMarker, type, searchKey, leftWord, rightWord, leftDistance, rightDistance, topCount, themeId);
            int k = 0;
            foreach (var item in sentList)
            {
                string str = "";
                myWriteSysService.convertLimitResult(out str, type, item.SrcSent.ToString(), searchKey, leftWord, rightWord, leftDistance, rightDistance);
                sentList[k].SrcSent = str;
                k++;
            }
            this.Dispatcher.BeginInvoke(DispatcherPriority.SystemIdle, new AnsycMethod(Collapsed_loading));
            UIDisplyMethod UIMethod = new UIDisplyMethod(this.UpdateUI);
            _loading.Dispatcher.BeginInvoke(DispatcherPriority.Normal, UIMethod, sentList);
        }
        //模糊区间
        protected void CorpusVagueLimitDataSource()
        {
            // Same flow as CorpusExactDataSource, with type 2 when started from button1_Click.
            string searchKey = g_SearchKey;
            string leftWord = g_leftWord;
            string rightWord = g_rightWord;
            int leftDistance = g_leftDistance;
            int rightDistance = g_rightDistance;
            string nextPageMarker = "";
            SentLib[] sentList;
            string pc_nextPageMarker = "";
            var topCount = g_StartCount;
            var themeId = g_themeId;

            int count = myWriteSysService.CorpusLimitSearch(out sentList, out nextPageMarker, out pc_nextPageMarker, type, searchKey, leftWord, rightWord, leftDistance, rightDistance, topCount, themeId);
            int k = 0;
            foreach (var item in sentList)
            {
                string str = "";
                myWriteSysService.convertLimitResult(out str, type, item.SrcSent.ToString(), searchKey, leftWord, rightWord, leftDistance, rightDistance);
                sentList[k].SrcSent = str;
                k++;
            }
            this.Dispatcher.BeginInvoke(DispatcherPriority.SystemIdle, new AnsycMethod(Collapsed_loading));
            UIDisplyMethod UIMethod = new UIDisplyMethod(this.UpdateUI);
            _loading.Dispatcher.BeginInvoke(DispatcherPriority.Normal, UIMethod, sentList);
        }
        //学生
        //学生精准
        protected void StuExerCorpusExactDataSource()
        {
            // Student exact search. It calls StuExerCorpusLimitSearch and converts SentContent
            // instead of SrcSent. themeId still carries whatever theme the disabled box shows.
            string searchKey = g_SearchKey;
            string leftWord = g_leftWord;
            string rightWord = g_rightWord;
            int leftDistance = g_leftDistance;
            int rightDistance = g_rightDistance;
            string nextPageMarker = "";
            string pc_nextPageMarker = "";
            StuExerSent[] StuExerSentList;
            var topCount = g_StartCount;
            var themeId = g_themeId;

            // The same topCount batch number and type are sent as in the system library searches.
            int count = myWriteSysService.StuExerCorpusLimitSearch(out StuExerSentList, out nextPageMarker, out pc_nextPageMarker, type, searchKey, leftWord, rightWord, leftDistance, rightDistance, topCount, themeId);
            int k = 0;
            foreach (var item in StuExerSentList)
            {
                string str = "";
                myWriteSysService.convertLimitResult(out str, type, item.SentContent.ToString(), searchKey, leftWord, rightWord, leftDistance, rightDistance);
                // SentContent is replaced with the converted text, so gvStuExerSentLib shows the
                // service's output.
                StuExerSentList[k].SentContent = str;
                k++;
            }
            this.Dispatcher.BeginInvoke(DispatcherPriority.SystemIdle, new AnsycMethod(Collapsed_loading));
            UIStuDisplyMethod UIMethod = new UIStuDisplyMethod(this.UpdateStuUI);
            // UpdateStuUI binds to gvStuExerSentLib, the grid button1_Click made visible for the
            // student library.
            _loading.Dispatcher.BeginInvoke(DispatcherPriority.Normal, UIMethod, StuExerSentList);
        }
        //学生规则
        protected void StuExerCorpusRuleDataSource()
        {
            // Same flow as StuExerCorpusExactDataSource, with type 4 when started from
            // button1_Click.
            string searchKey = g_SearchKey;
            string leftWord = g_leftWord;
            string rightWord = g_rightWord;
            int leftDistance = g_leftDistance;
            int rightDistance = g_rightDistance;
            string nextPageMarker = "";
            string pc_nextPageMarker = "";
            StuExerSent[] StuExerSentList;
            var topCount = g_StartCount;
            var themeId = g_themeId;

            int count = myWriteSysService.StuExerCorpusLimitSearch(out StuExerSentList, out nextPageMarker, out pc_nextPageMarker, type, searchKey, leftWord, rightWord, leftDistance, rightDistance, topCount, themeId);
            int k = 0;
            foreach (var item in StuExerSentList)
            {
                string str = "";
                myWriteSysService.convertLimitResult(out str, type, item.SentContent.ToString(), searchKey, leftWord, rightWord, leftDistance, rightDistance);
                StuExerSentList[k].SentContent = str;
                k++;
            }
            this.Dispatcher.BeginInvoke(DispatcherPriority.SystemIdle, new AnsycMethod(Collapsed_loading));
            UIStuDisplyMethod UIMethod = new UIStuDisplyMethod(this.UpdateStuUI);
            _loading.Dispatcher.BeginInvoke(DispatcherPriority.Normal, UIMethod, StuExerSentList);
        }
        //正则
        protected void StuExerCorpusRegexDataSource()
        {
            // Same flow as StuExerCorpusExactDataSource, with type 3 when started from
            // button1_Click.
            string searchKey = g_SearchKey;
            string leftWord = g_leftWord;
            string rightWord = g_rightWord;
            int leftDistance = g_leftDistance;
            int rightDistance = g_rightDistance;
            string nextPageMarker = "";
            string pc_nextPageMarker = "";
            StuExerSent[] StuExerSentList;
            var topCount = g_StartCount;
            var themeId = g_themeId;

            int count = myWriteSysService.StuExerCorpusLimitSearch(out StuExerSentList, out nextPageMarker, out pc_nextPageMarker, type, searchKey, leftWord, rightWord, leftDistance, rightDistance, topCount, themeId);
            int k = 0;
            foreach (var item in StuExerSentList)
            {
                string str = "";
                myWriteSysService.convertLimitResult(out str, type, item.SentContent.ToString(), searchKey, leftWord, rightWord, leftDistance, rightDistance);
                StuExerSentList[k].SentContent = str;
                k++;
            }
            this.Dispatcher.BeginInvoke(DispatcherPriority.SystemIdle, new AnsycMethod(Collapsed_loading));
            UIStuDisplyMethod UIMethod = new UIStuDisplyMethod(this.UpdateStuUI);
            _loading.Dispatcher.BeginInvoke(DispatcherPriority.Normal, UIMethod, StuExerSentList);
        }
        //模糊区间
        protected void StuExerCorpusVagueLimitDataSource()
        {
            // Same flow as StuExerCorpusExactDataSource, with type 2 when started from
            // button1_Click.
            string searchKey = g_SearchKey;
            string leftWord = g_leftWord;
            string rightWord = g_rightWord;
            int leftDistance = g_leftDistance;
            int rightDistance = g_rightDistance;
            string nextPageMarker = "";
            StuExerSent[] StuExerSentList;
            string pc_nextPageMarker = "";
            var topCount = g_StartCount;
            var themeId = g_themeId;

            // Results are converted one by one, as in the other student searches, before the grid
            // update is queued.
            int count = myWriteSysService.StuExerCorpusLimitSearch(out StuExerSentList, out nextPageMarker, out pc_nextPageMarker, type, searchKey, leftWord, rightWord, leftDistance, rightDistance, topCount, themeId);
            int k = 0;
            foreach (var item in StuExerSentList)
            {
                string str = "";
                myWriteSysService.convertLimitResult(out str, type, item.SentContent.ToString(), searchKey, leftWord, rightWord, leftDistance, rightDistance);
                StuExerSentList[k].SentContent = str;
                k++;
            }
            this.Dispatcher.BeginInvoke(DispatcherPriority.SystemIdle, new AnsycMethod(Collapsed_loading));
            UIStuDisplyMethod UIMethod = new UIStuDisplyMethod(this.UpdateStuUI);
            _loading.Dispatcher.BeginInvoke(DispatcherPriority.Normal, UIMethod, StuExerSentList);
        }
        #endregion

        private void gvSentLib_LoadingRow(object sender, System.Windows.Controls.DataGridRowEventArgs e)
        {
            // Row headers show a 1-based position. Only the system library grid has this handler.
            e.Row.Header = e.Row.GetIndex() + 1;
        }

        /// <summary>
        /// Switching library changes the row count, so the batch ranges are rebuilt.
        /// </summary>
        private void rdSentLib_Checked(object sender, RoutedEventArgs e)
        {
            // getConfine runs while rdSentLib is checked, so it counts the selected theme. The
            // theme box is enabled again because this library's count depends on it.
            getConfine();
            ddlThemes.IsEnabled = true;
        }

        private void rdStuExerSentLib_Checked(object sender, RoutedEventArgs e)
        {
            // The student count takes no theme, so the box is locked before the ranges are
            // rebuilt.
            ddlThemes.IsEnabled = false;
            getConfine();
        }

        /// <summary>
        /// Each theme has its own sentence count, so the batch ranges must be rebuilt.
        /// </summary>
        private void ddlThemes_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // This also fires when GetThemes sets SelectedIndex during loading. That call builds
            // the first ranges.
            getConfine();
        }
    }

}
