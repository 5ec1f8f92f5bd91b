/*
 * Compares word use in two students' exercises. Loaded shows both names, reveals a loading
 * indicator and starts GetContent on a thread-pool thread. GetContent parses each exercise's
 * stored XAML into a FlowDocument and splits the plain text into tokens with a regular expression.
 * For every distinct token across both texts it records the count and percentage in each text,
 * plus a statistic from getPWord. The list is posted back to the UI thread, where UpdateUI binds
 * it to the grid and hides the indicator.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using WriteSys.WriteSysService;
using System.Xml;
using System.Windows.Markup;
using WriteSysUtil;

namespace WriteSys.WriteTeacher.WordCount
{
    /// <summary>
    /// ContrastContentWin.xaml 的交互逻辑
    /// </summary>
    public partial class ContrastContentWin : Window
    {
        private delegate void DelegateGetContentMethod();
        private delegate void DelegateUpdateUIMethod(List<WriteSysUtil.AnalysisEntity.ComClass> cclist);

        private StuExerEntity _se1;
        private StuExerEntity _se2;
        public StuExerEntity se1
        {
            set { _se1 = value; }
            get { return _se1; }
        }
        public StuExerEntity se2
        {
            set { _se2 = value; }
            get { return _se2; }
        }

        WriteSysServiceClient myWriteSysService = null;

        public ContrastContentWin()
        {
            InitializeComponent();
            myWriteSysService = WcfManager.GetWriteSysService();
        }
        public void GetContent()
        {
            List<WriteSysUtil.AnalysisEntity.ComClass> comlist = new List<WriteSysUtil.AnalysisEntity.ComClass>();
            try
            {
                //学生1

                FlowDocument flowdocument = new FlowDocument();

                EndowedContentWin.EnsureFlowDocumentMarkup(se1.StuExerContent);
                System.IO.StringReader stringReader = new System.IO.StringReader(se1.StuExerContent);

                XmlReader xmlReader = XmlReader.Create(stringReader);

                // Casts the parsed root to FlowDocument, so stored content with any other root
                // throws and ends the analysis early.
                flowdocument = (FlowDocument)XamlReader.Load(xmlReader);
                //学生2
                FlowDocument flowdocument2 = new FlowDocument();
                EndowedContentWin.EnsureFlowDocumentMarkup(se2.StuExerContent);
                System.IO.StringReader stringReader2 = new System.IO.StringReader(se2.StuExerContent);

                XmlReader xmlReader2 = XmlReader.Create(stringReader2);

                flowdocument2 = (FlowDocument)XamlReader.Load(xmlReader2);


                TextRange textrange1 = new TextRange(flowdocument.ContentStart, flowdocument.ContentEnd);
                TextRange textrange2 = new TextRange(flowdocument2.ContentStart, flowdocument2.ContentEnd);

                // Concatenates both texts so the distinct-token list also covers words that appear
                // in only one of them.
                StringBuilder strall = new StringBuilder(textrange1.Text);
                strall.Append(textrange2.Text);
                string patten = getWordFoayPattern();

                int countAll = 0;
                int countOne = 0;
                int countTwo = 0;
                WriteSysUtil.SentenceDeal sentence = new WriteSysUtil.SentenceDeal();
                WriteSysUtil.AnalysisEntity.ComClass analysis = null;
                string[] SplitterStrAll = sentence.SplitterWord(strall.ToString(), patten, ref countAll);
                string[] SplitterStrOne = sentence.SplitterWord(textrange1.Text.ToString(), patten, ref countOne);
                string[] SplitterStrTwo = sentence.SplitterWord(textrange2.Text.ToString(), patten, ref countTwo);
                // These array lengths, not the counts returned through ref, are the denominators
                // used for the percentages and for getPWord.
                int countSAll = SplitterStrAll.Count();
                int countSOne = SplitterStrOne.Count();
                int countSTwo = SplitterStrTwo.Count();
                List<string> lt = SplitterStrAll.Distinct().ToList<string>();
                int i = 1;
                foreach (string it in lt)
                {

                    // Each token is matched as a whole word in each text by surrounding it with \b
                    // anchors.
                    string patten1 = "\\b" + it + "\\b";
                    System.Text.RegularExpressions.Regex newRegex = new System.Text.RegularExpressions.Regex(patten1);
                    System.Text.RegularExpressions.MatchCollection matcha1 = newRegex.Matches(textrange1.Text.ToString(), 0);
                    int senLengtha = matcha1.Count;
                    // Share of this student's tokens that are this word: 3 matches among 150
                    // tokens gives 2. An empty text makes this double division yield NaN or
                    // infinity rather than throw.
                    double sentence1 = senLengtha * 100d / countSOne;
                    sentence1 = Math.Round(sentence1, 2);
                    System.Text.RegularExpressions.MatchCollection matcha2 = newRegex.Matches(textrange2.Text.ToString(), 0);
                    int senLengtha2 = matcha2.Count;
                    double sentence2 = senLengtha2 * 100d / countSTwo;
                    sentence2 = Math.Round(sentence2, 2);
                    analysis = new WriteSysUtil.AnalysisEntity.ComClass();

                    analysis.StandbyIntOne = i;
                    analysis.StandbyStringOne = it.ToString();
                    analysis.StandbyIntTwo = senLengtha;
                    analysis.StandbyStringTwo = sentence1.ToString() + "%";
                    analysis.StandbyStringdthree = sentence2.ToString() + "%";
                    analysis.StandbyIntdthree = senLengtha2;
                    analysis.StandbyStringfour = getPWord(countSOne, senLengtha, countSTwo, senLengtha2);
                    comlist.Add(analysis);
                    i++;
                }
            }
            catch (Exception e)
            {

            }
            // Runs after the try block, so the grid is filled and the indicator hidden even when
            // parsing fails, showing whatever rows were collected before the failure. SystemIdle
            // priority lets other pending UI work run first.
            this.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.SystemIdle, new DelegateUpdateUIMethod(UpdateUI), comlist);
        }
        /// <summary>
        /// 更新UI
        /// </summary>
        /// <param name="cclist"></param>
        private void UpdateUI(List<WriteSysUtil.AnalysisEntity.ComClass> cclist)
        {
            this.dataGrid1.ItemsSource = cclist;
            this._loading.Visibility = Visibility.Collapsed;
        }
        /// <summary>
        /// 获取分词的正则表达式
        /// </summary>
        /// <returns></returns>
        protected string getWordFoayPattern()
        {
            string strPattern = string.Empty;
            // Three alternatives, tried in order: a single ideograph as its own token, a run of
            // letters that may include underscore, apostrophe and hyphen, or a run of digits,
            // hyphens and dots.
            strPattern = @"([\u4e00-\u9fff\uf900-\ufaff])|([a-zA-Z\u00a1-\u0217" +
                           @"\uFF21-\uFF3A\uFF41-\uFF5A\uFF66-\uFFDC" +
                           @"_\x27\x2D" +

                           "]+)|(" +
                           @"[0-9\uFF10-\uFF19" +
                           @"-\." +

                           "]+)";
            return strPattern;
        }
        /// <summary>
        ///获取P值
        /// </summary>
        /// <param name="aIntAll">1所有相似度</param>
        /// <param name="aIntCount">1相似数</param>
        /// <param name="bIntAll">2所有相似度</param>
        /// <param name="bIntCount">2相似数</param>
        /// <returns></returns>
        protected string getPWord(int aIntAll, int aIntCount, int bIntAll, int bIntCount)
        {
            double stirngE = 0;
            try
            {
                // Expected count of the word in text one if both texts used it at the same rate:
                // text one's share aIntAll/(aIntAll+bIntAll) of the combined occurrences. bj is
                // the same for text two.
                double aj = ((double)aIntAll * Convert.ToDouble(aIntCount + bIntCount)) / Convert.ToDouble(aIntAll + bIntAll);
                double bj = ((double)bIntAll * Convert.ToDouble(aIntCount + bIntCount)) / Convert.ToDouble(aIntAll + bIntAll);
                if (aj >= 0 && bj >= 0 && aIntCount > 0 && bIntCount > 0)
                {
                    // Log-likelihood style statistic over the two observed counts. For 5 of 100
                    // tokens against 15 of 100, aj = bj = 10 and 2·(5·ln 0.5 + 15·ln 1.5) ≈ 5.23.
                    // A word missing from either text scores 0.
                    stirngE = 2 * (aIntCount * Math.Log(aIntCount / aj) + bIntCount * Math.Log(bIntCount / bj));
                }
                else
                {
                    stirngE = 0;
                }


                // Keeps the first eight characters unless the number is in exponent notation. A
                // shorter string such as "0" makes Substring throw, and the catch then returns the
                // full text.
                return stirngE.ToString().Contains("E") ? stirngE.ToString() : stirngE.ToString().Substring(0, 8);
            }
            catch (Exception e)
            {
                return stirngE.ToString();
            }

        }
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // Names are shown only when both students are set; the analysis starts either way.
                if (se1 != null && se2 != null)
                {
                    tb1.Text = "学生1:  " + se1.RealName.Trim();
                    tb2.Text = "学生2:  " + se2.RealName.Trim();



                }
                this._loading.Visibility = Visibility.Visible;
                DelegateGetContentMethod getContent = new DelegateGetContentMethod(GetContent);
                // The delegate's BeginInvoke runs GetContent on a thread-pool thread, so UI
                // elements are not touched there and the results return through the Dispatcher.
                getContent.BeginInvoke(null, null);
            }
            catch (Exception ex)
            {
            }
        }
        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
    }
}
