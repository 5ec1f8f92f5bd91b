/*
 * A WPF window in which a teacher picks one of their exercises, a class that took it and some of
 * that class's students, then runs either a word-use comparison or a sentence and reading analysis
 * over those students' submissions. Choosing an exercise loads its classes, and choosing a class
 * loads its students. The radio buttons set btnType and ButtonName, which btnStart_Click reads to
 * pick the path. Both paths call the service off the UI thread through a delegate's BeginInvoke
 * and convert each submission's FlowDocument XAML to plain text. They then use the Dispatcher to
 * hide the loading indicator and fill a grid. The fields exer, set, stuList and
 * StuExerReadAnalysises_List are shared between the UI handlers and these background methods.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Threading;
using System.IO;
using System.Xml;
using System.Windows.Markup;

using WriteSys.Properties;

using WriteSysLog = WriteSysUtil.WriteSysLog;


using WriteSysUtil;
using WriteSysEntity;
using WriteSysLinq;
using WriteSys.WriteSysService;
using WriteSysEntity.DB;

namespace WriteSys.WriteTeacher.WriteStuExer.ExerAnalysis
{
    public partial class BatchStuWeakPointAnalysis : Window
    {
        /// <summary>
        /// Teacher id read from application settings. It is sent when exercises are fetched and
        /// used to filter class exercises down to this teacher's own.
        /// </summary>
        private int SysUserID = Settings.Default.teaId;
        /// <summary>
        /// Service proxy created in the constructor. Every data call in this window, on the UI
        /// thread or in the background, goes through this one instance.
        /// </summary>
        WriteSysServiceClient myWriteSysService = null;
        /// <summary>
        /// Compare-对比分析 Read-句子/读音分析
        /// </summary>
        private string btnType = string.Empty;
        /// <summary>
        /// 班级集
        /// </summary>
        private ClassSet set = null;
        /// <summary>
        /// 练习
        /// </summary>
        private TeachExer exer = null;
        /// <summary>
        /// 练习句子读音情况
        /// </summary>
        private WriteSysUtil.StuExerReadAnalysises[] StuExerReadAnalysises_List = null;
        /// <summary>
        /// 查询句子按钮名
        /// </summary>
        private string ButtonName = string.Empty;
        

        public BatchStuWeakPointAnalysis()
        {
            InitializeComponent();
            // The proxy must exist before Window_Loaded, because TeachExerBingind calls it
            // immediately.
            myWriteSysService = WcfManager.GetWriteSysService();
        }
        /// <summary>
        /// Receives a copy of the selected students each time TmpCompareMethod rebuilds the
        /// comparison columns.
        /// </summary>
        List<Student> Y_data1 = new List<Student>();
        /// <summary>
        /// Selected students, filled only by btnStart_Click. ReadMethod and CompareMethod read it
        /// from a background thread. lbClassName_SelectionChanged declares a local of the same
        /// name, so filling the student list never changes this field.
        /// </summary>
        List<Student> stuList = new List<Student>();

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Selecting the first exercise inside TeachExerBingind raises SelectionChanged on
            // lbClassExer. Through ClassBind, that chain is how the class list gets its first
            // selection after loading.
            TeachExerBingind();
            // The mode defaults to the word comparison until a radio button is clicked.
            btnType = "Compare";
            ButtonName = "WordAnalysis";
        }

        /// <summary>
        /// 初始化绑定练习
        /// </summary>
        public void TeachExerBingind()
        {
            //绑定练习
            List<TeachExer> _exerList = new List<TeachExer>();
            try
            {
                // An exercise whose ExerType is "1" gets an exam suffix appended to its title
                // before it is listed.
                TeachExer[] ExerArray = myWriteSysService.GetTeachExerByTeachIdAndExerTypeOrPubState(SysUserID, "1", null);
                TeachExer tem;
                foreach (var item in ExerArray)
                {
                    tem = item;
                    if (item.ExerType == "1")
                    {
                        tem.TeachExerTitle = tem.TeachExerTitle.Trim() + "(考试)";
                    }
                    _exerList.Add(tem);
                }
            }
            catch (Exception)
            { }

            lbClassExer.ItemsSource = _exerList;
            if (lbClassExer.Items.Count > 0)
            {
                // Setting the index raises SelectionChanged, which runs ClassBind for the first
                // exercise.
                lbClassExer.SelectedIndex = 0;
            }
        }


        /// <summary>
        /// 根据练习绑定班级
        /// </summary>
        public void ClassBind()
        {
            //绑定班级
            try
            {
                // Stores the selected exercise in the shared field that ReadMethod, CompareMethod
                // and btnOpenImg_Click later read.
                exer = lbClassExer.SelectedItem as TeachExer;
                if (exer != null)
                {
                    ClassSet[] ClassSetArray = myWriteSysService.GetClassSetbyExerId(exer.TeachExerID);

                    // When the service returns null or no classes, lbClassName keeps its previous
                    // items and set is not updated.
                    if (ClassSetArray != null)
                    {
                        if (ClassSetArray.Any())
                        {
                            lbClassName.ItemsSource = ClassSetArray;
                            // Selecting the first class raises the class list's SelectionChanged,
                            // so its students load right after.
                            lbClassName.SelectedIndex = 0;
                            set = lbClassName.SelectedItem as ClassSet;

                        }
                    }
                }
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// 根据班级绑定练习
        /// </summary>
        public void ClassExerBinding()
        {
            //绑定练习
            set = lbClassName.SelectedItem as ClassSet;
            // Unlike TeachExerBingind, this lists every exercise of the selected class. It keeps
            // only those owned by SysUserID and marks exams by IfTimeExer rather than ExerType.
            if (set != null)
            {
                List<TeachExer> _exerList_Task = new List<TeachExer>();
                try
                {
                    var tmp = myWriteSysService.GetTeachExerByClassSetId(set.ClassSetID);
                    // Keeps only exercises whose SysUserID matches this teacher.
                    var tmpData = tmp.Where(m => m.SysUserID == SysUserID).ToArray();

                    TeachExer _tem;
                    foreach (var item in tmpData)
                    {
                        _tem = item;
                        // A null IfTimeExer is treated as not an exam. The value is trimmed, so "
                        // 1 " also counts.
                        if (item.IfTimeExer != null && item.IfTimeExer.Trim() == "1")
                        {
                            _tem.TeachExerTitle = _tem.TeachExerTitle.Trim() + "(考试)";
                        }
                        _exerList_Task.Add(_tem);
                    }

                }
                catch (Exception)
                {
                }
                // This runs even after a caught failure, replacing the previous exercise list with
                // an empty one.
                lbClassExer.ItemsSource = _exerList_Task;
                if (lbClassExer.Items.Count > 0)
                {
                    lbClassExer.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// 班级选择改变绑定学生
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lbClassName_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            //绑定学生
            try
            {
                exer = lbClassExer.SelectedItem as TeachExer;
                set = lbClassName.SelectedItem as ClassSet;
                if (set != null && exer != null)
                {
                    // Local list that shadows the field. It only feeds the student list box, and
                    // the analysis later uses whatever students are selected in it.
                    List<Student> stuList = myWriteSysService.GetStudentByClassAndTeaExer(set.ClassSetID, exer.TeachExerID).ToList();
                    lbStuName.ItemsSource = stuList;
                }
            }
            catch (Exception)
            {
            }
        }

        private void lbClassExer_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Picking another exercise reloads its classes, which in turn reloads the students.
            ClassBind();
        }

        /// <summary>
        /// Runs on a thread-pool thread started by btnStart_Click. It must not touch controls
        /// directly, so results go back through the Dispatcher.
        /// </summary>
        protected void ReadMethod()
        {
            List<WriteSysUtil.StuExerEntity> StuEntity_List;
            // Cleared first so that a failed or empty run leaves null, not the previous result,
            // for UpdateUI and the image window.
            StuExerReadAnalysises_List = null;
            try
            {
                if (set != null)
                {
                    if (exer != null)
                    {
                        StuEntity_List = new List<WriteSysUtil.StuExerEntity>();
                        // Uses the students captured at the last start click, not the current list
                        // box selection.
                        List<int> intStuList = stuList.Select(p => p.SysUserID).ToList();
                        WriteSysUtil.StuExerEntity[] StuExers = myWriteSysService.getStuExerInfoByStuList(exer.TeachExerID, intStuList.ToArray());
                        // When no student exercises come back, the analysis service is not called
                        // and StuExerReadAnalysises_List stays null.
                        if (StuExers != null && StuExers.Count() > 0)
                        {
                            foreach (var item in StuExers)
                            {
                                WriteSysUtil.StuExerEntity StuEntity_Tmp = new WriteSysUtil.StuExerEntity();
                                StuEntity_Tmp.SysUserID = item.SysUserID;
                                StuEntity_Tmp.RealName = item.RealName;
                                // A submission with null content is still sent, with an empty
                                // text, so every returned student appears in the analysis.
                                string StuExerContent = "";
                                if (item.StuExerContent != null)
                                {
                                    StuExerContent = item.StuExerContent;
                                    StuEntity_Tmp.StuExerContent = GetPlainText(StuExerContent);
                                    StuEntity_List.Add(StuEntity_Tmp);
                                }
                                else
                                {
                                    StuEntity_Tmp.StuExerContent = "";
                                    StuEntity_List.Add(StuEntity_Tmp);
                                }

                            }
                            StuExerReadAnalysises_List = myWriteSysService.GetStuExerReadAnalysis(StuEntity_List.ToArray());
                        }
                    }
                }

            }
            catch (System.Exception ex)
            {
                // Errors are logged and not rethrown, so the UI update below still runs and the
                // loading indicator is hidden.
                WriteSysLog.PrintLog(ex.Message, "QueryMethod", "VocabularyManage.xaml.cs");
            }
            // Two queued calls both hide the indicator. The Normal-priority UpdateUI runs before
            // this SystemIdle one, which hides it again if the UI update failed.
            this.Dispatcher.BeginInvoke(DispatcherPriority.SystemIdle, new AnsycMethod(Collapsed_loading));
            UIDisplyMethod displayMethod = new UIDisplyMethod(this.UpdateUI);
            this._loading.Dispatcher.BeginInvoke(DispatcherPriority.Normal, displayMethod, StuExerReadAnalysises_List);

        }

        /// <summary>
        /// 练习内容(FlowDocument XAML)转为纯文本
        /// </summary>
        private static string GetPlainText(string xaml)
        {
            // Walks the XAML as plain XML and keeps only the text. Run elements can carry their
            // text either as an attribute or as child text, and both forms are collected.
            StringBuilder text = new StringBuilder();
            using (XmlReader reader = XmlReader.Create(new StringReader(xaml)))
            {
                while (reader.Read())
                {
                    switch (reader.NodeType)
                    {
                        case XmlNodeType.Text:
                        case XmlNodeType.CDATA:
                        case XmlNodeType.SignificantWhitespace:
                            text.Append(reader.Value);
                            break;
                        // For example, <Paragraph><Run Text="Hi"/></Paragraph><Paragraph/> yields
                        // "Hi\r\n\r\n": the Run attribute adds Hi, the end of the first paragraph
                        // adds a line break and the empty second paragraph adds another.
                        case XmlNodeType.Element:
                            if (reader.LocalName == "Run" && reader.GetAttribute("Text") != null)
                                text.Append(reader.GetAttribute("Text"));
                            // An empty Paragraph never produces an EndElement node, so its line
                            // break has to be added here.
                            if (reader.LocalName == "LineBreak" || (reader.LocalName == "Paragraph" && reader.IsEmptyElement))
                                text.Append("\r\n");
                            break;
                        case XmlNodeType.EndElement:
                            if (reader.LocalName == "Paragraph")
                                text.Append("\r\n");
                            break;
                    }
                }
            }
            // Malformed XAML makes XmlReader throw. The callers catch that, so the whole analysis
            // fails and nothing is shown for it.
            return text.ToString();
        }

        /// <summary>
        /// 句子分析视图显示
        /// </summary>
        /// <param name="sentList"></param>
        private void UpdateUI(WriteSysUtil.StuExerReadAnalysises[] sentList)
        {
            // A null or empty result only hides the indicator and leaves the grids as they are.
            _loading.Visibility = Visibility.Collapsed;
            if (sentList != null && sentList.Count() > 0)
            {
                // The same array goes to whichever grid btnAnalysis_Click made visible. In
                // comparison mode neither is visible, so nothing is bound.
                if (dgSentAnalysis.Visibility == System.Windows.Visibility.Visible)
                    dgSentAnalysis.ItemsSource = sentList;
                if (dgReadAnalysis.Visibility == System.Windows.Visibility.Visible)
                    dgReadAnalysis.ItemsSource = sentList;
            }
        }

        /// <summary>
        /// Returns a string only to match the AnsycMethod delegate signature.
        /// </summary>
        private string Collapsed_loading()
        {
            _loading.Visibility = Visibility.Collapsed;
            return "2";
        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 查询类型
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAnalysis_Click(object sender, RoutedEventArgs e)
        {
            // Clears every result grid so that a view never shows data from a different mode.
            try
            {
                lbCompareAnalysis.ItemsSource = null;
                dgReadAnalysis.ItemsSource = null;
                dgSentAnalysis.ItemsSource = null;
                RadioButton rb = sender as RadioButton;
                if (rb != null)
                {
                    if (rb.Name != null)
                    {
                        // All three views are hidden first. A button whose name matches no case
                        // leaves them all hidden and btnType unchanged.
                        lbCompareAnalysis.Visibility = Visibility.Collapsed;
                        dgSentAnalysis.Visibility = Visibility.Collapsed;
                        dgReadAnalysis.Visibility = Visibility.Collapsed;
                        switch (rb.Name)
                        {
                            case "WordAnalysis":
                                //对比
                                lbCompareAnalysis.Visibility = Visibility.Visible;
                                btnType = "Compare";
                                ButtonName = rb.Name;
                                break;
                            case "SentAnalysis":
                                //句子
                                dgSentAnalysis.Visibility = Visibility.Visible;
                                // Both sentence and reading views use the "Read" path. Only
                                // ButtonName tells them apart, and it is passed on to the image
                                // window.
                                btnType = "Read";
                                ButtonName = rb.Name;
                                break;
                            case "ReadAnalysis":
                                //正误
                                dgReadAnalysis.Visibility = Visibility.Visible;
                                btnType = "Read";
                                ButtonName = rb.Name;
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
        /// Runs on the UI thread because it rebuilds grid columns, then hands the service calls to
        /// CompareMethod on a background thread.
        /// </summary>
        private void TmpCompareMethod()
        {
            try
            {
                exer = lbClassExer.SelectedItem as TeachExer;
                set = lbClassName.SelectedItem as ClassSet;
                //查看对比
                if (set != null)
                {
                    var stuArray_data1 = stuList;
                    if (stuArray_data1 != null)
                    {
                        // Column 0 is kept. Removing index 1 repeatedly deletes every other
                        // column, since the later columns shift down each time.
                        if (lbCompareAnalysis.Columns.Count != 1)
                        {
                            int ColumnsCount = lbCompareAnalysis.Columns.Count;

                            for (int i = 1; i < ColumnsCount; i++)
                            {
                                lbCompareAnalysis.Columns.RemoveAt(1);
                            }

                        }
                        Y_data1 = stuArray_data1.ToList();


                        // Each selected student gets a count column and a percentage column. After
                        // the loop two total columns are added, so three students give 1 + 6 + 2 =
                        // 9 columns. UpdateCompareUI relies on this layout.
                        foreach (var item in stuArray_data1)
                        {
                            string numName = "次数";
                            string preName = "百分比";
                            lbCompareAnalysis.Columns.Add(new DataGridTextColumn()
                            {
                                Header = numName,
                                Width = 120,
                                Binding = new Binding("num"),

                            });
                            lbCompareAnalysis.Columns.Add(new DataGridTextColumn()
                            {

                                Header = preName,
                                Width = 120,
                                Binding = new Binding("pre"),
                            });

                        }

                        lbCompareAnalysis.Columns.Add(new DataGridTextColumn()
                        {
                            Header = "总次数",
                            Width = 120,
                            Binding = new Binding("num"),

                        });
                        lbCompareAnalysis.Columns.Add(new DataGridTextColumn()
                        {

                            Header = "百分比",
                            Width = 120,
                            Binding = new Binding("pre"),
                        });

                    }
                }

                if (set != null && exer != null)
                {
                    // The indicator is hidden again by the queued calls at the end of
                    // CompareMethod.
                    _loading.Visibility = Visibility.Visible;
                    exer = lbClassExer.SelectedItem as TeachExer;
                    SearchMethod _search = new SearchMethod(CompareMethod);
                    _search.BeginInvoke(null, null);
                }
            }
            catch (Exception)
            {

            }



        }

        /// <summary>
        /// 本班对比
        /// </summary>
        private void CompareMethod()
        {
            // Runs on a background thread. WordList stays null if any service call fails, and
            // UpdateCompareUI then binds nothing and fills no cells.
            WriteSysUtil.StuExerSentIndexEntity[] WordList = null;
            try
            {
                StuExerSentIndex[] stuSentIndexArray = myWriteSysService.GetStuExerSentIndexByTeachExerId(exer.TeachExerID);
                List<WriteSysUtil.StuExerEntity> plainExerList = new List<WriteSysUtil.StuExerEntity>();
                int[] selectedStuIds = stuList.Select(p => p.SysUserID).ToList().ToArray();
                WriteSysUtil.StuExerEntity[] stuExerArray = myWriteSysService.getStuExerInfoByStuList(exer.TeachExerID, selectedStuIds);
                if (stuExerArray != null && stuExerArray.Count() > 0)
                {
                    foreach (var stuExer in stuExerArray)
                    {
                        WriteSysUtil.StuExerEntity plainExer = new WriteSysUtil.StuExerEntity();
                        plainExer.SysUserID = stuExer.SysUserID;
                        plainExer.RealName = stuExer.RealName;
                        // Unlike ReadMethod, this also copies StuExerID before sending the
                        // plain-text submissions.
                        plainExer.StuExerID = stuExer.StuExerID;
                        if (stuExer.StuExerContent != null)
                        {
                            //练习内容转为纯文本
                            plainExer.StuExerContent = GetPlainText(stuExer.StuExerContent);
                        }
                        else
                        {
                            plainExer.StuExerContent = "";
                        }
                        plainExerList.Add(plainExer);
                    }
                }
                // The exercise's sentence index and the students' plain texts are combined by the
                // service into one row per indexed item, each with per-student usage.
                WordList = myWriteSysService.GetStuExerWordUseInfoEntity(stuSentIndexArray, plainExerList.ToArray());
                // The read analysis is fetched here too, so the image window has data after a
                // comparison run as well.
                StuExerReadAnalysises_List = myWriteSysService.GetStuExerReadAnalysis(plainExerList.ToArray());
            }
            catch (System.Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "QueryMethod", "VocabularyManage.xaml.cs");
            }
            try
            {
                // Hides the indicator at low priority as a fallback. UpdateCompareUI, queued at
                // Normal priority, runs first and hides it too.
                this.Dispatcher.BeginInvoke(DispatcherPriority.SystemIdle, new AnsycMethod(Collapsed_loading));
                UICompareDisplyMethod displayMethod = new UICompareDisplyMethod(this.UpdateCompareUI);
                this._loading.Dispatcher.BeginInvoke(DispatcherPriority.Normal, displayMethod, WordList);
            }
            catch (Exception ex) { }
        }

        /// <summary>
        /// Writes cell text directly instead of using bindings. Each row's stuUseWordPre entries
        /// are matched to column pairs by position, and the headers come from those entries.
        /// </summary>
        private void UpdateCompareUI(WriteSysUtil.StuExerSentIndexEntity[] WordList)
        {
            try
            {
                this._loading.Visibility = System.Windows.Visibility.Collapsed;
                this.lbCompareAnalysis.ItemsSource = WordList;

                for (int i = 0; i < lbCompareAnalysis.Items.Count; i++)
                {
                    // k steps through the count columns 1, 3, 5, ... up to Count - 3, and j is the
                    // matching 1-based student entry. With 9 columns, k = 1, 3, 5 and j = 1, 2, 3.
                    for (int j = 1, k = 1; k < lbCompareAnalysis.Columns.Count - 2; k = k + 2)
                    {
                        StuUseWordPre _useWordPre = WordList[i].stuUseWordPre[j - 1];

                        // The grid virtualizes rows, so GetCellContent returns null for a row with
                        // no container. Scrolling to row i and laying out creates that container
                        // before its cells are written.
                        lbCompareAnalysis.ScrollIntoView(lbCompareAnalysis.Items[i]);
                        lbCompareAnalysis.UpdateLayout();
                        // Cells that still have no container are skipped, while the total columns
                        // below are written regardless.
                        if ((lbCompareAnalysis.Columns[k].GetCellContent(lbCompareAnalysis.Items[i])) != null)
                        {
                            lbCompareAnalysis.Columns[k].Header = "次数-" + _useWordPre.StuName.Trim();

                            lbCompareAnalysis.Columns[k + 1].Header = "百分比-" + _useWordPre.StuName.Trim();

                            (lbCompareAnalysis.Columns[k].GetCellContent(lbCompareAnalysis.Items[i]) as TextBlock).Text
                                = _useWordPre.Num.ToString();

                            string preNum = string.Empty;
                            // A NaN percentage, which would come from dividing by zero words, is
                            // shown as 0.
                            if (double.IsNaN(_useWordPre.preNum))
                                preNum = "0";
                            else
                                preNum = _useWordPre.preNum.ToString();
                            (lbCompareAnalysis.Columns[k + 1].GetCellContent(lbCompareAnalysis.Items[i]) as TextBlock).Text
                                = preNum + "%";
                           
                        }
                        (lbCompareAnalysis.Columns[lbCompareAnalysis.Columns.Count - 2].GetCellContent(lbCompareAnalysis.Items[i]) as TextBlock).Text
                            = WordList[i].stuUseWordPre.Sum(m => m.Num).ToString();
                        // The total percentage is the summed Num over the summed allWord, times
                        // 100, rounded to 3 decimals. For example, Nums 2 and 3 over allWord 40
                        // and 60 give 5 * 100 / 100 = "5%". A zero word total shows "0.00%".
                        if (WordList[i].stuUseWordPre.Sum(m => m.allWord) != 0)
                        {
                            (lbCompareAnalysis.Columns[lbCompareAnalysis.Columns.Count - 1].GetCellContent(lbCompareAnalysis.Items[i]) as TextBlock).Text
                            = Math.Round((WordList[i].stuUseWordPre.Sum(m => m.Num) * 100.00 / WordList[i].stuUseWordPre.Sum(m => m.allWord)), 3).ToString() + "%";
                        }
                        else
                        {
                            (lbCompareAnalysis.Columns[lbCompareAnalysis.Columns.Count - 1].GetCellContent(lbCompareAnalysis.Items[i]) as TextBlock).Text
                            = "0.00%";
                        }
                        // Moves to the next student's entry, in step with k moving two columns.
                        j = j + 1;
                    }
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// 按钮单击事件开启线程进行查找
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnStart_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Captures the selection once so the background methods work on a stable list of
                // students.
                stuList.Clear();
                foreach (var item in lbStuName.SelectedItems)
                {
                    stuList.Add(item as WriteSysEntity.DB.Student);
                }
                // With no student selected, nothing runs and the loading indicator is never shown.
                if (!stuList.Any()) {
                    return;
                }
                _loading.Visibility = Visibility.Visible;
                lbCompareAnalysis.Visibility = Visibility.Visible;
                lbCompareAnalysis.ItemsSource = null;
                dgReadAnalysis.ItemsSource = null;
                dgSentAnalysis.ItemsSource = null;

                // Re-reads the exercise in case the selection changed after the classes were
                // bound. The class in set is the one from the last class selection.
                exer = lbClassExer.SelectedItem as TeachExer;

                if (btnType == "Read" && set != null && exer != null)
                {
                    _loading.Visibility = Visibility.Visible;
                    dgReadAnalysis.ItemsSource = null;
                    SearchMethod _search = new SearchMethod(ReadMethod);
                    // BeginInvoke on the delegate runs ReadMethod on a thread-pool thread. The
                    // result is delivered later through the Dispatcher, not returned here.
                    _search.BeginInvoke(null, null);
                }
                if (btnType == "Compare" && set != null && exer != null)
                {
                    // The comparison starts on the UI thread, because columns must be rebuilt
                    // before the background call.
                    TmpCompareMethod();
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Signature of Collapsed_loading, queued at SystemIdle by both analysis methods.
        /// </summary>
        private delegate string AnsycMethod();

        /// <summary>
        /// Parameterless delegate used to start ReadMethod or CompareMethod asynchronously through
        /// BeginInvoke.
        /// </summary>
        private delegate void SearchMethod();

        /// <summary>
        /// 开启单次句子读音图形页面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOpenImg_Click(object sender, RoutedEventArgs e)
        {
            // Without a selected exercise there is no title to show, so the window is not opened.
            if (exer == null)
            {
                return;
            }
            BatchStuWeakPointAnalysisImg StuExerAnalysis_Img = new BatchStuWeakPointAnalysisImg();
            StuExerAnalysis_Img.OneExerTitle = exer.TeachExerTitle.Trim();
            // Passes the last read-analysis result. It is null if no analysis has run or the last
            // one failed or returned nothing.
            StuExerAnalysis_Img.OneSentList = this.StuExerReadAnalysises_List;
            // ButtonName tells the image window which analysis view was last chosen.
            StuExerAnalysis_Img.ButtonName = ButtonName;
            StuExerAnalysis_Img.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            StuExerAnalysis_Img.ShowDialog();
        }

        /// <summary>
        /// Signature of UpdateUI, used to marshal the read-analysis result onto the UI thread.
        /// </summary>
        private delegate void UIDisplyMethod(WriteSysUtil.StuExerReadAnalysises[] sentList);

        /// <summary>
        /// Signature of UpdateCompareUI, used to marshal the word comparison rows onto the UI
        /// thread.
        /// </summary>
        public delegate void UICompareDisplyMethod(WriteSysUtil.StuExerSentIndexEntity[] sentList);
    }
}
