/*
 * Backs a WPF window where a teacher creates an exercise (param "0") or an online exam (param
 * "1"), picks classes, fills in the text fields and may attach one file. Window_Loaded adjusts the
 * layout by param and fills the class, article type and category lists through the WCF client made
 * in the constructor. btnAdd_Click validates the form, uploads the chosen file in chunks through
 * UpLoad, then calls AddTeachExer. AddTeachExer builds the record in GetTeachExer, saves it, and
 * links classes, exam settings, categories, themes and the file record to the returned id. The
 * category and theme lists and the exam settings are filled beforehand by the allocate and setting
 * dialogs, and param must be set before the window loads because both loading and saving branch on
 * it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Shapes;
using System.IO;
using System.Text.RegularExpressions;
using Microsoft.Win32;
using WriteSysUtil;
using WriteSysEntity.DB;
using WriteSys.WriteSysService;
using System.ComponentModel;
using WriteWord;

namespace WriteSys.WriteTeacher.ExerPractice
{
    /// <summary>
    /// AddExerPractice.xaml 的交互逻辑
    /// </summary>
    public partial class AddExerPractice : Window
    {
        /// <summary>
        /// WCF client used by every server call in this window; it is assigned in the constructor,
        /// so all loading and saving depends on that call having succeeded.
        /// </summary>
        WriteSysServiceClient myWriteSysService = null;
        /// <summary>
        /// Teacher id read from application settings when the window is created; it filters the
        /// class list and becomes SysUserID of the new record.
        /// </summary>
        private int teaID = WriteSys.Properties.Settings.Default.teaId;
        /// <summary>
        /// Owning list window; after a successful add without sections, its Search is called so the
        /// new entry appears.
        /// </summary>
        public TeachExerManage Mother = null;
        /// <summary>
        /// Mode switch: "0" is an exercise and "1" an exam. Window_Loaded, btnAdd_Click and
        /// GetTeachExer all branch on it, so set it before Show or ShowDialog; any other value
        /// skips both mode-specific layouts.
        /// </summary>
        public string param = "0";

        /// <summary>
        /// Set in btnAdd_Click from the chosen file's extension; its FileTypeId is stored on the
        /// exercise file record, so it must be non-null whenever IsSelectExerFile is true.
        /// </summary>
        private FileType exerFileType = null;
        private FileType refFileType = null;
        private string exerNewFileName = string.Empty;
        /// <summary>
        /// Relative path returned by the server after the last upload chunk; saved as
        /// PhysicalAddress of the exercise file record.
        /// </summary>
        private string exerFileSerPath = string.Empty;
        private string refDocNewFileName = string.Empty;
        private string refDocFileSerPath = string.Empty;
        /// <summary>
        /// Static, so the dialog is shared by all instances of this window; UpLoad reads the file
        /// through it rather than through the path text box.
        /// </summary>
        private static OpenFileDialog exerFileDialog = null;
        private static OpenFileDialog refDocDialog = null;
        /// <summary>
        /// Becomes true once a supported extension is found and stays true for the life of the
        /// window; it gates both the upload and the file record insert.
        /// </summary>
        private bool IsSelectExerFile = false;
        private bool IsSelectRefDocFile = false;

        /// <summary>
        /// Receives the file name without its folder when the file record is saved.
        /// </summary>
        public string fileNameForSection = string.Empty;
        /// <summary>
        /// Its Count is written to SectionCount of the new record.
        /// </summary>
        public List<Member> memberData = new List<Member>();
        /// <summary>
        /// Recreated on every AddTeachExer call and holding the new id after a success; handed to
        /// the section window.
        /// </summary>
        List<int> teachExerIdList = null;

        /// <summary>
        /// Categories and themes picked in the allocate dialog; each is linked to the new record,
        /// and a non-empty list sets IfShowWord or IfShowSent to "1".
        /// </summary>
        List<Category> myCategory = new List<Category>();
        List<Theme> myThemeList = new List<Theme>();

        /// <summary>
        /// Exam settings stored by AddTeachExer after the record is created; they start with
        /// default values and are filled field by field in btnSetting_Click.
        /// </summary>
        ExamOnlineSetting currentSetting = new ExamOnlineSetting();

        public int ExamOnlineMarkMode { get; set; }

        public int ExamOnlineScoreShow { get; set; }

        public int ExamOnlineMarkShow { get; set; }

        public int ExamOnlineSentMark { get; set; }

        public int ExamOnlineStuSort { get; set; }


        /// <summary>
        /// Builds the XAML controls and then creates the service client; the data calls that need
        /// the client run later, in Window_Loaded.
        /// </summary>
        public AddExerPractice()
        {
            InitializeComponent();
            myWriteSysService = WcfManager.GetWriteSysService();
        }

        #region 页面载入时

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // Exercise mode shows the exercise options, the file area and the allocate button,
                // and resets the allocation state text.
                if (param == "0")
                {
                    this.wpIfExercise.Visibility = Visibility.Visible;
                    this.gdFile.Visibility = Visibility.Visible;
                    this.btAllocate.Visibility = Visibility.Visible;
                    this.btnCancelAllocate.Visibility = Visibility.Hidden;
                    aState.Text = "未挂库";
                }
                else if (param == "1")
                {
                    // Exam mode shows the exam options and the settings button. It collapses the
                    // file row to zero height and shrinks the window to 430, which keeps the
                    // upload area out of view.
                    this.wpIfExam.Visibility = Visibility.Visible;
                    this.btnSetting.Visibility = Visibility.Visible;
                    this.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                    this.FileRow.Height = new GridLength(0);
                    this.Height = 430;
                }
                // The duration box and its unit label start hidden; cbIfTimeExer_Click shows them
                // when timing is switched on.
                this.txtWriteDur.Visibility = Visibility.Hidden;
                txtMin.Visibility = Visibility.Hidden;
                ClassDataSource();
                ArticleTypeDataSource();
                CategoryDataSource();
                // The default deadline is seven days from today. The three loaders above each
                // catch and log their own errors, so a failed lookup leaves that list empty
                // instead of stopping the window.
                this.dpExerEndTime.Text = DateTime.Now.AddDays(7).ToShortDateString() + " 23:59:59";
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "Window_Loaded", "AddExerPractice");
            }
        }

        private void ClassDataSource()
        {
            try
            {
                // Classes for this teacher, as returned by GetTeachClassByTeaIdByTime;
                // AddTeachExer later casts each selected item back to ClassSet.
                ClassSet[] classSets = myWriteSysService.GetTeachClassByTeaIdByTime(teaID);
                this.lbClass.ItemsSource = classSets;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "ClassDataSource", "AddExerPractice");
            }
        }

        private void ArticleTypeDataSource()
        {
            try
            {
                ArticleType[] articleTypeList = myWriteSysService.GetAllArticleType();
                this.cbArticleType.ItemsSource = articleTypeList;
                // Selecting the first entry means a value is selected whenever the list is
                // non-empty; GetTeachExer converts SelectedValue into ArticleTypeID.
                if (articleTypeList.Count() > 0)
                {
                    this.cbArticleType.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "ArticleTypeDataSource", "AddExerPractice");
            }
        }

        private void CategoryDataSource()
        {
            try
            {
                Category[] categoryList = myWriteSysService.GetAllCategory();
                this.cmbCategory.ItemsSource = categoryList;
                // The same first-entry selection applies to categories, whose SelectedValue
                // becomes CategoryID.
                if (categoryList.Count() > 0)
                {
                    this.cmbCategory.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "CategoryDataSource", "AddExerPractice");
            }
        }
        #endregion

        #region "传导页"

        private void btnOpenFile_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // A new dialog is made on each click and replaces the shared static one.
                exerFileDialog = new OpenFileDialog();
                exerFileDialog.Filter = "All Files|*.*";
                exerFileDialog.Multiselect = false;

                exerFileDialog.ShowDialog();
                // The dialog result is not checked. After Cancel on a new dialog FileName is
                // empty, so the path box is cleared and no file is uploaded.
                this.tbFilePath.Text = exerFileDialog.FileName;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "btnOpenFile_Click", "AddExerPractice");
            }

        }

        private void btnOpenRefDoc_Click(object sender, RoutedEventArgs e)
        {
        }

        #endregion


        private void btnAdd_Click(object sender, RoutedEventArgs e)
        {
            string strExerName = string.Empty;
            string strRefDocName = string.Empty;
            // Mode-specific checks come first. An exam needs at least one class, while an exercise
            // needs a count when machine grading is limited and a duration when timing is on.
            if (param == "1")
            {
                if (this.lbClass.SelectedItems.Count == 0)
                {
                    MessageBox.Show("请选择班级！");
                    return;
                }
            }
            else if (param == "0")
            {
                if (cbCorrectNum.IsChecked == true && string.IsNullOrEmpty(txtCorrectNum.Text.Trim()))
                {
                    MessageBox.Show("请输入机评次数!");
                    return;
                }
                if (cbIfTimeExer.IsChecked == true && string.IsNullOrEmpty(txtWriteDur.Text.Trim()))
                {
                    MessageBox.Show("请输入作业时限!");
                    return;
                }
            }
            // Titles are limited to 500 characters after trimming; each of these two branches
            // shows a message and ends the handler.
            if (this.txtTeachExerTitle.Text.Trim() == string.Empty)
            {
                MessageBox.Show("请输入标题！");
            }
            else if (this.txtTeachExerTitle.Text.Trim().Length > 500)
            {
                MessageBox.Show("标题字数过长，请检查!");
            }
            else
            {
                // Accepts an optional minus sign followed by a number without leading zeros, or a
                // single 0. For example, "300", "-5" and "0" pass, while "030", "3.5" and an empty
                // box fail.
                Regex reg = new Regex(@"^[-]?[1-9]{1}\d*$|^[0]{1}$");
                bool flag = reg.IsMatch(tbWordNum.Text);
                if (!flag)
                {
                    MessageBox.Show("请设置要求的字数!");
                    return;
                }
                // The deadline is the picked date at 23:59:59; a deadline not later than now is
                // refused.
                DateTime endTime = Convert.ToDateTime(
                    string.Format("{0:d}", this.dpExerEndTime.Text + " 23:59:59"));
                if (endTime <= DateTime.Now)
                {
                    MessageBox.Show("结束时间应大于现在时间！");
                }
                else
                {
                    TextRange textRange = new TextRange(this.rtbRefDoc.Document.ContentStart,
                        this.rtbRefDoc.Document.ContentEnd);
                    // Reference text and description are each limited to 4000 characters after
                    // trimming; an empty or whitespace-only box skips the check.
                    TextRange refTextRange = new TextRange(this.rtbRefDoc.Document.ContentStart,
                        this.rtbRefDoc.Document.ContentEnd);

                    if (refTextRange.Text != null && refTextRange.Text.Trim() != "")
                    {
                        if (refTextRange.Text.Trim().Length > 4000)
                        {
                            MessageBox.Show("参考文献超出了规定的字数，请检查！");
                            return;
                        }
                    }
                    TextRange txtRange = new TextRange(this.rtbTeachExerDesc.Document.ContentStart,
                        this.rtbTeachExerDesc.Document.ContentEnd);
                    TextRange hyTextRange = new TextRange(this.rtbTeachExerDesc.Document.ContentStart,
                        this.rtbTeachExerDesc.Document.ContentEnd);

                    if (hyTextRange.Text != null && hyTextRange.Text.Trim() != "")
                    {
                        if (hyTextRange.Text.Trim().Length > 4000)
                        {
                            MessageBox.Show("描述超出了规定的字数，请检查！");
                            return;
                        }
                    }

                    // The extension, such as ".docx", must be known to the server's file type
                    // table; a null reply stops the save before anything is uploaded.
                    if (this.tbFilePath.Text.Trim() != "")
                    {
                        strExerName = System.IO.Path.GetExtension(this.tbFilePath.Text);
                        exerFileType = myWriteSysService.GetFileTypeByFileTypeName(strExerName);
                        if (exerFileType == null)
                        {
                            MessageBox.Show("作业文件暂不支持该文件的上传！", "提示", MessageBoxButton.OK);
                            return;
                        }
                        IsSelectExerFile = true;
                    }

                    if (IsSelectExerFile)
                    {
                        // The upload happens before the record is created, so a failed or skipped
                        // upload stops the save without creating a record. The returned relative
                        // path is kept in exerFileSerPath for addExerFile.
                        int exerR = UpLoad(exerFileDialog, "作业文件", out exerNewFileName, out exerFileSerPath);
                        if (exerR == -1)
                        {
                            MessageBox.Show("作业文件上传失败！", "提示", MessageBoxButton.OK);
                            return;
                        }
                        if (exerR == 1)
                        {
                            MessageBox.Show("该文件已经在服务器中,不用上传！", "提示", MessageBoxButton.OK);
                            return;
                        }
                    }

                    if (IsSelectRefDocFile)
                    {
                        int refR = UpLoad(refDocDialog, "参考文献", out refDocNewFileName, out refDocFileSerPath);
                        if (refR == 1)
                        {
                            MessageBox.Show("该文件已经在服务器中,不用上传！", "提示", MessageBoxButton.OK);
                            return;
                        }
                    }

                    if (this.txtTeachExerTitle.Text == string.Empty)
                    {
                        this.txtTeachExerTitle.Focus();
                        this.imgExerTitle.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        if (param == "1")
                        {
                            // An exam needs a duration that is neither empty nor "0"; otherwise
                            // the field is focused and its warning image shown.
                            if (string.IsNullOrEmpty(txtExamDur.Text.Trim()) || txtExamDur.Text.Trim() == "0")
                            {
                                txtExamDur.Focus();
                                imgExamDur.Visibility = Visibility.Visible;
                                return;
                            }
                        }
                        string Msg = string.Empty;

                        // Success needs both a positive id and an empty message. On an exception
                        // AddTeachExer returns -1 with an empty message, which ends in the generic
                        // failure message below.
                        int isAdd = AddTeachExer(out Msg);
                        if (Msg == string.Empty && isAdd > 0)
                        {
                            // With sections, the section window opens modally with the new id and
                            // this window stays open. Without sections, the window closes and the
                            // owner list is refreshed.
                            if (cbIfSection.IsChecked == true)
                            {
                                TeachExerSectionWindow TeachExerSectionWindow = new TeachExerSectionWindow();
                                TeachExerSectionWindow.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                                TeachExerSectionWindow.TeachExerIdList = teachExerIdList;
                                TeachExerSectionWindow.ExerId = isAdd;
                                TeachExerSectionWindow.Owner = this;
                                TeachExerSectionWindow.ShowDialog();
                            }
                            else
                            {
                                if (param == "1")
                                {
                                    MessageBox.Show("添加成功！");
                                    this.Close();
                                    if (Mother != null)
                                    {
                                        Mother.Search();
                                    }
                                }

                                if (param == "0")
                                {
                                    // In exercise mode the new id is passed as text to
                                    // YMessageBox.Show.
                                    YMessageBox.Show(isAdd.ToString());
                                    this.Close();
                                    if (Mother != null)
                                    {
                                        Mother.Search();
                                    }
                                }
                            }
                        }
                        else
                        {
                            if (Msg.Trim() != "")
                            {
                                MessageBox.Show(Msg);
                            }
                            else
                            {
                                MessageBox.Show("添加失败!");
                            }
                        }
                    }
                }
            }
        }

        #region 文件上次下载

        /// <summary>
        /// Return codes: 0 after a full upload, with serverPath taken from the last reply; 1 when
        /// nothing was sent; -1 on any exception, with both out values emptied. The exercise-file
        /// caller stops on 1 and on -1.
        /// </summary>
        private int UpLoad(OpenFileDialog dialog, string fileCategory, out string newFileName, out string serverPath)
        {
            try
            {
                serverPath = string.Empty;
                Stream myStream = null;
                // Chunk size is 10240 bytes, so a 25000-byte file goes up in three calls of 10240,
                // 10240 and 4520 bytes.
                int chunkLength = 10240;
                myStream = dialog.OpenFile();
                FileUploadMessage message = new FileUploadMessage();
                string fileName = dialog.SafeFileName;
                // The new name inserts an underscore and a yyyyMMddhhmmss time stamp before the
                // extension, so "essay.docx" becomes "essay_" plus 14 digits plus ".docx". A name
                // without a dot makes Substring throw, and the catch turns that into -1.
                int index = fileName.LastIndexOf('.');
                string exeName = fileName.Substring(index, fileName.Length - index);
                newFileName = string.Format("{0}_{1}", fileName.Substring(0, index), DateTime.Now.ToString("yyyyMMddhhmmss")) + exeName;
                message.Name = newFileName;
                message.Length = myStream.Length;
                if (message.Length == message.Offset)
                {
                    return 1;
                }
                while (message.Length != message.Offset)
                {
                    // Each chunk is the smaller of the remaining bytes and chunkLength, read from
                    // the position given by Offset.
                    message.Data = new Byte[message.Length - message.Offset <= chunkLength ? message.Length - message.Offset : chunkLength];
                    myStream.Position = message.Offset;
                    myStream.Read(message.Data, 0, message.Data.Length);
                    // The server's reply replaces message, and the loop relies on the reply's
                    // Offset to advance; it ends once the returned Offset equals Length.
                    message = myWriteSysService.UploadFile(message, fileCategory);
                }
                myStream.Close();
                serverPath = message.RelativePath;
            }
            catch (Exception e)
            {                
                newFileName = "";
                serverPath = "";
                return -1;
            }
            return 0;
        }

        #endregion

        #region 获取作业信息
        /// <summary>
        /// 获取作业信息
        /// </summary>
        /// <param name="richTextBox"></param>
        /// <returns></returns>
        private TeachExer GetTeachExer(RichTextBox richTextBox)
        {
            // Any conversion failure, such as a non-numeric duration or correction count, is
            // caught and makes the method return null.
            try
            {
                TextRange textRange = new TextRange(richTextBox.Document.ContentStart, richTextBox.Document.ContentEnd);
                TextRange refDocTextRange = new TextRange(rtbRefDoc.Document.ContentStart, rtbRefDoc.Document.ContentEnd);

                TeachExer teachExer = new TeachExer();
                teachExer.ArticleTypeID = Convert.ToInt32(this.cbArticleType.SelectedValue);
                teachExer.CategoryID = Convert.ToInt32(this.cmbCategory.SelectedValue);
                teachExer.SysUserID = this.teaID;
                teachExer.TeachExerTitle = this.txtTeachExerTitle.Text.Trim();
                // Description and reference document are stored as the plain text of their rich
                // text boxes, without formatting.
                teachExer.TeachExerDesc = textRange.Text;
                // tbWordNum has already passed the integer pattern in btnAdd_Click, so this
                // conversion receives a whole number.
                teachExer.WordNum = Convert.ToInt32(tbWordNum.Text.Trim());
                teachExer.IfHandWrite = "0";
                teachExer.ExerEndTime = Convert.ToDateTime(
                     string.Format("{0:d}", this.dpExerEndTime.Text + " 23:59:59"));
                teachExer.ExerMakeTime = DateTime.Now;
                // PublishTime is set only when publishing now; otherwise it keeps the entity's
                // default.
                teachExer.IfPublish = this.cbIfPublish.IsChecked == true ? "1" : "0";
                if (this.cbIfPublish.IsChecked == true)
                {
                    teachExer.PublishTime = DateTime.Now;
                }
                teachExer.TeachExerRefDoc = refDocTextRange.Text;
                if (this.cbIfSection.IsChecked == true)
                {
                    teachExer.ISSection = "1";
                }
                else
                {
                    teachExer.ISSection = "0";
                }
                teachExer.SectionCount = memberData.Count;
                // Any param other than "0" is stored as type "1".
                teachExer.ExerType = param == "0" ? "0" : "1";
                if (param == "0")
                {
                    teachExer.IfTimeExer = this.cbIfTimeExer.IsChecked == true ? "1" : "0";
                    teachExer.ifAssistant = this.cbIfAssistant.IsChecked == true ? "1" : "0";
                    teachExer.ifOutline = this.cbIfOutline.IsChecked == true ? "1" : "0";
                    teachExer.ifOutOfDate = this.cbIfOutOfDate.IsChecked == true ? "1" : "0";
                    // CorrectNum is -1 when the box is unchecked, the typed number when it is
                    // checked, and 0 when it is checked but the box is empty.
                    if (cbCorrectNum.IsChecked == false)
                    {
                        teachExer.CorrectNum = -1;
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(txtCorrectNum.Text.Trim()))
                        {
                            teachExer.CorrectNum = Convert.ToInt32(txtCorrectNum.Text.Trim());
                        }
                        else 
                        {
                            teachExer.CorrectNum = 0;
                        }
                    }
                    // WriteDur is set only when timing is on; otherwise the entity default stays.
                    if (cbIfTimeExer.IsChecked == true)
                    {
                        teachExer.WriteDur = Convert.ToInt32(txtWriteDur.Text.Trim());
                    }

                    // IfShowSent and IfShowWord reflect whether the allocate dialog left any
                    // themes or categories.
                    if (myThemeList.Count > 0)
                    {
                        teachExer.IfShowSent = "1";
                    }
                    else
                    {
                        teachExer.IfShowSent = "0";
                    }
                    if (myCategory.Count > 0)
                    {
                        teachExer.IfShowWord = "1";
                    }
                    else
                    {
                        teachExer.IfShowWord = "0";
                    }
                }

                // Exams are always timed. WriteDur comes from the exam duration box, which
                // btnAdd_Click requires to be neither empty nor "0".
                if (param == "1")
                {
                    if (this.txtExamDur.Text != string.Empty)
                    {
                        teachExer.WriteDur = Convert.ToInt32(txtExamDur.Text.Trim());
                    }
                    teachExer.IfTimeExer = "1";
                    if (myThemeList.Count > 0)
                    {
                        teachExer.IfShowSent = "1";
                    }
                    else
                    {
                        teachExer.IfShowSent = "0";
                    }
                    if (myCategory.Count > 0)
                    {
                        teachExer.IfShowWord = "1";
                    }
                    else
                    {
                        teachExer.IfShowWord = "0";
                    }
                }
                return teachExer;
            }
            catch (Exception ex)
            {
                return null;
            }
        }
        #endregion

        private bool addExerFile(int teaExerId, int fileTypeId, string exerFilePath)
        {
            try
            {
                // The stored name is the text after the last backslash of the path box, so
                // "C:\docs\essay.docx" gives "essay.docx". The time-stamped server name is not
                // stored here.
                string exerFileName = tbFilePath.Text.Substring(tbFilePath.Text.LastIndexOf(@"\") + 1).Trim();
                ExerFile exerFile = new ExerFile();
                exerFile.TeachExerID = teaExerId;
                exerFile.FileTypeId = fileTypeId;
                exerFile.ExerFileName = exerFileName;
                exerFile.PhysicalAddress = exerFilePath;
                exerFile.InputDate = DateTime.Now;
                fileNameForSection = exerFileName;
                // Returns true only when the service reports that the insert succeeded; a false
                // reply or an exception gives false.
                if (myWriteSysService.InsertExerFile(exerFile)) return true;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "btnModify_Click", "ModifyTeachExer");
                return false;
            }
            return false;
        }

        private bool addRefDoc(int teaExerId, int fileTypeId, string refDocFilePath)
        {
            return true;
        }

        private int AddTeachExer(out string Msg)
        {
            int isAdd = 0;
            int res = 0;
            try
            {
                Msg = "";
                List<int> load = new List<int>();
                teachExerIdList = new List<int>();
                // The record is built from the description box. The service reply is the new id,
                // and 0 is treated as not created.
                TeachExer teaExer = GetTeachExer(this.rtbTeachExerDesc);
                isAdd = myWriteSysService.AddTeachExer(teaExer);
                if (isAdd != 0)
                {
                    // Each selected class is linked separately. A failed link is logged and sets
                    // the error message, but the loop keeps going, so the remaining classes are
                    // still linked.
                    foreach (ClassSet classSet in this.lbClass.SelectedItems)
                    {
                        try
                        {
                            TeachExerClass teachExerClass = new TeachExerClass();
                            teachExerClass.TeachExerId = isAdd;
                            teachExerClass.ClassSetId = classSet.ClassSetID;
                            myWriteSysService.InsertTeachExerClass(teachExerClass);
                        }
                        catch (Exception ex1)
                        {
                            WriteSysLog.PrintLog(ex1.Message, "btnAdd_Click", "AddExerPractice");
                            Msg = "添加作业时出错!";
                        }
                    }
                }
                // The exam settings, either defaults or those from btnSetting_Click, are stored
                // against the returned id. One link row per allocated category and theme follows.
                if (currentSetting != null)
                {
                    currentSetting.TeachExerId = isAdd;
                    res = myWriteSysService.InsertExamOnlineSetting(currentSetting);
                }
                foreach (var category in myCategory)
                {
                    TheachExerCategory theachExerCategory = new TheachExerCategory();
                    theachExerCategory.TheachExerId = isAdd;
                    theachExerCategory.CategoryId = category.CategoryID;
                    myWriteSysService.AddTheachExerCategory(theachExerCategory);
                }

                foreach (var theme in myThemeList)
                {
                    TeachExerTheme teachExerTheme = new TeachExerTheme();
                    teachExerTheme.TeachExerId = isAdd;
                    teachExerTheme.ThemeId = theme.ThemeId;
                    myWriteSysService.AddTeachExerTheme(teachExerTheme);
                }

                // Only a real id, neither 0 nor -1, is recorded for the section window and gets
                // the file record. A file record failure sets Msg, which makes btnAdd_Click report
                // failure even though the record exists.
                if (isAdd != -1 && isAdd != 0)
                {
                    load.Add(isAdd);
                    teachExerIdList.Add(isAdd);
                    if (IsSelectExerFile)
                    {
                        if (!addExerFile(isAdd, exerFileType.FileTypeId, exerFileSerPath))
                        {
                            Msg = "添加作业文件失败--";
                        }
                    }
                }
                return isAdd;
            }
            catch (Exception ex)
            {
                // On any exception the message is cleared and -1 returned, so the caller shows its
                // generic failure text.
                Msg = "";
                return -1;
            }

        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Shows the duration box and unit label only while timing is checked; btnAdd_Click
        /// requires the box to be filled in that state.
        /// </summary>
        private void cbIfTimeExer_Click(object sender, RoutedEventArgs e)
        {
            if (cbIfTimeExer.IsChecked == true)
            {
                txtWriteDur.Visibility = Visibility.Visible;
                txtMin.Visibility = Visibility.Visible;
            }
            else
            {
                txtWriteDur.Visibility = Visibility.Hidden;
                txtMin.Visibility = Visibility.Hidden;
            }
        }

        /// <summary>
        /// Shows the correction count box only while the limit is checked; GetTeachExer reads the
        /// box only in that state.
        /// </summary>
        private void cbCorrectNum_Click(object sender, RoutedEventArgs e)
        {
            if (cbCorrectNum.IsChecked == true)
            {
                txtCorrectNum.Visibility = Visibility.Visible;
            }
            else
            {
                txtCorrectNum.Visibility = Visibility.Hidden;
            }
        }

        /// <summary>
        /// Opens the section window modelessly and without an id list; after a save, btnAdd_Click
        /// opens it modally with the ids instead.
        /// </summary>
        private void btnSection_Click(object sender, RoutedEventArgs e)
        {
            TeachExerSectionWindow TeachExerSectionWindow = new TeachExerSectionWindow();
            TeachExerSectionWindow.Owner = this;
            TeachExerSectionWindow.Show();
        }

        private void cbIfSection_Click(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// ShowDialog returns false when the settings window closes without DialogResult set to
        /// true. In that case its five values are copied into currentSetting, which AddTeachExer
        /// saves.
        /// </summary>
        private void btnSetting_Click(object sender, RoutedEventArgs e)
        {
            WriteSys.WriteTeacher.SysSetting.ExamOnlineSettingWin examOnlineSettingWin = new WriteSys.WriteTeacher.SysSetting.ExamOnlineSettingWin();
            examOnlineSettingWin.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            var result = examOnlineSettingWin.ShowDialog();
            if (result == false)
            {
                this.currentSetting.ExamOnlineMarkMode = examOnlineSettingWin.ExamOnlineMarkMode;
                this.currentSetting.ExamOnlineScoreShow = examOnlineSettingWin.ExamOnlineScoreShow;
                this.currentSetting.ExamOnlineMarkShow = examOnlineSettingWin.ExamOnlineMarkShow;
                this.currentSetting.ExamOnlineSentMark = examOnlineSettingWin.ExamOnlineSentMark;
                this.currentSetting.ExamOnlineStuSort = examOnlineSettingWin.ExamOnlineStuSort;
            }
        }

        /// <summary>
        /// The chosen categories and themes are taken when the dialog returns false. The buttons
        /// and state text are then set by whether either list is non-empty.
        /// </summary>
        private void btAllocate_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                ExerPracticeAllocate exerPracticeAllocate = new ExerPracticeAllocate();
                var result = exerPracticeAllocate.ShowDialog();
                if (result == false)
                {
                    this.myCategory = exerPracticeAllocate.CategoryList;
                    this.myThemeList = exerPracticeAllocate.ThemeList;
                }

                if (myCategory.Count() > 0 || myThemeList.Count() > 0)
                {
                    btnCancelAllocate.Visibility = Visibility.Visible;
                    btAllocate.Visibility = Visibility.Hidden;
                    aState.Text = "已挂库";
                }
                else 
                {
                    btnCancelAllocate.Visibility = Visibility.Hidden;
                    btAllocate.Visibility = Visibility.Visible;
                    aState.Text = "未挂库";
                }
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Clears both allocation lists, so IfShowWord and IfShowSent become "0" and no link rows
        /// are written on save.
        /// </summary>
        private void btnCancelAllocate_Click(object sender, RoutedEventArgs e)
        {
            myCategory = new List<Category>();
            myThemeList = new List<Theme>();
            btAllocate.Visibility = Visibility.Visible;
            btnCancelAllocate.Visibility = Visibility.Hidden;
            aState.Text = "未挂库";
        }

        #region 菜单里的模板

        /// <summary>
        /// Opens the template window as an owned, modeless window.
        /// </summary>
        private void IsExam_Click(object sender, RoutedEventArgs e)
        {
            ExamWindow examWindow = new ExamWindow();
            examWindow.Owner = this;
            examWindow.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            examWindow.Show();
        }

        /// <summary>
        /// Fills article type, category, title, word count and description from a question
        /// template. Combo selection is attempted only when the lists have items, and the
        /// description box is cleared before the text is appended.
        /// </summary>
        public void InsertContent(ExamQuestionEntity m_ExamQuestion)
        {
            if (m_ExamQuestion != null)
            {
                if (this.cbArticleType.Items.Count > 0)
                {
                    this.cbArticleType.SelectedValue = m_ExamQuestion.ArticleTypeID;
                }
                if (this.cmbCategory.Items.Count > 0)
                {
                    this.cmbCategory.SelectedValue = m_ExamQuestion.CategoryID;
                }
                this.txtTeachExerTitle.Text = m_ExamQuestion.ExamTitle.Trim();
                this.tbWordNum.Text = m_ExamQuestion.ExamWordNum.ToString();
                rtbTeachExerDesc.Document.Blocks.Clear();
                rtbTeachExerDesc.AppendText(m_ExamQuestion.ExamDesc.Trim());
            }
        }

        #endregion

        /// <summary>
        /// Shows or hides the correction-limit checkbox. Hiding it leaves its checked state as it
        /// is, and GetTeachExer still reads that state.
        /// </summary>
        private void cbIfAssistant_Click(object sender, RoutedEventArgs e)
        {
            CheckBox checkBox = sender as CheckBox;
            if (checkBox.IsChecked == true)
            {
                cbCorrectNum.Visibility = Visibility.Visible;

            }
            else
            {
                cbCorrectNum.Visibility = Visibility.Hidden;
            }
        }
    }
}
