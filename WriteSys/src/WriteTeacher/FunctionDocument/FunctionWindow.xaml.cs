/*
 * Lets a user manage a three-level catalogue of functions, their types and the words under each
 * type, through one shared service client. Picking a function in the combo box fills the type
 * grid, and picking a type fills the word grid, so each list is loaded only from the one above it.
 * Add and modify buttons open modal dialogs and reload the matching list once the dialog closes.
 * Delete buttons remove records bottom-up, word types first, then words, then types, then the
 * function, before refreshing the lists they affect.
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
using WriteSysLinq;

using System.Windows.Controls.Primitives;
using System.Windows.Threading;

namespace WriteSys.WriteTeacher.FunctionDocument
{
    /// <summary>
    /// FunctionWindow.xaml 的交互逻辑
    /// </summary>
    public partial class FunctionWindow : Window
    {
        /// <summary>
        /// Created once in the constructor and shared by every load, add, modify and delete step,
        /// so every service call in the window goes through this one client.
        /// </summary>
        private WriteSysServiceClient myWriteSysService = null;

        public FunctionWindow()
        {
            InitializeComponent();
            myWriteSysService = WcfManager.GetWriteSysService();
        }

        /// <summary>
        /// Load failures are logged and not shown, so the window opens with an empty combo box when
        /// the service cannot be reached.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {           
            try
            {
                cmbFunction();
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "Window_Loaded", "ThemeWindow");

            }
        }

        /// <summary>
        /// Fills the combo box with every function and selects the first one, so
        /// cmbFunctions_SelectionChanged can load that function's types; it is also called after
        /// each add, modify or delete of a function to refresh the list.
        /// </summary>
        private void cmbFunction()
        {
            try
            {
                Function[] myFunctions = myWriteSysService.GetAllFunction();
                cmbFunctions.ItemsSource = myFunctions;

                // With no functions nothing is selected, so the type grid keeps whatever it showed
                // before.
                if (myFunctions.Count() > 0)
                {
                    cmbFunctions.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "cmbFunctions", "FunctionWindow");
                // Clearing the source on failure keeps stale functions from staying selectable.
                cmbFunctions.ItemsSource = null;
            }
        }

        /// <summary>
        /// Binds the type grid straight to the service's FunctionType records; selecting a row
        /// later hands that record to dgFunctionType_SelectionChanged and the type buttons.
        /// </summary>
        private void FunctionTypeLoad(int functionId)
        {
            try
            {
                List<FunctionType> myFunctionTypes = myWriteSysService.GetFunctionTypeByFunctionId(functionId).ToList();

                dgFunctionType.ItemsSource = myFunctionTypes;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "FunctionTypeLoad", "FunctionWindow");
                dgFunctionType.ItemsSource = null;
            }
        }

        /// <summary>
        /// Turns each function word of a type into a ThemeWordInfo row: its meaning, its list of
        /// word-type ids, and two slash-joined texts for the word types marked same (0) and
        /// different (1). If the type has no words, the list stays null and the grid is bound to
        /// null rather than to an empty list.
        /// </summary>
        private void FunctionWordLoad(int functionTypeId)
        {
            try
            {
                List<ThemeWordInfo> myThemeWordInfos = null;
                List<FunctionWord> myFunctionWords = myWriteSysService.GetFunctionWordByFunctionTypeId(functionTypeId).ToList();

                if (myFunctionWords.Count > 0)
                {
                    myThemeWordInfos = new List<ThemeWordInfo>();

                    foreach (var myFunctionWord in myFunctionWords)
                    {
                        // One dictionary lookup and one word-type query are made per word, so the
                        // service is called twice for each row shown.
                        WordDict myWordDict = myWriteSysService.SelectWordByWord(myFunctionWord.FunctionWordText);

                        ThemeWordInfo myThemeWordInfo = new ThemeWordInfo();

                        // The dictionary meaning takes precedence; the word's own stored Meaning
                        // is used only when the dictionary has no entry for the text.
                        if (myWordDict != null)
                        {
                            myThemeWordInfo = new ThemeWordInfo()
                            {
                                ThemeWordId = myFunctionWord.FunctionWordId,
                                ThemeWordText = myFunctionWord.FunctionWordText,
                                Meaning = myWordDict.Meaning,
                                Men = myFunctionWord.Mem,
                                PartOfSpeech = myFunctionWord.PartOfSpeech,
                                Remark = myFunctionWord.Remark,
                                ThemeTypeId = functionTypeId
                            };
                        }
                        else
                        {
                            myThemeWordInfo = new ThemeWordInfo()
                            {
                                ThemeWordId = myFunctionWord.FunctionWordId,
                                ThemeWordText = myFunctionWord.FunctionWordText,
                                Meaning = myFunctionWord.Meaning,
                                Men = myFunctionWord.Mem,
                                PartOfSpeech = myFunctionWord.PartOfSpeech,
                                Remark = myFunctionWord.Remark,
                                ThemeTypeId = functionTypeId
                            };
                        }

                        // All ids are kept in ThemeWordTypeId, including types whose name is
                        // neither 0 nor 1, while only names 0 and 1 go into the two display texts.
                        List<FunctionWordType> myThemeWordTypes = myWriteSysService.GetFunctionWordTypeByWordId(myFunctionWord.FunctionWordId).ToList();

                        List<int> myThemeWordTypeIds = new List<int>();
                        foreach (var myThemeWordType in myThemeWordTypes)
                        {
                            myThemeWordTypeIds.Add(myThemeWordType.FunctionWordTypeId);
                        }

                        // ThemeWordTypeId is overwritten after the initializer because the id list
                        // is built only once the word is in hand.
                        myThemeWordInfo.ThemeWordTypeId = myThemeWordTypeIds;

                        // FunctionWordTypeName is compared as a number here: 0 puts a type in the
                        // same list and 1 in the different list.
                        List<FunctionWordType> mySameType = myThemeWordTypes.Where(m => m.FunctionWordTypeName == 0).ToList<FunctionWordType>();
                        List<FunctionWordType> myDiffType = myThemeWordTypes.Where(m => m.FunctionWordTypeName == 1).ToList<FunctionWordType>();

                        if (myThemeWordTypes != null)
                        {
                            StringBuilder myBuilderSame = new StringBuilder();
                            StringBuilder myBuilderDiff = new StringBuilder();

                            // Each text is followed by a slash; the trailing one is cut off below.
                            foreach (var mySame in mySameType)
                            {
                                FunctionWordType myType = mySame;
                                myBuilderSame.Append(myType.FunctionWordTypeText + "/");
                            }

                            foreach (var myDiff in myDiffType)
                            {
                                FunctionWordType myType = myDiff;
                                myBuilderDiff.Append(myType.FunctionWordTypeText + "/");
                            }

                            // Example: same texts "a" and "b" build "a/b/", the last slash is at
                            // index 3, and Substring(0, 3) gives "a/b". An empty builder gives an
                            // empty string instead, since LastIndexOf would return -1.
                            if (myBuilderSame.ToString().Length > 0)
                            {
                                int lastIndex = myBuilderSame.ToString().LastIndexOf("/");
                                string SameText = myBuilderSame.ToString().Substring(0, lastIndex);
                                myThemeWordInfo.SameThemeWordTypeText = SameText;
                            }
                            else
                            {
                                myThemeWordInfo.SameThemeWordTypeText = "";
                            }

                            if (myBuilderDiff.ToString().Length > 0)
                            {
                                int lastIndex1 = myBuilderDiff.ToString().LastIndexOf("/");
                                string DiffText = myBuilderDiff.ToString().Substring(0, lastIndex1);
                                myThemeWordInfo.DiffThemeWordTypeText = DiffText;
                            }
                            else
                            {
                                myThemeWordInfo.DiffThemeWordTypeText = "";
                            }
                        }

                        // Every word is added, whether or not it had a dictionary entry or any
                        // word types.
                        myThemeWordInfos.Add(myThemeWordInfo);

                    }
                }

                dgFunctionWord.ItemsSource = myThemeWordInfos;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "FunctionWordLoad", "FunctionWindow");
                dgFunctionWord.ItemsSource = null;
            }
        }

        /// <summary>
        /// A null selection, such as when the combo box source is replaced or cleared, leaves the
        /// type grid unchanged.
        /// </summary>
        private void cmbFunctions_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Function myFunction = cmbFunctions.SelectedItem as Function;
            if (myFunction != null)
            {
                FunctionTypeLoad(myFunction.FunctionId);
            }
        }

        /// <summary>
        /// ShowDialog blocks until the dialog closes, so the reload that follows sees whatever the
        /// dialog saved.
        /// </summary>
        private void btnAdd_Click(object sender, RoutedEventArgs e)
        {
            AddFunction myWin = new AddFunction();
            myWin.IsAdd = true;
            myWin.ShowDialog();
            cmbFunction();
        }

        /// <summary>
        /// IsAdd false together with the selected function puts the shared AddFunction dialog into
        /// edit mode for that record.
        /// </summary>
        private void btnFunctionModify_Click_1(object sender, RoutedEventArgs e)
        {
            Function myFunction = cmbFunctions.SelectedItem as Function;
            if (myFunction != null)
            {
                AddFunction myWin = new AddFunction();
                myWin.IsAdd = false;
                myWin.myFunction = myFunction;
                myWin.ShowDialog();

                cmbFunction();
            }
        }

        /// <summary>
        /// Removes the selected function with all its types, their words and those words' word
        /// types, children first. Only DeleteFunction's result decides whether the success message
        /// appears; any exception along the way shows the failure message, and the lists are not
        /// refreshed in that case.
        /// </summary>
        private void btnFunctionDel_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Function myFunction = cmbFunctions.SelectedItem as Function;
                if (myFunction != null)
                {
                    List<FunctionType> myFunctionTypes = myWriteSysService.GetFunctionTypeByFunctionId(myFunction.FunctionId).ToList();

                    if (myFunctionTypes.Count > 0)
                    {
                        foreach (FunctionType myType in myFunctionTypes)
                        {
                            List<FunctionWord> myThemeWord = myWriteSysService.GetFunctionWordByFunctionTypeId(myType.FunctionTypeId).ToList();
                            if (myThemeWord.Count > 0)
                            {
                                foreach (var myWord in myThemeWord)
                                {
                                    // Word types go before their word, and words before their
                                    // type, so each parent is deleted only after what refers to
                                    // it.
                                    List<FunctionWordType> myThemeWordTypes = myWriteSysService.GetFunctionWordTypeByWordId(myWord.FunctionWordId).ToList();

                                    if (myThemeWordTypes.Count > 0)
                                    {
                                        foreach (FunctionWordType myType1 in myThemeWordTypes)
                                        {
                                            bool isType1 = myWriteSysService.DeleteFunctionWordType(myType1.FunctionWordTypeId);
                                        }
                                    }

                                    bool isWord = myWriteSysService.DeleteFunctionWord(myWord.FunctionWordId);

                                }
                            }

                            bool isType = myWriteSysService.DeleteFunctionType(myType.FunctionTypeId);
                        }
                    }

                    bool isFunction = myWriteSysService.DeleteFunction(myFunction.FunctionId);
                    if (isFunction)
                    {
                        MessageBox.Show("删除成功！");

                    }

                    // Both grids are reloaded with -1 in place of a selected id, so their contents
                    // no longer come from the deleted function; the combo box is then reloaded and
                    // its first remaining function selected.
                    FunctionTypeLoad(-1);
                    FunctionWordLoad(-1);
                    cmbFunction();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("删除失败！");
            }
        }

        /// <summary>
        /// A new type needs a parent, so the dialog is given the selected function and the type
        /// grid is reloaded for that function once it closes.
        /// </summary>
        private void btnAddFunctionType_Click(object sender, RoutedEventArgs e)
        {
            Function myFunction = cmbFunctions.SelectedItem as Function;
            if (myFunction != null)
            {
                AddFunctionType myWin = new AddFunctionType();
                myWin.IsAdd = true;
                myWin.myFunction = myFunction;
                myWin.ShowDialog();

                FunctionTypeLoad(myFunction.FunctionId);
            }
            else
            {
                MessageBox.Show("请先选择功能！");
            }
        }

        /// <summary>
        /// Editing needs both the parent function and the type row; with either missing the click
        /// does nothing and shows no message.
        /// </summary>
        private void btnModifyFunctionType_Click(object sender, RoutedEventArgs e)
        {
            Function myFunction = cmbFunctions.SelectedItem as Function;
            FunctionType myFunctionType = dgFunctionType.SelectedItem as FunctionType;

            if ((myFunction != null) && (myFunctionType != null))
            {
                AddFunctionType myWin = new AddFunctionType();
                myWin.IsAdd = false;
                myWin.myType = myFunctionType;
                myWin.myFunction = myFunction;
                myWin.ShowDialog();

                FunctionTypeLoad(myFunction.FunctionId);
            }

        }

        /// <summary>
        /// Deletes the selected type after its words and their word types, in the same bottom-up
        /// order as the function delete.
        /// </summary>
        private void btnDelFunctionType_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                FunctionType myFunctionType = dgFunctionType.SelectedItem as FunctionType;
                if (myFunctionType != null)
                {
                    List<FunctionWord> myThemeWord = myWriteSysService.GetFunctionWordByFunctionTypeId(myFunctionType.FunctionTypeId).ToList();
                    if (myThemeWord.Count > 0)
                    {
                        foreach (FunctionWord myWord in myThemeWord)
                        {
                            List<FunctionWordType> myThemeWordTypes = myWriteSysService.GetFunctionWordTypeByWordId(myWord.FunctionWordId).ToList();

                            if (myThemeWordTypes.Count > 0)
                            {
                                foreach (FunctionWordType myType in myThemeWordTypes)
                                {
                                    bool isWordType = myWriteSysService.DeleteFunctionWordType(myType.FunctionWordTypeId);
                                }
                            }

                            bool isWord = myWriteSysService.DeleteFunctionWord(myWord.FunctionWordId);
                        }
                    }
                    bool isType = myWriteSysService.DeleteFunctionType(myFunctionType.FunctionTypeId);
                    if (isType)
                    {
                        MessageBox.Show("删除成功！");
                        // The type grid is reloaded only when DeleteFunctionType reports success
                        // and a function is still selected.
                        Function myFunction = cmbFunctions.SelectedItem as Function;
                        if (myFunction != null)
                        {
                            FunctionTypeLoad(myFunction.FunctionId);
                        }
                    }
                    // The word grid is reloaded with -1 whether or not the type delete succeeded,
                    // so it no longer lists the words of the removed type.
                    FunctionWordLoad(-1);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("删除失败！");

            }
        }

        /// <summary>
        /// The dialog gets the selected type as the parent for the new word, and that type's words
        /// are reloaded once it closes.
        /// </summary>
        private void btnAddFunctionWord_Click(object sender, RoutedEventArgs e)
        {
            FunctionType myFunctionType = dgFunctionType.SelectedItem as FunctionType;
            if (myFunctionType != null)
            {                
                AddFunctionWord myWin = new AddFunctionWord();
                myWin.myType = myFunctionType;
                myWin.IsAdd = true;
                myWin.ShowDialog();

                FunctionWordLoad(myFunctionType.FunctionTypeId);
            }
            else
            {
                MessageBox.Show("请先选择功能类型！");
            }
        }

        /// <summary>
        /// The selected ThemeWordInfo row is passed as is, so the dialog receives the merged
        /// meaning and word-type ids built by FunctionWordLoad.
        /// </summary>
        private void btnModifyFunctionWord_Click(object sender, RoutedEventArgs e)
        {
            FunctionType myFunctionType = dgFunctionType.SelectedItem as FunctionType;
            ThemeWordInfo myWordInfo = dgFunctionWord.SelectedItem as ThemeWordInfo;

            if ((myFunctionType != null) && (myWordInfo != null))
            {
                AddFunctionWord myWin = new AddFunctionWord();
                myWin.myWordInfo = myWordInfo;
                myWin.myType = myFunctionType;
                myWin.IsAdd = false;
                myWin.ShowDialog();

                FunctionWordLoad(myFunctionType.FunctionTypeId);
            }

        }

        /// <summary>
        /// ThemeWordId holds the FunctionWordId copied in FunctionWordLoad, so it identifies both
        /// the word and its word types here.
        /// </summary>
        private void btnDelFunctionWord_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                ThemeWordInfo myWordInfo = dgFunctionWord.SelectedItem as ThemeWordInfo;
                if (myWordInfo != null)
                {
                    // Word types are removed before the word itself, as in the other deletes.
                    List<FunctionWordType> myThemeWordTypes = myWriteSysService.GetFunctionWordTypeByWordId(myWordInfo.ThemeWordId).ToList();

                    if (myThemeWordTypes.Count > 0)
                    {
                        foreach (FunctionWordType myType in myThemeWordTypes)
                        {
                            bool isType = myWriteSysService.DeleteFunctionWordType(myType.FunctionWordTypeId);
                        }
                    }

                    bool isWord = myWriteSysService.DeleteFunctionWord(myWordInfo.ThemeWordId);
                    if (isWord)
                    {
                        MessageBox.Show("删除成功！");

                        if (myWordInfo != null)
                        {
                            // ThemeTypeId was set to the type id the grid was loaded with, so the
                            // grid is refreshed for the same type even if the type row is no
                            // longer selected.
                            FunctionWordLoad(Convert.ToInt32(myWordInfo.ThemeTypeId));
                        }
                    }
                    else
                    {
                        MessageBox.Show("删除失败！");
                    }
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show("删除失败！");
            }
        }

        /// <summary>
        /// When the type grid's selection becomes null, for instance after FunctionTypeLoad
        /// replaces its source, the word grid is not reloaded here and keeps its current rows.
        /// </summary>
        private void dgFunctionType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            FunctionType myType = dgFunctionType.SelectedItem as FunctionType;
            if (myType != null)
            {
                FunctionWordLoad(myType.FunctionTypeId);
            }

        }
    }
}
