/*
 * Runs an advanced search window over one of two sentence corpora, the theme-scoped sentence
 * library or the student exercise sentence library, through a WCF service client. On load it fills
 * the theme list, the left and right distance lists and a list of 1000-row ranges sized from the
 * service's row count, and its radio-button and theme handlers rebuild that range list. The search
 * button copies the form into the g_ fields and the type field, then starts one of eight worker
 * methods on a thread-pool thread through the delegate's BeginInvoke. Each worker reads those
 * fields, calls the service, rewrites every returned sentence through convertAdvanceResult and
 * posts the array back to the UI thread, which binds it to the grid for the chosen corpus.
 * SearchDone reports any exception a worker threw.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using WriteSysEntity.DB;
using WriteSysLinq.DB;
using SentLib = WriteSysLinq.DB.SentLib;
using StuExerSent = WriteSysLinq.DB.StuExerSent;
using WriteSys.WriteSysService;
using WriteSysUtil;

namespace WriteSys.WriteTeacher.CorpusResearch
{
	/// <summary>
	/// AdvanceSearchWin.xaml 的交互逻辑
	/// </summary>
	public partial class AdvanceSearchWin : Window
	{
        /// <summary>
        /// Service client created once in the constructor and shared by the UI-thread loaders and
        /// the background search workers, which call it from a thread-pool thread.
        /// </summary>
        WriteSysServiceClient myWriteSysService = null;
	    public AdvanceSearchWin()
		{
			this.InitializeComponent();
			
			// 在此点下面插入创建对象所需的代码。
            myWriteSysService = WcfManager.GetWriteSysService();
		}

        #region 属性
        /// <summary>
        /// Search text captured by button1_Click and read by the background workers; the handler
        /// writes these before starting a worker, so a worker sees the values of the click that
        /// started it unless a later click overwrites them first.
        /// </summary>
        public string g_SearchKey = "";
        public string g_ExcludeWord = "";
        public string g_IncludeWord = "";

        /// <summary>
        /// Left and right distances parsed from the two distance lists, which LoadCbo fills with 1
        /// to 5.
        /// </summary>
        public int g_leftDistance = 0;
        public int g_rightDistance = 0;
        /// <summary>
        /// The 1-based number of the range picked in ddlConfine (its Value), not a row number:
        /// picking "1001~2000" stores 2.
        /// </summary>
        public int g_StartCount = 0;
        /// <summary>
        /// Id of the selected theme; kept from the previous click when no theme is selected, and
        /// still read from the disabled theme list in student-library mode.
        /// </summary>
        public int g_themeId = 0;
        #endregion

        #region GetTheme异步调用

        /// <summary>
        /// Loads every theme from the service into ddlThemes and selects the first one; a null
        /// result leaves the list empty, and any service exception is swallowed so the window still
        /// opens.
        /// </summary>
        protected void GetThemes()
        {
            try
            {
                Theme[] arrayThemes = myWriteSysService.GetAllTheme();
                ddlThemes.ItemsSource = arrayThemes;
                if (arrayThemes != null)
                {
                    ddlThemes.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            { 

            }
        }

        #endregion
        #region 获取限定
        /// <summary>
        /// Rebuilds the range list for the current corpus. In sentence-library mode the row count
        /// comes from the selected theme, with id 0 when none is selected; otherwise it is the
        /// total of the student exercise library. The count is cut into blocks of 1000, each entry
        /// showing its first and last row and carrying its 1-based block number as Value. An
        /// exception from the service leaves the previous list in place.
        /// </summary>
        public void getConfine()
        {
            try
            {
                int count = 0;
                if (rdSentLib.IsChecked == true)
                {
                    Theme theme = ddlThemes.SelectedItem as Theme;
                    int themeId = 0;
                    if (theme != null)
                    {
                        themeId = theme.ThemeId;
                    }
                    count = myWriteSysService.GetSysLibCountByThemeId(themeId);
                }
                else
                {
                    count = myWriteSysService.GetAllStuExerSentLibCount();
                }

                List<string> strList = new List<string>();
                List<ConfineEntity> clist = new List<ConfineEntity>();
                string strConfine = "";
                if (count != 0)
                {
                    // Ceiling of count/1000: 2500 gives 2499/1000 + 1 = 3 blocks, 1000 gives 1
                    // block and 1001 gives 2.
                    int flag = (count - 1) / 1000 + 1;
                    for (int i = 0; i < flag; i++)
                    {
                        // The last block ends at the real count, so 2500 rows produce "2001~2500"
                        // as block 3.
                        if (i == flag - 1)
                        {
                            strConfine = (i * 1000 + 1) + "~" + count;
                            ConfineEntity conf = new ConfineEntity();
                            conf.Text = strConfine;
                            conf.Value = (i + 1).ToString();
                            clist.Add(conf);
                        }
                        else
                        {
                            // The upper bound (i*999)+999+i+1 equals 1000*(i+1): for i = 1 it is
                            // 999+999+1+1 = 2000, so the text is "1001~2000".
                            strConfine = (i * 1000 + 1) + "~" + ((i * 999) + 999 + i + 1);
                            ConfineEntity conf = new ConfineEntity();
                            conf.Text = strConfine;
                            conf.Value = (i + 1).ToString();
                            clist.Add(conf);
                        }
                    }
                }
                else
                {
                    // With no rows, a single placeholder entry with Value "1" keeps the list
                    // selectable, so button1_Click still reads a start value of 1.
                    ConfineEntity conf = new ConfineEntity();
                    conf.Text = "无数据";
                    conf.Value = "1";
                    clist.Add(conf);
                }
                // Resetting ItemsSource and selecting the first entry means every corpus or theme
                // change sends the user back to the first block.
                ddlConfine.ItemsSource = clist;
                if (clist.Count > 0)
                {
                    ddlConfine.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {

            }
            
        }
        #endregion
        #region 左右跨距
        /// <summary>
        /// Fills both distance lists with the strings "1" to "5" and selects "1"; button1_Click
        /// later parses the selected text with Convert.ToInt32.
        /// </summary>
        private void LoadCbo()
        {
            for (int i = 1; i <= 5; i++)
            {
                ListleftDistance.Items.Add(i.ToString());
            }
            for (int j = 1; j <= 5; j++)
            {
                ListrightDistance.Items.Add(j.ToString());
            }
            ListleftDistance.SelectedIndex = 0;
            ListrightDistance.SelectedIndex = 0;
            
        }
        #endregion

        #region UI显示

        /// <summary>
        /// Signature used to marshal a sentence-library result array to UpdateUI on the UI thread.
        /// </summary>
        public delegate void UIDisplyMethod(SentLib[] sentList);
	    /// <summary>
	    /// Themes are loaded before getConfine so that, in sentence-library mode, the range count
	    /// can be taken for the selected theme.
	    /// </summary>
	    private void Window_Loaded(object sender, RoutedEventArgs e)
	    {
	        GetThemes();
            LoadCbo();
            getConfine();
	    }

        /// <summary>
        /// Same role as UIDisplyMethod, but for student exercise sentences bound by UpdateStuUI.
        /// </summary>
        public delegate void UIStuDisplyMethod(StuExerSent[] sentList);

        /// <summary>
        /// Signature of Collapsed_loading, which each worker posts to the dispatcher after its
        /// search.
        /// </summary>
        public delegate string AnsycMethod();
        /// <summary>
        /// Hides the loading indicator; the string it returns only fits the AnsycMethod signature,
        /// and the workers post it with BeginInvoke without reading the result.
        /// </summary>
        private string Collapsed_loading()
        {
            _loading.Visibility = Visibility.Collapsed;
            return "2";
        }
        /// <summary>
        /// Runs on the UI thread: hides the loading indicator and binds the converted sentences to
        /// the sentence-library grid.
        /// </summary>
        private void UpdateUI(SentLib[] sentList)
        {
            _loading.Visibility = Visibility.Collapsed;
            gvSentLib.ItemsSource = sentList;
        }
        /// <summary>
        /// Counterpart of UpdateUI for the student exercise grid.
        /// </summary>
        private void UpdateStuUI(StuExerSent[] StuSentList)
        {
            _loading.Visibility = Visibility.Collapsed;
            gvStuExerSentLib.ItemsSource = StuSentList;
        }
        #endregion


        #region DataGrid加行号

        /// <summary>
        /// Shows a 1-based row number in each row header; GetIndex is 0-based, so the first row
        /// shows 1.
        /// </summary>
        private void gvSentLib_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            e.Row.Header = e.Row.GetIndex() + 1;
        }

        #endregion

        #region button1_Click 高级检索
        /// <summary>
        /// Search kind chosen by radio buttons rb1 to rb4 (values 1 to 4); shared with the workers,
        /// which pass it to the service and to convertAdvanceResult. It starts at 0 and keeps its
        /// last value when no button is checked, and while it is 0 no worker is started.
        /// </summary>
        int type = 0;
        /// <summary>
        /// Parameterless signature of the eight worker methods, so each can be started with
        /// BeginInvoke.
        /// </summary>
        public delegate void SearchMethod();

        /// <summary>
        /// Completion callback for a worker started with BeginInvoke, running on a thread-pool
        /// thread. The AsyncState is the worker's own delegate, passed by button1_Click, and
        /// EndInvoke rethrows any exception the worker raised. The failure is then posted to the UI
        /// thread, which hides the loading indicator and shows the message.
        /// </summary>
        private void SearchDone(IAsyncResult ar)
        {
            try
            {
                ((SearchMethod)ar.AsyncState).EndInvoke(ar);
            }
            catch (Exception ex)
            {
                // The loading indicator and MessageBox are reached through the Dispatcher because
                // this callback does not run on the UI thread.
                this.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Normal, new Action(delegate
                {
                    _loading.Visibility = Visibility.Collapsed;
                    MessageBox.Show("检索失败：" + ex.Message);
                }));
            }
        }

        /// <summary>
        /// Validates the form, stores it in the shared fields, switches the visible grid and starts
        /// the worker matching the search kind and corpus. Any exception here, including one from
        /// parsing the distances, ends the handler without a message.
        /// </summary>
        private void button1_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                g_SearchKey = txtKeyWord.Text.ToString().Trim();
                g_IncludeWord = txtincludeWord.Text.ToString().Trim();
                g_ExcludeWord = txtexcludeWord.Text.ToString().Trim();
                // The distances are parsed before the required-field checks, so non-numeric text
                // here ends the handler in the catch block before any prompt is shown.
                g_leftDistance = Convert.ToInt32(ListleftDistance.Text.ToString().Trim());
                g_rightDistance = Convert.ToInt32(ListrightDistance.Text.ToString().Trim());
                // Keyword, include word and exclude word are all required; the first empty one in
                // that order is reported, its box gets focus, and no search starts.
                if (g_SearchKey.Trim() == "")
                {
                    MessageBox.Show("请输入关键字");
                    txtKeyWord.Focus();
                    return;
                }
                if (g_IncludeWord.Trim() == "")
                {
                    MessageBox.Show("请输入包含词");
                    txtincludeWord.Focus();
                    return;
                }
                if (g_ExcludeWord.Trim() == "")
                {
                    MessageBox.Show("请输入不包含词");
                    txtexcludeWord.Focus();
                    return;
                }
                // Shown here and hidden again only by the worker's UI callbacks or, on failure, by
                // SearchDone.
                _loading.Visibility = Visibility.Visible;
                ConfineEntity ce = ddlConfine.SelectedItem as ConfineEntity;
                if (ce != null)
                {
                    // When no range is selected, g_StartCount keeps the value from the previous
                    // search.
                    g_StartCount = Convert.ToInt32(ce.Value);
                }
                Theme theme = ddlThemes.SelectedItem as Theme;
                if (theme != null)
                {
                    g_themeId = theme.ThemeId;
                }

                #region  输入类别，类型
                // The checks run in order, so if more than one button were checked the last one
                // would win.
                if (rb1.IsChecked == true)
                {
                    type = 1;
                }
                if (rb2.IsChecked == true)
                {
                    type = 2;
                }
                if (rb3.IsChecked == true)
                {
                    type = 3;
                }
                if (rb4.IsChecked == true)
                {
                    type = 4;
                }
                // 0 selects the theme-scoped sentence library and 1 the student exercise library;
                // only the grid for that corpus stays visible.
                int resourceType = rdSentLib.IsChecked == true ? 0 : 1;
                #endregion
                #region 判断语料库显示
                if (resourceType == 0)
                {
                    gvSentLib.Visibility = Visibility.Visible;
                    gvStuExerSentLib.Visibility = Visibility.Collapsed;
                }
                if (resourceType == 1)
                {
                    gvSentLib.Visibility = Visibility.Collapsed;
                    gvStuExerSentLib.Visibility = Visibility.Visible;
                }
                #endregion

                #region 工作状态
                //------------精确查询
                if (type == 1)
                {
                    // Each worker is started with its own delegate as the AsyncState so SearchDone
                    // can cast it back and call EndInvoke; the handler returns at once without
                    // waiting for the result.
                    if (resourceType == 0)
                    {
                        SearchMethod sm = new SearchMethod(this.CorpusExactDataSource);
                        sm.BeginInvoke(SearchDone, sm);
                    }

                    if (resourceType == 1)
                    {
                        SearchMethod sm = new SearchMethod(this.StuExerCorpusExactDataSource);
                        sm.BeginInvoke(SearchDone, sm);
                    }
                    

                }
                //-------------检索限定
                if (type == 2)
                {
                    if (resourceType == 0)
                    {
                        SearchMethod sm = new SearchMethod(this.CorpusVagueLimitDataSource);
                        sm.BeginInvoke(SearchDone, sm);
                    }

                    if (resourceType == 1)
                    {
                        SearchMethod sm = new SearchMethod(this.StuExerCorpusVagueLimitDataSource);
                        sm.BeginInvoke(SearchDone, sm);
                    }

                }


                //-------------正则表达式
                if (type == 3)
                {
                    if (resourceType == 0)
                    {
                        SearchMethod sm = new SearchMethod(this.CorpusRegexDataSource);
                        sm.BeginInvoke(SearchDone, sm);
                    }

                    if (resourceType == 1)
                    {
                        SearchMethod sm = new SearchMethod(this.StuExerCorpusRegexDataSource);
                        sm.BeginInvoke(SearchDone, sm);
                    }

                }

                //-------------规则库
                if (type == 4)
                {
                    if (resourceType == 0)
                    {
                        SearchMethod sm = new SearchMethod(this.CorpusRuleDataSource);
                        sm.BeginInvoke(SearchDone, sm);
                    }

                    if (resourceType == 1)
                    {
                        SearchMethod sm = new SearchMethod(this.StuExerCorpusRuleDataSource);
                        sm.BeginInvoke(SearchDone, sm);
                    }

                }
                #endregion


            }
            catch (Exception ex)
            { 
            
            }
        }

        #endregion

        #region 针对句子库的检索方法集合（corpus开头）
        #region 精确查询
        /// <summary>
        /// Worker for kind 1 on the sentence library, run on a thread-pool thread. It copies the
        /// shared fields into locals, asks the service for the matching sentences of the chosen
        /// block and theme, replaces each sentence's SrcSent with the text returned by
        /// convertAdvanceResult, and posts the array to UpdateUI. The four sentence-library workers
        /// have the same body, and the kind reaches the service only through the type field.
        /// </summary>
        protected void CorpusExactDataSource()
        {

            // The text, distance, block and theme values are copied once so the search and the
            // later conversions use the same values; type, by contrast, is read from the field on
            // every call.
            string strKeyWord = g_SearchKey;
            string strIncludeWord = g_IncludeWord;
            string strExcludeWord = g_ExcludeWord;
            int leftDistance = g_leftDistance;
            int rightDistance = g_rightDistance;
            string strCount = "";
            string strTime = "";

            SentLib[] arraySentLib;
            int startCount = g_StartCount;
            int themeId = g_themeId;

            // Only the sentence array from this call reaches the grid; the count and time outputs
            // and the int result stay local.
            int iResult = myWriteSysService.CorpusAdvanceSearch(out arraySentLib, out strCount, out strTime, type, strKeyWord, strIncludeWord, strExcludeWord, leftDistance, rightDistance, startCount, themeId);

            int i = 0;

            // The array is rewritten in place, with i tracking the foreach position so
            // arraySentLib[i] is the current sentence. If the service returns a null array this
            // loop throws, and SearchDone shows the exception message.
            foreach (SentLib sent in arraySentLib)
            {
                string strSentLib = "";
                // Each returned sentence costs one more service call before the grid is updated.
                myWriteSysService.convertAdvanceResult(out strSentLib, type, sent.SrcSent.ToString(), strKeyWord, strIncludeWord, strExcludeWord, leftDistance, rightDistance);
                arraySentLib[i].SrcSent = strSentLib;
                i++;
            }

            // Both posts go to the same UI dispatcher; the Normal-priority UpdateUI runs before
            // this SystemIdle call, so the grid is filled first and the indicator is hidden by
            // both.
            this.Dispatcher.BeginInvoke(
                 System.Windows.Threading.DispatcherPriority.SystemIdle,
                 new AnsycMethod(this.Collapsed_loading));

            UIDisplyMethod display = new UIDisplyMethod(this.UpdateUI);
            _loading.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Normal, display, arraySentLib);
        }
        #endregion
        #region 规则检索

        /// <summary>
        /// Worker for kind 4 on the sentence library; same steps as CorpusExactDataSource, with the
        /// service told the kind through the type field.
        /// </summary>
        protected void CorpusRuleDataSource()
        {

            string strKeyWord = g_SearchKey;
            string strIncludeWord = g_IncludeWord;
            string strExcludeWord = g_ExcludeWord;
            int leftDistance = g_leftDistance;
            int rightDistance = g_rightDistance;
            string strCount = "";
            string strTime = "";

            SentLib[] arraySentLib;
            int startCount = g_StartCount;
            int themeId = g_themeId;
            int iResult = myWriteSysService.CorpusAdvanceSearch(out arraySentLib, out strCount, out strTime, type, strKeyWord, strIncludeWord, strExcludeWord, leftDistance, rightDistance, startCount, themeId);


            int i = 0;


            foreach (SentLib sent in arraySentLib)
            {
                string strSentLib = "";
                myWriteSysService.convertAdvanceResult(out strSentLib, type, sent.SrcSent.ToString(), strKeyWord, strIncludeWord, strExcludeWord, leftDistance, rightDistance);
                arraySentLib[i].SrcSent = strSentLib;
                i++;
            }

            this.Dispatcher.BeginInvoke(
                 System.Windows.Threading.DispatcherPriority.SystemIdle,
                 new AnsycMethod(this.Collapsed_loading));

            UIDisplyMethod display = new UIDisplyMethod(this.UpdateUI);
            _loading.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Normal, display, arraySentLib);
        }

        #endregion
        #region 正则表达式
        /// <summary>
        /// Worker for kind 3 on the sentence library; same steps as CorpusExactDataSource.
        /// </summary>
        protected void CorpusRegexDataSource()
        {

            string strKeyWord = g_SearchKey;
            string strIncludeWord = g_IncludeWord;
            string strExcludeWord = g_ExcludeWord;
            int leftDistance = g_leftDistance;
            int rightDistance = g_rightDistance;
            string strCount = "";
            string strTime = "";

            SentLib[] arraySentLib;
            int startCount = g_StartCount;
            int themeId = g_themeId;
            int iResult = myWriteSysService.CorpusAdvanceSearch(out arraySentLib, out strCount, out strTime, type, strKeyWord, strIncludeWord, strExcludeWord, leftDistance, rightDistance, startCount, themeId);


            int i = 0;


            foreach (SentLib sent in arraySentLib)
            {
                string strSentLib = "";
                myWriteSysService.convertAdvanceResult(out strSentLib, type, sent.SrcSent.ToString(), strKeyWord, strIncludeWord, strExcludeWord, leftDistance, rightDistance);
                arraySentLib[i].SrcSent = strSentLib;
                i++;
            }

            this.Dispatcher.BeginInvoke(
                 System.Windows.Threading.DispatcherPriority.SystemIdle,
                 new AnsycMethod(this.Collapsed_loading));

            UIDisplyMethod display = new UIDisplyMethod(this.UpdateUI);
            _loading.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Normal, display, arraySentLib);
        }
        #endregion 
        #region 检索限定
        /// <summary>
        /// Worker for kind 2 on the sentence library; same steps as CorpusExactDataSource.
        /// </summary>
        protected void CorpusVagueLimitDataSource()
        {

            string strKeyWord = g_SearchKey;
            string strIncludeWord = g_IncludeWord;
            string strExcludeWord = g_ExcludeWord;
            int leftDistance = g_leftDistance;
            int rightDistance = g_rightDistance;
            string strCount = "";

            SentLib[] arraySentLib;
            string strTime = "";
            int startCount = g_StartCount;
            int themeId = g_themeId;
            int iResult = myWriteSysService.CorpusAdvanceSearch(out arraySentLib, out strCount, out strTime, type, strKeyWord, strIncludeWord, strExcludeWord, leftDistance, rightDistance, startCount, themeId);


            int i = 0;


            foreach (SentLib sent in arraySentLib)
            {
                string strSentLib = "";
                myWriteSysService.convertAdvanceResult(out strSentLib, type, sent.SrcSent.ToString(), strKeyWord, strIncludeWord, strExcludeWord, leftDistance, rightDistance);
                arraySentLib[i].SrcSent = strSentLib;
                i++;
            }

            this.Dispatcher.BeginInvoke(
                 System.Windows.Threading.DispatcherPriority.SystemIdle,
                 new AnsycMethod(this.Collapsed_loading));

            UIDisplyMethod display = new UIDisplyMethod(this.UpdateUI);
            _loading.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Normal, display, arraySentLib);
        }
        #endregion
        #endregion



        #region 学生句子库
        #region 精确查找
        /// <summary>
        /// Student-library counterpart of CorpusExactDataSource: it calls
        /// StuExerCorpusAdvanceSearch, rewrites SentContent instead of SrcSent and posts the array
        /// to UpdateStuUI. The four student workers share this body and differ only in the type
        /// value they forward.
        /// </summary>
        protected void StuExerCorpusExactDataSource()
        {

            string strKeyWord = g_SearchKey;
            string strIncludeWord = g_IncludeWord;
            string strExcludeWord = g_ExcludeWord;
            int leftDistance = g_leftDistance;
            int rightDistance = g_rightDistance;
            string strCount = "";
            string strTime = "";

            StuExerSent[] arraySentLib;
            int startCount = g_StartCount;
            int themeId = g_themeId;
            // The theme id sent here is whatever the disabled theme list still had selected at the
            // last click.
            int iResult = myWriteSysService.StuExerCorpusAdvanceSearch(out arraySentLib, out strCount, out strTime, type, strKeyWord, strIncludeWord, strExcludeWord, leftDistance, rightDistance, startCount, themeId);

            int i = 0;

            foreach (StuExerSent sent in arraySentLib)
            {
                string strSentLib = "";
                // The same convertAdvanceResult service call used for the sentence library,
                // applied to the student sentence text.
                myWriteSysService.convertAdvanceResult(out strSentLib, type, sent.SentContent.ToString(), strKeyWord, strIncludeWord, strExcludeWord, leftDistance, rightDistance);
                arraySentLib[i].SentContent = strSentLib;
                i++;
            }

            // As in the sentence-library workers, UpdateStuUI at Normal priority runs before this
            // SystemIdle call on the same dispatcher.
            this.Dispatcher.BeginInvoke(
                 System.Windows.Threading.DispatcherPriority.SystemIdle,
                 new AnsycMethod(this.Collapsed_loading));

            UIStuDisplyMethod display = new UIStuDisplyMethod(this.UpdateStuUI);
            _loading.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Normal, display, arraySentLib);
        }
        #endregion
        #region 规则检索

        /// <summary>
        /// Worker for kind 4 on the student library; same steps as StuExerCorpusExactDataSource.
        /// </summary>
        protected void StuExerCorpusRuleDataSource()
        {

            string strKeyWord = g_SearchKey;
            string strIncludeWord = g_IncludeWord;
            string strExcludeWord = g_ExcludeWord;
            int leftDistance = g_leftDistance;
            int rightDistance = g_rightDistance;
            string strCount = "";
            string strTime = "";

            StuExerSent[] arraySentLib;
            int startCount = g_StartCount;
            int themeId = g_themeId;
            int iResult = myWriteSysService.StuExerCorpusAdvanceSearch(out arraySentLib, out strCount, out strTime, type, strKeyWord, strIncludeWord, strExcludeWord, leftDistance, rightDistance, startCount, themeId);


            int i = 0;

            foreach (StuExerSent sent in arraySentLib)
            {
                string strSentLib = "";
                myWriteSysService.convertAdvanceResult(out strSentLib, type, sent.SentContent.ToString(), strKeyWord, strIncludeWord, strExcludeWord, leftDistance, rightDistance);
                arraySentLib[i].SentContent = strSentLib;
                i++;
            }

            this.Dispatcher.BeginInvoke(
                 System.Windows.Threading.DispatcherPriority.SystemIdle,
                 new AnsycMethod(this.Collapsed_loading));

            UIStuDisplyMethod display = new UIStuDisplyMethod(this.UpdateStuUI);
            _loading.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Normal, display, arraySentLib);
        }
        #endregion
        #region 。。正则表达式
        /// <summary>
        /// Worker for kind 3 on the student library; same steps as StuExerCorpusExactDataSource.
        /// </summary>
        protected void StuExerCorpusRegexDataSource()
        {

            string strKeyWord = g_SearchKey;
            string strIncludeWord = g_IncludeWord;
            string strExcludeWord = g_ExcludeWord;
            int leftDistance = g_leftDistance;
            int rightDistance = g_rightDistance;
            string strCount = "";
            string strTime = "";

            StuExerSent[] arraySentLib;
            int startCount = g_StartCount;
            int themeId = g_themeId;
            int iResult = myWriteSysService.StuExerCorpusAdvanceSearch(out arraySentLib, out strCount, out strTime, type, strKeyWord, strIncludeWord, strExcludeWord, leftDistance, rightDistance, startCount, themeId);


            int i = 0;

            foreach (StuExerSent sent in arraySentLib)
            {
                string strSentLib = "";
                myWriteSysService.convertAdvanceResult(out strSentLib, type, sent.SentContent.ToString(), strKeyWord, strIncludeWord, strExcludeWord, leftDistance, rightDistance);
                arraySentLib[i].SentContent = strSentLib;
                i++;
            }

            this.Dispatcher.BeginInvoke(
                 System.Windows.Threading.DispatcherPriority.SystemIdle,
                 new AnsycMethod(this.Collapsed_loading));

            UIStuDisplyMethod display = new UIStuDisplyMethod(this.UpdateStuUI);
            _loading.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Normal, display, arraySentLib);
        }
        #endregion 
        #region 检索限定
        /// <summary>
        /// Worker for kind 2 on the student library; same steps as StuExerCorpusExactDataSource.
        /// </summary>
        protected void StuExerCorpusVagueLimitDataSource()
        {

            string strKeyWord = g_SearchKey;
            string strIncludeWord = g_IncludeWord;
            string strExcludeWord = g_ExcludeWord;
            int leftDistance = g_leftDistance;
            int rightDistance = g_rightDistance;
            string strCount = "";
            string strTime = "";

            StuExerSent[] arraySentLib;
            int startCount = g_StartCount;
            int themeId = g_themeId;
            int iResult = myWriteSysService.StuExerCorpusAdvanceSearch(out arraySentLib, out strCount, out strTime, type, strKeyWord, strIncludeWord, strExcludeWord, leftDistance, rightDistance, startCount, themeId);


            int i = 0;

            foreach (StuExerSent sent in arraySentLib)
            {
                string strSentLib = "";
                myWriteSysService.convertAdvanceResult(out strSentLib, type, sent.SentContent.ToString(), strKeyWord, strIncludeWord, strExcludeWord, leftDistance, rightDistance);
                arraySentLib[i].SentContent = strSentLib;
                i++;
            }

            this.Dispatcher.BeginInvoke(
                 System.Windows.Threading.DispatcherPriority.SystemIdle,
                 new AnsycMethod(this.Collapsed_loading));

            UIStuDisplyMethod display = new UIStuDisplyMethod(this.UpdateStuUI);
            _loading.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Normal, display, arraySentLib);
        }
        #endregion
        #endregion

        #region 再次触发changed事件
        /// <summary>
        /// Switching to the sentence library recounts rows for the selected theme and re-enables
        /// the theme list.
        /// </summary>
        private void rdSentLib_Checked(object sender, RoutedEventArgs e)
        {
            getConfine();
            ddlThemes.IsEnabled = true;
        }

        /// <summary>
        /// The student count ignores the theme, so the theme list is disabled before the ranges are
        /// rebuilt.
        /// </summary>
        private void rdStuExerSentLib_Checked(object sender, RoutedEventArgs e)
        {
            ddlThemes.IsEnabled = false;
            getConfine();
        }

        /// <summary>
        /// A new theme changes the sentence-library count, so the ranges are rebuilt; in student
        /// mode the rebuild yields the same total and resets the selection to the first block.
        /// </summary>
        private void ddlThemes_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            getConfine(); 
        }
        #region 在textbox中输入数据的结束事件

        private delegate string GetTextHandle(Control control);


        #endregion
        #endregion
	}
}
