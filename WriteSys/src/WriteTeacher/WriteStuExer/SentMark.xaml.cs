/*
 * Shows a student's exercise split into sentences, each with a list of annotations, and lets the
 * teacher add or delete their own annotations. Loading starts in Window_Loaded, which hands
 * WinLoad to a background thread. WinLoad asks the service to split and error-check the text,
 * merges in local matches for word analysis, high-score sentence patterns, high-score phrases and
 * Chinglish plus the teacher's saved annotations, then queues UpdateUI on the dispatcher to bind
 * the grid. The list sentsEntity is the shared state: the add dialog receives it and may hand back
 * a replacement, and the delete handlers remove entries from it in place before rebinding. The
 * public fields must be set before the window loads.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using WriteSysUtil;
using WriteSysEntity.DB;
using WriteSys.WriteSysService;
using System;
using System.Windows.Input;

namespace WriteSys.WriteTeacher.WriteStuExer
{
    public partial class SentMark : Window
    {
        /// <summary>
        /// Saved annotations are fetched by this id in WinLoad. Only the context-menu handler
        /// passes it on to the add dialog.
        /// </summary>
        public int myStuExerId;         //学生习作数据表ID
        /// <summary>
        /// Read once in Window_Loaded for the title label, so it must be set before the window is
        /// shown.
        /// </summary>
        public string stuTitle = string.Empty;      //学生习作题目
        /// <summary>
        /// The whole text that WinLoad sends to the service for splitting and error statistics;
        /// changing it after loading does not change the grid.
        /// </summary>
        public string stuContent = string.Empty;      //学生习作内容
        /// <summary>
        /// Assigned in the constructor and then used both by the background load and by the UI
        /// handlers.
        /// </summary>
        private WriteSys.WriteSysService.WriteSysServiceClient myWriteSysService = null;
        /// <summary>
        /// Grid rows, one per sentence. WinLoad fills it off the UI thread; the add dialog gets the
        /// same instance and may return a list that the grid is then rebound to.
        /// </summary>
        private List<SentsEntity> sentsEntity = new List<SentsEntity>();

        #region 构造函数
        public SentMark()
        {
            InitializeComponent();

            // The client is obtained before any handler can run. The commands wrap the same
            // annotation handlers as the buttons, so a binding can pass the annotation id as the
            // command parameter.
            this.myWriteSysService = WcfManager.GetWriteSysService();
            this.CommAnalysis = new DelegateCommand(new Action<object>(AnalysisClick));
            this.CommDelUserCheck = new DelegateCommand(new Action<object>(DelUserCheck));
        }
        #endregion
        #region 绑定命令
        public ICommand CommAnalysis { get; private set; }
        public ICommand CommDelUserCheck { get; private set; }
        #endregion

        #region 方法
        #region 页面加载窗体
        //页面加载窗体
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            lbTitle.Content = "标题: " + stuTitle;

            // Stays visible until UpdateUI collapses it, or for good if WinLoad fails before
            // queuing UpdateUI.
            _loading.Visibility = Visibility.Visible;
            // Delegate BeginInvoke runs WinLoad on a thread-pool thread so the service calls do
            // not block the window; no callback is given, so completion is signalled only by
            // WinLoad queuing UpdateUI.
            AnalysisMethod method = new AnalysisMethod(WinLoad);
            method.BeginInvoke(null, null);
        }
        #endregion

        /// <summary>
        /// Handler behind CommAnalysis; the parameter is an annotation id. A null, an id of zero or
        /// below, or a value Convert.ToInt32 rejects opens nothing, the last because its exception
        /// is swallowed.
        /// </summary>
        private void AnalysisClick(object obj)
        {
            try
            {
                if (obj != null)
                {
                    int checkId = Convert.ToInt32(obj);
                    if (checkId > 0)
                    {
                        // The sentence comes from the grid selection, not from the parameter; with
                        // nothing selected sentsUnit is null and the next line throws into the
                        // empty catch, so no dialog opens.
                        SentsEntity sentsUnit = this.dgSentence.SelectedItem as SentsEntity;
                        AddSentMarkUserCheck window = new AddSentMarkUserCheck();
                        window.sentId = sentsUnit.sentId;
                        window.checkId = checkId;
                        // The dialog gets the same list instance, so edits it makes in place are
                        // already visible here before the rebinding below.
                        window.sentsEntity = this.sentsEntity;
                        window.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                        bool? res = window.ShowDialog();
                        // In WPF a dialog closed without setting DialogResult also returns false,
                        // so this branch runs on a plain close; a true result leaves the grid
                        // untouched.
                        if (res == false)
                        {
                            this.sentsEntity = window.sentsEntity;
                            // Clearing ItemsSource first makes the grid regenerate its rows even
                            // when the dialog handed back the same list instance.
                            this.dgSentence.ItemsSource = null;
                            this.dgSentence.ItemsSource = this.sentsEntity;
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        #region 删除我标记的批注触发事件
        /// <summary>
        /// Deletes one of the teacher's saved annotations for CommDelUserCheck; it follows the same
        /// steps as btnDelUserCheck_Click but takes the id from the command parameter.
        /// </summary>
        private void DelUserCheck(object obj)
        {
            try
            {
                if (obj != null)
                {
                    int userCheckId = Convert.ToInt32(obj);
                    if (userCheckId > 0)
                    {
                        // The record is read before the delete because its SentSplitId and
                        // SentMarkUserCheckId are needed afterwards to find the entry to drop from
                        // the grid.
                        SentMarkUserCheck mSentMarkUserCheck = this.myWriteSysService.GetSentMarkUserCheckById(userCheckId);
                        if (mSentMarkUserCheck != null)
                        {
                            bool success = this.myWriteSysService.DeleteSentMarkUserCheck(userCheckId);
                            if (success == true)
                            {
                                //更新从界面上查询删除
                                for (int i = 0; i < this.sentsEntity.Count(); i++)
                                {
                                    //句子相同
                                    if (this.sentsEntity[i].sentId == mSentMarkUserCheck.SentSplitId)
                                    {
                                        // Only entries flagged isUserCheck == 1 are removed, so an
                                        // analysis entry whose checkId equals the deleted id
                                        // stays; the loop stops at the first sentence with a
                                        // matching sentId.
                                        sentsEntity[i].checkContents.RemoveAll(p => p.checkId == mSentMarkUserCheck.SentMarkUserCheckId && p.isUserCheck == 1);
                                        break;
                                    }
                                }
                                // Distinct returns a new enumerable, so the grid gets a different
                                // source object and rebuilds its rows from the edited list.
                                this.dgSentence.ItemsSource = this.sentsEntity.Distinct();
                            }
                        }
                    }
                }

            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region UI线程
        /// <summary>
        /// Delegate types used to start WinLoad in the background and to queue UpdateUI back on the
        /// dispatcher.
        /// </summary>
        public delegate void NormalMethod();//普通方法
        public delegate void AnalysisMethod();//词法分析方法
        /// <summary>
        /// Builds every row on a background thread. It only calls the service and appends to
        /// sentsEntity; all control access is left to UpdateUI.
        /// </summary>
        private void WinLoad()
        {
            try
            {
                // If the split yields no sentences, no rows are built but UpdateUI is still
                // queued, so the loading indicator is hidden on an empty grid.
                string[] Sents = myWriteSysService.SplitSents(this.stuContent);        //分句
                if (Sents.Count() > 0)
                {
                    // Any exception in this block, such as from one sentence's analysis, ends the
                    // loop silently; rows already added stay and UpdateUI still runs with them.
                    try
                    {
                        // The teacher's saved annotations for the whole exercise, fetched once and
                        // then filtered per sentence by sentId.
                        CheckTypeAndContent[] mCheckTypeAndContent = myWriteSysService.GetAllCheckTypeAndContentByStuExerId(this.myStuExerId);

                        SentsEntity[] mSentsEntity = myWriteSysService.SpellAndGrammarErrorStatistics(this.stuContent);
                        // When the service returns sentences with error statistics, those become
                        // the rows with the service's sentIds; otherwise the branch below numbers
                        // the split sentences itself.
                        if (mSentsEntity != null && mSentsEntity.Count() > 0)
                        {
                            foreach (SentsEntity sen in mSentsEntity)
                            {
                                // A new entity is built instead of reusing sen, so its check list
                                // starts with the service's checks and has the local matches
                                // appended after them.
                                SentsEntity s = new SentsEntity();
                                s.sentId = sen.sentId;
                                s.sentContent = sen.sentContent;

                                List<CheckTypeAndContent> checkTypeAndContent = new List<CheckTypeAndContent>();
                                //从句词特征 - 学生
                                List<CheckTypeAndContent> sentAnalysis = getCheckContent(sen.sentContent);
                                if (sen.checkContents != null && sen.checkContents.Count > 0)
                                {
                                    checkTypeAndContent.AddRange(sen.checkContents);
                                }
                                
                                if (sentAnalysis != null && sentAnalysis.Count() > 0) 
                                { 
                                    foreach (CheckTypeAndContent pw in sentAnalysis)
                                    {
                                        CheckTypeAndContent c = pw;
                                        if (c != null)
                                        {
                                            checkTypeAndContent.Add(c);
                                        }
                                    }
                                }
                                List<CheckTypeAndContent> sentPatternCheck = getSentPattern(sen.sentContent);   //句型 - 学生
                                if (sentPatternCheck.Any())
                                {
                                    checkTypeAndContent.AddRange(sentPatternCheck);
                                }
                                List<CheckTypeAndContent> wordGroupCheck = getWordGroup(sen.sentContent);      //短语 - 学生
                                if (wordGroupCheck.Any())
                                {
                                    checkTypeAndContent.AddRange(wordGroupCheck);
                                }
                                List<CheckTypeAndContent> chineseStyleEn = getChineseStyleEn(sen.sentContent);      //中式英语 - 学生
                                if (chineseStyleEn.Any())
                                {
                                    checkTypeAndContent.AddRange(chineseStyleEn);
                                }
                                if (mCheckTypeAndContent != null)
                                {
                                    // Saved annotations attach to a row only by equal sentId.
                                    var userChecks = mCheckTypeAndContent.Where(m => m.sentId == sen.sentId);
                                    if(userChecks != null){
                                        if (userChecks.Any()){
                                           checkTypeAndContent.AddRange(userChecks);
                                        }
                                    }
                                }
                             

                                //将加进来用户批注的信息用LINQ以 checkTypeId进行排序
                                checkTypeAndContent = checkTypeAndContent.OrderBy(m => m.checkTypeId).ToList();
                                
                                // The list was just sorted by checkTypeId, which puts the local
                                // types in the order 1 word analysis, 4 sentence patterns, 5
                                // phrases, 6 Chinglish; OrderBy is stable, so entries with equal
                                // ids keep the order they were added in.
                                s.checkContents = checkTypeAndContent;
                                this.sentsEntity.Add(s);
                            }
                        }
                        else
                        {
                            //将句子进行分离
                            int i = 1;

                            // Ids run 1, 2, 3 in split order, so the first split sentence gets
                            // sentId 1 and saved annotations stored with sentId 1 attach to it.
                            foreach (string Sent in Sents)
                            {
                                SentsEntity sen = new SentsEntity();

                                sen.sentId = i++;
                                sen.sentContent = Sent;

                                List<CheckTypeAndContent> checkTypeAndContent = new List<CheckTypeAndContent>();
                                
                                //从句词特征
                                List<CheckTypeAndContent> sentAnalysis = getCheckContent(Sent);
                                if (sentAnalysis != null && sentAnalysis.Count() > 0)
                                {
                                    foreach (CheckTypeAndContent pw in sentAnalysis)
                                    {
                                        CheckTypeAndContent c = pw;
                                        if (c != null)
                                        {
                                            checkTypeAndContent.Add(c);
                                        }
                                    }
                                }
                                List<CheckTypeAndContent> sentPatternCheck = getSentPattern(Sent);   //句型
                                if (sentPatternCheck.Any())
                                {
                                    checkTypeAndContent.AddRange(sentPatternCheck);
                                }
                                List<CheckTypeAndContent> wordGroupCheck = getWordGroup(Sent);      //短语
                                if (wordGroupCheck.Any())
                                {
                                    checkTypeAndContent.AddRange(wordGroupCheck);
                                }
                                List<CheckTypeAndContent> chineseStyleEn = getChineseStyleEn(Sent);      //中式英语
                                if (chineseStyleEn.Any())
                                {
                                    checkTypeAndContent.AddRange(chineseStyleEn);
                                }
                                if (mCheckTypeAndContent != null)
                                {
                                    var userChecks = mCheckTypeAndContent.Where(m => m.sentId == sen.sentId);
                                    if (userChecks != null)
                                    {
                                        if (userChecks.Any())
                                        {
                                            checkTypeAndContent.AddRange(userChecks);
                                        }
                                    }
                                }

                                //将加进来用户批注的信息用LINQ以 checkTypeId进行排序
                                checkTypeAndContent = checkTypeAndContent.OrderBy(m => m.checkTypeId).ToList();

                                // Same merge and sort as in the branch above, minus the service's
                                // checks, which this branch does not have.
                                sen.checkContents = checkTypeAndContent;
                                this.sentsEntity.Add(sen);

                             }
                        }
                    }
                    catch (Exception)
                    {
                    }
                    
                }

                // Queuing UpdateUI on the loading indicator's dispatcher moves the grid binding
                // back onto the UI thread.
                NormalMethod normal = new NormalMethod(UpdateUI);
                _loading.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Normal, normal);


            }
            catch (Exception ex)
            {
                // Reached for failures outside the inner block, such as the split call. The
                // message box is shown from the background thread, UpdateUI is never queued, and
                // the loading indicator stays visible.
                System.Windows.MessageBox.Show(ex.Message);
            }
        }

        private void UpdateUI()
        {
            try
            {
                _loading.Visibility = Visibility.Collapsed;
                // Binds the Distinct view of the list, not the list itself; errors here are
                // swallowed.
                this.dgSentence.ItemsSource = this.sentsEntity.Distinct();
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region 在datagrid添加行序号
        //在datagrid添加行序号
        private void DataGrid_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            // GetIndex is zero-based, so the first row is headed 1.
            e.Row.Header = e.Row.GetIndex() + 1;
        }
        #endregion

        /// <summary>
        /// Returns an empty list instead of null when SentAnalysisDataTxt has nothing; exceptions
        /// from the lookups still reach the caller.
        /// </summary>
        private List<CheckTypeAndContent> getCheckContent(string sent)
        {
            List<CheckTypeAndContent> sentsEntity = new List<CheckTypeAndContent>();
            List<CheckTypeAndContent> SentAnalysisDataTxt1 = this.SentAnalysisDataTxt(sent);        //从句词特征 - 学生
            if (SentAnalysisDataTxt1 != null)
            {
                sentsEntity.AddRange(SentAnalysisDataTxt1);
            }
            return sentsEntity;
        }

        #region 从句式词特征数据库里读取
        /// <summary>
        /// Builds at most three word-analysis entries for a sentence from the service's
        /// part-of-speech tagging and its verb, adjective and noun lookups.
        /// </summary>
        private List<CheckTypeAndContent> SentAnalysisDataTxt(string sent)
        {
            List<CheckTypeAndContent> mCheckContent = new List<CheckTypeAndContent>();
            string POSRetult = myWriteSysService.POSTag(sent);
            // The tagged sentence has its CRLFs removed and is split on single spaces, giving the
            // token array that each lookup receives.
            POSRetult = POSRetult.Replace("\r\n", "");
            string[] Retult = System.Text.RegularExpressions.Regex.Split(POSRetult, " ");

            StringBuilder mSentAnalysis = new StringBuilder();
            mSentAnalysis.Append("");

            string mCheckContentStr = "";
            //动词
            string mVBExendsContent = myWriteSysService.GetVBExendsContent(Retult);
            mSentAnalysis.Append(mVBExendsContent);
            string[] XXX = System.Text.RegularExpressions.Regex.Split(mVBExendsContent, "\r\n");
            // Fewer than three pieces means the verb text holds at most one CRLF; for example,
            // verb text with one line break splits into two pieces, and only then are adjectives
            // looked up.
            if (XXX == null || XXX.Count() < 3)
            {
                //形容词
                string mADJExendsContent = myWriteSysService.GetADJExendsContent(Retult);
                mSentAnalysis.Append(mADJExendsContent);
                // This split runs on the combined verb and adjective text, so nouns are looked up
                // only when both together still hold at most one CRLF.
                string[] YYY = System.Text.RegularExpressions.Regex.Split(mSentAnalysis.ToString(), "\r\n");
                if (YYY == null || YYY.Count() < 3)
                {
                    //名词
                    string mNExendsContent = myWriteSysService.GetNExendsContent(Retult);
                    mSentAnalysis.Append(mNExendsContent);
                }
            }

            mCheckContentStr = mSentAnalysis.ToString();

            // An empty result from all lookups yields null, which getCheckContent turns into an
            // empty list.
            if (mCheckContentStr == null || mCheckContentStr == "")
            {
                return null;
            }
            else
            {
                // Each label is moved onto its own line and wrapped in red markup; for example,
                // 同义词: becomes a line break followed by <fontcolor=red><同义词></font>.
                mCheckContentStr = mCheckContentStr.Replace("同义词:", "\n<fontcolor=red><同义词></font>");
                mCheckContentStr = mCheckContentStr.Replace("反义词:", "\n<fontcolor=red><反义词></font>");
                mCheckContentStr = mCheckContentStr.Replace("合词:", "\n<fontcolor=red><合词></font>");
                mCheckContentStr = mCheckContentStr.Replace("常用词:", "\n<fontcolor=red><常用词></font>");
                mCheckContentStr = mCheckContentStr.Replace("派生词:", "\n<fontcolor=red><派生词></font>");
                mCheckContentStr = mCheckContentStr.Replace("<辨析>", "\n<fontcolor=red><辨析></font>");
                mCheckContentStr = mCheckContentStr.Replace("<辨要>", "\n<fontcolor=red><辨要></font>");

                // Entries are separated by ##. The loop stops before the last piece, so text after
                // the final ## is dropped, and text with no ## at all yields an empty list rather
                // than null.
                string[] a = System.Text.RegularExpressions.Regex.Split(mCheckContentStr, "##");
                for (int i = 0; i < a.Count() - 1; i++)
                {
                    // Blank pieces are skipped, and only pieces at indexes 0 to 2 become entries:
                    // for A##B##C##D## the result is A, B and C, while a blank piece at index 1
                    // leaves only A and C.
                    if(a[i].Trim() == ""){
                        
                    }else if (i < 3)
                    {
                        CheckTypeAndContent check = new CheckTypeAndContent();
                        // Type 1 sorts these entries ahead of the other local types in WinLoad.
                        check.checkTypeId = 1;
                        check.checkType = "单词分析";
                        check.checkContent = a[i].Trim();
                        check.extends = "例句";
                        mCheckContent.Add(check);
                    }
                }
                return mCheckContent;
            }
        }
        #endregion

        #region 【 标注批注 】 - 点击已保存批注行的批注
        //datagrid 右键菜单点击已保存批注的批注
        private void miChoose_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                MenuItem menu = sender as MenuItem;
                Member member = this.dgSentence.SelectedItem as Member;
                // With no selection SelectedIndex is -1, the Items lookup further down throws, and
                // the empty catch swallows it.
                int SelectIndex = dgSentence.SelectedIndex;
                DataGridRow dgr = dgSentence.ItemContainerGenerator.ContainerFromIndex(SelectIndex) as DataGridRow;
                // Under virtualization a row scrolled out of view may have no container yet;
                // updating layout and scrolling the item into view creates it, so the cell lookup
                // below can find content.
                if (dgr == null)
                {
                    this.dgSentence.UpdateLayout();
                    this.dgSentence.ScrollIntoView(this.dgSentence.Items[SelectIndex]);
                    dgr = (DataGridRow)this.dgSentence.ItemContainerGenerator.ContainerFromIndex(SelectIndex);
                }
                // Column 0 must be a template column whose template holds a TextBox named
                // txtSectionText; otherwise a null is dereferenced and the catch swallows it.
                var presenter = dgSentence.Columns[0].GetCellContent(dgSentence.Items[SelectIndex]);
                var dataTemplateColumn = dgSentence.Columns[0] as DataGridTemplateColumn;
                string name = "txtSectionText";
                TextBox txtSection = dataTemplateColumn.CellTemplate.FindName(name, presenter) as TextBox;

                SentsEntity mSentsEntity = dgSentence.Items[SelectIndex] as SentsEntity;
                AddSentMarkUserCheck window = new AddSentMarkUserCheck();
                // Unlike the button and command paths, this path passes the exercise id and the
                // text the teacher selected in the sentence box, and no checkId.
                window.stuExerId = myStuExerId;
                window.sentId = mSentsEntity.sentId;
                window.sentKey = txtSection.SelectedText;
                window.sentsEntity = this.sentsEntity;
                window.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                bool? res = window.ShowDialog();
                if (res == false)
                {
                    this.sentsEntity = window.sentsEntity;
                    this.dgSentence.ItemsSource = null;
                    // The list is rebound directly here, not through Distinct as in the delete
                    // handlers.
                    this.dgSentence.ItemsSource = this.sentsEntity;
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region 【 标注批注 】 - 点击加批注按钮
        //点击加批注按钮
        private void btnAnalysis_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Same flow as AnalysisClick, with the annotation id read from the button's Tag
                // instead of a command parameter.
                Button btn = sender as Button;

                if (btn != null)
                {
                    int checkId = Convert.ToInt32(btn.Tag);
                    if (checkId > 0)
                    {
                        SentsEntity sentsUnit = this.dgSentence.SelectedItem as SentsEntity;
                        AddSentMarkUserCheck window = new AddSentMarkUserCheck();
                        window.sentId = sentsUnit.sentId;
                        window.checkId = checkId;
                        window.sentsEntity = this.sentsEntity;
                        window.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                        bool? res = window.ShowDialog();
                        if (res == false)
                        {
                            this.sentsEntity = window.sentsEntity;
                            this.dgSentence.ItemsSource = null;
                            this.dgSentence.ItemsSource = this.sentsEntity;

                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region 【 标注批注 】 - 点击删除我标记的批注按钮
        //点击删除我标记的批注按钮
        private void btnDelUserCheck_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Same flow as DelUserCheck, with the annotation id read from the button's Tag.
                Button btn = sender as Button;
                if (btn != null)
                {
                    int userCheckId = Convert.ToInt32(btn.Tag);
                    if (userCheckId > 0)
                    {
                        SentMarkUserCheck mSentMarkUserCheck = this.myWriteSysService.GetSentMarkUserCheckById(userCheckId);
                        if (mSentMarkUserCheck != null)
                        {
                            bool success = this.myWriteSysService.DeleteSentMarkUserCheck(userCheckId);
                            if (success == true)
                            {
                                //更新从界面上查询删除
                                for (int i = 0; i < this.sentsEntity.Count(); i++)
                                {
                                    //句子相同
                                    if (this.sentsEntity[i].sentId == mSentMarkUserCheck.SentSplitId)
                                    {
                                        sentsEntity[i].checkContents.RemoveAll(p =>  p.checkId == mSentMarkUserCheck.SentMarkUserCheckId && p.isUserCheck == 1);
                                        break;
                                    }
                                }
                                this.dgSentence.ItemsSource =  this.sentsEntity.Distinct();
                            }
                         }                       
                    }
                }

            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region 句式分析
        private List<CheckTypeAndContent> getSentPattern(string sent)
        {
            List<CheckTypeAndContent> sentsEntity = new List<CheckTypeAndContent>();
            try
            {
                // The whole high-score pattern table is fetched from the service on every call, so
                // once per sentence; a null array throws into the catch and yields an empty list.
                SentPatternEntity[] mSentPatternEntity = this.myWriteSysService.GetAllSentPatternByHighScore();

                foreach (SentPatternEntity highWord in mSentPatternEntity)
                {
                    bool isRegx = false;
                    string content = highWord.SentPatternContent;
                    // A pattern with *, … or ... becomes a regular expression, with each wildcard
                    // turned into the lazy .*?; for example, not only * but also becomes not only
                    // .*? but also. Any other regex characters in the pattern keep their regex
                    // meaning.
                    if ((content.IndexOf("*") != -1)) { content = content.Replace("*", ".*?").Trim(); isRegx = true; }
                    if ((content.IndexOf("…") != -1)) { content = content.Replace("…", ".*?").Trim(); isRegx = true; }
                    if ((content.IndexOf("...") != -1)) { content = content.Replace("...", ".*?").Trim(); isRegx = true; }

                    if (isRegx == true)
                    {
                        // A pattern that is not a valid regular expression throws here; the catch
                        // ends the scan and returns the matches found so far.
                        System.Text.RegularExpressions.Regex r = new System.Text.RegularExpressions.Regex(content);
                        System.Text.RegularExpressions.MatchCollection mc = r.Matches(sent);

                        // One entry is added per match, so a pattern found twice in a sentence
                        // gives two identical entries. These entries show the original pattern
                        // text and an empty extends.
                        foreach (System.Text.RegularExpressions.Match m in mc)
                        {
                            CheckTypeAndContent sentsEntityEntity = new CheckTypeAndContent();
                            sentsEntityEntity.checkTypeId = 4;
                            sentsEntityEntity.checkType = "高分句型";
                            sentsEntityEntity.checkContent = highWord.SentPatternContent.Trim() + "--" + highWord.Meaning;
                            sentsEntityEntity.extends = "";
                            sentsEntity.Add(sentsEntityEntity);
                        }
                    }
                    else
                    {
                        // Without wildcards the untrimmed pattern is checked with a case-sensitive
                        // substring test and adds at most one entry.
                        if (sent.Contains(content))
                        {
                            CheckTypeAndContent sentsEntityEntity = new CheckTypeAndContent();
                            sentsEntityEntity.checkTypeId = 4;
                            sentsEntityEntity.checkType = "高分句型";
                            sentsEntityEntity.checkContent = content.Trim() + "--" + highWord.Meaning;
                            sentsEntityEntity.extends = "例句";
                            sentsEntity.Add(sentsEntityEntity);
                        }
                    }
                }
            }
            catch (Exception)
            {

            }
            return sentsEntity;
        }
        #endregion

        #region 短语
        private List<CheckTypeAndContent> getWordGroup(string sent)
        {
            List<CheckTypeAndContent> sentsEntity = new List<CheckTypeAndContent>();
            try
            {
                //主数据 - 高分短语词库查询
                WordGroupEntity[] myWordGroupEntity = this.myWriteSysService.GetAllWordGroupByHighScore();
                // Each phrase is trimmed and checked with a case-sensitive substring test, adding
                // at most one entry per phrase. A phrase that trims to empty matches every
                // sentence, and a null phrase throws into the catch and ends the scan.
                foreach (WordGroupEntity highWord in myWordGroupEntity)
                {
                    string content = highWord.WordGroupContent.Trim();

                    if (sent.Contains(content))
                    {
                        CheckTypeAndContent sentsEntityEntity = new CheckTypeAndContent();
                        sentsEntityEntity.checkTypeId = 5;
                        sentsEntityEntity.checkType = "高分短语";
                        sentsEntityEntity.checkContent = content.Trim() + "--" + highWord.WordGroupMeaning;
                        sentsEntityEntity.extends = "";
                        sentsEntity.Add(sentsEntityEntity);
                    }
                }
            }
            catch (Exception)
            {

            }
            return sentsEntity;
        }
        #endregion

        #region 中式英语
        private List<CheckTypeAndContent> getChineseStyleEn(string sent)
        {
            List<CheckTypeAndContent> sentsEntity = new List<CheckTypeAndContent>();
            try
            {
                WriteSysEntity.DB.ChineseStyleEn[] mChinenseSEn = this.myWriteSysService.GetAllChineseStyleEn();

                foreach (ChineseStyleEn cStyle in mChinenseSEn)
                {
                    // Each * becomes a lazy capturing group; for example, make * happy turns into
                    // make (.*?) happy. Any other regex characters keep their regex meaning, and
                    // an invalid pattern throws into the catch and ends the scan.
                    string chEn = cStyle.ChEnglish.Replace("*", "(.*?)");
                    System.Text.RegularExpressions.Regex r = new System.Text.RegularExpressions.Regex(chEn);
                    System.Text.RegularExpressions.MatchCollection mc = r.Matches(sent);

                    // Unlike sentence patterns, a pattern adds a single entry however many times
                    // it matches.
                    if(mc.Count > 0){
                        CheckTypeAndContent sentsEntityEntity = new CheckTypeAndContent();
                        sentsEntityEntity.checkTypeId = 6;
                        sentsEntityEntity.checkType = "中式英语";
                        sentsEntityEntity.checkContent = cStyle.ChEnglish + "--" + cStyle.EnEnglish;
                        sentsEntityEntity.extends = "";
                        sentsEntity.Add(sentsEntityEntity);
                    }
                }
            }
            catch (Exception)
            {

            }
            return sentsEntity;
        }
        #endregion
        #endregion
    }
}
