/*
 * A WPF window that shows a student's historical essay with the teacher's sticky-note annotations,
 * score, comment and an optional voice review. OnLoaded fetches the assignment and history record
 * from the service and parses the essay markup into Viewer. It writes the stored CommentText into
 * the local file named by fileName and backs an AnnotationService with an XmlStreamStore over that
 * file. It then calls loadVoice, which may start a chunked download on a BackgroundWorker.
 * DownFile must set _savefile and _serverfile before the worker reads them. OnUnloaded flushes and
 * disables the store, closes its stream and deletes the file.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Annotations;
using System.Windows.Annotations.Storage;
using System.Windows.Navigation;
using System.Xml;
using System.Windows.Markup;
using System.IO;
using Microsoft.Win32;
using System.ComponentModel;
using System.Threading;

using WriteSys.WriteSysService;
using WriteSys.Properties;
using WriteSysUtil;
using WriteSysEntity.DB;
using WriterControl;

namespace WriteSys.WriteTeacher.WriteStuExer
{
    /// <summary>
    /// AnnotationHistory.xaml 的交互逻辑
    /// </summary>
    public partial class AnnotationHistory
    {
        /// <summary>
        /// 教师作业
        /// </summary>
        public TeachExer myTeachExer = null;
        /// <summary>
        /// 学生作业Id
        /// </summary>
        public int myStuExerId = 0;
        /// <summary>
        /// 学生历史作业Id
        /// </summary>
        public int myHisExerId = 0;
        /// <summary>
        /// 学生作业
        /// </summary>
        public StuHisExerEntity myStuHisExerEntity;
        /// <summary>
        /// 评改文件名
        /// </summary>
        public string fileName = "annotationsHistory.xml";
        /// <summary>
        /// web服务client
        /// </summary>
        WriteSysServiceClient myWriteSysService = null;
        /// <summary>
        /// 机器评改的内容
        /// </summary>
        public string MachineContent = String.Empty;
        /// <summary>
        /// 机器评改的分数
        /// </summary>
        public int MachineScore = 0;
        /// <summary>
        /// 下载后台线程
        /// </summary>
        private BackgroundWorker bgWorker;
        /// <summary>
        /// Local target path and server path of the voice download; DownFile sets both before
        /// starting the worker that reads them.
        /// </summary>
        string _savefile;
        string _serverfile;
        /// <summary>
        /// 分块大小
        /// </summary>
        private long bufSize = 1024 * 100;
        /// <summary>
        /// The worker sets the local stream to this position before measuring how much is already
        /// on disk.
        /// </summary>
        long position;
        /// <summary>
        /// 保存的语音文件名
        /// </summary>
        public string voiceFileName = string.Empty;
        /// <summary>
        /// Built in loadVoice as the application base directory without its trailing separator,
        /// followed by StringPrepareOne.
        /// </summary>
        public static string savedFilePath;
        /// <summary>
        /// 语音文件 本地路径
        /// </summary>
        public string voiceFilePath = string.Empty;
        /// <summary>
        /// Backs the annotation store; OnLoaded opens it only when Viewer has no service yet, and
        /// OnUnloaded closes it after the store is flushed.
        /// </summary>
        Stream AnnotationStream;

        /// <summary>
        /// The value "view" makes score and comment read-only and keeps any existing annotation
        /// file; any other value deletes that file on load.
        /// </summary>
        private string isView;
        public string IsView
        {
            get { return this.isView; }
            set { this.isView = value; }
        }

        private string stuTitle;
        public string StuTitle
        {
            get { return this.stuTitle; }
            set { this.stuTitle = value; }
        }

        public AnnotationHistory()
        {
            InitializeComponent();
            // One service client serves the load lookups, the outline button, the voice lookup and
            // the download worker.
            this.myWriteSysService = WcfManager.GetWriteSysService();
        }

        /// <summary>
        /// 切换样式
        /// </summary>
        protected void OnStyleSelected(object sender, SelectionChangedEventArgs e)
        {
            // Builds a StickyNoteControl style based on the chosen entry and installs it as the
            // implicit style keyed by that type in Viewer's resources.
            ComboBox cb = (ComboBox)e.Source;
            StyleMetaData style = (StyleMetaData)cb.SelectedItem;

            Style stickyNoteStyle = new Style(typeof(StickyNoteControl));
            stickyNoteStyle.BasedOn = style.Value;
            Type key = typeof(StickyNoteControl);

            // ResourceDictionary.Add throws on an existing key, so any earlier style is removed
            // first.
            if (Viewer.Resources.Contains(key))
                Viewer.Resources.Remove(key);
            Viewer.Resources.Add(key, stickyNoteStyle);

            AnnotationService service = AnnotationService.GetService(Viewer);

            // Disabling and re-enabling with the same store rebuilds the note controls from the
            // stored annotations under the new style.
            service.Disable();
            service.Enable(service.Store);

        }
        /// <summary>
        /// 打开作业内容
        /// </summary>
        protected void OnLoaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // A zero Id skips its lookup, so the fields keep whatever the caller set; a null
                // assignment or history entity later throws into the outer catch, which closes the
                // window.
                if (myStuExerId != 0)
                {
                    myTeachExer = myWriteSysService.GetTeachExerByStuExer(myStuExerId);
                }

                if (myHisExerId != 0)
                {
                    this.myStuHisExerEntity = myWriteSysService.GetStuHistoryExerByStuHistoryExerIdEx(myHisExerId);
                }

                this.rtbExerDetail.AppendText(string.Format("备注:{0}\n", (myTeachExer.TeachExerDesc ?? string.Empty).Trim()));

                if (myStuHisExerEntity.StuExerTitle != null)
                {
                    this.tbTitle.Text = myStuHisExerEntity.StuExerTitle.Trim();
                }

                if (this.IsView == "view")
                {
                    tbkTeacherScore.IsReadOnly = true;
                    this.rtbTeacherComment.IsReadOnly = true;
                }
                else
                {
                    // In edit mode a leftover file is removed, so the store starts only from the
                    // saved CommentText.
                    if (File.Exists(fileName))
                    {
                        File.Delete(fileName);
                    }
                }

                try
                {
                    // The content must parse as XAML whose root is a FlowDocument; a parse or cast
                    // failure shows its own message, closes the window and returns before the rest
                    // runs.
                    WordCount.EndowedContentWin.EnsureFlowDocumentMarkup(myStuHisExerEntity.StuExerContent);
                    StringReader strReader = new StringReader(myStuHisExerEntity.StuExerContent);
                    XmlReader xmlReader = XmlReader.Create(strReader);
                    this.Viewer.Document = (FlowDocument)XamlReader.Load(xmlReader);
                }
                catch (Exception)
                {
                    MessageBox.Show("加载学生作文失败,请重新加载！");
                    this.Close();
                    return;
                }
                // The comment text is appended at the end of the file the annotation store reads
                // next. In edit mode the file was just deleted, so it becomes the whole file. The
                // writer is closed before the store opens the same file.
                if (myStuHisExerEntity.CommentText != null && myStuHisExerEntity.CommentText != "")
                {
                    FileStream fs = new FileStream(fileName, FileMode.OpenOrCreate);
                    StreamWriter sw = new StreamWriter(fs);
                    sw.BaseStream.Seek(0, SeekOrigin.End);
                    sw.WriteLine(myStuHisExerEntity.CommentText);
                    sw.Flush();
                    sw.Close();
                }

                //作业评分
                this.tbkTeacherScore.Text = myStuHisExerEntity.TeacherScore == 0 ? "0" : myStuHisExerEntity.TeacherScore.ToString();

                //评语
                this.rtbTeacherComment.AppendText(myStuHisExerEntity.TeacherComment);
                AnnotationService service = AnnotationService.GetService(Viewer);

                // A store is created only when Viewer has none; AutoFlush writes every annotation
                // change through to fileName right away.
                if (service == null)
                {
                    AnnotationStream = new FileStream
                   (fileName, FileMode.OpenOrCreate);

                    service = new AnnotationService(Viewer);
                    XmlStreamStore store = new XmlStreamStore(AnnotationStream);
                    store.AutoFlush = true;

                    service.Enable(store);
                }

                // Runs last because it reads fields of the history entity loaded above.
                loadVoice();
            }
            catch (Exception)
            {
                MessageBox.Show("加载失败,请重新加载！");
                this.Close();
            }


        }

        /// <summary>
        /// 关闭
        /// </summary>
        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 关闭时
        /// </summary>
        protected void OnUnloaded(object sender, RoutedEventArgs e)
        {
            // The store is flushed before Disable so pending annotations reach the stream. The
            // stream is closed before the delete, because an open handle would block deleting the
            // file on Windows.
            AnnotationService service = AnnotationService.GetService(Viewer);
            if (service != null && service.IsEnabled)
            {
                // save annotations to the custom store
                service.Store.Flush();

                // Disable this AnnotationService object
                service.Disable();
            }

            if (AnnotationStream != null)
            {
                AnnotationStream.Close();
            }

            if (File.Exists(fileName))
            {
                File.Delete(fileName);
            }
        }

        /// <summary>
        /// 自动批注
        /// </summary>
        private void btnAotuMark_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Fills a MachineMark with the essay's plain text, raw markup, title and this
                // window as owner; exceptions are discarded.
                MachineMark machineMark = new MachineMark();
                FlowDocument doc = (FlowDocument)Viewer.Document;
                machineMark.strDocument = new TextRange(doc.ContentStart, doc.ContentEnd).Text;
                machineMark.xmlDocument = this.myStuHisExerEntity.StuExerContent;
                machineMark.docTitle = this.tbTitle.Text;
                machineMark.Owner = this;
            }
            catch (Exception ex)
            {

            }
        }

        private void MachineMark_ChangeMachineScoreTextEvent(string text)
        {
            // Copies text raised by the machine-marking window into the score box.
            this.tbkTeacherScore.Text = text;
        }

        /// <summary>
        /// 查看作业提纲
        /// </summary>
        private void button1_Click(object sender, RoutedEventArgs e)
        {
            if (this.myStuHisExerEntity != null)
            {
                // Reloads the history record by Id to read its outline path. That path is saved to
                // settings so the navigation page opened next can read it. An empty path shows a
                // message instead.
                StuHistoryExer stuHisExer = myWriteSysService.GetStuHistoryExerByStuHistoryExerById(this.myStuHisExerEntity.StuHisExerID);
                Settings.Default.OperationPath = stuHisExer.OperationPath;
                if (!string.IsNullOrEmpty(Settings.Default.OperationPath))
                {
                    Settings.Default.Save();

                    NavigationWindow ReadWindow = new NavigationWindow();
                    ReadWindow.Source = new Uri("BookvarNavigation.xaml", UriKind.Relative);
                    ReadWindow.Show();
                }
                else
                {
                    MessageBox.Show("没有作业提纲");
                }
            }
        }

        private void Pause_Click(object sender, RoutedEventArgs e)
        {
            mediaElement1.Pause();
        }

        private void Stop_Click(object sender, RoutedEventArgs e)
        {
            mediaElement1.Stop();
        }

        private void Play_Click(object sender, RoutedEventArgs e)
        {
            // The source is set on every click from voiceFilePath, which loadVoice points at the
            // local download target when a voice file exists.
            mediaElement1.Source = new Uri(voiceFilePath, UriKind.RelativeOrAbsolute);
            mediaElement1.Play();
        }

        /// <summary>
        /// 读取语音评改文件并下载到本地
        /// </summary>
        public void loadVoice()
        {
            try
            {                
                // The base directory ends with a separator, and Substring drops it so a server
                // path starting with a backslash joins cleanly: "C:\App\" plus "\voice\a.wav"
                // gives "C:\App\voice\a.wav".
                string filepath = AppDomain.CurrentDomain.BaseDirectory;
                voiceFilePath = this.myStuHisExerEntity.StringPrepareOne;                                
                savedFilePath = filepath.Substring(0, filepath.Length - 1)
                + this.myStuHisExerEntity.StringPrepareOne;

                // Voice controls are shown only when IntPrepareTwo is 1 and StringPrepareOne is
                // not the empty string; otherwise they are hidden and nothing is downloaded.
                if ( this.myStuHisExerEntity.IntPrepareTwo != 1 || this.myStuHisExerEntity.StringPrepareOne == String.Empty )
                {                    
                    lbVoiceTip.Content = "语音评改";                                        
                    this.Voice.Visibility = Visibility.Hidden;
                    this.Play.Visibility = Visibility.Collapsed;
                    this.Pause.Visibility = Visibility.Collapsed;
                    this.Stop.Visibility = Visibility.Collapsed;                                                                             
                }
                else
                {
                    lbVoiceTip.Content = "已语音评改";

                    this.Voice.Visibility = Visibility.Visible;
                    this.Play.Visibility = Visibility.Visible;
                    this.Pause.Visibility = Visibility.Visible;
                    this.Stop.Visibility = Visibility.Visible;

                    string IpService = ReadUserData.GetXmlElementValue("localUser", "ipService");
                    string ServiceName = ReadUserData.GetXmlElementValue("localUser", "serviceName");

                    string tempVoiceFile = String.Empty;
                    //服务器音频文件的全路径                    
                    this.myWriteSysService.DownloadVoiceFile(out tempVoiceFile,myStuHisExerEntity.StuExerID);
                    string downloadServiceUri = @"http://" + IpService + @"//"
                        + ServiceName + tempVoiceFile;
                    string downloadSavePath = String.Format(@"{0}{1}",
                        filepath.Substring(0, filepath.Length - 1), tempVoiceFile);
                    string[] parsedFile = tempVoiceFile.Split('\\');
                    //语音文件绝对路径
                    this.voiceFilePath = downloadSavePath;

                    // The target directory is created first, since FileStream cannot create
                    // missing folders; a path without a backslash makes Substring throw into the
                    // empty catch.
                    int indexOfSeparator = downloadSavePath.LastIndexOf('\\');
                    string directoryPath = downloadSavePath.Substring(0, indexOfSeparator);

                    if (!Directory.Exists(directoryPath))
                        Directory.CreateDirectory(directoryPath);

                    // Returns as soon as the worker starts; the file arrives in the background.
                    DownloadVoiceFileToLocal(downloadServiceUri, downloadSavePath);
                }
                        
            }
            catch (Exception ex)
            {

            }
        }

        //从服务器端下载文件到本地路径
        private bool DownloadVoiceFileToLocal(string serverfile, string savefile)
        {
            try
            {                
                // DownFile only starts the worker, so true means the download began; errors during
                // the transfer happen on the worker and never reach this catch.
                this.DownFile(savefile, serverfile);
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Resumes from the local file's current length: offset starts at fso.Length, so bytes
        /// already on disk are not requested again. Each pass asks for min(bufSize, remaining)
        /// bytes at offset, writes them at the same place and reports a percentage. For a
        /// 250000-byte file the blocks are 102400, 102400 and 45200, reporting 40, 81 and 100.
        /// </summary>
        public void bgWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            //已下载的位置
            long offset = 0;

            FileStream fso = null;
            Stream stream = null;
            try
            {
                if (File.Exists(_savefile))
                {
                    fso = new FileStream(_savefile, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite);
                }
                else
                {
                    fso = new FileStream(_savefile, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite);
                }
                fso.Position = position;
                // If the local file already holds fileLen bytes or more, the loop never runs and
                // nothing is downloaded.
                offset = fso.Length;
                long blocksize = bufSize;
                byte[] buf = new byte[bufSize];
                long fileLen = myWriteSysService.GetVoiceFileSize(_serverfile);
                while (fileLen > offset)
                {
                    if ((fileLen - offset) > bufSize) blocksize = bufSize;
                    else blocksize = (fileLen - offset);
                    stream = myWriteSysService.DownloadVoiceFileStream(_serverfile,
                          offset, blocksize);
                    int read = 0;
                    // Stream.Read may return fewer bytes than asked, so reading repeats until the
                    // block is full or the stream ends.
                    while (read < blocksize)
                    {
                        int count = stream.Read(buf, read, (int)blocksize - read);
                        if (count <= 0) break;
                        read += count;
                    }
                    // An empty read ends the download instead of looping forever; a short read
                    // shrinks the block so only received bytes are written.
                    if (read == 0) break;
                    blocksize = read;

                    fso.Seek(offset, SeekOrigin.Begin);
                    fso.Write(buf, 0, (int)blocksize);
                    int n = (int)(((offset + blocksize) * 100) / fileLen);
                    // The byte count goes along as user state, but the progress handler uses only
                    // the percentage.
                    bgWorker.ReportProgress(n, offset + blocksize);
                    // Cancellation is checked after the write, so a block already received stays
                    // on disk for a later resume.
                    if (bgWorker.CancellationPending)
                        return;
                    offset = (offset + blocksize);
                    // The 300 ms pause means each block takes at least that long on top of the
                    // transfer.
                    System.Threading.Thread.Sleep(300);
                }

                System.Threading.Thread.Sleep(200);
                // Only sets the cancellation flag; the worker is already finishing, and errors are
                // swallowed while finally disposes both streams.
                bgWorker.CancelAsync();
            }
            catch (Exception ex)
            {
            }
            finally
            {
                if (stream != null)
                {
                    stream.Dispose();
                }
                if (fso != null)
                {
                    fso.Dispose();
                }
            }
        }

        /// <summary>
        /// Resets the progress display and stores the paths the worker reads. Started from the UI
        /// thread, the worker raises its progress and completion events back on that thread, so
        /// those handlers can touch controls.
        /// </summary>
        public void DownFile(string savefile, string serverfile)
        {
            //进度条设置
            progressBar1.Maximum = 100;
            progressBar1.Value = 0;
            _savefile = savefile;
            _serverfile = serverfile;
            bgWorker = new BackgroundWorker();
            bgWorker.WorkerReportsProgress = true;
            bgWorker.WorkerSupportsCancellation = true;
            bgWorker.DoWork += new DoWorkEventHandler(bgWorker_DoWork);
            bgWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgWorker_RunWorkerCompleted);
            bgWorker.ProgressChanged += new ProgressChangedEventHandler(bgWorker_ProgressChanged);
            bgWorker.RunWorkerAsync();
            label1.Content = Convert.ToInt32(0) + "%";
            downWindow.Visibility = Visibility.Visible;
        }

        public void bgWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            progressBar1.Value = e.ProgressPercentage;
            label1.Content = e.ProgressPercentage.ToString() + "%";
        }

        public void bgWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Also runs after a swallowed download error, so the progress panel is hidden whether
            // or not the file arrived.
            downWindow.Visibility = Visibility.Collapsed;
            bgWorker.CancelAsync();
            bgWorker.Dispose();
        }

        private void btnSentenceMark_Click(object sender, RoutedEventArgs e)
        {
            string strContent;
            TextRange text;
            try
            {
                strContent = String.Empty;
                // Opens the sentence-marking dialog modally with the essay's plain text, title and
                // history Id; any exception, such as a null history entity, is discarded.
                SentMarkDetail sentMark= new SentMarkDetail();
                FlowDocument doc = (FlowDocument)Viewer.Document;
                sentMark.stuContent = new TextRange(doc.ContentStart, doc.ContentEnd).Text;
                sentMark.stuTitle = tbTitle.Text;
                sentMark.myStuHistoryExerId = this.myStuHisExerEntity.StuHisExerID;
                sentMark.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                sentMark.ShowDialog();
            }
            catch (Exception ex)
            {
            }
        }
    }
}
