/*
 * Dialog that adds or edits a word under a theme type, together with two lists of related words
 * typed into text boxes, plus a memo held in a rich text box. Entries from the 'same' box are
 * stored as word types with ThemeWordTypeName 0, and those from the 'different' box with 1. Adding
 * sends the word and its related entries in one insert call. Editing updates the word, deletes
 * every previously stored related entry by id, and inserts the new ones one call at a time. The
 * caller must set IsAdd, myThemeType and myWordInfo before the window loads.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using WriteSysEntity.DB;
using WriteSysUtil;

namespace WriteSys.WriteTeacher.ThemeDocument
{
    /// <summary>
    /// AddThemeWord.xaml 的交互逻辑
    /// </summary>
    public partial class AddThemeWord : Window
    {
        /// <summary>
        /// Theme type the new word is filed under; add mode does nothing while it is null.
        /// </summary>
        public ThemeType myThemeType = null;
        private WriteSysService.WriteSysServiceClient myWriteSysService = null;
        /// <summary>
        /// Edit-mode source: it supplies the word id and theme type id, the ids of the related
        /// entries to delete, and the texts shown when the window loads.
        /// </summary>
        public ThemeWordInfo myWordInfo = null;
        public bool IsAdd = true;
        public AddThemeWord()
        {
            InitializeComponent();
            myWriteSysService = WcfManager.GetWriteSysService();
        }

        private void btnAdd_Click(object sender, RoutedEventArgs e)
        {
            if (!IsAdd)
            {
                if (myWordInfo != null)
                {
                    bool InsertThemeWordflag = false;
                    bool sameflag = false;
                    bool difflag = false;
                    // The stored word is fetched and modified in place, so only its theme type,
                    // text and memo are changed here.
                    ThemeWord myWord = myWriteSysService.GetFunThemeWordById(myWordInfo.ThemeWordId);
                    if (myWord == null)
                    {
                        MessageBox.Show("修改失败!");
                        return;
                    }
                    if (myWord != null)
                    {
                        myWord.ThemeTypeId = myWordInfo.ThemeTypeId;
                        myWord.ThemeWordText = this.txtWord.Text;
                        TextRange textRange = new TextRange(this.txtMem.Document.ContentStart, this.txtMem.Document.ContentEnd);
                        // A TextRange over the whole document gives its plain text; Trim drops the
                        // line break that a flow document's text ends with, along with any
                        // surrounding spaces.
                        myWord.Mem = textRange.Text.Trim();
                        InsertThemeWordflag = myWriteSysService.UpdateFunThemeWord(myWord);
                    }
                    // Old related entries are deleted after the update whatever its result, and
                    // the delete results are not checked.
                    List<int> typeids= myWordInfo.ThemeWordTypeId;
                    foreach (int typeid in typeids)
                    {
                        bool flag= myWriteSysService.DeleteFunThemeWordType(typeid);
                    }
                    //same
                    string Same = txtSame.Text;
                    // Splits on ASCII and full-width commas and semicolons, slash and backslash,
                    // dropping empty pieces without trimming: "a，b;;c / d" gives "a", "b", "c "
                    // and " d".
                    string[] same = Same.Split(new char[] { ',', '，', ';', '；', '/', '\\' }, StringSplitOptions.RemoveEmptyEntries);
                    for (int i = 0; i < same.Length; i++)
                    {
                        ThemeWordType themeword = new ThemeWordType();
                        themeword.ThemeWordId = myWord.ThemeWordId;
                        themeword.ThemeWordTypeText = same[i];
                        themeword.ThemeWordTypeName = 0;
                        sameflag = myWriteSysService.InsertFunThemeWordType(themeword);
                    }

                    //difflag
                    string Diff = txtDiffierent.Text;
                    string[] diff = Diff.Split(new char[] { ',', '，', ';', '；', '/', '\\' }, StringSplitOptions.RemoveEmptyEntries);
                    for (int j = 0; j < diff.Length; j++)
                    {
                        ThemeWordType diffthemeword = new ThemeWordType();
                        diffthemeword.ThemeWordId = myWord.ThemeWordId;
                        diffthemeword.ThemeWordTypeText = diff[j];
                        diffthemeword.ThemeWordTypeName = 1;
                        difflag = myWriteSysService.InsertFunThemeWordType(diffthemeword);
                    }

                    // The message reflects only the word update; sameflag and difflag are never
                    // read, so the outcome of the related-entry inserts is not shown.
                    if (InsertThemeWordflag)
                    {
                        MessageBox.Show("修改成功！");
                    }
                    else
                    {
                        MessageBox.Show("修改失败!");
                    }
                }
            }
            else
            {
                try
                {
                    if (myThemeType != null)
                    {
                        ThemeWord myWord = new ThemeWord();
                        myWord.ThemeTypeId = myThemeType.ThemeTypeId;
                        myWord.ThemeWordText = this.txtWord.Text;
                        TextRange textRange = new TextRange(this.txtMem.Document.ContentStart, this.txtMem.Document.ContentEnd);
                        myWord.Mem = textRange.Text.Trim();
                        //相同词汇
                        string Same = txtSame.Text;
                        string[] same = Same.Split(new char[] { ',', '，', ';', '；', '/', '\\' }, StringSplitOptions.RemoveEmptyEntries);
                        // The new word has not been saved yet, so each related entry is attached
                        // to its ThemeWordType collection and the service receives them all in the
                        // single insert below.
                        for (int i = 0; i < same.Length; i++)
                        {
                            ThemeWordType themeword = new ThemeWordType();
                            themeword.ThemeWordId = myWord.ThemeWordId;
                            themeword.ThemeWordTypeText = same[i];
                            themeword.ThemeWordTypeName = 0;
                            myWord.ThemeWordType.Add(themeword);
                        }

                        //不同词汇
                        string Diff = txtDiffierent.Text;
                        string[] diff = Diff.Split(new char[] { ',', '，', ';', '；', '/', '\\' }, StringSplitOptions.RemoveEmptyEntries);
                        for (int j = 0; j < diff.Length; j++)
                        {
                            ThemeWordType diffthemeword = new ThemeWordType();
                            diffthemeword.ThemeWordId = myWord.ThemeWordId;
                            diffthemeword.ThemeWordTypeText = diff[j];
                            diffthemeword.ThemeWordTypeName = 1;
                            myWord.ThemeWordType.Add(diffthemeword);
                        }
                        bool InsertThemeWordflag = myWriteSysService.InsertFunThemeWord(myWord);
                        if (InsertThemeWordflag)
                        {
                            MessageBox.Show("添加成功！");
                        }
                        else
                        {
                            MessageBox.Show("添加失败!");
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any exception in add mode, including one from the service, ends in the
                    // failure message; edit mode has no such handler.
                    MessageBox.Show("添加失败!");
                }

            }

        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            if (!IsAdd)
            {
                this.Title = "修改单词";
                this.btnAdd.Content = "修改";
                if (myWordInfo != null)
                {
                    txtWord.Text = myWordInfo.ThemeWordText;
                    txtDiffierent.Text = myWordInfo.DiffThemeWordTypeText;
                    txtSame.Text = myWordInfo.SameThemeWordTypeText;
                    // AppendText adds the memo after whatever the rich text box already holds.
                    txtMem.AppendText(myWordInfo.Men);
                }
            }
            else
            {
                this.Title = "添加单词";
                this.btnAdd.Content = "添加";
                txtDiffierent.Text = "";
                txtWord.Text = "";
                txtSame.Text = "";
                // Clearing the blocks empties the memo, so add mode starts from a blank document.
                txtMem.Document.Blocks.Clear();
            }
        }
    }
}
