/*
 * Edits the extensions of one dictionary word (synonyms and near-synonyms, per the class summary),
 * grouped by word type. The caller sets word, and optionally PExends, before the window loads.
 * Window_Loaded shows the word, fills cmbLevel with the word types and loads the grid through
 * InitVocabulary. Selecting a grid row makes it the edited record and switches the buttons from
 * Add to Save/Cancel, and Cancel switches them back. Add, save and delete call the WCF service and
 * then reload the grid. Changing the type clears the inputs and reloads the grid for that type.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using WriteSysEntity.DB;
using WriteSys.WriteSysService;
using WriteSysUtil;
namespace WriteSys.WriteTeacher.CorpusManage
{
    /// <summary>
    /// 添加同义词，近义词
    /// </summary>
    public partial class AddExtendVocabulary : Window
    {
        /// <summary>
        /// Created once in the constructor and used for every load, insert, update and delete call.
        /// </summary>
        WriteSysServiceClient myWriteSysService = null;
        /// <summary>
        /// Word whose extensions are edited. Add returns at once when it is null. InitVocabulary
        /// reads its WordDictID once a type is selected, so the caller must set it before the
        /// window loads.
        /// </summary>
        public WordDict word = null;
        int isModify;
        string levelName;
        /// <summary>
        /// Record being edited. The caller sets it through PExends, or a grid row selection
        /// replaces it. btnSave_Click writes the field values into this same object and sends it to
        /// UpdateExends.
        /// </summary>
        ExendsEntity pExends;
        public int IsModify
        {
            set { isModify = value; }
            get { return isModify; }
        }
        public string wordLevel
        {
            set { levelName = value; }
            get { return levelName; }
        }
        public ExendsEntity PExends
        {
            set { pExends = value; }
            get { return pExends; }
        }
        /// <summary>
        /// 初始化
        /// </summary>
        public AddExtendVocabulary()
        {
            this.WindowStartupLocation = WindowStartupLocation.CenterScreen;

            InitializeComponent();
            myWriteSysService = WcfManager.GetWriteSysService();

        }

        //初始化数据
        void InitLevels()
        {
            try
            {
                // When any types come back, the first is selected, so that InitVocabulary and Add
                // have a type to work with. If the call fails, the error is only logged and the
                // combo box stays empty.
                WordTypes[] arrLevels = myWriteSysService.GetAllWordTypes();
                this.cmbLevel.ItemsSource = arrLevels;
                if (arrLevels.Count() > 0) { cmbLevel.SelectedIndex = 0; }
                
            }
            catch (System.Exception ex)
            { WriteSysLog.PrintLog(ex.Message, "InitLevels", "VocabularyManage"); }
        }

        //初始化
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                if (word != null)
                {

                    tbWordContent.Text = word.Word;
                    tbMeaningContent.Text = word.Meaning;
                }
                // Types must be loaded first, because InitVocabulary reads cmbLevel.SelectedItem
                // and loads nothing while no type is selected.
                InitLevels();
                InitVocabulary();
                // The window always opens in add mode, even when a record was preset.
                btnAdd.Visibility = Visibility.Visible;
                btnSave.Visibility = Visibility.Collapsed;
                btnConcel.Visibility = Visibility.Collapsed;
                

            }
            catch (System.Exception ex)
            { WriteSysLog.PrintLog(ex.Message, "Window_Loaded", "VocabularyManage"); }
        }

        //初始化列表显示内容
        private void InitVocabulary()
        {
            try
            {
                // With a preset record, its fields are shown, the combo box moves to its type, and
                // the grid lists only that type's extensions. Otherwise GetExends lists all
                // extensions of the word, whatever their type.
                if (pExends != null)
                {
                    txtWord.Text = pExends.ExendsSrc == null ? null : pExends.ExendsSrc.Trim();
                    txtMeaning.Text = pExends.ExendsMeaning == null ? null : pExends.ExendsMeaning.Trim();
                    // Cleared first because AppendText adds to whatever text the box already
                    // holds.
                    txtMem.Document.Blocks.Clear();
                    txtMem.AppendText(pExends.Comment);
                    cmbLevel.SelectedValue = pExends.WordTypeId;
                    // Read back after SelectedValue is set, so it is whichever type that
                    // assignment selected.
                    WordTypes level = cmbLevel.SelectedItem as WordTypes;
                    if (level != null)
                    {
                        ExendsEntity[] arrExends = myWriteSysService.GetAllExendsByLevelId(word.WordDictID, level.WordTypeId);
                        // With no results, the grid is cleared and the buttons go back to add
                        // mode. With results, only the grid source changes and the buttons keep
                        // their current state.
                        if (arrExends == null || arrExends.Count() == 0)
                        {
                            btnAdd.Visibility = Visibility.Visible;
                            btnSave.Visibility = Visibility.Collapsed;
                            btnConcel.Visibility = Visibility.Collapsed;
                            dgExendsEntity.ItemsSource = null;
                        }
                        else
                        {
                            dgExendsEntity.ItemsSource = arrExends;
                        }
                    }
                }
                else
                {
                    WordTypes level = cmbLevel.SelectedItem as WordTypes;
                    if (level != null)
                    {
                        ExendsEntity[] arrExends = myWriteSysService.GetExends(word.WordDictID);
                        if (arrExends == null || arrExends.Count() == 0)
                        {
                            btnAdd.Visibility = Visibility.Visible;
                            btnSave.Visibility = Visibility.Collapsed;
                            btnConcel.Visibility = Visibility.Collapsed;
                            dgExendsEntity.ItemsSource = null;
                        }
                        else
                        {
                            dgExendsEntity.ItemsSource = arrExends;
                        }
                    }
                }
            }
            catch (System.Exception ex) { }
        }

        //新增
        private void btnAdd_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (word == null)
                {
                    return;
                }
                // Source text is required: when it is empty, the warning image is shown and
                // nothing is sent.
                if (txtWord.Text == string.Empty)
                {
                    imgWord.Visibility = Visibility.Visible;
                    return;
                }
                else
                {
                    imgWord.Visibility = Visibility.Hidden;
                }
                WordTypes level = cmbLevel.SelectedItem as WordTypes;

                imgMeaning.Visibility = Visibility.Hidden;
                // Source is stored trimmed and meaning exactly as typed. The memo is the rich text
                // box's plain text, taken over the whole document and trimmed.
                Exends exends = new Exends();
                exends.WordTypeId = Convert.ToInt32(level.WordTypeId);
                exends.ExendSrc = txtWord.Text.Trim();
                exends.ExendMeaning = txtMeaning.Text;

                TextRange txtr = new TextRange(txtMem.Document.ContentStart, txtMem.Document.ContentEnd);
                exends.Mem = txtr.Text.Trim();
                exends.WordDicId = word.WordDictID;
                bool value = myWriteSysService.InsertExends(exends);
                // Success reloads the grid so that the new entry appears.
                if (value)
                {
                    MessageBox.Show("添加成功！");
                    InitVocabulary();
                }
                else
                {
                    MessageBox.Show(exends.ExendSrc.Trim() + " " + exends.ExendSrc + "添加失败！");
                }
            }
            catch (System.Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "btnADD_Click", "AddVocabulary");
            }
        }

        //修改
        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Same required-source check as Add.
                if (this.txtWord.Text == string.Empty)
                {
                    imgWord.Visibility = Visibility.Visible;
                    return;
                }
                else
                {
                    imgWord.Visibility = Visibility.Hidden;
                }
                WordTypes level = cmbLevel.SelectedItem as WordTypes;

                // Nothing happens, and no message is shown, unless a record is being edited and a
                // type is selected.
                if (pExends != null && level != null)
                {
                    pExends.ExendsId = pExends.ExendsId;
                    pExends.WordTypeId = Convert.ToInt32(level.WordTypeId);
                    pExends.ExendsSrc = txtWord.Text.Trim();
                    // An empty meaning is stored as "". Any other meaning is stored trimmed.
                    if (txtMeaning.Text == string.Empty)
                    {
                        pExends.ExendsMeaning = "";
                    }
                    else
                    {
                        pExends.ExendsMeaning = txtMeaning.Text.Trim();
                    }
                    TextRange txtr = new TextRange(txtMem.Document.ContentStart, txtMem.Document.ContentEnd);
                    pExends.Comment = txtr.Text.Trim();
                    pExends.wordDicId = pExends.wordDicId;
                    bool value = myWriteSysService.UpdateExends(pExends);
                    if (value)
                    {
                        MessageBox.Show("修改成功！");
                        InitVocabulary();
                    }
                    else
                    {
                        MessageBox.Show("修改失败！");
                    }
                }
            }
            catch (System.Exception ex) { WriteSysLog.PrintLog(ex.Message, "btnSave_Click", "AddVocabulary"); }
        }

        //关闭窗口
        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        //删除选中行
        private void tbDelete_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // The delete link in each row has that row's ExendsEntity as its DataContext.
            TextBlock tb = sender as TextBlock;
            ExendsEntity rowSelected = tb.DataContext as ExendsEntity;
            if (rowSelected != null)
            {
                // Yes is the default button, so Enter confirms the delete.
                if (MessageBox.Show(this, "确定删除" + rowSelected.ExendsSrc + " " + rowSelected.ExendsMeaning + "?", "删除？",
                 MessageBoxButton.YesNo, MessageBoxImage.Asterisk, MessageBoxResult.Yes) == MessageBoxResult.Yes)
                {
                    bool value = myWriteSysService.DeleteExends(rowSelected.ExendsId);
                    if (value)
                    {
                        MessageBox.Show("修改成功！");
                        // After a successful delete, an empty grid resets the combo box to the
                        // first type. Otherwise the grid is reloaded through InitVocabulary.
                        if (dgExendsEntity.ItemsSource == null)
                        {
                            if (cmbLevel != null)
                            {
                                cmbLevel.SelectedIndex = 0;
                            }
                        }
                        else
                        {
                            InitVocabulary();
                        }

                    }
                }
            }
        }

        //level下拉框选择事件
        private void cmbLevel_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Any type change discards what was typed in the input fields.
            txtWord.Text = "";
            txtMeaning.Text = "";
            txtMem.Document.Blocks.Clear();
            WordTypes level = cmbLevel.SelectedItem as WordTypes;
            // With a type and a word, the label and title name them both and the grid is reloaded
            // for that word and type. An empty result resets the buttons to add mode.
            if (level != null && word != null)
            {

                this.tbWord.Text = level.WordTypeName.Trim() + ":";
                this.Title = "为" + word.Word.Trim() + "添加" + level.WordTypeName.Trim();
                ExendsEntity[] arrExends = myWriteSysService.GetAllExendsByLevelId(word.WordDictID, level.WordTypeId);
                if (arrExends == null || arrExends.Count() == 0)
                {
                    btnAdd.Visibility = Visibility.Visible;
                    btnSave.Visibility = Visibility.Collapsed;
                    btnConcel.Visibility = Visibility.Collapsed;
                    dgExendsEntity.ItemsSource = null;
                }
                else
                {
                    dgExendsEntity.ItemsSource = arrExends;
                }
            }
            else
            {
                // With no type or no word, a default label and title are shown and the first type
                // is selected again.
                tbWord.Text = "同义词：";
                this.Title = "添加";
                if (cmbLevel != null)
                {
                    cmbLevel.SelectedIndex = 0;
                }
            }
        }

        //取消
        private void btnConcel_Click(object sender, RoutedEventArgs e)
        {
            // Returns to add mode with empty fields. pExends still holds the last selected row.
            txtWord.Text = "";
            txtMeaning.Text = "";
            txtMem.Document.Blocks.Clear();
            btnAdd.Visibility = Visibility.Visible;
            btnSave.Visibility = Visibility.Collapsed;
            btnConcel.Visibility = Visibility.Collapsed;
        }

        //列表选择事件
        private void dgExendsEntity_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {

            // A null selection, such as when no row is selected, is ignored. Otherwise the row
            // becomes pExends, its fields are shown, and edit mode is entered.
            ExendsEntity exends = dgExendsEntity.SelectedItem as ExendsEntity;
            if (exends != null)
            {
                this.pExends = exends;
                this.txtWord.Text = exends.ExendsSrc;
                this.txtMeaning.Text = exends.ExendsMeaning;
                txtMem.Document.Blocks.Clear();
                txtMem.AppendText(exends.Comment);
                btnAdd.Visibility = Visibility.Collapsed;
                btnSave.Visibility = Visibility.Visible;
                btnConcel.Visibility = Visibility.Visible;

            }
        }
    }
}
