/*
 * A teacher window that picks one of the teacher's exercises and one of its classes, sends the
 * students' submitted texts to the service for analysis, and shows the results with a short
 * advisory tip. On load the exercise list is filled; selecting an exercise loads its classes. The
 * analysis button checks both selections and runs ReadMethod on a background thread. ReadMethod
 * flattens each rich-text submission to plain text, calls the service once, and hands the array
 * back through the Dispatcher to UpdateUI, which fills the visible grid and calls setMessage.
 * btnType and CurrCategoryId, set before and during a run, decide which grid gets the data and
 * which tip text appears.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Controls;
using WriteSys.Properties;
using WriteSysUtil;
using WriteSysEntity.DB;
using WriteSys.WriteSysService;
using System.ServiceModel;
using System.IO;
using System.Text;
using System.Xml;

namespace WriteSys.WriteTeacher.WriteStuExer.ExerAnalysis
{
    /// <summary>
    /// WeakPointAnalysis.xaml 的交互逻辑
    /// </summary>
    public partial class WeakPointAnalysis : Window
    {
        /// <summary>
        /// Id of the current teacher from application settings. It is used to fetch exercises and
        /// to keep only this teacher's own exercises in ClassExerBinding.
        /// </summary>
        int SysUserID = Settings.Default.teaId;
        private WriteSysServiceClient myWriteSysService = null;
        /// <summary>
        /// Current analysis mode, holding one of the four radio button names. It decides which grid
        /// btnRead_Click shows and which tip setMessage writes.
        /// </summary>
        string btnType = string.Empty;
        /// <summary>
        /// set and exer are assigned on the UI thread in btnRead_Click and then read by ReadMethod
        /// on the background thread, so they must be in place before the asynchronous call starts.
        /// </summary>
        ClassSet set = null;
        TeachExer exer = null;
        /// <summary>
        /// Category of the exercise last analysed. ReadMethod writes it and setMessage reads it
        /// later to choose the ContentAnalysis thresholds.
        /// </summary>
        int CurrCategoryId = 0;
        public WeakPointAnalysis()
        {
            InitializeComponent();
            myWriteSysService = WcfManager.GetWriteSysService();
        }

        

        #region "EventMethod"
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Binding selects the first exercise, which loads its classes. btnType is set
            // afterwards, so the first run defaults to word analysis.
            TeachExerBingind();
            btnType = "WordAnalysis";
        }
        #endregion

        #region "MyMethod"

        /// <summary>
        /// Loads the teacher's exercises into lbClassExer and selects the first one. Any service
        /// failure is swallowed, and an empty list is bound instead.
        /// </summary>
        public void TeachExerBingind()
        {
            List<TeachExer> teachExerList = new List<TeachExer>();
            try
            {
                // If the service returns null, the foreach throws. The catch then leaves
                // teachExerList empty.
                TeachExer[] teachExerArray = myWriteSysService.GetTeachExerByTeachIdAndExerTypeOrPubState(SysUserID, "1",null);

                foreach (TeachExer te in teachExerArray)
                {
                    if (te.ExerType == "1")
                    {
                        // The title is changed on the returned object itself. An exercise with
                        // ExerType "1" gets the exam suffix after its title is trimmed.
                        te.TeachExerTitle = te.TeachExerTitle.Trim() + "(考试)";
                    }
                    teachExerList.Add(te);
                }

            }
            catch (Exception)
            {

            }
            lbClassExer.ItemsSource = teachExerList;
            if (lbClassExer.Items.Count > 0)
            {
                // Changing the selection lets lbClassExer_SelectionChanged run ClassBind for this
                // exercise.
                lbClassExer.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Fills lbClassName with the classes of the selected exercise, selects the first class and
        /// stores it in set.
        /// </summary>
        public void ClassBind()
        {
            try
            {
                exer = lbClassExer.SelectedItem as TeachExer;
                if (exer != null)
                {
                    ClassSet[] classSetArray = myWriteSysService.GetClassSetbyExerId(exer.TeachExerID);
                    if (classSetArray != null)
                    {
                        // A null or empty result leaves lbClassName and set exactly as they were.
                        if (classSetArray.Any())
                        {
                            lbClassName.ItemsSource = classSetArray;
                            lbClassName.SelectedIndex = 0;
                            set = lbClassName.SelectedItem as ClassSet;
                        }
                    }
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Rebuilds the exercise list from the selected class. It keeps only exercises whose
        /// SysUserID matches this teacher and marks exams the same way TeachExerBingind does.
        /// </summary>
        public void ClassExerBinding()
        {

            set = lbClassName.SelectedItem as ClassSet;
            if (set != null)
            {

                List<TeachExer> teachExerList = new List<TeachExer>();
                try
                {
                    TeachExer[] teachExerArray = myWriteSysService.GetTeachExerByClassSetId(set.ClassSetID);

                    
                    var tempArray = teachExerArray.Where(m => m.SysUserID == SysUserID).ToArray();
                    foreach (TeachExer te in tempArray)
                    {
                        if (te.ExerType == "1")
                        {
                            te.TeachExerTitle = te.TeachExerTitle.Trim() + "(考试)";
                        }
                        teachExerList.Add(te);
                    }
                }
                catch (Exception)
                {

                }
                lbClassExer.ItemsSource = teachExerList;
                if (lbClassExer.Items.Count > 0)
                {
                    // Selecting an exercise here also reloads lbClassName through ClassBind.
                    lbClassExer.SelectedIndex = 0;
                }


            }
        }

        private void lbClassName_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
        }

        private void lbClassExer_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ClassBind(); 
        }

        /// <summary>
        /// Checks that a class and an exercise are chosen, shows the loading indicator, clears all
        /// four grids, and then starts ReadMethod asynchronously.
        /// </summary>
        private void btnRead_Click()
        {
            try
            {
                set = lbClassName.SelectedItem as ClassSet;
                if (set == null)
                {
                    MessageBox.Show("请选择班级!");
                    return;
                }
                exer = lbClassExer.SelectedItem as TeachExer;
                if (exer == null)
                {
                    MessageBox.Show("请选择作业!");
                    return;
                }

                // UpdateUI fills only visible grids, so the word grid is made visible in the
                // default mode to receive the results.
                if (btnType == "WordAnalysis")
                    dgWordAnalysis.Visibility = Visibility.Visible;
                _loading.Visibility = Visibility.Visible;
                dgWordAnalysis.ItemsSource = null;
                dgReadAnalysis.ItemsSource = null;
                dgContentAnalysis.ItemsSource = null;
                dgSentAnalysis.ItemsSource = null;
                if (set != null && exer != null)
                {
                    SearchMethod srchMethod = new SearchMethod((ReadMethod));
                    // BeginInvoke on the delegate runs ReadMethod on a thread-pool thread, which
                    // keeps the window responsive. Results return through the Dispatcher.
                    srchMethod.BeginInvoke(null, null);
                }
                else
                {
                    _loading.Visibility = Visibility.Hidden;
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Runs off the UI thread. It must not touch controls directly, so every UI change at the
        /// end is queued through the Dispatcher.
        /// </summary>
        protected void ReadMethod()
        {
            StuExerReadAnalysises[] sentList = null;
            try
            {
                if (set != null)
                {
                    if (exer != null)
                    {
                        List<StuExerEntity> stuInfoList = new List<StuExerEntity>();
                        // Fetches every student entry for this exercise with state "2".
                        StuExerEntity[] see = myWriteSysService.getStuExerInfoAllStuByExerState(exer.TeachExerID, "2");
                        //设置类型
                        CurrCategoryId = Convert.ToInt32(exer.CategoryID);
                        // Each new entity carries only the user id, the real name and the plain
                        // text. Null content becomes an empty string, so every returned student is
                        // still sent.
                        if (see != null && see.Count() > 0)
                        {
                            foreach (StuExerEntity se in see)
                            {
                                StuExerEntity sei = new StuExerEntity();
                                sei.SysUserID = se.SysUserID;
                                sei.RealName = se.RealName;
                                string StuExerContentStr = "";
                                if (se.StuExerContent != null)
                                {
                                    StuExerContentStr = se.StuExerContent;
                                    #region
                                    string plainText = GetDocumentText(StuExerContentStr);
                                    #endregion
                                    sei.StuExerContent = plainText;
                                    stuInfoList.Add(sei);
                                }
                                else
                                {
                                    sei.StuExerContent = "";
                                    stuInfoList.Add(sei);
                                }
                            }
                            // One service call covers the whole class. If see is null or empty,
                            // sentList stays null.
                            sentList = myWriteSysService.GetStuExerReadAnalysis(stuInfoList.ToArray());
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Any failure, including malformed XAML in one submission, ends the whole batch
                // with sentList null. UpdateUI then shows the no-student message.
                WriteSysLog.PrintLog(e.Message, "QueryMethod", "VocabularyManage.xaml.cs");
            }
            // Both queued calls hide the indicator. UpdateUI is queued at Normal priority, which
            // is above SystemIdle, so it generally runs first.
            this.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.SystemIdle, new AnsycMethod(Collapsed_loading));

            UIDisplyMethod uiDisplayMethod = new UIDisplyMethod(UpdateUI);
            _loading.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Normal, uiDisplayMethod, sentList);
            

        }

        /// <summary>
        /// Flattens a serialized flow document to plain text. For example, &lt;Paragraph&gt;&lt;Run
        /// Text="Hi"/&gt;&lt;LineBreak/&gt;&lt;Run&gt;there&lt;/Run&gt;&lt;/Paragraph&gt; gives
        /// "Hi\r\nthere\r\n". A Run that has both a Text attribute and child text contributes both.
        /// </summary>
        private static string GetDocumentText(string xaml)
        {
            StringBuilder sb = new StringBuilder();
            XmlReaderSettings settings = new XmlReaderSettings();
            // With DTDs prohibited and no resolver, input that contains a DOCTYPE throws
            // XmlException, and no external entity is fetched.
            settings.DtdProcessing = DtdProcessing.Prohibit;
            settings.XmlResolver = null;
            using (StringReader sr = new StringReader(xaml))
            using (XmlReader xr = XmlReader.Create(sr, settings))
            {
                while (xr.Read())
                {
                    switch (xr.NodeType)
                    {
                        case XmlNodeType.Element:
                            // LocalName ignores namespace prefixes, so prefixed and unprefixed
                            // elements match alike.
                            if (xr.LocalName == "Run")
                            {
                                string runText = xr.GetAttribute("Text");
                                if (runText != null)
                                {
                                    sb.Append(runText);
                                }
                            }
                            else if (xr.LocalName == "LineBreak")
                            {
                                sb.Append("\r\n");
                            }
                            break;
                        case XmlNodeType.Text:
                        case XmlNodeType.CDATA:
                        // Plain Whitespace nodes, such as indentation between elements, are not
                        // listed and are dropped.
                        case XmlNodeType.SignificantWhitespace:
                            sb.Append(xr.Value);
                            break;
                        case XmlNodeType.EndElement:
                            // A self-closing <Paragraph/> raises no EndElement node, so it adds no
                            // line break.
                            if (xr.LocalName == "Paragraph")
                            {
                                sb.Append("\r\n");
                            }
                            break;
                    }
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Runs on the UI thread. The same result array is bound to every visible grid.
        /// btnAnalysis_Click normally leaves only one grid visible.
        /// </summary>
        private void UpdateUI(StuExerReadAnalysises[] sentList)
        {
            _loading.Visibility = Visibility.Collapsed;
            if (sentList != null && sentList.Count() > 0)
            {
                if (dgWordAnalysis.Visibility == Visibility.Visible)
                    dgWordAnalysis.ItemsSource = sentList;
                if (dgSentAnalysis.Visibility == Visibility.Visible)
                    dgSentAnalysis.ItemsSource = sentList;
                if (dgReadAnalysis.Visibility == Visibility.Visible)
                    dgReadAnalysis.ItemsSource = sentList;
                if (dgContentAnalysis.Visibility == Visibility.Visible)
                {
                    dgContentAnalysis.ItemsSource = sentList;
                }


                //统计分析
                setMessage();
            }
            else
            {
                // This is reached both when no entries come back and when ReadMethod failed.
                MessageBox.Show("该作业没有学生完成!");
            }

        }


        /// <summary>
        /// Shows the tip for the current btnType. For ContentAnalysis, the readability, spelling
        /// and grammar thresholds depend on CurrCategoryId.
        /// </summary>
        private void setMessage()
        {
            tongji.Visibility = Visibility.Visible;
            string content = string.Empty;
            switch (btnType)
            {
                case "WordAnalysis":
                    content = "单词平均长度在4以内，若不在，请尽可能使用更多的高级词汇和复杂词汇。";
                    break;
                case "SentAnalysis":
                    content = "句子平均长度是在13-17之间，若不在，请加强句子，多使用一些长句子和复杂句子。";
                    break;
                case "ReadAnalysis":
                    content = "统计显示学生段落信息。";
                    break;
                case "ContentAnalysis":
                    //category 1 CET4四级 2 CET6六级 3 TEM4英专四级 4 TEM8英专八级 7 考研 10 12 文学  * 其余为默认设置
                    switch (CurrCategoryId)
                    {
                        case 1:
                            content = "文章的易读性级别在5以内，易读性在75以内，若不在，请加强训练词句的长度和复杂程度，拼写错误在5以内，若不在请查看文章中书写的是否仔细或者单词记错，语法错误在2以内，若不在，请查看文章中哪些地方语句不通顺，加强句子句型的使用训练。";
                            
                            break;
                        case 2:
                            content = "文章的易读性级别在6以内，易读性在55以内，若不在，请加强训练词句的长度和复杂程度，拼写错误在5以内，若不在请查看文章中书写的是否仔细或者单词记错，语法错误在2以内，若不在，请查看文章中哪些地方语句不通顺，加强句子句型的使用训练。";
                            break;
                        case 3:
                            content = "文章的易读性级别在6以内，易读性在65以内，若不在，请加强训练词句的长度和复杂程度，拼写错误在5以内，若不在请查看文章中书写的是否仔细或者单词记错，语法错误在2以内，若不在，请查看文章中哪些地方语句不通顺，加强句子句型的使用训练。";
                            break;
                        case 4:
                            content = "文章的易读性级别在8以内，易读性在45以内，若不在，请加强训练词句的长度和复杂程度，拼写错误在5以内，若不在请查看文章中书写的是否仔细或者单词记错，语法错误在2以内，若不在，请查看文章中哪些地方语句不通顺，加强句子句型的使用训练。";
                            break;
                        case 7:
                            content = "文章的易读性级别在5以内，易读性在75以内，若不在，请加强训练词句的长度和复杂程度，拼写错误在5以内，若不在请查看文章中书写的是否仔细或者单词记错，语法错误在2以内，若不在，请查看文章中哪些地方语句不通顺，加强句子句型的使用训练。";
                            break;
                        case 12:
                            content = "文章的易读性级别在8以内，易读性在55以内，若不在，请加强训练词句的长度和复杂程度，拼写错误在5以内，若不在请查看文章中书写的是否仔细或者单词记错，语法错误在2以内，若不在，请查看文章中哪些地方语句不通顺，加强句子句型的使用训练。";
                            break;
                        default:
                            content = "文章的易读性级别在7以内，易读性在70以内，若不在，请加强训练词句的长度和复杂程度，拼写错误在5以内，若不在请查看文章中书写的是否仔细或者单词记错，语法错误在2以内，若不在，请查看文章中哪些地方语句不通顺，加强句子句型的使用训练。";
                            break;
                        case 10:
                            content = "文章的易读性级别在5以内，易读性在75以内，若不在，请加强训练词句的长度和复杂程度，拼写错误在5以内，若不在请查看文章中书写的是否仔细或者单词记错，语法错误在2以内，若不在，请查看文章中哪些地方语句不通顺，加强句子句型的使用训练。";
                            break;
                    }
                    break;
            }

            tongji.Text = content;
        }

        /// <summary>
        /// The string return only satisfies the AnsycMethod signature. The caller here does not
        /// read it.
        /// </summary>
        private string Collapsed_loading()
        {
            _loading.Visibility = Visibility.Collapsed;
            return "2";
        }
        #endregion

        #region "UI"

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Shared handler for the mode radio buttons. It clears the tip and all results, collapses
        /// every grid, and then shows only the grid named by the button, so the analysis has to be
        /// run again.
        /// </summary>
        private void btnAnalysis_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                tongji.Text = "";
                dgWordAnalysis.ItemsSource = null;
                dgReadAnalysis.ItemsSource = null;
                dgContentAnalysis.ItemsSource = null;
                dgSentAnalysis.ItemsSource = null;
                RadioButton ra = sender as RadioButton;
                if (ra != null)
                {
                    if (ra.Name != null)
                    {
                        dgWordAnalysis.Visibility = Visibility.Collapsed;
                        dgSentAnalysis.Visibility = Visibility.Collapsed;
                        dgReadAnalysis.Visibility = Visibility.Collapsed;
                        dgContentAnalysis.Visibility = Visibility.Collapsed;

                        // A button with any other name leaves all grids collapsed and btnType
                        // unchanged.
                        switch (ra.Name)
                        {
                            case "WordAnalysis":
                                dgWordAnalysis.Visibility = Visibility.Visible;
                                btnType = ra.Name;
                                break;
                            case "SentAnalysis":
                                dgSentAnalysis.Visibility = Visibility.Visible;
                                btnType = ra.Name;
                                break;
                            case "ReadAnalysis":
                                dgReadAnalysis.Visibility = Visibility.Visible;
                                btnType = ra.Name;
                                break;
                            case "ContentAnalysis":
                                
                                tongji.Visibility=Visibility.Visible;
                                dgContentAnalysis.Visibility = Visibility.Visible;
                                btnType = ra.Name;
                                break;
                        }
                    }
                }
            }
            catch (Exception)
            {

            }

        }

        /// <summary>
        /// Entry point of the analysis button. Its validation and work are in btnRead_Click.
        /// </summary>
        private void btnAnalysis_Click_1(object sender, RoutedEventArgs e)
        {
            btnRead_Click();
        }
        #endregion

        /// <summary>
        /// SearchMethod starts the background read, AnsycMethod hides the indicator, and
        /// UIDisplyMethod carries the result array back to the UI thread.
        /// </summary>
        private delegate void SearchMethod();
        private delegate string AnsycMethod();

        private delegate void UIDisplyMethod(StuExerReadAnalysises[] sentList);
    }
}
