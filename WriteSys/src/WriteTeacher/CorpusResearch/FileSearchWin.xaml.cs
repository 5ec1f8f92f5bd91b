/*
 * Lets the user pick a text file and search either the system sentence library or the student
 * exercise sentence library with it, using one of four match kinds chosen by radio button. On load
 * the window fills the theme combo from the service and splits the chosen library's sentence count
 * into ranges of 1000. The search button copies the match kind, range page and theme into fields,
 * uploads the file in chunks, reads its trimmed lines into keyLists from a temp copy, then starts
 * one of eight search methods on a background thread with delegate BeginInvoke. Each search method
 * calls the service, rewrites every result's text through convertFileResult, and posts the array
 * back to the UI thread, where a grid shows it and the loading indicator is hidden.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using Microsoft.Win32;
using System.IO;
using WriteSysUtil;
using WriteSysLinq.DB;
using SentLib = WriteSysLinq.DB.SentLib;
using StuExerSent = WriteSysLinq.DB.StuExerSent;
using WriteSys.WriteSysService;
using WriteSysEntity.DB;

namespace WriteSys.WriteTeacher.CorpusResearch
{
    /// <summary>
    /// FileSearchWin.xaml 的交互逻辑
    /// </summary>
    public partial class FileSearchWin : Window
    {
        /// <summary>
        /// SearchMethod is the no-argument shape shared by every search method so button1_Click can
        /// start any of them with BeginInvoke; the display delegates and AnsycMethod give
        /// Dispatcher.BeginInvoke a typed target on the UI thread.
        /// </summary>
        public delegate void SearchMethod();
        public delegate void UIDisplyMethod(SentLib[] sentList);
        public delegate void UIStuDisplyMethod(StuExerSent[] sentList);
        public delegate string AnsycMethod();
        private delegate string GetTextHandle(Control control);

        /// <summary>
        /// One service client, created in the constructor and used both on the UI thread and from
        /// the background search methods.
        /// </summary>
        private WriteSysServiceClient myWriteSysService = null;
        /// <summary>
        /// Holds the Value of the selected range entry, which is the 1-based page of 1000 sentences
        /// (range 1001~2000 gives 2), not a sentence count; set in button1_Click and read by the
        /// search methods.
        /// </summary>
        public int g_StartCount = 0;

        /// <summary>
        /// Copied from the theme combo on each search, even when the student library is chosen and
        /// the combo is disabled; every search method passes it on.
        /// </summary>
        public int g_themeId = 0;

        /// <summary>
        /// One dialog instance for the window's lifetime, so UpLoad can reopen the file last picked
        /// in btnOpen_Click.
        /// </summary>
        Microsoft.Win32.OpenFileDialog openFileDialog = new Microsoft.Win32.OpenFileDialog();

        /// <summary>
        /// Trimmed lines of the chosen file, one key per line; replaced on each search, and the
        /// exact searches rewrite its entries in place with word-boundary markers.
        /// </summary>
        private List<string> keyLists = new List<string>();

        /// <summary>
        /// Server-side relative path returned by the upload; the non-exact search methods pass it
        /// to the service instead of sending the keys themselves.
        /// </summary>
        string newFilePath = string.Empty;

        /// <summary>
        /// 1=精确，2=模糊，3=正则，4=规则
        /// </summary>
        private int type = 0;

        /// <summary>
        /// constructor
        /// </summary>
        public FileSearchWin()
        {
            this.InitializeComponent();
            // The client must exist before Window_Loaded, which calls GetThemes and getConfine on
            // it.
            myWriteSysService = WcfManager.GetWriteSysService();
        }


        /// <summary>
        /// 获取教材基本信息
        /// </summary>
        protected void GetThemes()
        {
            // Any service failure is swallowed, leaving the theme combo empty.
            try
            {
                Theme[] tList = myWriteSysService.GetAllTheme();

                this.ddlThemes.ItemsSource = tList;
                if (tList != null)
                {
                    // Selecting the first theme raises ddlThemes_SelectionChanged, so the ranges
                    // are already rebuilt once before Window_Loaded calls getConfine again.
                    ddlThemes.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
            }

        }

        /// <summary>
        /// 获取语料范围
        /// </summary>
        public void getConfine()
        {
            // Rebuilds the range combo from the size of the selected library; a failure is
            // swallowed and leaves the previous ranges in place.
            try
            {
                int count = 0;
                if (rdSentLib.IsChecked == true)
                {
                    // With no theme selected, theme id 0 is sent to the service.
                    Theme theme = ddlThemes.SelectedItem as Theme;
                    int themeid = 0;
                    if (theme != null)
                    {
                        themeid = theme.ThemeId;
                    }
                    count = myWriteSysService.GetSysLibCountByThemeId(themeid);
                }
                else
                {
                    // The student library count is taken without any theme.
                    count = myWriteSysService.GetAllStuExerSentLibCount();
                }
                List<string> list = new List<string>();
                List<ConfineEntity> confineList = new List<ConfineEntity>();

                string strText = "";
                if (count != 0)
                {
                    // Splits the count into pages of 1000: for count 2500, pageCount is 3 and the
                    // entries read 1~1000, 1001~2000 and 2001~2500 with values 1, 2 and 3.
                    int pageCount = count / 1000 + 1;
                    for (int i = 0; i < pageCount; i++)
                    {
                        // Only the last entry ends at the real count; each earlier one ends at a
                        // full thousand.
                        if (i == pageCount - 1)
                        {
                            strText = i * 1000 + 1 + "~" + count;
                            ConfineEntity ce = new ConfineEntity();
                            ce.Text = strText;
                            ce.Value = (i + 1).ToString();
                            confineList.Add(ce);
                        }
                        else
                        {
                            strText = i * 1000 + 1 + "~" + (i * 1000 + 999 + 1);
                            ConfineEntity ce = new ConfineEntity();
                            ce.Text = strText;
                            ce.Value = (i + 1).ToString();
                            confineList.Add(ce);
                        }
                    }
                }
                else
                {
                    // An empty library still gets one placeholder entry with value 1, so there is
                    // always a selection and a page number.
                    ConfineEntity ce = new ConfineEntity();
                    ce.Text = "无数据";
                    ce.Value = (1).ToString();
                    confineList.Add(ce);
                }

                ddlConfine.ItemsSource = confineList;
                // The list holds at least one entry on every path above, so the first range is
                // selected.
                if (confineList.Count > 0)
                {
                    ddlConfine.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
            }

        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Themes are loaded first because the system library count depends on the selected
            // theme.
            GetThemes();
            getConfine();
        }

        private void UpdateUI(SentLib[] sentList)
        {
            this._loading.Visibility = Visibility.Collapsed;
            this.gvSentLib.ItemsSource = sentList;
        }
        private void UpdateStuUI(StuExerSent[] StuSentList)
        {
            this._loading.Visibility = Visibility.Collapsed;
            this.gvStuExerSentLib.ItemsSource = StuSentList;
        }

        /// <summary>
        /// Returns a dummy string only to match AnsycMethod; it is queued at SystemIdle, so it runs
        /// after the Normal-priority grid update.
        /// </summary>
        private string Collapsed_loading()
        {
            this._loading.Visibility = Visibility.Collapsed;
            return "2";

        }

        /// <summary>
        /// Gathers every search input from the controls into fields on the UI thread before
        /// starting the background search, because the search methods read those fields rather than
        /// the controls.
        /// </summary>
        private void button1_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(txtFilePath.Text))
                {
                    MessageBox.Show("请选择文件！");
                    return;
                }
                //查询类型
                if (rb1.IsChecked == true)
                {
                    // The checks run in order, so the last checked button wins; when none is
                    // checked, type keeps its value from the previous search, which is 0 before
                    // the first one.
                    type = 1;
                }
                if (rb2.IsChecked == true)
                {
                    type = 2;
                }
                if (rb3.IsChecked == true)
                {
                    type = 3;
                }
                if (rb4.IsChecked == true)
                {
                    type = 4;
                }
                //显示正在加载的进度条
                this._loading.Visibility = Visibility.Visible;
                // The range Value is parsed as an int page number; Convert.ToInt32 throws on a
                // non-numeric value, and the catch below hides the indicator and shows the
                // message.
                ConfineEntity confine = ddlConfine.SelectedItem as ConfineEntity;
                if (confine != null)
                {
                    this.g_StartCount = Convert.ToInt32(confine.Value);
                }
                Theme theme = ddlThemes.SelectedItem as Theme;
                if (theme != null)
                {
                    g_themeId = theme.ThemeId;
                }
                //上传文件
                if (type != 0)
                {
                    string newFileName = "";
                    FileUploadMessage fileMessage = new FileUploadMessage();
                    string fileName = this.txtFilePath.Text.Trim();
                    // Uploads the file picked in the dialog, not whatever path the text box holds;
                    // only RelativePath from the returned message is kept.
                    int code = UpLoad(openFileDialog, out newFileName, out fileMessage);
                    newFilePath = fileMessage.RelativePath;
                }
                // keyLists is rebuilt from a temp copy of the text-box path before any search
                // starts, so the background method sees this search's keys.
                keyLists.Clear();
                keyLists = GetFileList(test());
                // rdSentLib checked gives 0 for the system library; anything else gives 1 for the
                // student exercise library.
                int librarytype = rdSentLib.IsChecked == true ? 0 : 1;
                if (librarytype == 0)
                {
                    gvSentLib.Visibility = Visibility.Visible;
                    gvStuExerSentLib.Visibility = Visibility.Collapsed;
                }
                if (librarytype == 1)
                {
                    gvSentLib.Visibility = Visibility.Collapsed;
                    gvStuExerSentLib.Visibility = Visibility.Visible;
                }
                // Each of the four match kinds has one method per library; delegate BeginInvoke
                // runs it on a thread-pool thread so the window stays responsive, and errors there
                // are handled inside that method.
                if (type == 1)
                {
                    //精确查询
                    if (librarytype == 0)
                    {
                        SearchMethod sm = new SearchMethod(CorpusExactLimitDataSource);
                        sm.BeginInvoke(null, null);
                    }
                    if (librarytype == 1)
                    {
                        SearchMethod sm = new SearchMethod(StuExerCorpusExactLimitDataSource);
                        sm.BeginInvoke(null, null);
                    }
                }
                if (type == 2)
                {
                    //模糊查询
                    if (librarytype == 0)
                    {
                        SearchMethod sm = new SearchMethod(CorpusVagueLimitDataSource);
                        sm.BeginInvoke(null, null);
                    }
                    if (librarytype == 1)
                    {
                        SearchMethod sm = new SearchMethod(StuExerCorpusVagueLimitDataSource);
                        sm.BeginInvoke(null, null);
                    }
                }

                if (type == 3)
                {
                    //正则查询
                    if (librarytype == 0)
                    {
                        SearchMethod sm = new SearchMethod(CorpusRegexDataSource);
                        sm.BeginInvoke(null, null);
                    }
                    if (librarytype == 1)
                    {
                        SearchMethod sm = new SearchMethod(StuExerCorpusRegexDataSource);
                        sm.BeginInvoke(null, null);
                    }
                }

                if (type == 4)
                {
                    //规则
                    if (librarytype == 0)
                    {
                        SearchMethod sm = new SearchMethod(CorpusRuleDataSource);
                        sm.BeginInvoke(null, null);
                    }
                    if (librarytype == 1)
                    {
                        SearchMethod sm = new SearchMethod(StuExerCorpusRuleDataSource);
                        sm.BeginInvoke(null, null);
                    }
                }

            }
            catch (Exception ex)
            {
                // Only errors raised before the background search starts reach here.
                this._loading.Visibility = Visibility.Collapsed;
                MessageBox.Show(ex.Message);
            }

        }



        #region 预料规则

        /// <summary>
        /// Runs on a background thread. Asks the service to search the system library with the
        /// uploaded file path, the match type, page and theme, then replaces each result's SrcSent
        /// with the text convertFileResult returns for it and the key lines.
        /// </summary>
        protected void CorpusRuleDataSource()
        {
            SentLib[] list = null;
            try
            {
                String textFillPath = newFilePath;
                string resultFile = "";
                int startCount = this.g_StartCount;
                int themeId = g_themeId;
                Int32 total = this.myWriteSysService.CorpusFileSearch(out list, out resultFile, type, textFillPath, startCount, themeId);

                int j = 0;
                // A null result array makes the foreach throw; the catch shows the message and the
                // null array is still sent to the grid.
                foreach (SentLib slib in list)
                {
                    string word = "";
                    myWriteSysService.convertFileResult(out word, type, slib.SrcSent.ToString(), keyLists.ToArray());
                    list[j].SrcSent = word;
                    j++;
                }

            }
            catch (Exception ex)
            {
                // The message box is opened through the dispatcher because this method is not on
                // the UI thread.
                this.Dispatcher.BeginInvoke(new Action(() => MessageBox.Show(ex.Message)));
            }
            // Both posts are made whether or not the search failed, so the indicator is hidden in
            // either case.
            this.Dispatcher.BeginInvoke(DispatcherPriority.SystemIdle, new AnsycMethod(Collapsed_loading));
            UIDisplyMethod ud = new UIDisplyMethod(UpdateUI);
            // Normal priority is higher than SystemIdle, so the grid update runs before
            // Collapsed_loading.
            this._loading.Dispatcher.BeginInvoke(DispatcherPriority.Normal, ud, list);
        }
        #endregion


        #region 预料正则
        /// <summary>
        /// Same flow as CorpusRuleDataSource with the regex type: the service receives the uploaded
        /// file path, and the key lines are used only for convertFileResult.
        /// </summary>
        protected void CorpusRegexDataSource()
        {
            SentLib[] list = null;
            try
            {
                String textFillPath = newFilePath;
                string resultFile = "";
                int startCount = this.g_StartCount;
                int themeId = g_themeId;
                Int32 total = this.myWriteSysService.CorpusFileSearch(out list, out resultFile, type, textFillPath, startCount, themeId);

                int j = 0;
                foreach (SentLib slib in list)
                {
                    string word = "";
                    myWriteSysService.convertFileResult(out word, type, slib.SrcSent.ToString(), keyLists.ToArray());
                    list[j].SrcSent = word;
                    j++;
                }
            }
            catch (Exception ex)
            {
                this.Dispatcher.BeginInvoke(new Action(() => MessageBox.Show(ex.Message)));
            }
            this.Dispatcher.BeginInvoke(DispatcherPriority.SystemIdle, new AnsycMethod(Collapsed_loading));
            UIDisplyMethod ud = new UIDisplyMethod(UpdateUI);
            this._loading.Dispatcher.BeginInvoke(DispatcherPriority.Normal, ud, list);
        }
        #endregion


        #region 预料精确
        /// <summary>
        /// Unlike the file-based searches, this sends the key lines themselves to
        /// CorpusFileSearchEx instead of the uploaded path.
        /// </summary>
        protected void CorpusExactLimitDataSource()
        {
            SentLib[] list = null;
            try
            {
                String textFillPath = "";
                int startCount = this.g_StartCount;
                int themeId = g_themeId;
                //精确匹配
                for (int i = 0; i < keyLists.Count(); i++)
                {
                    // Wraps each key in the regex word boundary \b, so key cat becomes \bcat\b and
                    // does not match inside category; the shared keyLists is edited in place, so
                    // convertFileResult below also gets the wrapped keys.
                    keyLists[i] = "\\b" + keyLists[i] + "\\b";
                }

                // textFillPath is only an out value here.
                Int32 total = this.myWriteSysService.CorpusFileSearchEx(out list, out textFillPath, type, keyLists.ToArray(), startCount, themeId);
                int j = 0;
                foreach (SentLib slib in list)
                {
                    string word = "";
                    myWriteSysService.convertFileResult(out word, type, slib.SrcSent.ToString(), keyLists.ToArray());
                    list[j].SrcSent = word;
                    j++;
                }
            }
            catch (Exception ex)
            {
                this.Dispatcher.BeginInvoke(new Action(() => MessageBox.Show(ex.Message)));
            }
            this.Dispatcher.BeginInvoke(DispatcherPriority.SystemIdle, new AnsycMethod(Collapsed_loading));
            UIDisplyMethod ud = new UIDisplyMethod(UpdateUI);
            this._loading.Dispatcher.BeginInvoke(DispatcherPriority.Normal, ud, list);
        }
        #endregion

        #region 预料模糊
        /// <summary>
        /// Same flow as CorpusRuleDataSource with the vague-match type and the uploaded file path.
        /// </summary>
        protected void CorpusVagueLimitDataSource()
        {
            SentLib[] list = null;
            try
            {
                String textFillPath = newFilePath;
                string resultFile = "";
                int startCount = this.g_StartCount;
                int themeId = g_themeId;
                Int32 total = this.myWriteSysService.CorpusFileSearch(out list, out resultFile, type, textFillPath, startCount, themeId);

                int j = 0;
                foreach (SentLib slib in list)
                {
                    string word = "";
                    myWriteSysService.convertFileResult(out word, type, slib.SrcSent.ToString(), keyLists.ToArray());
                    list[j].SrcSent = word;
                    j++;
                }
            }
            catch (Exception ex)
            {
                this.Dispatcher.BeginInvoke(new Action(() => MessageBox.Show(ex.Message)));
            }
            this.Dispatcher.BeginInvoke(DispatcherPriority.SystemIdle, new AnsycMethod(Collapsed_loading));
            UIDisplyMethod ud = new UIDisplyMethod(UpdateUI);
            this._loading.Dispatcher.BeginInvoke(DispatcherPriority.Normal, ud, list);
        }
        #endregion

        private void btnOpen_Click(object sender, RoutedEventArgs e)
        {
            Nullable<bool> result = openFileDialog.ShowDialog();
            // Only a confirmed dialog changes the path; cancelling keeps the earlier text.
            if (result == true)
            {
                txtFilePath.Text = openFileDialog.FileName;
            }
        }

        /// <summary>
        /// 上传文件
        /// </summary>
        /// <param name="dialog"></param>
        /// <param name="newFileName"></param>
        /// <param name="file"></param>
        /// <returns></returns>
        private int UpLoad(OpenFileDialog dialog, out string newFileName, out FileUploadMessage file)
        {
            // Sends the file in chunks of up to 10240 bytes, each call returning the message used
            // for the next round, so the loop ends only when the returned Offset reaches Length; a
            // 25000-byte file goes as 10240, 10240 and 4520 bytes.
            Stream fileToUpload = null;
            int chunkSize = 10240;
            fileToUpload = dialog.OpenFile();
            file = new FileUploadMessage();
            string fileName = dialog.SafeFileName;
            // A file name without a dot gives index -1, and Substring throws.
            int index = fileName.LastIndexOf(".");
            string suff = fileName.Substring(index, fileName.Length - index);
            // Keeps the base name and extension with a timestamp between them, so report.txt
            // becomes report_ followed by the yyyyMMddhhmmss stamp and .txt; hh is the 12-hour
            // clock hour.
            newFileName = string.Format("{0}_{1}", fileName.Substring(0, index), DateTime.Now.ToString("yyyyMMddhhmmss")) + suff;
            file.Name = newFileName;
            file.Length = fileToUpload.Length;
            // Returns 1 without sending anything when Length already equals the message's starting
            // Offset; a finished upload returns 0.
            if (file.Length == file.Offset)
            {
                return 1;
            }
            while (!(file.Length == file.Offset))
            {
                if (file.Length - file.Offset > chunkSize)
                    file.Data = new byte[chunkSize];
                else
                    file.Data = new byte[file.Length - file.Offset];
                // Position is set from Offset each round, so each read follows the progress the
                // service reports rather than the stream's own position.
                fileToUpload.Position = file.Offset;
                fileToUpload.Read(file.Data, 0, file.Data.Length);
                file = this.myWriteSysService.UploadFile(file, "临时文件");
            }
            fileToUpload.Close();
            return 0;
        }
        /// <summary>
        /// 上传文件
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        private int UpLoadFile(string fileName, out string newFileName, out FileUploadMessage file)
        {
            // Same chunked upload as UpLoad, but it opens the file by path, takes its length from
            // FileInfo, and also closes the stream on the early return.
            Stream fileToUpload = null;
            int chunkSize = 10240;
            file = new FileUploadMessage();
            int index = fileName.LastIndexOf(".");
            string suff = fileName.Substring(index, fileName.Length - index);
            newFileName = string.Format("{0}_{1}", fileName.Substring(0, index), DateTime.Now.ToString("yyyyMMddhhmmss")) + suff;
            FileInfo fileInfo = new FileInfo(fileName);
            file.Name = newFileName;
            file.Length = fileInfo.Length;
            fileToUpload = new FileStream(fileName, FileMode.Open, FileAccess.Read);
            if (file.Length == file.Offset)
            {
                fileToUpload.Close();
                return 1;
            }
            while (!(file.Length == file.Offset))
            {
                if (file.Length - file.Offset > chunkSize)
                    file.Data = new byte[chunkSize];
                else
                    file.Data = new byte[file.Length - file.Offset];
                fileToUpload.Position = file.Offset;
                fileToUpload.Read(file.Data, 0, file.Data.Length);
                file = this.myWriteSysService.UploadFile(file, "临时文件");
            }
            fileToUpload.Close();
            return 0;
        }


        /// <summary>
        /// 获取上传文件数据
        /// </summary>
        protected List<string> GetFileList(string FilePath)
        {
            // Reads every line in file order, trimmed; blank lines stay as empty strings. Any
            // error is swallowed and the lines read so far are returned, possibly none.
            List<string> resultLists = new List<string>();
            try
            {
                StreamReader sr = new StreamReader(FilePath);
                while (sr.Peek() > -1)
                {
                    string nline = sr.ReadLine();
                    resultLists.Add(nline.Trim());
                }
                sr.Close();
            }
            catch (Exception ex)
            {
            }
            return resultLists;
        }

        protected string test()
        {
            // Copies the text-box file to the user's temp folder and returns the copy's full path,
            // which GetFileList then reads.
            string fileName = txtFilePath.Text;
            // A path without a dot gives index -1, and Substring throws.
            int index = fileName.LastIndexOf(".");
            string suff = fileName.Substring(index, fileName.Length - index);
            // The copy goes to the temp folder under a timestamp name. File.Copy does not
            // overwrite, so a second copy within the same second throws, and button1_Click's catch
            // shows it.
            string newFileName = DateTime.Now.ToString("yyyyMMddhhmmss") + suff;
            string tmpPath = System.IO.Path.GetTempPath();
            // This local newFilePath shadows the field of the same name, so the field keeps the
            // uploaded relative path.
            string newFilePath = tmpPath + newFileName;
            System.IO.File.Copy(fileName, newFilePath);

            return newFilePath;
        }
        private void gvSentLib_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            // GetIndex is 0-based, so the first row is headed 1.
            e.Row.Header = e.Row.GetIndex() + 1;
        }

        #region 学生作文
        #region 学生作文正则
        /// <summary>
        /// Student-library counterpart of CorpusRegexDataSource: it searches StuExerSent records,
        /// rewrites SentContent instead of SrcSent, and hands the array to UpdateStuUI.
        /// </summary>
        protected void StuExerCorpusRegexDataSource()
        {
            StuExerSent[] list = null;
            try
            {
                String textFillPath = newFilePath;
                string resultFile = "";
                int startCount = this.g_StartCount;
                int themeId = g_themeId;
                Int32 total = this.myWriteSysService.StuExerCorpusFileSearch(out list, out resultFile, type, textFillPath, startCount, themeId);

                int j = 0;
                foreach (StuExerSent slib in list)
                {
                    string word = "";
                    myWriteSysService.convertFileResult(out word, type, slib.SentContent.ToString(), keyLists.ToArray());
                    list[j].SentContent = word;
                    j++;
                }
            }
            catch (Exception ex)
            {
                this.Dispatcher.BeginInvoke(new Action(() => MessageBox.Show(ex.Message)));
            }
            this.Dispatcher.BeginInvoke(DispatcherPriority.SystemIdle, new AnsycMethod(Collapsed_loading));
            UIStuDisplyMethod ud = new UIStuDisplyMethod(UpdateStuUI);
            this._loading.Dispatcher.BeginInvoke(DispatcherPriority.Normal, ud, list);
        }
        #endregion


        #region 学生作文规则

        /// <summary>
        /// Student-library counterpart of CorpusRuleDataSource, using StuExerCorpusFileSearch with
        /// the uploaded path.
        /// </summary>
        protected void StuExerCorpusRuleDataSource()
        {
            StuExerSent[] list = null;
            try
            {
                String textFillPath = newFilePath;
                string resultFile = "";
                int startCount = this.g_StartCount;
                int themeId = g_themeId;
                Int32 total = this.myWriteSysService.StuExerCorpusFileSearch(out list, out resultFile, type, textFillPath, startCount, themeId);

                int j = 0;
                foreach (StuExerSent slib in list)
                {
                    string word = "";
                    myWriteSysService.convertFileResult(out word, type, slib.SentContent.ToString(), keyLists.ToArray());
                    list[j].SentContent = word;
                    j++;
                }

            }
            catch (Exception ex)
            {
                this.Dispatcher.BeginInvoke(new Action(() => MessageBox.Show(ex.Message)));
            }
            this.Dispatcher.BeginInvoke(DispatcherPriority.SystemIdle, new AnsycMethod(Collapsed_loading));
            UIStuDisplyMethod ud = new UIStuDisplyMethod(UpdateStuUI);
            this._loading.Dispatcher.BeginInvoke(DispatcherPriority.Normal, ud, list);
        }
        #endregion
        #region 学生作文精确
        /// <summary>
        /// Student-library counterpart of CorpusExactLimitDataSource: the keys are wrapped in \b in
        /// place and sent directly to StuExerCorpusFileSearchEx.
        /// </summary>
        protected void StuExerCorpusExactLimitDataSource()
        {
            StuExerSent[] list = null;
            try
            {
                String textFillPath = "";
                int startCount = this.g_StartCount;
                int themeId = g_themeId;
                //精确匹配
                for (int i = 0; i < keyLists.Count(); i++)
                {
                    keyLists[i] = "\\b" + keyLists[i] + "\\b";
                }
                Int32 total = this.myWriteSysService.StuExerCorpusFileSearchEx(out list, out textFillPath, type, keyLists.ToArray(), startCount, themeId);
                int j = 0;
                foreach (StuExerSent slib in list)
                {
                    string word = "";
                    myWriteSysService.convertFileResult(out word, type, slib.SentContent.ToString(), keyLists.ToArray());
                    list[j].SentContent = word;
                    j++;
                }
            }
            catch (Exception ex)
            {
                this.Dispatcher.BeginInvoke(new Action(() => MessageBox.Show(ex.Message)));
            }
            this.Dispatcher.BeginInvoke(DispatcherPriority.SystemIdle, new AnsycMethod(Collapsed_loading));
            UIStuDisplyMethod ud = new UIStuDisplyMethod(UpdateStuUI);
            this._loading.Dispatcher.BeginInvoke(DispatcherPriority.Normal, ud, list);
        }
        #endregion

        #region 学生作文模糊
        /// <summary>
        /// Student-library counterpart of CorpusVagueLimitDataSource, using the uploaded path.
        /// </summary>
        protected void StuExerCorpusVagueLimitDataSource()
        {
            StuExerSent[] list = null;
            try
            {
                String textFillPath = newFilePath;
                string resultFile = "";
                int startCount = this.g_StartCount;
                int themeId = g_themeId;
                Int32 total = this.myWriteSysService.StuExerCorpusFileSearch(out list, out resultFile, type, textFillPath, startCount, themeId);

                int j = 0;
                foreach (StuExerSent slib in list)
                {
                    string word = "";
                    myWriteSysService.convertFileResult(out word, type, slib.SentContent.ToString(), keyLists.ToArray());
                    list[j].SentContent = word;
                    j++;
                }
            }
            catch (Exception ex)
            {
                this.Dispatcher.BeginInvoke(new Action(() => MessageBox.Show(ex.Message)));
            }
            this.Dispatcher.BeginInvoke(DispatcherPriority.SystemIdle, new AnsycMethod(Collapsed_loading));
            UIStuDisplyMethod ud = new UIStuDisplyMethod(UpdateStuUI);
            this._loading.Dispatcher.BeginInvoke(DispatcherPriority.Normal, ud, list);
        }
        #endregion
        #endregion

        #region 单选按钮改变事件
        private void rdSentLib_Checked(object sender, RoutedEventArgs e)
        {
            // Switching to the system library rebuilds the ranges for the selected theme and turns
            // the theme combo back on.
            getConfine();
            ddlThemes.IsEnabled = true;

        }

        private void rdStuExerSentLib_Checked(object sender, RoutedEventArgs e)
        {
            // The student library count does not use a theme, so the combo is disabled before the
            // ranges are rebuilt.
            ddlThemes.IsEnabled = false;
            getConfine();

        }
        #endregion

        private void ddlThemes_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The range list depends on the theme's sentence count; this also runs when GetThemes
            // sets the first selection.
            getConfine();
        }
    }
}
