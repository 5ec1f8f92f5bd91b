/*
 * Shows an essay's plain text next to a table of its statistics. The caller sets DocText and
 * tempDocStr before the window loads. Once loaded, the window puts DocText in the text box and
 * sends tempDocStr to the service's read analysis. It then lists the first result's thirteen
 * figures as label and value pairs. A failure is logged and leaves the table empty, while the text
 * stays shown.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using WriteSys.WriteSysService;
using WriteSysUtil;

namespace WriteSys.WriteTeacher.WriteStuExer
{
    /// <summary>
    /// 文章分析: shows the essay's text (DocText) with its word, sentence, paragraph and error
    /// statistics, which the service's read analysis gives for the stored essay (tempDocStr).
    /// </summary>
    public partial class DocAnalysisEx : Window
    {
        /// <summary>
        /// Client built in the constructor and used once, in Window_Loaded.
        /// </summary>
        private WriteSysServiceClient myWriteSysService = null;
        /// <summary>
        /// 作文内容(存储格式)
        /// </summary>
        public string tempDocStr = string.Empty;
        /// <summary>
        /// 作文文本
        /// </summary>
        public string DocText = string.Empty;

        public DocAnalysisEx()
        {
            InitializeComponent();
            myWriteSysService = WcfManager.GetWriteSysService();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Set before the service call, so the essay text shows even when the analysis fails or
            // returns nothing.
            txtDoc.Text = DocText;
            try
            {
                // The service takes an array of exercises; here it gets a one-item array whose
                // only set field is the stored content.
                StuExerEntity exer = new StuExerEntity();
                exer.StuExerContent = tempDocStr;
                StuExerReadAnalysises[] result = myWriteSysService.GetStuExerReadAnalysis(new StuExerEntity[] { exer });
                // An empty or null reply returns early and leaves lvAnalysis with no items.
                if (result == null || result.Length == 0)
                    return;
                // Only the first result is read, matching the single exercise sent.
                StuExerReadAnalysises r = result[0];
                lvAnalysis.ItemsSource = new List<KeyValuePair<string, object>>
                {
                    new KeyValuePair<string, object>("单词数", r.wordCount),
                    new KeyValuePair<string, object>("平均词长", r.wordAvgLen),
                    new KeyValuePair<string, object>("最长词长", r.wordMaxLen),
                    new KeyValuePair<string, object>("最短词长", r.wordMinLen),
                    new KeyValuePair<string, object>("句子数", r.sentCount),
                    new KeyValuePair<string, object>("平均句长", r.sentAvgLen),
                    new KeyValuePair<string, object>("最长句长", r.sentMaxLen),
                    new KeyValuePair<string, object>("最短句长", r.sentMinLen),
                    new KeyValuePair<string, object>("段落数", r.paragraphCount),
                    new KeyValuePair<string, object>("平均段长", r.paragraphAvgLen),
                    new KeyValuePair<string, object>("拼写错误", r.spellError),
                    new KeyValuePair<string, object>("语法错误", r.grammError),
                    new KeyValuePair<string, object>("用词错误", r.userWordError)
                };
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "Window_Loaded", "DocAnalysisEx");
            }
        }
    }
}
