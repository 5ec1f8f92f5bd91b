/*
 * Manages a three-level catalogue of themes, theme types and theme words through the WCF service
 * client, showing themes in a combo box and the other two levels in grids. Selecting a theme loads
 * its types, and selecting a type loads its words. Each word row is enriched with a dictionary
 * meaning and its word-type texts. Add and modify buttons open modal dialogs and reload the
 * affected level once the dialog closes. Delete buttons walk down the hierarchy, removing word
 * types, then words, then types, then the theme, before refreshing the views.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using WriteSysUtil;
using WriteSys.WriteSysService;
using WriteSysEntity.DB;

namespace WriteSys.WriteTeacher.ThemeDocument
{
    /// <summary>
    /// ThemeWindow.xaml 的交互逻辑
    /// </summary>
    public partial class ThemeWindow : Window
    {
        /// <summary>
        /// Service client created once in the constructor and shared by every loader and handler;
        /// each call on it returns its result directly inside the UI event handler that made it.
        /// </summary>
        WriteSysServiceClient myWriteSysService = null;
        public ThemeWindow()
        {
            InitializeComponent();
            myWriteSysService = WcfManager.GetWriteSysService();
        }
        #region ####################################################*加载*##
        //加载
        private void Window_Loaded_1(object sender, RoutedEventArgs e)
        {
            // cmbTheme catches and logs its own failures under the name cmbThemes; this outer
            // catch logs under Window_Loaded.
            try
            {
                cmbTheme();
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "Window_Loaded", "ThemeWindow");
            }

        }

        //加载话题
        private void cmbTheme()
        {
            try
            {
                var items = myWriteSysService.GetAllFunTheme();
                // Replacing ItemsSource drops the current selection, so after any reload the first
                // theme is selected again, not the one that was just edited.
                this.cmbThemes.ItemsSource = items;
                // Setting index 0 raises cmbThemes_SelectionChanged_1, which loads the first
                // theme's types; an empty list leaves no selection and the type grid untouched.
                if (items.Count() > 0)
                {
                    this.cmbThemes.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                // Failures are only logged, so the combo box keeps its previous items when the
                // service call throws.
                WriteSysLog.PrintLog(ex.Message, "cmbThemes", "ThemeWindow");
            }
        }
        //加载话题类型
        private void ThemeTypeLoad(int themeId)
        {
            try
            {
                List<ThemeType> items = myWriteSysService.GetThemeTypeByThemeId(themeId).ToList();
                this.dgThemeType.ItemsSource = items;

            }
            catch (Exception ex)
            {
                // Any exception clears the type grid without logging or showing anything.
                this.dgThemeType.ItemsSource = null;
            }
        }

        //加载话题词汇
        private void ThemeWordLoad(int themeTypeId)
        {
            try
            {
                // Stays null when the type has no words, so the grid is then bound to null rather
                // than to an empty list.
                List<ThemeWordInfo> wordCollectList = null;
                List<ThemeWord> words = myWriteSysService.GetThemeWordByThemeTypeId(themeTypeId).ToList();
                if (words.Count > 0)
                {
                    wordCollectList = new List<ThemeWordInfo>();
                    foreach (ThemeWord item in words)
                    {
                        // The Meaning copied from the word row is overwritten just below by the
                        // dictionary lookup result, or by an empty string when no entry is found.
                        ThemeWordInfo wordInfo = new ThemeWordInfo()
                        {
                            ThemeWordId = item.ThemeWordId,
                            ThemeWordText = item.ThemeWordText,
                            Meaning = item.Meaning,
                            Men = item.Mem,
                            PartOfSpeech = item.PartOfSpeech,
                            Remark = item.Remark,
                            ThemeTypeId = themeTypeId
                        };

                        // Each word costs one dictionary lookup and one word-type query, so a type
                        // with N words takes 2N+1 service calls to load.
                        WordDict wordDict = myWriteSysService.SelectWordByWord(item.ThemeWordText);
                        if (wordDict != null)
                        {
                            wordInfo.Meaning = wordDict.Meaning;
                        }
                        else
                        {
                            wordInfo.Meaning = "";
                        }

                        //获取主题词汇类型
                        List<ThemeWordType> themeWordTypes = myWriteSysService.GetThemeWordTypeByThemeWordId(item.ThemeWordId).ToList();
                        // Every type id is kept on the row, whatever its ThemeWordTypeName.
                        List<int> types = new List<int>();
                        foreach (ThemeWordType itemWordType in themeWordTypes)
                        {
                            types.Add(itemWordType.ThemeWordTypeId);
                        }
                        wordInfo.ThemeWordTypeId = types;

                        // Only types whose ThemeWordTypeName is 0 feed SameThemeWordTypeText.
                        List<ThemeWordType> themeWords = themeWordTypes.Where(m => m.ThemeWordTypeName == 0).ToList();

                        if (themeWordTypes != null)
                        {
                            StringBuilder sb = new StringBuilder();
                            foreach (ThemeWordType wordType in themeWords)
                            {
                                sb.Append(wordType.ThemeWordTypeText + "/");
                            }
                            if (sb.ToString().Length > 0)
                            {
                                // Cuts the trailing separator: types A and B build "A/B/",
                                // LastIndexOf returns 3, and Substring(0, 3) yields "A/B".
                                int index = sb.ToString().LastIndexOf("/");
                                string text = sb.ToString().Substring(0, index);

                                wordInfo.SameThemeWordTypeText = text;
                            }
                            else
                            {
                                wordInfo.SameThemeWordTypeText = "";
                            }

                            // Types whose ThemeWordTypeName is 1 fill the 不同 text, as FunctionWindow does.
                            wordInfo.DiffThemeWordTypeText = string.Join("/", themeWordTypes.Where(m => m.ThemeWordTypeName == 1).Select(m => m.ThemeWordTypeText));
                        }
                        wordCollectList.Add(wordInfo);
                    }
                }
                this.dgThemeWord.ItemsSource = wordCollectList;
            }
            catch (Exception ex)
            {
                // An exception on any single word discards the whole list, not just that row, and
                // leaves the word grid empty.
                this.dgThemeWord.ItemsSource = null;
            }
        }

        #endregion
        #region ####################################################*触发事件*##
        //话题
        private void cmbThemes_SelectionChanged_1(object sender, SelectionChangedEventArgs e)
        {
            // Only the type grid reloads here; the word grid follows once a type row becomes
            // selected and dgThemeType_SelectionChanged runs.
            FunTheme theme = this.cmbThemes.SelectedItem as FunTheme;
            if (theme != null)
            {
                ThemeTypeLoad(theme.ThemeId);
            }
        }
        #endregion
        #region ####################################################*话题页面*##
        //添加话题
        private void btnAdd_Click(object sender, RoutedEventArgs e)
        {
            AddTheme themeWindow = new AddTheme();
            // IsAdd true opens AddTheme in create mode; ShowDialog blocks until the dialog closes,
            // so the reload below runs only afterwards.
            themeWindow.IsAdd = true;
            themeWindow.ShowDialog();
            cmbTheme();
        }

        //修改话题
        private void btnThemeModify_Click(object sender, RoutedEventArgs e)
        {
            FunTheme theme = this.cmbThemes.SelectedItem as FunTheme;
            if (theme != null)
            {
                AddTheme themeWindow = new AddTheme();
                themeWindow.IsAdd = false;
                // The bound FunTheme instance from the combo box is handed to the dialog.
                themeWindow.myFunTheme = theme;
                themeWindow.ShowDialog();
                cmbTheme();
            }

        }
        //删除话题
        private void btnThemeDel_Click(object sender, RoutedEventArgs e)
        {
            // Deletes bottom-up: the word types of every word of every type go first, then those
            // words, then the types, and finally the theme, each child before its owner.
            try
            {
                FunTheme theme = this.cmbThemes.SelectedItem as FunTheme;
                if (theme != null)
                {
                    // 获取话题类型
                    List<ThemeType> themeTypes = myWriteSysService.GetThemeTypeByThemeId(theme.ThemeId).ToList();
                    if (themeTypes.Count > 0)
                    {
                        foreach (ThemeType themeType in themeTypes)
                        {
                            //获取话题词汇
                            List<ThemeWord> themeWords = myWriteSysService.GetThemeWordByThemeTypeId(themeType.ThemeTypeId).ToList();

                            if (themeWords.Count > 0)
                            {
                                foreach (ThemeWord item in themeWords)
                                {
                                    //话题词汇类型
                                    List<ThemeWordType> themeWordTypes = myWriteSysService.GetThemeWordTypeByThemeWordId(item.ThemeWordId).ToList();
                                    if (themeWordTypes.Count > 0)
                                    {
                                        foreach (ThemeWordType itemType in themeWordTypes)
                                        {
                                            // Results of the child deletes are not checked; only
                                            // the theme's own delete at the end decides whether
                                            // success is shown.
                                            bool isWorkTyep = myWriteSysService.DeleteFunThemeWordType(itemType.ThemeWordTypeId);
                                        }
                                    }
                                    bool isWord = myWriteSysService.DeletFunThemeWord(item.ThemeWordId);
                                }
                            }

                            bool isTheme = myWriteSysService.DeletFunThemeType(themeType.ThemeTypeId);
                        }

                    }
                    bool isThemeType = myWriteSysService.DeletFunTheme(theme.ThemeId);
                    if (isThemeType)
                    {
                        MessageBox.Show("删除成功！");
                    }
                    // Both grids are reloaded with -1 once the theme is gone; what they show
                    // depends on what the service returns for that id, and a failure clears them.
                    ThemeTypeLoad(-1);
                    ThemeWordLoad(-1);
                    // Rebinding the themes selects the first remaining one, which reloads the type
                    // grid once more through the selection handler.
                    cmbTheme();
                }
            }
            catch (Exception ex)
            {
                // An exception at any step stops the cascade at that step and shows the same
                // failure message, whatever failed.
                MessageBox.Show("删除失败！");
            }
        } 
        #endregion
        #region ####################################################*话题类型页面*##
        //添加话题类型
        private void btnAddThemeType_Click(object sender, RoutedEventArgs e)
        {
            // A selected theme is required as the parent of the new type.
            FunTheme theme = this.cmbThemes.SelectedItem as FunTheme;
            if (theme != null)
            {
                AddThemeType addThemeType = new AddThemeType();
                addThemeType.IsAdd = true;
                addThemeType.myTheme = theme;
                addThemeType.ShowDialog();
                ThemeTypeLoad(theme.ThemeId);
            }
            else
            {
                MessageBox.Show("请先选择话题！");
            }
        }

        //修改话题类型
        private void btnModifyThemeType_Click(object sender, RoutedEventArgs e)
        {
            FunTheme theme = this.cmbThemes.SelectedItem as FunTheme;
            ThemeType themType = this.dgThemeType.SelectedItem as ThemeType;
            // Edit mode needs both the selected type and its theme; if either is missing the click
            // does nothing.
            if (theme != null && themType != null)
            {
                AddThemeType addThemeType = new AddThemeType();
                addThemeType.IsAdd = false;
                addThemeType.myThemeType = themType;
                addThemeType.myTheme = theme;
                addThemeType.ShowDialog();
                ThemeTypeLoad(theme.ThemeId);
            }

        }

        //删除话题类型
        private void btnDelThemeType_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Same bottom-up cascade as theme deletion, one level lower: word types, then
                // words, then the type itself.
                ThemeType themType = this.dgThemeType.SelectedItem as ThemeType;
                if (themType != null)
                {
                    List<ThemeWord> themeWords = myWriteSysService.GetThemeWordByThemeTypeId(themType.ThemeTypeId).ToList();
                    if (themeWords.Count > 0)
                    {
                        foreach (ThemeWord item in themeWords)
                        {
                            List<ThemeWordType> themeWordTypes = myWriteSysService.GetThemeWordTypeByThemeWordId(item.ThemeWordId).ToList();
                            if (themeWordTypes.Count > 0)
                            {
                                foreach (ThemeWordType itemType in themeWordTypes)
                                {
                                    bool isWordType = myWriteSysService.DeleteFunThemeWordType(itemType.ThemeWordTypeId);
                                }
                            }
                            bool isWord = myWriteSysService.DeletFunThemeWord(item.ThemeWordId);
                        }
                    }

                    bool isThemeType = myWriteSysService.DeletFunThemeType(themType.ThemeTypeId);
                    if (isThemeType)
                    {
                        MessageBox.Show("删除成功！");
                        // The selected theme is read again after the delete so the type grid
                        // reloads for it, while the word grid gets the -1 reload.
                        FunTheme theme = this.cmbThemes.SelectedItem as FunTheme;
                        if (theme != null)
                        {
                            ThemeTypeLoad(theme.ThemeId);
                        }
                        ThemeWordLoad(-1);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("删除失败！");
            }

        }
        #endregion 
        #region ####################################################*话题词汇页面*##
        //添加话题词汇
        private void btnAddThemeWord_Click(object sender, RoutedEventArgs e)
        {
            ThemeType themType = this.dgThemeType.SelectedItem as ThemeType;
            // New words are attached to the selected theme type, so one must be chosen first.
            if (themType != null)
            {
                AddThemeWord addWord = new AddThemeWord();
                addWord.myThemeType = themType;
                addWord.IsAdd = true;
                addWord.ShowDialog();
                ThemeWordLoad(themType.ThemeTypeId);
            }
            else
            {
                MessageBox.Show("请先选择话题类型！");
            }
        } 

        //修改话题词汇
        private void btnModifyThemeWord_Click(object sender, RoutedEventArgs e)
        {
            ThemeType themType = this.dgThemeType.SelectedItem as ThemeType;
            // Grid rows are the ThemeWordInfo objects built in ThemeWordLoad, so the dialog
            // receives that merged row rather than a ThemeWord.
            ThemeWordInfo themeWord = this.dgThemeWord.SelectedItem as ThemeWordInfo;
            if (themType != null && themeWord != null)
            {
                AddThemeWord addWord = new AddThemeWord();
                addWord.myWordInfo = themeWord ;
                addWord.myThemeType = themType;
                addWord.IsAdd = false;
                addWord.ShowDialog();
                ThemeWordLoad(themType.ThemeTypeId);
            }

        }
        //切换话题类型类型
        private void dgThemeType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Also fires when ItemsSource is replaced; with no selected row nothing is reloaded
            // and the word grid keeps its previous rows.
            ThemeType themType = this.dgThemeType.SelectedItem as ThemeType;
            if (themType != null)
            {
                ThemeWordLoad(themType.ThemeTypeId);
            }
        }

        //删除话题词汇
        private void btnDelThemeWord_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                ThemeWordInfo themeWord = this.dgThemeWord.SelectedItem as ThemeWordInfo;
                if (themeWord != null)
                {
                    // The word's types are removed before the word itself, in the same order the
                    // other deletes use.
                    List<ThemeWordType> themeWordTypes = myWriteSysService.GetThemeWordTypeByThemeWordId(themeWord.ThemeWordId).ToList();
                    if (themeWordTypes.Count > 0)
                    {
                        foreach (ThemeWordType item in themeWordTypes)
                        {
                            bool isThemeWordType = myWriteSysService.DeleteFunThemeWordType(item.ThemeWordTypeId);
                        }
                    }

                    bool isThemeWord = myWriteSysService.DeletFunThemeWord(themeWord.ThemeWordId);
                    if (isThemeWord)
                    {
                        MessageBox.Show("删除成功！");

                        if (themeWord != null)
                        {
                            // ThemeTypeId was filled from the loaded type id when the row was
                            // built, so this reloads the grid for that same type.
                            ThemeWordLoad(Convert.ToInt32(themeWord.ThemeTypeId));
                        }
                    }
                    else
                    {
                        // Unlike the theme and type deletes, a false result here is reported to
                        // the user as a failure.
                        MessageBox.Show("删除失败！");
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("删除失败！");
            }
        }
        #endregion
    }
}
