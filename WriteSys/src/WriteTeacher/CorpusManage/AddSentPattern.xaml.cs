/*
 * Loads the pattern categories into a combo box. It then either sends a new SentPattern built from
 * the two text boxes and the chosen category, or fills and locks those controls for a pattern
 * given in read-only mode. The category list is loaded before the shown pattern's
 * SentPatternCategoryID is selected, because SelectedValue only matches items that are already
 * loaded.
 */
using System;
using System.Windows;
using WriteSys.WriteSysService;
using WriteSysEntity.DB;
using WriteSysUtil;

namespace WriteSys.WriteTeacher.CorpusManage
{
    /// <summary>
    /// 添加句型: adds a sentence pattern with its meaning and category. IsModify 1 or 2 shows the
    /// pattern the caller put in mySentPattern; the service offers no operation that changes a
    /// stored pattern. sentPatternContent and sentPatternMeaning are the caller's filter texts.
    /// </summary>
    public partial class AddSentPattern : Window
    {
        private WriteSysServiceClient myWriteSysService = null;
        /// <summary>
        /// 0 is add mode; 1 and 2 both show mySentPattern read-only.
        /// </summary>
        public int IsModify = 0;
        /// <summary>
        /// Read only in Window_Loaded, so it must be set before the window is shown.
        /// </summary>
        public SentPatternEntity mySentPattern = null;
        public string sentPatternContent = string.Empty;
        public string sentPatternMeaning = string.Empty;

        public AddSentPattern()
        {
            InitializeComponent();
            myWriteSysService = WcfManager.GetWriteSysService();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                cmbCategory.ItemsSource = myWriteSysService.GetSentPatternCategory();
                if (mySentPattern != null && (IsModify == 1 || IsModify == 2))
                {
                    Title = "查看句型";
                    btnAdd.Visibility = Visibility.Hidden;
                    cmbCategory.SelectedValue = mySentPattern.SentPatternCategoryID;
                    txtContent.Text = mySentPattern.SentPatternContent;
                    txtMeaning.Text = mySentPattern.Meaning;
                    cmbCategory.IsEnabled = false;
                    txtContent.IsReadOnly = true;
                    txtMeaning.IsReadOnly = true;
                }
            }
            catch (Exception ex)
            {
                // A failing service call is only logged, and the category list stays empty.
                WriteSysLog.PrintLog(ex.Message, "Window_Loaded", "AddSentPattern");
            }
        }

        private void btnAdd_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Only the pattern text is required; the meaning may be left empty and is sent
                // trimmed.
                if (txtContent.Text.Trim() == string.Empty)
                {
                    MessageBox.Show("请输入句型");
                    return;
                }
                SentPattern pattern = new SentPattern();
                pattern.SentPatternContent = txtContent.Text.Trim();
                pattern.Meaning = txtMeaning.Text.Trim();
                SentPatternCategory category = cmbCategory.SelectedItem as SentPatternCategory;
                // Without a selected category, SentPatternCategoryID keeps whatever value a new
                // SentPattern starts with.
                if (category != null)
                {
                    pattern.SentPatternCategoryID = category.SentPatternCategoryID;
                }
                if (myWriteSysService.AddSentPattern(pattern))
                {
                    MessageBox.Show("添加成功！");
                    // Both text boxes are cleared after success, but the category stays selected
                    // for the next entry.
                    txtContent.Text = string.Empty;
                    txtMeaning.Text = string.Empty;
                }
                else
                {
                    MessageBox.Show("添加失败！");
                }
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "btnAdd_Click", "AddSentPattern");
            }
        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
