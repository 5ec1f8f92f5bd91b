/*
 * A WPF dialog that adds or edits topic words (phrases) through the WriteSys WCF service. The
 * caller sets IsModify, WordGDict and vm before the window loads. Window_Loaded then fills the
 * type combo and switches between edit mode (1, fields filled from WordGDict) and add mode (2).
 * The add handler splits the entered meaning into several records and skips duplicates found by a
 * paged query. Both add and save ask the owning TopicWordManage window, through vm, to re-run its
 * query so its grid shows the new row.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using WriteSys.WriteSysService;
using WriteSysEntity.DB;
using WriteSysUtil;
using System.Windows.Documents;
using System.Linq;

namespace WriteSys.WriteTeacher.CorpusManage
{
    /// <summary>
    /// AddTopicWord.xaml 的交互逻辑
    /// </summary>
    public partial class AddTopicWord : Window
    {
        /// <summary>
        /// Service client created in the constructor and shared by every handler in this window.
        /// </summary>
        WriteSysServiceClient myWriteSysService = null;

        public AddTopicWord()
        {
            WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
            InitializeComponent();
            myWriteSysService = WcfManager.GetWriteSysService();
        }
        /// <summary>
        /// 窗体状态
        /// </summary>
        public int IsModify { get; set; }
        /// <summary>
        /// 词汇种类
        /// </summary>
        public string wordLevel { get; set; }
        /// <summary>
        /// 词组
        /// </summary>
        public TopicWord WordGDict { get; set; }
        /// <summary>
        /// 词组内容
        /// </summary>
        public string wordGroupContent { get; set; }
        /// <summary>
        /// 词组含义
        /// </summary>
        public string wordGroupMeaning { get; set; }

        /// <summary>
        /// Owner window whose QueryMethod is called after a successful add or save; the caller must
        /// assign it before either button is used.
        /// </summary>
        public TopicWordManage vm = null;//声明类TopicWordManage的对象
        /// <summary>
        /// 初始化词汇类型
        /// </summary>
        private void InitLevels()
        {
            try
            {

                var types = myWriteSysService.GetTopicWordType();
                // The combo's items are the TopicWordType objects themselves, so SelectedItem is
                // cast back to TopicWordType in the button handlers.
                cmbLevel.ItemsSource = types;
                if (types.Count() > 0)
                {
                    // Selecting the first type by default gives the add handlers a non-null
                    // selection whenever at least one type exists.
                    cmbLevel.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "InitLevels", "TopicWordManage");
            }
        }
        /// <summary>
        /// 动态加载时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {

                // Types are loaded before InitTopicWord so that setting SelectedValue there can
                // match an item already in the combo.
                InitLevels();
                // Any value other than 1 or 2 leaves the buttons, title and fields as the XAML
                // defines them.
                if (IsModify == 1)
                {
                    btnAdd.Visibility = Visibility.Hidden;
                    btnSave.Visibility = Visibility.Visible;
                    this.Title = "词组修改";
                    InitTopicWord();
                    cmbLevel.IsEnabled = true;

                }//如果if语句通过，则表示为修改
                else if (IsModify == 2)
                {
                    btnAdd.Visibility = Visibility.Visible;
                    btnSave.Visibility = Visibility.Hidden;
                    cmbLevel.IsEnabled = true;
                    this.Title = "添加词组";
                    this.txtComment.IsEnabled = true;
                    this.txtMeaning.IsEnabled = true;
                    this.txtWordGroup.IsEnabled = true;

                }//如果为else if则表示为增加
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "Window_Loaded", "VocabularyManage");
            }
        }
        /// <summary>
        /// 初始化要修改词汇的属性值
        /// </summary>
        private void InitTopicWord()
        {
            try
            {
                if (WordGDict != null)
                {
                    // The null checks guard Trim, so a missing content or meaning leaves the text
                    // box empty.
                    this.txtWordGroup.Text = WordGDict.TopicWordContent == null ? null : WordGDict.TopicWordContent.Trim();
                    this.txtMeaning.Text = WordGDict.TopicWordMeaning == null ? null : WordGDict.TopicWordMeaning.Trim();
                    // AppendText adds to whatever the rich text box already holds rather than
                    // replacing it.
                    this.txtComment.AppendText(WordGDict.Commen);
                    cmbLevel.SelectedValue = WordGDict.TopicWordTypeId;
                }
            }
            catch (Exception)
            { }
        }
        /// <summary>
        /// 增加按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAdd_Click(object sender, RoutedEventArgs e)
        {
            // Read before the try block; if no type is selected, dr is null and the dereference
            // further down throws inside the try, where it is logged.
            TopicWordType dr = cmbLevel.SelectedItem as TopicWordType;
            try
            {
                // The checks compare exactly with an empty string, so whitespace-only input
                // passes; each empty field shows its marker image and stops the handler.
                if (this.txtWordGroup.Text == string.Empty)
                {
                    this.imgWord.Visibility = Visibility.Visible;
                    return;
                }
                else
                {
                    this.imgWord.Visibility = Visibility.Hidden;
                }

                if (this.txtMeaning.Text == string.Empty)
                {
                    this.imgMeaning.Visibility = Visibility.Visible;
                    return;
                }
                else
                {
                    this.imgMeaning.Visibility = Visibility.Hidden;
                }
                TopicWord WordGDict = new TopicWord();

                WordGDict.TopicWordTypeId = dr.TopicWordTypeId;
                WordGDict.TopicWordContent = txtWordGroup.Text.Trim();
                // The range spans the whole rich text document; its Text ends with a paragraph
                // break, which Trim removes.
                TextRange textrange = new TextRange(this.txtComment.Document.ContentStart, this.txtComment.Document.ContentEnd);
                WordGDict.Commen = textrange.Text.Trim();
                // Splits on ASCII and full-width commas and semicolons, so "a,b；c" gives three
                // meanings a, b and c, each saved as a separate record with the same content, type
                // and comment; only the whole string is trimmed, so a piece such as " b" keeps its
                // leading space.
                string[] txtMen = txtMeaning.Text.Trim().Split(new char[] { ',', '，', ';', '；' }, StringSplitOptions.RemoveEmptyEntries);
                foreach (string men in txtMen)
                {
                    // The same TopicWord object is reused for every meaning, with only the meaning
                    // changed before each service call.
                    WordGDict.TopicWordMeaning = men;
                    PageInfo PageInfoPara = new PageInfo();
                    PageInfo pageInfo = new PageInfo();
                    // Only the number of matches on this first page of 24 is used, as a test of
                    // whether the content and meaning already exist under the type.
                    pageInfo.PageSize = 24;
                    pageInfo.CurrentPage = 0;
                    var filter = new TopicWordFilter()
                    {
                        TopicId = dr.TopicWordTypeId,
                        TopicWordContent = WordGDict.TopicWordContent,
                        Meaning = men,
                    };
                    TopicWordEntity[] wordGD = myWriteSysService.GetTopicWordByStringConditionEx(out PageInfoPara, filter, pageInfo);
                    // A duplicate ends the whole loop, so meanings earlier in the list that were
                    // already added stay saved and later ones are not tried.
                    if (wordGD.Count() > 0)//判断词组词汇是否已存在
                    {
                        System.Windows.MessageBox.Show("该词组已存在！");
                        TopicWordType topicWordType = myWriteSysService.GetTopicWordTypeById(dr.TopicWordTypeId);
                        return;
                    }
                    bool status = myWriteSysService.AddTopicWord(WordGDict);
                    // A failed add reports only that meaning and moves on to the next one.
                    if (!status)
                    {
                        System.Windows.MessageBox.Show(men + "添加失败！");
                        continue;
                    }
                    else
                    {
                        // After this assignment vm.cmbPCategory refers to this window's combo, so
                        // the SelectedValue set below changes this dialog's selection.
                        vm.cmbPCategory = cmbLevel;
                        // The refresh filter uses the full untrimmed text boxes, not the single
                        // meaning just added.
                        filter.Meaning = this.txtMeaning.Text;
                        filter.TopicWordContent = this.txtWordGroup.Text;
                        filter.TopicId = dr.TopicWordTypeId;
                        vm.cmbPCategory.SelectedValue = dr.TopicWordTypeId;//根据词组词类查询到的值，给下拉列表设置为该词组对应的词类，并把该切换保持到vm中
                        // Runs once per meaning added, so input with three meanings refreshes the
                        // owner and shows the success message three times.
                        vm.QueryMethod(1, filter);
                        System.Windows.MessageBox.Show("添加成功！");//增加记录，表格中查询记录
                    }
                }

            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "btnADD_Click", "AddTopicWord");
            }
        }
        /// <summary>
        /// 保存按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            // Same selection lookup as the add handler; a null selection throws inside the try and
            // is logged.
            TopicWordType dr = cmbLevel.SelectedItem as TopicWordType;
            try
            {
                if (this.txtWordGroup.Text == string.Empty)
                {
                    this.imgWord.Visibility = Visibility.Visible;
                    return;
                }
                else
                {
                    this.imgWord.Visibility = Visibility.Hidden;
                }

                if (this.txtMeaning.Text == string.Empty)
                {
                    this.imgMeaning.Visibility = Visibility.Visible;
                    return;
                }


                // Saving needs the word passed in by the caller; with WordGDict null the handler
                // does nothing.
                if (WordGDict != null)
                {
                    WordGDict.TopicWordId = WordGDict.TopicWordId;
                    WordGDict.TopicWordTypeId = dr.TopicWordTypeId;
                    WordGDict.TopicWordContent = txtWordGroup.Text.Trim();
                    // Unlike adding, the meaning text is stored as one string without being split
                    // into separate records.
                    WordGDict.TopicWordMeaning = txtMeaning.Text.Trim();
                    TextRange textrange = new TextRange(this.txtComment.Document.ContentStart, this.txtComment.Document.ContentEnd);
                    WordGDict.Commen = textrange.Text.Trim();
                    bool status = myWriteSysService.UpdateTopicWord(WordGDict);
                    if (status)
                    {
                        // The filter is built from the edited values so the owner's grid is
                        // re-queried to show the updated record.
                        var filter = new TopicWordFilter() { };
                        vm.cmbPCategory = cmbLevel;
                        filter.Meaning = this.txtMeaning.Text;
                        filter.TopicWordContent = this.txtWordGroup.Text;
                        filter.TopicId = dr.TopicWordTypeId;
                        vm.cmbPCategory.SelectedValue = dr.TopicWordTypeId;
                        vm.QueryMethod(1, filter);
                        System.Windows.MessageBox.Show("修改成功！");//修改成功，表格中查询记录
                    }
                    else
                    {
                        System.Windows.MessageBox.Show("修改失败！");
                    }
                }
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "btnSave_Click", "AddTopicWord");
            }
        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            // Closes the dialog; the owner grid already reflects any add or save made while it was
            // open.
            Close();
        }
    }
}
