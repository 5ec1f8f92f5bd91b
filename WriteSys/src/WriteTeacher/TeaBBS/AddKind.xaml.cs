/*
 * Dialog that creates a forum category under a board picked from a combo box. On load it asks the
 * service for the boards for the current teacher and preselects the first. Adding builds the
 * category from the name box, the plain text of the rich text box, the visibility radio and the
 * chosen board's id. After a successful insert, BindingKinds reloads the owner window's category
 * list, so mother must be set first.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Forms;
using WriteSysEntity.DB;
using WriteSysUtil;
using WriteSys.WriteSysService;
using System.ServiceModel;

namespace WriteSys.WriteTeacher.TeaBBS
{
    /// <summary>
    /// AddKind.xaml 的交互逻辑
    /// </summary>
    public partial class AddKind : Window
    {
        WriteSysService.WriteSysServiceClient myWriteSysService = null;
        /// <summary>
        /// Teacher id from application settings, passed as the user in the board query.
        /// </summary>
        int teaID = Properties.Settings.Default.teaId;
        public TeaBBSManager mother = null;
        public int IsAdd = 0;
        public AddKind()
        {
            InitializeComponent();
            myWriteSysService = WcfManager.GetWriteSysService();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                BlockFilter blockfilter = new BlockFilter();
                blockfilter.isVisible = "";
                blockfilter.roleid = (int)RoleEnum.老师;
                blockfilter.userid = teaID;
                blockfilter.block_name = "";
                blockEntity[] blockentity = myWriteSysService.GetAllblock(blockfilter);
                cboTheme.ItemsSource = blockentity;
                // Preselects the first board so an add works without the user choosing one.
                if (blockentity.Count() > 0)
                {
                    cboTheme.SelectedIndex = 0;
                }
            }
            catch (Exception)
            {
            }
        }

        private void btnAddKind_Click(object sender, RoutedEventArgs e)
        {
            blockEntity myBlock = cboTheme.SelectedItem as blockEntity;
            try
            {
                if (myBlock != null)
                {
                    kind mykind = new kind();
                    mykind.kind_name = txtKindName.Text;
                    TextRange textRange = new TextRange(rtbKindDesc.Document.ContentStart, rtbKindDesc.Document.ContentEnd);
                    // The range spans the whole document, so all of its text is taken as plain
                    // text and formatting is dropped.
                    mykind.kind_describe = textRange.Text;
                    // IsChecked is a nullable bool; a null value converts to false, so unchecked
                    // or undetermined stores "0".
                    mykind.kind_Visible = Convert.ToBoolean(Yes.IsChecked) ? "1" : "0";
                    mykind.block_id = myBlock.blockId;
                    bool attention = true;
                    attention = myWriteSysService.Insertkind(mykind);
                    // When Insertkind returns false nothing is shown and the list is not reloaded.
                    if (attention)
                    {
                        System.Windows.MessageBox.Show("添加成功！");
                        BindingKinds();
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception is only logged, and the dialog stays open.
                WriteSysLog.PrintLog(ex.Message, "btnADD_Click", "AddWordGroup");
            }
        }

        /// <summary>
        /// Fills the owner's lbKindName with the visible ("1") categories of the selected board, or
        /// clears it when no board is selected.
        /// </summary>
        private void BindingKinds()
        {
            KindFilter filter = new KindFilter();
            blockEntity blockentity = cboTheme.SelectedItem as blockEntity;
            if (blockentity != null)
            {
                filter.blockid = blockentity.blockId;
            }
            else
            {
                mother.lbKindName.ItemsSource = null;
                return;
            }
            filter.isVisible = "1";
            kind[] kind = myWriteSysService.GetAllkind(filter);
            mother.lbKindName.ItemsSource = kind;
        }
    }
}
