/*
 * Scores a student essay automatically and shows the result in a window. When the window loads
 * with a nonzero TeachExerId, temp runs on a background thread. It fetches the exercise settings,
 * sends the essay text to the service for scoring, and queues UpdateUI on the dispatcher. UpdateUI
 * fills five chart rows, the score box, the comment text and the full-marks label. Submitting
 * copies the comment text and score back to the owning Annotation window. GetCalculateEntity and
 * DeleteDir are separate helpers: the first runs local text analyses and parses their
 * tab-separated output into a CalculateEntity, and the second removes the files in a folder.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.DataVisualization.Charting;
using System.Windows.Documents;
using WriteSys.WriteSysService;
using WriteWord;
using System.Windows.Threading;
using LangAnalysis;
using System.IO;

namespace WriteSys.WriteTeacher.WriteStuExer
{
    public partial class MachineMark : Window
    {
        //循环方法
        public delegate void AnalysisMethod();

        /// <summary>
        /// Matches Collapsed_loading, which is queued through Dispatcher.BeginInvoke; the returned
        /// DispatcherOperation is ignored, so the string result is never read.
        /// </summary>
        public delegate string AnsycMethod();

        /// <summary>
        /// Signature used to queue UpdateUI on the dispatcher from the background thread.
        /// </summary>
        public delegate void NormalMethod();

        //批改线程运行状态
        private int IsRuning = 0; 

        //每次评完分的信息
        public UniversitySource myUniversitySource = new UniversitySource();

        /// <summary>
        /// The service client is created once per window and later used by temp on a background
        /// thread.
        /// </summary>
        public MachineMark()
        { 
            InitializeComponent();

            myWriteSysService = WcfManager.GetWriteSysService();
        }

        // Chart & collections to manage series/IDs for extra visuals
        Chart[] _charts = null;
        
        // Collections of series definitions
        DefinitionSeries[] _stackedSeries = null;
        /// <summary>
        /// Holds the last series of each chart, captured in UpdateUI before
        /// UpdateChartAllowingAxisChanges clears the charts and re-adds only these series.
        /// </summary>
        DefinitionSeries[] _stacked100Series = null;
        // The actual data for this sample.
        MultiDataValue[] _data = new MultiDataValue[5];

        /// <summary>
        /// Plain essay text, sent for scoring in temp and also handed to the analysis window.
        /// </summary>
        public string strDocument { get; set; }
        /// <summary>
        /// Only passed on to the analysis window as its tempDocStr.
        /// </summary>
        public string xmlDocument { get; set; }
        public string docTitle { get; set; }
        /// <summary>
        /// Zero makes Window_Loaded skip scoring, so the charts and score are not filled.
        /// </summary>
        public int TeachExerId { get; set; }

        private WriteSys.WriteSysService.WriteSysServiceClient myWriteSysService = null;

        private void btnSubmit_Click(object sender, RoutedEventArgs e)
        {
            TextRange myTextRange;
            myTextRange = new TextRange(rtbMachineContent.Document.ContentStart, rtbMachineContent.Document.ContentEnd);

            // The cast throws InvalidCastException unless the window was opened with an Annotation
            // as its Owner.
            Annotation Anno = (Annotation)this.Owner;
            Anno.MachineContent = myTextRange.Text;
            // An empty score box is sent as a score of 0 instead of failing to parse.
            if (tbkTeacherScore.Text == "" || tbkTeacherScore.Text == null)
            {
                tbkTeacherScore.Text = "0";
            }
            // The owner gets the comment text and score through LoadMachineMark before its
            // MachineScore is set.
            Anno.LoadMachineMark(myTextRange.Text, Convert.ToInt32(tbkTeacherScore.Text));
            Anno.MachineScore = Convert.ToInt32(tbkTeacherScore.Text);
            this.Close();
        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Background worker started by Window_Loaded. It sets IsRuning to 1 and reads the
        /// exercise's category and word count. It then scores strDocument through the service and
        /// hands all UI work to the dispatcher, because controls may only be touched on their own
        /// thread. IsRuning ends at 2 whether the run succeeded or threw.
        /// </summary>
        private void temp()
        {
            try
            {
                IsRuning = 1;
                WriteSysEntity.DB.TeachExer teachExer = myWriteSysService.GetTeachExerByID(this.TeachExerId);
                // A null exercise skips scoring and both dispatcher calls, so the loading panel
                // stays visible. The same happens if any step throws before the dispatch, since
                // the empty catch absorbs it.
                if (teachExer != null)
                {
                    // CategoryID becomes the level and WordNum the expected word count.
                    WriteWord.MachineScore.DocParameter doc = new WriteWord.MachineScore.DocParameter
                    {                                     
                        level = Convert.ToInt32(teachExer.CategoryID),
                        Standard_WordCount = Convert.ToInt32(teachExer.WordNum),                                       
                        inputStr = this.strDocument,
                        egScores = 100,     //临时创造的， 判断 是否 现实 建议 楼下。
                        userid = 1
                    };
                    // Blocking service call; its result replaces myUniversitySource, which
                    // UpdateUI reads next.
                    myUniversitySource = myWriteSysService.AutoCalculateDoc(doc);

                    // Queued at SystemIdle, so it runs after the Normal-priority UpdateUI below,
                    // which has already hidden the loading panel.
                    this.Dispatcher.BeginInvoke(DispatcherPriority.SystemIdle, new AnsycMethod(this.Collapsed_loading));
                    NormalMethod nm = new NormalMethod(UpdateUI);
                    this.Dispatcher.BeginInvoke(DispatcherPriority.Normal, nm);
                    
                }
            }
            catch (Exception e)
            {                            
            }
            //批改结束
            IsRuning = 2;
        }


        //更新界面
        private void UpdateUI()
        {

            // Runs on the UI thread after temp's service call has returned.
            _loading.Visibility = Visibility.Collapsed;
            // The series must be read from the charts before UpdateChartAllowingAxisChanges clears
            // them.
            _charts = new[] { StackedColumnChart };
            // Get collections of the series for each of the different charts in order to update all
            _stackedSeries = _charts.Select(c => c.Series.First()).Cast<DefinitionSeries>().ToArray();
            _stacked100Series = _charts.Select(c => c.Series.Last()).Cast<DefinitionSeries>().ToArray();

            // Fresh row objects are created on each call, then set as the DataContext before their
            // values are filled.
            for (int i = 0; i < _data.Length; i++)  // 初始化所有的数据
            {
                _data[i] = new MultiDataValue();
            }
            this.DataContext = _data;

            //开始赋值
            for (int i = 0; i < _data.Count(); i++)
            {
                double dData = 0;
                double dAllDou = 0;
                string showName = string.Empty;
                Brush brushColor = new SolidColorBrush { Color = Colors.Brown };

                // The index picks the category: 0 article norms (purple), 1 word choice (cyan), 2
                // organisation (green), 3 theme (orange), 4 fluency (red). Each label shows that
                // category's full marks.
                switch (i)
                {
                    case 4://流利
                        showName = string.Format("流利程度(总分{0}分)", myUniversitySource.FDScore);
                        dData = myUniversitySource.DouFD;
                        dAllDou = myUniversitySource.FDScore;
                        brushColor = new SolidColorBrush((Color)ColorConverter.ConvertFromString("Red"));
                        break;
                    case 3://主题
                        showName = string.Format("主题思想(总分{0}分)", myUniversitySource.TATSCorse);
                        dData = myUniversitySource.DouTAT;
                        dAllDou = myUniversitySource.TATSCorse;
                        brushColor = new SolidColorBrush((Color)ColorConverter.ConvertFromString("Orange"));
                        break;
                    case 2://架构
                        showName = string.Format("组织架构(总分{0}分)", myUniversitySource.aFWScore);
                        dData = myUniversitySource.DourAFW;
                        dAllDou = myUniversitySource.aFWScore;
                        brushColor = new SolidColorBrush((Color)ColorConverter.ConvertFromString("Green"));
                        break;
                    case 1://选词
                        showName = string.Format("词汇选择(总分{0}分)", myUniversitySource.GSScore);
                        dData = myUniversitySource.DourGS;
                        dAllDou = myUniversitySource.GSScore;
                        brushColor = new SolidColorBrush((Color)ColorConverter.ConvertFromString("Cyan"));
                        break;
                    case 0://规范
                        showName = string.Format("文章规范(总分{0}分)", myUniversitySource.ACScore);
                        dData = myUniversitySource.DourSSo;
                        dAllDou = myUniversitySource.ACScore;
                        brushColor = new SolidColorBrush((Color)ColorConverter.ConvertFromString("Purple"));
                        break;
                }

                // A negative earned score is shown as zero.
                if (dData < 0)
                {
                    dData = 0;
                }
                // Value B is the part of the full marks not earned, stacked above the earned part
                // A. For example, full 20 and earned 14 give A 14 and B 6, while earned 25 gives B
                // 0 after the clamp below.
                dAllDou = dAllDou - dData;
                if (dAllDou < 0)
                {
                    dAllDou = 0;
                }

                _data[i].IndependentValue = showName;
                _data[i].DependentValueA = dData;
                _data[i].DependentValueB = dAllDou;
                _data[i].FavoriteColor = brushColor;
            }

            //得分情况
            tbkTeacherScore.Text = myUniversitySource.douAll.ToString();
            //评语
            rtbMachineContent.AppendText(myUniversitySource.PingYu + "\r");
            //满分
            textBlock3.Text = string.Format("总共{0}分", myUniversitySource.ASScore);
            // Rebuilds the chart with the captured series so that it redraws with the new row
            // values.
            UpdateChartAllowingAxisChanges(null);
        }

        private string Collapsed_loading()
        {
            _loading.Visibility = Visibility.Collapsed;
            // Returned only to fit AnsycMethod.
            return "2";
        }

        private void btnAnalysis_Click(object sender, RoutedEventArgs e)
        {
            // Opens the text analysis window modally with both document forms; this window waits
            // until it closes.
            DocAnalysisEx docAnalysis = new DocAnalysisEx();
            docAnalysis.tempDocStr = xmlDocument;
            docAnalysis.DocText = strDocument;
            docAnalysis.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            docAnalysis.ShowDialog();

        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Resets the running flag before a new scoring run may start.
            IsRuning = 0;

            if (this.TeachExerId != 0)
            {

                _loading.Visibility = Visibility.Visible;
                AnalysisMethod ami = new AnalysisMethod(temp);
                // Delegate BeginInvoke runs temp on a thread pool thread, so the window stays
                // responsive during the service call; no callback is passed.
                ami.BeginInvoke(null, null);
            }
        }
       
        private void DoUpdateTextBlock()
        {
            // Invoke at Send priority blocks the caller until temp has run on the UI thread, so
            // the service call also runs there. temp's queued UpdateUI runs only after this
            // delegate finishes, and the loading panel is hidden right after temp returns.
            this.Dispatcher.Invoke(DispatcherPriority.Send, new Action(delegate { temp(); _loading.Visibility = Visibility.Collapsed; }));
        }

        /// <summary>
        /// This is a helper method that will update all charts, clearing their series
        /// and re-adding them based upon our _stacked100Series collection
        /// </summary>
        /// <param name="action">Optional delegate invoked between clearing and re-adding the series</param>
        private void UpdateChartAllowingAxisChanges(Action action)
        {
            // Clear all series
            foreach (Chart c in _charts)
            {
                // Clearing first lets the optional delegate change axes while the charts hold no
                // series.
                c.Series.Clear();
            }

            // Invoke the delegate that will set the axes of each appropriately
            if (action != null)
            {
                action.Invoke();
            }

            // Add the series of stacked charts to the charts
            for (int i = 0; i < _charts.Length; i++)
            {
                // Chart i gets series i, so _stacked100Series must be as long as _charts.
                _charts[i].Series.Add(_stacked100Series[i]);

            }
        }

        #region 批改计算
        
        //获取计算结果
        public WriteSysUtil.CalculateEntity GetCalculateEntity(string aSent)
        {
            // Returned even when analysis fails, with only the fields set before the failure; the
            // outer catch swallows any exception.
            WriteSysUtil.CalculateEntity objEntity = new WriteSysUtil.CalculateEntity();
            try
            {
                LoaclAnalysis objLocal = new LoaclAnalysis();
                // The folder named in the local user settings where the analysis works.
                string localDataPath= WriteSysUtil.ReadUserData.GetXmlElementValue("localUser", "localDataPath");

                //要先删除用户选的路径下有statstable.txt，再分析。否则找不到文件
                if (!Directory.Exists(localDataPath))
                {
                    Directory.CreateDirectory(localDataPath);
                }
                // Only the stale statstable.txt is removed; other files and subfolders stay.
                File.Delete(Path.Combine(localDataPath.Trim(), "statstable.txt"));

                // Only one analysis type is listed. With more entries, each pass would overwrite
                // strlLocResult and keep just the last result.
                string[] strInfo = { "WMGrade"};//创造一个变量数组
                List<string> strlLocResult = new List<string>();

                foreach (string s in strInfo)
                {
                    string _strTypeName = s;
                    strlLocResult = objLocal.ExecuteAnalysisEx(aSent, _strTypeName).ToList();  
                }

                int n = 0;
                foreach (string s in strlLocResult)
                {
                    string _strTemp = s;

                    // Each line is tried on its own, so a value that fails to parse only skips
                    // that line.
                    try
                    {
                        // Each block first checks for the key as a substring, then requires
                        // exactly two tab-separated parts whose first part equals the key. For
                        // example, "FleschIndex\t65.3" sets Standard_fleshEase to 65.3. Empty
                        // parts from doubled tabs are dropped by RemoveEmptyEntries.
                        if (_strTemp.IndexOf("Kincaid") != -1)
                        {
                            string[] _strReturn = _strTemp.Split(new string[] { "\t" }, StringSplitOptions.RemoveEmptyEntries);

                            if (_strReturn.Count() == 2)
                            {
                                if (_strReturn[0].Trim() == "Kincaid")
                                {
                                    objEntity.Standaed_fleshkincaid = Double.Parse(_strReturn[1]);
                                    n++;
                                }
                            }
                        }

                        if (_strTemp.IndexOf("FleschIndex") != -1)
                        {
                            string[] _strReturn = _strTemp.Split(new string[] { "\t" }, StringSplitOptions.RemoveEmptyEntries);

                            if (_strReturn.Count() == 2)
                            {
                                if (_strReturn[0].Trim() == "FleschIndex")
                                {
                                    objEntity.Standard_fleshEase = Double.Parse(_strReturn[1]);
                                    n++;
                                }
                            }
                        }

                        if (_strTemp.IndexOf("PercentContentWords") != -1)
                        {
                            string[] _strReturn = _strTemp.Split(new string[] { "\t" }, StringSplitOptions.RemoveEmptyEntries);

                            if (_strReturn.Count() == 2)
                            {
                                if (_strReturn[0].Trim() == "PercentContentWords")
                                {
                                    objEntity.PercentContentWords = Double.Parse(_strReturn[1]);
                                    n++;
                                }
                            }
                        }

                        if (_strTemp.IndexOf("PercentSimpleSentences") != -1)
                        {
                            string[] _strReturn = _strTemp.Split(new string[] { "\t" }, StringSplitOptions.RemoveEmptyEntries);

                            if (_strReturn.Count() == 2)
                            {
                                if (_strReturn[0].Trim() == "PercentSimpleSentences")
                                {
                                    // Parsed as an integer, so a value such as 12.5 throws and
                                    // this line is skipped.
                                    objEntity.PercentSimpleSentences = Convert.ToInt32(_strReturn[1]);
                                    n++;
                                }
                            }
                        }

                        if (_strTemp.IndexOf("AverageContentWordLength") != -1)
                        {
                            string[] _strReturn = _strTemp.Split(new string[] { "\t" }, StringSplitOptions.RemoveEmptyEntries);

                            if (_strReturn.Count() == 2)
                            {
                                if (_strReturn[0].Trim() == "AverageContentWordLength")
                                {
                                    objEntity.ContentWordLength = Double.Parse(_strReturn[1]);
                                    n++;
                                }
                            }
                        }

                        if (_strTemp.IndexOf("NumberPreposition") != -1)
                        {
                            string[] _strReturn = _strTemp.Split(new string[] { "\t" }, StringSplitOptions.RemoveEmptyEntries);

                            if (_strReturn.Count() == 2)
                            {
                                if (_strReturn[0].Trim() == "NumberPreposition")
                                {
                                    objEntity.PrepositionCount = Convert.ToInt32(_strReturn[1]);
                                    n++;
                                }
                            }
                        }

                        if (_strTemp.IndexOf("PercentPreposition") != -1)
                        {
                            string[] _strReturn = _strTemp.Split(new string[] { "\t" }, StringSplitOptions.RemoveEmptyEntries);

                            if (_strReturn.Count() == 2)
                            {
                                if (_strReturn[0].Trim() == "PercentPreposition")
                                {
                                    objEntity.PercentPreposition = Double.Parse(_strReturn[1]);
                                    n++;
                                }
                            }
                        }

                        if (_strTemp.IndexOf("NumberWords") != -1)
                        {
                            string[] _strReturn = _strTemp.Split(new string[] { "\t" }, StringSplitOptions.RemoveEmptyEntries);

                            if (_strReturn.Count() == 2)
                            {
                                if (_strReturn[0].Trim() == "NumberWords")
                                {
                                    objEntity.aWordsCount = Convert.ToInt32(_strReturn[1]);
                                    n++;
                                }
                            }
                        }

                        if (_strTemp.IndexOf("NumberSentences") != -1)
                        {
                            string[] _strReturn = _strTemp.Split(new string[] { "\t" }, StringSplitOptions.RemoveEmptyEntries);

                            if (_strReturn.Count() == 2)
                            {
                                if (_strReturn[0].Trim() == "NumberSentences")
                                {
                                    objEntity.aSentCount = Convert.ToInt32(_strReturn[1]);
                                    n++;
                                }
                            }
                        }

                        if (_strTemp.IndexOf("AveSentenceLength") != -1)
                        {
                            string[] _strReturn = _strTemp.Split(new string[] { "\t" }, StringSplitOptions.RemoveEmptyEntries);

                            if (_strReturn.Count() == 2)
                            {
                                if (_strReturn[0].Trim() == "AveSentenceLength")
                                {
                                    objEntity.aSentAvgLength = Convert.ToDouble(_strReturn[1]);
                                    n++;
                                }
                            }
                        }

                        if (_strTemp.IndexOf("AveWordLength") != -1)
                        {
                            string[] _strReturn = _strTemp.Split(new string[] { "\t" }, StringSplitOptions.RemoveEmptyEntries);

                            if (_strReturn.Count() == 2)
                            {
                                if (_strReturn[0].Trim() == "AveWordLength")
                                {
                                    objEntity.aWordAvgLength = Convert.ToDouble(_strReturn[1]);
                                    n++;
                                }
                            }
                        }

                        if (_strTemp.IndexOf("NumberShortSentences") != -1)
                        {
                            string[] _strReturn = _strTemp.Split(new string[] { "\t" }, StringSplitOptions.RemoveEmptyEntries);

                            if (_strReturn.Count() == 2)
                            {
                                if (_strReturn[0].Trim() == "NumberShortSentences")
                                {
                                    objEntity.NumberShortSentences = Convert.ToInt32(_strReturn[1]);
                                    n++;
                                }
                            }
                        }

                        if (_strTemp.IndexOf("NumberLongSentences") != -1)
                        {
                            string[] _strReturn = _strTemp.Split(new string[] { "\t" }, StringSplitOptions.RemoveEmptyEntries);

                            if (_strReturn.Count() == 2)
                            {
                                if (_strReturn[0].Trim() == "NumberLongSentences")
                                {
                                    objEntity.NumberLongSentences = Convert.ToInt32(_strReturn[1]);
                                    n++;
                                }
                            }
                        }

                        // There are thirteen keys, so after thirteen matches the remaining lines
                        // are not read; a repeated key also counts toward this total.
                        if (n == 13)
                        {
                            break;
                        }
                    }
                    catch (Exception ex)
                    { }
                }

                //标点符号批改
                strlLocResult = objLocal.ExecuteAnalysisEx(aSent, "Punctuation").ToList();
                // Counts output lines that carry the problematic-punctuation marker, whatever else
                // those lines hold.
                int intPunctuation = 0;
                foreach (string s in strlLocResult)
                {
                    string _strTemp = s;

                    try
                    {
                        if (_strTemp.IndexOf("$dCProblematic Punctuation:dC$") != -1)
                        {
                            intPunctuation++;                           
                        }
                    }
                    catch (Exception ex)
                    { }
                }
                objEntity.PunctuationCount = intPunctuation;
                //主题词
                strlLocResult = objLocal.ExecuteAnalysisEx(aSent, "DiversityTheme").ToList();
                // Collects the text after the last space of each tab-separated field, each
                // prefixed with a comma. For fields "a word1" and "b word2" the string becomes
                // ",word1,word2".
                string strDiversityTheme = "";
                for (int k = 0; k < strlLocResult.Count; k++)
                {
                    string[] strGuiFand = strlLocResult[k].Split(new char[] { '\t' }, StringSplitOptions.RemoveEmptyEntries);
                    foreach (string iitem in strGuiFand)
                    {
                        string  temp = iitem;
                        int findStr = temp.LastIndexOf(" ");
                            
                        strDiversityTheme = strDiversityTheme + "," + temp.Substring(findStr).Trim();
                    }
                    if (k == 2)
                    {
                        break;
                    }

                }
                // Drops the leading comma, giving "word1,word2".
                objEntity.ThemeWord = strDiversityTheme.Substring(1);
            }
            catch (Exception ex)
            { }
            return objEntity;
        }

        //删除文件夹下的文件
        public  void DeleteDir(string strDir)
        {
            try
            {
                // Deletes only the files directly in the folder; subfolders and their contents
                // stay. A missing folder does nothing. A failed delete ends the loop, keeps the
                // remaining files and reports no error.
                strDir = strDir.Trim();
                if (Directory.Exists(strDir))
                {
                    string[] s = Directory.GetFiles(strDir);
                    foreach (string ifile in s)
                    {
                        File.Delete(ifile);
                    }
                }
            }
            catch (Exception ex)
            { }
        }

        #endregion 

    }
}
