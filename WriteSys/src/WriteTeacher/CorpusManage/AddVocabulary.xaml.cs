/*
 * Shows a dialog for adding a vocabulary entry (WordDict), or editing one passed in PWordDict,
 * with its level chosen from the categories the service returns. The meaning text is split on
 * commas and semicolons, in both ASCII and full-width forms. Each piece is stored as a separate
 * WordMeaning linked to the entry's id. Adding inserts the entry and then its meanings, while
 * saving updates the entry, deletes all its old meanings and inserts the new ones. After a save, a
 * VocabularyManage list is reloaded with Search(1).
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using WriteSys.WriteSysService;
using System.Windows.Documents;
using WriteSysUtil;
using WriteSysEntity.DB;
namespace WriteSys.WriteTeacher.CorpusManage
{
    public partial class AddVocabulary : Window
    {
        private int isModify;
        /// <summary>
        /// Mode flag read in Window_Loaded. A value of 1 shows Save and fills the form from
        /// PWordDict, and 2 shows Add. Any other value leaves both buttons as the XAML declares
        /// them.
        /// </summary>
        public int IsModify
        {
            get { return isModify; }
            set { isModify = value; }
        }
        private string _wordLevel;

        public string wordLevel
        {
            get { return _wordLevel; }
            set { _wordLevel = value; }
        }
        private WordDict _pWordDict;

        /// <summary>
        /// Entry being edited. btnSave_Click writes the form back into this same object, and its
        /// WordMeaning collection supplies the meanings to delete.
        /// </summary>
        public WordDict PWordDict
        {
            get { return _pWordDict; }
            set { _pWordDict = value; }
        }
        public AddVocabulary()
        {
            this.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            InitializeComponent();
            myWriteSysService = WcfManager.GetWriteSysService();
        }
        WriteSysService.WriteSysServiceClient myWriteSysService = null;
        /// <summary>
        /// Binds every category to cmbLevel and selects the first one, so a new word has a level by
        /// default. A null result makes Count throw, and that exception is logged.
        /// </summary>
        private void InitLevels()
        {
            try
            {
                var l = myWriteSysService.GetAllCategory();
                this.cmbLevel.ItemsSource = l;
                if (l.Count() > 0)
                {
                    this.cmbLevel.SelectedIndex = 0;
                }
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "InitLevels", "VocabularyManage");
            }

        }
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // Levels are loaded first, so that InitVocabulary can select the entry's
                // CategoryID among them.
                InitLevels();
                if (IsModify == 1)
                {
                    this.btnAdd.Visibility = Visibility.Hidden;
                    this.btnSave.Visibility = Visibility.Visible;
                    InitVocabulary();
                }
                if (IsModify == 2)
                {
                    this.btnAdd.Visibility = Visibility.Visible;
                    this.btnSave.Visibility = Visibility.Hidden;
                }

            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "Window_Loaded", "VocabularyManage");
            }
        }
        /// <summary>
        /// 初始化生词信息
        /// </summary>
        private void InitVocabulary()
        {
            // Exceptions here are swallowed without logging, so a failure leaves the form partly
            // filled.
            try
            {
                var w = this.PWordDict;
                if (w != null)
                {
                    // Word and meaning are trimmed when present, and null stays null. The memo
                    // goes into a RichTextBox through AppendText, which adds to its existing
                    // content.
                    this.txtWord.Text = w.Word == null ? null : w.Word.Trim();
                    this.txtMeaning.Text = w.Meaning == null ? null : w.Meaning.Trim();
                    this.txtMem.AppendText(w.Mem);
                    this.cmbLevel.SelectedValue = w.CategoryID;
                }
            }
            catch (Exception)
            {

            }
        }

        private void btnAdd_Click(object sender, RoutedEventArgs e)
        {

            try
            {
                // Only an exactly empty box is rejected and flagged with its warning icon.
                // Whitespace-only input passes these checks and is trimmed away below.
                if (this.txtWord.Text == string.Empty)
                {
                    this.imgWord.Visibility = Visibility.Visible;
                    return;
                }
                this.imgWord.Visibility = Visibility.Hidden;
                if (this.txtMeaning.Text == string.Empty)
                {
                    this.imgMeaning.Visibility = Visibility.Visible;
                    return;
                }
                this.imgMeaning.Visibility = Visibility.Hidden;
                WordDict word = new WordDict();
                word.CategoryID = Convert.ToInt32(this.cmbLevel.SelectedValue);
                word.Word = this.txtWord.Text.Trim();
                word.Meaning = this.txtMeaning.Text.Trim();
                TextRange textRange = new TextRange(this.txtMem.Document.ContentStart, this.txtMem.Document.ContentEnd);
                word.Mem = textRange.Text.Trim();
                bool iRes = true;
                // Meanings come from the trimmed meaning text, split on ',', '，', ';' and '；' with
                // empty pieces dropped; the pieces themselves are not trimmed. For example, "red,
                // colour；;hue" gives "red", " colour" and "hue".
                string[] arrWordMeans = this.txtMeaning.Text.Trim().Split(new char[] { ',', '，', ';', '；' }, StringSplitOptions.RemoveEmptyEntries);
                // InsertWordDict returns the new entry's id, and the code treats 0 as failure.
                // That id links each WordMeaning to the entry.
                int iResInt = myWriteSysService.InsertWordDict(word);
                if (iResInt != 0)
                {
                    // Meanings are added one at a time, and the loop stops at the first one the
                    // service rejects. The entry and any meanings already stored are kept, and the
                    // user sees the failure message.
                    foreach (string arrMean in arrWordMeans)
                    {
                        WordMeaning meaning = new WordMeaning();
                        meaning.Meaning = arrMean;
                        meaning.Mem = textRange.Text.Trim();
                        meaning.WordDictID = iResInt;
                       bool re= myWriteSysService.AddWordMeaning(meaning);
                       if (!re)
                       {
                           iRes = false;
                           break;
                       }
                    }
                }
                else
                {
                    iRes = false;
                }
                if (iRes)
                {
                    VocabularyManage vm = new VocabularyManage();
                    vm.cmbLevel = this.cmbLevel;
                    vm.Search(1);
                    MessageBox.Show("添加成功！");
                }
                else
                {
                    MessageBox.Show("添加失败！");
                }
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "btnADD_Click", "AddVocabulary");
            }
            //增加生词
        }

        /// <summary>
        /// Saves the edits into PWordDict itself, so the caller's object changes even if the
        /// service call fails. When PWordDict is null, nothing is saved.
        /// </summary>
        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (this.txtWord.Text == string.Empty)
                {
                    this.imgWord.Visibility = Visibility.Visible;
                    return;
                }
                this.imgWord.Visibility = Visibility.Hidden;
                if (this.txtMeaning.Text == string.Empty)
                {
                    this.imgMeaning.Visibility = Visibility.Visible;
                    return;
                }
                if (this.PWordDict != null)
                {
                    this.PWordDict.WordDictID = this.PWordDict.WordDictID;
                    this.PWordDict.CategoryID = Convert.ToInt32(this.cmbLevel.SelectedValue);
                    this.PWordDict.Word = this.txtWord.Text.Trim();
                    this.PWordDict.Meaning = this.txtMeaning.Text.Trim();
                    TextRange textRange = new TextRange(this.txtMem.Document.ContentStart, this.txtMem.Document.ContentEnd);
                    this.PWordDict.Mem = textRange.Text.Trim();
                   bool result= myWriteSysService.UpdateWordDict(this.PWordDict);
                   if (result)
                   {
                       // Old meanings are listed from the entry's WordMeaning collection and
                       // deleted by MeaningId before the new split is inserted. The bool &=
                       // operator does not short-circuit, so every delete and add still runs after
                       // a failure; result only records whether all of them succeeded.
                       List<WordMeaning> lists = this.PWordDict.WordMeaning.ToList<WordMeaning>();
                       foreach (WordMeaning meaning in lists)
                       {
                           result &= myWriteSysService.DeleteWordMeaning(meaning.MeaningId);
                       }
                       //添加多个
                       string[] wordMeans = this.PWordDict.Meaning.Split(new char[] { ',', '，', ';', '；' }, StringSplitOptions.RemoveEmptyEntries);
                       // The split uses the same separators as the add path, applied to the
                       // trimmed Meaning just stored.
                       foreach (string meanStr in wordMeans)
                       {
                           WordMeaning meaning = new WordMeaning();
                           meaning.WordDictID = this.PWordDict.WordDictID;
                           meaning.Meaning = meanStr;
                           meaning.Mem = textRange.Text.Trim();
                           result &= myWriteSysService.AddWordMeaning(meaning);
                       }
                       // Here the Owner must be a VocabularyManage window. Its level combo is
                       // replaced by this dialog's before Search(1) reloads the list, and this
                       // dialog stays open.
                       VocabularyManage vm = (VocabularyManage)this.Owner;
                       vm.cmbLevel = this.cmbLevel;
                       vm.Search(1);
                       MessageBox.Show(result ? "修改成功！" : "修改失败！");
                   }
                   else
                   {
                       MessageBox.Show("修改失败！");
                   }
                }
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "btnSave_Click", "AddVocabulary");
            }
            //修改生词
        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
    }
}
