/*
 * Sends a new conjunction type name to the service. With IsModify 1 it instead shows a given type
 * read-only with the add button hidden. No list is loaded; the window only builds one
 * WordConjunctionType from the text box.
 */
using System;
using System.Windows;
using WriteSys.WriteSysService;
using WriteSysEntity.DB;
using WriteSysUtil;

namespace WriteSys.WriteTeacher.CorpusManage
{
    /// <summary>
    /// 关联词类型: adds a conjunction type; with IsModify 1 it shows the type the caller put in
    /// PWordConjunctionType. The service offers no operation that changes a stored type.
    /// </summary>
    public partial class AddConjunctionType : Window
    {
        private WriteSysServiceClient myWriteSysService = null;
        public int IsModify { get; set; }
        public WordConjunctionType PWordConjunctionType { get; set; }

        public AddConjunctionType()
        {
            InitializeComponent();
            myWriteSysService = WcfManager.GetWriteSysService();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Any value other than 1 leaves the form editable for adding.
            if (IsModify == 1)
            {
                btnAdd.Visibility = Visibility.Hidden;
                txtWord.IsReadOnly = true;
                // With IsModify 1 but no type given, the box stays empty and is still read-only.
                if (PWordConjunctionType != null)
                {
                    txtWord.Text = PWordConjunctionType.ConjunctionTypeName;
                }
            }
        }

        private void btnAdd_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Empty or whitespace-only input returns without showing a message.
                if (txtWord.Text.Trim() == string.Empty)
                {
                    return;
                }
                WordConjunctionType type = new WordConjunctionType();
                type.ConjunctionTypeName = txtWord.Text.Trim();
                // The text box is not cleared after a successful add.
                if (myWriteSysService.InsertWordConjunctionType(type))
                {
                    MessageBox.Show("添加成功！");
                }
                else
                {
                    MessageBox.Show("添加失败！");
                }
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "btnAdd_Click", "AddConjunctionType");
            }
        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
