/*
 * Creates or edits a word group record through the WCF service. The caller sets IsModify (1 edits,
 * 2 adds), sets WordGDict when editing, and sets vm to the owning WordGroupManage before the
 * window is shown. On load, the level list is fetched first, and then the form switches to edit or
 * add mode. Add splits the meaning text on ASCII and full-width commas and semicolons, checks each
 * part for a duplicate, and inserts one record per part. Save writes the form back into the passed
 * entity and updates it. After each success, the owner's category combo is replaced by this
 * window's combo and its query is rerun from page 1.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media.Animation;
using WriteSys.WriteSysService;
using WriteSysEntity.DB;
using WriteSysUtil;

namespace WriteSys.WriteTeacher.CorpusManage
{
    /// <summary>
    /// AddWordGroup.xaml 的交互逻辑
    /// </summary>
    public partial class AddWordGroup : Window
    {
        /// <summary>
        /// Service client obtained once in the constructor and shared by every handler.
        /// </summary>
        WriteSysServiceClient myWriteSysService = null;
        /// <summary>
        /// Owning window. The success paths of add and save dereference it, so the caller must set
        /// it.
        /// </summary>
        public WordGroupManage vm = null;
        public AddWordGroup()
        {
            WindowStartupLocation = WindowStartupLocation.CenterScreen;
            InitializeComponent();
            myWriteSysService = WcfManager.GetWriteSysService();
        }

        /// <summary>
        /// 修改或新增 1.修改  2.新增
        /// </summary>
        int isModify;
        /// <summary>
        /// Window_Loaded acts only on 1 and 2. With any other value, neither the buttons nor the
        /// title are changed.
        /// </summary>
        public int IsModify { get => isModify; set => isModify = value; }
        string level;
        public string wordLevel { get => level; set => level = value; }
        WordGroup wordGroup;
        /// <summary>
        /// Entity being edited. Save writes the form values into this same object before sending
        /// it, so the caller's reference sees the edits.
        /// </summary>
        public WordGroup WordGDict { get => wordGroup; set => wordGroup = value; }
        string content;
        public string wordGroupContent { get => content; set => content = value; }
        string meaning;
        public string wordGroupMeaning { get => meaning; set => meaning = value; }

        /// <summary>
        /// Fills the level combo from the service and selects the first entry. A service failure is
        /// logged and leaves the combo empty.
        /// </summary>
        private void InitLevels()
        {
            try
            {
                WordGroupType[] wordlevels = myWriteSysService.GetWordGroupType();
                cmbLevel.ItemsSource = wordlevels;
                if (wordlevels.Count() > 0)
                {
                    cmbLevel.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "InitLevels", "WordGroupManage");
            }
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // Levels must be loaded before InitWordGroup, so that setting SelectedValue there
                // can find a matching item.
                InitLevels();
                if (IsModify == 1)
                {//修改
                    btnAdd.Visibility = Visibility.Hidden;
                    btnSave.Visibility = Visibility.Visible;
                    Title = "词组修改";
                    InitWordGroup();
                    cmbLevel.IsEnabled = true;
                }
                if (IsModify == 2)
                {//新增
                    btnAdd.Visibility = Visibility.Visible;
                    btnSave.Visibility = Visibility.Hidden;
                    cmbLevel.IsEnabled = true;
                    Title = "添加词组";
                    txtComment.IsEnabled = true;
                    txtMeaning.IsEnabled = true;
                    txtWordGroup.IsEnabled = true;
                }
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "Window_Loaded", "VocabularyManage");
            }
        }

        /// <summary>
        /// Copies the entity into the controls, trimming text only when it is non-null. Any
        /// exception is swallowed, so the form may end up only partly filled.
        /// </summary>
        private void InitWordGroup()
        {
            try
            {
                if (WordGDict != null)
                {
                    txtWordGroup.Text = WordGDict.WordGroupContent != null ? WordGDict.WordGroupContent.Trim() : null;
                    txtMeaning.Text = WordGDict.WordGroupMeaning != null ? WordGDict.WordGroupMeaning.Trim() : null;
                    // AppendText adds to whatever the rich text box already holds instead of
                    // replacing it.
                    txtComment.AppendText(WordGDict.Commen);
                    cmbLevel.SelectedValue = WordGDict.WordGroupTypeId;
                    // IsHighScore is stored as 1 or 0; Convert.ToBoolean turns 0 into false and
                    // any other number into true.
                    cbIsHighScore.IsChecked = Convert.ToBoolean(WordGDict.IsHighScore);
                }
            }
            catch (Exception)
            {
            }
        }

        private void btnAdd_Click(object sender, RoutedEventArgs e)
        {
            // Read outside the try block. If no level is selected, this is null; the failure
            // happens at the first use inside the try and is logged.
            WordGroupType wglevel = cmbLevel.SelectedItem as WordGroupType;
            try
            {
                // Only an exactly empty box shows the warning icon. Validation stops at the first
                // missing field.
                if (txtWordGroup.Text == string.Empty)
                {
                    imgWord.Visibility = Visibility.Visible;
                    return;
                }
                else
                {
                    imgWord.Visibility = Visibility.Hidden;
                }

                if (txtMeaning.Text == string.Empty)
                {
                    imgMeaning.Visibility = Visibility.Visible;
                    return;
                }
                else
                {
                    imgMeaning.Visibility = Visibility.Hidden;
                }
                
                // One entity is reused for every meaning part. Only WordGroupMeaning changes
                // between AddWordGroup calls.
                WordGroup wordGroupEntity = new WordGroup();
                wordGroupEntity.WordGroupTypeId = wglevel.WordGroupTypeId;
                wordGroupEntity.WordGroupContent = txtWordGroup.Text.Trim();
                wordGroupEntity.IsHighScore = cbIsHighScore.IsChecked == true ? 1 : 0;
                TextRange textRange = new TextRange(txtComment.Document.ContentStart, txtComment.Document.ContentEnd);
                wordGroupEntity.Commen = textRange.Text.Trim();
                // Example: "a，b;;c" gives ["a","b","c"], because RemoveEmptyEntries drops the gap
                // between doubled separators. Parts are not trimmed individually, so "a, b" gives
                // "a" and " b".
                string[] wordDictAry = txtMeaning.Text.Trim().Split(new char[] { ',', '，', ';', '；' }, StringSplitOptions.RemoveEmptyEntries);
                foreach (var wordGK in wordDictAry)
                {
                    wordGroupEntity.WordGroupMeaning = wordGK;
                    PageInfo sPageInfo = new PageInfo();
                    PageInfo wordGDict = new PageInfo();
                    // Only whether any match exists is tested, so the first page of 24 is enough.
                    wordGDict.PageSize = 24;
                    wordGDict.CurrentPage = 0;
                    var tmpWordFilter = new WordGroupFilter();
                    tmpWordFilter.WordGroupTypeId = wglevel.WordGroupTypeId;
                    tmpWordFilter.WordGroupContent = wordGroupEntity.WordGroupContent;
                    tmpWordFilter.Meaning = wordGroupEntity.WordGroupMeaning;
                    tmpWordFilter.Meaning = wordGK;
                    // A duplicate means same type, same content and this one meaning part.
                    WordGroupEntity[] wordGroupDict1 = myWriteSysService.GetWordGroupByStringConditionEx(out sPageInfo, tmpWordFilter, wordGDict);
                    // A duplicate ends the whole loop. For "a,b,c" where b exists, a is already
                    // added, b is reported and c is never tried.
                    if (wordGroupDict1.Count() > 0)
                    {
                        MessageBox.Show("该词组已存在！");
                        WordGroupType wordGD1 = myWriteSysService.GetWordGroupTypeById(wglevel.WordGroupTypeId);
                        return;
                    }

                    int istrue = myWriteSysService.AddWordGroup(wordGroupEntity);
                    // The service returns an int, and zero or below counts as failure. The loop
                    // then goes on to the next part.
                    if (istrue == 0 || istrue < 0)
                    {
                        MessageBox.Show(wordGK + "添加失败！");
                    }
                    else
                    {
                        // The refresh filter reuses the duplicate-check filter but swaps in the
                        // full meaning text. It runs after every successful part, so three parts
                        // give three refreshes and three messages.
                        vm.cmbPCategory = cmbLevel;
                        tmpWordFilter.Meaning = txtMeaning.Text;
                        tmpWordFilter.WordGroupContent = txtWordGroup.Text;
                        tmpWordFilter.WordGroupTypeId = wglevel.WordGroupTypeId;
                        vm.cmbPCategory.SelectedValue = wglevel.WordGroupTypeId;
                        vm.QueryMethod(1, tmpWordFilter);
                        MessageBox.Show("添加成功！");
                    }
                }
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "btnADD_Click", "AddWordGroup");
            }
        }

        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            // Same null case as in add: a missing level fails inside the try and is logged.
            WordGroupType wglevel = cmbLevel.SelectedItem as WordGroupType;
            try
            {
                if (txtWordGroup.Text == string.Empty)
                {
                    imgWord.Visibility = Visibility.Visible;
                    return;
                }
                else
                {
                    imgWord.Visibility = Visibility.Hidden;
                }

                if (txtMeaning.Text == string.Empty)
                {
                    imgMeaning.Visibility = Visibility.Visible;
                    return;
                }
                // Without an entity to edit, the click does nothing and shows no message.
                if (WordGDict != null)
                {
                    WordGDict.WordGroupId = WordGDict.WordGroupId;
                    WordGDict.WordGroupTypeId = wglevel.WordGroupTypeId;
                    WordGDict.WordGroupContent = txtWordGroup.Text.Trim();
                    // Unlike add, the whole meaning text is stored as one value without splitting,
                    // and no duplicate check is made.
                    WordGDict.WordGroupMeaning = txtMeaning.Text.Trim();
                    WordGDict.IsHighScore = cbIsHighScore.IsChecked == true ? 1 : 0;
                    TextRange textRange = new TextRange(txtComment.Document.ContentStart, txtComment.Document.ContentEnd);
                    WordGDict.Commen = textRange.Text.Trim();
                    bool result = myWriteSysService.UpdateWordGroup(WordGDict);
                    if (result)
                    {
                        // Refresh filter for the owner list, built from the untrimmed form text.
                        var tmpWordFilter = new WordGroupFilter();
                        vm.cmbPCategory = cmbLevel;
                        tmpWordFilter.Meaning = txtMeaning.Text;
                        tmpWordFilter.WordGroupContent = txtWordGroup.Text;
                        tmpWordFilter.WordGroupTypeId = wglevel.WordGroupTypeId;
                        vm.cmbPCategory.SelectedValue = wglevel.WordGroupTypeId;
                        vm.QueryMethod(1, tmpWordFilter);
                        MessageBox.Show("修改成功！");
                    }
                    else
                    {
                        MessageBox.Show("修改失败！");
                    }
                }
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "btnSave_Click", "AddWordGroup");
            }

        }

        /// <summary>
        /// Closes without asking, even if the form has unsaved text.
        /// </summary>
        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
