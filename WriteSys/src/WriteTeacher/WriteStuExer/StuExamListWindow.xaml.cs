/*
 * Shows the essays students handed in for one teacher exam, grouped by class, and lets the teacher
 * mark them, view them, compare sentences or export the completed ones to Excel. The caller sets
 * the public fields sTeaExerId, sTeaExerTitle and exerType before showing the window, because
 * Window_Loaded and the click handlers read them. On load, the class list is filled from the
 * service with an extra "全部" entry whose ClassSetID is 0, and refleshStu reloads the grid for
 * whichever class is selected. Each grid row's TextBlock carries the StuExer id in Tag and the row
 * entity in DataContext, and the handlers use these to open Annotation or MatchSentWindow as modal
 * dialogs. Export asks for a path through SaveFileDialog, then SaveToEx writes one worksheet row
 * per essay, turning the stored FlowDocument XAML into plain text.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.ServiceModel;
using System.ServiceModel.Description;
using WriteSysEntity.DB;
using WriteSysUtil;
using System.Windows.Documents;
using System.Windows.Input;
using System.IO;
using System.Text;
using System.Windows.Markup;
using System.Xml;
using System.Net.Sockets;
using WriteSys.WriteSysService;
using System.Windows.Resources;
using WriteSys.WriteTeacher.StuExerCheck;
using WriteSysLinq;

namespace WriteSys.WriteTeacher.WriteStuExer
{
    /// <summary>
    /// StuExamListWindow.xaml 的交互逻辑,考试批改控制类
    /// </summary>
    public partial class StuExamListWindow : Window
    {
        /// <summary>
        /// Created once in the constructor and shared by every handler, so all service calls in
        /// this window go through the same client.
        /// </summary>
        WriteSysServiceClient myWriteSysService = null;
        /// <summary>
        /// 教师考试的Id
        /// </summary>
        public int sTeaExerId = 0;
        /// <summary>
        /// 教师考试的名称
        /// </summary>
        public string sTeaExerTitle = null;
        private string btnType = string.Empty;
        /// <summary>
        /// 0 练习题1 考试
        /// </summary>
        public string exerType = "0";
        /// <summary>
        /// Holds the array exactly as the service returned it; the "全部" entry is added to a
        /// separate list built from it, so this array never contains it.
        /// </summary>
        public ClassSet[] setList = null;
        /// <summary>
        /// Set only by SaveFileDialog; an empty string means the user cancelled or gave no name.
        /// </summary>
        private string localFilePath;//文件路径

        public StuExamListWindow()
        {
            InitializeComponent();
            myWriteSysService = WcfManager.GetWriteSysService();
        }

        /// <summary>
        /// 初始化
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            tbTitle.Text = "考试标题："+sTeaExerTitle;
            this.Title = "考试批改";
            this.btnType = "exam";
            //根据Id查询班级考试信息
            ClassSet[] list = myWriteSysService.GetClassSetbyExerId(sTeaExerId);
            // ToList below copies the references into a new list, so adding the "全部" entry does
            // not change this array.
            this.setList = list;
            // If the service returns null, the list box gets no items, SelectedItem stays null,
            // and refleshStu then fails on it and clears the grid through its catch.
            if (list != null)
            {
                List<ClassSet> selectList = list.ToList();
                //添加一条全部数据
                ClassSet obj = new ClassSet();
                obj.ClassName = "全部";
                // ID 0 is the value refleshStu checks to load every student. Ascending order puts
                // it ahead of classes with positive IDs (for example 0, 3, 7), so SelectedIndex 0
                // below selects it.
                obj.ClassSetID = 0;
                selectList.Add(obj);
                lbTeachClass.ItemsSource = selectList.OrderBy(m => m.ClassSetID);
                lbTeachClass.SelectedIndex = 0;
            }
            //刷新学生作文列表
            refleshStu();
        }

        /// <summary>
        /// 选择班级
        /// </summary>
        private void lbTeachClass_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {            
            // Every change of class reloads the grid from the service, so no row data is cached
            // between selections.
            refleshStu();
        }

        /// <summary>
        /// 刷新学生列表
        /// </summary>
        public void refleshStu()
        {
            // Any failure here, such as no selected class or a failed service call, leaves the
            // grid empty instead of raising an error to the caller.
            try
            {
                ClassSet myClassSet = null;
                List<StuExerEntity> myStuExerList = null;
                myClassSet = lbTeachClass.SelectedItem as ClassSet;
                // 0 is the "全部" entry added in Window_Loaded; any other ID narrows the query to
                // that class.
                if (myClassSet.ClassSetID==0)
                {//全部
                    myStuExerList = myWriteSysService.getStuExerInfoAllStu(this.sTeaExerId).ToList();
                }
                else
                {//选择班级
                    myStuExerList = myWriteSysService.getStuExerInfoByStuClass(this.sTeaExerId, Convert.ToInt32(myClassSet.ClassSetID)).ToList();
                }
                dgStuExer.ItemsSource = myStuExerList;
            }
            catch (Exception)
            {
                dgStuExer.ItemsSource = null;
            }
        }

        /// <summary>
        /// 点击批改
        /// </summary>
        private void StuExerMark_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // The clicked TextBlock sits in a grid row: Tag holds the StuExer id, and
                // DataContext holds the row's StuExerEntity.
                TextBlock tb = sender as TextBlock;
                //获取当前所在的行数据
                StuExerEntity SE = tb.DataContext as StuExerEntity;
                if (tb == null)
                {
                    return;
                }
                if (tb.Tag == null)
                {
                    return;
                }

                // Loads the current record from the service by the Tag id, so the share state used
                // below is the stored value and not the possibly stale grid row.
                StuExer myStuExer = myWriteSysService.GetStuExerById((int)tb.Tag);
                Annotation myAnnotation = new Annotation() { myStuExerId = myStuExer.StuExerID, 
                    myTeachExerId = myStuExer.TeachExerID == null ? 0 : SE.TeachExerID.Value };
                myAnnotation.ChangeTextEvent += FuncSettingClosed;
                //批阅按钮隐藏
                myAnnotation.button1.Visibility = System.Windows.Visibility.Collapsed;

                myAnnotation.ChangeTextEvent += FuncSettingClosed;
                // Chooses the share label from IfShared; any value other than Acute or Poor shows
                // "未共享".
                if (myStuExer.IfShared == (int)ShareState.Acute)
                {
                    myAnnotation.textBlock3.Text = "优秀范文";
                }
                else if (myStuExer.IfShared == (int)ShareState.Poor)
                {
                    myAnnotation.textBlock3.Text = "典型错误";
                }
                else
                {
                    myAnnotation.textBlock3.Text = "未共享";
                }
                //考试批改
                if (exerType == "1")
                {
                    // The exam-only settings below run only when exerType is "1"; any other value
                    // skips the online exam setting lookup.
                    myAnnotation.gdModifyWork.Visibility = Visibility.Collapsed;
                    //隐藏分享
                    myAnnotation.btnShare.Visibility = Visibility.Collapsed;
                    myAnnotation.textBlock3.Visibility = Visibility.Collapsed;
                    // Reads the online exam setting to decide which marking tools to show. Mark
                    // mode 1 shows auto marking and analysis, sentence mark 1 shows sentence
                    // marking, and a null setting leaves these buttons as the dialog defines them.
                    ExamOnlineSetting myExamSetting = myWriteSysService.GetExamOnlineSettingByExerId(Convert.ToInt32(SE.TeachExerID));
                    if (myExamSetting != null)
                    {
                        if (myExamSetting.ExamOnlineMarkMode == 1)
                        {
                            myAnnotation.btnAotuMark.Visibility = System.Windows.Visibility.Visible;
                            myAnnotation.btnAnalysis.Visibility = System.Windows.Visibility.Visible;
                        }
                        else
                        {
                            myAnnotation.btnAotuMark.Visibility = System.Windows.Visibility.Collapsed;
                            myAnnotation.btnAnalysis.Visibility = System.Windows.Visibility.Collapsed;
                        }

                        if (myExamSetting.ExamOnlineSentMark == 1)
                        {
                            myAnnotation.btnSentenceMark.Visibility = System.Windows.Visibility.Visible;
                        }
                        else
                        {
                            myAnnotation.btnSentenceMark.Visibility = System.Windows.Visibility.Collapsed;
                        }
                    }
                }
                // These are collapsed whatever exerType is, so the share button and label never
                // show in this window.
                myAnnotation.btnShare.Visibility = Visibility.Collapsed;
                myAnnotation.textBlock3.Visibility = Visibility.Collapsed;
                myAnnotation.button1.Visibility = Visibility.Collapsed;
                myAnnotation.Owner = this;//这里添加模式对话框
                // Blocks until the dialog closes. The grid is refreshed through ChangeTextEvent
                // calling FuncSettingClosed, not after ShowDialog returns.
                myAnnotation.ShowDialog();
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// 方案设置关闭之后的回调
        /// </summary>
        public void FuncSettingClosed()
        {
            // Hooked to Annotation.ChangeTextEvent. It reloads the grid for the class that is
            // currently selected, so marking state changes show up in the list.
            refleshStu();
        }

        /// <summary>
        /// 对比
        /// </summary>
        private void tbBtnStuExamCheck_MouseLeftButtonDown(object sender, RoutedEventArgs e)
        {
            TextBlock tb = sender as TextBlock;
            if (tb == null)
            {
                return;
            }
            if (tb.Tag == null)
            {
                return;
            }
            // The compare window gets only the StuExer id taken from Tag and loads its own data.
            StuExerCheck.MatchSentWindow matchWindow = new StuExerCheck.MatchSentWindow() { stuExerId = (int)tb.Tag,Owner=this };
            ///这里添加模式对话框
            matchWindow.ShowDialog();
        }

        /// <summary>
        /// 查看学生作文
        /// </summary>
        private void tbBtnView_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                TextBlock tb = sender as TextBlock;
                if (tb == null)
                {
                    return;
                }
                if (tb.Tag == null)
                {
                    return;
                }
                StuExer myStudentExer = myWriteSysService.GetStuExerById((int)tb.Tag);
                //获取当前所在的行数据
                StuExerEntity SE = tb.DataContext as StuExerEntity;

                // View mode fills the dialog from the grid row itself. A null TeachExerID becomes
                // 0, and the modify-work grid is collapsed in the initializer.
                Annotation myAnnotation = new Annotation() { myStuExerId = SE.StuExerID, gdModifyWork = { Visibility = Visibility.Collapsed },
                    myTeachExerId = SE.TeachExerID ?? 0};
                //不是语音作文隐藏播放按钮
                if (SE.IntPrepareTwo != 1 || SE.StringPrepareOne == string.Empty)
                {
                    // Voice playback stays only when IntPrepareTwo is 1 and StringPrepareOne is
                    // not empty. Otherwise the tip is cleared and the controls are Hidden, which
                    // keeps their layout space, unlike Collapsed.
                    myAnnotation.lbVoiceTip.Content = "";
                    myAnnotation.Play.Visibility = System.Windows.Visibility.Hidden;
                    myAnnotation.Pause.Visibility = System.Windows.Visibility.Hidden;
                    myAnnotation.Stop.Visibility = System.Windows.Visibility.Hidden;
                }
                if (SE.IfShared == (int)ShareState.Acute)
                {
                    myAnnotation.textBlock3.Text = "优秀范文";
                }
                else if (SE.IfShared == (int)ShareState.Poor)
                {
                    myAnnotation.textBlock3.Text = "典型错误";
                }
                else
                {
                    myAnnotation.textBlock3.Text = "未共享";
                }
                myAnnotation.IsView = "view";
                //隐藏保存模板按钮
                myAnnotation.btnModel.Visibility = System.Windows.Visibility.Collapsed;
                //隐藏智能批阅按钮
                myAnnotation.tools.Visibility = System.Windows.Visibility.Collapsed;

                //隐藏分享
                myAnnotation.btnShare.Visibility = Visibility.Collapsed;
                myAnnotation.textBlock3.Visibility = Visibility.Collapsed;
                myAnnotation.button1.Visibility = Visibility.Collapsed;
                myAnnotation.Owner = this;//这里添加模式对话框
                ///这里添加模式对话框
                myAnnotation.ShowDialog();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 导出作文到Excel
        /// </summary>
        private void btnExportToExcel_Click(object obj,RoutedEventArgs e)
        {
            // Only essays whose ExerState is "2" are exported, and the list is fetched before the
            // file dialog opens, even if the user then cancels.
            List<StuExerEntity> stuExerList = myWriteSysService.getStuExerEntityInfoAllStu(sTeaExerId).Where(m => m.ExerState == "2").ToList();
            // The chosen path comes back through the localFilePath field and not as a return
            // value.
            this.SaveFileDialog();
            // A cancelled dialog also leaves "", so cancelling shows this prompt and writes
            // nothing.
            if (localFilePath == "")
            {
                MessageBox.Show("请输入文件名!");
            }
            else
                SaveToEx(localFilePath, stuExerList); ///写入过程
        }

        /// <summary>
        /// 选择文件路径
        /// 赋值给localFilePath
        /// </summary>
        private void SaveFileDialog()
        {
            // Cleared first so that a cancelled dialog cannot reuse the path from an earlier
            // export.
            this.localFilePath = "";
            Microsoft.Win32.SaveFileDialog myDlg = new Microsoft.Win32.SaveFileDialog();
            myDlg.Filter = "Excel(2003) (*.XLS)|*.xls" + "|" + "Excel(2007) (*.XLSX)|*.xlsx";
            myDlg.RestoreDirectory = true;
            if (myDlg.ShowDialog() == true)
            {
                if (myDlg.FileName != "")
                {
                    this.localFilePath = myDlg.FileName.ToString();
                }
                else
                {
                    this.localFilePath = "";
                }
            }
        }
        /// <summary>
        /// 将学生作文列表写入到Excel
        /// </summary>
        /// <param name="path">完整路径，包括文件名</param>
        /// <param name="stuExerList">被写入的数据源</param>
        private string SaveToEx(string path, List<StuExerEntity> stuExerList)
        {
            // Returns "源文件存在！" when the file exists, null on failure and "OK" on success;
            // btnExportToExcel does not read the result.
            string returnValue = "";

            Microsoft.Office.Interop.Excel.Application excelApp = null;
            Microsoft.Office.Interop.Excel._Worksheet workSheet;
            Microsoft.Office.Interop.Excel._Workbook workBook;
            // Missing.Value fills each optional COM parameter of SaveAs that is left unset.
            object Nothing = System.Reflection.Missing.Value;

            //检查源文件是否存在
            try
            {
                // An existing file is never overwritten; nothing is written and the user is told.
                if (File.Exists(path))
                {
                    returnValue = "源文件存在！";
                    MessageBox.Show(returnValue);
                    return returnValue;
                }

                excelApp = new Microsoft.Office.Interop.Excel.Application();//这句执行后，Excel.exe已经运行了        
                workBook = excelApp.Application.Workbooks.Add(true);
                workSheet = (Microsoft.Office.Interop.Excel._Worksheet)workBook.ActiveSheet;
                // Rows start at 1 and the counter is incremented before each write, so data begins
                // on row 2 and row 1 stays empty; the third essay goes to row 4.
                int ss = 1;
                foreach(StuExerEntity stuExer in stuExerList){
                    ss++;
                    string examState = string.Empty,commentState = string.Empty;
                    // A state code outside "0" to "2" leaves the matching text empty in the cell.
                    switch (stuExer.ExerState)
                    {
                        case "0":
                            examState = "未交"; break;
                        case "1":
                            examState = "正在做"; break;
                        case "2":
                            examState = "已完成"; break;
                    }
                    switch (stuExer.CommentState)
                    {
                        case "0":
                            commentState = "未批改"; break;
                        case "1":
                            commentState = "批改中"; break;
                        case "2":
                            commentState = "批改完"; break;
                    }
                    // Column 1 holds the student and essay details as newline-separated lines,
                    // column 2 the plain-text content, and column 3 the score and teacher comment.
                    Microsoft.Office.Interop.Excel.Range range1 = (Microsoft.Office.Interop.Excel.Range)workSheet.Cells[ss, 1];
                    range1.Value2 = "真实姓名：" + stuExer.RealName + "\n作文标题：" + stuExer.TeachExerTitle +
                        "\n题型：" + stuExer.ArticleTypeName 
                        + "\n学生作文标题：" + stuExer.StuExerTitle + "\n次数：" + stuExer.WriteCount
                        +"\n完成状态："+examState+"\n批改状态："+commentState;

                    Microsoft.Office.Interop.Excel.Range range2 = (Microsoft.Office.Interop.Excel.Range)workSheet.Cells[ss, 2];
                    // The content is stored as FlowDocument XAML. A null or malformed string
                    // throws here and goes to the catch below, so the whole export is reported as
                    // failed.
                    string flowDocumentToText = FlowDocumentXamlToText(stuExer.StuExerContent);
                    range2.Value2 = "作业内容：\n" + flowDocumentToText;

                    Microsoft.Office.Interop.Excel.Range range3 = (Microsoft.Office.Interop.Excel.Range)workSheet.Cells[ss, 3];
                    range3.Value2 = "老师评分：" + stuExer.TeacherScore + "\n老师评语：\n" + stuExer.TeacherComment;
                }

                workBook.SaveAs(path, Nothing, Nothing, Nothing, Nothing, Nothing, Microsoft.Office.Interop.Excel.XlSaveAsAccessMode.xlNoChange, Nothing, Nothing, Nothing, Nothing, Nothing);
                // Only the workbook reference is released here; the Excel application is quit and
                // released in the second try below.
                WriteSysUtil.ComObject.Release(workBook);

                workBook = null;
            }
            catch (Exception e)
            {
                // On failure the caller gets null.
                if (excelApp != null)
                {
                    try
                    {
                        // Turning off alerts keeps Quit from prompting to save the unsaved
                        // workbook while the failure is being handled.
                        excelApp.DisplayAlerts = false;
                        excelApp.Quit();
                        WriteSysUtil.ComObject.Release(excelApp);
                    }
                    catch
                    {
                    }
                    excelApp = null;
                }
                // Collecting here lets the runtime finalize leftover COM wrappers so that the
                // Excel process can exit.
                GC.Collect();
                MessageBox.Show("导出失败！" + e.Message);
                return null;
            }
            // Errors while quitting are swallowed. If Quit throws, the success message is skipped,
            // but the method still returns "OK".
            try
            {
                if (excelApp != null)
                {
                    excelApp.Quit();
                    WriteSysUtil.ComObject.Release(excelApp);
                    excelApp = null;
                    MessageBox.Show("导出成功！");
                }
            }
            catch
            {
            }

            GC.Collect();
            returnValue = "OK";
            return returnValue;
        }

        /// <summary>
        /// 读取作文的FlowDocument内容中的文字，不创建其中的对象
        /// </summary>
        private static string FlowDocumentXamlToText(string xaml)
        {
            // Reads the XAML as plain XML, so no WPF document objects are created. For example,
            // <Paragraph><Run>ab</Run><LineBreak/><Run Text="c"/></Paragraph> becomes "ab", a
            // newline, "c" and a newline.
            StringBuilder text = new StringBuilder();
            using (XmlReader reader = XmlReader.Create(new StringReader(xaml)))
            {
                while (reader.Read())
                {
                    switch (reader.NodeType)
                    {
                        case XmlNodeType.Element:
                            // A Run's text can come from its Text attribute, taken here, or from
                            // its element content, which arrives as a Text node in the case below.
                            if (reader.LocalName == "Run" && reader.GetAttribute("Text") != null)
                            {
                                text.Append(reader.GetAttribute("Text"));
                            }
                            else if (reader.LocalName == "LineBreak")
                            {
                                // LineBreak is usually self-closing, so it yields no EndElement;
                                // the newline is added when the element starts.
                                text.AppendLine();
                            }
                            break;
                        // Plain Whitespace nodes are not listed, so indentation between elements
                        // is dropped, while significant whitespace is kept.
                        case XmlNodeType.Text:
                        case XmlNodeType.CDATA:
                        case XmlNodeType.SignificantWhitespace:
                            text.Append(reader.Value);
                            break;
                        case XmlNodeType.EndElement:
                            // Each closing Paragraph ends a line, so paragraphs come out one per
                            // line.
                            if (reader.LocalName == "Paragraph")
                            {
                                text.AppendLine();
                            }
                            break;
                    }
                }
            }
            return text.ToString();
        }
    }


}
