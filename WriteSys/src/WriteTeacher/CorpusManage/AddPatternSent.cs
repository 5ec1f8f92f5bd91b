/*
 * Adds, edits or views one example sentence that belongs to a sentence pattern. Before showing the
 * window, the caller sets XmalType and the matching entity. XmalType 1 with mySentPattern adds a
 * sentence. XmalType 2 with myPatternSent shows an existing one, and IsModify then picks edit (1)
 * or view-only (2). Window_Loaded sets which buttons show and what is read-only, and
 * InitPatternSentInfo fills the pattern summary and sentence fields. Submit creates a new
 * PatternSent from the three rich text boxes. Modify writes those boxes back into myPatternSent,
 * saves it, and has the owning PatternSentManage rerun its query.
 */
namespace WriteSys.WriteTeacher.CorpusManage
{
    using WriteSys.WriteSysService;
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Documents;
    
    /// <summary>增加句型例句</summary>
    public partial class AddPatternSent : Window
    {
        /// <summary>
        /// Query terms handed back to the owner's QueryMethod after a successful modify, so the
        /// owner's list reloads with the same filter.
        /// </summary>
        public string patternSentContent { get; set; }
        public string patternSentMeaning { get; set; }

        private WriteSysServiceClient myWriteSysService = null;

        /// <summary>
        /// Used when XmalType is 1; supplies the pattern summary and the SentPatternID that new
        /// sentences are linked to.
        /// </summary>
        public WriteSysEntity.DB.SentPattern mySentPattern = null;
        /// <summary>
        /// Used when XmalType is 2; btnModify_Click changes it in place before sending it to the
        /// service.
        /// </summary>
        public WriteSysEntity.DB.PatternSent myPatternSent = null;

        /// <summary>
        /// Read only when XmalType is 2: 1 makes the sentence editable, 2 makes everything
        /// read-only; any other value leaves the buttons as the markup sets them.
        /// </summary>
        public int IsModify = 0;

        /// <summary>
        /// 1 means add under mySentPattern, 2 means show myPatternSent; any other value skips all
        /// initialisation.
        /// </summary>
        public int XmalType = 0;

        /// <summary>初始化AddPatternSent类的实例。</summary>
        public AddPatternSent()
        {
            InitializeComponent();

            myWriteSysService = WcfManager.GetWriteSysService();
        }

        /// <summary>窗口加载</summary>
        /// <param name="sender">触发者</param>
        /// <param name="e">事件实参</param>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Add mode keeps Submit and hides Modify; the sentence fields start empty.
            if (XmalType == 1)
            {
                InitPatternSentInfo();

                btnModify.Visibility = Visibility.Hidden;
            }
            if (XmalType == 2)
            {
                if (IsModify == 1)
                {
                    btnSubmit.Visibility = Visibility.Hidden;
                    btnModify.Visibility = Visibility.Visible;
                    // In edit mode only the pattern summary is locked; the sentence, meaning and
                    // memo boxes stay editable for btnModify_Click.
                    rtbSentPattern.IsReadOnly = true;
                    // InitPatternSentInfo dereferences myPatternSent in mode 2, so edit mode skips
                    // filling when it is null.
                    if (myPatternSent != null)
                    {
                        InitPatternSentInfo();
                    }
                }
                else if (IsModify == 2)
                {
                    btnSubmit.Visibility = Visibility.Hidden;
                    btnModify.Visibility = Visibility.Hidden;
                    // View mode fills without a null check, so myPatternSent must be set before
                    // the window loads.
                    InitPatternSentInfo();
                    rtbSentPattern.IsReadOnly = true;
                    txtSent.IsReadOnly = true;
                    txtMeaning.IsReadOnly = true;
                    txtMem.IsReadOnly = true;
                }
            }
        }

        /// <summary>
        /// Every appended value has Trim called on it, so none of these strings or the category may
        /// be null, except the pattern's memo, which patterns made by AddSentPattern or the import
        /// lack. AppendText adds to the existing content, so this must run once per window.
        /// </summary>
        private void InitPatternSentInfo()
        {
            if (XmalType == 1)
            {
                rtbSentPattern.AppendText("句型:" + mySentPattern.SentPatternContent.Trim());
                rtbSentPattern.AppendText("\n解释:" + mySentPattern.Meaning.Trim());
                rtbSentPattern.AppendText("\n备注:" + (mySentPattern.Mem == null ? null : mySentPattern.Mem.Trim()));
                rtbSentPattern.AppendText("\n分类:" + mySentPattern.SentPatternCategory.SentPatternCategoryName.Trim());
            }
            if (XmalType == 2)
            {
                rtbSentPattern.AppendText("句型:" + myPatternSent.SentPattern.SentPatternContent.Trim());
                rtbSentPattern.AppendText("\n解释:" + myPatternSent.SentPattern.Meaning.Trim());
                rtbSentPattern.AppendText("\n备注:" + (myPatternSent.SentPattern.Mem == null ? null : myPatternSent.SentPattern.Mem.Trim()));
                rtbSentPattern.AppendText("\n分类:" + myPatternSent.SentPattern.SentPatternCategory.SentPatternCategoryName.Trim());

                txtSent.AppendText(myPatternSent.Sent.Trim());
                txtMeaning.AppendText(myPatternSent.Meaning.Trim());
                txtMem.AppendText(myPatternSent.Mem.Trim());
            }
        }
        
        /// <summary>添加句型例句</summary>
        /// <param name="sender">事件触发者</param>
        /// <param name="e">事件实参</param>
        private void btnSubmit_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                WriteSysEntity.DB.PatternSent ps = new WriteSysEntity.DB.PatternSent();

                // Each range spans the whole document, and its Text ends with the final paragraph
                // break, which the Trim below removes.
                TextRange sent = new TextRange(txtSent.Document.ContentStart, txtSent.Document.ContentEnd);
                TextRange mea = new TextRange(txtMeaning.Document.ContentStart, txtMeaning.Document.ContentEnd);
                TextRange mem = new TextRange(txtMem.Document.ContentStart, txtMem.Document.ContentEnd);

                ps.Sent = sent.Text.Trim();
                ps.Meaning = mea.Text.Trim();
                ps.Mem = mem.Text.Trim();
                // The new sentence is tied to mySentPattern, so submit needs add mode's pattern to
                // be set.
                ps.SentPatternID = mySentPattern.SentPatternID;

                // The window stays open after either result, so another click sends another
                // AddPatternSent call with the current text.
                if (myWriteSysService.AddPatternSent(ps))
                    MessageBox.Show("添加成功!");
                else
                    MessageBox.Show("添加失败!");
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Has no try/catch, unlike submit, so a service or cast failure here propagates out of the
        /// click handler.
        /// </summary>
        private void btnModify_Click(object sender, RoutedEventArgs e)
        {
            TextRange sent = new TextRange(txtSent.Document.ContentStart, txtSent.Document.ContentEnd);
            TextRange mea = new TextRange(txtMeaning.Document.ContentStart, txtMeaning.Document.ContentEnd);
            TextRange mem = new TextRange(txtMem.Document.ContentStart, txtMem.Document.ContentEnd);

            myPatternSent.Sent = sent.Text.Trim();
            myPatternSent.Meaning = mea.Text.Trim();
            // myPatternSent is changed before the service answers, so after a failed update it
            // still holds the edited text.
            myPatternSent.Mem = mem.Text.Trim();

            if (myWriteSysService.UpdatePatternSent(myPatternSent))
            {
                PatternSentManage p = new PatternSentManage();
                // Owner must be a PatternSentManage: any other owner makes this cast throw, and a
                // null owner fails at the next call.
                p = (PatternSentManage)this.Owner;
                // Reruns the owner's query with the stored terms so its list shows the saved
                // change before the message appears.
                p.QueryMethod(patternSentContent, patternSentMeaning);
                MessageBox.Show("修改成功!");
            }
            else
                MessageBox.Show("修改失败!");
        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
    }
}
