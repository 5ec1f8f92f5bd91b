/*
 * Adds a topic type under a chosen topic, or renames an existing one, depending on state the
 * caller sets before showing the window. In edit mode the caller sets IsAdd to false and supplies
 * myThemeType, and can pass myTheme to preselect its topic. On load the window fills the topic
 * combo and then adjusts the title, button and text to match the mode. The add path builds a new
 * ThemeType from the selected topic. The edit path changes only the text of the supplied object.
 * The window stays open after either kind of save.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using WriteSysUtil;
using WriteSys.WriteSysService;
using WriteSysEntity.DB;

namespace WriteSys.WriteTeacher.ThemeDocument
{
    /// <summary>
    /// AddThemeType.xaml 的交互逻辑
    /// </summary>
    public partial class AddThemeType : Window
    {
        public AddThemeType()
        {
            InitializeComponent();
            myWriteSysService = WcfManager.GetWriteSysService();
        }

        public WriteSysEntity.DB.ThemeType myThemeType = null;
        public WriteSysEntity.DB.FunTheme myTheme = null;
        WriteSysServiceClient myWriteSysService = null;
        /// <summary>
        /// This must be set before the window loads, because Window_Loaded_1 and btnAdd_Click both
        /// branch on it.
        /// </summary>
        public  bool IsAdd = true;

        private void cmbTheme()
        {
            try
            {
                FunTheme[] funThemes = myWriteSysService.GetAllFunTheme();
                this.cmbThemes.ItemsSource = funThemes;
                // A null array makes Count() throw, and the catch below logs that, leaving the
                // combo unfilled.
                if (funThemes.Count() > 0)
                {
                    if (myTheme == null)
                    {
                        this.cmbThemes.SelectedIndex = 0;
                    }
                    else
                    {
                        // If no topic has a matching ID, FirstOrDefault returns null and nothing
                        // is selected.
                        this.cmbThemes.SelectedItem = funThemes.FirstOrDefault(t => t.ThemeId == myTheme.ThemeId);
                    }
                }
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "cmbThemes", "ThemeWindow");
            }
        }

        private void btnAdd_Click(object sender, RoutedEventArgs e)
        {
            bool result;
            if (!IsAdd)
            {
                // When edit mode has no myThemeType, the click does nothing.
                if (myThemeType != null)
                {
                    // Only the text is changed; in edit mode a different topic picked in the combo
                    // is ignored.
                    myThemeType.ThemeTypeText = textBox1.Text;
                   result= myWriteSysService.UpdateFunThemeType(myThemeType);
                   if (result)
                   {
                       MessageBox.Show("修改成功！");
                   }
                   else
                   {
                       MessageBox.Show("修改失败");
                   }
                }
            }
            else
            {
                WriteSysEntity.DB.FunTheme t1 = cmbThemes.SelectedItem as WriteSysEntity.DB.FunTheme;
                // Nothing is sent and no message is shown when no topic is selected.
                if (t1 != null)
                {
                    WriteSysEntity.DB.ThemeType tt1 = new WriteSysEntity.DB.ThemeType()
                    {
                        ThemeTypeText = textBox1.Text,
                        ThemeId = t1.ThemeId
                    };


                    result = myWriteSysService.InsertFunThemeType(tt1);
                    if (result)
                    {
                        MessageBox.Show("添加成功！");
                    }
                    else
                    {
                        MessageBox.Show("添加失败");
                    }
                }
            }
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void Window_Loaded_1(object sender, RoutedEventArgs e)
        {
            // The combo is filled before the mode-specific setup, so myTheme is matched against
            // freshly loaded topics.
            cmbTheme();
            if (!IsAdd)
            {
                this.Title = "修改话题类型";
                this.btnAdd.Content = "修改";
                if (myThemeType!=null)
                {
                    this.textBox1.Text = myThemeType.ThemeTypeText;
                }
            }
            else
            {
                this.Title = "添加话题类型";
                this.btnAdd.Content = "添加";
                this.textBox1.Text = "";
            }
        }
    }
}
