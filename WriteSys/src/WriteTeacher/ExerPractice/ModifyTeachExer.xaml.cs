/*
 * Loads one teacher exercise or exam from the service into an edit window, lets the teacher change
 * its settings, classes and attached file, and writes the changes back. Window_Loaded reads the
 * record into myExer and fills the controls, and param picks the exercise layout ("0") or the exam
 * layout ("1"). On save, btnModify_Click runs fnJudgeValue, uploads any chosen file in chunks
 * through UpLoad, and copies the controls into myExer with GetTeachExerEx. It then updates the
 * exercise and copies some settings onto every student copy. Last, it rebuilds the class links,
 * records the file, and deletes the old physical files once no record points to them.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Microsoft.Win32;
using WriteSys.WriteSysService;
using WriteSysEntity.DB;
using WriteSysUtil;
using LangAnalysis;
using WriteWord;
using WriteSysLinq;
using WriteSys;
using System.IO;

namespace WriteSys.WriteTeacher.ExerPractice
{
    /// <summary>
    /// ModifyTeachExer.xaml 的交互逻辑
    /// </summary>
    public partial class ModifyTeachExer : Window
    {
        #region 初始化
        /// <summary>
        /// Set to true once Window_Loaded starts; the dialog result itself is set separately by
        /// btnModify_Click and btnClose_Click.
        /// </summary>
        public bool returnVal = false;
        /// <summary>
        /// When true, Window_Loaded turns the window into a read-only view by disabling the input
        /// grids and hiding the save and file buttons.
        /// </summary>
        public bool bIsSee = false;
        WriteSysServiceClient myWriteSysService = null;
        /// <summary>
        /// Teacher id from application settings; Window_Loaded uses it to list the teacher's own
        /// classes in lbClass.
        /// </summary>
        int teaID = Properties.Settings.Default.teaId;
        /// <summary>
        /// "0" selects the exercise layout and fields, "1" the exam layout; the caller must set it
        /// before the window loads, and GetTeachExerEx and fnJudgeValue branch on the same value.
        /// </summary>
        public string param = "0";//默认作业
        //修改作业时的前ID
        public int teaExerId = 0;

        /// <summary>
        /// Becomes true in btnModify_Click only after the chosen file's extension matched a known
        /// file type; it gates the upload and the file-record update.
        /// </summary>
        private bool IsSelectExerFile = false;
        private bool IsSelectRefDocFile = false;
        /// <summary>
        /// Filled by SetOldExerPath with the physical paths stored before the update, so
        /// DelExerFileOrRefDoc can remove the old files afterwards.
        /// </summary>
        private string exerFileOldPath = string.Empty;
        private string refDocOldPath = string.Empty;

        public ModifyTeachExer()
        {
            InitializeComponent();
            // Every later method uses this service client, so it must exist before Window_Loaded
            // runs.
            myWriteSysService = WcfManager.GetWriteSysService();
        }

        /// <summary>
        /// Set from the service in Window_Loaded using teaExerId; GetTeachExerEx writes the form
        /// values into this same instance and returns it.
        /// </summary>
        private StuExerEntity _myExer;
        public StuExerEntity myExer
        {
            get
            {
                return _myExer;
            }
            set
            {
                _myExer = value;
            }
        }
       
        /// <summary>
        /// Binds all article types to cbArticleType and selects the loaded exercise's type, so it
        /// must run after myExer is set.
        /// </summary>
        private void ArticleTypeDataSource()
        {
            try
            {
                ArticleType[] myArticleTypeList = myWriteSysService.GetAllArticleType();
                cbArticleType.ItemsSource = myArticleTypeList;
                // Skipping the selection on an empty list keeps the combo box empty instead of
                // pointing at a value with no item.
                if (myArticleTypeList.Count() > 0)
                {
                    cbArticleType.SelectedValue = myExer.ArticleTypeID;
                }
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "ArticleTypeDataSource", "AddExerPractice");
            }
        }

        /// <summary>
        /// Binds all categories and selects the first one as a default; Window_Loaded later selects
        /// the exercise's own category.
        /// </summary>
        private void CategoryDataSource()
        {
            try
            {
                Category[] myCategoryList = myWriteSysService.GetAllCategory();
                cmbCategory.ItemsSource = myCategoryList;
                if (myCategoryList.Count() > 0)
                {
                    cmbCategory.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "CategoryDataSource", "AddExerPractice");
            }
        }
        #endregion
        #region 加载
        /// <summary>
        /// Fills the whole form from the record fetched by teaExerId; any exception, including a
        /// failed fetch, is only logged and the window stays open.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                returnVal = true;
                wpIfExam.Visibility = param == "1" ? Visibility.Visible : Visibility.Hidden;
                wpIfExercise.Visibility = param == "0" ? Visibility.Visible : Visibility.Hidden;
                // Every later step reads this record, so it must be fetched before the data-source
                // helpers and the field assignments.
                myExer = myWriteSysService.GetTeachExerByIDEx(teaExerId);

                ClassSet[] myTeachClassInfo = myWriteSysService.GetTeachClassInfoByTeaId(teaID);
                lbClass.ItemsSource = myTeachClassInfo;
                // IsStuExer returns false once student copies exist or the lookup fails, and then
                // the class list is locked.
                if (!IsStuExer(Convert.ToInt32(myExer.TeachExerID)))//如果作业已发布则不可修改
                {
                    lbClass.IsEnabled = false;
                }
                var myTeachClassList = myWriteSysService.GetTeachExerClassByExerId(Convert.ToInt32(myExer.TeachExerID));
                // Joins the teacher's classes with the classes already linked to this exercise, so
                // only ClassSet objects from the bound list are selected.
                var JoinList = from m in myTeachClassInfo
                               from s in myTeachClassList
                               where m.ClassSetID == s.ClassSetId
                               select m;
                foreach (ClassSet cs in JoinList)
                {
                    lbClass.SelectedItems.Add(cs);
                }

                ArticleTypeDataSource();
                CategoryDataSource();

                tbCuorrentClass.Text = myExer.ClassName;
                cbArticleType.SelectedValue = myExer.ArticleTypeID;
                txtTeachExerTitle.Text = myExer.TeachExerTitle;
                txtWordNum.Text = myExer.WordNum.ToString();
                dpExerEndTime.Text = myExer.ExerEndTime.ToString();
                // AppendText adds the stored description to the rich text box's current content.
                rtbTeachExerDesc.AppendText(myExer.TeachExerDesc);

                cbArticleType.SelectedValue = myExer.ArticleTypeID;
                cmbCategory.SelectedValue = myExer.CategoryID;
                cbIfPublish.IsChecked = myExer.IfPublish == "1" ? true : false;
                // Publishing can only be toggled while AlreadyDoNum is 0.
                cbIfPublish.IsEnabled = myExer.AlreadyDoNum == 0 ? true : false;

                var myExerCategory = myWriteSysService.GetAllTheachExerCategoryByExerId(Convert.ToInt32(myExer.TeachExerID)).ToList();
                var myExerTheme = myWriteSysService.GetAllTeachExerThemeByExerId(Convert.ToInt32(myExer.TeachExerID)).ToList();
                // Shows one of two status texts, depending on whether any category or theme record
                // is linked to the exercise.
                gkState.Text = (myExerCategory.Count() > 0 || myExerTheme.Count() > 0) ? "已挂库" : "未挂库";

                if (param == "0")
                {
                    Title = "修改作业";
                    rtbRefDoc.AppendText(myExer.TeachExerRefDoc);
                    cbIfSection.IsChecked = myExer.ISSection == "1" ? true : false;
                    cbIfAssistant.IsChecked = myExer.ifAssistant == "1" ? true : false;
                    cbIfOutline.IsChecked = myExer.ifOutline == "1" ? true : false;
                    cbIfOutOfDate.IsChecked = myExer.ifOutOfDate == "1" ? true : false;
                    if (myExer.IfTimeExer == "1")
                    {
                        cbIfTimeExer.IsChecked = true;
                        txtWriteDur.Text = myExer.WriteDur == null ? "" : myExer.WriteDur.ToString();
                        txtWriteDur.Visibility = Visibility.Visible;
                        txtMin.Visibility = Visibility.Visible;
                    }
                    // A CorrectNum of 0 or more means the count option is on; GetTeachExerEx
                    // stores -1 when the box is unchecked.
                    if (myExer.CorrectNum >= 0)
                    {
                        cbCorrectNum.IsChecked = true;
                        txtCorrectNum.Text = myExer.CorrectNum.ToString();
                        txtCorrectNum.Visibility = Visibility.Visible;
                    }

                }

                if (param == "1")
                {
                    Title = "修改考试";
                    WindowStartupLocation = WindowStartupLocation.CenterScreen;
                    // For exams the file row collapses to zero height and the window shrinks to
                    // 430, so no exercise file can be chosen there.
                    this.FileRow.Height = new GridLength(0);
                    this.Height = 430;
                    // Exams keep their duration in the same WriteDur field that timed exercises
                    // use.
                    txtExamDur.Text = myExer.WriteDur == null ? "" : myExer.WriteDur.ToString();
                }

                if (bIsSee)
                {
                    Grid1.IsEnabled = false;
                    Grid2.IsEnabled = false;
                    Grid3.IsEnabled = false;
                    Grid4.IsEnabled = false;
                    Grid5.IsEnabled = false;
                    gdFile.IsEnabled = false;
                    FiveRow.IsEnabled = false;
                    Title = "详细查看";
                    btnModify.Visibility = Visibility.Hidden;
                    btnOpenFile.Visibility = Visibility.Hidden;
                }

            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "Window_Loaded", "ModifyTeachExer");
            }
        }
        #endregion
        #region  操作文件
        /// <summary>
        /// Static, so the last chosen dialog is shared by all instances; btnModify_Click passes it
        /// to UpLoad, so a file must have been picked here before saving with a path.
        /// </summary>
        private static OpenFileDialog exerFileDialog;
        private void btnOpenFile_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                exerFileDialog = new OpenFileDialog();
                exerFileDialog.Filter = "All Files|*.*";
                exerFileDialog.Multiselect = false;
                // The dialog result is not checked; a cancel on a fresh dialog leaves FileName
                // empty, which clears tbFilePath and so skips the upload on save.
                exerFileDialog.ShowDialog();

                tbFilePath.Text = exerFileDialog.FileName;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "btnOpenFile_Click", "AddExerPractice");
            }
        }
        #endregion
        #region 作业时限显示或隐藏
        /// <summary>
        /// Shows the duration box and its minutes label only while timed mode is checked.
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
        #endregion
        #region 机评
        /// <summary>
        /// Shows the count box only while the option is checked.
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
        #endregion
        #region 点击"关闭"按钮事件
        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
            this.Close();
        }
        #endregion
        #region 获取参数
        /// <summary>
        /// Copies the form into myExer and returns it; the Convert calls throw on text that is not
        /// a number, and btnModify_Click's catch logs that.
        /// </summary>
        private StuExerEntity GetTeachExerEx()
        {
            TextRange range = new TextRange(rtbTeachExerDesc.Document.ContentStart, rtbTeachExerDesc.Document.ContentEnd);
            myExer.TeachExerID = myExer.TeachExerID;
            ArticleType at = cbArticleType.SelectedItem as ArticleType;
            if (at != null)
            {
                myExer.ArticleTypeName = at.ArticleTypeName;
            }
            TextRange range1 = new TextRange(rtbRefDoc.Document.ContentStart, rtbRefDoc.Document.ContentEnd);
            ArticleType Att = cbArticleType.SelectedItem as ArticleType;
            Category Ct = cmbCategory.SelectedItem as Category;
            myExer.TeachExerRefDoc = range1.Text;
            if (Att != null)
            {
                myExer.ArticleTypeID = Att.ArticleTypeID;
            }
            if (Ct != null)
            {
                myExer.CategoryID = Ct.CategoryID;
            }
            myExer.ClassSetID = myExer.ClassSetID;
            myExer.SysUserID = myExer.SysUserID;
            myExer.TeachExerTitle = txtTeachExerTitle.Text.Trim();
            myExer.TeachExerDesc = range.Text;
            myExer.WordNum = Convert.ToInt32(txtWordNum.Text.Trim());
            myExer.IfHandWrite = "0";
            // The picked date's text gets " 23:59:59" appended, so the deadline falls on the last
            // second of that day; formatting a string with {0:d} leaves it unchanged.
            myExer.ExerEndTime = Convert.ToDateTime(string.Format("{0:d}", dpExerEndTime.Text + " 23:59:59"));
            myExer.IfPublish = cbIfPublish.IsChecked == true ? "1" : "0";
            // Each save with publish checked sets PublishTime to the current time, and unchecking
            // clears it.
            if (cbIfPublish.IsChecked == true) myExer.PublishTime = DateTime.Now;
            else myExer.PublishTime = null;
            if (param == "0")
            {
                myExer.IfTimeExer = cbIfTimeExer.IsChecked == true ? "1" : "0";
                myExer.ifAssistant = cbIfAssistant.IsChecked == true ? "1" : "0";
                myExer.ifOutline = cbIfOutline.IsChecked == true ? "1" : "0";
                myExer.ifOutOfDate = cbIfOutOfDate.IsChecked == true ? "1" : "0";
                // Encodes the count option: unchecked stores -1, checked with an empty box stores
                // 0, otherwise the typed number, for example "3" becomes 3.
                if (cbCorrectNum.IsChecked == false)
                {
                    myExer.CorrectNum = -1;
                }
                else
                {
                    if (!string.IsNullOrEmpty(txtCorrectNum.Text.Trim()))
                    {
                        myExer.CorrectNum = Convert.ToInt32(txtCorrectNum.Text.Trim());
                    }
                    else
                    {
                        myExer.CorrectNum = 0;
                    }
                }
                myExer.IfTimeExer = cbIfTimeExer.IsChecked == true ? "1" : "0";
                // WriteDur is only kept for timed exercises and set to null otherwise, which
                // matches how Window_Loaded decides to show the duration.
                if (myExer.IfTimeExer == "1")
                {
                    myExer.WriteDur = Convert.ToInt32(txtWriteDur.Text.Trim());
                }
                else
                {
                    myExer.WriteDur = null;
                }
            }

            // Exams are always timed, take their duration from txtExamDur, and turn off both show
            // flags.
            if (param == "1")
            {
                myExer.IfTimeExer = "1";
                myExer.WriteDur = Convert.ToInt32(txtExamDur.Text.Trim());
                myExer.IfShowWord = "0";
                myExer.IfShowSent = "0";
            }
            return myExer;
        }
        #endregion
        #region 上传
        /// <summary>
        /// Sends the dialog's file to the service in chunks of at most FileBufferSize bytes and
        /// returns 0 with the server's relative path, or 1 when nothing had to be sent.
        /// </summary>
        private int UpLoad(OpenFileDialog dialog, string fileCategory, out string newFileName, out string serverPath)
        {
            serverPath = string.Empty;
            Stream stream = null;
            int FileBufferSize = 10240; //10K
            stream = dialog.OpenFile();

            FileUploadMessage myFileUploadInfo = new FileUploadMessage();
            string fileName = dialog.SafeFileName;
            int pos1 = fileName.LastIndexOf(".");
            string hou = fileName.Substring(pos1, fileName.Length - pos1);
            // The new name puts an underscore and a timestamp before the last dot, so "essay.docx"
            // becomes "essay_" plus the timestamp plus ".docx".
            newFileName = string.Format("{0}_{1}", fileName.Substring(0, pos1), DateTime.Now.ToString("yyyyMMddhhmmss")) + hou;
            myFileUploadInfo.Name = newFileName;
            myFileUploadInfo.Length = stream.Length;

            //如果服务器存在该文件，则不用上传
            if (myFileUploadInfo.Length == myFileUploadInfo.Offset)
            {
                // btnModify_Click treats this return value as the file already being on the server
                // and stops the save.
                return 1;
            }

            // Each round sends the bytes from Offset onward, and the service returns the message
            // with its Offset moved on; for example, a 25000-byte file goes as 10240, 10240 and
            // 4520 bytes.
            while (myFileUploadInfo.Length != myFileUploadInfo.Offset)
            {
                //小于10K则上传实际大小
                myFileUploadInfo.Data = new byte[myFileUploadInfo.Length - myFileUploadInfo.Offset <= FileBufferSize ? myFileUploadInfo.Length - myFileUploadInfo.Offset : FileBufferSize];
                //需要重新赋位置
                stream.Position = myFileUploadInfo.Offset;
                // The stream is repositioned to Offset before each read, so every chunk starts
                // where the server's offset says.
                stream.Read(myFileUploadInfo.Data, 0, myFileUploadInfo.Data.Length);
                myFileUploadInfo = myWriteSysService.UploadFile(myFileUploadInfo, fileCategory);
            }
            stream.Close();
            // Read from the last message the service returned, which carries the server-side
            // location.
            serverPath = myFileUploadInfo.RelativePath;
            return 0;
        }
        #endregion
        #region 验证输入
        /// <summary>
        /// Checks the form before any service call, shows the first problem in a message box and
        /// returns false; GetTeachExerEx depends on these checks.
        /// </summary>
        private bool fnJudgeValue()
        {
            // A null record means the load in Window_Loaded did not succeed.
            if (myExer == null)
            {
                MessageBox.Show("作业信息过期，请重新选择作业!");
                return false;
            }
            if (string.IsNullOrEmpty(txtTeachExerTitle.Text.Trim()))
            {
                MessageBox.Show("请输入标题！");
                return false;
            }
            if (txtTeachExerTitle.Text.Trim().Length > 500)
            {
                MessageBox.Show("标题字数过长，请检查!");
                return false;
            }
            // Accepts an optional minus sign followed by a number with no leading zero, or a
            // single "0", so "300", "-5" and "0" pass but "007" and "" fail.
            Regex wordNumRegex = new Regex("^[-]?[1-9]{1}\\d*$|^[0]{1}$");
            if (!wordNumRegex.IsMatch(txtWordNum.Text.Trim()))
            {
                MessageBox.Show("请设置要求的字数!");
                return false;
            }
            // Uses the same end-of-day rule as GetTeachExerEx, so a deadline on the current day
            // passes only before its last second.
            DateTime endTime = Convert.ToDateTime(string.Format("{0:d}", dpExerEndTime.Text + " 23:59:59"));
            if (endTime <= DateTime.Now)
            {
                MessageBox.Show("结束时间应大于现在时间！");
                return false;
            }
            string refDocText = new TextRange(rtbRefDoc.Document.ContentStart, rtbRefDoc.Document.ContentEnd).Text;
            // Reference text over 2000 characters after trimming is rejected; empty text passes.
            if (refDocText != null && refDocText.Trim() != "" && refDocText.Trim().Length > 2000)
            {
                MessageBox.Show("参考文献超出了规定的字数，请检查！");
                return false;
            }
            string descText = new TextRange(rtbTeachExerDesc.Document.ContentStart, rtbTeachExerDesc.Document.ContentEnd).Text;
            // Description text over 800 characters after trimming is rejected.
            if (descText != null && descText.Trim() != "" && descText.Trim().Length > 800)
            {
                MessageBox.Show("描述超出了规定的字数，请检查！");
                return false;
            }
            if (param == "1")
            {
                if (lbClass.SelectedItems.Count == 0)
                {
                    MessageBox.Show("请选择班级！");
                    return false;
                }
                // An exam must have at least one class and a duration other than empty or "0".
                if (string.IsNullOrEmpty(txtExamDur.Text.Trim()) || txtExamDur.Text.Trim() == "0")
                {
                    MessageBox.Show("请添加考试时间!");
                    return false;
                }
            }
            else if (param == "0")
            {
                // Only checks that the boxes are not empty; a non-numeric value still reaches
                // Convert in GetTeachExerEx.
                if (cbCorrectNum.IsChecked == true && string.IsNullOrEmpty(txtCorrectNum.Text.Trim()))
                {
                    MessageBox.Show("请输入机评次数!");
                    return false;
                }
                if (cbIfTimeExer.IsChecked == true && string.IsNullOrEmpty(txtWriteDur.Text.Trim()))
                {
                    MessageBox.Show("请输入作业时限!");
                    return false;
                }
            }
            return true;
        }
        #endregion
        #region 编辑作业
        /// <summary>
        /// 编辑作业，上传给客户端传回来的文件，修改作业信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnModify_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The order below matters: validation, file-type check, upload, building the
                // entity, the exercise update, the student copies, the class links, the file
                // record, and then cleanup of old files.
                if (!fnJudgeValue()) return;

                #region 增加的代码
                //获得文件的后缀
                string serverPath = string.Empty;
                string fileName = string.Empty;
                FileType fileType = null;

                //作业文件
                if (tbFilePath.Text != "")
                {
                    //得到作业文件文件后缀名，并查询数据库
                    fileName = Path.GetExtension(tbFilePath.Text);
                    // The extension, such as ".docx", must match a file type known to the service,
                    // or the save stops before anything is uploaded or changed.
                    fileType = myWriteSysService.GetFileTypeByFileTypeName(fileName);
                    if (fileType == null)
                    {
                        MessageBox.Show("作业文件暂不支持该文件的上传！", "提示", MessageBoxButton.OK);
                        return;
                    }
                    IsSelectExerFile = true;
                }

                string exerFileNewFileName = string.Empty;
                string exerFileServerPath = string.Empty;
                string msgExerFile = string.Empty;

                string refDocNewFilename = string.Empty;
                string refDocServerPath = string.Empty;
                string refDocMsg = string.Empty;

                //上传作业文件
                int rtvInt = 99;
                if (IsSelectExerFile)
                {
                    // The upload happens before the exercise update, so a failed update later can
                    // leave an uploaded file with no record.
                    rtvInt = UpLoad(exerFileDialog, "作业文件", out exerFileNewFileName, out exerFileServerPath);
                    if (rtvInt == 1)
                    {
                        MessageBox.Show("该文件已经在服务器中,不用上传！", "提示", MessageBoxButton.OK);
                        return;
                    }
                }

                string everyMsg = string.Empty;
                string everyMsg1 = string.Empty;
                int errCount = 0;         
                #endregion

                // This local shadows the property, but holds the same object because
                // GetTeachExerEx returns the property's instance.
                StuExerEntity myExer = GetTeachExerEx();
                    
                #region ----update teacher exer----                
                // Copies the fields the update accepts into a new TeachExer; paragraph contents
                // and ExerType pass through from the loaded record unchanged.
                TeachExer te = new TeachExer();
                te.TeachExerID = Convert.ToInt32(myExer.TeachExerID);
                te.StartParagraphContent = myExer.StartParagraphContent;
                te.TailerParagraphContent = myExer.TailerParagraphContent;
                te.ArticleTypeID = myExer.ArticleTypeID;
                te.CategoryID = myExer.CategoryID;
                te.SysUserID = myExer.SysUserID;
                te.TeachExerTitle = myExer.TeachExerTitle;
                te.TeachExerDesc = myExer.TeachExerDesc;
                te.TeachExerRefDoc = myExer.TeachExerRefDoc;
                te.WordNum = myExer.WordNum;
                te.IfHandWrite = myExer.IfHandWrite;
                te.ExerEndTime = Convert.ToDateTime(myExer.ExerEndTime);
                te.IfPublish = myExer.IfPublish;
                te.PublishTime = myExer.PublishTime;
                te.IfTimeExer = myExer.IfTimeExer;
                te.WriteDur = myExer.WriteDur;
                te.ExerType = myExer.ExerType;
                te.IfShowWord = myExer.IfShowWord;
                te.IfShowSent = myExer.IfShowSent;
                te.ifAssistant = myExer.ifAssistant;
                te.ifOutline = myExer.ifOutline;
                te.ifOutOfDate = myExer.ifOutOfDate;
                te.CorrectNum = myExer.CorrectNum;
                bool rtvl = myWriteSysService.UpdateTeachExer(te);
                #endregion

                #region ----update stuExer----
                int stuExerErr = 0;
                // Student copies, class links and the file record are only touched when the
                // exercise update succeeded.
                if (rtvl)
                {
                    var stuExers = myWriteSysService.GetStuExerByTeachExerId(te.TeachExerID).ToList<StuExer>();
                    if (stuExers.Count() > 0)
                    {
                        // Each student copy gets the exercise's assistant, outline, overdue and
                        // count settings and its deadline; each failed update adds to stuExerErr.
                        foreach (var m in stuExers)
                        {
                            m.ifAssistant = te.ifAssistant;
                            m.ifOutline = te.ifOutline;
                            m.ifOutOfDate = te.ifOutOfDate;
                            m.CorrectNum = te.CorrectNum;
                            m.DeadLine = te.ExerEndTime;
                            bool rtvs = myWriteSysService.UpdateStuExer(m);
                            if (!rtvs)
                            {
                                stuExerErr++;
                            }
                        }
                    }

                    #region----TeachExerClass----               
                    // The old links are read before the delete below, because the loop at the end
                    // needs them.
                    var oldClassLinks = myWriteSysService.GetTeachExerClassByExerId(te.TeachExerID);
                    // The list holds only this teacher's classes, as bound in Window_Loaded.
                    ClassSet[] ownClasses = lbClass.ItemsSource as ClassSet[];
                    //删除作业-班级中间表
                    myWriteSysService.DeleteTeachExerClassByExerId(te.TeachExerID);
                    //增加作业-班级中间表
                    foreach (ClassSet cs in lbClass.SelectedItems)
                    {
                        TeachExerClass tec = new TeachExerClass();
                        tec.TeachExerId = te.TeachExerID;
                        tec.ClassSetId = cs.ClassSetID;
                        myWriteSysService.InsertTeachExerClass(tec);
                    }
                    // Links to classes outside this teacher's list cannot appear in lbClass, so
                    // they are inserted again to survive the delete; if the list is null, every
                    // old link is restored.
                    foreach (var oldLink in oldClassLinks)
                    {
                        if (ownClasses == null || !ownClasses.Any(c => c.ClassSetID == oldLink.ClassSetId))
                        {
                            TeachExerClass keep = new TeachExerClass();
                            keep.TeachExerId = te.TeachExerID;
                            keep.ClassSetId = oldLink.ClassSetId;
                            myWriteSysService.InsertTeachExerClass(keep);
                        }
                    }
                    #region 增加
                    //获得更改前：作业文件，参考文献文件的路径
                    SetOldExerPath();

                    //增加作业文件信息
                    if (IsSelectExerFile)
                    {
                        // fileType is set whenever IsSelectExerFile was set in this call, because
                        // both come from the same extension check.
                        errCount += UpExerFile(fileType.FileTypeId, exerFileServerPath, out everyMsg);
                        msgExerFile += everyMsg;
                    }

                    #endregion 
                    #endregion
                }
                #endregion

                // Success requires the exercise update, the file update and every student copy
                // update to report no error.
                if (rtvl && errCount == 0 && stuExerErr == 0)
                {
                    this.DialogResult = true;
                    MessageBox.Show("更新成功！");
                    this.Close();
                }
                else
                {
                    MessageBox.Show("更新失败！");               
                }
                // Runs whether the save succeeded or failed, once no exception was thrown; it only
                // deletes files no record refers to any more.
                DelExerFileOrRefDoc();
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "btnModify_Click", "ModifyTeachExer");
            }
        }
        #endregion

        /// <summary>
        /// Returns the number of failures, 0 or 1, and builds a message that names the exercise's
        /// class.
        /// </summary>
        private int UpExerFile(int exerFileTypeId, string exerFilePath, out string Msg)
        {
            int tempCount = 0;
            Msg = string.Empty;
            if (IsSelectExerFile)
            {
                if (IsUpdateExerFile(exerFileTypeId, exerFilePath))
                    Msg += string.Format("{0}更新作业文件成功--", myExer.ClassName.Trim());
                else
                {
                    Msg += string.Format("{0}更新作业文件失败--", myExer.ClassName.Trim());
                    tempCount++;
                }
            }
            return tempCount;
        }


        /// <summary>
        /// Updates the exercise's file record if one exists and inserts one otherwise, with the
        /// same fields both ways; any exception is logged and counts as failure.
        /// </summary>
        private bool IsUpdateExerFile(int fileTypeId, string exerFilePath)
        {
            try
            {
                //检查该作业是否有作业文件
                var exerFile = myWriteSysService.GetExerFileByExerId(Convert.ToInt32(myExer.TeachExerID));
                if (exerFile != null)
                {
                    // Keeps the text after the last backslash, so "C:\docs\essay.docx" is stored
                    // as "essay.docx", while PhysicalAddress holds the server path from UpLoad.
                    string fileNameExer = tbFilePath.Text.Substring(tbFilePath.Text.LastIndexOf("\\") + 1).Trim();
                    ExerFile eExerFile = new ExerFile();
                    eExerFile.TeachExerID = myExer.TeachExerID;
                    eExerFile.FileTypeId = fileTypeId;
                    eExerFile.ExerFileName = fileNameExer;
                    eExerFile.PhysicalAddress = exerFilePath;
                    eExerFile.InputDate = DateTime.Now;
                    if (myWriteSysService.UpdateExerFile(eExerFile))
                        return true;
                    else return false;
                }
                else
                {
                    string fileNameExer = tbFilePath.Text.Substring(tbFilePath.Text.LastIndexOf("\\") + 1).Trim();
                    ExerFile eExerFile = new ExerFile();
                    eExerFile.TeachExerID = myExer.TeachExerID;
                    eExerFile.FileTypeId = fileTypeId;
                    eExerFile.ExerFileName = fileNameExer;
                    eExerFile.PhysicalAddress = exerFilePath;
                    eExerFile.InputDate = DateTime.Now;
                    if (myWriteSysService.InsertExerFile(eExerFile))
                        return true;
                    else return false;
                }
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "btnModify_Click", "ModifyTeachExer");
                return false;
            }
        }

        /// <summary>
        /// 保存更改前：作业文件，参考文献文件的路径
        /// </summary>
        private void SetOldExerPath()
        {
            System.Threading.Thread.Sleep(300);
            // Reads the current exercise-file and reference-document records; a missing record
            // leaves its path field empty, which DelExerFileOrRefDoc skips.
            var exerFile = myWriteSysService.GetExerFileByExerId(Convert.ToInt32(myExer.TeachExerID));
            var refDoc = myWriteSysService.GetRefDocByExerId(Convert.ToInt32(myExer.TeachExerID));
            if (exerFile != null)
            {
                exerFileOldPath = exerFile.PhysicalAddress;
            }
            if (refDoc != null)
            {
                refDocOldPath = refDoc.PhysicalAddress;
            }
        }

        /// <summary>
        /// 删除更改前：作业文件，参考文献文件（的物理地址）
        /// </summary>
        private void DelExerFileOrRefDoc()
        {
            try
            {
                System.Threading.Thread.Sleep(300);
                // The old file is deleted only when no exercise-file record still uses that
                // address, so a path kept by the update or shared with another record stays.
                if (exerFileOldPath != "")
                {
                    var tmpExerFile = myWriteSysService.GetExerFilePhysicalAddress(exerFileOldPath);
                    if (tmpExerFile == null)
                    {
                        myWriteSysService.DelFile(exerFileOldPath);
                    }
                }
                if (refDocOldPath != "")
                {
                    // The same check applies to the old reference document, using
                    // reference-document records.
                    var tmpRefDoc = myWriteSysService.GetRefDocByPhysicalAddress(refDocOldPath);
                    if (tmpRefDoc == null)
                    {
                        myWriteSysService.DelFile(refDocOldPath);
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Returns true only when the lookup succeeds and finds no student copies; any copies or
        /// any exception give false.
        /// </summary>
        private bool IsStuExer(int TeachExerId)
        {
            bool rtnValue = true;
            try
            {
                var rtn = myWriteSysService.GetStuExerByTeachExerId(TeachExerId);
                if (rtn != null)
                {
                    if (rtn.Any())
                    {
                        rtnValue = false;
                    }
                }
            }
            catch (Exception)
            {
                rtnValue = false;
            }
            return rtnValue;
        }

    }
}
