/*
 * Lists a teacher's courseware in a paged grid and lets the teacher add, edit, describe, delete
 * and open items. Paging runs through Search and QueryMethod, which share CURRENT: the buttons set
 * or step CURRENT, Search resets it to 1 when given 1, and QueryMethod requests that page and
 * stores back the page number the service reports. Opening an item builds a temp file path and
 * passes it to DownFile, which starts a BackgroundWorker that copies the server file in chunks.
 * Progress events update the bar, and completion hides the panel and opens the file. Deletes
 * refresh the grid through CourseWareData, which loads the teacher's full list without paging.
 */
namespace WriteSys.WriteTeacher.CourseWare
{
    using System;
    using System.IO;
    using System.Collections.Generic;
    using System.Windows;
    using System.Windows.Controls;
    using System.ComponentModel;
    using WriteSys.WriteSysService;
    using WriteSysUtil;
    using WriteSysEntity.DB;
    using System.Threading;
    using System.Linq;
    using System.Diagnostics;

    /// <summary>
    /// CourseWareManage.xaml 的交互逻辑
    /// </summary>
    public partial class CourseWareManage : Window
    {
        WriteSysServiceClient myWriteSysService = null;
        /// <summary>
        /// Page size sent with every page request: 20 rows.
        /// </summary>
        protected const int Num = 20;
        private List<CourseWareEntity> Y_data2;   
        /// <summary>
        /// QueryMethod overwrites this with the page the service reports, so the next Up or Next
        /// step starts from the server's page number.
        /// </summary>
        public int CURRENT = 1;

        #region 下载文件变量
        /// <summary>
        /// A new worker is created on each DownFile call; DoWork reports progress and checks
        /// cancellation through this field.
        /// </summary>
        private BackgroundWorker bgWorker;

        /// <summary>
        /// DownFile sets both paths before the worker starts; DoWork reads them on the worker
        /// thread, and the completion handler opens _savefile.
        /// </summary>
        private string _savefile;
        private string _serverfile;
        /// <summary>
        /// Chunk size for each service read: 102400 bytes.
        /// </summary>
        long bufSize = 1024 * 100;
        /// <summary>
        /// Only the local stream's starting Position; each write seeks to Pos explicitly before
        /// writing.
        /// </summary>
        long position = 0;
        #endregion

        public CourseWareManage()
        {
            InitializeComponent();

            myWriteSysService = WcfManager.GetWriteSysService();
        }

        private void dgCourseWare_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            // GetIndex is zero-based, so the first row of every page shows 1.
            e.Row.Header = e.Row.GetIndex() + 1;
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            Search(1);
        }

        /// <summary>
        /// Binds the teacher's complete list without paging, so the page labels keep their last
        /// values; any service error is ignored and the grid keeps its old rows.
        /// </summary>
        public void CourseWareData()
        {
            try
            {
                int?[] teaId = new int?[] { WriteSys.Properties.Settings.Default.teaId };
                var courseWare = myWriteSysService.GetCourseWareEx(teaId);
                dgCourseWare.ItemsSource = courseWare;
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// 下载文件
        /// </summary>
        /// <param name="savefile">本地文件位置</param>
        /// <param name="serverfile">服务端文件位置</param>
        private void DownFile(string savefile, string serverfile)
        {
            // The paths are stored before RunWorkerAsync so DoWork sees the new download, and the
            // panel is shown only after the worker has started.
            this.progressBar1.Maximum = 100;
            this.progressBar1.Value = 0;
            this._savefile = savefile;
            this._serverfile = serverfile;
            bgWorker = new BackgroundWorker();
            bgWorker.WorkerReportsProgress = true;//是否报告进度更新
            bgWorker.WorkerSupportsCancellation = true;//是否支持异步取消
            bgWorker.DoWork += new DoWorkEventHandler(bgWorker_DoWork);
            bgWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgWorker_RunWorkerCompleted);
            bgWorker.ProgressChanged += new ProgressChangedEventHandler(bgWorker_ProgressChanged);
            //启动异步线程
            bgWorker.RunWorkerAsync();
            label1.Content = 0 + "%";
            downWindow.Visibility = Visibility.Visible;
        }

        private void bgWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            #region 分块传输
            long Pos = 0;
            FileStream localFile = null;
            if (File.Exists(this._savefile))
            {
                localFile = new FileStream(this._savefile, System.IO.FileMode.Open, System.IO.FileAccess.ReadWrite, FileShare.ReadWrite);
            }
            else
            {
                localFile = new FileStream(this._savefile, System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.ReadWrite, FileShare.ReadWrite);
            }
            localFile.Position = position;
            // The download resumes from the local file's length: an existing file keeps its bytes
            // and only the rest is fetched, while a new file starts at 0.
            Pos = localFile.Length;
            long allSize = Pos;
            long size = bufSize;
            byte[] data = new byte[bufSize];
            // This call sits outside the try, so an exception here ends DoWork without reaching
            // the catch below.
            long fileLength = myWriteSysService.GetFileSize(_serverfile);
            try
            {
                while (fileLength > Pos)
                {
                    // Each chunk is bufSize or the remainder: a 250000-byte file fetched from 0
                    // takes 102400, 102400 and then 45200 bytes.
                    if (fileLength - Pos > bufSize)
                        size = bufSize;
                    else
                        size = fileLength - Pos;

                    //WCF读取文件数据
                    FileUploadMessage fileMsg = myWriteSysService.GetFileUploadMessage(_serverfile, (int)bufSize, Pos, size);
                    localFile.Seek(Pos, SeekOrigin.Begin);
                    // Only size bytes of the returned data are written, so the final short chunk
                    // adds nothing past the file's end.
                    localFile.Write(fileMsg.Data, 0, (int)size);

                    // Percent done, truncated: for the 250000-byte example the reports are 40, 81
                    // and 100.
                    int i = (int)((Pos + size) * 100.00 / fileLength);
                    bgWorker.ReportProgress(i, Pos + size);
                    // Cancellation is checked after the chunk is written, so a stopped download
                    // keeps every chunk already received.
                    if (bgWorker.CancellationPending)
                    {
                        return;
                    }
                    Pos = Pos + size;
                    Thread.Sleep(300);
                }
                Thread.Sleep(2000);
                bgWorker.CancelAsync();
            }
            catch (Exception)
            {
            }
            finally
            {
                // Runs whether the loop finishes, returns on cancellation or throws, so the local
                // file is always closed once opened.
                if (localFile != null)
                {
                    localFile.Dispose();
                }
            }
            #endregion
        }

        private void bgWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // BackgroundWorker raises this on the UI thread, so the controls are set directly.
            this.progressBar1.Value = e.ProgressPercentage;
            this.label1.Content = e.ProgressPercentage.ToString() + "%";
        }

        private void bgWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.downWindow.Visibility = Visibility.Collapsed;
            // Process.Start with a file path opens the file in the program associated with its
            // extension.
            System.Diagnostics.Process.Start(this._savefile);
            bgWorker.CancelAsync();
            bgWorker.Dispose();
        }
        //查看
        private void btnDetail_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                CourseWareEntity courseware = dgCourseWare.SelectedItem as CourseWareEntity;
                string relAdd = courseware.RelativeAddress;
                // The extension is taken from the last '.'; an address with no '.' makes Substring
                // throw, and the catch below logs it, as it does for no selected row.
                int index = relAdd.LastIndexOf(".");
                string relExt = relAdd.Substring(index,(relAdd.Length-index));
                
                relExt = ToFileNamePart(relExt);
                string str = System.Environment.GetEnvironmentVariable("TEMP");
                // For a title "Unit 1: Intro" and an address ending ".ppt", the name becomes "Unit
                // 1 Intro", then a 14-digit timestamp (hh is the 12-hour clock), then ".ppt", all
                // inside TEMP.
                str += "\\"+ToFileNamePart(courseware.CourseWareTitle.Trim()) + DateTime.Now.ToString("yyyyMMddhhmmss") + relExt;
                DownFile(str, courseware.RelativeAddress);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message,"btnDownFile_Click","DownCourseWare");
            }
            
        }

        /// <summary>
        /// Drops every character the platform forbids in file names; on Windows "a:b?c" becomes
        /// "abc".
        /// </summary>
        private static string ToFileNamePart(string value)
        {
            char[] invalid = Path.GetInvalidFileNameChars();
            return new string(value.Where(c => Array.IndexOf(invalid, c) < 0).ToArray());
        }
        //修改
        private void btnModify_Click(object sender, RoutedEventArgs e)
        {
            CourseWareEntity courseware = dgCourseWare.SelectedItem as CourseWareEntity;
            if (courseware == null)
                return;
            CourseWare cw = myWriteSysService.GetCourseWareById(courseware.CourseWareId);
            if (cw != null)
            {
                ModifyCourseWare updateInt = new ModifyCourseWare();
                updateInt.myCourseWare = cw;
                updateInt.Owner = this;
                updateInt.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                // Opened modeless, so this grid is not refreshed when editing ends.
                updateInt.Show();
            }
        }
        //删除
        private void btnDel_Click(object sender, RoutedEventArgs e)
        {
            MessageBoxResult messageBoxResult = MessageBox.Show("确认删除？", "Delete Warning!",MessageBoxButton.YesNo);
            if (messageBoxResult == MessageBoxResult.OK || messageBoxResult == MessageBoxResult.Yes)
            {
                CourseWareEntity courseware = dgCourseWare.SelectedItem as CourseWareEntity;
                if (courseware == null)
                    return;
                // After a successful delete the grid shows the unpaged list from CourseWareData.
                if (myWriteSysService.DelCourseWare(courseware.CourseWareId))
                {
                    MessageBox.Show("删除成功!");
                    CourseWareData();
                }
                else 
                    MessageBox.Show("删除失败!");
            }
        }

        /// <summary>
        /// When num is 1 the listing restarts at page 1; any other value keeps CURRENT as the
        /// caller set it, as btnGo, btnUp and btnNext do before passing 3 or 2.
        /// </summary>
        public void Search(int num)
        {
            PageInfo pageinfo = new PageInfo();
            pageinfo.PageSize = Num;
            if (num == 1)
            {
                CURRENT = 1;
            }
            pageinfo.CurrentPage = CURRENT;
            QueryMethod(pageinfo);//调用
        }

        public void QueryMethod(PageInfo page)
        {
            int?[] teaId = new int?[] { WriteSys.Properties.Settings.Default.teaId };
            PageInfo pageinfo = new PageInfo();
            //调用方法
            Y_data2 = myWriteSysService.GetCourseWareByPageEx(out pageinfo, teaId, page).ToList<CourseWareEntity>();

            CURRENT = pageinfo.CurrentPage;
            tbkTotal.Text = pageinfo.PageNum.ToString();
            tbkCurrentsize.Text = pageinfo.CurrentPage.ToString();
            // Clearing first makes the grid drop the old rows before it binds the new page.
            dgCourseWare.ItemsSource = null;
            dgCourseWare.ItemsSource = Y_data2;
        }

        private void btnGo_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Non-numeric input makes int.Parse throw, and the catch leaves CURRENT and the
                // grid unchanged.
                CURRENT = int.Parse(tbxPageNum.Text);
                Search(3);
            }
            catch (Exception)
            {
            }
        }

        private void btnUp_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // No bound is checked here; the requested page is whatever CURRENT becomes, and
                // QueryMethod then takes the page number the service returns.
                CURRENT--;
                Search(2);
            }
            catch (Exception)
            {
            }
        }

        private void btnNext_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                CURRENT++;
                Search(2);
            }
            catch (Exception)
            {
            }
        }

        private void btnInto_Click_1(object sender, RoutedEventArgs e)
        {
            CourseWareEntity courseware = dgCourseWare.SelectedItem as CourseWareEntity;
            if (courseware == null)
                return;
            ContentIntroduce content = new ContentIntroduce();
            CourseWare cw = myWriteSysService.GetCourseWareById(courseware.CourseWareId);
            if (cw != null)
            {
                content.cw = cw;
                content.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                content.Owner = this;
                content.ShowDialog();
            }
        }
        //批量删除
        private void btnMulDel_Click(object sender, RoutedEventArgs e)
        {
            MessageBoxResult messageBoxResult = MessageBox.Show("确认删除？", "Delete Warning!",MessageBoxButton.YesNo);
            if (messageBoxResult == MessageBoxResult.OK || messageBoxResult == MessageBoxResult.Yes)
            {
                int i = dgCourseWare.SelectedItems.Count;
                int num = 0;
                for (int j = 0; j < i; j++)
                {
                    CourseWareEntity courseware = dgCourseWare.SelectedItems[j] as CourseWareEntity;
                    bool flag = myWriteSysService.DelCourseWare(courseware.CourseWareId);
                    if (flag)
                    {
                        num++;
                    }
                }
                // The success message shows only when every selected delete returned true, and the
                // grid is refreshed either way.
                if (num == i)
                {
                    MessageBox.Show("删除成功！");
                }
                CourseWareData();
            }
        }

        private void btAdd_Click(object sender, RoutedEventArgs e)
        {
            AddCourseWare add = new AddCourseWare();
            add.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            // ShowDialog is modal, so Search(1) runs after the add window closes and returns the
            // grid to page 1.
            add.ShowDialog();
            //添加后刷新
            Search(1);
        }
    }
}
