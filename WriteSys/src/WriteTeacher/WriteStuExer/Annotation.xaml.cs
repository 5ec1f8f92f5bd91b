/*
 * A WPF window in which a teacher reviews, annotates, scores and shares one student's essay, with
 * helpers for off-topic detection and voice comments. OnLoaded resolves the student exercise
 * through the WCF client, fills the comment, score and title fields, and renders the essay XAML in
 * Viewer. It then restores earlier annotations by writing the stored CommentText into
 * annotations.xml and enabling an AnnotationService over a stream on that file. Saving, submitting
 * and unloading all go through BtnExecution, which flushes and disables that service, closes
 * AnnotationStream, reads the file back into CommentText and, except on unload, sends an update
 * that may include an uploaded voice recording. myStuExerEntity, fileName, AnnotationStream and
 * the single bgWorker field are shared state; the annotation stream must be closed before the file
 * is reopened, and a new one is opened when an update fails.
 */
namespace WriteSys.WriteTeacher.WriteStuExer
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.IO;
    using System.Linq;
    using System.Text;
    using System.Threading;
    using System.Windows;
    using System.Windows.Annotations;
    using System.Windows.Annotations.Storage;
    using System.Windows.Controls;
    using System.Windows.Documents;
    using System.Windows.Input;
    using System.Windows.Markup;
    using System.Windows.Navigation;
    using System.Xml;
    using System.Diagnostics;
    using WriteSys.WriteTeacher.WriteStuExer;
    using System.Xml.Serialization;
    using WriteSysUtil;
    using WriteSys.WriteSysService;
    using WriteSysEntity.DB;
    using WriteSys.WriteExer;

    /// <summary>
    /// Signature of ChangeTextEvent: it has no arguments, so listeners learn only that the record
    /// changed and must re-read whatever they show.
    /// </summary>
    public delegate void ChangeTextHandler();

    public partial class Annotation : Window
    {
        /// <summary>
        /// Teacher id is read from application settings once, when the window is constructed;
        /// BtnExecution passes it to UpLoad, which forwards it to the upload call.
        /// </summary>
        private int teaId = WriteSys.Properties.Settings.Default.teaId;

        /// <summary>
        /// Raised only after the service accepts an update from BtnExecution or btnResetExer_Click,
        /// just before the window closes; a null check covers the case with no subscribers.
        /// </summary>
        public event ChangeTextHandler ChangeTextEvent;

        /// <summary>
        /// When both ids are non-zero at load, OnLoaded fetches myStuExerEntity and myTeachExer
        /// from the service; otherwise the caller must already have set myStuExerEntity, or
        /// OnLoaded fails on its first use and the silent catch leaves the window empty.
        /// </summary>
        public int myStuExerId;
        public int myTeachExerId;
        /// <summary>
        /// Only used to hand the teaching exercise id to the machine-marking window; it stays null
        /// when the ids were not set.
        /// </summary>
        public TeachExer myTeachExer = null;
        /// <summary>
        /// Shared by the off-topic check and the voice download, each of which stores a fresh
        /// worker here; the download's DoWork and completion handlers reach the worker through this
        /// field rather than through their sender argument.
        /// </summary>
        private BackgroundWorker bgWorker;
        /// <summary>
        /// Relative path, so it resolves against the process's current directory and every window
        /// uses the same file. It is deleted on load, rewritten from CommentText, backs the
        /// annotation store, is read back on save and deleted after a successful update.
        /// </summary>
        public string fileName = "annotations.xml";
        WriteSysServiceClient myWriteSysService = null;


        /// <summary>
        /// Only read in this code: BtnExecution copies it into MachineComment when it is not empty,
        /// so an unset value keeps the stored machine comment.
        /// </summary>
        public string MachineContent = string.Empty;  //机器评语

        /// <summary>
        /// Same rule as MachineContent: it is copied to MachineScore only when non-zero, so a
        /// machine score of 0 can't be written this way.
        /// </summary>
        public int MachineScore = 0;  //机器评分

        /// <summary>
        /// Set by DownFile and read on the worker thread by bgWorker_DoWork; the worker has no
        /// other way to learn which file to fetch and where to write it.
        /// </summary>
        private string _savefile;
        private string _serverfile;
        /// <summary>
        /// Chunk size of 100 KB (102400 bytes) for each voice download request, and the size of the
        /// reused read buffer.
        /// </summary>
        private long bufSize = 1024 * 100;
        /// <summary>
        /// Assigned to the local file stream before the loop, but every chunk is written after an
        /// explicit Seek, so the write offset comes from the file length, not from this value.
        /// </summary>
        private long position = (long)0;




        public string voiceFileName = string.Empty;
        /// <summary>
        /// Static and public, so every Annotation window shares it; loadVoice builds it from the
        /// base directory and StringPrepareOne, and BtnExecution uploads whatever file exists at
        /// this path on save.
        /// </summary>
        public static string savedFilePath;
        /// <summary>
        /// Source handed to the MediaElement by Play_Click; loadVoice first sets it to
        /// StringPrepareOne and, when a voice comment exists, replaces it with the full local path
        /// of the downloaded file.
        /// </summary>
        public string voiceFilePath = string.Empty;

        /// <summary>
        /// The record the whole window edits: loaded in OnLoaded, read by nearly every handler, and
        /// updated in memory by BtnExecution before it is copied into a StuExer for the service.
        /// </summary>
        public StuExerEntity myStuExerEntity;

        public int stuExerHistoryId = 0;

        /// <summary>
        /// Written on the off-topic worker thread and shown by the completion handler on the UI
        /// thread; it is set only at the end of the check, so if the check throws first the label
        /// shows the empty string or the earlier result.
        /// </summary>
        private string OffTopicDetectionString = "";

        public string exerContent = string.Empty;
        public string teaComment = string.Empty;
        public string commentText = string.Empty;
        public string HandWriteText = string.Empty;
        public string HandWriteType = string.Empty;
        public string title = string.Empty;
        public string stuScore = "0";

        public string myStr = string.Empty;

        /// <summary>
        /// The open stream beneath the XmlStreamStore. It keeps annotations.xml open while the
        /// service runs, so the save paths close it before reopening the file to read it, and
        /// assign a new stream here when they re-enable the service.
        /// </summary>
        private System.IO.Stream AnnotationStream;

        public static string varVoiceRecordName;

        /// <summary>
        /// 构造批改窗口新实例
        /// </summary>
        public Annotation()
        {
            // InitializeComponent must run first so the named controls exist; the service client
            // is fetched once and reused for every call the window makes.
            InitializeComponent();
            myWriteSysService = WcfManager.GetWriteSysService();
        }
        public void display()
        {

        }
        #region 跑题检测
        /// <summary>
        /// 跑题判断
        /// </summary>
        private void OffTopicDetectionFun()
        {

            // The loading overlay stays visible until the completion handler hides it; the work
            // runs on a new BackgroundWorker so the service calls and regex scans don't block the
            // UI.
            _loading.Visibility = System.Windows.Visibility.Visible;
            bgWorker = new BackgroundWorker();
            bgWorker.WorkerReportsProgress = true;
            bgWorker.WorkerSupportsCancellation = true;
            bgWorker.DoWork += new DoWorkEventHandler(bgWorkerOffTopicDetection_DoWork);
            bgWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgWorkerOffTopicDetection_RunWorkerCompleted);
            bgWorker.RunWorkerAsync();
        }
        /// <summary>
        /// Decides whether the essay is off topic by comparing its word use with the combined text
        /// of all essays for the same teaching exercise. For each distinct content word from the
        /// exercise's sentence index it computes a log-likelihood score with getPWord; a score
        /// above 3 marks the word as distinctive, and more than three such words flags the essay.
        /// Runs on a worker thread and only sets OffTopicDetectionString.
        /// </summary>
        private void bgWorkerOffTopicDetection_DoWork(object sender, DoWorkEventArgs e)
        {
            // Any exception caught below leaves OffTopicDetectionString unchanged and lets the
            // worker finish normally, so the completion handler still runs and hides the overlay.
            try
            {

                List<double> lg = new List<double>();
                FlowDocument myDoc = new FlowDocument();
                // With no content, myDoc stays an empty FlowDocument, so the essay's text and its
                // token count are empty and every word scores 0.
                if (myStuExerEntity.StuExerContent != null)
                {
                    WordCount.EndowedContentWin.EnsureFlowDocumentMarkup(myStuExerEntity.StuExerContent);
                    // Stored content is FlowDocument XAML; parsing it lets a TextRange extract the
                    // plain text that all the counts work on.
                    StringReader sr = new StringReader(myStuExerEntity.StuExerContent);
                    XmlReader myxml = XmlReader.Create(sr);
                    myDoc = (FlowDocument)XamlReader.Load(myxml);
                }

                // Fetches every student's submission for the same teaching exercise; the plain
                // texts of those that have content are concatenated into str.
                StuExerEntity[] stuexerEntitys = myWriteSysService.getStuExerInfoAllStu(myStuExerEntity.TeachExerID.Value);
                FlowDocument allDoc = new FlowDocument();
                StringBuilder str = new StringBuilder();
                str.Append("");
                foreach (StuExerEntity stu in stuexerEntitys)
                {
                    if (stu.StuExerContent != null)
                    {
                        WordCount.EndowedContentWin.EnsureFlowDocumentMarkup(stu.StuExerContent);
                        StringReader sr = new StringReader(stu.StuExerContent);
                        XmlReader myxml = XmlReader.Create(sr);
                        allDoc = (FlowDocument)XamlReader.Load(myxml);

                        TextRange rangeDoc = new TextRange(allDoc.ContentStart, allDoc.ContentEnd);
                        str.Append(rangeDoc.Text);
                    }
                }


                TextRange stuRange = new TextRange(myDoc.ContentStart, myDoc.ContentEnd);

                //作文中所有词
                StringBuilder AllStr = new StringBuilder(stuRange.Text);
                // AllStr is this essay followed by the other texts; it is the reference corpus
                // that each word's count in this essay is compared against.
                AllStr.Append(str.ToString());

                string pattern = getWordFoayPattern();

                int strAllLenght = 0, strInLenght = 0, strOutLenght = 0;
                WriteSysUtil.SentenceDeal mysd = new WriteSysUtil.SentenceDeal();
                WriteSysUtil.AnalysisEntity.ComClass wl1 = null;
                // allcount (tokens in the combined text) and CounV (tokens in this essay) come
                // from these arrays' lengths and are the totals fed into getPWord.
                string[] bcMatches = mysd.SplitterWord(AllStr.ToString(), pattern, ref strAllLenght);
                string[] bcMatchesV = mysd.SplitterWord(stuRange.Text.ToString(), pattern, ref strInLenght);
                string[] OtherMatches = mysd.SplitterWord(str.ToString(), pattern, ref strOutLenght);

                int allcount = bcMatches.Count();

                int CounV = bcMatchesV.Count();
                int otherCount = OtherMatches.Count();

                //历史作文所有词的集合
                StuExerSentIndex[] stuSent = myWriteSysService.GetStuExerSentIndexByTeaExerId(myStuExerEntity.TeachExerID.Value);

                // Keeps distinct words whose tag begins with NN, VB, JJ, RB or CC, the Penn
                // Treebank prefixes for nouns, verbs, adjectives, adverbs and coordinating
                // conjunctions; entries with no tag are dropped before StartsWith is called.
                List<string> wordstr = stuSent.Where(m => m.PartOfSpeech != null && (m.PartOfSpeech.StartsWith("NN") || m.PartOfSpeech.StartsWith("VB") || m.PartOfSpeech.StartsWith("JJ") || m.PartOfSpeech.StartsWith("RB") || m.PartOfSpeech.StartsWith("CC"))).Select(M => M.WordName).Distinct().ToList();


                int item = 1;
                int countStr = 0;
                //某个词在再作文中所有词中出现的次数/作文总字数*100
                //某个词在再作文中所有词中出现的次数/历史作文总字数*100
                foreach (string s in wordstr)
                {
                    // The \b anchors make each count whole-word and case-sensitive; the word is
                    // placed into the pattern as it stands.
                    string partm = "\\b" + s + "\\b";
                    System.Text.RegularExpressions.Regex reg1 = new System.Text.RegularExpressions.Regex(partm);


                    System.Text.RegularExpressions.MatchCollection countV = reg1.Matches(stuRange.Text.ToString(), 0);
                    System.Text.RegularExpressions.MatchCollection countM = reg1.Matches(AllStr.ToString(), 0);
                    int lmv = countV.Count;
                    double v = lmv * 100.00 / CounV;
                    v = Math.Round(v, 2);
                    int lmm = countM.Count;
                    double m = lmm * 100.00 / allcount;
                    m = Math.Round(m, 2);
                    //相对信息
                    string result = getPWord(CounV, lmv, allcount, lmm);


                    // getPWord formats with the current culture and double.Parse reads with the
                    // same culture, so the decimal separator round-trips.
                    double wWord = double.Parse(result);
                    if (wWord > 3)
                    {
                        countStr++;
                    }

                    lg.Add(wWord);

                    item++;
                }

                // More than three words scoring above 3 flags the essay; three or fewer reports it
                // as on topic.
                if (countStr > 3)
                {
                    OffTopicDetectionString = "该作文可能跑题，请检测!";
                }
                else
                {
                    OffTopicDetectionString = "该作文未跑题!";
                }


            }
            catch (Exception ex)
            {

            }
        }
        /// <summary>
        /// BackgroundWorker raises this on the thread that started it, here the UI thread, so it
        /// can write the TextBlock and hide the overlay directly.
        /// </summary>
        public void bgWorkerOffTopicDetection_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.OffTopicDetection.Text = OffTopicDetectionString;
            _loading.Visibility = System.Windows.Visibility.Hidden;
        }

        /// <summary>
        /// Computes the log-likelihood ratio G² for one word. Expected counts split the word's
        /// combined hits by corpus size: E1 = aIntAll*(aIntCount+bIntCount)/(aIntAll+bIntAll), E2
        /// the same with bIntAll, and G² = 2*(aIntCount*ln(aIntCount/E1) +
        /// bIntCount*ln(bIntCount/E2)). Example: 100, 5, 400, 10 gives E1 = 3, E2 = 12 and
        /// 2*(5*0.5108 − 10*0.1823) ≈ 1.4618. A zero hit count on either side yields 0.
        /// </summary>
        protected string getPWord(int aIntAll, int aIntCount, int bIntAll, int bIntCount)
        {
            double result = 0.00;
            try
            {
                double aIntEx = Convert.ToDouble(aIntAll) * Convert.ToDouble(aIntCount + bIntCount) / Convert.ToDouble(aIntAll + bIntAll);
                double bIntEx = Convert.ToDouble(bIntAll) * Convert.ToDouble(aIntCount + bIntCount) / Convert.ToDouble(aIntAll + bIntAll);
                // A zero combined total makes both expected counts NaN, which fails the >= 0 test,
                // and zero hit counts would take ln of 0; all of these return 0.
                if (aIntEx >= 0 && bIntEx >= 0 && aIntCount > 0 && bIntCount > 0)
                {
                    result = 2.000 * (aIntCount * Math.Log(aIntCount / aIntEx) + bIntCount * Math.Log(bIntCount / bIntEx));
                }
                else
                {
                    result = 0;
                }

                // Truncates rather than rounds, to eight characters: 1.461825102… becomes
                // "1.461825". A shorter string such as "0" or "3.5" makes Substring throw, and the
                // catch returns the untruncated text instead.
                return result.ToString().Substring(0, 8);
            }
            catch (Exception ex)
            {

                return result.ToString();

            }

        }

        /// <summary>
        /// Three token alternatives: a single CJK ideograph, a run of Latin or extended letters
        /// that may include underscore, apostrophe (\x27) and hyphen (\x2D), or a run of ASCII or
        /// full-width digits with dots.
        /// </summary>
        protected string getWordFoayPattern()
        {
            string strPattern = string.Empty;
            strPattern = @"([\u4e00-\u9fff\uf900-\ufaff])|([a-zA-Z\u00a1-\u0217\uFF21-\uFF3A\uFF41-\uFF5A\uFF66-\uFFDC_\x27\x2D]+)|([0-9\uFF10-\uFF19-\.]+)";

            return strPattern;

        }

        #endregion

        #region 初始化批改窗口
        private string ql;

        /// <summary>
        /// The value "view" puts the window into read-only review mode in OnLoaded and
        /// btnSentenceMark_Click; any other value, including null, means grading mode.
        /// </summary>
        public string IsView
        {
            get { return ql; }
            set { ql = value; }
        }

        /// <summary>
        /// Applies the sticky-note style chosen in the combo box by replacing the implicit
        /// StickyNoteControl style in Viewer's resources with a new style based on the selected
        /// entry.
        /// </summary>
        protected void OnStyleSelected(object sender, SelectionChangedEventArgs e)
        {
            // Invoke the selected style's behavior.
            ComboBox but = (ComboBox)e.Source;
            StyleMetaData data = (StyleMetaData)but.SelectedItem;

            Style style = new Style(typeof(StickyNoteControl));
            style.BasedOn = data.Value;

            Type type = typeof(StickyNoteControl);
            // ResourceDictionary.Add throws on a duplicate key, so an earlier style keyed by the
            // same type is removed first.
            if (this.Viewer.Resources.Contains(type))
                this.Viewer.Resources.Remove(type);


            this.Viewer.Resources.Add(type, style);

            AnnotationService service = AnnotationService.GetService(Viewer);

            // Disabling and re-enabling on the same store makes the service rebuild its sticky
            // notes, so notes already on screen take the new style.
            service.Disable();
            service.Enable(service.Store);
        }

        /// <summary>
        /// 批改窗口Load事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void OnLoaded(object sender, RoutedEventArgs e)
        {
            // Populates the window in a fixed order: record, text fields, attachment,
            // mode-dependent controls, essay document, stored annotations, voice comment and
            // finally the annotation service. The annotation file must be rewritten before the
            // service opens it, or earlier annotations would not appear. Any exception stops the
            // sequence silently at that point.
            try
            {
                // Both ids set means the window fetches its own record; otherwise myStuExerEntity
                // must already be assigned.
                if (myStuExerId != 0 && myTeachExerId != 0)
                {
                    myStuExerEntity = myWriteSysService.GetStuExerEntityByStuExerId(myStuExerId);
                    myTeachExer = myWriteSysService.GetTeachExerByID(myTeachExerId);
                }
                if (myStuExerEntity.TeachExerDesc!=null)
                {
                    rtbExerDetail.AppendText(string.Format("备注:{0}\n", myStuExerEntity.TeachExerDesc.Trim()));
                }             

                // The teacher's comment wins; the machine comment is shown only when the teacher's
                // is null or empty.
                if (myStuExerEntity.TeacherComment != null && myStuExerEntity.TeacherComment != "")
                {
                    rtbTeacherComment.AppendText(myStuExerEntity.TeacherComment);
                }
                else
                {
                    rtbTeacherComment.AppendText(myStuExerEntity.MachineComment);
                }
                // A teacher score of 0 counts as unscored, so the machine score is displayed
                // instead; a genuine 0 from the teacher therefore shows the machine score.
                if (myStuExerEntity.TeacherScore != 0)
                {
                    tbkTeacherScore.Text = myStuExerEntity.TeacherScore.ToString();
                }
                else
                {
                    tbkTeacherScore.Text = myStuExerEntity.MachineScore.ToString();
                }

                if (myStuExerEntity.StuExerTitle != null)
                {
                    tbTitle.Text = myStuExerEntity.StuExerTitle.Trim();
                }
                // Applied after the student's title, so the teaching exercise title replaces it
                // whenever both exist.
                if (myStuExerEntity.TeachExerTitle != null)
                {
                    tbTitle.Text = myStuExerEntity.TeachExerTitle.Trim();
                }

                if (myStuExerEntity.StuExerMemo != null && myStuExerEntity.StuExerMemo != "")
                {
                    rtbExerMemo.AppendText(string.Format("学生备注:{0}\n", myStuExerEntity.StuExerMemo.Trim()));
                }

                // An attached file is saved under StuExerFiles in the application directory, named
                // by the part of PhysicalAddress after its last backslash (the whole string if it
                // has none); the local path goes into the button's Tag for ExerAttachment_Click.
                StuExerFile stuExerFile = myWriteSysService.GetStuExerFileByExerId(myStuExerEntity.StuExerID);
                if (stuExerFile != null)
                {
                    DownHelp dh = new DownHelp();
                    int position = stuExerFile.PhysicalAddress.LastIndexOf("\\") + 1;
                    string basicPath = System.AppDomain.CurrentDomain.BaseDirectory + "StuExerFiles\\";
                    if (!Directory.Exists(basicPath)) 
                    {
                        Directory.CreateDirectory(basicPath);
                    }
                    string saveFileName = basicPath.Trim() + stuExerFile.PhysicalAddress.Substring(position).Trim();
                    dh.DownFile(saveFileName, stuExerFile.RelativeAddress);
                    this.ExerAttachment.Tag = saveFileName;
                }
                else
                {
                    this.ExerAttachment.Visibility = System.Windows.Visibility.Hidden;
                }

                // ExerType "0" shows the modify-work panel and "1" hides it; any other value keeps
                // its XAML visibility.
                if (this.myStuExerEntity.ExerType == "0")
                {
                    this.gdModifyWork.Visibility = Visibility.Visible;
                }
                if (this.myStuExerEntity.ExerType == "1")
                {
                    this.gdModifyWork.Visibility = Visibility.Hidden;
                }
                //显示或编辑学生回顾时，不需要修改作业
                if (IsView == "view")
                {
                    // Hides every control that changes the record and makes the score and comment
                    // read-only, so review mode cannot write back.
                    this.textBlock2.Visibility = Visibility.Hidden;
                    this.dpDeadLine.Visibility = Visibility.Hidden;
                    this.btnResetExer.Visibility = Visibility.Hidden;
                    this.btnAotuMark.Visibility = Visibility.Hidden;
                    this.btnSave.Visibility = Visibility.Hidden;
                    this.btnSubmit.Visibility = Visibility.Hidden;
                    this.btnAnalysis.Visibility = Visibility.Hidden;
                    this.btnModel.Visibility = Visibility.Hidden;
                    this.btnShare.Visibility = Visibility.Hidden;
                    tbkTeacherScore.IsReadOnly = true;
                    rtbTeacherComment.IsReadOnly = true;
                }
                else
                {
                    try
                    {  
                        // In grading mode the record is marked CommentState "1" as soon as the
                        // window opens, by sending a copy built from the current entity; a failure
                        // here is ignored and loading continues.
                        StuExer stuExe = ConvertEntity();
                        stuExe.CommentState = "1";
                        myWriteSysService.UpdateStuExer(stuExe);
                    }
                    catch (Exception ex)
                    {

                    }                  
                }
                // annotations.xml is a fixed, shared path, so it is deleted first to keep
                // annotations from a previously opened essay off this one.
                if (File.Exists(fileName))
                    File.Delete(fileName);

                // A parse failure is caught here, leaving Viewer's document unchanged while
                // loading continues.
                if (myStuExerEntity.StuExerContent != null)
                {
                    try
                    {
                        WordCount.EndowedContentWin.EnsureFlowDocumentMarkup(myStuExerEntity.StuExerContent);
                        StringReader sr = new StringReader(myStuExerEntity.StuExerContent);
                        XmlReader myxml = XmlReader.Create(sr);
                        Viewer.Document = (FlowDocument)XamlReader.Load(myxml);
                    }
                    catch (Exception ex)
                    {
                        string st = ex.Message;
                    }
                }

                // CommentText holds the annotation XML that BtnExecution read from this file on an
                // earlier save; writing it back restores those notes once the service opens the
                // file. With no stored text the file is created by the service's stream when the
                // service is set up.
                if (myStuExerEntity.CommentText != null && myStuExerEntity.CommentText != "")
                {
                    FileStream s = new FileStream(fileName, FileMode.OpenOrCreate);
                    StreamWriter writer = new StreamWriter(s);
                    // The file was just deleted, so seeking to the end writes from offset 0;
                    // closing the writer also closes the FileStream so the service can open the
                    // file next.
                    writer.BaseStream.Seek(0, SeekOrigin.End);
                    writer.WriteLine(myStuExerEntity.CommentText);
                    writer.Flush();
                    writer.Close();
                }
                
                // Runs before the annotation service is enabled; loadVoice catches its own
                // failures, so they cannot skip the annotation setup.
                loadVoice();

                // GetService returns null when no service is attached to Viewer, so a service and
                // store are created only once per viewer; the stream is kept in AnnotationStream
                // because the save paths must close it to read the file.
                AnnotationService service = AnnotationService.GetService(Viewer);

                // Enable批注
                if (service == null)
                {
                    AnnotationStream = new System.IO.FileStream(fileName, System.IO.FileMode.OpenOrCreate);
                    service = new System.Windows.Annotations.AnnotationService(Viewer);

                    System.Windows.Annotations.Storage.XmlStreamStore store =
                        new System.Windows.Annotations.Storage.XmlStreamStore(
                        AnnotationStream);
                    service.Enable(store);
                }
            }
            catch (Exception ex)
            {

            }
        }

        public void loadVoice()
        {
            // Decides whether a voice comment exists and, if so, downloads it under the
            // application directory. IntPrepareTwo equal to 1 together with a non-empty
            // StringPrepareOne means a recording was uploaded; otherwise the playback buttons are
            // hidden. Errors are swallowed so OnLoaded keeps going.
            try
            {
                string basePath = System.AppDomain.CurrentDomain.BaseDirectory;
                voiceFilePath = myStuExerEntity.StringPrepareOne;
                // The base directory's trailing separator is cut off because StringPrepareOne is
                // appended as a path that starts with one: base "X:\App\" and "\Voice\a.wav" give
                // "X:\App\Voice\a.wav".
                savedFilePath = basePath.Substring(0, basePath.Length - 1) + myStuExerEntity.StringPrepareOne;
                if (myStuExerEntity.IntPrepareTwo != 1 || myStuExerEntity.StringPrepareOne == string.Empty)
                {
                    lbVoiceTip.Content = "语音评改";
                    Play.Visibility = Visibility.Hidden;
                    Pause.Visibility = Visibility.Hidden;
                    Stop.Visibility = Visibility.Hidden;
                }
                else
                {
                    lbVoiceTip.Content = "已语音评改";
                    Play.Visibility = Visibility.Visible;
                    Pause.Visibility = Visibility.Visible;
                    Stop.Visibility = Visibility.Visible;
                    string ipService = WriteSysUtil.ReadUserData.GetXmlElementValue("localUser", "ipService");
                    string tcpServiceName = WriteSysUtil.ReadUserData.GetXmlElementValue("localUser", "serviceName");
                    string voiceFileRelativePath = string.Empty;
                    // The service returns the recording's server-relative path through the out
                    // parameter; the local copy mirrors that path under the application directory.
                    myWriteSysService.DownloadVoiceFile(out voiceFileRelativePath, myStuExerEntity.StuExerID);
                    string fileStatu = "http://" + ipService + "//" + tcpServiceName + voiceFileRelativePath;
                    string fileAllname = string.Format("{0}{1}", basePath.Substring(0, basePath.Length - 1), voiceFileRelativePath);

                    string[] strArr = voiceFileRelativePath.Split(new char[] { '\\' });
                    voiceFilePath = fileAllname;
                    int lastIndex = fileAllname.LastIndexOf('\\');
                    string strPath = fileAllname.Substring(0, lastIndex);
                    // The local folder is created first because the download opens the file
                    // directly at that path.
                    if (!Directory.Exists(strPath))
                    {
                        Directory.CreateDirectory(strPath);
                    }
                    // Only starts the chunked download in the background; playback can be
                    // requested before it finishes.
                    DownloadVoiceFileToLocal(voiceFileRelativePath, fileAllname);
                }
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// 下载文件
        /// </summary>
        /// <param name="serverfile">要下载的文件在服务器上的地址</param>
        /// <param name="savefile">要下载的文件在本地的地址</param>
        private bool DownloadVoiceFileToLocal(string serverfile, string savefile)
        {
            // Returns true once the background download has been started, not when it has
            // finished; false means DownFile threw while setting it up.
            try
            {
                DownFile(savefile, serverfile);
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }


        /// <summary>
        /// BackgroundWorker.DoWork 委托的实现
        /// </summary>
        public void bgWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Downloads the voice file in chunks of at most bufSize, resuming from the local
            // file's current length. Each chunk is a separate service call with an offset and
            // length, written at that offset and then reported as progress. Errors end the loop
            // silently and keep whatever was written, which a later run resumes from.
            long nStart = 0;
            FileStream fs = null;
            Stream downloadStream = null;
            try
            {
                //如果本地文件已经存在，则文件指针移动到文件结尾
                if (File.Exists(_savefile))
                {
                    // Both branches open the file for read/write with sharing and without
                    // truncating it, which is what allows a partial file to be resumed.
                    fs = new FileStream(_savefile, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite);
                }
                else
                {
                    fs = new FileStream(_savefile, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite);
                }
                fs.Position = position;
                // The file's length is the resume point: a local file already as long as the
                // server's is not downloaded again.
                nStart = fs.Length;
                long readSize = this.bufSize;
                byte[] buffer = new byte[bufSize];
                //读取文件大小
                long fileSise = myWriteSysService.GetVoiceFileSize(_serverfile);

                while (fileSise > nStart)
                {
                    // Chunk sizing example: a 256000-byte file with 102400-byte chunks is fetched
                    // as 102400, 102400 and 51200 bytes, reporting 40%, 80% and 100%.
                    if (fileSise - nStart > bufSize)
                        readSize = bufSize;
                    else
                        readSize = fileSise - nStart;
                    //先得到流
                    downloadStream = myWriteSysService.DownloadVoiceFileStream(_serverfile, nStart, readSize);
                    int readTotal = 0;
                    int readCount;
                    // A stream Read can return fewer bytes than asked, so reading repeats until
                    // the chunk is full or the stream ends.
                    while (readTotal < readSize && (readCount = downloadStream.Read(buffer, readTotal, (int)readSize - readTotal)) > 0)
                        readTotal += readCount;
                    // A chunk with no bytes ends the download, so an empty server response cannot
                    // spin the loop forever.
                    if (readTotal == 0)
                        break;
                    // The write, the progress value and the next offset all use the bytes actually
                    // received.
                    readSize = readTotal;
                    //再将流的数据写入到fs中，
                    fs.Seek(nStart, SeekOrigin.Begin);
                    fs.Write(buffer, 0, (int)readSize);
                    //本次实际读出多少负载，进度条通知界面
                    int progressPercentage = (int)((nStart + readSize) * 100 / fileSise);
                    // ProgressChanged runs on the UI thread and updates the bar; the byte count
                    // travels along as UserState.
                    bgWorker.ReportProgress(progressPercentage, nStart + readSize);
                    // Cancellation is checked only between chunks and leaves the partly written
                    // file for a later resume.
                    if (bgWorker.CancellationPending)
                        return;
                    nStart = nStart + readSize;
                    // 300 ms pause between chunk requests.
                    Thread.Sleep(300);
                }
                Thread.Sleep(200);
                bgWorker.CancelAsync();
            }
            catch (Exception)
            {
            }
            finally
            {
                if (downloadStream != null)
                {
                    downloadStream.Dispose();
                }
                if (fs != null)
                {
                    fs.Dispose();
                }
            }
        }

        public void DownFile(string savefile, string serverfile)
        {
            // Must run on the UI thread because it touches the progress controls. It stores the
            // paths in fields for the worker, resets the bar and shows the download overlay, which
            // the completion handler hides.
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
            label1.Content = 0 + "%";
            downWindow.Visibility = Visibility.Visible;
        }
        public void bgWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            progressBar1.Value = e.ProgressPercentage;
            label1.Content = e.ProgressPercentage.ToString() + "%";
        }
        public void bgWorker_RunWorkerCompleted(Object sender, RunWorkerCompletedEventArgs e)
        {
            // Hides the overlay and disposes the worker, reaching it through the shared field.
            downWindow.Visibility = Visibility.Hidden;
            bgWorker.CancelAsync();
            bgWorker.Dispose();
        }

        protected void OnUnloaded(object sender, RoutedEventArgs e)
        {
            // Reuses BtnExecution only for its first half: the annotation service is flushed and
            // disabled, its stream closed and the file's XML copied into
            // myStuExerEntity.CommentText, but no update is sent.
            string name = "OnUnloaded";
            BtnExecution(name);


        }

        #endregion

        #region 按钮操作

        private void btnSubmit_Click(object sender, RoutedEventArgs e)
        {
            // Submit sets CommentState "2" before the update; the rest is shared with save in
            // BtnExecution.
            string name = "submit";
            BtnExecution(name);
        }

        /// <summary>
        /// 关闭本窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 重做按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnResetExer_Click(object sender, RoutedEventArgs e)
        {
            // Sends the essay back for rework with a new deadline, carrying the teacher's
            // annotations, comment and score and clearing the machine comment and score.
            if (myStuExerEntity == null)
            {
                return;
            }
            if (dpDeadLine.Text == null || dpDeadLine.Text == "")
            {
                MessageBox.Show("请选择截至日期!");
                return;
            }
            bool IsFlag = false;
            // Any related ProofContent with ProofStutas below 2 blocks the reset: the teacher is
            // told and shown a dialog to cancel them, and the method ends without resetting, so
            // the button must be pressed again afterwards.
            List<ProofContent> proofContenlist = myWriteSysService.GetProofContentWordByStuExerId(this.myStuExerEntity.StuExerID).ToList();
            List<ProofContent> pt = proofContenlist.Where(p => p.ProofStutas < 2).ToList();

            if (pt != null && pt.Count > 0)
            {
                IsFlag = true;
                MessageBox.Show("此作业还有学生未完成评改，必须取消才能能重做作业");
                IsCancelProofContent ct = new IsCancelProofContent();
                StuExer stuexer = myWriteSysService.GetStuExerById(myStuExerEntity.StuExerID);
                ct.myStuExer = stuexer;
                ct.ShowDialog();
                pt = proofContenlist.Where(p => p.ProofStutas < 2).ToList();
            }
            else
            {
                // ConvertEntity copies the stored record; ExerState "3", the deadline and the
                // on-screen comment, score and annotations are applied only when the annotation
                // service is enabled, otherwise the copy is sent unchanged.
                StuExer stuexer = this.ConvertEntity();
                //学生答案最后一次保存
                AnnotationService service = AnnotationService.GetService(Viewer);

                // Disable the annotation service if it has been enabled.
                if (service != null && service.IsEnabled)
                {
                    service.Store.Flush();
                    service.Disable();
                    // The store's stream holds the file open, so it is closed before the file is
                    // opened again for reading.
                    AnnotationStream.Close();
                    System.IO.FileStream xmlStuExer = new System.IO.FileStream(fileName, System.IO.FileMode.Open, System.IO.FileAccess.ReadWrite);
                    System.IO.StreamReader sr = new System.IO.StreamReader(xmlStuExer);
                    TextRange range = new TextRange(rtbTeacherComment.Document.ContentStart, rtbTeacherComment.Document.ContentEnd);
                    string str = range.Text;//老师评语                           
                    string stuExerScore = tbkTeacherScore.Text;
                    string commentText = sr.ReadToEnd();
                    sr.Close();
                    stuexer.ExerState = "3";
                    // Parsed with the current culture from the date picker's text, which was
                    // checked to be non-empty above.
                    stuexer.DeadLine = DateTime.Parse(dpDeadLine.Text);
                    stuexer.CommentText = commentText;
                    stuexer.MachineComment = "";
                    stuexer.TeacherComment = str;
                    stuexer.MachineScore = 0;
                    if (tbkTeacherScore.Text != null && tbkTeacherScore.Text != "")
                    {
                        stuexer.TeacherScore = (Convert.ToDouble(tbkTeacherScore.Text));
                    }




                }
                // On success the owner is notified through ChangeTextEvent and the window closes.
                if (myWriteSysService.UpdateStuExer(stuexer))
                {
                    MessageBox.Show("修改成功!");
                    if (this.ChangeTextEvent != null)
                    {
                        this.ChangeTextEvent();
                    }
                    this.Close();
                }
                else if (service != null && !service.IsEnabled)
                {
                    // The update failed: the annotation service stopped above starts again.
                    AnnotationStream = new System.IO.FileStream(fileName, System.IO.FileMode.OpenOrCreate);
                    service.Enable(new System.Windows.Annotations.Storage.XmlStreamStore(AnnotationStream));
                }

            }

        }



        /// <summary>
        /// 批改窗口 保存
        /// </summary>
        /// <param name="sender">实参</param>
        /// <param name="e"></param>
        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            string name = "save";
            BtnExecution(name);
        }

        private void BtnExecution(string IsType)
        {
            // Shared save path for "submit", "save" and "OnUnloaded", which works only while the
            // annotation service is enabled. It flushes and disables the service, closes
            // AnnotationStream, reads annotations.xml and copies comment, score and annotation XML
            // into myStuExerEntity. Except on unload it then builds a StuExer, uploads any local
            // recording and sends the update, and afterwards either deletes the file and closes
            // the window or re-enables the service. While the service stays disabled, further
            // calls do nothing.
            string successInfo = "批改成功！";
            string faileInfo = "批改失败！";

            AnnotationService service = AnnotationService.GetService(Viewer);

            // Disable the annotation service if it has been enabled.
            if (service != null && service.IsEnabled)
            {
                // Flush pushes pending annotations into the stream before Disable detaches the
                // service; without it the file read below could miss recent notes.
                service.Store.Flush();
                service.Disable();
                AnnotationStream.Close();
                System.IO.FileStream xmlStuExer = new System.IO.FileStream(fileName, System.IO.FileMode.Open, System.IO.FileAccess.ReadWrite);
                System.IO.StreamReader sr = new System.IO.StreamReader(xmlStuExer);

                TextRange range = new TextRange(rtbTeacherComment.Document.ContentStart, rtbTeacherComment.Document.ContentEnd);
                string str = range.Text;//老师评语                           
                string stuExerScore = tbkTeacherScore.Text;
                // The store's whole XML document becomes CommentText, which OnLoaded writes back
                // into the file next time.
                string commentText = sr.ReadToEnd();
                sr.Close();

                this.myStuExerEntity.TeacherComment = str;
                double teacherScore;
                double.TryParse(stuExerScore, out teacherScore);
                // An unparsable score leaves 0. Convert.ToInt32 rounds half to even: 84.5 is
                // stored as 84 and 85.5 as 86.
                this.myStuExerEntity.TeacherScore = Convert.ToInt32(teacherScore);
                myStuExerEntity.CommentText = commentText;
                if (MachineContent != string.Empty)
                {
                    myStuExerEntity.MachineComment = MachineContent;
                }
                if (MachineScore != 0)
                {
                    myStuExerEntity.MachineScore = MachineScore;
                }
                // Only "submit" changes CommentState (to "2"); "save" keeps the current state, and
                // other values keep the default messages.
                switch (IsType)
                {
                    case "submit":
                        myStuExerEntity.CommentState = "2";
                        successInfo = "批改成功！";
                        faileInfo = "批改失败！";
                        break;
                    case "save":
                        successInfo = "保存成功！";
                        faileInfo = "保存失败！";
                        break;
                }

                // On unload the in-memory entity has been updated but nothing is sent, and the
                // service stays disabled.
                if (IsType != "OnUnloaded")
                {

                    // Built field by field rather than with ConvertEntity: StuExerSubmitTime and
                    // DeadLine are set to now, StuExerMemo goes into StuMemo, IntPrepareOne is
                    // copied, and SysUserID and TeachExerID are not set.
                    StuExer StuExer = new StuExer();
                    StuExer.StuExerID = myStuExerEntity.StuExerID;
                    StuExer.StuExerTitle = myStuExerEntity.StuExerTitle;
                    StuExer.StuExerContent = myStuExerEntity.StuExerContent;
                    StuExer.StuExerSubmitTime = DateTime.Now;
                    StuExer.CommentState = myStuExerEntity.CommentState;
                    StuExer.ExerState = myStuExerEntity.ExerState;
                    StuExer.DeadLine = DateTime.Now;
                    StuExer.MachineScore = myStuExerEntity.MachineScore;
                    StuExer.MachineComment = myStuExerEntity.MachineComment;
                    StuExer.TeacherScore = myStuExerEntity.TeacherScore;
                    StuExer.TeacherComment = myStuExerEntity.TeacherComment;
                    StuExer.WriteCount = myStuExerEntity.WriteCount;
                    StuExer.CommentText = myStuExerEntity.CommentText;
                    StuExer.HandWriteText = myStuExerEntity.HandWriteText;
                    StuExer.IfShared = myStuExerEntity.IfShared;
                    StuExer.StuMemo = myStuExerEntity.StuExerMemo;
                    StuExer.IntPrepareOne = myStuExerEntity.IntPrepareOne;
                    StuExer.OperationPath = myStuExerEntity.OperationPath;
                    StuExer.IntPrepareTwo = myStuExerEntity.IntPrepareTwo;

                    string newFileName = string.Empty;
                    string localFilePath = string.Empty;
                    string relativeFilePath = string.Empty;
                    int TeacherId = Convert.ToInt32(teaId);
                    int TeachExerId = Convert.ToInt32(myStuExerEntity.TeachExerID);
                    // A recording at savedFilePath replaces the server's: the stored one is
                    // deleted first, then this file is uploaded.
                    if (File.Exists(savedFilePath))
                    {
                        //此方法删除对应录音，同时删除表中的记录且表中记录置成空值
                        myWriteSysService.DelVoiceRecorderFile(myStuExerEntity.StuExerID);
                        //上传录音文件
                        int count = UpLoad(savedFilePath, "录音文件", TeacherId, TeachExerId, out relativeFilePath, out newFileName, out localFilePath);
                        // UpLoad's out arguments bind by position, so relativeFilePath receives
                        // the file name, newFileName the server path and localFilePath the
                        // service's RelativePath. Any result other than -1 (0 uploaded, 1 nothing
                        // to send) deletes the local recording.
                        if (count != -1)
                        {
                            if (File.Exists(savedFilePath))
                            {
                                System.IO.File.Delete(savedFilePath);
                            }
                        }
                        // Only a full upload (0) marks a voice comment and stores the returned
                        // relative path; the other results clear both fields.
                        StuExer.IntPrepareTwo = count == 0 ? 1 : 0;
                        StuExer.StringPrepareOne = count == 0 ? localFilePath : string.Empty;
                    }
                    else
                    {
                        // Without a local recording the stored path is kept, and IntPrepareTwo
                        // keeps the value copied above.
                        StuExer.StringPrepareOne = myStuExerEntity.StringPrepareOne;
                    }

                    StuExer.ifAssistant = myStuExerEntity.ifAssistant;
                    StuExer.ifOutline = myStuExerEntity.ifOutline;
                    StuExer.ifOutOfDate = myStuExerEntity.ifOutOfDate;
                    StuExer.CorrectNum = myStuExerEntity.CorrectNum;
                    StuExer.isOutline = myStuExerEntity.isOutline;
                    bool flag = myWriteSysService.UpdateStuExer(StuExer);

                    if (flag)
                    {
                        try
                        {
                            // On success the annotation file is removed so the next window starts
                            // from this record's CommentText; because the service stays disabled,
                            // a later OnUnloaded call skips everything.
                            if (File.Exists(fileName))
                            {
                                File.Delete(fileName);
                            }
                            if (IsType != "OnUnloaded")
                            {
                                MessageBox.Show(successInfo);
                            }
                            if (this.ChangeTextEvent != null)
                            {
                                this.ChangeTextEvent();
                            }
                            this.Close();
                        }
                        catch
                        {

                        }
                    }
                    else
                    {
                        // On failure the teacher sees a message and the service is re-enabled on a
                        // new stream over the same file, whose annotations were not deleted, so
                        // work can continue.
                        if (IsType != "OnUnloaded")
                            MessageBox.Show(faileInfo);
                        AnnotationStream = new System.IO.FileStream(fileName, System.IO.FileMode.OpenOrCreate);
                        service.Enable(new System.Windows.Annotations.Storage.XmlStreamStore(AnnotationStream));
                    }
                }
            }
        }

        private int UpLoad(string filePath, string fileCategory, int _teaId, int _teaExerId, out string newFileName, out string serverPath, out string relativePath)
        {
            // Uploads a file in pieces of up to 10 KB. Returns 0 after a full upload, 1 when
            // Length already equals Offset and nothing is sent, and -1 when anything throws, with
            // all out values empty. The loop ends only when the message the service returns has
            // Offset equal to Length; if each reply advances Offset by the bytes sent, a
            // 25000-byte file goes up as 10240, 10240 and 4520 bytes.
            try
            {
                //Open Stream
                FileInfo fi = new FileInfo(filePath);
                FileStream stream = null;
                serverPath = string.Empty;
                int bufferSize = 1024 * 10;
                //read stream
                stream = fi.OpenRead();
                //根据filename，连接serverFilemsg 和localFilePath
                FileUploadMessage message = new FileUploadMessage();

                //获得折文件的类型，为了和上传的新录音文件名称衔接
                string oldFileName = fi.Name;
                // The name is split at its last dot; a name with no dot gives -1, Substring throws
                // and the method returns -1. newFileName is rebuilt from the same two parts, so it
                // equals the file's own name.
                int index = oldFileName.LastIndexOf(".");
                string extensionName = oldFileName.Substring(index, oldFileName.Length - index);
                newFileName = string.Format("{0}", oldFileName.Substring(0, index)) + extensionName;
                message.Name = newFileName;
                message.Length = fi.Length;
                if (message.Length == message.Offset)
                {
                    relativePath = "";
                    return 1;
                }
                while (message.Length != message.Offset)
                {
                    // Each piece holds at most bufferSize bytes, read from the file at the
                    // message's current Offset.
                    message.Data = new byte[message.Length - message.Offset > bufferSize ? bufferSize : message.Length - message.Offset];
                    stream.Position = message.Offset;
                    stream.Read(message.Data, 0, message.Data.Length);
                    message = myWriteSysService.UploadVoiceRecordFile(message, fileCategory, _teaId, _teaExerId);
                }
                stream.Close();
                serverPath = message.ServerPath;
                relativePath = message.RelativePath;
            }
            catch (Exception ex)
            {
                newFileName = "";
                serverPath = "";
                relativePath = "";
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// 机器评改
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAotuMark_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Opens the machine-marking window non-modally with the essay's plain text, its
                // XAML and the title, owned by this window; the teaching exercise id is passed
                // only when myTeachExer was loaded.
                MachineMark mm = new MachineMark();
                FlowDocument doc = (FlowDocument)Viewer.Document;//获取流文档    
                TextRange txtRange = new TextRange(doc.ContentStart, doc.ContentEnd);//拷贝     
                mm.strDocument = txtRange.Text;
                mm.xmlDocument = myStuExerEntity.StuExerContent;
                mm.docTitle = tbTitle.Text;
                mm.Owner = this;
                if (myTeachExer != null)
                {
                    mm.TeachExerId = myTeachExer.TeachExerID;
                }
                mm.Show();
            }
            catch (Exception ex)
            {
            }
        }

        private void btnShare_Click(object sender, RoutedEventArgs e)
        {
            // Shows the sharing panel and its backdrop; btnCloseShare_MouseLeftButtonUp hides
            // both.
            gdShare.Visibility = Visibility.Visible;
            bdShare.Visibility = Visibility.Visible;
        }

        private void btnCloseShare_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            gdShare.Visibility = Visibility.Hidden;
            bdShare.Visibility = Visibility.Hidden;
        }

        private void btnExcellent_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // Checks the excellent option and immediately sends IfShared = Acute built from
                // the current entity; myStuExerEntity keeps its old IfShared.
                rabtnExcellent.IsChecked = true;
                if (myStuExerEntity != null)
                {
                    StuExer stuExtr = ConvertEntity();
                    stuExtr.IfShared = (int)ShareState.Acute;
                    bool flag = myWriteSysService.UpdateStuExer(stuExtr);
                    if (flag)
                    {
                        MessageBox.Show("标记优秀例句成功！");
                        gdShare.Visibility = Visibility.Hidden;
                        bdShare.Visibility = Visibility.Hidden;
                    }
                }
            }
            catch (Exception ex)
            {

            }
        }

        private void btnOK_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Applies whichever radio option is checked. Of the sharing handlers, only this one
            // also writes the new IfShared into myStuExerEntity and the label, so later saves
            // built from the entity carry the choice.
            try
            {
                if (myStuExerEntity != null)
                {
                    if (rabtnExcellent.IsChecked == true)
                    {
                        StuExer stuExtr = ConvertEntity();
                        stuExtr.IfShared = (int)ShareState.Acute;
                        bool flag = myWriteSysService.UpdateStuExer(stuExtr);
                        if (flag)
                        {
                            myStuExerEntity.IfShared = (int)ShareState.Acute;
                            MessageBox.Show("标记优秀范文成功！");
                            this.textBlock3.Text = "优秀范文";
                            gdShare.Visibility = Visibility.Hidden;
                            bdShare.Visibility = Visibility.Hidden;
                        }
                    }
                    else if (rabtnPoor.IsChecked == true)
                    {
                        // Marking as poor also resets ifAssistant, ifOutline, ifOutOfDate and
                        // isOutline to "0" and CorrectNum to 0 in the update.
                        StuExer stuExtr = ConvertEntity();
                        stuExtr.IfShared = (int)ShareState.Poor;
                        stuExtr.ifAssistant = "0";
                        stuExtr.ifOutline = "0";
                        stuExtr.ifOutOfDate = "0";
                        stuExtr.CorrectNum = 0;
                        stuExtr.isOutline = "0";
                        bool flag = myWriteSysService.UpdateStuExer(stuExtr);
                        if (flag)
                        {
                            myStuExerEntity.IfShared = (int)ShareState.Poor;
                            MessageBox.Show("标记典型错误成功！");
                            this.textBlock3.Text = "典型错误";
                            gdShare.Visibility = Visibility.Hidden;
                            bdShare.Visibility = Visibility.Hidden;
                        }
                    }
                    else if (rabtnNoShare.IsChecked == true)
                    {
                        StuExer stuExtr = ConvertEntity();
                        stuExtr.IfShared = (int)ShareState.Normal;
                        bool flag = myWriteSysService.UpdateStuExer(stuExtr);
                        if (flag)
                        {
                            myStuExerEntity.IfShared = (int)ShareState.Normal;
                            MessageBox.Show("取消共享成功！");
                            this.textBlock3.Text = "未共享";
                            gdShare.Visibility = Visibility.Hidden;
                            bdShare.Visibility = Visibility.Hidden;
                        }
                    }
                }


            }
            catch (Exception ex)
            {

            }
        }

        private void btnPoor_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // Checks the poor option, then sends the same immediate IfShared = Poor update as
                // rabtnPoor_Click.
                rabtnPoor.IsChecked = true;
                if (myStuExerEntity != null)
                {
                    StuExer stuExtr = ConvertEntity();
                    stuExtr.IfShared = (int)ShareState.Poor;
                    bool flag = myWriteSysService.UpdateStuExer(stuExtr);
                    if (flag)
                    {
                        MessageBox.Show("标记错误例句成功！");
                        this.gdShare.Visibility = Visibility.Hidden;
                        this.bdShare.Visibility = Visibility.Hidden;
                    }
                }
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// 关闭窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCloseModel_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            this.gdModel.Visibility = Visibility.Hidden;
            this.bdModel.Visibility = Visibility.Hidden;
        }

        /// <summary>
        /// 选择模板
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSaveModel_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Appends the content of every checked template, trimmed and joined with no separator,
            // to the end of the teacher comment; a missing or differently typed ItemsSource counts
            // as no templates.
            StringBuilder str = new StringBuilder();
            MarkingTemplateEntity[] myEntitys = this.cmb1.ItemsSource as MarkingTemplateEntity[];
            bool b = false;
            foreach (MarkingTemplateEntity m in myEntitys ?? new MarkingTemplateEntity[0])
            {
                if (m.IsChecked)
                {
                    b = true;
                    str.Append(m.MarkingTemplateContent.Trim().ToString());
                }
            }
            if (b && str != null)
            {
                rtbTeacherComment.AppendText(str.ToString());
            }
            gdModel.Visibility = Visibility.Hidden;
            bdModel.Visibility = Visibility.Hidden;
        }

        public void cmbMarkingTemplate()
        {
            // Reloads the teacher's templates each time the template panel opens and selects the
            // first; a service failure leaves the list empty.
            try
            {
                MarkingTemplateEntity[] datas = myWriteSysService.GetMarkingTemplateByTeaIdEx(WriteSys.Properties.Settings.Default.teaId);
                if (datas != null)
                {
                    this.cmb1.ItemsSource = datas;
                    if (datas.Count() > 0)
                    {
                        this.cmb1.SelectedIndex = 0;
                    }
                }
            }
            catch (Exception ex)
            {
                this.cmb1.ItemsSource = null;
            }
        }

        /// <summary>
        /// 录入模板
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnModel_Click(object sender, RoutedEventArgs e)
        {
            cmbMarkingTemplate();
            bdModel.Visibility = Visibility.Visible;
            gdModel.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// 标记差句
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rabtnPoor_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The update runs on every click, so selecting the option again resends it.
                if (myStuExerEntity != null)
                {
                    StuExer stuExtr = ConvertEntity();
                    stuExtr.IfShared = (int)ShareState.Poor;
                    bool flag = myWriteSysService.UpdateStuExer(stuExtr);
                    if (flag)
                    {
                        MessageBox.Show("标记错误例句成功！");
                        this.gdShare.Visibility = Visibility.Hidden;
                        this.bdShare.Visibility = Visibility.Hidden;
                    }
                }
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// 标记优秀范文
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rabtnExcellent_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (myStuExerEntity != null)
                {
                    StuExer stuExtr = ConvertEntity();
                    stuExtr.IfShared = (int)ShareState.Acute;
                    bool flag = myWriteSysService.UpdateStuExer(stuExtr);
                    if (flag)
                    {
                        MessageBox.Show("标记优秀例句成功！");
                        this.gdShare.Visibility = Visibility.Hidden;
                        this.bdShare.Visibility = Visibility.Hidden;
                    }

                }
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// 内容分析
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAnalysis_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Opens the analysis window modally with both the stored XAML and the plain text
                // currently shown in Viewer.
                DocAnalysisEx m = new DocAnalysisEx();
                m.tempDocStr = myStuExerEntity.StuExerContent;
                FlowDocument doc = (FlowDocument)Viewer.Document;//获取流文档    
                TextRange txtRange = new TextRange(doc.ContentStart, doc.ContentEnd);//拷贝  
                m.DocText = txtRange.Text;
                m.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
                m.ShowDialog();
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>朗读范文
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void imgReadTheWord_MouseUp(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // The outer action starts on a thread-pool thread through delegate BeginInvoke and
                // immediately queues the real work back to the UI thread, because Viewer's
                // document may only be read there. The catch sees only errors from starting the
                // action, not from reading or speaking the text.
                new Action(() =>
                {
                    this.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        FlowDocument readDoc = (FlowDocument)Viewer.Document;
                        WriterControl.Speech.readText(new TextRange(readDoc.ContentStart, readDoc.ContentEnd).Text);
                    }), null);
                }).BeginInvoke(null, null);
            }
            catch (Exception ex)
            {
                WriteSysUtil.WriteSysLog.PrintLog(ex.Message, "imgReadTheWord_MouseUp", "WordMemory.xaml");
            }
        }

        public void LoadMachineMark(string machineContent, int machineScore)
        {
            // Lets another window push a machine result into the form: the comment is appended and
            // the score replaces the box's text. MachineContent and MachineScore are not set here,
            // so BtnExecution saves these values only through the teacher fields.
            try
            {
                rtbTeacherComment.AppendText(machineContent);
                tbkTeacherScore.Text = machineScore.ToString();
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// 转换学生作业实体
        /// </summary>
        /// <returns></returns>
        private StuExer ConvertEntity()
        {
            // Copies the stored record into a StuExer for the service; with no entity an empty
            // StuExer is returned. StuMemo and IntPrepareOne are not copied, unlike the copy built
            // in BtnExecution.
            StuExer stuexer = new StuExer();
            if (myStuExerEntity != null)
            {
                stuexer.StuExerID = myStuExerEntity.StuExerID;
                stuexer.CommentState = myStuExerEntity.CommentState;
                stuexer.CommentText = myStuExerEntity.CommentText;
                stuexer.DeadLine = myStuExerEntity.DeadLine;
                stuexer.ExerState = myStuExerEntity.ExerState;
                stuexer.HandWriteText = myStuExerEntity.HandWriteText;
                stuexer.IfShared = myStuExerEntity.IfShared;
                stuexer.MachineComment = myStuExerEntity.MachineComment;
                stuexer.MachineScore = myStuExerEntity.MachineScore;
                stuexer.StuExerContent = myStuExerEntity.StuExerContent;
                stuexer.StuExerID = myStuExerEntity.StuExerID;
                stuexer.StuExerSubmitTime = myStuExerEntity.StuExerSubmitTime;
                stuexer.StuExerTitle = myStuExerEntity.StuExerTitle;
                stuexer.SysUserID = myStuExerEntity.SysUserID;
                stuexer.TeacherComment = myStuExerEntity.TeacherComment;
                stuexer.TeacherScore = myStuExerEntity.TeacherScore;
                stuexer.TeachExerID = myStuExerEntity.TeachExerID;
                stuexer.WriteCount = myStuExerEntity.WriteCount;
                stuexer.OperationPath = myStuExerEntity.OperationPath;
                stuexer.ifAssistant = myStuExerEntity.ifAssistant;
                stuexer.ifOutline = myStuExerEntity.ifOutline;
                stuexer.ifOutOfDate = myStuExerEntity.ifOutOfDate;
                stuexer.CorrectNum = myStuExerEntity.CorrectNum;
                stuexer.isOutline = myStuExerEntity.isOutline;
                stuexer.IntPrepareTwo = myStuExerEntity.IntPrepareTwo;
                stuexer.StringPrepareOne = myStuExerEntity.StringPrepareOne;
            }
            return stuexer;
        }


        private void button1_Click(object sender, RoutedEventArgs e)
        {
            if (myStuExerEntity != null)
            {
                // Fetches the latest record so the outline path is current, and stores it in user
                // settings for the navigation page it opens; settings are saved only when the path
                // is not null, otherwise a message is shown.
                StuExer testStuExer = myWriteSysService.GetStuExerById(myStuExerEntity.StuExerID);
                WriteSys.Properties.Settings.Default.OperationPath = testStuExer.OperationPath;
                if (WriteSys.Properties.Settings.Default.OperationPath != null)
                {
                    WriteSys.Properties.Settings.Default.Save();

                    NavigationWindow st = new NavigationWindow();
                    st.Source = new Uri("BookvarNavigation.xaml", UriKind.Relative);
                    st.Show();
                }
                else
                {
                    MessageBox.Show("没有作业提纲");
                }
            }
        }

        private void btnVoiceRecorder_Click(object sender, RoutedEventArgs e)
        {
            // Opens the recorder window non-modally; BtnExecution later uploads a recording only
            // if a file exists at savedFilePath.
            WriteSys.voiceRecord.MainWindow mian = new WriteSys.voiceRecord.MainWindow();
            mian.Show();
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
            // The source is reassigned on every click from voiceFilePath, which loadVoice points
            // at the local copy; RelativeOrAbsolute accepts either form.
            mediaElement1.Source = new Uri(voiceFilePath, UriKind.RelativeOrAbsolute);
            mediaElement1.Play();
        }

        private void ExerAttachment_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Opens the attachment OnLoaded downloaded, whose local path is in the button's
                // Tag; a missing Tag means OnLoaded did not reach the point of setting it, and a
                // missing file or a failed Process.Start each get their own message.
                Button btn = sender as Button;
                string str = string.Empty;

                if (btn.Tag != null)
                {
                    str = btn.Tag.ToString();
                }
                else
                {
                    MessageBox.Show("文件不存在，有可能是未加载成功，请重新加载本页面！");
                    return;
                }
                if (File.Exists(str))
                {

                    try
                    {

                        Process.Start(str);

                    }
                    catch (Exception ex1)
                    {
                        MessageBox.Show(string.Format("文件打开异常，请手动打开文件{0}！", str));
                    }
                }
                else
                {
                    MessageBox.Show("文件不存在！");
                }

            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "OpenFile_Click", "DoWork");
            }
        }

        private void btnSentenceMark_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                string SentenceILikeProofContentTitle = string.Empty;
                // Review mode opens the read-only sentence detail window, grading mode the
                // sentence-marking window; both receive the displayed plain text, the title and
                // the record id and open modally.
                if (IsView == "view")
                {
                    SentMarkDetail SentMark = new SentMarkDetail();

                    FlowDocument doc = (FlowDocument)Viewer.Document;//获取流文档    
                    TextRange txtRange = new TextRange(doc.ContentStart, doc.ContentEnd);//拷贝     
                    SentMark.stuContent = txtRange.Text;
                    SentMark.stuTitle = tbTitle.Text;
                    SentMark.myStuExerId = myStuExerEntity.StuExerID;
                    SentMark.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
                    SentMark.ShowDialog();
                }
                else
                {
                    SentenceILikeProofContentTitle = string.Empty;
                    SentMark SentMark = new SentMark();

                    FlowDocument doc = (FlowDocument)Viewer.Document;//获取流文档    
                    TextRange txtRange = new TextRange(doc.ContentStart, doc.ContentEnd);//拷贝     
                    SentMark.stuContent = txtRange.Text;
                    SentMark.stuTitle = tbTitle.Text;
                    SentMark.myStuExerId = myStuExerEntity.StuExerID;
                    SentMark.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
                    SentMark.ShowDialog();
                }
            }
            catch (Exception ex)
            {

            }

        }

        private void btnOffTopicTest_Click(object sender, RoutedEventArgs e)
        {
            // Shows the overlay before starting the check; OffTopicDetectionFun sets it again and
            // its completion handler hides it.
            this._loading.Visibility = Visibility.Visible;
            this.OffTopicDetectionFun();
        }

        private void btnHistoryStuExer_Click(object sender, RoutedEventArgs e)
        {
            // Opens the submission history for this record modally; does nothing until the record
            // is loaded.
            if (myStuExerEntity != null)
            {
                StuExerHistoryWindow StuExerHistory = new StuExerHistoryWindow();
                StuExerHistory.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
                StuExerHistory.StuExerId = myStuExerEntity.StuExerID;
                StuExerHistory.ShowDialog();
            }
        }

        #endregion
    }

}
