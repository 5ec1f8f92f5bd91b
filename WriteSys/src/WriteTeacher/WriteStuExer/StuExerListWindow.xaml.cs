/*
 * Shows a teacher the student submissions for one assignment, grouped by class, and lets the
 * teacher open, annotate, similarity-check and export them. The caller sets sTeaExerId and
 * sTeaExerTitle before the window loads. Window_Loaded fills the class list from the service, and
 * every class selection change calls refleshStu to reload the student grid. Row click handlers
 * take the submission id from a TextBlock's Tag or the row's StuExerEntity DataContext, open modal
 * windows, and some refresh the grid once those close. Similarity checks validate the MatchSum box
 * and run the service call on a BackgroundWorker; exports ask for a path through SaveFileDialog,
 * which stores it in localFilePath, and then SaveToEx writes rows to Excel over COM interop.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Media;
using WriteSysEntity.DB;
using WriteSysUtil;
using System.ComponentModel;
using System.Xml;
using System.IO;
using WriteSys.WriteSysService;

using Microsoft.Win32;
using System.Reflection;

namespace WriteSys.WriteTeacher.WriteStuExer
{
    /// <summary>
    /// StuExerList.xaml 的交互逻辑
    /// </summary>
    public partial class StuExerListWindow : Window
    {
        /// <summary>
        /// Service proxy taken once in the constructor and reused by every handler, including the
        /// BackgroundWorker DoWork methods, which call it off the UI thread.
        /// </summary>
        private WriteSysServiceClient myWriteSysService = null;
        /// <summary>
        /// Match threshold parsed from the MatchSum box, 1 to 100 after validation; it is written
        /// on the UI thread before a worker starts and read by that worker.
        /// </summary>
        int matchSum = 0;
        /// <summary>
        /// Id of the assignment whose submissions are listed; it must be set before the window
        /// loads because Window_Loaded and refleshStu pass it straight to the service, and the
        /// similarity buttons do nothing while it is 0.
        /// </summary>
        public int sTeaExerId = 0;
        public string sTeaExerTitle = null;
        /// <summary>
        /// Set to "exer" in Window_Loaded; FuncSettingClosed refreshes the grid only when it holds
        /// that value.
        /// </summary>
        private string btnType = string.Empty;
        /// <summary>
        /// Passed to getStuExerEntityInfoByStuId when exporting a single student's finished work;
        /// it stays "0" unless a caller changes it.
        /// </summary>
        public string exerType = "0";
        public ClassSet[] setList = null;
        public TeachExer teachexer = null;
        /// <summary>
        /// Row chosen for a single-student similarity check, stored here so MatchSentOneStuLoad can
        /// read its StuExerID on the worker thread.
        /// </summary>
        private StuExerEntity stuExer = null;//一篇学生作业
        /// <summary>
        /// Shared by both similarity checks; a new worker is created for every run and replaces the
        /// previous reference.
        /// </summary>
        private BackgroundWorker bgWorker;//后台执行
        /// <summary>
        /// Service reply from the last single-student check, shown by the completion handler unless
        /// it equals "false".
        /// </summary>
        private string SimilarOneReturn = string.Empty;
        private string CheckSimilarReturn = string.Empty;
        /// <summary>
        /// Written by SaveFileDialog on every call and read right after by the export handlers; an
        /// empty string means the dialog was cancelled or returned no file name.
        /// </summary>
        private string localFilePath; //导出的文件保存在哪里，即文件地址

        public StuExerListWindow()
        {
            InitializeComponent();
            myWriteSysService = WcfManager.GetWriteSysService();
        }


        /// <summary>
        /// Fills the class list, falling back to a second service query when the first one returns
        /// an empty array.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            tbTitle.Text = "作业标题：" + sTeaExerTitle;
            Title = "作业批改";
            ExportToExcel.Content = "导出学生已完成的作业";
            ExportAllToExcel.Content = "导出该班级所有学生作业";
            btnType = "exer";
            //填充班级
            var setByExerList = myWriteSysService.GetClassSetbyExerId(sTeaExerId);
            setList = setByExerList;
            if (setByExerList != null)
            {
                if (setByExerList.Any())
                {
                    List<ClassSet> list = setByExerList.ToList();
                    lbTeachClass.ItemsSource = list.OrderBy(m => m.ClassSetID);
                    // Changing the selection from none to the first item raises SelectionChanged,
                    // which already calls refleshStu, so the grid is loaded here and again by the
                    // call at the end of this method.
                    lbTeachClass.SelectedIndex = 0;
                }
                else
                {
                    // Used only when the first query returned an empty array; a null first result
                    // skips both branches, leaving the class list empty.
                    var setByExerList2 = myWriteSysService.GetClassSetByNoCheckClassTeaExer(sTeaExerId);
                    setList = setByExerList2;
                    List<ClassSet> list = setByExerList2.ToList();
                    lbTeachClass.ItemsSource = list.OrderBy(m => m.ClassSetID);
                    lbTeachClass.SelectedIndex = 0;
                }
            }
            // With no class selected, refleshStu hits a null SelectedItem and its catch clears the
            // grid, so an empty class list shows an empty grid.
            refleshStu();
        }
        //对应班级
        private void lbTeachClass_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            refleshStu();
        }
        /// <summary>
        /// 刷新学生
        /// </summary>
        public void refleshStu()
        {
            try
            {
                ClassSet selectedClass = null;
                List<StuExerEntity> stuExerData = null;
                selectedClass = lbTeachClass.SelectedItem as ClassSet;
                if (selectedClass.ClassSetID == 0)
                    stuExerData = myWriteSysService.getStuExerInfoAllStu(sTeaExerId).OrderByDescending(m => m.MachineScore).ToList();
                else
                    stuExerData = myWriteSysService.getStuExerInfoByStuClass(sTeaExerId, Convert.ToInt32(selectedClass.ClassSetID)).OrderByDescending(m => m.MachineScore).ToList();

                // Marks shared submissions by colour: Acute rows turn SpringGreen and Poor rows
                // turn Red, while other rows keep the bgColor they arrived with.
                foreach (StuExerEntity d in stuExerData)
                {
                    if (d.IfShared == (int)ShareState.Acute)
                        d.bgColor = Brushes.SpringGreen;
                    else if (d.IfShared == (int)ShareState.Poor)
                        d.bgColor = Brushes.Red;
                }
                lbExerStu.ItemsSource = stuExerData;
            }
            catch (Exception ex)
            {
                // Any failure, such as no class selected or a service error, leaves the grid empty
                // instead of showing stale rows.
                lbExerStu.ItemsSource = null;
            }
        }
        /// <summary>
        /// Opens the proofreading window for the submission whose id is in the TextBlock's Tag,
        /// then reloads the grid once that modal window closes.
        /// </summary>
        private void tbProofContent_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                TextBlock tb = sender as TextBlock;
                if (tb == null)
                    return;
                if (tb.Tag == null)
                    return;
                StuExer se = myWriteSysService.GetStuExerById((int)tb.Tag);
                ProofContentWindow p = new ProofContentWindow();
                p.myStuExer = se;
                // The assignment found here also replaces the window's teachexer field, so later
                // code sees the assignment of the most recently opened submission.
                TeachExer teachexer = myWriteSysService.GetTeachExerByStuExer((int)tb.Tag);
                if (teachexer != null)
                {
                    this.teachexer = teachexer;
                    p.title = teachexer.TeachExerTitle;
                }
                p.Owner = this;
                p.ShowDialog();
                refleshStu();
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Opens the Annotation window in marking mode for the clicked submission; its
        /// ChangeTextEvent is wired to FuncSettingClosed so the grid refreshes when the annotation
        /// changes.
        /// </summary>
        private void StuExerMark_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {

            try
            {
                TextBlock tb = sender as TextBlock;
                if (tb == null)
                    return;
                if (tb.Tag == null)
                    return;
                StuExerEntity studentEntity = tb.DataContext as StuExerEntity; //TeachExer 可为空
                StuExer stuexer = myWriteSysService.GetStuExerById((int)tb.Tag);
                Annotation annotation = new Annotation();
                annotation.myStuExerId = stuexer.StuExerID;
                // A null TeachExerID on the fetched record is sent to the window as 0.
                annotation.myTeachExerId = stuexer.TeachExerID == null ? 0 : (int)studentEntity.TeachExerID;
                annotation.ChangeTextEvent += new ChangeTextHandler(FuncSettingClosed);
                // The label text follows IfShared as read from the service record: Acute, Poor, or
                // neither.
                if (stuexer.IfShared == (int)ShareState.Acute)
                {
                    annotation.textBlock3.Text = "优秀范文";
                }
                else if (stuexer.IfShared == (int)ShareState.Poor)
                {
                    annotation.textBlock3.Text = "典型错误";
                }
                else
                {
                    annotation.textBlock3.Text = "未共享";
                }
                annotation.btnShare.Visibility = System.Windows.Visibility.Visible;
                annotation.textBlock3.Visibility = System.Windows.Visibility.Visible;
                annotation.button1.Visibility = System.Windows.Visibility.Visible;
                annotation.Owner = this;
                annotation.ShowDialog();
            }
            catch (Exception)
            { }
        }
        public void FuncSettingClosed()
        {
            if (btnType == "exer")
            {
                refleshStu();
            }
        }
        /// <summary>
        /// Opens the Annotation window read-only: IsView is "view" and the model and tool panels
        /// are collapsed, while the share controls stay visible.
        /// </summary>
        private void tbBtnView_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                TextBlock tb = sender as TextBlock;
                if (tb == null)
                    return;
                if (tb.Tag == null)
                    return;
                StuExer stuexer = myWriteSysService.GetStuExerById((int)tb.Tag);
                StuExerEntity studentEntity = tb.DataContext as StuExerEntity; //TeachExer 可为空
                Annotation annotation = new Annotation();
                // Unlike the marking handler, the ids come from the grid row's entity, not from
                // the record fetched just above.
                annotation.myStuExerId = studentEntity.StuExerID;
                annotation.myTeachExerId = studentEntity.TeachExerID == null ? 0 : (int)studentEntity.TeachExerID;
                // Voice playback controls are hidden unless IntPrepareTwo is 1 and
                // StringPrepareOne is not empty; both conditions must hold to show them.
                if (studentEntity.IntPrepareTwo != 1 || studentEntity.StringPrepareOne == string.Empty)
                {
                    annotation.lbVoiceTip.Content = "";
                    annotation.Play.Visibility = Visibility.Hidden;
                    annotation.Pause.Visibility = Visibility.Hidden;
                    annotation.Stop.Visibility = Visibility.Hidden;
                }
                if (studentEntity.IfShared == (int)ShareState.Acute)
                {
                    annotation.textBlock3.Text = "优秀范文";
                }
                else if (studentEntity.IfShared == (int)ShareState.Poor)
                {
                    annotation.textBlock3.Text = "典型错误";
                }
                else
                {
                    annotation.textBlock3.Text = "未共享";
                }
                annotation.IsView = "view";
                annotation.btnModel.Visibility = System.Windows.Visibility.Collapsed;
                annotation.tools.Visibility = System.Windows.Visibility.Collapsed;
                annotation.btnShare.Visibility = System.Windows.Visibility.Visible;
                annotation.textBlock3.Visibility = System.Windows.Visibility.Visible;
                annotation.button1.Visibility = System.Windows.Visibility.Visible;
                annotation.Owner = this;
                annotation.ShowDialog();
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Starts a similarity check for one submission after validating the MatchSum text; nothing
        /// happens if the row has no StuExerEntity or sTeaExerId is 0.
        /// </summary>
        private void tbBtnSimilar_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            TextBlock tb1 = sender as TextBlock;
            stuExer = tb1.DataContext as StuExerEntity;
            if (stuExer != null)
            {
                if (MatchSum.Text.Trim() == "")
                {
                    MessageBox.Show("请设置最大匹配值!");
                }
                else
                {
                    // The pattern accepts an optional minus sign followed by a number with no
                    // leading zero, or a single "0". For example "007" fails here, while "-5" and
                    // "0" pass and are then rejected by the range check, so only 1 to 100 gets
                    // through.
                    Regex regex = new Regex("^[-]?[1-9]{1}\\d*$|^[0]{1}$");
                    bool f = regex.IsMatch(MatchSum.Text);
                    if (f == false)
                    {
                        MessageBox.Show("请输入正确的数字格式!");
                    }
                    else
                    {
                        // The regex does not limit the length, so a very long digit string that
                        // passes it makes int.Parse throw here, and this handler has no catch.
                        matchSum = int.Parse(MatchSum.Text);
                        if (matchSum > 100 || matchSum <= 0)
                        {
                            MessageBox.Show("匹配值为1~100之间的数!");
                        }
                        else
                        {
                            if (sTeaExerId != 0)
                            {
                                SimilarInfoOneStuFun();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 单个学生开启线程查重
        /// </summary>
        private void SimilarInfoOneStuFun()
        {
            // The loading overlay stays visible until the completion handler hides it.
            _loading.Visibility = Visibility.Visible;
            bgWorker = new BackgroundWorker();
            bgWorker.WorkerReportsProgress = true;
            bgWorker.WorkerSupportsCancellation = true;
            // DoWork runs on a thread-pool thread, and RunWorkerCompleted is raised back on the UI
            // thread because the worker is started from a UI event, so the completion handler can
            // touch controls.
            bgWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(bgWorkerSimilarInfoOneStu_DoWork);
            bgWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(bgWorkerSimilarInfoOneStu_RunWorkerCompleted);
            bgWorker.RunWorkerAsync();//运行backgroundWorker组件
        }
        /// <summary>
        /// 单个学生进行查重
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bgWorkerSimilarInfoOneStu_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            try
            {
                // Exceptions are swallowed, so a failed call leaves SimilarOneReturn holding its
                // earlier value, which the completion handler then shows.
                MatchSentOneStuLoad();
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// 单个学生
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void bgWorkerSimilarInfoOneStu_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            _loading.Visibility = Visibility.Hidden;
            refleshStu();
            // The service answers "false" when nothing is to be reported; any other string,
            // including an empty one, is shown in a message box.
            if (SimilarOneReturn != "false")
            {
                MessageBox.Show(SimilarOneReturn);
            }
        }
        /// <summary>
        /// 单个学生查重 异步
        /// </summary>
        private void MatchSentOneStuLoad()
        {
            // Uses the stuExer and matchSum values set on the UI thread just before the worker
            // started.
            SimilarOneReturn = myWriteSysService.GetOneStuSimilarExers(stuExer.StuExerID, sTeaExerId, matchSum);
        }

        /// <summary>
        /// Opens the matched-sentence window for the submission id stored in the Tag; the grid is
        /// not reloaded afterward.
        /// </summary>
        private void tbBtnStuExerCheck_MouseLeftButtonDown(object sender, RoutedEventArgs e)
        {
            TextBlock tb = sender as TextBlock;
            if (tb == null)
                return;
            if (tb.Tag == null)
                return;
            WriteSys.WriteTeacher.StuExerCheck.MatchSentWindow w = new WriteSys.WriteTeacher.StuExerCheck.MatchSentWindow();
            w.stuExerId = (int)tb.Tag;
            w.Owner = this;
            w.ShowDialog();

        }

        /// <summary>
        /// 导出该学生已完成的作业到Excel
        /// </summary>
        private void tbBtnImportStuExer_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            TextBlock tb = sender as TextBlock;
            if (tb == null)
                return;
            if (tb.Tag == null)
                return;
            StuExerEntity se = tb.DataContext as StuExerEntity;
            if (se != null)
            {
                // Fetches every assignment of this student for exerType and keeps only the
                // finished ones (ExerState "2"). The student is looked up by SysUserID, so the
                // export is not limited to the current assignment.
                List<StuExerEntity> stuExerList = myWriteSysService
                    .getStuExerEntityInfoByStuId((int)se.SysUserID, exerType)
                    .Where(m => m.ExerState == "2")
                    .ToList();
                // No check for a cancelled dialog is needed here because SaveToEx returns at once
                // when the path is empty.
                SaveFileDialog();
                SaveToEx(localFilePath, stuExerList);
            }
            else
            {
                MessageBox.Show("请选择学生作业");
            }
        }

        #region 导出到excel
        /// <summary>
        /// Leaves the chosen path in localFilePath, or an empty string when the dialog is
        /// cancelled, so callers read the field rather than a return value.
        /// </summary>
        private void SaveFileDialog()
        {
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Filter = "Excel(2003) (*.XLS)|*.xls|Excel(2007) (*.XLSX)|*.xlsx";
            dialog.RestoreDirectory = true;
            if (dialog.ShowDialog() == true)
            {
                if (dialog.FileName != "")
                {
                    localFilePath = dialog.FileName.ToString();
                }
                else
                {
                    localFilePath = "";
                }
            }
            else
            {
                localFilePath = "";
            }
        }
        /// <summary>  
        /// 将学生作业导出到Excel中
        /// </summary>  
        /// <param name="path">文件路径</param>  
        /// <param name="stuExerList">学生作业</param>  
        /// <returns>返回操作信息</returns>  
        private string SaveToEx(string path, List<StuExerEntity> stuExerList)
        {
            string message = "";
            Microsoft.Office.Interop.Excel.Application excel = null;
            Microsoft.Office.Interop.Excel._Worksheet worksheet;
            Microsoft.Office.Interop.Excel._Workbook workbook1;
            object missing = Missing.Value;
            if (string.IsNullOrEmpty(path))
            {
                return message;
            }
            try
            {
                // An existing file is never overwritten. The method tells the user and returns
                // before Excel is started, so nothing is written.
                if (File.Exists(path))
                {
                    message = "源文件存在！";
                    MessageBox.Show(message);
                    return message;
                }
                //创建Excel实例
                excel = (Microsoft.Office.Interop.Excel.Application)System.Activator.CreateInstance(System.Type.GetTypeFromCLSID(new Guid("00024500-0000-0000-C000-000000000046")));
                workbook1 = excel.Application.Workbooks.Add(true);
                worksheet = (Microsoft.Office.Interop.Excel._Worksheet)workbook1.ActiveSheet;
                // The counter is incremented before each row is written, so the first submission
                // lands in row 2 and row 1 stays empty.
                int r = 1;
                foreach (var o in stuExerList)
                {
                    r++;
                    var exerState = string.Empty;
                    var commentState = string.Empty;
                    // Codes other than "0", "1" and "2" leave the label empty instead of failing.
                    switch (o.ExerState)
                    {
                        case "0":
                            exerState = "未交";
                            break;
                        case "1":
                            exerState = "正在做";
                            break;
                        case "2":
                            exerState = "已完成";
                            break;
                    }
                    switch (o.CommentState)
                    {
                        case "0":
                            commentState = "未批改";
                            break;
                        case "1":
                            commentState = "批改中";
                            break;
                        case "2":
                            commentState = "批改完";
                            break;
                    }
                    Microsoft.Office.Interop.Excel.Range range = (Microsoft.Office.Interop.Excel.Range)worksheet.Cells[r, 1];
                    // Column 1 holds a multi-line summary; the student's own title line is added
                    // only for finished work.
                    range.Value2 = "真实姓名：" + o.RealName + "\n作文标题：" + o.TeachExerTitle + "\n题型：" + o.ArticleTypeName + "\n";
                    if (o.ExerState == "2")
                    {
                        range.Value2 += "学生作文标题：" + o.StuExerTitle + "\n";
                    }
                    range.Value2 += "次数：" + o.WriteCount + "\n完成状态：" + exerState + "\n批改状态：" + commentState;
                    // Column 2 is filled only for finished work (ExerState "2"), after the stored
                    // rich-text XAML is turned into plain text.
                    if (o.ExerState == "2")
                    {
                        Microsoft.Office.Interop.Excel.Range range2 = (Microsoft.Office.Interop.Excel.Range)worksheet.Cells[r, 2];
                        //转换富文本为纯文本
                        string rireben = GetPlainText(o.StuExerContent);
                        range2.Value2 = "作业内容：\n" + rireben;
                    }
                    // Column 3 holds the teacher's score and comment only when marking is complete
                    // (CommentState "2"); other rows leave it empty.
                    if (o.CommentState == "2")
                    {
                        Microsoft.Office.Interop.Excel.Range range3 = (Microsoft.Office.Interop.Excel.Range)worksheet.Cells[r, 3];
                        range3.Value2 = "老师评分：" + o.TeacherScore + "\n老师评语：\n" + o.TeacherComment;
                    }
                }
                // Saves with Excel's default file format for every argument left as Missing; only
                // the access mode is given.
                workbook1.SaveAs(path, missing, missing, missing, missing, missing, Microsoft.Office.Interop.Excel.XlSaveAsAccessMode.xlNoChange, missing, missing, missing, missing, missing);
                // The workbook is released before Excel quits in the block below, and the
                // GC.Collect calls help the remaining COM wrappers get released so the Excel
                // process can exit.
                WriteSysUtil.ComObject.Release(workbook1);
                workbook1 = null;
            }
            catch (Exception e)
            {
                // On any failure the method returns null, and the success message below is
                // skipped.
                if (excel != null)
                {
                    try
                    {
                        excel.DisplayAlerts = false;
                        excel.Quit();
                        WriteSysUtil.ComObject.Release(excel);
                    }
                    catch
                    {
                    }
                    excel = null;
                }
                GC.Collect();
                MessageBox.Show("导出失败！" + e.Message);
                return null;
            }
            try
            {
                // The success message appears only if the Excel instance still exists at this
                // point; an error while quitting is swallowed and still returns "OK".
                if (excel != null)
                {
                    excel.Quit();
                    WriteSysUtil.ComObject.Release(excel);
                    excel = null;
                    MessageBox.Show("导出成功！");
                }
            }
            catch
            {
            }

            GC.Collect();
            message = "OK";
            return message;

        }

        /// <summary>
        /// 从富文本XAML中读取纯文本
        /// </summary>
        private static string GetPlainText(string xaml)
        {
            StringBuilder text = new StringBuilder();
            XmlReaderSettings settings = new XmlReaderSettings();
            // Any DTD is rejected with an exception instead of being processed, and with no
            // resolver no outside resource is loaded; such an error reaches the catch in SaveToEx
            // and the export fails.
            settings.DtdProcessing = DtdProcessing.Prohibit;
            settings.XmlResolver = null;
            using (XmlReader reader = XmlReader.Create(new StringReader(xaml), settings))
            {
                while (reader.Read())
                {
                    switch (reader.NodeType)
                    {
                        case XmlNodeType.Element:
                            // Read before moving to an attribute, because IsEmptyElement and
                            // LocalName describe whichever node the reader is on.
                            bool isEmpty = reader.IsEmptyElement;
                            string name = reader.LocalName;
                            if (name == "Run" && reader.MoveToAttribute("Text"))
                            {
                                text.Append(reader.Value);
                                // Moves the reader back to the element, so the next Read carries
                                // on from the element and not from the attribute.
                                reader.MoveToElement();
                            }
                            else if (name == "LineBreak")
                            {
                                text.Append(Environment.NewLine);
                            }
                            // A self-closing Paragraph produces no EndElement node, so its line
                            // break is added here instead.
                            if (isEmpty && name == "Paragraph")
                            {
                                text.Append(Environment.NewLine);
                            }
                            break;
                        case XmlNodeType.Text:
                        case XmlNodeType.CDATA:
                        case XmlNodeType.SignificantWhitespace:
                        case XmlNodeType.Whitespace:
                            text.Append(reader.Value);
                            break;
                        case XmlNodeType.EndElement:
                            if (reader.LocalName == "Paragraph")
                            {
                                text.Append(Environment.NewLine);
                            }
                            break;
                    }
                }
            }
            return text.ToString();
        }
        #endregion

        /// <summary>
        /// Exports every submission of the selected class, whatever its state, using
        /// GetAllStuExerByClass. It is not filtered to this assignment, and a cancelled dialog
        /// exits quietly inside SaveToEx.
        /// </summary>
        private void btnExportAllToExcel_Click(object obj, RoutedEventArgs e)
        {
            if (lbTeachClass.SelectedItem == null)
            {
                MessageBox.Show("请选择班级！");
                return;
            }
            ClassSet sc = lbTeachClass.SelectedItem as ClassSet;
            List<StuExerEntity> stuExers = myWriteSysService.GetAllStuExerByClass(sc.ClassSetID).ToList();
            SaveFileDialog();
            SaveToEx(localFilePath, stuExers);
        }

        /// <summary>
        /// 导出文章按钮
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="e"></param>
        private void btnExportToExcel_Click(object obj, RoutedEventArgs e)
        {
            // Exports the finished submissions (ExerState "2") of all students for this
            // assignment, whatever class is selected.
            List<StuExerEntity> stuExerList = myWriteSysService
                    .getStuExerEntityInfoAllStu(sTeaExerId)
                    .Where(m => m.ExerState == "2")
                    .ToList();
            SaveFileDialog();
            // This button warns on a cancelled dialog, while the other export paths return without
            // a message.
            if (localFilePath == "")
                MessageBox.Show("请输入文件名!");
            else
                SaveToEx(localFilePath, stuExerList);
        }

        //开启线程查重
        private void BtnSimilarInfo_Click(object sender, RoutedEventArgs e)
        {
            if (MatchSum.Text.Trim() == "")
            {
                MessageBox.Show("请设置最大匹配值!");
            }
            else
            {
                Regex regex = new Regex("^[-]?[1-9]{1}\\d*$|^[0]{1}$");
                bool f = regex.IsMatch(MatchSum.Text);
                if (f == false)
                {
                    MessageBox.Show("请输入正确的数字格式!");
                }
                else
                {
                    matchSum = int.Parse(MatchSum.Text);
                    if (matchSum > 100 || matchSum <= 0)
                    {
                        MessageBox.Show("匹配值为1~100之间的数!");
                    }
                    else
                    {
                        if (sTeaExerId != 0)
                        {
                            SimilarInfoFun();
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 开启线程
        /// </summary>
        private void SimilarInfoFun()
        {
            _loading.Visibility = Visibility.Visible;
            bgWorker = new BackgroundWorker();
            bgWorker.WorkerReportsProgress = true;
            bgWorker.WorkerSupportsCancellation = true;
            bgWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(bgWorkerSimilarInfo_DoWork);
            bgWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(bgWorkerSimilarInfo_RunWorkerCompleted);
            bgWorker.RunWorkerAsync();//运行backgroundWorker组件
        }
        private void bgWorkerSimilarInfo_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            try
            {
                MatchSentLoad();
            }
            catch (Exception)
            { }
        }

        public void bgWorkerSimilarInfo_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // The grid is reloaded before the result message, so the similarity markings the
            // service may have updated are visible when the box appears.
            refleshStu();
            _loading.Visibility = Visibility.Hidden;
            if (CheckSimilarReturn != "false")
            {
                MessageBox.Show(CheckSimilarReturn);
            }
        }
        private void MatchSentLoad()
        {
            // Runs on the worker thread; an exception is swallowed in DoWork and leaves
            // CheckSimilarReturn at its earlier value.
            CheckSimilarReturn = myWriteSysService.GetSimilarExers(sTeaExerId, matchSum);
        }
        /// <summary>
        /// 跳转界面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbSimilarContent_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                if (MatchSum.Text.Trim() == "")
                {
                    MessageBox.Show("请设置最大匹配值!");
                    return;
                }
                Regex regex = new Regex("^[-]?[1-9]{1}\\d*$|^[0]{1}$");
                bool f = regex.IsMatch(MatchSum.Text);
                if (f == false)
                {
                    MessageBox.Show("请输入正确的数字格式!");
                    return;
                }

                matchSum = int.Parse(MatchSum.Text);
                if (matchSum > 100 || matchSum <= 0)
                {
                    MessageBox.Show("匹配值为1~100之间的数!");
                    return;
                }
                TextBlock tb = sender as TextBlock;
                StuExerEntity se = tb.DataContext as StuExerEntity;
                if (se != null)
                {
                    MatchSentWindow w = new MatchSentWindow();
                    // RealName and TeachExerID must be set: a null name or a null TeachExerID
                    // throws here, and the catch below then ends the handler without opening the
                    // window.
                    w.Title = se.RealName.Trim() + "的文章";
                    w.stuExerId = se.StuExerID;
                    w.teaExerId = (int)se.TeachExerID;
                    w.matchSum = matchSum;
                    List<int> stuIds = new List<int>();
                    // SimilarExer is a comma-separated list of integer ids; for example "12,34"
                    // yields [12, 34]. A non-numeric or empty piece, such as the one left by a
                    // trailing comma, makes int.Parse throw, and the window is not opened.
                    if (se.SimilarExer != null && se.SimilarExer != "")
                    {
                        string[] nums = Regex.Split(se.SimilarExer, ",");
                        foreach (string num in nums)
                        {
                            int stuid = int.Parse(num);
                            stuIds.Add(stuid);
                        }
                    }
                    w.stuIds = stuIds;
                    w.Owner = this;
                    w.ShowDialog();
                }
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Numbers grid rows from 1 in the row header; for example, the row at index 0 shows 1.
        /// Recycled rows raise this event again, so the header follows each row's current position.
        /// </summary>
        private void lbExerStu_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            e.Row.Header = e.Row.GetIndex() + 1;
        }
    }
}
