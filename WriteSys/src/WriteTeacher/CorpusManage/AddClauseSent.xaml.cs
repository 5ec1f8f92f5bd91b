/*
 * Loads the clause types into a combo box and preselects one from the caller's text id. It then
 * either sends a new clause word to the service, or shows a given word with the form locked
 * read-only. Window_Loaded fills the combo before setting any selection, because SelectedValue can
 * only match items already loaded. The add handler reads the chosen type back as a ClauseSentType
 * object.
 */
using System;
using System.Windows;
using WriteSys.WriteSysService;
using WriteSysEntity.DB;
using WriteSysUtil;

namespace WriteSys.WriteTeacher.CorpusManage
{
    /// <summary>
    /// 添加从句句型: adds a clause word under a clause type (wordLevel preselects the type). With
    /// IsModify 1 or 2 it shows the word the caller put in PClauseSent; the service offers no
    /// operation that changes a stored clause word.
    /// </summary>
    public partial class AddClauseSent : Window
    {
        private WriteSysServiceClient myWriteSysService = null;
        /// <summary>
        /// 0 (the default) is add mode. 1 and 2 both make the window read-only, but only when
        /// PClauseSent is also set.
        /// </summary>
        public int IsModify = 0;
        /// <summary>
        /// ClauseTypeId of the caller's selected type, as text
        /// </summary>
        public string wordLevel = string.Empty;
        /// <summary>
        /// Read only in Window_Loaded, so it must be assigned before the window is shown.
        /// </summary>
        public ClauseSentWord PClauseSent = null;

        public AddClauseSent()
        {
            InitializeComponent();
            myWriteSysService = WcfManager.GetWriteSysService();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                cmbLevel.ItemsSource = myWriteSysService.GetAllClauseSentType();
                int typeId;
                // If wordLevel is not a number, the first type is selected. If it is a number that
                // matches no loaded type, SelectedValue leaves nothing selected.
                if (int.TryParse(wordLevel, out typeId))
                {
                    cmbLevel.SelectedValue = typeId;
                }
                else if (cmbLevel.Items.Count > 0)
                {
                    cmbLevel.SelectedIndex = 0;
                }
                if (PClauseSent != null && (IsModify == 1 || IsModify == 2))
                {
                    Title = "查看从句句型";
                    txtWord.Text = PClauseSent.ClauseSentWordText;
                    // This overrides the wordLevel preselection so that the shown word's own type
                    // is displayed.
                    cmbLevel.SelectedValue = PClauseSent.ClauseTypeId;
                    btnAdd.Visibility = Visibility.Hidden;
                    cmbLevel.IsEnabled = false;
                    txtWord.IsReadOnly = true;
                }
            }
            catch (Exception ex)
            {
                // A failing service call is only logged, and the combo box stays without items.
                WriteSysLog.PrintLog(ex.Message, "Window_Loaded", "AddClauseSent");
            }
        }

        private void btnAdd_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                ClauseSentType type = cmbLevel.SelectedItem as ClauseSentType;
                // Both checks are needed: without a selected type the word would have no
                // ClauseTypeId, and text made only of whitespace counts as empty.
                if (type == null || txtWord.Text.Trim() == string.Empty)
                {
                    MessageBox.Show("请选择类型并输入内容");
                    return;
                }
                ClauseSentWord word = new ClauseSentWord();
                word.ClauseTypeId = type.ClauseTypeId;
                word.ClauseSentWordText = txtWord.Text.Trim();
                if (myWriteSysService.AddClauseSentWord(word))
                {
                    MessageBox.Show("添加成功！");
                    // Only the text is cleared and the chosen type stays, so several words can be
                    // entered under one type in a row.
                    txtWord.Text = string.Empty;
                }
                else
                {
                    MessageBox.Show("添加失败！");
                }
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "btnAdd_Click", "AddClauseSent");
            }
        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
