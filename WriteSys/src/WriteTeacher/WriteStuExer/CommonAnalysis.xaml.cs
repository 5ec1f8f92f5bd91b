/*
 * Runs a teacher's analysis window over reviewed student work for one exercise and class, in one
 * of three modes: word-class ratios, readability, or per-word usage. The exercise list is filled
 * on load, and each exercise selection reloads its class list, so `exer` and `set` hold the
 * current pair. The start button builds one grid column per student, saves that student order in
 * `Y_data1`, and runs the chosen fetch method on a thread-pool thread. Each fetch method calls the
 * service and then queues its results back to the UI thread through the Dispatcher. There an
 * update method fills the grid cells, using the saved student order to match columns to students.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Markup;
using WriteSys.WriteSysService;
using WriteSysEntity.DB;
using System.Data.SqlClient;
using System.Data;
using WriteSysUtil;
using System.IO;
using System.Text;
using System.Xml;

namespace WriteSys.WriteTeacher.WriteStuExer
{
    /// <summary>
    /// CommonAnalysis.xaml 的交互逻辑
    /// </summary>
    public partial class CommonAnalysis : Window
    {
        #region 私有变量
        /// <summary>
        /// Teacher id read from application settings and passed to every exercise query, so the
        /// window only lists this teacher's exercises.
        /// </summary>
        private int SysUserID = WriteSys.Properties.Settings.Default.teaId;
        /// <summary>
        /// Service proxy created once in the constructor and shared by the UI-thread handlers and
        /// the background fetch methods.
        /// </summary>
        private WriteSys.WriteSysService.WriteSysServiceClient myWriteSysService = null;
        /// <summary>
        /// Current mode: "Analysis", "Read" or "Compare". The mode buttons set it, and the start
        /// button reads it to choose which analysis to run.
        /// </summary>
        private string btnType = string.Empty;
        /// <summary>
        /// Class chosen for the analysis, set by ClassBind or the start button; the background
        /// fetch methods read it, so it must be set before they are started.
        /// </summary>
        private WriteSysEntity.DB.ClassSet set = null;
        /// <summary>
        /// Exercise chosen for the analysis, taken from lbClassExer's selection; background methods
        /// read its TeachExerID and CategoryID.
        /// </summary>
        private WriteSysEntity.DB.TeachExer exer = null;

        public int CURRENT = 0;//当前15行

        //学号数据 姓名
        private List<Student> Y_data1 = new List<Student>();
        /// <summary>
        /// Category of the exercise last run in readability mode, written by ReadMethod on the
        /// background thread and read by UpdateUI to choose the advice text.
        /// </summary>
        private int CurrCategoryId = 0;
        #endregion

        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public CommonAnalysis()
        {
            // The proxy is fetched after InitializeComponent; a selection change raised while the
            // XAML loads would reach ClassBind before myWriteSysService is set.
            InitializeComponent();
            myWriteSysService = WcfManager.GetWriteSysService();
        }
        #endregion

        #region Event Methods


        /// <summary>
        /// 窗口Loading事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Loading starts in word-class mode, matching what btnAnalysis_Click sets, so the
            // start button works without a mode click first.
            btnType = "Analysis";
            AnalysisTitle.Text = "词性分析";
            lbAnalysis.Visibility = Visibility.Visible;
            lbReadAnalysis.Visibility = Visibility.Collapsed;
            lbCompareAnalysis.Visibility = Visibility.Collapsed;

            //初始化学生作业
            TeachExerBingind();
        }

        /// <summary>
        /// Fills the exercise list with all of this teacher's exercises and selects the first one.
        /// Selecting it raises lbClassExer_SelectionChanged, which runs ClassBind and loads that
        /// exercise's classes, so one call sets up both lists.
        /// </summary>
        public void TeachExerBingind()
        {

            //先筛选出学生答题时间
            List<TeachExer> exerS = new List<TeachExer>();//班级作业
            try
            {
                // Query arguments are the teacher id, "1" and null; the returned objects are
                // changed in place below before being bound.
                TeachExer[] exers = myWriteSysService.GetTeachExerByTeachIdAndExerTypeOrPubState(SysUserID, "1", null);
                foreach (TeachExer m in exers)
                {
                    // Exercises whose ExerType is "1" get the "(考试)" suffix appended to their
                    // trimmed title, so exams stand out in the list.
                    if (m.ExerType == "1")
                    {
                        m.TeachExerTitle = m.TeachExerTitle.Trim() + "(考试)";
                    }
                    exerS.Add(m);

                }
            }
            catch (Exception ex)
            {
            }

            // If the service call throws, the empty catch leaves exerS with whatever was added so
            // far, possibly empty, and the list is still bound.
            this.lbClassExer.ItemsSource = exerS;
            // Selection only happens when something was bound; with an empty list no class loading
            // is triggered and `exer` stays as it was.
            if (lbClassExer.Items.Count > 0)
            {
                this.lbClassExer.SelectedIndex = 0;
            }

        }
        #endregion
        #region 班级信息
        /// <summary>
        /// Reads the selected exercise into `exer`, loads the classes assigned to it, and
        /// auto-selects the first class into `set`. When the service returns null or no classes,
        /// the class list and `set` keep their previous values. Exceptions are swallowed.
        /// </summary>
        public void ClassBind()
        {
            try
            {
                exer = lbClassExer.SelectedItem as TeachExer;
                if (exer != null)
                {
                    ClassSet[] myclass = myWriteSysService.GetClassSetbyExerId(exer.TeachExerID);
                    if (myclass != null)
                    {
                        if (myclass.Any())
                        {
                            lbClassName.ItemsSource = myclass;
                            lbClassName.SelectedIndex = 0;
                            // `set` is read back from the selection just made, so it is the first
                            // class in the newly bound array.
                            set = lbClassName.SelectedItem as ClassSet;
                        }
                    }

                }
            }
            catch (Exception ex)
            { }
        }
        /// <summary>
        /// Reloads the exercise list for the selected class, keeping only exercises created by this
        /// teacher. Exams are marked with the same suffix as in TeachExerBingind, but the test here
        /// is IfTimeExer == "1" rather than ExerType. Selecting the first exercise then triggers
        /// ClassBind, which rebinds the class list.
        /// </summary>
        public void ClassExerBinding()
        {
            set = lbClassName.SelectedItem as ClassSet;
            if (set != null)
            {
                //先筛选出学生答题时间
                List<TeachExer> exerS = new List<TeachExer>();//班级作业

                TeachExer[] exers;
                try
                {
                    exers = myWriteSysService.GetTeachExerByClassSetId(set.ClassSetID);
                    // The class may hold exercises from several teachers; only those whose
                    // SysUserID equals this window's teacher id are kept.
                    exers = exers.Where(m => m.SysUserID == SysUserID).ToArray();
                    foreach (TeachExer m in exers)
                    {
                        // The null check comes before Trim, so exercises without this flag are
                        // listed unchanged.
                        if (m.IfTimeExer != null && m.IfTimeExer.Trim() == "1")
                        {
                            m.TeachExerTitle = m.TeachExerTitle.Trim() + "(考试)";
                        }
                        exerS.Add(m);

                    }
                }
                catch (Exception ex)
                {
                }
                this.lbClassExer.ItemsSource = exerS;
                if (lbClassExer.Items.Count > 0)
                {
                    this.lbClassExer.SelectedIndex = 0;
                }
            }
        }
        #endregion
        private void lbClassName_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {

        }

        /// <summary>
        /// Changing the exercise always rebinds the classes, so `set` follows the newly chosen
        /// exercise rather than staying on the previous class.
        /// </summary>
        private void lbClassExer_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            //作业选择后变化班级选择
            ClassBind();
        }
        #region 初始化班级
        /// <summary>
        /// Switches to word-class mode: shows lbAnalysis, hides the readability and word grids, and
        /// clears the summary text. Results already in a grid stay until the next run.
        /// </summary>
        private void btnAnalysis_Click(object sender, RoutedEventArgs e)
        {
            btnType = "Analysis";
            AnalysisTitle.Text = "词性分析";
            lbAnalysis.Visibility = Visibility.Visible;
            lbReadAnalysis.Visibility = Visibility.Collapsed;
            lbReadAnalysis1.Visibility = Visibility.Collapsed;
            tongji.Text = "";
            lbCompareAnalysis.Visibility = Visibility.Collapsed;

        }

        /// <summary>
        /// Switches to readability mode; this mode shows both readability controls, lbReadAnalysis
        /// and lbReadAnalysis1.
        /// </summary>
        private void btnRead_Click(object sender, RoutedEventArgs e)
        {
            btnType = "Read";
            AnalysisTitle.Text = "可读性分析";
            lbAnalysis.Visibility = Visibility.Collapsed;
            lbReadAnalysis.Visibility = Visibility.Visible;
            lbReadAnalysis1.Visibility = Visibility.Visible;
            tongji.Text = "";
            lbCompareAnalysis.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Switches to per-word usage mode, showing only lbCompareAnalysis; the student columns are
        /// built later, when the start button is pressed.
        /// </summary>
        private void btnCompare_Click(object sender, RoutedEventArgs e)
        {
            btnType = "Compare";
            AnalysisTitle.Text = "单词分析";
            lbAnalysis.Visibility = Visibility.Collapsed;
            lbReadAnalysis.Visibility = Visibility.Collapsed;
            lbReadAnalysis1.Visibility = Visibility.Collapsed;
            lbCompareAnalysis.Visibility = Visibility.Visible;
            tongji.Text = "";
        }

        //定义正则表达式
        protected string getWordFoayPattern()
        {
            // Builds a tokenizing pattern with three alternatives. Group 1 matches one CJK
            // ideograph. Group 2 matches a run of Latin or fullwidth letters that may include
            // underscore, apostrophe and hyphen. Group 3 matches a run of ASCII or fullwidth
            // digits and other number characters. Each match sets exactly one of the three groups.
            string foayPattern = string.Empty;
            foayPattern = @"([\u4e00-\u9fff\uf900-\ufaff])|([a-zA-Z\u00a1-\u0217\uFF21-\uFF3A\uFF41-\uFF5A\uFF66-\uFFDC_\x27\x2D]+)|([0-9\uFF10-\uFF19-\.]+)";
            return foayPattern;
        }
        //词性分析
        protected void AnalysisMethod()
        {
            // Runs on a thread-pool thread. Fetches the word-class analysis of reviewed work
            // (state "2") for the exercise, then queues two UI-thread calls. If `set` or `exer` is
            // null, or the call fails, null is handed on and UpdateAnalysisUI skips the table.
            WordClassAnalysis[] stuexers = null;
            try
            {
                if (set != null && exer != null)
                {//通过作业id、状态获取学生作业信息
                    stuexers = myWriteSysService.getStuExerWordClassAnalysis(exer.TeachExerID, "2");//2:已经已经批阅。
                }
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "QueryMethod", "VocabularyManage.xaml.cs");
            }
            // SystemIdle is a lower priority than Normal, so the UpdateAnalysisUI call queued next
            // runs first. Collapsed_loading then hides the spinner even when the update method
            // returns without doing so.
            Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.SystemIdle, new AnsycMethod(Collapsed_loading));

            // The result array is passed as the single argument of the typed delegate, so
            // UpdateAnalysisUI receives it on the UI thread.
            this.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Normal, new UIAnalysisDisplyMethod(UpdateAnalysisUI), stuexers);

        }
        //可读性分析
        protected void ReadMethod()
        {
            // Runs on a thread-pool thread. Loads every student's reviewed work for the exercise
            // and reduces each one to its user id, name and plain text. It then asks the service
            // for readability figures and hands them to UpdateUI. If there is no class, no
            // exercise, no work, or an exception, null is handed on.
            StuExerReadAnalysises[] stuexers = null;
            try
            {
                if (set != null)
                {
                    if (exer != null)
                    {//通过作业id、状态获取学生作业信息
                        List<StuExerEntity> stuExerContents = new List<StuExerEntity>();
                        // Status "2" selects work already reviewed, the same filter used by
                        // AnalysisMethod and CompareMethod.
                        StuExerEntity[] stuExerEntities = myWriteSysService.getStuExerInfoAllStuByExerState(exer.TeachExerID, "2");
                        if (stuExerEntities != null)
                        {
                            if (stuExerEntities.Any())
                            {
                                // Saved only when there is work to analyse; with none, UpdateUI
                                // shows its message and the old value is not read.
                                CurrCategoryId = Convert.ToInt32(exer.CategoryID);
                                foreach (StuExerEntity stuExer in stuExerEntities)
                                {
                                    // Fresh entities carry just the fields the readability service
                                    // needs, with the XAML body replaced by its plain text.
                                    StuExerEntity stuexercontent = new StuExerEntity();
                                    stuexercontent.SysUserID = stuExer.SysUserID;
                                    stuexercontent.RealName = stuExer.RealName;
                                    string rtfxml = "";
                                    // Work with no content is kept as an empty string, so every
                                    // student still sends one entry; malformed XAML throws in
                                    // GetFlowDocumentText and lands in the catch below.
                                    if (stuExer.StuExerContent != null)
                                    {
                                        rtfxml = stuExer.StuExerContent;
                                        //读取FlowDocument的XAML文本内容,以得到全部文本
                                        stuexercontent.StuExerContent = GetFlowDocumentText(rtfxml);
                                        stuExerContents.Add(stuexercontent);
                                    }
                                    else
                                    {
                                        stuexercontent.StuExerContent = "";
                                        stuExerContents.Add(stuexercontent);
                                    }
                                }
                                // One service call covers all students at once, in the order the
                                // work entities were returned.
                                stuexers = myWriteSysService.GetStuExerReadAnalysis(stuExerContents.ToArray());

                            }
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "QueryMethod", "VocabularyManage.xaml.cs");
            }
            // Same ordering as in AnalysisMethod: UpdateUI at Normal priority runs before this
            // lower-priority spinner hide.
            Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.SystemIdle, new AnsycMethod(Collapsed_loading));
            this.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Normal, new UIDisplyMethod(UpdateUI), stuexers);

        }
        //比较分析
        private void CompareMethod()
        {
            // Runs on a thread-pool thread. Loads the exercise's word list, which becomes the
            // table rows, and every student's reviewed work as plain text. The service then
            // returns per-word usage counts for each student. There is no null check on `exer`;
            // any exception is logged and null goes to UpdateCompareUI, which then binds nothing.
            StuExerSentIndexEntity[] stuexers = null;
            try
            {
                //获取作业的单词 先加载表头把表头的信息保存
                StuExerSentIndex[] stuExerSentIndex = myWriteSysService.GetStuExerSentIndexByTeachExerId(exer.TeachExerID);

                // Unlike ReadMethod, StuExerID is also copied, and the service call below runs
                // even when the list is empty.
                List<StuExerEntity> stuExerContents = new List<StuExerEntity>();
                StuExerEntity[] stuExerEntities = myWriteSysService.getStuExerInfoAllStuByExerState(exer.TeachExerID, "2");
                if (stuExerEntities != null && stuExerEntities.Count() > 0)
                {
                    foreach (StuExerEntity stuExer in stuExerEntities)
                    {
                        StuExerEntity stuexercontent = new StuExerEntity();
                        stuexercontent.SysUserID = stuExer.SysUserID;
                        stuexercontent.RealName = stuExer.RealName;
                        stuexercontent.StuExerID = stuExer.StuExerID;
                        string rtfxml = "";
                        if (stuExer.StuExerContent != null)
                        {
                            rtfxml = stuExer.StuExerContent;
                            //读取FlowDocument的XAML文本内容,以得到全部文本
                            stuexercontent.StuExerContent = GetFlowDocumentText(rtfxml);
                            stuExerContents.Add(stuexercontent);
                        }
                        else
                        {
                            stuexercontent.StuExerContent = "";
                            stuExerContents.Add(stuexercontent);
                        }

                    }
                }
                // Takes both the word rows and the text list, returning one entity per word with a
                // per-student stuUseWordPre list that UpdateCompareUI reorders to match the
                // columns.
                stuexers = myWriteSysService.GetStuExerWordUseInfoEntity(stuExerSentIndex, stuExerContents.ToArray());
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "QueryMethod", "VocabularyManage.xaml.cs");
            }
            Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.SystemIdle, new AnsycMethod(Collapsed_loading));
            this.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Normal, new UICompareDisplyMethod(UpdateCompareUI), stuexers);

        }


        //从FlowDocument的XAML中读取纯文本,段落和换行以"\r\n"分隔
        private static string GetFlowDocumentText(string xaml)
        {
            // Streams through the XAML and never builds the document. Run text comes from either a
            // Text attribute or the element's text node; each LineBreak, each self-closing
            // Paragraph and each closing Paragraph tag adds "\r\n". Example:
            // "<Paragraph><Run>Hi</Run></Paragraph><Paragraph/>" gives "Hi\r\n\r\n".
            StringBuilder text = new StringBuilder();
            using (XmlReader xmlReader = XmlReader.Create(new StringReader(xaml)))
            {
                while (xmlReader.Read())
                {
                    switch (xmlReader.NodeType)
                    {
                        case XmlNodeType.Element:
                            // A Run carrying both a Text attribute and inner text contributes
                            // both, attribute first.
                            if (xmlReader.LocalName == "Run" && xmlReader.GetAttribute("Text") != null)
                                text.Append(xmlReader.GetAttribute("Text"));
                            // An empty Paragraph produces no EndElement node in XmlReader, so its
                            // line break has to be added here instead of in the EndElement case.
                            if (xmlReader.LocalName == "LineBreak" || (xmlReader.LocalName == "Paragraph" && xmlReader.IsEmptyElement))
                                text.Append("\r\n");
                            break;
                        // Text from every element is kept, not only Runs, so text inside other
                        // elements is included as well.
                        case XmlNodeType.Text:
                        case XmlNodeType.CDATA:
                        case XmlNodeType.SignificantWhitespace:
                            text.Append(xmlReader.Value);
                            break;
                        // This closing-tag break pairs with the empty-Paragraph case above, giving
                        // one break per paragraph either way.
                        case XmlNodeType.EndElement:
                            if (xmlReader.LocalName == "Paragraph")
                                text.Append("\r\n");
                            break;
                    }
                }
            }
            return text.ToString();
        }

        /// <summary>
        /// Runs on the UI thread with the word-class results. Rows are the 14 fixed categories,
        /// column 0 holds the category names, and columns 1 to Count-2 belong to the students in
        /// Y_data1's order. The last column holds the overall percentage. Cells are written
        /// directly through GetCellContent, so each row must be realized first. With null or empty
        /// input only the summary text is set.
        /// </summary>
        private void UpdateAnalysisUI(WriteSysUtil.WordClassAnalysis[] stuexers)
        {
            if (stuexers != null && stuexers.Count() > 0)
            {
                _loading.Visibility = Visibility.Collapsed;
                //先向listview里绑定含有值的列表
                List<int> wordClass = new List<int>();
                // Item values 1 to 14 only give the grid 14 rows; the cells are then filled by
                // hand, row index i matching wordClassNum[i] and wordNum[i].
                wordClass.Add(1);
                wordClass.Add(2);
                wordClass.Add(3);
                wordClass.Add(4);
                wordClass.Add(5);
                wordClass.Add(6);
                wordClass.Add(7);
                wordClass.Add(8);
                wordClass.Add(9);
                wordClass.Add(10);
                wordClass.Add(11);
                wordClass.Add(12);
                wordClass.Add(13);
                wordClass.Add(14);

                // Binding resets the rows, and the student columns were already rebuilt by
                // btnStartAnalysis_Click before the fetch started.
                lbAnalysis.ItemsSource = wordClass;


                // The DataGrid virtualizes rows, and GetCellContent returns null for a row that
                // has no container. Each UpdateLayout plus ScrollIntoView pair forces rows 0 to 13
                // to be generated in turn.
                lbAnalysis.UpdateLayout();
                lbAnalysis.ScrollIntoView(this.lbAnalysis.Items[0]);

                lbAnalysis.UpdateLayout();
                lbAnalysis.ScrollIntoView(this.lbAnalysis.Items[1]);

                lbAnalysis.UpdateLayout();
                lbAnalysis.ScrollIntoView(this.lbAnalysis.Items[2]);

                lbAnalysis.UpdateLayout();
                lbAnalysis.ScrollIntoView(this.lbAnalysis.Items[3]);

                lbAnalysis.UpdateLayout();
                lbAnalysis.ScrollIntoView(this.lbAnalysis.Items[4]);

                lbAnalysis.UpdateLayout();
                lbAnalysis.ScrollIntoView(this.lbAnalysis.Items[5]);

                lbAnalysis.UpdateLayout();
                lbAnalysis.ScrollIntoView(this.lbAnalysis.Items[6]);

                lbAnalysis.UpdateLayout();
                lbAnalysis.ScrollIntoView(this.lbAnalysis.Items[7]);

                lbAnalysis.UpdateLayout();
                lbAnalysis.ScrollIntoView(this.lbAnalysis.Items[8]);

                lbAnalysis.UpdateLayout();
                lbAnalysis.ScrollIntoView(this.lbAnalysis.Items[9]);

                lbAnalysis.UpdateLayout();
                lbAnalysis.ScrollIntoView(this.lbAnalysis.Items[10]);

                lbAnalysis.UpdateLayout();
                lbAnalysis.ScrollIntoView(this.lbAnalysis.Items[11]);

                lbAnalysis.UpdateLayout();
                lbAnalysis.ScrollIntoView(this.lbAnalysis.Items[12]);

                lbAnalysis.UpdateLayout();
                lbAnalysis.ScrollIntoView(this.lbAnalysis.Items[13]);

                Int32 words0 = 0;
                Int32 words1 = 0;
                Int32 words2 = 0;
                Int32 words3 = 0;
                Int32 words4 = 0;
                Int32 words5 = 0;
                Int32 words6 = 0;
                Int32 words7 = 0;
                Int32 words8 = 0;
                Int32 words9 = 0;
                Int32 words10 = 0;
                Int32 words11 = 0;
                Int32 words12 = 0;
                Int32 words13 = 0;

                double perwords0 = 0;
                double perwords1 = 0;
                double perwords2 = 0;
                double perwords3 = 0;
                double perwords4 = 0;
                double perwords5 = 0;
                double perwords6 = 0;
                double perwords7 = 0;
                double perwords8 = 0;
                double perwords9 = 0;
                double perwords10 = 0;
                double perwords11 = 0;
                double perwords12 = 0;
                double perwords13 = 0;

                int WordNumSent = 0;


                // j starts at 1 to skip the label column and stops before the last column, so
                // column j belongs to the student Y_data1[j - 1].
                for (int j = 1; j < this.lbAnalysis.Columns.Count - 1; j++)
                {
                    WordClassAnalysis wordClassAnalysis = new WordClassAnalysis();
                    // Matches the student by stuid; if several records share an id, only the first
                    // is used for this column.
                    IEnumerable<WriteSysUtil.WordClassAnalysis> wordRead = stuexers.Where(m => m.stuid == Y_data1[j - 1].SysUserID);

                    if (wordRead != null && wordRead.Count() > 0)
                    {
                        wordClassAnalysis = wordRead.First();
                        // The overall denominator adds allWord once per column student who has a
                        // record; students with no record add nothing.
                        WordNumSent += wordClassAnalysis.allWord;
                        for (int i = 0; i < lbAnalysis.Items.Count; i++)
                        {
                            this.lbAnalysis.UpdateLayout();
                            this.lbAnalysis.ScrollIntoView(this.lbAnalysis.Items[i]);
                            // The row is scrolled into view again before each read because rows
                            // realized earlier may have been recycled; a cell that is still null
                            // is skipped.
                            if (this.lbAnalysis.Columns[j].GetCellContent(this.lbAnalysis.Items[i]) != null)
                            {
                                (this.lbAnalysis.Columns[j].GetCellContent(lbAnalysis.Items[i]) as TextBlock).Text = wordClassAnalysis.wordClassNum[i] * 100 + "%";
                            };
                        };
                    }
                    else
                    {
                        // A student with no analysis record gets "0.00%" in every row, so no cell
                        // is left from a previous run.
                        for (int i = 0; i < lbAnalysis.Items.Count; i++)
                        {
                            this.lbAnalysis.UpdateLayout();
                            this.lbAnalysis.ScrollIntoView(this.lbAnalysis.Items[i]);
                            if (this.lbAnalysis.Columns[j].GetCellContent(this.lbAnalysis.Items[i]) != null)
                            {
                                (this.lbAnalysis.Columns[j].GetCellContent(lbAnalysis.Items[i]) as TextBlock).Text = "0.00%";
                            };
                        };
                    }

                }
                // The numerators total wordNum over the records of the columns' students.
                foreach (WordClassAnalysis word in stuexers.Where(m => Y_data1.Any(s => s.SysUserID == m.stuid)))
                {
                    words0 = words0 + word.wordNum[0];
                    words1 = words1 + word.wordNum[1];
                    words2 = words2 + word.wordNum[2];
                    words3 = words3 + word.wordNum[3];
                    words4 = words4 + word.wordNum[4];
                    words5 = words5 + word.wordNum[5];
                    words6 = words6 + word.wordNum[6];
                    words7 = words7 + word.wordNum[7];
                    words8 = words8 + word.wordNum[8];
                    words9 = words9 + word.wordNum[9];
                    words10 = words10 + word.wordNum[10];
                    words11 = words11 + word.wordNum[11];
                    words12 = words12 + word.wordNum[12];
                    words13 = words13 + word.wordNum[13];
                }
                // Each category's share is its summed wordNum divided by WordNumSent, rounded to 3
                // places and then scaled by 100. For example, 25 of 200 gives 0.125, which shows
                // as "12.5%". A WordNumSent of 0 is a double division, which yields NaN or
                // Infinity rather than throwing.
                perwords0 = (Math.Round(((Convert.ToDouble((double)words0)) / WordNumSent), 3)) * 100;
                perwords1 = (Math.Round(((Convert.ToDouble((double)words1)) / WordNumSent), 3)) * 100;
                perwords2 = (Math.Round(((Convert.ToDouble((double)words2)) / WordNumSent), 3)) * 100;
                perwords3 = (Math.Round(((Convert.ToDouble((double)words3)) / WordNumSent), 3)) * 100;
                perwords4 = (Math.Round(((Convert.ToDouble((double)words4)) / WordNumSent), 3)) * 100;
                perwords5 = (Math.Round(((Convert.ToDouble((double)words5)) / WordNumSent), 3)) * 100;
                perwords6 = (Math.Round(((Convert.ToDouble((double)words6)) / WordNumSent), 3)) * 100;
                perwords7 = (Math.Round(((Convert.ToDouble((double)words7)) / WordNumSent), 3)) * 100;
                perwords8 = (Math.Round(((Convert.ToDouble((double)words8)) / WordNumSent), 3)) * 100;
                perwords9 = (Math.Round(((Convert.ToDouble((double)words9)) / WordNumSent), 3)) * 100;
                perwords10 = (Math.Round(((Convert.ToDouble((double)words10)) / WordNumSent), 3)) * 100;
                perwords11 = (Math.Round(((Convert.ToDouble((double)words11)) / WordNumSent), 3)) * 100;
                perwords12 = (Math.Round(((Convert.ToDouble((double)words12)) / WordNumSent), 3)) * 100;
                perwords13 = (Math.Round(((Convert.ToDouble((double)words13)) / WordNumSent), 3)) * 100;

                // The overall-share column is the last one, added after the student columns. These
                // writes have no null check, unlike the student cells above.
                int WordNumAvgIndex = (lbAnalysis.Columns.Count - 1);
                (this.lbAnalysis.Columns[WordNumAvgIndex].GetCellContent(this.lbAnalysis.Items[0]) as TextBlock).Text = perwords0 + "%";
                (this.lbAnalysis.Columns[WordNumAvgIndex].GetCellContent(this.lbAnalysis.Items[1]) as TextBlock).Text = perwords1 + "%";
                (this.lbAnalysis.Columns[WordNumAvgIndex].GetCellContent(this.lbAnalysis.Items[2]) as TextBlock).Text = perwords2 + "%";
                (this.lbAnalysis.Columns[WordNumAvgIndex].GetCellContent(this.lbAnalysis.Items[3]) as TextBlock).Text = perwords3 + "%";
                (this.lbAnalysis.Columns[WordNumAvgIndex].GetCellContent(this.lbAnalysis.Items[4]) as TextBlock).Text = perwords4 + "%";
                (this.lbAnalysis.Columns[WordNumAvgIndex].GetCellContent(this.lbAnalysis.Items[5]) as TextBlock).Text = perwords5 + "%";
                (this.lbAnalysis.Columns[WordNumAvgIndex].GetCellContent(this.lbAnalysis.Items[6]) as TextBlock).Text = perwords6 + "%";
                (this.lbAnalysis.Columns[WordNumAvgIndex].GetCellContent(this.lbAnalysis.Items[7]) as TextBlock).Text = perwords7 + "%";
                (this.lbAnalysis.Columns[WordNumAvgIndex].GetCellContent(this.lbAnalysis.Items[9]) as TextBlock).Text = perwords9 + "%";
                (this.lbAnalysis.Columns[WordNumAvgIndex].GetCellContent(this.lbAnalysis.Items[10]) as TextBlock).Text = perwords10 + "%";
                (this.lbAnalysis.Columns[WordNumAvgIndex].GetCellContent(this.lbAnalysis.Items[12]) as TextBlock).Text = perwords12 + "%";
                (this.lbAnalysis.Columns[WordNumAvgIndex].GetCellContent(this.lbAnalysis.Items[8]) as TextBlock).Text = perwords8 + "%";
                (this.lbAnalysis.Columns[WordNumAvgIndex].GetCellContent(this.lbAnalysis.Items[11]) as TextBlock).Text = perwords11 + "%";
                (this.lbAnalysis.Columns[WordNumAvgIndex].GetCellContent(this.lbAnalysis.Items[13]) as TextBlock).Text = perwords13 + "%";

                (this.lbAnalysis.Columns[0].GetCellContent(this.lbAnalysis.Items[0]) as TextBlock).Text = "动词原形";
                (this.lbAnalysis.Columns[0].GetCellContent(this.lbAnalysis.Items[1]) as TextBlock).Text = "动词过去式";
                (this.lbAnalysis.Columns[0].GetCellContent(this.lbAnalysis.Items[2]) as TextBlock).Text = "动词ING";
                (this.lbAnalysis.Columns[0].GetCellContent(this.lbAnalysis.Items[3]) as TextBlock).Text = "动词过去分词";
                (this.lbAnalysis.Columns[0].GetCellContent(this.lbAnalysis.Items[4]) as TextBlock).Text = "名词原形";
                (this.lbAnalysis.Columns[0].GetCellContent(this.lbAnalysis.Items[5]) as TextBlock).Text = "专有名词";
                (this.lbAnalysis.Columns[0].GetCellContent(this.lbAnalysis.Items[6]) as TextBlock).Text = "名词复数";
                (this.lbAnalysis.Columns[0].GetCellContent(this.lbAnalysis.Items[7]) as TextBlock).Text = "专有名词复数";
                (this.lbAnalysis.Columns[0].GetCellContent(this.lbAnalysis.Items[8]) as TextBlock).Text = "形容词";
                (this.lbAnalysis.Columns[0].GetCellContent(this.lbAnalysis.Items[9]) as TextBlock).Text = "形容词比较级";
                (this.lbAnalysis.Columns[0].GetCellContent(this.lbAnalysis.Items[10]) as TextBlock).Text = "形容词最高级";
                (this.lbAnalysis.Columns[0].GetCellContent(this.lbAnalysis.Items[11]) as TextBlock).Text = "副词";
                (this.lbAnalysis.Columns[0].GetCellContent(this.lbAnalysis.Items[12]) as TextBlock).Text = "副词比较级";
                (this.lbAnalysis.Columns[0].GetCellContent(this.lbAnalysis.Items[13]) as TextBlock).Text = "副词最高级";

            }
            // Runs whether or not there were results, so the summary line appears even when the
            // table was not filled.
            tongji.Visibility = Visibility.Visible;
            tongji.Text = "统计学生的高级词的使用比例情况.";

        }
        /// <summary>
        /// Runs on the UI thread with the readability results. It binds them to lbReadAnalysis,
        /// counts results by StandOne band, and chooses an advice paragraph by the exercise
        /// category saved in CurrCategoryId. With null or empty input it shows a message that no
        /// student has finished the exercise.
        /// </summary>
        private void UpdateUI(WriteSysUtil.StuExerReadAnalysises[] sentList)
        {
            // Hidden before the empty check, so the spinner also disappears when the message box
            // is shown.
            _loading.Visibility = Visibility.Collapsed;
            if (sentList != null && sentList.Count() > 0)
            {
                lbReadAnalysis.ItemsSource = sentList;
                int WordNum = 0;
                int SpellingNum = 0;
                int GrammarRateNum = 0;
                int SentNum = 0;
                int LetterNum = 0;
                // Indices 0 to Length-2 are visited, so with a single result the loop body never
                // runs.
                for (int i = 0; i < sentList.Length - 1; i++)
                {
                    // The bands are open intervals: below 5, 5 to 8, 8 to 10, 10 to 12 and above
                    // 12. A StandOne of exactly 5, 8, 10 or 12, or between 8 and 8.x at the band
                    // edges, is counted in no band. Single & on bools evaluates both sides and
                    // gives the same result as &&.
                    if (sentList[i].StandOne > 5 & sentList[i].StandOne < 8)
                        WordNum += 1;
                    if (sentList[i].StandOne > 8 & sentList[i].StandOne < 10)
                        LetterNum += 1;
                    if (sentList[i].StandOne > 10 & sentList[i].StandOne < 12)
                        GrammarRateNum += 1;
                    if (sentList[i].StandOne > 12)
                        SentNum += 1;
                    if (sentList[i].StandOne < 5)
                        SpellingNum += 1;
                }
                string str = string.Empty;
                // Each text gives a target readability grade and score, plus limits for spelling
                // errors, grammar errors, average sentence length and average word length.
                // Categories 1, 7 and 10 share grade 5 / score 75. Category 2 uses 6/55, 3 uses
                // 6/65, 4 uses 8/45 and 12 uses 8/55. Any other value falls to 7/70.
                switch (CurrCategoryId)
                {
                    case 1://新目标小学一、二级
                        str = "文章的易读性级别在5以内，易读性在75以内，若不在，请加强训练词句的长度和复杂程度，拼写错误在5以内，若不在请查看文章中书写的是否仔细或者单词记错，语法错误在2以内，若不在，请查看文章中哪些地方语句不通顺，加强句子句型的使用训练，句子平均长度是在13-17之间，若不在，请加强句子，多使用一些长句子和复杂句子，单词平均长度在4以内，若不在，请尽可能使用更多的高级词汇和复杂词汇。";
                        break;
                    case 7: //PEP一、二级
                        str = "文章的易读性级别在5以内，易读性在75以内，若不在，请加强训练词句的长度和复杂程度，拼写错误在5以内，若不在请查看文章中书写的是否仔细或者单词记错，语法错误在2以内，若不在，请查看文章中哪些地方语句不通顺，加强句子句型的使用训练，句子平均长度是在13-17之间，若不在，请加强句子，多使用一些长句子和复杂句子，单词平均长度在4以内，若不在，请尽可能使用更多的高级词汇和复杂词汇。";
                        break;
                    case 10://七下年级
                        str = "文章的易读性级别在5以内，易读性在75以内，若不在，请加强训练词句的长度和复杂程度，拼写错误在5以内，若不在请查看文章中书写的是否仔细或者单词记错，语法错误在2以内，若不在，请查看文章中哪些地方语句不通顺，加强句子句型的使用训练，句子平均长度是在13-17之间，若不在，请加强句子，多使用一些长句子和复杂句子，单词平均长度在4以内，若不在，请尽可能使用更多的高级词汇和复杂词汇。";
                        break;
                    case 2:// 新目标小学三四级
                        str = "文章的易读性级别在6以内，易读性在55以内，若不在，请加强训练词句的长度和复杂程度，拼写错误在5以内，若不在请查看文章中书写的是否仔细或者单词记错，语法错误在2以内，若不在，请查看文章中哪些地方语句不通顺，加强句子句型的使用训练，句子平均长度是在13-17之间，若不在，请加强句子，多使用一些长句子和复杂句子，单词平均长度在4以内，若不在，请尽可能使用更多的高级词汇和复杂词汇。";
                        break;
                    case 3:// 新目标小学六年级
                        str = "文章的易读性级别在6以内，易读性在65以内，若不在，请加强训练词句的长度和复杂程度，拼写错误在5以内，若不在请查看文章中书写的是否仔细或者单词记错，语法错误在2以内，若不在，请查看文章中哪些地方语句不通顺，加强句子句型的使用训练，句子平均长度是在13-17之间，若不在，请加强句子，多使用一些长句子和复杂句子，单词平均长度在4以内，若不在，请尽可能使用更多的高级词汇和复杂词汇。";
                        break;
                    case 4:// 冀教版六年级
                        str = "文章的易读性级别在8以内，易读性在45以内，若不在，请加强训练词句的长度和复杂程度，拼写错误在5以内，若不在请查看文章中书写的是否仔细或者单词记错，语法错误在2以内，若不在，请查看文章中哪些地方语句不通顺，加强句子句型的使用训练，句子平均长度是在13-17之间，若不在，请加强句子，多使用一些长句子和复杂句子，单词平均长度在4以内，若不在，请尽可能使用更多的高级词汇和复杂词汇。";
                        break;
                    case 12:// 冀教版七下
                        str = "文章的易读性级别在8以内，易读性在55以内，若不在，请加强训练词句的长度和复杂程度，拼写错误在5以内，若不在请查看文章中书写的是否仔细或者单词记错，语法错误在2以内，若不在，请查看文章中哪些地方语句不通顺，加强句子句型的使用训练，句子平均长度是在13-17之间，若不在，请加强句子，多使用一些长句子和复杂句子，单词平均长度在4以内，若不在，请尽可能使用更多的高级词汇和复杂词汇。";
                        break;
                    default:
                        str = "文章的易读性级别在7以内，易读性在70以内，若不在，请加强训练词句的长度和复杂程度，拼写错误在5以内，若不在请查看文章中书写的是否仔细或者单词记错，语法错误在2以内，若不在，请查看文章中哪些地方语句不通顺，加强句子句型的使用训练，句子平均长度是在13-17之间，若不在，请加强句子，多使用一些长句子和复杂句子，单词平均长度在4以内，若不在，请尽可能使用更多的高级词汇和复杂词汇。";
                        break;
                }

                // One paragraph of advice for the whole class, chosen only by category and not by
                // the results counted above.
                this.tongji.Text = str;
            }
            else
            {
                // Reached both when no reviewed work exists and when ReadMethod failed and passed
                // null.
                System.Windows.MessageBox.Show("该作业没有学生完成");
            }
        }

        /// <summary>
        /// Signature for Collapsed_loading as passed to Dispatcher.BeginInvoke; the return type has
        /// to match that method.
        /// </summary>
        public delegate string AnsycMethod();
        /// <summary>
        /// Hides the spinner on the UI thread. It is queued at SystemIdle after each fetch so the
        /// spinner ends even when an update method returns early.
        /// </summary>
        private string Collapsed_loading()
        {
            _loading.Visibility = Visibility.Collapsed;
            // Returns a fixed string only to satisfy the delegate's string return type.
            return "2";
        }
        /// <summary>
        /// Runs on the UI thread with one entity per word. Columns come in pairs per student, count
        /// then percentage, in Y_data1's order, followed by a total-count column and a
        /// total-percentage column. Each row's per-student list is reordered to match the columns
        /// before its cells are written. Null input binds nothing and leaves every row loop empty.
        /// </summary>
        private void UpdateCompareUI(WriteSysUtil.StuExerSentIndexEntity[] WordList)
        {
            // Hidden first, so the spinner disappears even when there are no rows.
            _loading.Visibility = Visibility.Collapsed;
            lbCompareAnalysis.ItemsSource = WordList;

            // Rows are looped by Items.Count after binding; WordList and the items line up index
            // for index because the array itself is the ItemsSource.
            for (Int32 i = 0; i < this.lbCompareAnalysis.Items.Count; i++)
            {
                // The row's figures of the columns' students (the chosen class's), in the columns' order.
                WordList[i].stuUseWordPre = Y_data1.Select(s => WordList[i].stuUseWordPre.First(m => m.stuId == s.SysUserID)).ToList();
                // j1 walks the first column of each student pair (1, 3, 5, ...) and j counts
                // students from 1. For example, 2 students give 7 columns: j1 takes 1 and 3, and
                // stops at 5, which is Count-2, the total column.
                for (Int32 j = 1, j1 = 1; j1 < this.lbCompareAnalysis.Columns.Count - 2; j1 += 2)
                {
                    // Relies on the reordering above; a student in Y_data1 with no entry in this
                    // row makes First throw there before this point is reached.
                    WriteSysUtil.StuUseWordPre stuUseWordPer = WordList[i].stuUseWordPre[j - 1];
                    lbCompareAnalysis.UpdateLayout();
                    lbCompareAnalysis.ScrollIntoView(lbCompareAnalysis.Items[i]);

                    // Only the first cell of the pair is checked; when the row is realized, its
                    // sibling column is taken to be realized too.
                    if (this.lbCompareAnalysis.Columns[j1].GetCellContent(this.lbCompareAnalysis.Items[(i)]) != null)
                    {

                        (this.lbCompareAnalysis.Columns[j1].GetCellContent(this.lbCompareAnalysis.Items[i]) as TextBlock).Text = stuUseWordPer.Num.ToString();
                        (this.lbCompareAnalysis.Columns[j1 + 1].GetCellContent(this.lbCompareAnalysis.Items[i]) as TextBlock).Text = stuUseWordPer.preNum.ToString() + "%";

                    };
                    (this.lbCompareAnalysis.Columns[lbCompareAnalysis.Columns.Count - 2].GetCellContent(this.lbCompareAnalysis.Items[i]) as TextBlock).Text = WordList[i].stuUseWordPre.Select(m=>m.Num).Sum().ToString();
                    // Total percentage is summed Num times 100.0 over summed allWord, rounded to 3
                    // places. For example, counts 3 and 1 over 150 and 50 words give 400/200,
                    // which shows as "2%". A zero denominator shows "0.00%" and avoids the
                    // division.
                    if (WordList[i].stuUseWordPre.Select(m => m.allWord).Sum() != 0)
                    {
                        (this.lbCompareAnalysis.Columns[lbCompareAnalysis.Columns.Count - 1].GetCellContent(this.lbCompareAnalysis.Items[i]) as TextBlock).Text = Math.Round(((WordList[i].stuUseWordPre.Select(m => m.Num).Sum() * 100.0) / WordList[i].stuUseWordPre.Select(m => m.allWord).Sum()), 3).ToString() + "%";
                    }
                    else
                    {
                        (this.lbCompareAnalysis.Columns[lbCompareAnalysis.Columns.Count - 1].GetCellContent(this.lbCompareAnalysis.Items[i]) as TextBlock).Text = "0.00%";
                    }
                    // j advances once per pair while j1 advances by two, keeping student index and
                    // column position in step.
                    j++;
                }
            }
            // Set after every row is written, and also when there were no rows.
            tongji.Visibility = Visibility.Visible;
            tongji.Text = "统计学生单词的使用比例情况.";
        }

        #endregion
        #region 关闭按钮
        /// <summary>
        /// Closes the window; a fetch still running in the background will later queue UI updates
        /// to the closed window.
        /// </summary>
        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
        #endregion

        #region 开始分析按钮
        /// <summary>
        /// Starts the analysis for the current mode. For "Compare" and "Analysis" it first fetches
        /// the students of the chosen class and exercise, resets the grid to its label column, and
        /// adds columns per student. Y_data1 is then replaced, because the update methods map
        /// columns to students by that order. The fetch then runs through SearchMethod.BeginInvoke
        /// on a thread-pool thread. Any exception ends the click without a message.
        /// </summary>
        private void btnStartAnalysis_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // `exer` is read from the selection before the count check and read again after
                // it, so it always reflects the current selection.
                exer = lbClassExer.SelectedItem as TeachExer;
                if (lbClassExer.SelectedItems.Count == 0)
                {
                    return;
                }
                exer = lbClassExer.SelectedItem as TeachExer;
                // The three mode blocks are separate ifs, but btnType holds one value, so only one
                // of them runs per click.
                if (btnType == "Compare")
                {//比较分析
                    //添加动态添加链表
                    set = lbClassName.SelectedItem as ClassSet;
                    if (set != null)
                    {
                        // Students are fetched for this class and exercise pair; their order
                        // becomes the column order.
                        List<Student> StudentList = myWriteSysService.GetStudentByClassAndTeaExer(set.ClassSetID, exer.TeachExerID).ToList();


                        if (StudentList != null)
                        {
                            if (StudentList.Any())
                            {
                                //将列重置为初始的
                                if (lbCompareAnalysis.Columns.Count != 1)
                                {
                                    // Count is captured first because RemoveAt shrinks the
                                    // collection. Removing index 1 Count-1 times leaves only
                                    // column 0, which holds the word text.
                                    Int32 Count = lbCompareAnalysis.Columns.Count;
                                    for (Int32 i = 1; i < Count; i++)
                                    {
                                        this.lbCompareAnalysis.Columns.RemoveAt(1);
                                    }
                                }
                                // Replaced only after the columns were cleared and only when
                                // students exist; an empty result keeps the previous Y_data1.
                                Y_data1 = StudentList.ToList();
                                foreach (Student stu in StudentList)
                                {
                                    Student m_Stu = stu;
                                    string textContent1 = "次数-" + m_Stu.SysUserName;
                                    string textContent2 = "百分比-" + m_Stu.SysUserName;
                                    // Two columns per student, count and percentage. The "num" and
                                    // "pre" bindings are overwritten cell by cell in
                                    // UpdateCompareUI.
                                    lbCompareAnalysis.Columns.Add(new DataGridTextColumn { Header = textContent1, Width = 120, Binding = new System.Windows.Data.Binding("num") });
                                    lbCompareAnalysis.Columns.Add(new DataGridTextColumn { Header = textContent2, Width = 120, Binding = new System.Windows.Data.Binding("pre") });
                                }
                                //添加全部学生之后再添加总次数列和百分比列
                                lbCompareAnalysis.Columns.Add(new DataGridTextColumn { Header = "总次数", Width = 120, Binding = new System.Windows.Data.Binding("num") });
                                // The two total columns must come last, because UpdateCompareUI
                                // addresses them as Count-2 and Count-1.
                                lbCompareAnalysis.Columns.Add(new DataGridTextColumn { Header = "百分比", Width = 120, Binding = new System.Windows.Data.Binding("pre") });
                                if (set != null && exer != null)
                                {
                                    // Shown before the fetch starts; it is hidden on the UI thread
                                    // by UpdateCompareUI and by the queued Collapsed_loading call.
                                    _loading.Visibility = Visibility.Visible;
                                    this.lbReadAnalysis.ItemsSource = null;
                                    exer = lbClassExer.SelectedItem as TeachExer;
                                    // BeginInvoke on a delegate runs CompareMethod on a
                                    // thread-pool thread, so the window stays responsive while the
                                    // service is called.
                                    SearchMethod sear = new SearchMethod(CompareMethod);
                                    sear.BeginInvoke(null, null);
                                }
                            }
                            else
                            {
                                System.Windows.MessageBox.Show("该作业没有学生完成");
                                return;
                            }
                        }
                    }
                }
                // Readability mode builds no columns and uses `set` as ClassBind left it, not the
                // class list's current selection.
                if (btnType == "Read")
                {//可读性分析
                    // Without a class or exercise nothing starts and the spinner stays hidden.
                    if (set != null && exer != null)
                    {
                        _loading.Visibility = Visibility.Visible;
                        this.lbReadAnalysis.ItemsSource = null;

                        // ReadMethod does its own per-student work, so Y_data1 is not needed here.
                        SearchMethod sear = new SearchMethod(ReadMethod);
                        sear.BeginInvoke(null, null);
                    }
                }
                // Word-class mode clears the columns before fetching students, so an empty class
                // leaves only the label column.
                if (btnType == "Analysis")
                {
                    //添加动态添加链表
                    set = lbClassName.SelectedItem as ClassSet;
                    if (set != null)
                    {
                        // Same reset as in compare mode: only column 0, where UpdateAnalysisUI
                        // writes the category names, is kept.
                        if (lbAnalysis.Columns.Count != 1)
                        {
                            Int32 Count = lbAnalysis.Columns.Count;
                            for (Int32 i = 1; i < Count; i++)
                            {
                                this.lbAnalysis.Columns.RemoveAt(1);
                            }
                        }
                        // The student order fixes both the column order and the Y_data1 order that
                        // UpdateAnalysisUI uses to match records to columns.
                        List<Student> StudentList = myWriteSysService.GetStudentByClassAndTeaExer(set.ClassSetID, exer.TeachExerID).ToList();

                        if (StudentList != null)
                        {
                            if (StudentList.Any())
                            {
                                // Saved before the background call starts, so UpdateAnalysisUI
                                // reads the same list that built the columns.
                                Y_data1 = StudentList.ToList();

                                foreach (Student stu in StudentList)
                                {
                                    Student m_Stu = stu;
                                    // One column per student; its cells are filled by hand later,
                                    // so no binding is set.
                                    lbAnalysis.Columns.Add(new DataGridTextColumn { Header = m_Stu.SysUserName, Width = 80 });
                                }

                                //添加全部学生之后再添加平均值列
                                lbAnalysis.Columns.Add(new DataGridTextColumn { Header = "平均值", Width = 100 });
                                //统计各种分析结果
                                if (set != null && exer != null)
                                {
                                    _loading.Visibility = Visibility.Visible;
                                    this.lbReadAnalysis.ItemsSource = null;

                                    // The trailing average column must be last, since
                                    // UpdateAnalysisUI writes the overall shares to Columns.Count
                                    // - 1.
                                    SearchMethod sear = new SearchMethod(AnalysisMethod);
                                    sear.BeginInvoke(null, null);
                                }
                            }
                            else
                            {
                                System.Windows.MessageBox.Show("该作业没有学生完成");
                                return;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Parameterless shape of the three fetch methods, used with BeginInvoke to run them off
        /// the UI thread.
        /// </summary>
        public delegate void SearchMethod();
        /// <summary>
        /// Typed UI-callback signatures, one per mode. Dispatcher.BeginInvoke passes each result
        /// array as the single argument.
        /// </summary>
        public delegate void UIAnalysisDisplyMethod(WriteSysUtil.WordClassAnalysis[] sentList);
        public delegate void UIDisplyMethod(WriteSysUtil.StuExerReadAnalysises[] sentList);
        public delegate void UICompareDisplyMethod(WriteSysUtil.StuExerSentIndexEntity[] sentList);
        #endregion
    }
}
