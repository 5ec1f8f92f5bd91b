/*
 * Shows a dialog for adding, editing or viewing a writing template (WriteModel) through the WCF
 * service client. Callers set IsModify before the window loads, and also PModel when editing or
 * viewing. Window_Loaded fills the theme list, chooses which buttons to show and copies any given
 * template into the rich text boxes. The add and modify handlers read the boxes back into a new
 * WriteModel, send it to the service, and on success have the owning ModelManage window re-run
 * Search. Exceptions in loading and saving are logged to WriteSysLog rather than rethrown.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using WriteSys.WriteSysService;
using System.Windows.Documents;
using WriteSysUtil;
using WriteSysEntity.DB;
namespace WriteSys.WriteTeacher.CorpusManage
{
    /// <summary>
    /// AddModel.xaml 的交互逻辑
    /// </summary>
    public partial class AddModel : Window
    {
        public AddModel()
        {
            InitializeComponent();
            myWriteSysService = WcfManager.GetWriteSysService();
        }
        /// <summary>
        /// Mode flag read in Window_Loaded. A value of 1 opens PModel for editing with the Modify
        /// button, and 2 shows PModel read-only with no save button. Any other value, including the
        /// default 0, starts an empty form for adding.
        /// </summary>
        private int isModify;

        public int IsModify
        {
            get { return isModify; }
            set { isModify = value; }
        }
        /// <summary>
        /// Template to edit or view. btnModify_Click sends its WriteModelID back as the key, so it
        /// must be set for an edit to reach the right record.
        /// </summary>
        private WriteModel _pModel;
        public WriteModel PModel
        {
            get { return _pModel; }
            set { _pModel = value; }
        }
        private string _modelContent;
        public string modelContent
        {
            get { return _modelContent; }
            set { _modelContent = value; }
        }
        private string _modelMeaning;
        public string modelMeaning
        {
            get { return _modelMeaning; }
            set { _modelMeaning = value; }
        }
        WriteSysService.WriteSysServiceClient myWriteSysService = null;
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                this.imgModel.Visibility = Visibility.Hidden;
                // Themes are loaded before InitModelInfo, so that setting SelectedValue to the
                // template's ThemeID has items to match against.
                CategoryData();
                if (IsModify == 1)
                {
                    this.btnAdd.Visibility = Visibility.Hidden;
                    this.btnModify.Visibility = Visibility.Visible;
                    if (this.PModel != null)
                    {
                        InitModelInfo();
                    }
                }
                else if (IsModify == 2)
                {
                    this.btnAdd.Visibility = Visibility.Hidden;
                    this.btnModify.Visibility = Visibility.Hidden;
                    // Mode 2 fills the boxes first and then locks the combo box and every text
                    // box, so the template can be viewed but not changed here.
                    InitModelInfo();
                    this.cmbTheme.IsEnabled = false;
                    this.txtModelContent.IsReadOnly = true;
                    this.txtModelMeaning.IsReadOnly = true;
                    this.txtModelDesc.IsReadOnly = true;
                    this.txtModelMem.IsReadOnly = true;
                }
                else
                {
                    this.btnAdd.Visibility = Visibility.Visible;
                    this.btnModify.Visibility = Visibility.Hidden;
                }
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "Window_Loaded", "AddModel");
            }
        }
        /// <summary>
        /// 初始化模板信息
        /// </summary>
        private void InitModelInfo()
        {
            try
            {
                // Each RichTextBox gets its text through AppendText, which adds after whatever the
                // box already holds. Window_Loaded calls this once, on load.
                this.txtModelDesc.AppendText(this.PModel.ModelDesc);
                this.txtModelMem.AppendText(this.PModel.ModelMem);
                this.txtModelContent.AppendText(this.PModel.ModelContent);
                this.txtModelMeaning.AppendText(this.PModel.ModelMeaning);
                // This replaces the first-item default that CategoryData selected.
                this.cmbTheme.SelectedValue = this.PModel.ThemeID;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "InitModelInfo", "AddModel");
            }
        }
        /// <summary>
        /// Binds all themes from the service to cmbTheme and preselects the first one, so a new
        /// template has a theme even if the list is never opened. A null result makes Count throw;
        /// that exception is logged.
        /// </summary>
        private void CategoryData()
        {
            Theme[] cates = null;
            try
            {
                cates = myWriteSysService.GetAllTheme();
                this.cmbTheme.ItemsSource = cates;
                if (cates.Count() > 0)
                {
                    this.cmbTheme.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "ArticleTypeDataSource", "ModelManage");
            }
        }

        /// <summary>
        /// Creates a template from the form. Content is required, and the check trims because a
        /// RichTextBox's text ends with a paragraph line break even when the box looks empty.
        /// </summary>
        private void btnAdd_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TextRange textRange_Content = new TextRange(this.txtModelContent.Document.ContentStart, this.txtModelContent.Document.ContentEnd);
                if (textRange_Content.Text.Trim() == string.Empty)
                {
                    this.imgModel.Visibility = Visibility.Visible;
                    this.txtModelContent.Focus();
                    return;
                }
                this.imgModel.Visibility = Visibility.Hidden;
                WriteModel write = new WriteModel();
                // SelectedValue is converted to the theme id. With nothing selected it is null,
                // and Convert.ToInt32 then gives 0.
                write.ThemeID = Convert.ToInt32(this.cmbTheme.SelectedValue);
                TextRange textRange_Meaning = new TextRange(this.txtModelMeaning.Document.ContentStart, this.txtModelMeaning.Document.ContentEnd);
                TextRange textRange_Desc = new TextRange(this.txtModelDesc.Document.ContentStart, this.txtModelDesc.Document.ContentEnd);
                TextRange textRange_mem = new TextRange(this.txtModelMem.Document.ContentStart, this.txtModelMem.Document.ContentEnd);
                // Content is stored untrimmed, keeping its line breaks and the trailing break the
                // document adds. The meaning, description and memo are trimmed.
                write.ModelContent = textRange_Content.Text;
                write.ModelMeaning = textRange_Meaning.Text.Trim();
                write.ModelDesc = textRange_Desc.Text.Trim();
                write.ModelMem = textRange_mem.Text.Trim();
                write.RecTime = DateTime.Now;
                // The service reports success as a bool. On false the dialog stays open with the
                // entered text, so the user can try again.
                bool result = myWriteSysService.InsertWriteModel(write);
                if (result)
                {
                    ModelManage mm = new ModelManage();
                    // The Owner must be a ModelManage window. Its Search reloads the list so the
                    // new template shows before this dialog closes.
                    mm = (ModelManage)this.Owner;
                    mm.Search();
                    MessageBox.Show("添加模板成功！");
                    this.Close();
                }
                else
                {
                    MessageBox.Show("添加模板失败！");
                }
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "btnAdd_Click", "AddModel");
            }
            //添加模板
        }

        /// <summary>
        /// Saves edits to PModel's template. It repeats the add path's checks and field reads, but
        /// sends a new WriteModel keyed by PModel.WriteModelID to UpdateWriteModel. After success
        /// the dialog stays open, so further changes can be saved.
        /// </summary>
        private void btnModify_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TextRange textRange_Content = new TextRange(this.txtModelContent.Document.ContentStart, this.txtModelContent.Document.ContentEnd);
                if (textRange_Content.Text.Trim() == string.Empty)
                {
                    this.imgModel.Visibility = Visibility.Visible;
                    this.txtModelContent.Focus();
                    return;
                }
                this.imgModel.Visibility = Visibility.Hidden;
                WriteModel write = new WriteModel();
                write.WriteModelID = this.PModel.WriteModelID;
                write.ThemeID = Convert.ToInt32(this.cmbTheme.SelectedValue);
                TextRange textRange_Meaning = new TextRange(this.txtModelMeaning.Document.ContentStart, this.txtModelMeaning.Document.ContentEnd);
                TextRange textRange_Desc = new TextRange(this.txtModelDesc.Document.ContentStart, this.txtModelDesc.Document.ContentEnd);
                TextRange textRange_mem = new TextRange(this.txtModelMem.Document.ContentStart, this.txtModelMem.Document.ContentEnd);
                write.ModelContent = textRange_Content.Text;
                write.ModelMeaning = textRange_Meaning.Text.Trim();
                write.ModelDesc = textRange_Desc.Text.Trim();
                write.ModelMem = textRange_mem.Text.Trim();
                // RecTime is set to the local time of this save rather than kept from PModel.
                write.RecTime = DateTime.Now;
                bool result = myWriteSysService.UpdateWriteModel(write);
                if (result)
                {
                    ModelManage mm = new ModelManage();
                    mm = (ModelManage)this.Owner;
                    mm.Search();
                    MessageBox.Show("修改模板成功！");
                }
                else
                {
                    MessageBox.Show("修改模板失败！");
                }
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "btnModify_Click", "AddModel");
            }
            //修改模板
        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
    }
}
