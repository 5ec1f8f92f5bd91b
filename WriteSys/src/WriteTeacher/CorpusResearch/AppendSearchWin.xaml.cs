/*
 * Runs corpus searches over either the sentence library or the student exercise sentences through
 * the WCF service client, and can combine each new result with the one before it. On load the
 * window fills the theme list and a list of 1000-row ranges, and it rebuilds the range list
 * whenever the library or theme changes. The search button copies every control value into fields
 * and then starts one of eight search methods through delegate BeginInvoke, so the service call
 * runs off the UI thread; SearchDone reports any exception. Each search method adds its key to a
 * "###"-joined history in application settings, intersects or unions its result with the static
 * list from the previous search, has the service mark up each sentence against all keys, and posts
 * the array back to the dispatcher for display. Opening and closing the window clear the key
 * history and both static lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using WriteSys.WriteSysService;

using System.Windows.Threading; //用于Dispatcher网络异步加载 SentSearch
using WriteSysUtil;
using System.Text.RegularExpressions;



namespace WriteSys.WriteTeacher.CorpusResearch
{
    /// <summary>
    /// AppendSearchWin.xaml 的交互逻辑
    /// </summary>
    public partial class AppendSearchWin : Window
    {

        /// <summary>
        /// AnsycMethod matches Collapsed_loading and SearchMethod matches the eight parameterless
        /// search methods. This lets the first be posted with Dispatcher.BeginInvoke and the second
        /// be started with delegate BeginInvoke.
        /// </summary>
        public delegate string AnsycMethod();
        public delegate void SearchMethod();
        /// <summary>
        /// The two display delegates carry a finished result array from the search thread to
        /// UpdateUI or UpdateStuUI on the window's dispatcher.
        /// </summary>
        public delegate void UIDisplyMethod(WriteSysLinq.DB.SentLib[] sentList);
        public delegate void UIStuDisplyMethod(WriteSysLinq.DB.StuExerSent[] sentList);
        private delegate string GetTextHandle(Control control);

        /// <summary>
        /// The client is used on the UI thread for themes and row counts, and from the search
        /// threads for the searches and the highlighting calls.
        /// </summary>
        private WriteSysService.WriteSysServiceClient myWriteSysService = null;

        /// <summary>
        /// Holds the last sentence-library result, which the next search intersects or unions with.
        /// It is static, so every instance of this window shares it. Null means there is no
        /// previous result, and the combining steps are then skipped.
        /// </summary>
        private static List<WriteSysLinq.DB.SentLib> sentList = new List<WriteSysLinq.DB.SentLib>();
        /// <summary>
        /// Holds the last student-sentence result, with the same sharing and null rule as sentList.
        /// Only Window_Loaded and Window_Closed reset it; setSentList does not.
        /// </summary>
        private static List<WriteSysLinq.DB.StuExerSent> stuExerSentList = new List<WriteSysLinq.DB.StuExerSent>();

        /// <summary>
        /// button1_Click sets these fields on the UI thread and the search methods read them on the
        /// worker thread. When the matching control has no selection, the field keeps its previous
        /// value.
        /// </summary>
        public string g_SearchKey = "";
        /// <summary>
        /// Value of the chosen range entry, which is the 1-based number of a 1000-row block. For
        /// example, 2 stands for "1001~2000". It is passed to the service as the start argument.
        /// </summary>
        public int g_StartCount = 0;
        public int g_themeId = 0;
        /// <summary>
        /// Copies of rbListRBl1 and rbListRBl2. The first makes a search keep only sentences also
        /// in the previous result; the second merges both results. Each applies only when a
        /// previous result exists.
        /// </summary>
        public bool g_RBlIsCheck = false;
        public bool g_RB2IsCheck = false;
        /// <summary>
        /// Search type 1 to 4, taken from rb1..rb4. It is 0 until the first search, and with 0 no
        /// search method starts. setSentList also compares it with the stored selCmd setting.
        /// </summary>
        private int simpleType = 0;

        public AppendSearchWin()
        {
            InitializeComponent();
           
            // The client must exist before Window_Loaded, because GetThemes and getConfine call
            // the service from there.
            myWriteSysService = WcfManager.GetWriteSysService();
        }

       
        //--------------------------------------------------------

        protected void GetThemes()
        {
            // A service failure is swallowed and leaves the theme list unset; getConfine then
            // counts rows with theme id 0.
            try
            {
                WriteSysEntity.DB.Theme[] myThemeEntity = myWriteSysService.GetAllTheme();
                ddlThemes.ItemsSource = myThemeEntity;

                // A null array leaves no theme selected, so getConfine and the search fall back to
                // theme id 0.
                if (myThemeEntity != null)
                {
                    ddlThemes.SelectedIndex = 0;
                }

            }
            catch (Exception)
            {

            }
        }

         /// <summary>
         /// Builds ddlConfine from the row count of the chosen library, with one entry per block of
         /// 1000 rows. Each entry's Text is the row range and its Value is the 1-based block
         /// number, which button1_Click later turns into g_StartCount. Failures are swallowed.
         /// </summary>
         public void getConfine()
         {

             try
             {
                 int count = 0;
                 // Sentence-library rows are counted for the selected theme, or for theme id 0
                 // when none is selected. Student exercise sentences are counted without a theme.
                 if (rdSentLib.IsChecked == true)
                 {
                     WriteSysEntity.DB.Theme mytheme = ddlThemes.SelectedItem as WriteSysEntity.DB.Theme;
                     int themeId = 0;
                     if (mytheme != null)
                     {
                         themeId = mytheme.ThemeId;
                     }
                     count = myWriteSysService.GetSysLibCountByThemeId(themeId);
                 }
                 else
                 {
                     count = myWriteSysService.GetAllStuExerSentLibCount();
                 }

                 List<string> array = new List<string>();
                 List<WriteSysUtil.ConfineEntity> alist = new List<WriteSysUtil.ConfineEntity>();

                
                 string startValue = "";
                 if (count != 0)
                 {
                     // This is the ceiling of count/1000 in integer math. A count of 2500 gives
                     // 2499/1000+1 = 3 blocks, and a count of exactly 1000 gives 999/1000+1 = 1
                     // block.
                     int pageCount = (count - 1) / 1000 + 1;

                     for (int i = 0; i < pageCount; i++)
                     {

                         // Only the last block ends at count itself. For count 2500 the entries
                         // are "1~1000", "1001~2000" and "2001~2500", with values "1", "2" and
                         // "3".
                         if (i == pageCount - 1)
                         {
                             // The addition before the first string operand is done on integers,
                             // so i=2 produces "2001~", not digits glued together.
                             startValue = i * 1000 + 1 + "~" + count;
                             WriteSysUtil.ConfineEntity confinentity = new WriteSysUtil.ConfineEntity();
                             confinentity .Text= startValue;
                             confinentity.Value = (i + 1).ToString(); 
                             alist.Add(confinentity);
                         }
                         else
                         {
                             // The parenthesised end is computed as a number. For i=0 it is 1000,
                             // and for i=1 it is 2000.
                             startValue = i * 1000 + 1 + "~" + (i * 1000 + 999 + 1);
                             WriteSysUtil.ConfineEntity confinentity = new WriteSysUtil.ConfineEntity();
                             confinentity.Text = startValue;
                             confinentity.Value = (i + 1).ToString();
                             alist.Add(confinentity);
                         }

                         
                     }
                 }
                 else
                 {
                     // With a count of zero, a single placeholder entry with value "1" is still
                     // offered, so a search can still start with g_StartCount 1.
                     WriteSysUtil.ConfineEntity confinentity = new WriteSysUtil.ConfineEntity();
                     confinentity.Text = "无数据";
                     confinentity.Value = "1";
                     alist.Add(confinentity);
                 }

                 ddlConfine.ItemsSource = alist;
                 if (alist.Count > 0)
                 {
                     ddlConfine.SelectedIndex = 0;
                 }
             }
             catch (Exception)
             {

             }
             
         }

        /// <summary>
        /// Themes are loaded before the range list so that getConfine can read the selected theme.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            GetThemes();
            
            getConfine();

            // Clearing the key history and both static lists stops results left by an earlier
            // window from being combined with this window's first search, because the combining
            // steps skip a null previous list.
            WriteSys.Properties.Settings.Default.searchKey = "";

            sentList = null;
            stuExerSentList = null;
        }


        /// <summary>
        /// Runs on the dispatcher. It hides the loading indicator and binds the array to the
        /// sentence-library grid.
        /// </summary>
        private void UpdateUI( WriteSysLinq.DB.SentLib[] sentList)
        {
            _loading.Visibility = System.Windows.Visibility.Collapsed;
            gvSentLib.ItemsSource = sentList;
        }

        /// <summary>
        /// Runs on the dispatcher and does the same as UpdateUI, but binds the student exercise
        /// sentences to their own grid.
        /// </summary>
        private void UpdateStuUI(WriteSysLinq.DB.StuExerSent[] StuSentList)
        {
            _loading.Visibility = System.Windows.Visibility.Collapsed;
            
            gvStuExerSentLib.ItemsSource = StuSentList;


        }

        /// <summary>
        /// Hides the loading indicator. It returns a string so that it fits the AnsycMethod
        /// delegate used with Dispatcher.BeginInvoke.
        /// </summary>
        private string Collapsed_loading() {

            _loading.Visibility = System.Windows.Visibility.Collapsed;

            return "2"; 
        }

        /// <summary>
        /// Completion callback for delegate BeginInvoke, running on a pool thread. The started
        /// delegate comes back through AsyncState, and EndInvoke rethrows any exception raised
        /// inside the search method, such as a failed service call.
        /// </summary>
        private void SearchDone(IAsyncResult ar)
        {
            try
            {
                ((SearchMethod)ar.AsyncState).EndInvoke(ar);
            }
            catch (Exception ex)
            {
                // Controls may only be touched on the dispatcher thread, so hiding the indicator
                // and showing the captured exception's message are posted there.
                this.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(delegate
                {
                    Collapsed_loading();
                    MessageBox.Show(ex.Message);
                }));
            }
        }

        /// <summary>
        /// Copies every input the search needs into fields while still on the UI thread, then
        /// starts the matching search method asynchronously and returns. The search methods read
        /// these fields, not the controls, and any exception in this handler is swallowed.
        /// </summary>
        private void button1_Click(object sender, RoutedEventArgs e)
        {
            
            
            try
            {
                g_SearchKey = SimpleText.Text.Trim();
                // An empty or whitespace-only key stops here, before the loading indicator is
                // shown.
                if( g_SearchKey.Trim() == "")
                {
                    MessageBox.Show("请输入关键字");
                    SimpleText.Focus();
                    return;
                }
                 _loading.Visibility = System.Windows.Visibility.Visible;
                g_SearchKey = SimpleText.Text.Trim() ;

                 ConfineEntity confine = ddlConfine.SelectedItem as ConfineEntity;

                if( confine !=null )
                {
                    // The entry's Value is the block number; for example, "3" selects rows 2001
                    // onward.
                    g_StartCount = Convert.ToInt32(confine.Value);
                }

                WriteSysEntity.DB.Theme themes = ddlThemes.SelectedItem as WriteSysEntity.DB.Theme ;
                if (themes != null)
                {
                    g_themeId = themes.ThemeId;
                }
                


                // The checks run in order, so the last checked button decides. If none is checked,
                // simpleType keeps its value from the previous search, and at 0 nothing is
                // started.
                if (rb1.IsChecked == true)
                {
                    simpleType = 1;//精准选择;
                }
                if (rb2.IsChecked == true)
                {
                    simpleType = 2;//模糊选择;
                }
                if (rb3.IsChecked == true)
                {
                    simpleType = 3;//正则表达式;
                }
                if (rb4.IsChecked == true)
                {
                    simpleType = 4;//逻辑条件;
                }
                // 0 selects the sentence library and 1 the student exercise sentences. Only that
                // library's grid is left visible, so the result arrives in the shown grid.
                int libType = rdSentLib.IsChecked == true ? 0 : 1;
                if (libType == 0)
                {
                    gvSentLib.Visibility = System.Windows.Visibility.Visible;
                    gvStuExerSentLib.Visibility = System.Windows.Visibility.Collapsed;
                }
                if (libType == 1)
                {
                    gvSentLib.Visibility = System.Windows.Visibility.Collapsed;
                    gvStuExerSentLib.Visibility = System.Windows.Visibility.Visible;
                }
                // Convert.ToBoolean turns a null IsChecked into false.
                g_RBlIsCheck = Convert.ToBoolean(rbListRBl1.IsChecked);
                g_RB2IsCheck = Convert.ToBoolean(rbListRBl2.IsChecked);


                try
                {

                    // Each branch starts its method with delegate BeginInvoke and passes the
                    // delegate itself as state, so SearchDone can call EndInvoke on it. Types 1 to
                    // 4 map to the Marksman, Vague, Reg and Rope methods.
                    if (simpleType == 1)
                    {
                        if (libType == 0)
                        {
                            SearchMethod method = this.SimleMarksman;
                            method.BeginInvoke(SearchDone, method);
                        }
                        if (libType == 1)
                        {
                            SearchMethod method = this.StuExerSimleMarksman;
                            method.BeginInvoke(SearchDone, method);
                        }

                    }

                    if (simpleType == 2)
                    {
                        if (libType == 0)
                        {
                            SearchMethod method = this.SimleVague;
                            method.BeginInvoke(SearchDone, method);
                        }
                        if (libType == 1)
                        {
                            SearchMethod method = this.StuExerSimleVague;
                            method.BeginInvoke(SearchDone, method);
                        }
                    }

                    if (simpleType == 3)// 正则表达式
                    {
                        if (libType == 0)
                        {
                            SearchMethod method = this.SimleReg;
                            method.BeginInvoke(SearchDone, method);
                        }
                        if (libType == 1)
                        {
                            SearchMethod method = this.StuExerSimleReg;
                            method.BeginInvoke(SearchDone, method);
                        }
                    }

               

                    if (simpleType == 4)
                    {
                        if (libType == 0)
                        {
                            SearchMethod method = this.SimleRope;
                            method.BeginInvoke(SearchDone, method);
                        }
                        if (libType == 1)
                        {
                            SearchMethod method = this.StuExerSimleRope;
                            method.BeginInvoke(SearchDone, method);
                        }
                    }
                }
                catch (Exception er)
                {


                }


            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Keeps the stored search type in step with simpleType and resets sentence-library history
        /// when the type changes. It runs on the search's worker thread, so it reads no controls.
        /// Any exception is swallowed, leaving the stored state unchanged.
        /// </summary>
        public void setSentList() {
            try
            {
                string selCmd = WriteSys.Properties.Settings.Default.selCmd;
                int type = simpleType;

                // For example, a stored "2" with simpleType 3 stores "3", drops sentList and
                // empties the key history. The next result is then neither combined with nor
                // highlighted against keys of the other type.
                if (selCmd != type.ToString())
                {
                    selCmd = type.ToString();

                    WriteSys.Properties.Settings.Default.selCmd = selCmd;

                    sentList = null;

                    WriteSys.Properties.Settings.Default.searchKey = "";
                }

            }
            catch (Exception)
            {

                 
            }
        }

       /// <summary>
       /// Type 3 search over the sentence library, running on the worker thread. It sends
       /// g_SearchKey as typed to CorpusSearch, combines the result with the previous sentList, has
       /// the service mark up each sentence against every key in the history, and posts the array
       /// to UpdateUI.
       /// </summary>
       protected void SimleReg()
        {
               setSentList();

            string searchKey = WriteSys.Properties.Settings.Default.searchKey;

            // Read after setSentList, so it is null right after a type change and the result is
            // then shown as returned.
            List<WriteSysLinq.DB.SentLib> oldSenlist = sentList;
            string simpleText = g_SearchKey;
            string strInfo = "";
            string strExceptionInfo = "";
            WriteSysLinq.DB.SentLib[] searchSentList;

            // Searches the 1000-row block g_StartCount within theme g_themeId. strExceptionInfo is
            // saved to the hidPatten setting below.
            int icount = myWriteSysService.CorpusSearch(out searchSentList, out strInfo, out strExceptionInfo,
                simpleType, simpleText, g_StartCount, g_themeId);

            // The key history is joined with "###". An empty history plus "cat" gives "cat"; a
            // second search for "dog" gives "cat###dog".
            if (searchKey.Trim() == "")
            {
                searchKey = simpleText;
            }
            else
            {
                searchKey = searchKey + "###" + simpleText;
            }


            WriteSys.Properties.Settings.Default.searchKey = searchKey;
            List<string> patternList = new List<string>();
           
           
            Regex r = new Regex("###"); 
            // Splitting the history gives every key searched so far, for example {"cat","dog"},
            // which convertFileResult uses to mark up each sentence.
            string[] arrStr = r.Split(searchKey);

            WriteSys.Properties.Settings.Default.hidPatten = strExceptionInfo;
            // ToList throws if the service returned a null array; the exception then surfaces in
            // SearchDone through EndInvoke.
            List<WriteSysLinq.DB.SentLib> listSent = searchSentList.ToList();

            List<WriteSysLinq.DB.SentLib> AndOrSent = new List<WriteSysLinq.DB.SentLib>();

                if (oldSenlist != null)
                {
                    // Intersection keeps the new sentences whose SentLibID is also in the previous
                    // result, in the new result's order. For example, old {1,2,3} and new {2,4}
                    // give {2}.
                    if (g_RBlIsCheck)
                    {
                        foreach (var se in listSent)
                        {
                            if (oldSenlist.Where(p => p.SentLibID == se.SentLibID).Select(p => p.SentLibID).Count() > 0)
                            {

                                AndOrSent.Add(se);

                            }
                        }

                        searchSentList = AndOrSent.ToArray();
                    }


                    // Union starts from AndOrSent, which is empty unless the intersection above
                    // also ran. It adds new sentences and then old ones, skipping any SentLibID
                    // already present; old {1,2,3} and new {2,4} give {2,4,1,3}. Each check scans
                    // AndOrSent, so the cost grows with the product of the list sizes.
                    if (g_RB2IsCheck )
                    {
                        foreach (var se in listSent)
                        {
                            if (AndOrSent.Where(p => p.SentLibID == se.SentLibID).Select(p => p.SentLibID).Count() <= 0)
                            {
                                AndOrSent.Add(se);
                            }
                        }


                        foreach (var se2 in oldSenlist)
                        {
                            if (AndOrSent.Where(p => p.SentLibID == se2.SentLibID).Select(p => p.SentLibID).Count() <= 0)
                            {
                                AndOrSent.Add(se2);
                            }
                        }

                        searchSentList = AndOrSent.ToArray();
                    }
                } 
               
                

                
                // The combined result becomes the previous result for the next search. It is
                // stored before the loop below replaces SrcSent on the array's elements.
                sentList = searchSentList.ToList();

                int k = 0;

                foreach (var item in searchSentList)
                {
                    string sentMent = "";
                    // The red font tags are removed before convertFileResult builds the marked-up
                    // text from all keys. The returned text then replaces SrcSent in the array
                    // that gets displayed.
                    string meaStr = item.SrcSent.ToString().Replace("<fontcolor=red>", "").Replace("</font>", "");
                    myWriteSysService.convertFileResult(out sentMent, simpleType, meaStr, arrStr);

                    searchSentList[k].SrcSent = sentMent;

                    k++;

                }

               




           

    
            // Both posts go to the window's dispatcher. UpdateUI runs at Normal priority, ahead of
            // Collapsed_loading at SystemIdle, and both hide the loading indicator.
            this.Dispatcher.BeginInvoke(DispatcherPriority.SystemIdle, new AnsycMethod(Collapsed_loading));
            
            UIDisplyMethod UIdisply = new UIDisplyMethod(UpdateUI);

             _loading.Dispatcher.BeginInvoke(DispatcherPriority.Normal, UIdisply, searchSentList);
             
        }

        /// <summary>
        /// Type 1 search over the sentence library. It follows the same flow as SimleReg, including
        /// combining with sentList, but sends the key wrapped in \b on both sides.
        /// </summary>
        protected void SimleMarksman()
        {
            setSentList();

            string searchKey = WriteSys.Properties.Settings.Default.searchKey;

            List<WriteSysLinq.DB.SentLib> oldSenlist = sentList;
            // For example, cat is sent as \bcat\b. That wrapped form is also what enters the key
            // history and arrStr for highlighting.
            string simpleText = "\\b"+g_SearchKey+"\\b";
            string strInfo = "";
            string strExceptionInfo = "";
            WriteSysLinq.DB.SentLib[] searchSentList;

            int icount = myWriteSysService.CorpusSearch(out searchSentList, out strInfo, out strExceptionInfo,
                simpleType, simpleText, g_StartCount, g_themeId);

            if (searchKey.Trim() == "")
            {
                searchKey = simpleText;
            }
            else
            {
                searchKey = searchKey + "###" + simpleText;
            }
            WriteSys.Properties.Settings.Default.searchKey = searchKey;
            List<string> patternList = new List<string>();

            Regex r = new Regex("###");
            string[] arrStr = r.Split(searchKey);

            WriteSys.Properties.Settings.Default.hidPatten = strExceptionInfo;

            //***********
            List<WriteSysLinq.DB.SentLib> listSent = searchSentList.ToList();

            List<WriteSysLinq.DB.SentLib> AndOrSent = new List<WriteSysLinq.DB.SentLib>();

            if (oldSenlist != null)
            {
                if (g_RBlIsCheck)
                {
                    foreach (var se in listSent)
                    {
                        if (oldSenlist.Where(p => p.SentLibID == se.SentLibID).Select(p => p.SentLibID).Count() > 0)
                        {

                            AndOrSent.Add(se);

                        }
                    }

                    searchSentList = AndOrSent.ToArray();
                }


                if (g_RB2IsCheck)
                {
                    foreach (var se in listSent)
                    {
                        if (AndOrSent.Where(p => p.SentLibID == se.SentLibID).Select(p => p.SentLibID).Count() <= 0)
                        {
                            AndOrSent.Add(se);
                        }
                    }


                    foreach (var se2 in oldSenlist)
                    {
                        if (AndOrSent.Where(p => p.SentLibID == se2.SentLibID).Select(p => p.SentLibID).Count() <= 0)
                        {
                            AndOrSent.Add(se2);
                        }
                    }

                    searchSentList = AndOrSent.ToArray();
                }
            } 


            sentList = searchSentList.ToList();

            //--------------

            List<WriteSysUtil.SearchResult> resultList = new List<WriteSysUtil.SearchResult>();
            WriteSysUtil.SearchResult result = null;
            int m = 0;
            // Each sentence's SrcSent is replaced by the service's marked-up text, computed from
            // the tag-free sentence and every key in arrStr.
            foreach (var item in searchSentList)
            {
                string sentMent = "";
                string meaStr = item.SrcSent.ToString().Replace("<fontcolor=red>", "").Replace("</font>", "");
                myWriteSysService.convertFileResult(out sentMent, simpleType, meaStr, arrStr);

                searchSentList[m].SrcSent = sentMent;

                result = new WriteSysUtil.SearchResult();
                result.Index=m+1;
                result.SrcSent = sentMent;
                result.Meaning = item.Meaning;
                resultList.Add(result);
                m++;

            }

            this.Dispatcher.BeginInvoke(DispatcherPriority.SystemIdle, new AnsycMethod(Collapsed_loading));
            UIDisplyMethod UIdisply = new UIDisplyMethod(UpdateUI);

            _loading.Dispatcher.BeginInvoke(DispatcherPriority.Normal, UIdisply, searchSentList);
        }


        /// <summary>
        /// Type 2 search over the sentence library. It sends g_SearchKey as typed and otherwise
        /// follows SimleReg step for step: history, intersection or union with sentList,
        /// highlighting and posting to UpdateUI.
        /// </summary>
        protected void SimleVague()
        {
            setSentList();
            string searchKey = WriteSys.Properties.Settings.Default.searchKey;
            List<WriteSysLinq.DB.SentLib> oldSenlist = sentList;
            string simpleText = g_SearchKey;
            string strInfo = "";
            string strExceptionInfo = "";
            WriteSysLinq.DB.SentLib[] searchSentList;

            int icount = myWriteSysService.CorpusSearch(out searchSentList, out strInfo, out strExceptionInfo,
                simpleType, simpleText, g_StartCount, g_themeId);

            

            if (searchKey.Trim() == "")
            {
                searchKey = simpleText;
            }
            else
            {
                searchKey = searchKey + "###"+simpleText;
            }
            WriteSys.Properties.Settings.Default.searchKey = searchKey;
            List<string> patternList = new List<string>();

          

            Regex r = new Regex("###");
            string[] arrStr = r.Split(searchKey);

            WriteSys.Properties.Settings.Default.hidPatten = strExceptionInfo;

            //----
            List<WriteSysLinq.DB.SentLib> listSent = searchSentList.ToList();

            List<WriteSysLinq.DB.SentLib> AndOrSent = new List<WriteSysLinq.DB.SentLib>();
           

            if (oldSenlist != null)
            {
                if (g_RBlIsCheck  )
                {
                    foreach (var se in listSent)
                    {
                        if (oldSenlist.Where(p => p.SentLibID == se.SentLibID).Select(p => p.SentLibID).Count() > 0)
                        {
                            
                            AndOrSent.Add(se);
                            
                        }
                    }

                    searchSentList = AndOrSent.ToArray();
                }


                if (g_RB2IsCheck )
                {
                    foreach (var se in listSent)
                    {
                        if (AndOrSent.Where(p => p.SentLibID == se.SentLibID).Select(p => p.SentLibID).Count() <= 0)
                        {
                            AndOrSent.Add(se);
                        }
                    }


                    foreach (var se2 in oldSenlist )
                    {
                        if (AndOrSent.Where(p => p.SentLibID == se2.SentLibID).Select(p => p.SentLibID).Count() <= 0)
                        {
                            AndOrSent.Add(se2);
                        }
                    }

                    searchSentList = AndOrSent.ToArray();
                }
            } 


            sentList = searchSentList.ToList();

            //---------结束---------------

            int k = 0;
            
            foreach (var item in searchSentList)
            {
                string sentMent="";
                string meaStr =item.SrcSent.ToString().Replace("<fontcolor=red>", "").Replace("</font>", "");
                myWriteSysService.convertFileResult(out sentMent, simpleType, meaStr, arrStr);

                searchSentList[k].SrcSent = sentMent;

                k++;

            }

         

          

            this.Dispatcher.BeginInvoke(DispatcherPriority.SystemIdle, new AnsycMethod(Collapsed_loading));
            UIDisplyMethod UIdisply = new UIDisplyMethod(UpdateUI);

            _loading.Dispatcher.BeginInvoke(DispatcherPriority.Normal, UIdisply, searchSentList);
        }

        /// <summary>
        /// Type 4 search over the sentence library. The key is passed as typed, and the result is
        /// combined, highlighted and displayed exactly as in SimleReg.
        /// </summary>
        protected void SimleRope()
        {
            setSentList();
            string searchKey = WriteSys.Properties.Settings.Default.searchKey ;
            List<WriteSysLinq.DB.SentLib> oldSenlist = sentList;
            string simpleText = g_SearchKey;
            string strInfo = "";
            string strExceptionInfo = "";
            WriteSysLinq.DB.SentLib[] searchSentList;

            int icount = myWriteSysService.CorpusSearch(out searchSentList, out strInfo, out strExceptionInfo,
                simpleType, simpleText, g_StartCount, g_themeId);

             


            if (searchKey.Trim() == "")
            {
                searchKey = simpleText;
            }
            else
            {
                searchKey = searchKey + "###" + simpleText;
            }
            WriteSys.Properties.Settings.Default.searchKey = searchKey;
            List<string> patternList = new List<string>();
            
          

            Regex r = new Regex("###");
            string[] arrStr = r.Split(searchKey);

            WriteSys.Properties.Settings.Default.hidPatten = strExceptionInfo;

            //-------------
            List<WriteSysLinq.DB.SentLib> listSent = searchSentList.ToList();

            List<WriteSysLinq.DB.SentLib> AndOrSent = new List<WriteSysLinq.DB.SentLib>();
           

            if (oldSenlist != null)
            {
                if (g_RBlIsCheck )
                {
                    foreach (var se in listSent)
                    {
                        if (oldSenlist.Where(p => p.SentLibID == se.SentLibID).Select(p => p.SentLibID).Count() > 0)
                        {
                            
                            AndOrSent.Add(se);
                            
                        }
                    }

                    searchSentList = AndOrSent.ToArray();
                }


                if (g_RB2IsCheck )
                {
                    foreach (var se in listSent)
                    {
                        if (AndOrSent.Where(p => p.SentLibID == se.SentLibID).Select(p => p.SentLibID).Count() <= 0)
                        {
                            AndOrSent.Add(se);
                        }
                    }


                    foreach (var se2 in oldSenlist )
                    {
                        if (AndOrSent.Where(p => p.SentLibID == se2.SentLibID).Select(p => p.SentLibID).Count() <= 0)
                        {
                            AndOrSent.Add(se2);
                        }
                    }

                    searchSentList = AndOrSent.ToArray();
                }
            } 


            sentList = searchSentList.ToList();

            //----------结束 --------

            int k = 0;
            

            foreach (var item in searchSentList)
            {
                string sentMent="";
                string meaStr = item.SrcSent.ToString().Replace("<fontcolor=red>", "").Replace("</font>", "");
                myWriteSysService.convertFileResult(out sentMent, simpleType, meaStr, arrStr);

                searchSentList[k].SrcSent = sentMent;

                k++;

            }

           


            this.Dispatcher.BeginInvoke(DispatcherPriority.SystemIdle, new AnsycMethod(Collapsed_loading));
            UIDisplyMethod UIdisply = new UIDisplyMethod(UpdateUI);

            _loading.Dispatcher.BeginInvoke(DispatcherPriority.Normal, UIdisply, searchSentList);
        }

        /// <summary>
        /// Row headers show 1-based positions, so GetIndex 0 is displayed as 1.
        /// </summary>
        private void gvSentLib_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            //网格内添加序列
            e.Row.Header = e.Row.GetIndex()+1;
        }



        /// <summary>
        /// Type 3 search over the student exercise sentences through StuExerCorpusSearch. It works
        /// like SimleReg, but records are matched by StuExerSentId, their text is in SentContent,
        /// and the result goes to UpdateStuUI.
        /// </summary>
        protected void StuExerSimleReg()
        {
            setSentList();

            string searchKey = WriteSys.Properties.Settings.Default.searchKey;

            // setSentList does not clear stuExerSentList, so even right after a type change the
            // new student result is combined with the previous one when either combining option is
            // on.
            List<WriteSysLinq.DB.StuExerSent> oldStuExerSentLiblist = stuExerSentList;

            string simpleText = g_SearchKey;
            string strInfo = "";
            string strExceptionInfo = "";
            WriteSysLinq.DB.StuExerSent[] searchStuExerSentList;

            int icount = myWriteSysService.StuExerCorpusSearch(out searchStuExerSentList, out strInfo, out strExceptionInfo,
                simpleType, simpleText, g_StartCount, g_themeId);

            if (searchKey.Trim() == "")
            {
                searchKey = simpleText;
            }
            else
            {
                searchKey = searchKey + "###" + simpleText;
            }


            WriteSys.Properties.Settings.Default.searchKey = searchKey;
            List<string> patternList = new List<string>();


            Regex r = new Regex("###");
            string[] arrStr = r.Split(searchKey);

            WriteSys.Properties.Settings.Default.hidPatten = strExceptionInfo;

            List<WriteSysLinq.DB.StuExerSent> listStuExerSent = searchStuExerSentList.ToList();

            List<WriteSysLinq.DB.StuExerSent> AndOrStuExerSent = new List<WriteSysLinq.DB.StuExerSent>();

            if (oldStuExerSentLiblist != null)
            {
                if (g_RBlIsCheck)
                {
                    foreach (var se in listStuExerSent)
                    {
                        // Intersection by StuExerSentId: old {5,6} and new {6,7} give {6}.
                        if (oldStuExerSentLiblist.Where(p => p.StuExerSentId == se.StuExerSentId).Select(p => p.StuExerSentId).Count() > 0)
                        {

                            AndOrStuExerSent.Add(se);

                        }
                    }

                    searchStuExerSentList = AndOrStuExerSent.ToArray();
                }


                // Union by StuExerSentId adds the new records first and then the old ones not yet
                // present, so old {5,6} and new {6,7} give {6,7,5}.
                if (g_RB2IsCheck)
                {
                    foreach (var se in listStuExerSent)
                    {
                        if (AndOrStuExerSent.Where(p => p.StuExerSentId == se.StuExerSentId).Select(p => p.StuExerSentId).Count() <= 0)
                        {
                            AndOrStuExerSent.Add(se);
                        }
                    }


                    foreach (var se2 in oldStuExerSentLiblist)
                    {
                        if (AndOrStuExerSent.Where(p => p.StuExerSentId == se2.StuExerSentId).Select(p => p.StuExerSentId).Count() <= 0)
                        {
                            AndOrStuExerSent.Add(se2);
                        }
                    }

                    searchStuExerSentList = AndOrStuExerSent.ToArray();
                }
            }

            // Stored as the previous student result before the loop below rewrites SentContent.
            stuExerSentList = searchStuExerSentList.ToList();

            int k = 0;


            foreach (var item in searchStuExerSentList)
            {
                string sentMent = "";
                // SentContent is stripped of the red font tags and replaced by the service's
                // marked-up text for every key in the history.
                string meaStr = item.SentContent.ToString().Replace("<fontcolor=red>", "").Replace("</font>", "");
                myWriteSysService.convertFileResult(out sentMent, simpleType, meaStr, arrStr);

                searchStuExerSentList[k].SentContent = sentMent;

                k++;

            }


            // The same dispatcher posts as the sentence-library searches, except that UpdateStuUI
            // fills the student grid.
            this.Dispatcher.BeginInvoke(DispatcherPriority.SystemIdle, new AnsycMethod(Collapsed_loading));
            UIStuDisplyMethod UIdisply = new UIStuDisplyMethod(UpdateStuUI);

            _loading.Dispatcher.BeginInvoke(DispatcherPriority.Normal, UIdisply, searchStuExerSentList);
        }

        /// <summary>
        /// Type 1 search over the student exercise sentences. It follows StuExerSimleReg, but the
        /// key is sent and recorded in the history as \b + key + \b.
        /// </summary>
        protected void StuExerSimleMarksman()
        {
            setSentList();

            string searchKey = WriteSys.Properties.Settings.Default.searchKey;

            List<WriteSysLinq.DB.StuExerSent> oldStuExerSentLiblist = stuExerSentList;

            string simpleText = "\\b" + g_SearchKey + "\\b";
            string strInfo = "";
            string strExceptionInfo = "";
            WriteSysLinq.DB.StuExerSent[] searchStuExerSentList;

            int icount = myWriteSysService.StuExerCorpusSearch(out searchStuExerSentList, out strInfo, out strExceptionInfo,
                simpleType, simpleText, g_StartCount, g_themeId);

            if (searchKey.Trim() == "")
            {
                searchKey = simpleText;
            }
            else
            {
                searchKey = searchKey + "###" + simpleText;
            }
            WriteSys.Properties.Settings.Default.searchKey = searchKey;
            List<string> patternList = new List<string>();



            Regex r = new Regex("###");
            string[] arrStr = r.Split(searchKey);

            WriteSys.Properties.Settings.Default.hidPatten = strExceptionInfo;

            List<WriteSysLinq.DB.StuExerSent> listSent = searchStuExerSentList.ToList();

            List<WriteSysLinq.DB.StuExerSent> AndOrSent = new List<WriteSysLinq.DB.StuExerSent>();

            if (oldStuExerSentLiblist != null)
            {
                if (g_RBlIsCheck)
                {
                    foreach (var se in listSent)
                    {
                        if (oldStuExerSentLiblist.Where(p => p.StuExerSentId == se.StuExerSentId).Select(p => p.StuExerSentId).Count() > 0)
                        {

                            AndOrSent.Add(se);

                        }
                    }

                    searchStuExerSentList = AndOrSent.ToArray();
                }


                if (g_RB2IsCheck)
                {
                    foreach (var se in listSent)
                    {
                        if (AndOrSent.Where(p => p.StuExerSentId == se.StuExerSentId).Select(p => p.StuExerSentId).Count() <= 0)
                        {
                            AndOrSent.Add(se);
                        }
                    }


                    foreach (var se2 in oldStuExerSentLiblist)
                    {
                        if (AndOrSent.Where(p => p.StuExerSentId == se2.StuExerSentId).Select(p => p.StuExerSentId).Count() <= 0)
                        {
                            AndOrSent.Add(se2);
                        }
                    }

                    searchStuExerSentList = AndOrSent.ToArray();
                }
            } 


            stuExerSentList = searchStuExerSentList.ToList();

            //--------------

            int m = 0;
            foreach (var item in searchStuExerSentList)
            {
                string sentMent = "";
                string meaStr = item.SentContent.ToString().Replace("<fontcolor=red>", "").Replace("</font>", "");
                myWriteSysService.convertFileResult(out sentMent, simpleType, meaStr, arrStr);

                searchStuExerSentList[m].SentContent = sentMent;

                m++;

            }

            this.Dispatcher.BeginInvoke(DispatcherPriority.SystemIdle, new AnsycMethod(Collapsed_loading));
            UIStuDisplyMethod UIdisply = new UIStuDisplyMethod(UpdateStuUI);

            _loading.Dispatcher.BeginInvoke(DispatcherPriority.Normal, UIdisply, searchStuExerSentList);
        }


        /// <summary>
        /// Type 2 search over the student exercise sentences. The key is sent as typed, and the
        /// flow matches StuExerSimleReg, including combining with the previous stuExerSentList.
        /// </summary>
        protected void StuExerSimleVague()
        {
            setSentList();
            string searchKey = WriteSys.Properties.Settings.Default.searchKey;

            List<WriteSysLinq.DB.StuExerSent> oldStuExerSentLiblist = stuExerSentList;
            string simpleText = g_SearchKey;
            string strInfo = "";
            string strExceptionInfo = "";
            WriteSysLinq.DB.StuExerSent[] searchStuExerSentList;

            int icount = myWriteSysService.StuExerCorpusSearch(out searchStuExerSentList, out strInfo, out strExceptionInfo,
                simpleType, simpleText, g_StartCount, g_themeId);



            if (searchKey.Trim() == "")
            {
                searchKey = simpleText;
            }
            else
            {
                searchKey = searchKey + "###" + simpleText;
            }
            WriteSys.Properties.Settings.Default.searchKey = searchKey;
            List<string> patternList = new List<string>();



            Regex r = new Regex("###");
            string[] arrStr = r.Split(searchKey);

            WriteSys.Properties.Settings.Default.hidPatten = strExceptionInfo;


            List<WriteSysLinq.DB.StuExerSent> listSent = searchStuExerSentList.ToList();

            List<WriteSysLinq.DB.StuExerSent> AndOrSent = new List<WriteSysLinq.DB.StuExerSent>();

            if (oldStuExerSentLiblist != null)
            {
                if (g_RBlIsCheck)
                {
                    foreach (var se in listSent)
                    {
                        if (oldStuExerSentLiblist.Where(p => p.StuExerSentId == se.StuExerSentId).Select(p => p.StuExerSentId).Count() > 0)
                        {

                            AndOrSent.Add(se);

                        }
                    }

                    searchStuExerSentList = AndOrSent.ToArray();
                }


                if (g_RB2IsCheck)
                {
                    foreach (var se in listSent)
                    {
                        if (AndOrSent.Where(p => p.StuExerSentId == se.StuExerSentId).Select(p => p.StuExerSentId).Count() <= 0)
                        {
                            AndOrSent.Add(se);
                        }
                    }


                    foreach (var se2 in oldStuExerSentLiblist)
                    {
                        if (AndOrSent.Where(p => p.StuExerSentId == se2.StuExerSentId).Select(p => p.StuExerSentId).Count() <= 0)
                        {
                            AndOrSent.Add(se2);
                        }
                    }

                    searchStuExerSentList = AndOrSent.ToArray();
                }
            } 


            stuExerSentList = searchStuExerSentList.ToList();

            //---------结束---------------

            int k = 0;

            foreach (var item in searchStuExerSentList)
            {
                string sentMent = "";
                string meaStr = item.SentContent.ToString().Replace("<fontcolor=red>", "").Replace("</font>", "");
                myWriteSysService.convertFileResult(out sentMent, simpleType, meaStr, arrStr);

                searchStuExerSentList[k].SentContent = sentMent;

                k++;

            }




            this.Dispatcher.BeginInvoke(DispatcherPriority.SystemIdle, new AnsycMethod(Collapsed_loading));
            UIStuDisplyMethod UIdisply = new UIStuDisplyMethod(UpdateStuUI);

            _loading.Dispatcher.BeginInvoke(DispatcherPriority.Normal, UIdisply, searchStuExerSentList);
        }

        /// <summary>
        /// Type 4 search over the student exercise sentences. The key is sent as typed, and the
        /// result is combined, highlighted and shown exactly as in StuExerSimleReg.
        /// </summary>
        protected void StuExerSimleRope()
        {
            setSentList();
            string searchKey = WriteSys.Properties.Settings.Default.searchKey;
            List<WriteSysLinq.DB.StuExerSent> oldStuExerSentLiblist = stuExerSentList;
            string simpleText = g_SearchKey;
            string strInfo = "";
            string strExceptionInfo = "";
            WriteSysLinq.DB.StuExerSent[] searchStuExerSentList;

            int icount = myWriteSysService.StuExerCorpusSearch(out searchStuExerSentList, out strInfo, out strExceptionInfo,
                simpleType, simpleText, g_StartCount, g_themeId);




            if (searchKey.Trim() == "")
            {
                searchKey = simpleText;
            }
            else
            {
                searchKey = searchKey + "###" + simpleText;
            }
            WriteSys.Properties.Settings.Default.searchKey = searchKey;
            List<string> patternList = new List<string>();



            Regex r = new Regex("###");
            string[] arrStr = r.Split(searchKey);

            WriteSys.Properties.Settings.Default.hidPatten = strExceptionInfo;

            //-------------
            List<WriteSysLinq.DB.StuExerSent> listSent = searchStuExerSentList.ToList();

            List<WriteSysLinq.DB.StuExerSent> AndOrSent = new List<WriteSysLinq.DB.StuExerSent>();

            if (oldStuExerSentLiblist != null)
            {
                if (g_RBlIsCheck)
                {
                    foreach (var se in listSent)
                    {
                        if (oldStuExerSentLiblist.Where(p => p.StuExerSentId == se.StuExerSentId).Select(p => p.StuExerSentId).Count() > 0)
                        {
                            AndOrSent.Add(se);
                        }
                    }

                    searchStuExerSentList = AndOrSent.ToArray();
                }


                if (g_RB2IsCheck)
                {
                    foreach (var se in listSent)
                    {
                        if (AndOrSent.Where(p => p.StuExerSentId == se.StuExerSentId).Select(p => p.StuExerSentId).Count() <= 0)
                        {
                            AndOrSent.Add(se);
                        }
                    }


                    foreach (var se2 in oldStuExerSentLiblist)
                    {
                        if (AndOrSent.Where(p => p.StuExerSentId == se2.StuExerSentId).Select(p => p.StuExerSentId).Count() <= 0)
                        {
                            AndOrSent.Add(se2);
                        }
                    }

                    searchStuExerSentList = AndOrSent.ToArray();
                }
            }


            stuExerSentList = searchStuExerSentList.ToList();

            //----------结束 --------

            int k = 0;


            foreach (var item in searchStuExerSentList)
            {
                string sentMent = "";
                string meaStr = item.SentContent.ToString().Replace("<fontcolor=red>", "").Replace("</font>", "");
                myWriteSysService.convertFileResult(out sentMent, simpleType, meaStr, arrStr);

                searchStuExerSentList[k].SentContent = sentMent;

                k++;

            }




            this.Dispatcher.BeginInvoke(DispatcherPriority.SystemIdle, new AnsycMethod(Collapsed_loading));
            UIStuDisplyMethod UIdisply = new UIStuDisplyMethod(UpdateStuUI);

            _loading.Dispatcher.BeginInvoke(DispatcherPriority.Normal, UIdisply, searchStuExerSentList);


        }

        /// <summary>
        /// Clears the shared key history and both static result lists, so the next window opened
        /// does not combine with or highlight against this window's searches.
        /// </summary>
        private void Window_Closed(object sender, EventArgs e)
        {
            WriteSys.Properties.Settings.Default.searchKey = "";

            sentList = null;
            stuExerSentList = null;
        }

        /// <summary>
        /// Changing library changes the row count, so the range list is rebuilt. The theme list
        /// only narrows sentence-library counts and searches, so it is enabled here.
        /// </summary>
        private void rdSentLib_Checked(object sender, RoutedEventArgs e)
        {
            getConfine();
            ddlThemes.IsEnabled = true ;
        }

        /// <summary>
        /// Student exercise sentences are counted without a theme, so the theme list is disabled
        /// before the ranges are rebuilt.
        /// </summary>
        private void rdStuExerSentLib_Checked(object sender, RoutedEventArgs e)
        {
            ddlThemes.IsEnabled = false ;
            getConfine();
        }

        /// <summary>
        /// A different theme gives a different sentence-library row count, so the 1000-row ranges
        /// are rebuilt.
        /// </summary>
        private void ddlThemes_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            getConfine();
        }

      

       

      
    }
}
