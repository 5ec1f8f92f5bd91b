/*
 * Shows a window that analyses a student's essay sentence by sentence and lists each sentence's
 * remarks in a data grid. When the window loads, the text is split and analysed away from the UI
 * thread, all through one service client: spelling and grammar statistics, word analysis,
 * high-score sentence patterns and phrases, Chinese-style English checks, and remarks stored for
 * the exercise or history record. Each sentence's remarks are merged into one list sorted by check
 * type id and added to a shared list. That list is bound to the grid only after the worker posts
 * back to the dispatcher. Callers set the public title, content and id fields before the window
 * loads, because they are only read from then on.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using WriteSysUtil;

namespace WriteSys.WriteTeacher.WriteStuExer
{
    /// <summary>
    /// SentMarkDetail.xaml 的交互逻辑
    /// </summary>
    public partial class SentMarkDetail : Window
    {
        /// <summary>
        /// Read once when the window loads and shown after the title prefix in the label.
        /// </summary>
        public string stuTitle = string.Empty;

        /// <summary>
        /// Essay text sent to the service for sentence splitting and for every per-sentence
        /// analysis; it is read on the worker thread.
        /// </summary>
        public string stuContent = string.Empty;

        /// <summary>
        /// Zero means stored remarks are not fetched by exercise id. When this and the history id
        /// are both non-zero, the history query's result replaces this one's.
        /// </summary>
        public int myStuExerId = 0;

        /// <summary>
        /// Zero skips the history-record query; a non-zero value takes precedence over the exercise
        /// id.
        /// </summary>
        public int myStuHistoryExerId = 0;
       
        /// <summary>
        /// Created in the constructor and shared by the worker thread and every helper below; each
        /// analysis step is a call through it.
        /// </summary>
        WriteSys.WriteSysService.WriteSysServiceClient myWriteSysService = null;
        /// <summary>
        /// 句子列表
        /// </summary>
        List<SentsEntity> sentsEntity = new List<SentsEntity>();

        public SentMarkDetail()
        {
            InitializeComponent();

            myWriteSysService = WcfManager.GetWriteSysService();
        }

        /// <summary>
        /// Shows the loading indicator and starts the analysis; the indicator stays visible until
        /// UpdateUI hides it.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            lbTitle.Content = "标题: "+ stuTitle;

            _loading.Visibility = Visibility.Visible;

            // Delegate BeginInvoke runs WinLoad on a thread-pool thread, so the service calls do
            // not block the window.
            AnalysisMethod _TestDelegate = new AnalysisMethod(WinLoad);
            _TestDelegate.BeginInvoke(null, null);
        }

        /// <summary>
        /// Runs on the worker thread and fills sentsEntity, one entry per sentence, then hands
        /// control back to the UI thread through UpdateUI.
        /// </summary>
        private void WinLoad()
        {
            // The split result decides whether any analysis runs and serves as the fallback
            // sentence list. With zero sentences the grid is bound to an empty list.
            string[] sents = myWriteSysService.SplitSents(stuContent);
            if(sents.Count()>0)
            {
                try
                {
                    // Any exception from here on silently skips the remaining sentences, but
                    // entries already added to sentsEntity are still shown.
                    SentsEntity[] sentsData = myWriteSysService.SpellAndGrammarErrorStatistics(stuContent);
                    CheckTypeAndContent[] gradeSentCheck =null;
                    if (myStuExerId != 0)
                    {
                        gradeSentCheck = myWriteSysService.GetAllCheckTypeAndContentByStuExerId(myStuExerId);
                    }
                    if (myStuHistoryExerId != 0)
                    {
                        // Runs after the exercise-id query, so if both ids are set its result is
                        // the one kept.
                        gradeSentCheck =myWriteSysService.GetAllCheckTypeAndContentByStuHistoryExerId(myStuHistoryExerId);
                    }

                    // The preferred source, because it carries the service's own sentence ids and
                    // spelling and grammar remarks, which are placed ahead of the local checks.
                    if (sentsData != null && sentsData.Count() > 0)
                    {
                        foreach (SentsEntity sent in sentsData)
                        {
                            SentsEntity newSents = new SentsEntity();
                            newSents.sentId = sent.sentId;
                            newSents.sentContent = sent.sentContent;
                            List<CheckTypeAndContent> sentsCheck = new List<CheckTypeAndContent>();
                            List<CheckTypeAndContent> nCheck = getCheckContent(sent.sentContent);
                            if (sent.checkContents != null && sent.checkContents.Count > 0)
                            {
                                sentsCheck.AddRange(sent.checkContents);
                            }
                            if (nCheck != null && nCheck.Count() > 0)
                            {
                                foreach (CheckTypeAndContent checkData in nCheck)
                                {
                                    CheckTypeAndContent checkContent = checkData;
                                    if (checkContent != null)
                                    {
                                        sentsCheck.Add(checkContent);
                                    }
                                }
                            }

                            List<CheckTypeAndContent> sentPattern = getSentPattern(sent.sentContent);
                            if (sentPattern.Any())
                            {
                                sentsCheck.AddRange(sentPattern);
                            }
                            List<CheckTypeAndContent> wordGroup = getWordGroup(sent.sentContent);
                            if (wordGroup.Any())
                            {
                                sentsCheck.AddRange(wordGroup);
                            }
                            List<CheckTypeAndContent> chStyleEn = getChineseStyleEn(sent.sentContent);
                            if (chStyleEn.Any())
                            {
                                sentsCheck.AddRange(chStyleEn);
                            }

                            // Stored remarks are matched to this sentence only by sentId, so their
                            // numbering must agree with the ids the service returned.
                            if (gradeSentCheck != null)
                            {
                                //并集
                                var dataCount = gradeSentCheck.Where(m => m.sentId == sent.sentId);
                                if (dataCount != null)
                                {
                                    if (dataCount.Any())
                                    {
                                        sentsCheck.AddRange(dataCount);                                      
                                    }
                                }
                            }

                            // OrderBy is stable, so entries of one check type keep the order they
                            // were added in: service remarks, then local ones, then stored ones.
                            // For example, type ids 6, 1, 4, 1 come out as 1, 1, 4, 6, with the
                            // two type-1 entries in their original order.
                            var sentsOrder = sentsCheck.OrderBy(m => m.checkTypeId).ToList();

                            newSents.checkContents = sentsOrder;
                            
                            sentsEntity.Add(newSents);
                        }
                    }
                    else
                    {
                        // Fallback numbering starts at 1 so that stored remarks can still be
                        // matched by position. The service's spelling and grammar remarks are
                        // absent on this path.
                        int senId = 1;
                        foreach (string sent in sents)
                        {
                            SentsEntity newSents = new SentsEntity();
                            newSents.sentId = senId++;
                            newSents.sentContent = sent;

                            List<CheckTypeAndContent> sentsCheck = new List<CheckTypeAndContent>();
                            List<CheckTypeAndContent> nCheck = getCheckContent(sent);

                            if (nCheck != null && nCheck.Count() > 0)
                            {
                                foreach (CheckTypeAndContent checkData in nCheck)
                                {
                                    CheckTypeAndContent checkContent = checkData;
                                    if (checkContent != null)
                                    {
                                        sentsCheck.Add(checkContent);
                                    }
                                }
                            }

                            List<CheckTypeAndContent> sentPattern = getSentPattern(sent);
                            if (sentPattern.Any())
                            {
                                sentsCheck.AddRange(sentPattern);
                            }
                            List<CheckTypeAndContent> wordGroup = getWordGroup(sent);
                            if (wordGroup.Any())
                            {
                                sentsCheck.AddRange(wordGroup);
                            }
                            List<CheckTypeAndContent> chStyleEn = getChineseStyleEn(sent);
                            if (chStyleEn.Any())
                            {
                                sentsCheck.AddRange(chStyleEn);
                            }

                            if (gradeSentCheck != null)
                            {
                                //并集
                                var dataCount = gradeSentCheck.Where(m => m.sentId == newSents.sentId);
                                if (dataCount != null)
                                {
                                    if (dataCount.Any())
                                    {
                                        sentsCheck.AddRange(dataCount);                                      
                                    }
                                }
                            }

                            var sentsOrder = sentsCheck.OrderBy(m => m.checkTypeId).ToList();

                            newSents.checkContents = sentsOrder;

                            sentsEntity.Add(newSents);
                        }
                    }
                }
                catch (Exception ex)
                {
                    
                }
            }

            // Posted only after the loop has finished, so the grid never binds a partly filled
            // list; the WPF controls may only be touched on their dispatcher thread.
            NormalMethod Testupdata = new NormalMethod(UpdateUI);
            _loading.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Normal, Testupdata);
        }
        /// <summary>
        /// Signature of the UI-thread callback posted to the dispatcher.
        /// </summary>
        public delegate void NormalMethod();

        /// <summary>
        /// Signature of the background analysis started with BeginInvoke.
        /// </summary>
        public delegate void AnalysisMethod();
        /// <summary>
        /// Runs on the UI thread, hides the loading indicator and binds the collected sentences to
        /// the grid.
        /// </summary>
        private void UpdateUI()
        {
            try
            {
                _loading.Visibility = Visibility.Hidden;

                dgSentence.ItemsSource = sentsEntity.Distinct();
            }
            catch (Exception ex)
            {
            }
        }

        private void DataGrid_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            // GetIndex is zero-based, so the first row is labelled 1.
            e.Row.Header = e.Row.GetIndex() + 1;
        }

        #region 加载批注
        /// <summary>
        /// 获取单词分析内容
        /// </summary>
        /// <param name="sent"></param>
        /// <returns></returns>
        private List<CheckTypeAndContent> getCheckContent(string sent)
        {
            // Turns the null that SentAnalysisDataTxt returns for empty analysis text into an
            // empty list, so callers can append the result directly.
            List<CheckTypeAndContent> sentCheckNew = new List<CheckTypeAndContent>();

            List<CheckTypeAndContent> dataTxt = SentAnalysisDataTxt(sent);
            if (dataTxt != null)
            {
                sentCheckNew.AddRange(dataTxt);
            }

            return sentCheckNew;
        }

        /// <summary>
        /// 单词分析
        /// </summary>
        /// <param name="sent"></param>
        /// <returns></returns>
        private List<CheckTypeAndContent> SentAnalysisDataTxt(string sent)
        {
            // Builds at most three word-analysis entries of type 1 from the service's verb,
            // adjective and noun expansion texts, falling back from one part of speech to the
            // next.
            List<CheckTypeAndContent> checkContent = new List<CheckTypeAndContent>();
            string nsent = myWriteSysService.POSTag(sent);
            nsent = nsent.Replace("\r\n", "");
            // The tagged sentence, with line breaks removed, is split on single spaces into the
            // tokens passed to each expansion call.
            string[] sents = System.Text.RegularExpressions.Regex.Split(nsent, " ");
            System.Text.StringBuilder stb = new System.Text.StringBuilder();
            stb.Append("");
            string vbExendsContent = "";
            string ret = myWriteSysService.GetVBExendsContent(sents);
            stb.Append(ret);
            string[] vbArray = System.Text.RegularExpressions.Regex.Split(ret, "\r\n");
            // Fewer than three pieces after splitting on line breaks means the verb text has at
            // most two lines; for example, "a\r\nb\r\n" gives three pieces and stops the fallback.
            // Only in the shorter case are adjective entries appended.
            if (vbArray == null || vbArray.Count() < 3)
            {
                string adjRet = myWriteSysService.GetADJExendsContent(sents);
                stb.Append(adjRet);
                // Splits the accumulated verb-plus-adjective text, so noun entries are fetched
                // only if both together are still short.
                string[] adjArray = System.Text.RegularExpressions.Regex.Split(stb.ToString(), "\r\n");
                if (adjArray == null || adjArray.Count() < 3)
                {
                    string nRet = myWriteSysService.GetNExendsContent(sents);
                    stb.Append(nRet);
                }
            }
            vbExendsContent = stb.ToString();
            // Null rather than an empty list is returned here; getCheckContent turns it into an
            // empty list.
            if (vbExendsContent == null || vbExendsContent == "")
            {
                return null;
            }
            // Each category label followed by a colon is replaced by the same label wrapped in red
            // font markup. Text without these labels passes through unchanged.
            vbExendsContent = vbExendsContent.Replace("同义词:", "<fontcolor=red><同义词></font>");
            vbExendsContent = vbExendsContent.Replace("反义词:", "<fontcolor=red><反义词></font>");
            vbExendsContent = vbExendsContent.Replace("合词:", "<fontcolor=red><合词></font>");
            vbExendsContent = vbExendsContent.Replace("常用词:", "<fontcolor=red><常用词></font>");
            vbExendsContent = vbExendsContent.Replace("派生词:", "<fontcolor=red><派生词></font>");
            string[] vbArrays = System.Text.RegularExpressions.Regex.Split(vbExendsContent, "\r\n");
            // The bound stops before the last piece, which is the text after the final line break,
            // so that piece never becomes an entry.
            for (int i = 0; i < vbArrays.Count() - 1; i++)
            {
                if (vbArrays[i].Trim() == "")
                {
                    continue;
                }
                // The index limit counts blank pieces too. For pieces "a", "", "b", "c", "" only a
                // and b become entries.
                if (i < 3)
                {
                    CheckTypeAndContent sentCheck = new CheckTypeAndContent();
                    sentCheck.checkTypeId = 1;
                    sentCheck.checkType = "单词分析";
                    sentCheck.checkContent = vbArrays[i].Trim();
                    sentCheck.extends = "例句";
                    checkContent.Add(sentCheck);
                }
            }
            return checkContent;
        }

        /// <summary>
        /// 获取常用句型
        /// </summary>
        /// <param name="sent"></param>
        /// <returns></returns>
        private List<CheckTypeAndContent> getSentPattern(string sent)
        {
            // Returns a type-4 entry for each high-score sentence pattern found in the sentence;
            // wildcard patterns are matched as regular expressions, the others as substrings.
            List<CheckTypeAndContent> sentPatternCheck = new List<CheckTypeAndContent>();

            try
            {
                // The whole pattern table is fetched for each sentence. Any exception, including
                // an invalid regular expression, ends the scan and returns the entries found so
                // far.
                SentPatternEntity[] sentPaterns = myWriteSysService.GetAllSentPatternByHighScore();
                foreach (SentPatternEntity sentPaternEntity in sentPaterns)
                {
                    bool matchResult = false;
                    string sentPater = sentPaternEntity.SentPatternContent;
                    // Each wildcard becomes a lazy any-text match. For example, "not only * but
                    // also" becomes "not only .*? but also", which matches "not only fast but also
                    // cheap" once.
                    if (sentPater.IndexOf("*") != -1)
                    {
                        sentPater = sentPater.Replace("*", ".*?").Trim();
                        matchResult = true;
                    }
                    if (sentPater.IndexOf("…") != -1)
                    {
                        sentPater = sentPater.Replace("…", ".*?").Trim();
                        matchResult = true;
                    }
                    if (sentPater.IndexOf("...") != -1)
                    {
                        sentPater = sentPater.Replace("...", ".*?").Trim();
                        matchResult = true;
                    }
                    if (matchResult)
                    {
                        // Apart from the wildcards, the pattern text is used as regex syntax, so
                        // characters such as . or ? keep their regex meaning. Each match adds its
                        // own entry, so a pattern found twice is listed twice.
                        System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex(sentPater);
                        System.Text.RegularExpressions.MatchCollection ma = regex.Matches(sent);
                        foreach (System.Text.RegularExpressions.Match m in ma)
                        {
                            CheckTypeAndContent sentCheck = new CheckTypeAndContent();
                            sentCheck.checkTypeId = 4;
                            sentCheck.checkType = "高分句型";
                            sentCheck.checkContent = sentPaternEntity.SentPatternContent.Trim() + "--" + sentPaternEntity.Meaning;
                            sentCheck.extends = "";
                            sentPatternCheck.Add(sentCheck);
                        }
                    }
                    else
                    {
                        // Without wildcards a case-sensitive substring test is used and at most
                        // one entry is added, quoting the trimmed pattern text.
                        if (sent.Contains(sentPater))
                        {
                            CheckTypeAndContent sentCheck = new CheckTypeAndContent();
                            sentCheck.checkTypeId = 4;
                            sentCheck.checkType = "高分句型";
                            sentCheck.checkContent = sentPater.Trim() + "--" + sentPaternEntity.Meaning;
                            sentCheck.extends = "例句";
                            sentPatternCheck.Add(sentCheck);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
            }
            return sentPatternCheck;
        }

        /// <summary>
        /// 高分短语
        /// </summary>
        /// <param name="sent"></param>
        /// <returns></returns>
        private List<CheckTypeAndContent> getWordGroup(string sent)
        {

            List<CheckTypeAndContent> wordGroupCheck = new List<CheckTypeAndContent>();

            try
            {
                // Each phrase adds at most one entry, however often it occurs. The ordinal,
                // case-sensitive Contains means the key "make sure" does not match "Make sure".
                WordGroupEntity[] wordGroups = myWriteSysService.GetAllWordGroupByHighScore();
                foreach (WordGroupEntity wordGroup in wordGroups)
                {
                    string key = wordGroup.WordGroupContent.Trim();
                    if (sent.Contains(key))
                    {
                        CheckTypeAndContent sentCheck = new CheckTypeAndContent();
                        sentCheck.checkTypeId = 5;
                        sentCheck.checkType = "高分短语";
                        sentCheck.checkContent = key.Trim() + "--" + wordGroup.WordGroupMeaning;
                        sentCheck.extends = "";
                        wordGroupCheck.Add(sentCheck);
                    }
                }
            }
            catch (Exception ex)
            {
            }
            return wordGroupCheck;
        }

        /// <summary>
        /// 中式英语检测
        /// </summary>
        /// <param name="sent"></param>
        /// <returns></returns>
        private List<CheckTypeAndContent> getChineseStyleEn(string sent)
        {

            List<CheckTypeAndContent> chStyleEnCheck = new List<CheckTypeAndContent>();
            try
            {
                // Every Chinese-style form is tested against the sentence. Any exception ends the
                // scan and keeps the entries found so far.
                WriteSysEntity.DB.ChineseStyleEn[] chEns = myWriteSysService.GetAllChineseStyleEn();
                foreach (WriteSysEntity.DB.ChineseStyleEn chEn in chEns)
                {
                    // Wildcards become lazy capturing groups; for example, "very * much" becomes
                    // "very (.*?) much". Any match adds one entry pairing the form with its
                    // English counterpart.
                    string key = chEn.ChEnglish.Replace("*", "(.*?)");
                    System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex(key);
                    System.Text.RegularExpressions.MatchCollection ma = regex.Matches(sent);
                    if (ma.Count > 0)
                    {
                        CheckTypeAndContent sentCheck = new CheckTypeAndContent();
                        sentCheck.checkTypeId = 6;
                        sentCheck.checkType = "中式英语";
                        sentCheck.checkContent = chEn.ChEnglish + "--" + chEn.EnEnglish;
                        sentCheck.extends = "";
                        chStyleEnCheck.Add(sentCheck);
                    }
                }
            }
            catch (Exception ex)
            {
            }
            return chStyleEnCheck;
        }
        #endregion
    }
}
