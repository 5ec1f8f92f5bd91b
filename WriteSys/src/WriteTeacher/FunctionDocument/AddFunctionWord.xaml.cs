/*
 * Adds or edits a function word along with its lists of similar and contrasting entries, using the
 * WCF service client obtained in the constructor. The caller sets IsAdd, and before the window
 * loads it also sets either myType (add) or myWordInfo (edit). Window_Loaded then titles the
 * window and fills or clears the four inputs. btnAdd_Click reads the inputs back. In add mode it
 * builds a new word with its entries attached and inserts it in one call; in edit mode it updates
 * the stored word, deletes its old entries by id and inserts fresh ones one at a time.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using WriteSys.WriteSysService;
using WriteSysUtil;
using System.Collections.Generic;

namespace WriteSys.WriteTeacher.FunctionDocument
{
    /// <summary>
    /// AddFunctionWord.xaml 的交互逻辑
    /// </summary>
    public partial class AddFunctionWord : Window
    {
        /// <summary>
        /// Type the new word is filed under in add mode; when it is null, clicking the add button
        /// does nothing.
        /// </summary>
        public WriteSysEntity.DB.FunctionType myType = null;
        WriteSysServiceClient myWriteSysService = null;
        /// <summary>
        /// Word being edited; it supplies the id used to fetch the stored word, the new type id,
        /// the ids of the entries to delete, and the initial text of the inputs.
        /// </summary>
        public ThemeWordInfo myWordInfo = null;
        /// <summary>
        /// Chooses add mode (true) or edit mode (false) for both loading and saving, so it must be
        /// set before the window loads.
        /// </summary>
        public bool IsAdd = true;
     
        public AddFunctionWord()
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
                    // Only the update of the word itself decides which message is shown; the
                    // results of the deletes and entry inserts are not checked.
                    bool isWordSucessful = false;
                    bool issameSucessful = false;
                    bool issameDiffSucessful = false;

                    //单词信息
                    WriteSysEntity.DB.FunctionWord word = myWriteSysService.GetFunctionWordById(myWordInfo.ThemeWordId);
                    if (word == null)
                    {
                        MessageBox.Show("修改失败!");
                        return;
                    }
                    if (word != null)
                    {
                        word.FunctionTypeId = myWordInfo.ThemeTypeId;
                        word.FunctionWordText = txtWord.Text;

                        // The memo box is a rich text box, so its plain text is taken from a range
                        // over the whole document and trimmed of surrounding whitespace.
                        TextRange rang = new TextRange(txtMem.Document.ContentStart, txtMem.Document.ContentEnd);
                        word.Mem = rang.Text.Trim();
                        isWordSucessful = myWriteSysService.UpdateFunctionWord(word);
                    }
                    //修改单词的相似性和差异性
                    List<int> typeId = myWordInfo.ThemeWordTypeId;
                    // Every existing entry is removed by the ids held in myWordInfo, whatever the
                    // update returned, so the inputs fully replace the old lists.
                    foreach (int id in typeId)
                    {
                        bool isTypeSucessful = myWriteSysService.DeleteFunctionWordType(id);
                    }

                    //相同信息集合
                    string sameWord = txtSame.Text;
                    // Entries are split on ASCII or full-width commas and semicolons, slashes and
                    // backslashes, and empty pieces are dropped, so "a，b;;c" gives "a", "b", "c".
                    // Pieces are not trimmed, so "a, b" gives "a" and " b".
                    string[] same = sameWord.Split(new char[] { ',', '，', ';', '；', '/', '\\' }, StringSplitOptions.RemoveEmptyEntries);
                    for (int i = 0; i < same.Length; i++)
                    {
                        WriteSysEntity.DB.FunctionWordType type = new WriteSysEntity.DB.FunctionWordType();
                        type.FunctionWordId = word.FunctionWordId;
                        type.FunctionWordTypeText = same[i];
                        // FunctionWordTypeName marks which list an entry belongs to: 0 for the
                        // similar entries here, 1 for the contrasting entries below.
                        type.FunctionWordTypeName = 0;
                        issameSucessful = myWriteSysService.InsertFunctionWordType(type);
                    }
                    //不同信息集合
                    string diffWord = txtDiffierent.Text;
                    string[] diff = diffWord.Split(new char[] { ',', '，', ';', '；', '/', '\\' }, StringSplitOptions.RemoveEmptyEntries);
                    for (int i = 0; i < diff.Length; i++)
                    {
                        WriteSysEntity.DB.FunctionWordType type = new WriteSysEntity.DB.FunctionWordType();
                        type.FunctionWordId = word.FunctionWordId;
                        type.FunctionWordTypeText = diff[i];
                        type.FunctionWordTypeName = 1;
                        issameDiffSucessful = myWriteSysService.InsertFunctionWordType(type);
                    }
                    if (isWordSucessful)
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
                    if (myType != null)
                    {
                        WriteSysEntity.DB.FunctionWord word = new WriteSysEntity.DB.FunctionWord();
                        word.FunctionTypeId = myType.FunctionTypeId;
                        word.FunctionWordText = txtWord.Text;

                        TextRange rang = new TextRange(txtMem.Document.ContentStart, txtMem.Document.ContentEnd);
                        word.Mem = rang.Text.Trim();

                        //相同信息集合
                        string sameWord = txtSame.Text;
                        string[] same = sameWord.Split(new char[] { ',', '，', ';', '；', '/', '\\' }, StringSplitOptions.RemoveEmptyEntries);
                        for (int i = 0; i < same.Length; i++)
                        {
                            WriteSysEntity.DB.FunctionWordType type = new WriteSysEntity.DB.FunctionWordType();
                            type.FunctionWordId = word.FunctionWordId;
                            type.FunctionWordTypeText = same[i];
                            type.FunctionWordTypeName = 0;
                            // In add mode the entries go into the new word's FunctionWordType
                            // collection, so the single InsertFunctionWord call carries them
                            // together with the word.
                            word.FunctionWordType.Add(type);
                        }
                        //不同信息集合
                        string diffWord = txtDiffierent.Text;
                        string[] diff = diffWord.Split(new char[] { ',', '，', ';', '；', '/', '\\' }, StringSplitOptions.RemoveEmptyEntries);
                        for (int i = 0; i < diff.Length; i++)
                        {
                            WriteSysEntity.DB.FunctionWordType type = new WriteSysEntity.DB.FunctionWordType();
                            type.FunctionWordId = word.FunctionWordId;
                            type.FunctionWordTypeText = diff[i];
                            type.FunctionWordTypeName = 1;
                            word.FunctionWordType.Add(type);
                        }
                        bool isWordSucessful = myWriteSysService.InsertFunctionWord(word);
                        if (isWordSucessful)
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
            // Edit mode relabels the window and button and copies the stored word into the inputs;
            // add mode empties all four inputs, including the memo's blocks.
            if (!IsAdd)
            {
                this.Title = "修改单词";
                this.btnAdd.Content = "修改";
                if (myWordInfo != null)
                {
                    txtWord.Text = myWordInfo.ThemeWordText;
                    txtDiffierent.Text = myWordInfo.DiffThemeWordTypeText;
                    txtSame.Text = myWordInfo.SameThemeWordTypeText;
                    txtMem.AppendText(myWordInfo.Men);
                }
            }
            else
            {
                this.Title = "添加单词";
                this.btnAdd.Content = "添加";
                this.txtDiffierent.Text = "";
                this.txtWord.Text = "";
                this.txtSame.Text = "";
                this.txtMem.Document.Blocks.Clear();
            }
        }
    }
}
