using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Markup;
using System.Windows.Threading;
using System.Xml;
using WriteSys.WriteSysService;
using WriteSysEntity.DB;
using WriteSysUtil;

namespace WriteSys.WriteTeacher.WriteStuExer.ExerAnalysis
{
    /// <summary>
    /// BatchExerWeakPointAnalysis.xaml 的交互逻辑
    /// </summary>
    public partial class BatchExerWeakPointAnalysis : Window
    {
        //系统用户ID
        private int SysUserID = WriteSys.Properties.Settings.Default.teaId;
        //教师作业服务
        private WriteSysServiceClient myWriteSysService = null;
        /// <summary>
        /// Chooses the path btnStart_Click takes: "Compare" builds the word-use grids, "Read" runs
        /// the reading analysis; btnAnalysis_Click sets it from the chosen radio button.
        /// </summary>
        private string btnType = string.Empty;
        /// <summary>
        /// Class and exercise fields hold the selections copied on the UI thread, so the background
        /// methods read these fields instead of touching the combo boxes.
        /// </summary>
        private ClassSet class_one = null;
        private ClassSet class_two = null;
        private TeachExer exer_one = null;
        private TeachExer exer_two = null;
        /// <summary>
        /// Students of the first class in the order their column pairs were added to
        /// lbCompareAnalysis; UpdateCompareUI maps the nth column pair back to Y_data1[n - 1], so
        /// this order must match the columns.
        /// </summary>
        private List<Student> Y_data1 = new List<Student>();
        /// <summary>
        /// Same role as Y_data1 for the second grid, lbCompareAnalysisTwo.
        /// </summary>
        private List<Student> stuList = new List<Student>();
        /// <summary>
        /// Name of the radio button that picked the current view, or empty after a click that
        /// matched none; it is passed to BatchAnalysisImg.
        /// </summary>
        private string ButtonName = string.Empty;
        /// <summary>
        /// Reading-analysis results per side, filled by ReadMethod or CompareMethod on a background
        /// thread and read by UpdateUI and by the image window.
        /// </summary>
        private StuExerReadAnalysises[] sentList_one = null;
        private StuExerReadAnalysises[] sentList_two = null;
        /// <summary>
        /// Rows for the word-use grids; each row's stuUseWordPre holds one entry per student,
        /// looked up by stuId.
        /// </summary>
        private StuExerSentIndexEntity[] stuusewords_one = null;
        private StuExerSentIndexEntity[] stuusewords_two = null;
        //初始化
        public BatchExerWeakPointAnalysis()
        {
            // The XAML controls must exist before any handler runs; the single service client
            // created next is shared by UI-thread and background-thread calls alike.
            InitializeComponent();
            //教师作业服务
            myWriteSysService = WcfManager.GetWriteSysService();
        }
        //窗口加载
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            //默认按钮类型
            btnType = "Compare";
            // These defaults match the WordAnalysis view, so a start click before any radio button
            // is chosen runs the comparison.
            ButtonName = "WordAnalysis";
            // Filling the exercise combos here also fills both class combos through their
            // SelectionChanged handlers.
            TeachExerBingind();
        }
        /// <summary>
        /// 作业绑定
        /// </summary>
        public void TeachExerBingind()
        {
            // A single list feeds both combos, so both show the same exercise objects.
            List<TeachExer> list = new List<TeachExer>();
            try
            {
                //根据教师编号和作业状态查询出作业
                TeachExer[] teachExerArray = myWriteSysService.GetTeachExerByTeachIdAndExerTypeOrPubState(SysUserID, "1", null);
                // If the service returns null, foreach throws and the empty catch leaves both
                // combos unfilled.
                foreach (TeachExer item in teachExerArray)
                {
                    // Titles of exercises whose ExerType is "1" are trimmed and given a fixed
                    // suffix; the change is made on the object itself, so both combos and the
                    // image window titles show it.
                    if (item.ExerType == "1")
                    {
                        item.TeachExerTitle = item.TeachExerTitle.Trim() + "(考试)";
                    }
                    list.Add(item);
                }
                //作业绑定
                cboClassExerOne.ItemsSource = list;
                // Both combos share one ItemsSource instance, so selecting an exercise in one does
                // not change the other's selection.
                cboClassExerTwo.ItemsSource = list;
                //默认选择第一个条目
                cboClassExerOne.SelectedIndex = 0;
                // Setting SelectedIndex raises SelectionChanged, which runs ClassOneBinding and
                // ClassTwoBinding to load the classes for the first exercise.
                cboClassExerTwo.SelectedIndex = 0;
            }
            catch (Exception ex){}
        }
        /// <summary>
        /// Loads the classes of the exercise chosen in the first combo and selects the first class;
        /// any service failure is swallowed.
        /// </summary>
        private void ClassOneBinding()
        {
            try
            {
                // As a side effect exer_one follows the combo, which lets btnOpenImg_Click work
                // before a start click.
                exer_one = cboClassExerOne.SelectedItem as TeachExer;
                if (exer_one != null)
                {
                    //获取教师班级
                    ClassSet[] teachclassArray = myWriteSysService.GetClassSetbyExerId(exer_one.TeachExerID);
                    if (teachclassArray != null)
                    {
                        // When the service returns null or an empty array, cboClassOne keeps its
                        // previous classes and selection.
                        if (teachclassArray.Any())
                        {
                            cboClassOne.ItemsSource = teachclassArray;
                            cboClassOne.SelectedIndex = 0;
                        }
                    }
                }
            }
            catch (Exception ex) { }
        }
        /// <summary>
        /// Mirror of ClassOneBinding for the second exercise combo and cboClassTwo.
        /// </summary>
        private void ClassTwoBinding()
        {
            try
            {
                exer_two = cboClassExerTwo.SelectedItem as TeachExer;
                if (exer_two != null)
                {
                    //获取教师班级
                    ClassSet[] teachclassArray = myWriteSysService.GetClassSetbyExerId(exer_two.TeachExerID);
                    if (teachclassArray != null)
                    {
                        if (teachclassArray.Any())
                        {
                            cboClassTwo.ItemsSource = teachclassArray;
                            cboClassTwo.SelectedIndex = 0;
                        }
                    }
                }
            }
            catch (Exception ex) { }
        }
        /// <summary>
        /// 分析数据按钮
        /// </summary>
        private void btnAnalysis_Click(object sender, RoutedEventArgs e)
        {
            // Switches the visible result grids to the chosen analysis view and clears all six
            // grids, so results from another view never stay on screen; the analysis itself runs
            // only on the start click.
            try
            {
                // Cleared first, so a sender that is not one of the three named radio buttons
                // leaves ButtonName empty.
                ButtonName = "";
                lbCompareAnalysis.ItemsSource = null;
                lbCompareAnalysisTwo.ItemsSource = null;
                dgReadAnalysis.ItemsSource = null;
                dgReadAnalysisTwo.ItemsSource = null;
                dgSentAnalysis.ItemsSource = null;
                dgSentAnalysisTwo.ItemsSource = null;
                //当前焦点
                RadioButton actionButton = sender as RadioButton;
                if (actionButton != null)
                {
                    if (actionButton.Name != null)
                    {
                        //默认隐藏所有
                        lbCompareAnalysis.Visibility = Visibility.Collapsed;
                        lbCompareAnalysisTwo.Visibility = Visibility.Collapsed;
                        dgSentAnalysis.Visibility = Visibility.Collapsed;
                        dgSentAnalysisTwo.Visibility = Visibility.Collapsed;
                        dgReadAnalysis.Visibility = Visibility.Collapsed;
                        dgReadAnalysisTwo.Visibility = Visibility.Collapsed;
                        // SentAnalysis and ReadAnalysis both set btnType to "Read"; UpdateUI later
                        // tells them apart by which grid is visible. An unmatched name leaves all
                        // six grids hidden and btnType unchanged.
                        switch (actionButton.Name)
                        {
                            case "WordAnalysis":
                                lbCompareAnalysis.Visibility = Visibility.Visible;
                                lbCompareAnalysisTwo.Visibility = Visibility.Visible;
                                btnType = "Compare";
                                ButtonName = actionButton.Name;
                                break;
                            case "SentAnalysis":
                                dgSentAnalysis.Visibility = Visibility.Visible;
                                dgSentAnalysisTwo.Visibility = Visibility.Visible;
                                btnType = "Read";
                                ButtonName = actionButton.Name;
                                break;
                            case "ReadAnalysis":
                                dgReadAnalysis.Visibility = Visibility.Visible;
                                dgReadAnalysisTwo.Visibility = Visibility.Visible;
                                btnType = "Read";
                                ButtonName = actionButton.Name;
                                break;
                        }
                    }
                }
            }
            catch (Exception ex) { }
        }
        /// <summary>
        /// 关闭
        /// </summary>
        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// 数据查询
        /// </summary>
        private void btnStart_Click(object sender, RoutedEventArgs e)
        {
            // Clears all grids, copies the four combo selections into fields, and starts the
            // analysis chosen by btnType.
            try
            {
                //默认显示词汇对比列表
                lbCompareAnalysis.Visibility = Visibility.Visible;
                lbCompareAnalysisTwo.Visibility = Visibility.Visible;
                lbCompareAnalysis.ItemsSource = null;
                lbCompareAnalysisTwo.ItemsSource = null;
                dgReadAnalysis.ItemsSource = null;
                dgReadAnalysisTwo.ItemsSource = null;
                dgSentAnalysis.ItemsSource = null;
                dgSentAnalysisTwo.ItemsSource = null;
                //当前选择的作业
                exer_one = cboClassExerOne.SelectedItem as TeachExer;
                exer_two = cboClassExerTwo.SelectedItem as TeachExer;
                //当前选择的班级
                class_one = cboClassOne.SelectedItem as ClassSet;
                class_two = cboClassTwo.SelectedItem as ClassSet;
                // All four selections are required; with any missing the click does nothing beyond
                // the clearing above.
                if (class_one == null || class_two == null || exer_one == null || exer_two == null)
                {
                    return;
                }
                // The reading analysis runs entirely in the background, with the loading overlay
                // shown until its dispatcher posts arrive.
                if (btnType == "Read")
                {
                    _loading.Visibility = Visibility.Visible;
                    dgReadAnalysis.ItemsSource = null;
                    //线程异步
                    SearchMethod sm = ReadMethod;
                    // Delegate BeginInvoke runs ReadMethod on a thread-pool thread; it reads
                    // exer_one and exer_two, which were set just above.
                    sm.BeginInvoke(null, null);
                }
                // The comparison first rebuilds the grid columns on the UI thread, then starts its
                // own background work.
                if (btnType == "Compare")
                {
                    TmpCompareMethod();
                }
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Runs on a background thread: for each exercise it fetches the submissions requested with
        /// "2", reduces each to user ID, name and plain text, and sends them to the reading
        /// analysis. It always posts the overlay collapse and UpdateUI back to the UI thread, even
        /// after a failure.
        /// </summary>
        protected void ReadMethod()
        {
            try
            {
                // Reset, so a side whose fetch returns nothing or fails shows as null rather than
                // as the previous run's result.
                sentList_one = null;
                sentList_two = null;
                List<StuExerEntity> stuExerList = new List<StuExerEntity>();
                List<StuExerEntity> stuExerTwoList = new List<StuExerEntity>();
                //按条件查询学生作业
                StuExerEntity[] stuExerEntityArray = myWriteSysService.getStuExerInfoAllStuByExerState(exer_one.TeachExerID, "2");
                // Only exer_one is used here; the selected class does not filter these
                // submissions.
                if (stuExerEntityArray != null && stuExerEntityArray.Count() > 0)
                {
                    foreach (StuExerEntity item in stuExerEntityArray)
                    {
                        StuExerEntity stuExerEntity = new StuExerEntity();
                        stuExerEntity.SysUserID = item.SysUserID;
                        stuExerEntity.RealName = item.RealName;
                        //学生作业内容
                        if (item.StuExerContent != null)
                        {
                            string stuconstr = item.StuExerContent;
                            // Submission content is XAML flow-document text; a malformed document
                            // throws from the XML reader and ends this whole try block, leaving
                            // later results null.
                            stuExerEntity.StuExerContent = GetDocumentText(stuconstr);
                            stuExerList.Add(stuExerEntity);
                        }
                        else
                        {
                            stuExerEntity.StuExerContent = "";
                            stuExerList.Add(stuExerEntity);
                        }
                    }
                    // Only set when the exercise had submissions; otherwise it stays null from the
                    // reset above.
                    sentList_one = myWriteSysService.GetStuExerReadAnalysis(stuExerList.ToArray());
                }
                // Same steps for the second exercise, collected into stuExerTwoList.
                stuExerEntityArray = myWriteSysService.getStuExerInfoAllStuByExerState(exer_two.TeachExerID, "2");
                if (stuExerEntityArray != null && stuExerEntityArray.Count() > 0)
                {
                    foreach (StuExerEntity item in stuExerEntityArray)
                    {
                        StuExerEntity stuExerEntity = new StuExerEntity();
                        stuExerEntity.SysUserID = item.SysUserID;
                        stuExerEntity.RealName = item.RealName;
                        //学生作业内容
                        if (item.StuExerContent != null)
                        {
                            string stuconstr = item.StuExerContent;
                            stuExerEntity.StuExerContent = GetDocumentText(stuconstr);
                            stuExerTwoList.Add(stuExerEntity);
                        }
                        else
                        {
                            stuExerEntity.StuExerContent = "";
                            stuExerTwoList.Add(stuExerEntity);
                        }
                    }
                    sentList_two = myWriteSysService.GetStuExerReadAnalysis(stuExerTwoList.ToArray());
                }
            }
            catch (Exception ex)
            {
                // Errors are only logged, and the UI posts below still run.
                WriteSysLog.PrintLog(ex.Message, "QueryMethod", "VocabularyManage.xaml.cs");
            }
            //不能在后台线程中更新 UI 线程上的某个对象。
            this.Dispatcher.BeginInvoke(DispatcherPriority.SystemIdle, new AnsycMethod(Collapsed_loading));
            //进度条UI不能实现，后台不能处理
            UIDisplyMethod myTsm2 = UpdateUI;
            // Both posts go to the UI thread; Normal outranks SystemIdle, so UpdateUI is queued
            // ahead of Collapsed_loading, and both collapse the overlay.
            _loading.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Normal, myTsm2);
        }
        /// <summary>
        /// 更新UI
        /// </summary>
        private void UpdateUI()
        {
            // Runs on the UI thread and binds the reading results into whichever grid pair
            // btnAnalysis_Click left visible.
            try
            {
                _loading.Visibility = Visibility.Collapsed;
                // Both views take the same two arrays; visibility decides which grids show them.
                if (dgSentAnalysis.Visibility == Visibility.Visible)
                {
                    dgSentAnalysis.ItemsSource = sentList_one;
                    dgSentAnalysisTwo.ItemsSource = sentList_two;
                }
                if (dgReadAnalysis.Visibility == Visibility.Visible)
                {
                    dgReadAnalysis.ItemsSource = sentList_one;
                    dgReadAnalysisTwo.ItemsSource = sentList_two;
                }
                //查询有没有学生作业
                bool AnyEmpty = false;
                // AnyEmpty turns true when either side has at least one result, so the message
                // appears only when both are null or empty.
                if (sentList_one != null)
                {
                    if (sentList_one.Any())
                    {
                        AnyEmpty = true;
                    }
                }
                if (sentList_two != null)
                {
                    if (sentList_two.Any())
                    {
                        AnyEmpty = true;
                    }
                }
                if (AnyEmpty == false)
                {
                    MessageBox.Show("作业没有学生完成!");
                    return;
                }
            }
            catch (Exception ex) { }
        }
        /// <summary>
        /// Rebuilds the word-use grid columns for both classes on the UI thread, then starts
        /// CompareMethod in the background. Each grid keeps its first column, gets a count column
        /// and a percentage column per student, and ends with a total count column and a total
        /// percentage column.
        /// </summary>
        private void TmpCompareMethod()
        {
            try
            {
                // Students of the first selected class for the first exercise; the null check is
                // made on the ToList result.
                List<Student> studentList = myWriteSysService.GetStudentByClassAndTeaExer(class_one.ClassSetID, exer_one.TeachExerID).ToList();
                if (studentList != null)
                {
                    //先移除内容
                    if (lbCompareAnalysis.Columns.Count != 1)
                    {
                        // Removing index 1 Count - 1 times keeps only the first column; for
                        // example with 9 columns it removes 8, leaving one.
                        int ListBoxT_count = lbCompareAnalysis.Columns.Count;
                        for (int i = 1; i < ListBoxT_count; i++)
                        {
                            lbCompareAnalysis.Columns.RemoveAt(1);
                        }
                    }
                    // Stored so CompareMethod filters submissions to these students and
                    // UpdateCompareUI maps column pairs back to them in this order.
                    Y_data1 = studentList.ToList();
                    foreach (var item in studentList)
                    {
                        Student s = item;
                        string name = "次数-" + s.SysUserName;
                        string per = "百分比-" + s.SysUserName;
                        // The num and pre bindings give initial cell values that UpdateCompareUI
                        // then overwrites per student.
                        DataGridTextColumn gridColumn1 = new DataGridTextColumn() { Header = name, Width = 120, Binding = new System.Windows.Data.Binding("num") };
                        lbCompareAnalysis.Columns.Add(gridColumn1);
                        DataGridTextColumn gridColumn2 = new DataGridTextColumn() { Header = per, Width = 120, Binding = new System.Windows.Data.Binding("pre") };
                        lbCompareAnalysis.Columns.Add(gridColumn2);
                    }
                    // With k students the grid ends with 1 + 2k + 2 columns; these two totals sit
                    // at Count - 2 and Count - 1.
                    DataGridTextColumn gridColumnsum1 = new DataGridTextColumn() { Header = "总次数", Width = 120, Binding = new System.Windows.Data.Binding("num") };
                    lbCompareAnalysis.Columns.Add(gridColumnsum1);
                    DataGridTextColumn gridColumnsum2 = new DataGridTextColumn() { Header = "百分比", Width = 120, Binding = new System.Windows.Data.Binding("pre") };
                    lbCompareAnalysis.Columns.Add(gridColumnsum2);
                }
                //第二个
                List<Student> stuListT = myWriteSysService.GetStudentByClassAndTeaExer(class_two.ClassSetID, exer_two.TeachExerID).ToList();
                // Mirror of the first block for the second class, filling lbCompareAnalysisTwo and
                // stuList.
                if (stuListT != null)
                {
                    //先移除内容
                    if (lbCompareAnalysisTwo.Columns.Count != 1)
                    {
                        int ListBoxT_count = lbCompareAnalysisTwo.Columns.Count;
                        for (int i = 1; i < ListBoxT_count; i++)
                        {
                            lbCompareAnalysisTwo.Columns.RemoveAt(1);
                        }
                    }
                    stuList = stuListT.ToList();
                    foreach (var item in stuListT)
                    {
                        Student s = item;
                        string name = "次数-" + s.SysUserName;
                        string per = "百分比-" + s.SysUserName;
                        DataGridTextColumn gridColumn1 = new DataGridTextColumn() { Header = name, Width = 120, Binding = new System.Windows.Data.Binding("num") };
                        lbCompareAnalysisTwo.Columns.Add(gridColumn1);
                        DataGridTextColumn gridColumn2 = new DataGridTextColumn() { Header = per, Width = 120, Binding = new System.Windows.Data.Binding("pre") };
                        lbCompareAnalysisTwo.Columns.Add(gridColumn2);
                    }
                    DataGridTextColumn gridColumnsum1 = new DataGridTextColumn() { Header = "总次数", Width = 120, Binding = new System.Windows.Data.Binding("num") };
                    lbCompareAnalysisTwo.Columns.Add(gridColumnsum1);
                    DataGridTextColumn gridColumnsum2 = new DataGridTextColumn() { Header = "百分比", Width = 120, Binding = new System.Windows.Data.Binding("pre") };
                    lbCompareAnalysisTwo.Columns.Add(gridColumnsum2);
                }
                //查询有没有学生名单
                bool AnyEmpty = false;
                // If neither class has any students the message is shown and no background work
                // starts, so the overlay stays hidden.
                if (studentList != null)
                {
                    if (studentList.Any())
                    {
                        AnyEmpty = true;
                    }
                }
                if (stuListT != null)
                {
                    if (stuListT.Any())
                    {
                        AnyEmpty = true;
                    }
                }
                if (AnyEmpty == false)
                {
                    MessageBox.Show("作业没有学生完成!");
                    return;
                }
                //默认显示loading
                _loading.Visibility = Visibility.Visible;
                //线程异步
                SearchMethod sm = CompareMethod;
                // Runs CompareMethod on a thread-pool thread; it reads class, exercise and student
                // fields set above.
                sm.BeginInvoke(null, null);
            }
            catch (Exception ex) { }
        }

        /// <summary>
        /// Runs in the background: fetches each exercise's sentence index and the submissions of
        /// the column students, converts them to plain text, then asks the service for word-use
        /// rows and reading results per side. It always posts the overlay collapse and
        /// UpdateCompareUI back to the UI thread, even after a failure.
        /// </summary>
        private void CompareMethod()
        {
            try
            {
                // Each sentence index is paired only with submissions of the same exercise in the
                // word-use calls below.
                StuExerSentIndex[] stuexersentArray = myWriteSysService.GetStuExerSentIndexByTeachExerId(exer_one.TeachExerID);
                StuExerSentIndex[] stuexersentArrayTwo = myWriteSysService.GetStuExerSentIndexByTeachExerId(exer_two.TeachExerID);
                //异步分析
                //获取学生作业信息
                List<StuExerEntity> stuExerList = new List<StuExerEntity>();
                List<StuExerEntity> stuExerTwoList = new List<StuExerEntity>();             
                // The submissions of the columns' students (Y_data1, stuList); unlike ReadMethod,
                // StuExerID is copied as well.
                StuExerEntity[] stuExerEntityArray = myWriteSysService.getStuExerInfoAllStuByExerState(exer_one.TeachExerID, "2").Where(m => Y_data1.Any(s => s.SysUserID == m.SysUserID)).ToArray();
                StuExerEntity[] stuExerEntityArrayT = myWriteSysService.getStuExerInfoAllStuByExerState(exer_two.TeachExerID, "2").Where(m => stuList.Any(s => s.SysUserID == m.SysUserID)).ToArray();
                if (stuExerEntityArray != null && stuExerEntityArray.Count() > 0)
                {
                    foreach (StuExerEntity item in stuExerEntityArray)
                    {
                        StuExerEntity stuExerEntity = new StuExerEntity();
                        stuExerEntity.SysUserID = item.SysUserID;
                        stuExerEntity.RealName = item.RealName;
                        stuExerEntity.StuExerID = item.StuExerID;
                        //学生作业内容
                        if (item.StuExerContent != null)
                        {
                            string stuconstr = item.StuExerContent;
                            stuExerEntity.StuExerContent = GetDocumentText(stuconstr);
                            stuExerList.Add(stuExerEntity);
                        }
                        else
                        {
                            stuExerEntity.StuExerContent = "";
                            stuExerList.Add(stuExerEntity);
                        }
                    }
                }
                if (stuExerEntityArrayT != null && stuExerEntityArrayT.Count() > 0)
                {
                    foreach (StuExerEntity item in stuExerEntityArrayT)
                    {
                        StuExerEntity stuExerEntity = new StuExerEntity();
                        stuExerEntity.SysUserID = item.SysUserID;
                        stuExerEntity.RealName = item.RealName;
                        stuExerEntity.StuExerID = item.StuExerID;
                        //学生作业内容
                        if (item.StuExerContent != null)
                        {
                            string stuconstr = item.StuExerContent;
                            stuExerEntity.StuExerContent = GetDocumentText(stuconstr);
                            stuExerTwoList.Add(stuExerEntity);
                        }
                        else
                        {
                            stuExerEntity.StuExerContent = "";
                            stuExerTwoList.Add(stuExerEntity);
                        }
                    }
                }
                // Each word-use row carries one StuUseWordPre per student, which UpdateCompareUI
                // matches by stuId.
                stuusewords_one = myWriteSysService.GetStuExerWordUseInfoEntity(stuexersentArray, stuExerList.ToArray());
                stuusewords_two = myWriteSysService.GetStuExerWordUseInfoEntity(stuexersentArrayTwo,stuExerTwoList.ToArray());
                // Reading results are computed here too, so the image window has sentList data
                // after a comparison.
                sentList_one = myWriteSysService.GetStuExerReadAnalysis(stuExerList.ToArray());
                sentList_two = myWriteSysService.GetStuExerReadAnalysis(stuExerTwoList.ToArray());
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "QueryMethod", "VocabularyManage.xaml.cs");
            }
            //不能在后台线程中更新 UI 线程上的某个对象。
            this.Dispatcher.BeginInvoke(DispatcherPriority.SystemIdle, new AnsycMethod(Collapsed_loading));
            //进度条UI不能实现，后台不能处理
            UICompareDisplyMethod myTsm2 = UpdateCompareUI;
            // As in ReadMethod, UpdateCompareUI is queued at Normal ahead of the SystemIdle
            // overlay collapse.
            _loading.Dispatcher.BeginInvoke(DispatcherPriority.Normal, myTsm2);
        }
        /// <summary>
        /// 更新UI
        /// </summary>
        private void UpdateCompareUI()
        {
            // Binds the word-use rows and writes every student's count and percentage plus the row
            // totals straight into the cell TextBlocks, overwriting the bound values.
            try
            {
                _loading.Visibility = Visibility.Collapsed;
                // Binding first creates one grid item per word-use row, so Items[i] corresponds to
                // stuusewords_one[i].
                lbCompareAnalysis.ItemsSource = stuusewords_one;
                
                for (int i = 0; i < lbCompareAnalysis.Items.Count; i++)
                {
                    int n = 1;
                    // ii walks the student column pairs and stops before the two totals; with 3
                    // students (Count 9) ii takes 1, 3, 5 with n 1, 2, 3.
                    for (int ii = 1; ii < lbCompareAnalysis.Columns.Count - 2; ii += 2)
                    {
                        // n counts pairs from 1, so the nth student's (Y_data1[n - 1]) entry of
                        // stuUseWordPre is shown under the nth student's columns.
                        StuUseWordPre wordPre = stuusewords_one[i].stuUseWordPre.First(m => m.stuId == Y_data1[n - 1].SysUserID);
                        //强制刷新DataGrid
                        lbCompareAnalysis.UpdateLayout();
                        // With row virtualization a row far down has no cells until it is laid out
                        // and scrolled into view, so GetCellContent would return null.
                        lbCompareAnalysis.ScrollIntoView(lbCompareAnalysis.Items[i]);
                        // If the cell is still not generated, the student's two cells are skipped
                        // but the totals are still written.
                        if (lbCompareAnalysis.Columns[ii].GetCellContent(lbCompareAnalysis.Items[i]) != null)
                        {
                            (lbCompareAnalysis.Columns[ii].GetCellContent(lbCompareAnalysis.Items[i]) as TextBlock).Text = wordPre.Num.ToString();
                            (lbCompareAnalysis.Columns[ii + 1].GetCellContent(lbCompareAnalysis.Items[i]) as TextBlock).Text = wordPre.preNum.ToString() + "%";
                        }
                        (lbCompareAnalysis.Columns[lbCompareAnalysis.Columns.Count - 2].GetCellContent(lbCompareAnalysis.Items[i]) as TextBlock).Text =
                            (stuusewords_one[i].stuUseWordPre.Select(m => m.Num)).Sum().ToString();
                        // The total percentage is sum of Num times 100 over sum of allWord,
                        // rounded to 3 places; for Num 3 and 5 over allWord 40 and 60 it is 800 /
                        // 100, shown as "8%". A zero allWord sum shows "0.00%" instead of
                        // dividing.
                        if (stuusewords_one[i].stuUseWordPre.Select(m => m.allWord).Sum() != 0)
                        {
                            (lbCompareAnalysis.Columns[lbCompareAnalysis.Columns.Count - 1].GetCellContent(lbCompareAnalysis.Items[i]) as TextBlock).Text =
                       Math.Round((stuusewords_one[i].stuUseWordPre.Select(m => m.Num)).Sum() * 100.0 / (stuusewords_one[i].stuUseWordPre.Select(m => m.allWord)).Sum(), 3).ToString() + "%";
                        }
                        else
                        {
                            (lbCompareAnalysis.Columns[lbCompareAnalysis.Columns.Count - 1].GetCellContent(lbCompareAnalysis.Items[i]) as TextBlock).Text = "0.00%";
                        }
                        // n advances with each pair; First throws if a row lacks an entry for the
                        // student, and the empty catch then stops filling both grids.
                        n += 1;
                    }
                }
                //第二个
                lbCompareAnalysisTwo.ItemsSource = stuusewords_two;

                // Same filling for the second grid, matched against stuList.
                for (int i = 0; i < lbCompareAnalysisTwo.Items.Count; i++)
                {
                    int n = 1;
                    for (int ii = 1; ii < lbCompareAnalysisTwo.Columns.Count - 2; ii += 2)
                    {
                        StuUseWordPre wordPre = stuusewords_two[i].stuUseWordPre.First(m => m.stuId == stuList[n - 1].SysUserID);
                        //强制刷新DataGrid
                        lbCompareAnalysisTwo.UpdateLayout();
                        lbCompareAnalysisTwo.ScrollIntoView(lbCompareAnalysisTwo.Items[i]);
                        if (lbCompareAnalysisTwo.Columns[ii].GetCellContent(lbCompareAnalysisTwo.Items[i]) != null)
                        {
                            (lbCompareAnalysisTwo.Columns[ii].GetCellContent(lbCompareAnalysisTwo.Items[i]) as TextBlock).Text = wordPre.Num.ToString();
                            (lbCompareAnalysisTwo.Columns[ii + 1].GetCellContent(lbCompareAnalysisTwo.Items[i]) as TextBlock).Text = wordPre.preNum.ToString() + "%";
                        }
                        (lbCompareAnalysisTwo.Columns[lbCompareAnalysisTwo.Columns.Count - 2].GetCellContent(lbCompareAnalysisTwo.Items[i]) as TextBlock).Text =
                        (stuusewords_two[i].stuUseWordPre.Select(m => m.Num)).Sum().ToString();
                        if (stuusewords_two[i].stuUseWordPre.Select(m => m.allWord).Sum() != 0)
                        {
                            (lbCompareAnalysisTwo.Columns[lbCompareAnalysisTwo.Columns.Count - 1].GetCellContent(lbCompareAnalysisTwo.Items[i]) as TextBlock).Text =
                       Math.Round((stuusewords_two[i].stuUseWordPre.Select(m => m.Num)).Sum() * 100.0 / (stuusewords_two[i].stuUseWordPre.Select(m => m.allWord)).Sum(), 3).ToString() + "%";
                        }
                        else
                        {
                            (lbCompareAnalysisTwo.Columns[lbCompareAnalysisTwo.Columns.Count - 1].GetCellContent(lbCompareAnalysisTwo.Items[i]) as TextBlock).Text = "0.00%";
                        }
                        n += 1;
                    }
                }
            }
            catch (Exception ex) { }
        }
        /// <summary>
        /// Signature of the methods started on a thread-pool thread through BeginInvoke.
        /// </summary>
        delegate void SearchMethod();
        /// <summary>
        /// 读取作业文档的文本内容
        /// </summary>
        private static string GetDocumentText(string xaml)
        {
            // Turns a flow-document XAML string into plain text by streaming its nodes and adding
            // line breaks for paragraphs and LineBreak elements.
            StringBuilder text = new StringBuilder();
            // A null xaml string makes the StringReader constructor throw; the callers pass null
            // content as "" only after the null check, so it never reaches here.
            using (XmlReader reader = XmlReader.Create(new StringReader(xaml)))
            {
                while (reader.Read())
                {
                    switch (reader.NodeType)
                    {
                        // Text, CDATA and significant whitespace are copied as-is; other
                        // whitespace nodes are dropped.
                        case XmlNodeType.Text:
                        case XmlNodeType.CDATA:
                        case XmlNodeType.SignificantWhitespace:
                            text.Append(reader.Value);
                            break;
                        case XmlNodeType.Element:
                            // Each LineBreak element becomes one CRLF.
                            if (reader.LocalName == "LineBreak")
                            {
                                text.Append("\r\n");
                            }
                            else if (reader.LocalName == "Run" && reader.GetAttribute("Text") != null)
                            {
                                // A Run that carries its text in a Text attribute contributes that
                                // attribute; Run text given as child content arrives as a Text
                                // node instead.
                                text.Append(reader.GetAttribute("Text"));
                            }
                            else if (reader.LocalName == "Paragraph" && reader.IsEmptyElement)
                            {
                                // A self-closing Paragraph has no EndElement, so its line break is
                                // added here.
                                text.Append("\r\n");
                            }
                            break;
                        case XmlNodeType.EndElement:
                            // For example <Paragraph><Run Text="Hi"/></Paragraph><Paragraph/>
                            // gives "Hi" followed by two CRLFs.
                            if (reader.LocalName == "Paragraph")
                            {
                                text.Append("\r\n");
                            }
                            break;
                    }
                }
            }
            return text.ToString();
        }
        /// <summary>
        /// Posted to the UI thread at SystemIdle to hide the loading overlay; it matches the
        /// AnsycMethod delegate's string return type.
        /// </summary>
        private string Collapsed_loading()
        {
            _loading.Visibility = Visibility.Collapsed;
            return "2";
        }
        /// <summary>
        /// Delegate types used with Dispatcher.BeginInvoke to move the UI updates back to the UI
        /// thread.
        /// </summary>
        delegate string AnsycMethod();
        private delegate void UIDisplyMethod();
        public delegate void UICompareDisplyMethod();

        /// <summary>
        /// Opens the chart window modally with both exercise titles, both reading-result arrays and
        /// the current view name.
        /// </summary>
        private void btnOpenImg_Click(object sender, RoutedEventArgs e)
        {
            if (exer_one == null || exer_two == null)
            {
                return;
            }
            BatchAnalysisImg indexImg = new BatchAnalysisImg();
            indexImg.OneExerTitle = exer_one.TeachExerTitle.Trim();
            indexImg.TwoExerTitle = exer_two.TeachExerTitle.Trim();
            // These arrays are null until an analysis has run, or when a side had no submissions.
            indexImg.OneSentList = sentList_one;
            indexImg.TwoSentList = sentList_two;
            indexImg.ButtonName = ButtonName;
            indexImg.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
            indexImg.ShowDialog();
        }

        /// <summary>
        /// Keeps exer_one and the first class combo in step with the chosen exercise.
        /// </summary>
        private void cboClassExerOne_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ClassOneBinding();
        }

        private void cboClassExerTwo_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ClassTwoBinding();
        }
    }
}
