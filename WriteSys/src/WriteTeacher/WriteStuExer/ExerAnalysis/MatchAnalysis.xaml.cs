/*
 * Lets a user search the students' exercise sentences with a keyword, an included word, an
 * excluded word and left and right distances, and lists the matching sentences and their
 * highlighted fragments. On load, the distance lists and the range list are filled; the range list
 * holds the stored sentence count in steps of 1000. The start button validates the input and
 * copies it into the public fields. It then runs one of four search methods on a background
 * delegate. Each method calls the service, converts each sentence and posts the results back to
 * the dispatcher for the two grids.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.ServiceModel;
using System.Text.RegularExpressions;
using System.Windows.Threading;
using WriteSysUtil;
using WriteSysLinq.DB;

namespace WriteSys.WriteTeacher.WriteStuExer.ExerAnalysis
{
    /// <summary>
    /// MatchAnalysis.xaml 的交互逻辑
    /// </summary>
    public partial class MatchAnalysis : Window
    {


        /// <summary>
        /// Created once in the constructor and shared by the UI thread (getConfine) and the
        /// background search methods.
        /// </summary>
        private WriteSysService.WriteSysServiceClient myWriteSysService = null;
        /// <summary>
        /// The g_ fields are written by button1_Click on the UI thread and read by the background
        /// search methods, so a search uses whatever values they held when its worker started.
        /// </summary>
        public string g_SearchKey = "";
        public string g_leftWord = "";
        public string g_rightWord = "";
        public int g_leftDistance = 0;
        public int g_rightDistance = 0;
        public int g_StartCount = 0;
        /// <summary>
        /// Passed unchanged to every search; this window never assigns it, so it holds 0 unless set
        /// through the public field.
        /// </summary>
        public int g_themeId = 0;
        /// <summary>
        /// Search mode 1 to 4 taken from the radio buttons; it also picks which search method runs
        /// and is passed to both service calls.
        /// </summary>
        private int type = 0;


        /// <summary> 
        /// 搜索句库的委托 
        /// </summary> 
        public delegate void SearchMethod();
        /// <summary> 
        /// 更新界面的委托 
        /// </summary> 
        public delegate void UIDisplyMethod(SentLib[] sentList);
        /// <summary>
        /// Signature of UpdateStuUI, so a worker thread can post the result array to the
        /// dispatcher.
        /// </summary>
        public delegate void UIStuDisplyMethod(StuExerSent[] sentList);
        public MatchAnalysis()
        {
            InitializeComponent();
            // The client must exist before Window_Loaded, because getConfine calls it straight
            // away.
            myWriteSysService = WcfManager.GetWriteSysService();
        }

        /// <summary>
        /// 获取范围
        /// </summary>
        public void getConfine()
        {
            {
                // Any service or binding failure is swallowed, which leaves the range list as it
                // was.
                try
                {
                    int sentLibCount = 0;
                    sentLibCount = myWriteSysService.GetAllStuExerSentLibCount();
                    List<string> bigList = new List<string>();

                    List<ConfineEntity> confineList = new List<ConfineEntity>();

                    string str = "";
                    if (sentLibCount != 0)
                    {
                        int num = 0;
                        // Ceiling of count / 1000, giving the number of range entries. For
                        // example, 2500 gives (2499 / 1000) + 1 = 3, and exactly 1000 gives 999 /
                        // 1000 + 1 = 1.
                        num = ((sentLibCount - 1) / 1000) + 1;
                        for (int k = 0; k < num; k++)
                        {
                            // The last range ends at the real count instead of a full block. With
                            // 2500 rows the entries are "1~1000", "1001~2000" and "2001~2500".
                            if (k == num - 1)
                            {

                                str = (k * 1000 + 1) + "~" + sentLibCount;
                                ConfineEntity item1 = new ConfineEntity();
                                item1.Text = str;
                                // Value is the 1-based block number, not a row offset.
                                // button1_Click turns it into g_StartCount.
                                item1.Value = (k + 1).ToString();
                                confineList.Add(item1);
                            }
                            else
                            {
                                // k * 1000 + 999 + 1 equals (k + 1) * 1000, the end of a full
                                // block.
                                str = (k * 1000 + 1) + "~" + (k * 1000 + 999 + 1);
                                ConfineEntity item2 = new ConfineEntity();
                                item2.Text = str;
                                item2.Value = (k + 1).ToString();
                                confineList.Add(item2);

                            }

                        }

                    }
                    else
                    {
                        // With no sentences there is still one selectable entry, so g_StartCount
                        // still gets the value 1 when searching.
                        ConfineEntity item3 = new ConfineEntity();
                        item3.Text = "无数据";
                        item3.Value = "1";
                        confineList.Add(item3);
                    }

                    ddlConfine.ItemsSource = confineList;
                    // Selecting the first entry means a search without user action starts from
                    // block 1.
                    if (confineList.Count > 0)
                        ddlConfine.SelectedIndex = 0;
                }
                catch (Exception) { }
            }
        }

        /// <summary>
        /// 限制下拉框
        /// </summary>
        private void LoadCbo()
        {
            // Fills both distance lists with the strings "1" to "5". button1_Click reads the
            // selected text back with Convert.ToInt32.
            for (int i = 1; i <= 5; i++)
            {
                this.ListleftDistance.Items.Add(i.ToString());
            }
            for (int i = 1; i <= 5; i++)
            {
                this.ListrightDistance.Items.Add(i.ToString());
            }
            // Pre-selecting index 0 gives both distances the value 1, so the conversion in
            // button1_Click does not see empty text.
            ListleftDistance.SelectedIndex = 0;
            ListrightDistance.SelectedIndex = 0;
        }
        /// <summary>
        /// 窗口加载事件
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // The distance lists are filled before the range lookup, so they are ready even if the
            // service call in getConfine fails.
            LoadCbo();
            getConfine();

        }

        /// <summary>
        /// 更新用户界面的值 
        /// </summary> 
        /// <param name="sentList"></param> 
        private void UpdateUI(SentLib[] sentList)
        {
            // Binds library sentences to gvSentLib and hides the overlay. It is meant to run on
            // the UI thread through UIDisplyMethod.
            _loading.Visibility = System.Windows.Visibility.Collapsed;
            gvSentLib.ItemsSource = sentList;
            
        }

        /// <summary>
        /// 更新用户界面的学生打的值 
        /// </summary> 
        /// <param name="StuSentList"></param> 
        private void UpdateStuUI(StuExerSent[] StuSentList)
        {
            // Runs on the UI thread via the dispatcher. It hides the overlay, fills the sentence
            // grid and then extracts the highlighted fragments for gvSentTerm.
            _loading.Visibility = System.Windows.Visibility.Collapsed;
            gvStuExerSentLib.ItemsSource = StuSentList;
            ShowSent(StuSentList);
        }


        /// <summary>
        /// Collects the text inside every red, blue or green font tag of each sentence, in order.
        /// For example, "a&lt;fontcolor=red&gt;good&lt;/font&gt;b" yields "good".
        /// </summary>
        private void ShowSent(StuExerSent[] list)
        {
            List<string> strArray = new List<string>();
            try
            {
                // The lazy .*? stops at the first closing tag, so two highlighted parts in one
                // sentence become two entries instead of one span.
                Regex reg = new Regex(@"(<fontcolor=(red|blue|green)>.*?</font>)", RegexOptions.IgnoreCase);
                MatchCollection mc;
                foreach (StuExerSent sent in list)
                {
                    mc = reg.Matches(sent.SentContent);

                    foreach (Match match in mc)
                    {
                        string str = match.Value;
                        str = str.Replace("</font>", "");
                        str = str.Replace("<fontcolor=red>", "");
                        str = str.Replace("<fontcolor=blue>", "");
                        str = str.Replace("<fontcolor=green>", "");
                        strArray.Add(str);
                    }
                }
            }
            catch (Exception) { }
             // This line sits outside the try. If one sentence throws, for example on null
             // content, the fragments gathered so far are still shown.
             gvSentTerm.ItemsSource = strArray;
        }



        /// <summary>
        /// Dispatcher callback signature. Collapsed_loading returns a string only to fit it, and
        /// the value is not read.
        /// </summary>
        public delegate string AnsycMethod();

        private string Collapsed_loading()
        {
            _loading.Visibility = System.Windows.Visibility.Collapsed;
            return "2";
        }

        /// <summary>
        /// Runs on a thread-pool thread when a search delegate finishes. AsyncState is the delegate
        /// itself, passed as the state argument of BeginInvoke.
        /// </summary>
        private void SearchCompleted(IAsyncResult ar)
        {
            try
            {
                ((MatchAnalysis.SearchMethod)ar.AsyncState).EndInvoke(ar);
            }
            catch (Exception)
            {
                // EndInvoke rethrows any exception from the worker. Since this is not the UI
                // thread, the overlay is hidden through the dispatcher so it does not stay visible
                // after a failed search.
                this.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new MatchAnalysis.AnsycMethod(this.Collapsed_loading));
            }
        }

        //开始搜索
        private void button1_Click(object sender, RoutedEventArgs e)
        {
            // Invalid distance text makes Convert.ToInt32 throw. The empty catch then ends the
            // click silently before the overlay is shown.
            try
            {
                // Fields are set before validation, so they keep the rejected values even when the
                // click returns early.
                g_SearchKey = this.txtKeyWord.Text.ToString().Trim();
                g_leftWord = this.txtleftWord.Text.ToString().Trim();
                g_rightWord = this.txtrightWord.Text.ToString().Trim();
                g_leftDistance = Convert.ToInt32(this.ListleftDistance.Text.ToString().Trim());
                g_rightDistance = Convert.ToInt32(this.ListrightDistance.Text.ToString().Trim());           

                //空判断
                if (g_SearchKey.Trim() == "")
                {
                    MessageBox.Show("请输入关键字");
                    this.txtKeyWord.Focus();
                    return;
                }
                if (g_leftWord.Trim() == "")
                {
                    MessageBox.Show("请输入包含词");
                    this.txtleftWord.Focus();
                    return;
                }
                if (g_rightWord.Trim() == "")
                {
                    MessageBox.Show("请输入不包含词");
                    this.txtrightWord.Focus();
                    return;
                }
           

                // The overlay is shown only after all three text checks pass.
                _loading.Visibility = System.Windows.Visibility.Visible;
                //开始第几个
                ConfineEntity cat = (ddlConfine.SelectedItem as ConfineEntity);
                // If no range is selected, g_StartCount keeps its previous value.
                if (cat != null)
                {
                    g_StartCount = Convert.ToInt32(cat.Value);
                }

                //判断radiobutton点的是哪个

                if (rb1.IsChecked == true)
                {
                    // Each radio button is checked in turn and the last checked one wins. If none
                    // is checked, type keeps its previous value, and while it is still 0 no search
                    // branch runs.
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
                // The search results go to gvStuExerSentLib, so the other grid is hidden first.
                gvSentLib.Visibility = System.Windows.Visibility.Collapsed;//当前的数据库隐藏
                gvStuExerSentLib.Visibility = System.Windows.Visibility.Visible;//学生的显示出来

                //根据不同的选择加载不同的数据
                if (type == 1)
                {
                    MatchAnalysis.SearchMethod myAsyncDelegate = new MatchAnalysis.SearchMethod(this.StuExerCorpusExactDataSource);
                    // Delegate BeginInvoke moves the service call off the UI thread so the window
                    // stays responsive. SearchCompleted calls EndInvoke and hides the overlay if
                    // the search fails.
                    myAsyncDelegate.BeginInvoke(new AsyncCallback(this.SearchCompleted), myAsyncDelegate);
                }
                if (type == 2)
                {
                    MatchAnalysis.SearchMethod myAsyncDelegate = new MatchAnalysis.SearchMethod(this.StuExerCorpusVagueLimitDataSource);
                    myAsyncDelegate.BeginInvoke(new AsyncCallback(this.SearchCompleted), myAsyncDelegate);
                }
                if (type == 3)
                {
                    MatchAnalysis.SearchMethod myAsyncDelegate = new MatchAnalysis.SearchMethod(this.StuExerCorpusRegexDataSource);
                    myAsyncDelegate.BeginInvoke(new AsyncCallback(this.SearchCompleted), myAsyncDelegate);
                }
                if (type == 4)
                {
                    MatchAnalysis.SearchMethod myAsyncDelegate = new MatchAnalysis.SearchMethod(this.StuExerCorpusRuleDataSource);
                    myAsyncDelegate.BeginInvoke(new AsyncCallback(this.SearchCompleted), myAsyncDelegate);
                }
            }
            catch (Exception) { }
        }

        /// <summary> 
        /// 搜索打的数据 
        /// </summary> 
        protected void StuExerCorpusExactDataSource()
        {

            // The shared fields are copied into locals at the start. The service call and the
            // conversion loop then use one consistent set of inputs even if a later click
            // overwrites the fields. type is still read from the field each time it is used.
            string g_SearchKey = this.g_SearchKey;
            string g_leftWord = this.g_leftWord;
            string g_rightWord = this.g_rightWord;
            int g_leftDistance = this.g_leftDistance;
            int g_rightDistance = this.g_rightDistance;
            string getSql = "";
            string path = "";
            StuExerSent[] StuSent;
            int g_StartCount = this.g_StartCount;
            int g_themeId = this.g_themeId;

            //返回数据的条数
            int rucount = myWriteSysService.StuExerCorpusLimitSearch(out StuSent, out getSql, out path, type, g_SearchKey, g_leftWord, g_rightWord, g_leftDistance, g_rightDistance,g_StartCount, g_themeId);
            // u runs in step with the foreach, so each converted string replaces the content of
            // the sentence it came from.
            int u = 0;
            foreach (StuExerSent stu in StuSent)
            {
                string str = "";
                // The service rewrites each sentence for display using the same mode and inputs.
                // The result is trimmed before it is stored.
                myWriteSysService.convertLimitResult(out str, type, stu.SentContent.ToString(), g_SearchKey, g_leftWord, g_rightWord, g_leftDistance, g_rightDistance);
                StuSent[u].SentContent = str.Trim();
                u++;

            }
            // Both posts go to the UI thread. Normal priority runs before SystemIdle, so the grids
            // are filled before Collapsed_loading runs, and UpdateStuUI also hides the overlay
            // itself.
            this.Dispatcher.BeginInvoke(DispatcherPriority.SystemIdle, new MatchAnalysis.AnsycMethod(this.Collapsed_loading));
                //更新用户界面
                UIStuDisplyMethod myUpdateUIDelegate = new UIStuDisplyMethod(UpdateStuUI);
               
                // The cast passes the whole array as the single argument that UpdateStuUI
                // receives.
                _loading.Dispatcher.BeginInvoke(DispatcherPriority.Normal, myUpdateUIDelegate, (object)StuSent);     
        }

        /// <summary>
        /// Runs the same steps as the other search methods. The search mode reaches the service
        /// only through type.
        /// </summary>
        protected void StuExerCorpusRuleDataSource()
        {

            string g_SearchKey = this.g_SearchKey;
            string g_leftWord = this.g_leftWord;
            string g_rightWord = this.g_rightWord;
            int g_leftDistance = this.g_leftDistance;
            int g_rightDistance = this.g_rightDistance;
            string getSql = "";
            string path = "";
            StuExerSent[] StuSent;
            int g_StartCount = this.g_StartCount;
            int g_themeId = this.g_themeId;
            //返回数据的条数
            int rucount = myWriteSysService.StuExerCorpusLimitSearch(out StuSent, out getSql, out path, type, g_SearchKey, g_leftWord, g_rightWord, g_leftDistance, g_rightDistance,g_StartCount, g_themeId);

            int u = 0;
            foreach (StuExerSent stu in StuSent)
            {
                string str = "";
                myWriteSysService.convertLimitResult(out str, type, stu.SentContent.ToString(), g_SearchKey, g_leftWord, g_rightWord, g_leftDistance, g_rightDistance);
                StuSent[u].SentContent = str.Trim();
                u++;
            }



            this.Dispatcher.BeginInvoke(DispatcherPriority.SystemIdle, new MatchAnalysis.AnsycMethod(this.Collapsed_loading));
            //更新用户界面
            UIStuDisplyMethod myUpdateUIDelegate = new UIStuDisplyMethod(UpdateStuUI);

            _loading.Dispatcher.BeginInvoke(DispatcherPriority.Normal, myUpdateUIDelegate, (object)StuSent);     
        }
        /// <summary>
        /// Runs the same steps as the other search methods, with mode 3 arriving through type.
        /// </summary>
        protected void StuExerCorpusRegexDataSource()
        {

            string g_SearchKey = this.g_SearchKey;
            string g_leftWord = this.g_leftWord;
            string g_rightWord = this.g_rightWord;
            int g_leftDistance = this.g_leftDistance;
            int g_rightDistance = this.g_rightDistance;
            string getSql = "";
            string path = "";
            StuExerSent[] StuSent;
            int g_StartCount = this.g_StartCount;
            int g_themeId = this.g_themeId;
            //返回数据的条数
            int rucount = myWriteSysService.StuExerCorpusLimitSearch(out StuSent, out getSql, out path, type, g_SearchKey, g_leftWord, g_rightWord, g_leftDistance, g_rightDistance,g_StartCount, g_themeId);
            int u = 0;
            foreach (StuExerSent stu in StuSent)
            {
                string str = "";
                myWriteSysService.convertLimitResult(out str, type, stu.SentContent.ToString(), g_SearchKey, g_leftWord, g_rightWord, g_leftDistance, g_rightDistance);
                StuSent[u].SentContent = str.Trim();
                u++;

            }
           
            this.Dispatcher.BeginInvoke(DispatcherPriority.SystemIdle, new MatchAnalysis.AnsycMethod(this.Collapsed_loading));
            //更新用户界面
            UIStuDisplyMethod myUpdateUIDelegate = new UIStuDisplyMethod(UpdateStuUI);

            _loading.Dispatcher.BeginInvoke(DispatcherPriority.Normal, myUpdateUIDelegate, (object)StuSent);  
        }
        /// <summary>
        /// Runs the same steps as the other search methods, with mode 2 arriving through type.
        /// </summary>
        protected void StuExerCorpusVagueLimitDataSource()
        {

            string g_SearchKey = this.g_SearchKey;
            string g_leftWord = this.g_leftWord;
            string g_rightWord = this.g_rightWord;
            int g_leftDistance = this.g_leftDistance;
            int g_rightDistance = this.g_rightDistance;
            string getSql = "";
            StuExerSent[] StuSent;
            string path = "";
            int g_StartCount = this.g_StartCount;
            int g_themeId = this.g_themeId;

            //返回数据的条数
            int rucount = myWriteSysService.StuExerCorpusLimitSearch(out StuSent, out getSql, out path, type, g_SearchKey, g_leftWord, g_rightWord, g_leftDistance, g_rightDistance,g_StartCount, g_themeId);

            int u = 0;
            foreach (StuExerSent stu in StuSent)
            {
                string str = "";
                myWriteSysService.convertLimitResult(out str, type, stu.SentContent.ToString(), g_SearchKey, g_leftWord, g_rightWord, g_leftDistance, g_rightDistance);
                StuSent[u].SentContent = str.Trim();
                u++;
            }            
            this.Dispatcher.BeginInvoke(DispatcherPriority.SystemIdle, new MatchAnalysis.AnsycMethod(this.Collapsed_loading));
            //更新用户界面
            UIStuDisplyMethod myUpdateUIDelegate = new UIStuDisplyMethod(UpdateStuUI);

            _loading.Dispatcher.BeginInvoke(DispatcherPriority.Normal, myUpdateUIDelegate, (object)StuSent); 
        }

        private void gvSentLib_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            // Numbers rows from 1 in the row header, so the row at index 0 shows "1".
            e.Row.Header = e.Row.GetIndex() + 1;
        }

        private delegate string GetTextHandle(Control control);

        /// <summary>
        /// Asks the service for the count again and rebuilds the range list, which resets the
        /// selection to the first block.
        /// </summary>
        private void rdStuExerSentLib_Checked(object sender, RoutedEventArgs e)
        {
            getConfine();
        }
    }
}
