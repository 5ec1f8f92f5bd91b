/*
 * Lets a teacher pick a file type, a course-ware category and a local file, and then uploads the
 * file to the WCF service in chunks on a BackgroundWorker before it saves a course-ware record.
 * Window_Loaded fills both combo boxes and creates the worker, so btnUpload_Click depends on that
 * having run first. btnOpenFile_Click stores the chosen dialog in fileDialog, and the worker reads
 * it from there. UpLoad streams the file and reports progress as it goes. The last reply from the
 * server ends up in the file field, and the completion handler reads its ServerPath and
 * RelativePath when it builds the CourseWare record.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Microsoft.Win32;
using System.ComponentModel;
using WriteSysEntity.DB;
using WriteSysUtil;
using WriteSys.WriteSysService;
using System.IO;

namespace WriteSys.WriteTeacher.CourseWare
{
    /// <summary>
    /// AddCourseWare.xaml 的交互逻辑
    /// </summary>
    public partial class AddCourseWare : Window
    {
        public AddCourseWare()
        {
            InitializeComponent();
            // The same client is used for the lookup calls, the chunk uploads and the final
            // AddCourseWare call.
            myWriteSysService = WcfManager.GetWriteSysService();
        }
        WriteSysServiceClient myWriteSysService = null;

        private BackgroundWorker bgWorker;
        private OpenFileDialog fileDialog;
        private int maxSiz = 10240;
        private FileUploadMessage file = null;
        /// <summary>
        /// Read once, when the window is constructed, and used to load this teacher's categories.
        /// </summary>
        private int teaID = Properties.Settings.Default.teaId;
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            FileTypeData();
            CourseTypeData(null);

            // The worker must report progress so UpLoad can call ReportProgress; without that flag
            // the call throws InvalidOperationException.
            bgWorker = new BackgroundWorker();
            bgWorker.WorkerReportsProgress = true;
            bgWorker.WorkerSupportsCancellation = true;

            bgWorker.DoWork += new DoWorkEventHandler(bgWorker_DoWork);
            bgWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgWorker_RunWorkerCompleted);
            bgWorker.ProgressChanged += new ProgressChangedEventHandler(bgWorker_ProgressChanged);
        }

        /// <summary>
        /// 文件类型
        /// </summary>
        private void FileTypeData()
        {
            try
            {
                // Any service failure is swallowed, which leaves the combo empty.
                FileType[] fileTypes = myWriteSysService.GetAllFileType();

                this.cboFileType.ItemsSource = fileTypes;
                // When the list is empty or null, nothing is selected, and btnOpenFile_Click then
                // asks the user to choose a type.
                if (fileTypes != null && fileTypes.Count() > 0)
                {
                    this.cboFileType.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// 课件类型
        /// </summary>
        private void CourseTypeData(int? index)
        {
            try
            {
                // A placeholder "未分类" entry with ID -1 is added locally, so the user can leave a
                // course ware uncategorized.
                CourseWareType cType = new CourseWareType();
                cType.CourseTypeID = -1;
                cType.CourseTypeName = "未分类";
                cType.SysUserID = -1;

                List<CourseWareType> cts = myWriteSysService.GetAllCourseTypeByTea(teaID).ToList();
                cts.Add(cType);

                // Sorting by ID puts the -1 placeholder at index 0 unless a stored ID is lower,
                // and bgWorker_RunWorkerCompleted relies on index 0 meaning "no category".
                this.cboCourseType.ItemsSource = cts.OrderBy(p => p.CourseTypeID);
                
                if (index == null || index == -1)
                    this.cboCourseType.SelectedIndex = 0;
                else
                    this.cboCourseType.SelectedIndex = (int)index;
            }
            catch (Exception ex)
            {
                
            }
        }

        /// <summary>
        /// 管理类型
        /// </summary>
        private void TypeManage_Click(object sender, RoutedEventArgs e)
        {
          // ShowDialog blocks until the management window closes, so the reload below sees any
          // categories added or removed there.
          new CourseTypeManage() { WindowStartupLocation = WindowStartupLocation.CenterScreen }.ShowDialog();
          CourseTypeData(cboCourseType.SelectedIndex);
        }

        /// <summary>
        /// 选择文件
        /// </summary>
        private void btnOpenFile_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                FileType ft = this.cboFileType.SelectedItem as FileType;
                if (ft != null)
                {
                    fileDialog = new OpenFileDialog();
                    // The type name is used as the extension pattern, so a type named ".doc" gives
                    // the filter "All Files|*.doc".
                    fileDialog.Filter = string.Format("All Files|*{0}", ft.FileTypeName.Trim());
                    fileDialog.Multiselect = false;
                    fileDialog.ShowDialog();
                    // If the user cancels, FileName is empty, the path box is cleared and
                    // btnUpload_Click refuses to start.
                    this.txtfilePath.Text = fileDialog.FileName;
                }
                else
                    MessageBox.Show("请选择文件类型!");

            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "btnOpenFile_Click", "添加网络课件");
            }
        }

        /// <summary>
        /// 上传文件
        /// </summary>
        /// <param name="dialog">上传的文件</param>
        /// <param name="newFileName">后台接收的文件</param>
        /// <param name="file"></param>
        /// <returns></returns>
        private int UpLoad(OpenFileDialog dialog,out string newFileName,out FileUploadMessage file)
        {
            Stream stream = null;
            int maxSiz=10240;
            stream = dialog.OpenFile();
            // This replaces the message created in bgWorker_DoWork. Its Offset begins at its
            // default, and only the server's replies move it forward.
            file = new FileUploadMessage();
            string safeFileName = dialog.SafeFileName;
            // A name without a dot gives -1 here and Substring throws; the upload then fails
            // before any chunk is sent.
            int index = safeFileName.LastIndexOf(".");
            string suffix = safeFileName.Substring(index, safeFileName.Length - index);
            // The original name gets an underscore and a 14-digit timestamp (hh is the 12-hour
            // clock), so "notes.txt" becomes "notes_<yyyyMMddhhmmss>.txt".
            newFileName = string.Format("{0}_{1}", safeFileName.Substring(0,index),
                DateTime.Now.ToString("yyyyMMddhhmmss")) + suffix;
            file.Name = newFileName;
            file.Length = stream.Length;
            if (file.Length == file.Offset)
            {
                // An empty file returns 1 and sends nothing, and bgWorker_RunWorkerCompleted
                // treats any non-zero result as a failed upload.
                return 1;
            }
            // The loop ends only when the Offset returned by the server equals Length, so the
            // server must advance Offset by the bytes it accepted.
            while (file.Length != file.Offset)
            {
                // Each chunk holds at most 10240 bytes. A 25000-byte file is sent as 10240, 10240
                // and 4520 bytes.
                file.Data = new byte[file.Length - file.Offset <= maxSiz ? file.Length - file.Offset : maxSiz];
                stream.Position = file.Offset;
                stream.Read(file.Data, 0, file.Data.Length);
                file = myWriteSysService.UploadFile(file,"网络课件");
                // For the 25000-byte example this gives 40, 81 and then 100, because the integer
                // cast truncates 40.96 and 81.92.
                int prog=(int)(file.Offset*100.0 / file.Length);
                // BackgroundWorker raises ProgressChanged on the UI thread, so
                // bgWorker_ProgressChanged can touch the controls directly.
                bgWorker.ReportProgress(prog);
            }
            stream.Close();
            return 0;
        }

        private void btnUpload_Click(object sender, RoutedEventArgs e)
        {
            if (this.txtfilePath.Text.Trim() == "")
            {
                MessageBox.Show("请选择文件");
                return;
            }
            if (this.txtTitle.Text.Trim() == "")
            {
                MessageBox.Show("请输入课件标题！");
                return;
            }
            // A second click while an upload runs is ignored.
            if (bgWorker.IsBusy)
                return;
            // The worker runs on a thread-pool thread, so UpLoad must not touch WPF controls; it
            // only uses the dialog and the service.
            bgWorker.RunWorkerAsync();
        }

        /// <summary>
        /// 后台工作线程
        /// </summary>
        private void bgWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                string newFileName = string.Empty;
                string fileServerPath = string.Empty;

                file = new FileUploadMessage();
                // The out argument sets the file field to the server's last reply, which the
                // completion handler needs for the stored paths.
                int res = UpLoad(fileDialog, out newFileName, out file);
                e.Result = res;
            }
            catch (Exception ex)
            {
                // Rethrowing passes the exception to bgWorker_RunWorkerCompleted as e.Error rather
                // than losing it.
                throw;
            }
        }

        //运行进度
        private void bgWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            fileProgressBar.Value = e.ProgressPercentage;
            txtProgressBarText.Text = e.ProgressPercentage.ToString() + "%";
        }

        /// <summary>
        /// 提交到wcf服务
        /// </summary>
        private void bgWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                try
                {
                    // Error is checked first because reading e.Result when Error is set throws;
                    // the short-circuit keeps that read from happening.
                    if (e.Error != null || (int)e.Result != 0)
                    {
                        MessageBox.Show("上传失败!");
                        return;
                    }
                    // The file type is read now, at completion, so it is whatever the combo shows
                    // at that moment.
                    FileType ft = this.cboFileType.SelectedItem as FileType;
                    WriteSysEntity.DB.CourseWare cw = new WriteSysEntity.DB.CourseWare();
                    cw.FileTypeId = ft.FileTypeId;
                    cw.SysUserID = Properties.Settings.Default.teaId;
                    cw.CourseWareTitle = this.txtTitle.Text;
                    // The range covers the whole rich-text document, so CourseWareDesc receives
                    // its plain text without formatting.
                    TextRange textRange = new TextRange(this.rtbDesc.Document.ContentStart, this.rtbDesc.Document.ContentEnd);
                    cw.CourseWareDesc = textRange.Text;
                    cw.PhysicalAddress = file.ServerPath;
                    cw.RelativeAddress = file.RelativePath;
                    cw.InputDate = DateTime.Now;
                    int? ctId = null;
                    // Index 0 is treated as "no category", so CourseTypeID stays null rather than
                    // getting the -1 placeholder ID.
                    if (cboCourseType.SelectedIndex > 0)
                    {
                        CourseWareType cType = cboCourseType.SelectedItem as CourseWareType;
                        ctId = cType.CourseTypeID;
                    }
                    cw.CourseTypeID = ctId;
                    bool res = myWriteSysService.AddCourseWare(cw);
                    if (res)
                    {
                        MessageBox.Show("添加成功!");
                        // The window closes only after the record has been saved; on failure it
                        // stays open.
                        this.Close();
                    }
                    else
                        MessageBox.Show("添加失败!");
                }
                catch (Exception ex)
                {
                    WriteSysLog.PrintLog(ex.Message, "bgWorker_RunWorkerCompleted", "添加网络课件");
                    MessageBox.Show("添加失败!");
                    // The worker is cancelled and disposed after a failed save.
                    bgWorker.CancelAsync();
                    bgWorker.Dispose();
                }
            }
            catch (Exception ex)
            {

            }
        }
       
    }
}
