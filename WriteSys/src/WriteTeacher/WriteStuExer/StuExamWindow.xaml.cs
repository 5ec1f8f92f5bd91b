/*
 * Lets a teacher browse one class's exam papers either by exam or by student, open a student's
 * paper for marking, read-only viewing, proofreading, change history or sentence matching, and
 * export finished papers to an Excel file. Load fills the class list from the web service, and
 * selecting a class or switching mode calls Select, which reads btnType to fill either the exam
 * grid or the student list. Selecting an exam runs refleshStu, which lists every student's record
 * for it with counts, and selecting a student runs refleshStuExer, which also keeps the rows in
 * myProofList. Row buttons are TextBlocks whose Tag holds the StuExerID, and the marking and
 * proofreading dialogs refresh the current list once they close. Exports first call
 * SaveFileDialog, which leaves the chosen path in localFilePath, and then SaveToEx writes the rows
 * through Excel automation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using WriteSysUtil;
using System.Data;
using System.Windows.Input;
using WriteSysEntity.DB;
using System.Data.SqlClient;
using System.Data.OleDb;
using WriteSysLinq;
using Microsoft.Office.Interop.Excel;
using System.Reflection;
using Application = Microsoft.Office.Interop.Excel.Application;
using Worksheet = Microsoft.Office.Interop.Excel.Worksheet;
using Window = System.Windows.Window;
using WriteSys.WriteTeacher.StuExerCheck;
using WriteSys.WriteSysService;
namespace WriteSys.WriteTeacher.WriteStuExer
{
    public partial class StuExamWindow : Window
    {
        /// <summary>
        /// Teacher id read once from application settings when the window is built, and passed to
        /// the class and exam queries.
        /// </summary>
        private int SysUserID = Properties.Settings.Default.teaId;
        /// <summary>
        /// Holds a row of dgExer, not a TeachExer; set by Load(TeachExer) and by the exam export so
        /// TeachExerID can be read from it.
        /// </summary>
        public StuExerEntity myTeachExer = null;
        /// <summary>
        /// Set by the proofreading handler to the exam found for the opened paper.
        /// </summary>
        public TeachExer teachexer = null;
        private WriteSysServiceClient myWriteSysService = null;
        /// <summary>
        /// Path chosen in the last save dialog, or null if it was cancelled; every export checks
        /// for null before writing.
        /// </summary>
        private String localFilePath;//保存到的本地路径
        /// <summary>
        /// Either "exer" or "stu"; it picks which list Select fills and which refresh
        /// FuncSettingClosed runs. Until Load sets it, Select loads nothing.
        /// </summary>
        private string btnType = string.Empty;
        /// <summary>
        /// Passed to the service queries as a filter; when it is "1" the marking dialog also
        /// applies the exam's online-marking settings.
        /// </summary>
        public string exerType = "1";
        /// <summary>
        /// The rows last shown in dgStuExer, kept so the student-list proofreading handler can find
        /// an exam title by StuExerID.
        /// </summary>
        private List<StuExerEntity> myProofList = null;
        public StuExamWindow()
        {
            InitializeComponent();
            // One service client is created here and shared by every handler in the window.
            myWriteSysService = WcfManager.GetWriteSysService();
        }
        /// <summary>
        /// Starts in exam mode; choosing index 0 raises lbTeachClass_SelectionChanged, which calls
        /// Select, so the first class's exams appear with no click. Any exception is swallowed and
        /// leaves the window partly filled.
        /// </summary>
        public void Load()
        {
            try
            {
                Title = "试卷批改";
                btnExerList.Content = "按试卷批改";
                ExportToExcel.Content = "导出学生已完成的试卷";
                ExportByStu.Content = "导出该学生已完成试卷";
                ExportAllToExcel.Visibility = Visibility.Collapsed;
                // Columns are hidden by position, so these indexes depend on the column order
                // defined in the XAML.
                dgStuExer.Columns[3].Visibility = Visibility.Hidden;
                dgStuExer.Columns[6].Visibility = Visibility.Hidden;
                lbExerStu.Columns[1].Visibility = Visibility.Hidden;
                lbExerStu.Columns[4].Visibility = Visibility.Hidden;
                btnType = "exer";
                WriteSysEntity.DB.ClassSet[] myClassSetInfo = myWriteSysService.GetTeachClassInfoByTeaId(SysUserID);
                lbTeachClass.ItemsSource = myClassSetInfo;
                if (lbTeachClass.Items.Count > 0)
                {
                    lbTeachClass.SelectedIndex = 0;
                }
            }
            catch (System.Exception e)
            { }
        }
        /// <summary>
        /// Takes the exam from dgExer's selected row rather than from its argument, then fills the
        /// student list and the two counts the same way refleshStu does. With nothing selected the
        /// null row throws and the catch leaves the list as it was.
        /// </summary>
        public void Load(TeachExer TeachExerInfo)
        {
            try
            {
                myTeachExer = dgExer.SelectedItem as StuExerEntity;
                List<StuExerEntity> aStuExerInfo = myWriteSysService.getStuExerInfoAllStu(Convert.ToInt32(myTeachExer.TeachExerID)).ToList();
                lbExerStu.ItemsSource = aStuExerInfo;
                // Counts the rows with ExerState "2", the state the export labels as completed;
                // the first count includes every row.
                var exerc = from m in aStuExerInfo where m.ExerState == "2" select m ;
                txtShouldSubNum.Text = aStuExerInfo.Count.ToString();
                txtRealSubNum.Text = exerc.Count().ToString();
            }
            catch (Exception ex)
            { }
        }
        //按全部学生列出作业按钮
        private void btnExerList_Click(object sender, RoutedEventArgs e)
        {
            // btnType must be set before Select runs, because Select reads it to decide which list
            // to load.
            btnType = "exer";
            Select();
            gridExer.Visibility = Visibility.Visible;
            gridStu.Visibility = Visibility.Collapsed;
        }
        //按作业列出学生按钮
        private void btnStuList_Click(object sender, RoutedEventArgs e)
        {
            // Same order as the exam button: the mode is switched first so Select loads students
            // for the selected class.
            btnType = "stu";
            Select();
            gridStu.Visibility = Visibility.Visible;
            gridExer.Visibility = Visibility.Collapsed;
        }
        //页面加载
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            Load();
        }

        private void lbTeachClass_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            Select();
        }
        /// <summary>
        /// Returns at once when no class is selected. Otherwise it empties the lists that hang off
        /// the old selection before it loads the new rows, so rows from the previous class are not
        /// left on screen.
        /// </summary>
        private void Select()
        {
            //获取选中班级
            if (lbTeachClass.SelectedItems.Count == 0)
            {
                return;
            }
            ClassSet selClassSet = (ClassSet)lbTeachClass.SelectedItem;
            if (btnType == "exer")
            {
                lbExerStu.ItemsSource = null;
                dgExer.ItemsSource = null;
                // Passes the class, the teacher, "1" and exerType to the service as filters; the
                // returned rows bind directly to the exam grid.
                StuExerEntity[] aExerInfo = myWriteSysService.GetExerByConditionByPublishState(selClassSet.ClassSetID, SysUserID, "1", exerType);
                dgExer.ItemsSource = aExerInfo;
            }
            if (btnType == "stu")
            {
                lbStu.ItemsSource = null;
                dgStuExer.ItemsSource = null;
                Student[] aStuInfo = myWriteSysService.GetStudentByClassSet(selClassSet.ClassSetID);
                // Removes repeated students as Student's equality defines them, before the list is
                // bound.
                aStuInfo = aStuInfo.Distinct().ToArray();
                lbStu.ItemsSource = aStuInfo;
            }
        }
        //点击切换作业
        private void dgExer_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Each new exam selection reloads the per-student rows and the submitted counts.
            refleshStu();
        }
        //点击切换学生
        private void lbStu_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Each new student selection reloads that student's papers and caches them in
            // myProofList.
            refleshStuExer();
        }
        //点击进入批改界面
        private void StuExerMark_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // The TextBlock's Tag holds the StuExerID and its DataContext is the bound row, which
            // supplies TeachExerID for the exam settings lookup.
            try
            {
                TextBlock tbPerson = sender as TextBlock;
                StuExerEntity sd = tbPerson.DataContext as StuExerEntity;
                if (tbPerson == null)
                    return;
                if (tbPerson.Tag == null)
                    return;
                // The (int) cast needs Tag to be a boxed int; anything else throws and the catch
                // ends the handler with no dialog.
                StuExer stuexer = myWriteSysService.GetStuExerById((int)tbPerson.Tag);
                Annotation annotate = new Annotation();
                annotate.myStuExerId = stuexer.StuExerID;
                annotate.myTeachExerId = stuexer.TeachExerID == null ? 0 : (int)sd.TeachExerID;
                // ChangeTextEvent calls FuncSettingClosed, so the list for the current mode is
                // reloaded after a score is changed in the dialog.
                annotate.ChangeTextEvent += new ChangeTextHandler(FuncSettingClosed);
                annotate.button1.Visibility = Visibility.Hidden;
                annotate.ChangeTextEvent += new ChangeTextHandler(FuncSettingClosed);
                // Chooses the share label from IfShared: excellent sample for ShareState.Acute,
                // typical error for ShareState.Poor, and not shared otherwise.
                if (stuexer.IfShared == (int)ShareState.Acute)
                {
                    annotate.textBlock3.Text = "优秀范文";
                }
                else if (stuexer.IfShared == (int)ShareState.Poor)
                {
                    annotate.textBlock3.Text = "典型错误";
                }
                else
                {
                    annotate.textBlock3.Text = "未共享" ;
                }
                if (exerType == "1")
                {
                    annotate.gdModifyWork.Visibility = Visibility.Hidden;
                    annotate.btnShare.Visibility = Visibility.Hidden;
                    annotate.textBlock3.Visibility = Visibility.Hidden;
                    // Exam mode only: a setting with ExamOnlineMarkMode 1 shows the auto-mark and
                    // analysis buttons, and one with ExamOnlineSentMark 1 shows the sentence-mark
                    // button. With no setting found, the Annotation defaults stay as they are.
                    ExamOnlineSetting ExamOnlineSetting = myWriteSysService.GetExamOnlineSettingByExerId(Convert.ToInt32(sd.TeachExerID));
                    if (ExamOnlineSetting != null)
                    {
                        if (ExamOnlineSetting.ExamOnlineMarkMode == 1)
                        {
                            annotate.btnAotuMark.Visibility = Visibility.Visible;
                            annotate.btnAnalysis.Visibility = Visibility.Visible;
                        }
                        else
                        {
                            annotate.btnAotuMark.Visibility = Visibility.Hidden;
                            annotate.btnAnalysis.Visibility = Visibility.Hidden;
                        }
                        if (ExamOnlineSetting.ExamOnlineSentMark == 1)
                        {
                            annotate.btnSentenceMark.Visibility = Visibility.Visible;
                        }
                        else
                        {
                            annotate.btnSentenceMark.Visibility = Visibility.Hidden;
                        }
                    }

                }                
                // These controls are hidden after the branch, so they stay hidden whatever
                // exerType is.
                annotate.btnShare.Visibility = Visibility.Hidden;
                annotate.textBlock3.Visibility = Visibility.Hidden;
                annotate.button1.Visibility = Visibility.Hidden;
                annotate.Owner = this;                
                // ShowDialog blocks until the marking window closes; the event handler does the
                // refresh, not this method.
                annotate.ShowDialog();
            }
            catch (System.Exception ex)
            { }
        }
        //修改学生得分后，刷新该老师学生列表
        public void FuncSettingClosed()
        {
            if (btnType == "exer")
            {
                refleshStu();
            }
            else
            {
                refleshStuExer();
            }
        }
        //点击查看原卷
        private void tbBtnView_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Opens the same Annotation window read-only: IsView is set to "view" and the editing,
            // model and tool controls are hidden. Here the ids and the share state come from the
            // bound row rather than from the fetched record.
            try
            {
                TextBlock tbPerson = sender as TextBlock;
                if (tbPerson == null)
                    return;
                if (tbPerson.Tag == null)
                    return;
                StuExer stuexer = myWriteSysService.GetStuExerById((int)tbPerson.Tag);
                StuExerEntity sd = tbPerson.DataContext as StuExerEntity;
                Annotation annotate = new Annotation();
                annotate.myStuExerId = sd.StuExerID;
                annotate.gdModifyWork.Visibility = Visibility.Hidden;
                annotate.myTeachExerId = sd.TeachExerID == null ? 0 : (int)sd.TeachExerID;
                // The audio controls stay visible only when IntPrepareTwo is 1 and
                // StringPrepareOne is non-empty; in every other case the voice tip is cleared and
                // play, pause and stop are collapsed.
                if (!(sd.IntPrepareTwo == 1 && sd.StringPrepareOne != string.Empty))
                {
                    annotate.lbVoiceTip.Content = "";
                    annotate.Play.Visibility = Visibility.Collapsed;
                    annotate.Pause.Visibility = Visibility.Collapsed;
                    annotate.Stop.Visibility = Visibility.Collapsed;
                }
                if (sd.IfShared == (int)ShareState.Acute)
                {
                    annotate.textBlock3.Text = "优秀范文";
                }
                else if (sd.IfShared == (int)ShareState.Poor)
                {
                    annotate.textBlock3.Text = "典型错误";
                }
                else
                {
                    annotate.textBlock3.Text = "未共享";
                }
                annotate.IsView = "view";
                annotate.btnModel.Visibility = Visibility.Hidden;
                annotate.tools.Visibility = Visibility.Hidden;
                annotate.btnShare.Visibility = Visibility.Hidden;
                annotate.textBlock3.Visibility = Visibility.Hidden;
                annotate.button1.Visibility = Visibility.Hidden;
                annotate.Owner = this;
                // Viewing registers no ChangeTextEvent handler, so the list is not refreshed when
                // this window closes.
                annotate.ShowDialog();
            }
            catch (System.Exception ex)
            { }
        }
        private void btnExerList_Checked(object sender, RoutedEventArgs e)
        {

        }
        //点击查看修改历史记录
        private void tbBtnHistoryRecords_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Opens the change-history window for the StuExerID in Tag; no list is refreshed
            // afterwards.
            try
            {
                TextBlock tbPerson = sender as TextBlock;
                if (tbPerson == null)
                    return;
                if (tbPerson.Tag == null)
                    return;

                new StuExamHistoryWindow
                {
                    StuExerID = (int)tbPerson.Tag,
                    Owner = this
                }.ShowDialog();
            }
            catch (System.Exception ex)
            { }
        }
        //校对作文进入
        private void tbProofContent_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Proofreading from the exam grid: the paper and its exam are fetched by the same
            // StuExerID, and the exam title becomes the window title when the exam is found.
            try
            {
                TextBlock tbPerson = sender as TextBlock;
                if (tbPerson == null)
                    return;
                if (tbPerson.Tag == null)
                    return;
                StuExer stuexer = myWriteSysService.GetStuExerById((int)tbPerson.Tag);
                ProofContentWindow wind = new ProofContentWindow();
                wind.myStuExer = stuexer;
                TeachExer teachexe = myWriteSysService.GetTeachExerByStuExer((int)tbPerson.Tag);
                if (teachexe != null)
                {
                    teachexer = teachexe;
                    wind.title = teachexe.TeachExerTitle;
                }
                wind.Owner = this;
                wind.ShowDialog();
                // Runs after the modal window closes, so changes made while proofreading show up
                // in the exam-mode student list.
                refleshStu();
            }
            catch (System.Exception ex)
            { }
        }
        //学生列表点击校对作文进入
        private void tbProofContent_MouseLeftButtonDown1(object sender, MouseButtonEventArgs e)
        {
            // Proofreading from the student list; here the title comes from the cached rows rather
            // than from another service call, and the student-mode list is reloaded when the
            // window closes.
            try
            {
                TextBlock tbPerson = sender as TextBlock;
                if (tbPerson == null)
                    return;
                if (tbPerson.Tag == null)
                    return;
                StuExer stuexer = myWriteSysService.GetStuExerById((int)tbPerson.Tag);
                ProofContentWindow wind = new ProofContentWindow();
                wind.myStuExer = stuexer;
                // First throws when no cached row has this StuExerID; the catch then ends the
                // handler before the window opens.
                StuExerEntity stuExerEntity = myProofList.Where(pl => pl.StuExerID == (int)tbPerson.Tag).First();
                if (stuExerEntity != null)
                {
                    wind.title = stuExerEntity.TeachExerTitle;
                }
                wind.Owner = this;
                wind.ShowDialog();
                refleshStuExer();
            }
            catch (System.Exception ex)
            { }
        }
        //刷新学生列表
        public void refleshStu()
        {
            // With no exam selected, myExer is null and the call throws; the catch clears the
            // student list instead of leaving rows from another exam.
            try
            {
                StuExerEntity myExer = dgExer.SelectedItem as StuExerEntity;
                List<StuExerEntity> aStuExerInfo = myWriteSysService.getStuExerInfoAllStu(Convert.ToInt32(myExer.TeachExerID)).ToList();
                List<StuExerEntity> myStuExerList = null;
                if (aStuExerInfo != null)
                {
                    myStuExerList = new List<StuExerEntity>();
                    myStuExerList = aStuExerInfo.ToList();
                }
                lbExerStu.ItemsSource = myStuExerList;
                var exerc = from m in myStuExerList where m.ExerState == "2" select m;
                // For example, 30 rows of which 25 have ExerState "2" show 30 as the expected
                // count and 25 as the submitted count.
                txtShouldSubNum.Text = aStuExerInfo.Count.ToString();
                txtRealSubNum.Text = exerc.Count().ToString();
            }
            catch (System.Exception ex)
            {
                lbExerStu.ItemsSource = null;
            }
        }
        //刷新作业列表
        public void refleshStuExer()
        {
            try
            {
                // No student list means no class has been loaded yet in student mode, so there is
                // nothing to refresh.
                if (lbStu.ItemsSource == null)
                {
                    return;
                }
                Student myStudent = lbStu.SelectedItem as Student;
                // With no student selected, myStudent is null and the call throws; the catch
                // leaves the grid, the cache and the counts as they were.
                StuExerEntity[] aStuExerInfo = myWriteSysService.getStuExerInfoByStuIdOrPubState(myStudent.SysUserID, "1", exerType);
                List<StuExerEntity> myStuExerList = null;
                if (aStuExerInfo != null)
                {
                    myStuExerList = new List<StuExerEntity>();
                    myStuExerList = aStuExerInfo.ToList();
                }
                // Kept so tbProofContent_MouseLeftButtonDown1 can map a row's StuExerID back to
                // its exam title.
                myProofList = myStuExerList;
                dgStuExer.ItemsSource = myStuExerList;
                var exerc = from m in myStuExerList where m.ExerState == "2" select m;
                txtShouldBeWrite.Text = aStuExerInfo.Count().ToString();
                txtActualWrite.Text = exerc.Count().ToString();
            }
            catch (System.Exception ex)
            { }
        }
        //导出学生已完成作文（Excel）
        private void btnExportToExcel_Click(object obj, RoutedEventArgs e)
        {
            // Exports the selected exam's papers for every student, keeping only rows with
            // ExerState "2".
            myTeachExer = dgExer.SelectedItem as StuExerEntity;
            if (myTeachExer == null)
            {
                MessageBox.Show("请选择作业");
            }
            else
            {
                List<StuExerEntity> myShouldFinishExerList = Array.FindAll(myWriteSysService.getStuExerInfoAllStu(Convert.ToInt32(myTeachExer.TeachExerID)), (m) => m.ExerState == "2").ToList();
                // Cancelling the dialog leaves localFilePath null, and nothing is exported.
                SaveFileDialog();
                if (localFilePath != null)
                    SaveToEx(localFilePath, myShouldFinishExerList);
            }
        }
        private void SaveFileDialog()//文件保存对话框
        {
            // Reset first so a cancelled dialog cannot leave the previous export's path in place.
            localFilePath = null;
            Microsoft.Win32.SaveFileDialog myFileDialog = new Microsoft.Win32.SaveFileDialog();
            myFileDialog.Filter = "excel (*.XLS)|*.xls";
            myFileDialog.RestoreDirectory = true;
            // ShowDialog returns a nullable bool that is false or null when the dialog is
            // cancelled; only true stores a file name.
            if ((bool)myFileDialog.ShowDialog())
            {
                localFilePath = myFileDialog.FileName.ToString();
            }
        }
        /// <summary>
        /// Returns "OK" on success and null on any exception, which it shows. If the file already
        /// exists it shows and returns the message below before Excel is started, so an existing
        /// file is never overwritten.
        /// </summary>
        private string SaveToEx(string path, List<StuExerEntity> stuExerList)//方法保存为Excel
        {
            // Stays empty on the success path, is set to null by the catch, and is turned into
            // "OK" at the end.
            string state = "";
            Application excelapp = null;
            try
            {
                // An existing path returns before Excel is started, so excelapp is still null and
                // there is nothing to clean up.
                if (System.IO.File.Exists(path))
                {
                    state = "源文件存在！";
                    MessageBox.Show(state);
                    return state;
                }
                excelapp = new Application();
                object missing = Missing.Value;
                Workbook excelworkbook = excelapp.Application.Workbooks.Add(true);
                Worksheet mysheet = (Worksheet)excelworkbook.ActiveSheet;
                // Row 1 holds the headers and each entity goes one row lower, so three papers fill
                // rows 2 to 4. Column 5 is left empty in every row.
                int index = 1;
                //表头
                Range range1 = mysheet.Cells[index, 1];
                range1.Value2 = "真实姓名";
                Range range2 = mysheet.Cells[index, 2];
                range2.Value2 = "考试标题";
                Range range3 = mysheet.Cells[index, 3];
                range3.Value2 = "题型";
                Range range4 = mysheet.Cells[index, 4];
                range4.Value2 = "学生作文标题";
                Range range6 = mysheet.Cells[index, 6];
                range6.Value2 = "完成状态";
                Range range7 = mysheet.Cells[index, 7];
                range7.Value2 = "批改状态";
                foreach (StuExerEntity myStuExerList in stuExerList)
                {
                    index++;
                    Range range = mysheet.Cells[index, 1];
                    range.Value2 = myStuExerList.RealName;
                    Range rang2 = mysheet.Cells[index, 2];
                    rang2.Value2 = myStuExerList.TeachExerTitle;
                    Range rang3 = mysheet.Cells[index, 3];
                    rang3.Value2 = myStuExerList.ArticleTypeName;
                    Range rang4 = mysheet.Cells[index, 4];
                    rang4.Value2 = myStuExerList.StuExerTitle;
                    Range rang6 = mysheet.Cells[index, 6];
                    // State codes other than "0", "1" and "2" leave the cell blank; the same holds
                    // for CommentState below.
                    switch (myStuExerList.ExerState)
                    {
                        case "0": rang6.Value2 = "未交"; break;
                        case "1": rang6.Value2 = "正在做"; break;
                        case "2": rang6.Value2 = "已完成"; break;
                    }
                    Range rang7 = mysheet.Cells[index, 7];
                    switch (myStuExerList.CommentState)
                    {
                        case "0": rang7.Value2 = "未批改"; break;
                        case "1": rang7.Value2 = "批改中"; break;
                        case "2": rang7.Value2 = "批改完"; break;
                    }

                }
                // Saves to the chosen path and keeps the workbook's access mode unchanged; all
                // other SaveAs options use Missing.Value.
                excelworkbook.SaveAs(path, missing, missing, missing, missing, missing, XlSaveAsAccessMode.xlNoChange, missing, missing, missing, missing, missing);
                // The workbook's COM reference is released before Excel is quit below.
                WriteSysUtil.ComObject.Release(excelworkbook);
                excelworkbook = null;
            }
            catch (System.Exception ex)
            {
                state = null;
                MessageBox.Show("导出失败！" + ex.Message);
            }
            try
            {
                if (excelapp != null)
                {
                    // Quitting and releasing the application object lets the Excel process end.
                    // Failures here are ignored because the result is already decided.
                    excelapp.DisplayAlerts = false;
                    excelapp.Quit();
                    WriteSysUtil.ComObject.Release(excelapp);
                    excelapp = null;
                }
            }
            catch
            { }
            // Forces a collection so the Range and Worksheet wrappers, which are not released one
            // by one, can be reclaimed sooner.
            GC.Collect();
            // state is null only when the catch ran; otherwise the export succeeded and "OK" is
            // returned.
            if (state == null)
                return null;
            state = "OK";
            return state;
        }
        /// <summary>
        /// 按人导出作文作业（Excel）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ExportByStu_Click(object sender, RoutedEventArgs e)
        {
            // Exports every completed paper of the selected student, filtered by exerType, not
            // just the ones shown in the grid.
            Student myStudent = lbStu.SelectedItem as Student;
            if (myStudent != null)
            {
                List<StuExerEntity> myShouldFinishExerList = Array.FindAll(myWriteSysService.getStuExerInfoByStuId(myStudent.SysUserID, exerType), (m) => m.ExerState == "2").ToList();
                SaveFileDialog();
                if (localFilePath != null)
                    SaveToEx(localFilePath, myShouldFinishExerList);
            }
            else{
                MessageBox.Show("请选择学生");
            }
        }
        //导出全部作文--按班级
        private void btnExportAllToExcel_Click(object obj, RoutedEventArgs e)
        {
            // Exports every paper the service returns for the selected class with no state filter,
            // so unfinished papers are included too. Load collapses this button.
            if (lbTeachClass.SelectedItems.Count == 0)
            {
                return;
            }
            ClassSet selClassSet = (ClassSet)lbTeachClass.SelectedItem;
            List<StuExerEntity> list = myWriteSysService.GetAllStuExerByClass(selClassSet.ClassSetID).ToList();
            SaveFileDialog();
            if (localFilePath != null)
                SaveToEx(localFilePath, list);
        }

        private void btnExprotStuAllExer_Click(object obj, RoutedEventArgs e)
        {
        }

        private void tbBtnStuExamCheck_MouseLeftButtonDown(object sender, RoutedEventArgs e)
        {
            // Opens the sentence-matching window for the StuExerID in Tag. This handler has no try
            // block, so a Tag that is not an int throws out of the event.
            TextBlock tbPerson = sender as TextBlock;
            if (tbPerson == null)
                return;
            if (tbPerson.Tag == null)
                return;
            new StuExerCheck.MatchSentWindow
            {
                stuExerId = (int)tbPerson.Tag,
                Owner = this
            }.ShowDialog();
        }
    }
}
