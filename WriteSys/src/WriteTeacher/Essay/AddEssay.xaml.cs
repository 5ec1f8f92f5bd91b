/*
 * Window for creating, viewing or editing an essay through the WCF service client, with windowType
 * choosing the mode and tempEssay holding the essay for view and edit. Both must be set by the
 * caller before the window loads. Window_Loaded fills the theme list first, then copies the essay
 * into the controls. View mode makes the controls read-only and hides submit. Edit mode relabels
 * the button and the result messages. btnSubmit_Click reads the controls back into an essay and
 * calls AddEssay or UpdateEssay. On success it raises ChangeTextEvent(true). Exceptions are
 * written to WriteSysLog and not shown to the user.
 */
using System;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Documents;
using WriteSys.WriteSysService;
using System.Windows;
using WriteSysEntity.DB;
using WriteSysUtil;
using WriteSys.Properties;


namespace WriteSys.WriteTeacher.Essay
{
    /// <summary>
    /// AddEssay.xaml 的交互逻辑
    /// </summary>
    public partial class AddEssay
    {
        /// <summary>
        /// Essay shown in view mode or changed in edit mode. Edit mode writes the form values
        /// straight into this object, so the caller's instance changes even when the update fails.
        /// </summary>
        public WriteSysEntity.DB.Essay tempEssay;
        public delegate void ChangeDataGridHandler(bool a);
        /// <summary>
        /// Raised with true after a successful add or update so the owner can reload its data.
        /// </summary>
        public event ChangeDataGridHandler ChangeTextEvent;
        //是否成功提示语句
        public static string IsYes = "录入成功！";
        /// <summary>
        /// Static, so shared by every instance; Window_Loaded in edit mode reassigns both texts.
        /// </summary>
        public static string IsNo = "录入失败！";
        private WriteSysServiceClient myWriteSysService = null;
        //窗口类型
        public int windowType = 0;//0为新建,1为查看,2为编辑
        public AddEssay()
        {
           InitializeComponent();
           myWriteSysService = WcfManager.GetWriteSysService();
        }


        /// <summary>
        /// 主题绑定
        /// </summary>
        private void ArticleTypeDataSource()
        {
            try
            {
                WriteSysEntity.DB.Theme[] tempArray;
                tempArray = myWriteSysService.GetAllTheme();
                this.cmbTheme.ItemsSource = tempArray;
                // The first theme is preselected, so a new essay has a theme unless the service
                // returns none.
                if (tempArray.Count() > 0)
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
        /// 大类绑定
        /// </summary>
        private void CategoryDataSource()
        {
            try
            {
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "CategoryDataSource", "AddExerPractice");
            }
        }

        private void InitEssayInfo()
        {
            try
            {
                this.txtEssayEngTitle.Text = tempEssay.EssayEngTitle;
                // AppendText adds to whatever document the box already holds, so this assumes the
                // boxes start empty.
                this.rtbEssayEngContent.AppendText(tempEssay.EssayEngContent);
                this.txtEssayChnTitle.Text = tempEssay.EssayChnTitle;
                this.rtbEssayChnContent.AppendText(tempEssay.EssayChnContent);
                this.rtbEssayDesc.AppendText(tempEssay.EssayDesc);
                this.rtbMem.AppendText(tempEssay.Mem);
                // ThemeId is nullable; both null and 0 are treated as having no theme, leaving the
                // first-theme default selected.
                if (tempEssay.ThemeId!=null && tempEssay.ThemeId!=0)
                {
                    // The theme is fetched again by id and then selected; this relies on the theme
                    // list already being bound by ArticleTypeDataSource.
                    WriteSysEntity.DB.Theme theme = myWriteSysService.GetThemeById(Convert.ToInt32(tempEssay.ThemeId));
                    this.cmbTheme.SelectedItem = theme;
                    this.cmbTheme.SelectedValue = theme.ThemeId;
                }
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "InitEssayInfo", "AddEssay");
            }
        }

        /// <summary>
        /// 禁用某些控件
        /// </summary>
        private void ControlInfo()
        {
            try
            {
                this.cmbTheme.IsEnabled = false;
                this.txtEssayEngTitle.IsReadOnly = true;
                this.rtbEssayEngContent.IsReadOnly = true;
                this.txtEssayChnTitle.IsReadOnly = true;
                this.rtbEssayChnContent.IsReadOnly = true;
                this.rtbEssayDesc.IsReadOnly = true;
                this.rtbMem.IsReadOnly = true;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "ControlInfo", "AddEssay");
            }
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // The themes must be bound before InitEssayInfo selects the essay's theme, so this
            // call comes first.
            this.ArticleTypeDataSource();
            if (windowType == 1)
            {
                if (tempEssay != null)
                {
                    this.InitEssayInfo();
                    this.ControlInfo();
                }
                // Submit is hidden in view mode even when tempEssay is null, so view mode can
                // never save.
                this.btnSubmit.Visibility = Visibility.Hidden;

            }
            if (windowType == 2)
            {
                this.InitEssayInfo();
                IsYes = "修改成功！";
                IsNo = "修改失败！";
                btnSubmit.Content = "修改";
                this.Title = "修改范文";
            }
        }
        private void btnSubmit_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Essay stays null in view mode; that path is unreachable because the submit
                // button is hidden there.
                WriteSysEntity.DB.Essay essay = null;
                WriteSysEntity.DB.Theme theme = this.cmbTheme.SelectedItem as WriteSysEntity.DB.Theme;
                if (windowType == 0)
                {
                    essay = new WriteSysEntity.DB.Essay();
                }
                if (windowType == 2)
                {
                    essay = tempEssay;
                }
                // If no theme is selected, theme is null and this throws; the catch logs it and
                // nothing is saved.
                int themeId = theme.ThemeId;
                essay.ThemeId = theme.ThemeId;
                essay.EssayEngTitle = this.txtEssayEngTitle.Text;
                // The range spans the whole document, so the text includes the line break that
                // ends the last paragraph.
                TextRange textRange = new TextRange(this.rtbEssayEngContent.Document.ContentStart, this.rtbEssayEngContent.Document.ContentEnd);
                essay.EssayEngContent = textRange.Text;
                essay.EssayChnTitle = this.txtEssayChnTitle.Text;
                TextRange textRange1 = new TextRange(this.rtbEssayChnContent.Document.ContentStart, this.rtbEssayChnContent.Document.ContentEnd);
                essay.EssayChnContent = textRange1.Text;
                TextRange textRange2 = new TextRange(this.rtbEssayDesc.Document.ContentStart, this.rtbEssayDesc.Document.ContentEnd);
                essay.EssayDesc = textRange2.Text;
                TextRange textRange3 = new TextRange(this.rtbMem.Document.ContentStart, this.rtbMem.Document.ContentEnd);
                essay.Mem = textRange3.Text;
                // The owner is the teacher id from the application settings, overwriting any
                // previous owner in edit mode.
                essay.SysUserID = Settings.Default.teaId;
                if (windowType == 0)
                {
                    // The record time is set only on creation; updates keep the stored time.
                    essay.RecTime = DateTime.Now;
                    if (myWriteSysService.AddEssay(essay))
                    {
                        MessageBox.Show(IsYes);
                        // After a successful add the window stays open for further entries; only a
                        // successful update closes it below.
                        if (ChangeTextEvent != null)
                        {
                            ChangeTextEvent(true);
                        }
                    }
                    else
                    {
                        MessageBox.Show(IsNo);
                    }
                }
                if (windowType == 2)
                {
                    if (myWriteSysService.UpdateEssay(essay))
                    {
                        MessageBox.Show(IsYes);
                        if (ChangeTextEvent != null)
                        {
                            ChangeTextEvent(true);
                        }
                        this.Close();
                    }
                    else
                    {
                        MessageBox.Show(IsNo);
                    }
                }
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "btnSubmit_Click", "AddEssay");
            }
        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

    }
}
