/*
 * Manages the vocabulary dictionary in a teacher window. It pages WordDict entries from the WCF
 * service into a DataGrid, opens dialogs to add, edit or extend entries, and deletes entries
 * together with their meanings. It also moves entries in and out of Excel and Word files through
 * Office interop. Every list change ends in Search, which builds a filter from the word box and
 * the selected Category and hands it to QueryMethod, so a Category must be selected before any
 * refresh can work. CURRENT holds the zero-based page and is shared by the paging buttons, Search
 * and QueryMethod. Each imported entry becomes one InsertWordDict call, then one AddWordMeaning
 * call per comma- or semicolon-separated meaning, linked by the id the insert returns.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Threading;
using System.ComponentModel;
using WriteSysUtil;
using WriteSysEntity.DB;
using System.Text.RegularExpressions;
namespace WriteSys.WriteTeacher.CorpusManage
{
    /// <summary>
    /// VocabularyManage.xaml 的交互逻辑
    /// </summary>
    public partial class VocabularyManage : Window
    {
        /// <summary>
        /// Service client created once in the constructor. Every query, insert and delete in this
        /// window goes through it, called directly on the UI thread.
        /// </summary>
        WriteSysService.WriteSysServiceClient myWriteSysService = null;
        /// <summary>
        /// Zero-based index of the page being shown. The Up and Next buttons change it before
        /// calling Search(1), and QueryMethod then overwrites it with the page the service reports
        /// back.
        /// </summary>
        public int CURRENT = 0;
        /// <summary>
        /// Set only by SaveFileDialog and read right after that call in Export_Click_1.
        /// </summary>
        private string localFilePath;//Excel大字典导出路径
        /// <summary>
        /// Rows of the page last returned by the service; QueryMethod rebinds the grid to this list
        /// each time.
        /// </summary>
        List<WordDict> Y_data1 = null;//初始数据
        public VocabularyManage()
        {
            InitializeComponent();
            myWriteSysService = WcfManager.GetWriteSysService();
        }
        //加载
        public void Window_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // Levels must be loaded first, because Search reads cmbLevel.SelectedItem as a
                // Category; with nothing selected that read throws and the search is only logged.
                // Setting SelectedIndex in InitLevels also raises cmbLevel_SelectionChanged, which
                // runs its own Search(1) before the Search(0) below.
                InitLevels();
                // Search(0) resets CURRENT, so the window opens on the first page.
                Search(0);
            }
            catch (Exception ex) { WriteSysLog.PrintLog(ex.Message, "Window_Loaded", "VocabularyManage"); }
        }
        private void InitLevels()
        {
            try
            {
                // Every Category becomes a combo item. Search, the export and the Word import
                // later cast the combo's SelectedItem back to Category.
                Category[] levels = myWriteSysService.GetAllCategory();
                cmbLevel.ItemsSource = levels;
                // With an empty list nothing gets selected, so later searches fail on the missing
                // Category and only log the error.
                if (levels.Count() > 0)
                {
                    cmbLevel.SelectedIndex = 0;
                }
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "InitLevels", "VocabularyManage");
            }
        }
        private void dgWordDict_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            // GetIndex is zero-based and counts rows in the bound page list, so the header runs
            // from 1 up to at most 16 on every page, not the position in the whole dictionary.
            e.Row.Header = e.Row.GetIndex() + 1;
        }
        public void SearchWordDict(string word, string wordLevel)
        {
            try
            {
                // Search(1) takes the word and level from txtWord and cmbLevel and keeps the
                // current page; any exception is swallowed here.
                Search(1);
            }
            catch (Exception e)
            {

            }
        }
        //删除
        private void btnDelWordDict_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Acts only when the selected row is a WordDict; with no selection nothing happens
                // and no message appears.
                WordDict selectWordDict = dgWordDict.SelectedItem as WordDict;
                if (selectWordDict != null)
                {
                    //----删除义项---
                    if (selectWordDict.WordMeaning != null)
                    {
                        // The entry's meanings are fetched by its id and deleted one call at a
                        // time before the entry itself is deleted. This runs only when the
                        // selected object's WordMeaning is not null.
                        List<WordMeaning> wordmeaninglist = myWriteSysService.GetAllWordMeaningByDictId(selectWordDict.WordDictID).ToList();
                        foreach (WordMeaning wordmeaning in wordmeaninglist)//大词典
                        {
                            myWriteSysService.DeleteWordMeaning(wordmeaning.MeaningId);
                        }
                    }
                    //---end删除义项--
                    bool delResult = myWriteSysService.DeleteWordDict(selectWordDict.WordDictID);
                    // The grid is refreshed before the message, so the deleted row is already gone
                    // when the confirmation appears; on failure the grid keeps its rows.
                    if (delResult)
                    {
                        Search(1);
                        MessageBox.Show("删除成功！");
                    }
                    else
                    {
                        MessageBox.Show("删除失败！");
                    }
                }
            }
            catch (Exception ex) { WriteSysLog.PrintLog(ex.Message, "btnDelWordDict_Click", "VocabularyManage"); }
        }
        //修改词条
        private void btnModifyWordDict_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                WordDict pwordDict = dgWordDict.SelectedItem as WordDict;
                if (pwordDict != null)
                {
                    // The editor receives the selected object itself as PWordDict with IsModify 1,
                    // while btnAdd_Click passes IsModify 2 and no entry.
                    AddVocabulary addremarkWindow = new AddVocabulary();
                    addremarkWindow.Owner = this;
                    addremarkWindow.PWordDict = pwordDict;
                    addremarkWindow.IsModify = 1;
                    // ShowDialog blocks until the editor closes, so the Search(1) below reloads
                    // the current page with whatever the editor stored.
                    addremarkWindow.ShowDialog();
                    Search(1);
                }
            }
            catch (Exception ex) { WriteSysLog.PrintLog(ex.Message, "btnModifyWordDict_Click", "VocabularyManage"); }
        }
        //词条改变
        private void txtWord_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Every keystroke queries the service again with the new text, using the page held in
            // CURRENT.
            Search(1);
        }
        //增加词条
        private void btnAdd_Click(object sender, RoutedEventArgs e)
        {
            // Opened centred and modal; the refresh after it runs whether or not anything was
            // added.
            AddVocabulary addremarkWindow = new AddVocabulary();
            addremarkWindow.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            addremarkWindow.Owner = this;
            addremarkWindow.IsModify = 2;
            addremarkWindow.ShowDialog();
            Search(1);
        }

        private void Export_Click_1(object sender, RoutedEventArgs e)
        {
            // The export is not paged: it asks the service for every match of the current word
            // text and selected level.
            string word = txtWord.Text;
            Category WordLevel_Selected = cmbLevel.SelectedItem as Category;
            // Needs a selected Category; its id is turned into a string here and parsed back to
            // int for the service calls.
            string wordLevel = WordLevel_Selected.CategoryID.ToString();
            List<WordDict> myWordDictList = new List<WordDict>();
            // With a non-empty word, the service filters by word and level together. With an empty
            // word, GetWordDict receives the empty text and the level filter runs locally with
            // LINQ. Example: word "ab" with level 3 uses the first call; an empty word with level
            // 3 keeps only entries whose CategoryID is 3.
            if ((word != null && word != string.Empty) && (wordLevel != null && wordLevel != string.Empty))
            {
                myWordDictList = myWriteSysService.GetVocabularyByWordAndLevel(word, Convert.ToInt32(wordLevel)).ToList();
            }
            else
            {
                myWordDictList = myWriteSysService.GetWordDict(txtWord.Text).Where(w => w.CategoryID == Convert.ToInt32(wordLevel)).ToList();
            }
            // localFilePath is cleared first, so it stays null if the dialog is cancelled.
            localFilePath = null;
            // SaveFileDialog writes the chosen path into the localFilePath field instead of
            // returning it.
            SaveFileDialog();
            if (string.IsNullOrEmpty(localFilePath))
            {
                return;
            }
            // SaveToEx returns "OK", a message when the file already exists, or null after a
            // failure; null falls back to the generic export-failure text.
            string result = SaveToEx(localFilePath, myWordDictList);
            if (result != "OK")
            {
                MessageBox.Show(result ?? "导出失败！");
            }
        }
        /// <summary>
        /// 导出excel文件
        /// </summary>
        /// <param name="path">文件本地保存路径</param>
        /// <param name="myWordDictList">导出的数据集合</param>
        /// <returns></returns>
        public string SaveToEx(string path, List<WordDict> myWordDictList)
        {
            // result starts empty and only a failure sets it to null; the last step maps any
            // non-null value to "OK".
            string result = "";
            Microsoft.Office.Interop.Excel.Application ex = null;
            Microsoft.Office.Interop.Excel._Worksheet ws;
            Microsoft.Office.Interop.Excel._Workbook wb;
            object m = System.Reflection.Missing.Value;
            try
            {
                // An existing file is refused before Excel starts, so this path returns without an
                // Excel process to close.
                if (File.Exists(path))
                {
                    result = "源文件存在！";
                    return result;
                }
                // Starts a separate Excel process for this export; the second try block below
                // quits it whether or not writing succeeded.
                ex = new Microsoft.Office.Interop.Excel.Application();
                wb = ex.Application.Workbooks.Add(true);
                ws = (Microsoft.Office.Interop.Excel._Worksheet)wb.ActiveSheet;
                // Row 1 holds four fixed headers and entries fill the rows below. Example: three
                // entries go to rows 2, 3 and 4, with Word, Meaning, PartOfSpeech and Mem in
                // columns 1 to 4.
                int rowIndex = 1;
                ((Microsoft.Office.Interop.Excel.Range)ws.Cells[rowIndex, 1]).Value2 = "单词";
                ((Microsoft.Office.Interop.Excel.Range)ws.Cells[rowIndex, 2]).Value2 = "解释";
                ((Microsoft.Office.Interop.Excel.Range)ws.Cells[rowIndex, 3]).Value2 = "词性";
                ((Microsoft.Office.Interop.Excel.Range)ws.Cells[rowIndex, 4]).Value2 = "备注";
                foreach (WordDict wordDict in myWordDictList)
                {
                    rowIndex++;
                    ((Microsoft.Office.Interop.Excel.Range)ws.Cells[rowIndex, 1]).Value2 = wordDict.Word;
                    ((Microsoft.Office.Interop.Excel.Range)ws.Cells[rowIndex, 2]).Value2 = wordDict.Meaning;
                    ((Microsoft.Office.Interop.Excel.Range)ws.Cells[rowIndex, 3]).Value2 = wordDict.PartOfSpeech;
                    ((Microsoft.Office.Interop.Excel.Range)ws.Cells[rowIndex, 4]).Value2 = wordDict.Mem;
                }
                // Saves to the dialog's path with only the access mode given; every other option
                // is Missing, so Excel's defaults apply.
                wb.SaveAs(path, m, m, m, m, m, Microsoft.Office.Interop.Excel.XlSaveAsAccessMode.xlNoChange, m, m, m, m, m);
                // The workbook reference is released right after saving; the application object is
                // released separately below.
                WriteSysUtil.ComObject.Release(wb);
                wb = null;
            }
            catch (Exception ex01)
            {
                // Any failure while starting Excel, writing cells or saving sets result to null,
                // and the final step keeps it null instead of turning it into "OK".
                result = null;
            }
            try
            {
                if (ex != null)
                {
                    // Alerts are turned off before Quit so Excel does not stop to ask about an
                    // unsaved workbook, for example after a failed save.
                    ex.DisplayAlerts = false;
                    ex.Quit();
                    WriteSysUtil.ComObject.Release(ex);
                    ex = null;
                }
            }
            catch (Exception ex01)
            { }
            // Forcing a collection lets the runtime finalize leftover COM wrappers so the Excel
            // process can exit.
            GC.Collect();
            result = result == null ? null : "OK";
            return result;
        }
        private void SaveFileDialog()
        {
            // The dialog offers only .xls files. RestoreDirectory puts the process's current
            // directory back after the dialog closes. On cancel the field keeps its previous
            // value.
            Microsoft.Win32.SaveFileDialog saveFileDialog = new Microsoft.Win32.SaveFileDialog();
            saveFileDialog.Filter = "Excel (*.XLS)|*.xls";
            saveFileDialog.RestoreDirectory = true;
            if (saveFileDialog.ShowDialog() == true)
            {
                localFilePath = saveFileDialog.FileName.ToString();
            }
        }
        //导入
        private void Import_Click(object sender, RoutedEventArgs e)
        {
            // Only .xls files are offered; ExcelImport reads the chosen file's first worksheet
            // into the level selected in cmbLevel.
            Microsoft.Win32.OpenFileDialog fileDialog = new Microsoft.Win32.OpenFileDialog();
            fileDialog.Filter = "Excel (*.XLS)|*.xls";
            try
            {
                if (fileDialog.ShowDialog().Value)
                {
                    string fileName = fileDialog.FileName;
                    bool IsSuccess = false;
                    // The level goes through Convert.ToInt32 of SelectedValue, so the combo's
                    // value must convert to a number; a failure lands in the outer catch.
                    IsSuccess = ExcelImport(fileName, Convert.ToInt32(cmbLevel.SelectedValue));
                    try
                    {
                        if (IsSuccess)
                        {
                            int total = int.Parse(tbkTotal.Text);
                            // After a successful import, the current page is reloaded so new
                            // entries can appear.
                            Search(1);
                            MessageBox.Show("导入成功！");
                        }
                        else { MessageBox.Show("导入失败！"); }
                    }
                    catch (Exception ex) { MessageBox.Show("导入失败！"); }


                }
            }
            catch (Exception ex)
            {
                // Reached when the dialog, the level conversion or ExcelImport throws out of this
                // block.
                MessageBox.Show("打开Excel文件出错");
            }
        }
        /// <summary>
        /// 导入Excel数据到数据库中
        /// </summary>
        /// <param name="fileName">选择文件路径（Excel表的路径）</param>
        /// <param name="selectedValue">选择导入的级别</param>
        /// <returns>返回是否导入成功</returns>
        public bool ExcelImport(string fileName, int selectedValue)
        {
            // flag is rewritten by each row that reaches a decision, so the returned value
            // reflects the last such row. It is true for a skipped duplicate or a fully stored
            // row, and false when a meaning insert failed or an exception stopped the loop. A row
            // whose InsertWordDict returns 0 or less leaves flag as it was.
            bool flag = false;
            WordDict myinfo = null;
            Microsoft.Office.Interop.Excel.Application xlApp = null;
            Microsoft.Office.Interop.Excel.Workbooks xlBooks = null;
            Microsoft.Office.Interop.Excel.Workbook xlBook = null;
            Microsoft.Office.Interop.Excel.Worksheet xlSheet = null;
            Microsoft.Office.Interop.Excel.Range xlRange = null;
            object obj = System.Reflection.Missing.Value;
            try
            {
                xlApp = new Microsoft.Office.Interop.Excel.Application();
                // With DisplayAlerts off, Excel raises no prompts while the file is open or when
                // it is closed in the finally block.
                xlApp.UserControl = true;
                xlApp.DisplayAlerts = false;
                // The workbook is opened through the application and then fetched back as item 1
                // of Workbooks, which relies on this fresh Excel instance holding just that book.
                xlApp.Application.Workbooks.Open(fileName, obj, obj, obj, obj, obj, obj, obj, obj, obj, obj, obj, obj, obj, obj);
                xlBooks = xlApp.Workbooks;
                xlBook = xlBooks[1];
                xlSheet = (Microsoft.Office.Interop.Excel.Worksheet)xlBook.Worksheets[1];
                // UsedRange bounds the loop. Row 1 is taken as the header row written by SaveToEx,
                // so data starts at row 2. Example: a header plus five entries gives rowCount 6
                // and reads rows 2 to 6.
                int rowCount = xlSheet.UsedRange.Rows.Count;
                int columCount = xlSheet.UsedRange.Columns.Count;
                try
                {
                    for (int row = 2; row <= rowCount; row++)
                    {
                        string num = ((Microsoft.Office.Interop.Excel.Range)xlSheet.Cells[row, 1]).Text.ToString();
                        myinfo = new WordDict();
                        // Cells are read through Text, the displayed string, and trimmed; only
                        // columns 1 to 4 are used.
                        myinfo.Word = ((Microsoft.Office.Interop.Excel.Range)xlSheet.Cells[row, 1]).Text.ToString().Trim();
                        myinfo.Meaning = ((Microsoft.Office.Interop.Excel.Range)xlSheet.Cells[row, 2]).Text.ToString().Trim();
                        myinfo.PartOfSpeech = ((Microsoft.Office.Interop.Excel.Range)xlSheet.Cells[row, 3]).Text.ToString().Trim();
                        myinfo.Mem = ((Microsoft.Office.Interop.Excel.Range)xlSheet.Cells[row, 4]).Text.ToString().Trim();
                        // The entry's level is read from cmbLevel again, while the duplicate test
                        // below uses selectedValue; Import_Click fills both from the same combo.
                        myinfo.CategoryID = Convert.ToInt32(cmbLevel.SelectedValue.ToString());
                        // The whole dictionary is fetched again for every row, so a word inserted
                        // by an earlier row counts as a duplicate for later rows with the same
                        // word. Matching uses string.Equals, which is exact and case-sensitive,
                        // within the given level.
                        List<WordDict> lsworddict1 = myWriteSysService.GetAllWordDict().ToList();
                        List<WordDict> lsworddict = lsworddict1.Where(m => m.Word.Equals(myinfo.Word) && m.CategoryID == selectedValue).ToList();

                        // A duplicate is skipped and counted as success.
                        if (lsworddict.Count > 0)
                        {
                            flag = true;
                        }
                        else
                        {
                            bool isTrue = true;

                            // The returned id links the meanings to the entry; an id of 0 or less
                            // adds no meanings for this row.
                            int wordDictId = myWriteSysService.InsertWordDict(myinfo);
                            if (wordDictId > 0)
                            {
                                // Meaning text is split on ASCII and fullwidth commas and
                                // semicolons, and empty pieces are dropped. Example: "give
                                // up，abandon;leave" gives three WordMeaning rows, each copying the
                                // row's Mem.
                                string[] meaninglist = myinfo.Meaning.Split(new char[] { ',', '，', ';', '；' }, StringSplitOptions.RemoveEmptyEntries);//对应翻译

                                foreach (string meaning in meaninglist)
                                {
                                    WordMeaning wdmeaning = new WordMeaning();
                                    wdmeaning.Meaning = meaning;
                                    wdmeaning.Mem = myinfo.Mem;
                                    wdmeaning.WordDictID = wordDictId;
                                    bool isTrue1 = true;
                                    isTrue1 = myWriteSysService.AddWordMeaning(wdmeaning);
                                    // The first failed meaning stops the remaining meanings of
                                    // this row; the entry itself stays inserted.
                                    if (!isTrue1)
                                    {
                                        isTrue = false;
                                        break;
                                    }
                                }
                                if (isTrue)
                                {

                                    flag = true;
                                }
                                else
                                {
                                    flag = false;
                                }

                            }


                        }
                    }
                }
                catch (Exception exx)
                {
                    // An exception inside the row loop ends the import at that row; rows handled
                    // before it are already stored.
                    flag = false;
                }
            }
            finally
            {
                // COM objects are released innermost first: range, then sheet, then the workbook
                // closed without saving, then the Workbooks collection, then the application. Each
                // level is released only if the one above it was obtained, so a failure during
                // Open still reaches Quit.
                if (xlApp != null)
                {
                    if (xlBooks != null)
                    {
                        if (xlBook != null)
                        {
                            if (xlSheet != null)
                            {
                                if (xlRange != null)
                                {
                                    WriteSysUtil.ComObject.Release(xlRange);
                                    xlRange = null;
                                }
                                WriteSysUtil.ComObject.Release(xlSheet);
                                xlSheet = null;
                            }
                            // Passing false as SaveChanges closes the book without writing back to
                            // the imported file.
                            xlBook.Close(false, obj, obj);
                            WriteSysUtil.ComObject.Release(xlBook);
                            xlBook = null;
                        }
                        xlBooks.Close();
                        WriteSysUtil.ComObject.Release(xlBooks);
                        xlBooks = null;
                    }
                    xlApp.Application.Workbooks.Close();
                    xlApp.Quit();
                    WriteSysUtil.ComObject.Release(xlApp);
                    xlApp = null;
                    GC.Collect();
                }
            }
            return flag;
        }
        //搜索
        public void Search(int num)
        {
            try
            {
                // The filter is rebuilt from the live control values on every call, so the text
                // box and combo always define the query.
                WordDictFilter filter = new WordDictFilter();
                filter.WordKey = txtWord.Text;
                Category WordLevel_Selected = cmbLevel.SelectedItem as Category;
                // Throws when no Category is selected; the catch below only logs it, and the grid
                // keeps its old rows.
                filter.CmbLevel = WordLevel_Selected.CategoryID;
                PageInfo page = new PageInfo();
                page.PageSize = 16;
                // num selects how the page is chosen. 0 jumps to the first page and 2 reads the
                // page box. Any other value (the handlers pass 1) keeps CURRENT as it stands,
                // including a change the Up and Next buttons just made.
                if (num == 0)
                {
                    CURRENT = 0;
                }
                if (num == 2)
                {
                    // The box holds a one-based page number, so it is converted and decreased by
                    // one. Example: typing 3 sets CURRENT to 2. Non-numeric text throws in
                    // Convert.ToInt32 and is logged; an empty box keeps CURRENT.
                    if (tbxPageNum.Text != null && tbxPageNum.Text != string.Empty)
                    {
                        CURRENT = Convert.ToInt32(tbxPageNum.Text.ToString());
                        CURRENT = CURRENT - 1;
                    }
                }
                page.CurrentPage = CURRENT;
                this.QueryMethod(filter, page);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "Search", "VocabularyManage.xaml.cs");
            }
        }
        //查询方法
        public void QueryMethod(WordDictFilter filter, PageInfo page)
        {
            try
            {
                // The out parameter receives paging data from the service. PageNum is shown as the
                // page total and CurrentPage as the page actually returned.
                PageInfo pageInfo = new PageInfo();
                this.Y_data1 = myWriteSysService.getVocabularyManageByPage(out pageInfo, filter, page).ToList();
                // CURRENT follows the service's answer, so the next Up or Next starts from the
                // page really shown, not from the page that was requested.
                CURRENT = pageInfo.CurrentPage;
                tbkTotal.Text = pageInfo.PageNum.ToString();
                // The label is one-based. When the service reports zero pages, CurrentPage is
                // shown as it is, without adding one. Example: PageNum 5 with CurrentPage 0
                // displays 5 and 1.
                if (pageInfo.PageNum != 0)
                {
                    tbkCurrentsize.Text = (pageInfo.CurrentPage + 1).ToString();
                }
                else
                {
                    tbkCurrentsize.Text = pageInfo.CurrentPage.ToString();
                }
                // ItemsSource is cleared first, so the grid drops its old rows before the new page
                // list is bound.
                dgWordDict.ItemsSource = null;
                dgWordDict.ItemsSource = Y_data1;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "QueryMethod", "VocabularyManage.xaml.cs");
            }
        }
        //转到
        private void btnGo_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Search(2) reads the page box; errors are logged inside Search, and this catch
                // swallows anything else.
                Search(2);
            }
            catch (Exception E)
            {

            }
        }
        //上一页
        private void btnUp_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // CURRENT is moved before Search(1) reads it. There is no lower bound here, so on
                // the first page the request asks for page -1, and the reply handled in
                // QueryMethod decides what is shown.
                CURRENT--;
                Search(1);
            }
            catch (Exception E)
            {

            }
        }
        //下一页
        private void btnNext_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // There is no upper bound here either; the page the service returns becomes
                // CURRENT again in QueryMethod.
                CURRENT++;
                Search(1);
            }
            catch (Exception E)
            {

            }
        }
        //难度级别
        private void cmbLevel_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Changing the level keeps CURRENT, so the old page number is sent with the new filter
            // and QueryMethod adopts the page the service returns.
            Search(1);
        }

        //加入延伸词
        private void btnAddExtendWordDict_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                WordDict word = dgWordDict.SelectedItem as WordDict;
                if (word != null)
                {
                    // The selected entry is handed to AddExtendVocabulary through its word field
                    // with IsModify 2; after the modal dialog closes, the page is reloaded.
                    AddExtendVocabulary addremarkWindow = new AddExtendVocabulary();
                    addremarkWindow.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                    addremarkWindow.word = word;
                    addremarkWindow.Owner = this;
                    addremarkWindow.IsModify = 2;
                    addremarkWindow.ShowDialog();
                    Search(1);
                }
            }
            catch (Exception ex) { WriteSysLog.PrintLog(ex.Message, "btnAddExtendWordDict_Click", "VocabularyManage"); }
        }

        private void btnImport_Click(object sender, RoutedEventArgs e)
        {
            // WordFilter reads the selected Category for every line, so a selection is required
            // before a file is chosen.
            if (this.cmbLevel.SelectedItem == null)
            {
                MessageBox.Show("请选择类别");
                return;
            }
            Microsoft.Win32.OpenFileDialog fileDialog = new Microsoft.Win32.OpenFileDialog();
            // Only .doc files are offered. WordFilter opens the file in Word, parses it and, after
            // a complete pass, saves it back to the same path.
            fileDialog.Filter = "WORD (*.DOC)|*.doc";
            try
            {
                if (fileDialog.ShowDialog().Value)
                {
                    string fileName = fileDialog.FileName;
                    WordFilter(fileName);
                }
            }
            catch (Exception ex)
            {
                // WordFilter shows its own exceptions through its catch; only failures of the
                // dialog or of code outside that try reach here.
                MessageBox.Show("打开Excel文件出错");
            }
        }

        /// <summary>
        /// Parses a Word document in blocks separated by blank lines. Each block has a first line
        /// of the form "word##meaning", followed by tagged lines of extended words. Each block is
        /// stored as one WordDict carrying its Exends, plus WordMeaning rows built from its last
        /// meaning.
        /// </summary>
        private void WordFilter2(string fileName)
        {
            List<WordGroupEntity> wordGroup = new List<WordGroupEntity>();
            Microsoft.Office.Interop.Word.Application ex = null;
            Microsoft.Office.Interop.Word.Document doc = null;
            object missing = System.Reflection.Missing.Value;
            object docReadOnly = false;
            object objMissing = missing;
            object objMissing2 = missing;
            string previousFilter = "";
            try
            {
                ex = new Microsoft.Office.Interop.Word.Application();
                object NewFormat = Microsoft.Office.Interop.Word.WdOpenFormat.wdOpenFormatAuto;
                // Word runs visible, but its window is placed at Top -3000, far above the screen.
                ex.Visible = true;
                ex.WindowState = Microsoft.Office.Interop.Word.WdWindowState.wdWindowStateNormal;
                ex.Top = -3000;
                object fileobject = fileName;
                doc = ex.Documents.Open(ref fileobject,
                                            ref missing, ref missing, ref missing, ref missing,
                                            ref missing, ref missing, ref missing, ref missing,
                                            ref missing, ref missing, ref missing, ref missing,
                                            ref missing, ref missing, ref missing);

                string s = doc.Content.Text;
                // Content.Text separates paragraphs with \r, so one blank line between blocks
                // appears as \r\r. Triple \r is first reduced to \r\r so the split yields one
                // block per entry. Example: "a##x\r\r\rb##y" becomes the blocks "a##x" and "b##y".
                s = s.Replace("\r\r\r", "\r\r");
                string[] arr = Regex.Split(s, "\r\r", RegexOptions.IgnoreCase);
                StringBuilder newStr = new StringBuilder();
                foreach (string str in arr)
                {
                    // previousFilter keeps the block being parsed so the catch can show where
                    // parsing stopped.
                    previousFilter = str;
                    StringBuilder meaningStr = new StringBuilder();//全部解释
                    meaningStr.Append("");
                    string lastMeaning = "";//最近一条解释
                    int wordTypeId = 0;//延伸词类型
                    WordDict word = new WordDict();
                    string[] lines = Regex.Split(str, "\r", RegexOptions.IgnoreCase);
                    for (int index = 0; index < lines.Length; index++)
                    {
                        // The first line holds the headword and meaning separated by ##. Every
                        // piece after the first is joined without a separator. Example:
                        // "abandon##give up" gives Word "abandon" and Meaning "give up".
                        if (index == 0)
                        {
                            string[] fileWord = Regex.Split(lines[0], "##");
                            StringBuilder meaning = new StringBuilder();
                            meaning.Append("");
                            if (fileWord.Length > 1)
                            {
                                for (int i = 1; i < fileWord.Length; i++)
                                {
                                    meaning.Append(fileWord[i]);
                                }
                            }
                            word.Meaning = meaning.ToString().Trim();
                            meaningStr.Append(word.Meaning);
                            lastMeaning = word.Meaning;
                            word.Word = fileWord[0].Trim();
                            // The level here is always CategoryID 10, not the one selected in
                            // cmbLevel.
                            word.CategoryID = 10;
                        }
                        else if (lines[index].StartsWith("[同]"))
                        {
                            // Tag lines set wordTypeId to 1 through 5 for [同], [反], [合], [常] and
                            // [派] in turn. Substring(3) removes the three-character tag before
                            // AddExends parses the rest.
                            wordTypeId = 1;
                            AddExends(word, lines[index].Substring(3).Trim(), wordTypeId);
                        }
                        else if (lines[index].StartsWith("[反]"))
                        {
                            wordTypeId = 2;
                            AddExends(word, lines[index].Substring(3).Trim(), wordTypeId);
                        }
                        else if (lines[index].StartsWith("[合]"))
                        {
                            wordTypeId = 3;
                            AddExends(word, lines[index].Substring(3).Trim(), wordTypeId);
                        }
                        else if (lines[index].StartsWith("[常]"))
                        {
                            wordTypeId = 4;
                            AddExends(word, lines[index].Substring(3).Trim(), wordTypeId);
                        }
                        else if (lines[index].StartsWith("[派]"))
                        {
                            wordTypeId = 5;
                            AddExends(word, lines[index].Substring(3).Trim(), wordTypeId);
                        }
                        else if (lines[index].StartsWith("##"))
                        {
                            // A line starting with ## adds a meaning. If the last meaning ended
                            // with an ASCII or fullwidth comma or semicolon, the line continues
                            // it; otherwise it replaces it. Either way the piece is appended to
                            // Meaning after a ';'. Example: "give up" followed by "##leave" makes
                            // Meaning "give up;leave" and lastMeaning "leave".
                            if (lastMeaning.Trim().EndsWith(",") || lastMeaning.Trim().EndsWith(";") || lastMeaning.Trim().EndsWith("；") || lastMeaning.Trim().EndsWith("，"))
                            {
                                lastMeaning += lines[index].Trim().Substring(2);
                            }
                            else
                            {
                                lastMeaning = lines[index].Trim().Substring(2);
                            }
                            meaningStr.Append(";" + lastMeaning);
                            word.Meaning = meaningStr.ToString();
                        }
                        else
                        {
                            // Any other line continues the most recent tag; a line that comes
                            // before any tag is added with wordTypeId 0.
                            AddExends(word, lines[index], wordTypeId);
                        }
                    }

                    bool isTrue = true;

                    int wordDictId = myWriteSysService.InsertWordDict(word);

                    // WordMeaning rows come only from lastMeaning, so in the example above only
                    // "leave" gets a row, while Meaning keeps the whole joined text.
                    string[] strValue = lastMeaning.Trim().Split(new char[] { ',', '，', ';', '；' }, StringSplitOptions.RemoveEmptyEntries);

                    foreach (var item in strValue)
                    {
                        WordMeaning wdmeaning = new WordMeaning();
                        wdmeaning.Meaning = item;
                        wdmeaning.WordDictID = wordDictId;
                        bool isTrue1 = true;
                        isTrue1 = myWriteSysService.AddWordMeaning(wdmeaning);
                        if (!isTrue1)
                        {
                            isTrue = false;
                            break;
                        }
                    }
                    // A failed meaning insert shows the block's text and leaves the loop; the
                    // document is still saved below.
                    if (!isTrue)
                    {
                        System.Windows.MessageBox.Show(str);
                        break;
                    }
                }

                // After the loop, the document is activated and saved over its own path with
                // format code 0.
                doc.Activate();
                object saveFormat = 0;
                doc.SaveAs(ref fileobject, ref saveFormat,
                            ref missing, ref missing, ref missing,
                            ref missing, ref missing, ref missing,
                            ref missing, ref missing, ref missing,
                            ref missing, ref missing, ref missing,
                            ref missing, ref missing);
            }
            catch (Exception exception)
            {
                // An exception shows the last block reached together with the exception text, and
                // the save above is skipped.
                System.Windows.MessageBox.Show(previousFilter + "出错：" + exception);
            }
            finally
            {
                // The document is closed with SaveChanges false (docReadOnly holds false), and
                // Word is quit even after an error; each COM object is then released.
                if (doc != null)
                {
                    doc.Close(ref docReadOnly, ref missing, ref missing);
                    WriteSysUtil.ComObject.Release(doc);
                    doc = null;
                }

                if (ex != null)
                {
                    ex.Quit(ref missing, ref missing, ref missing);
                    WriteSysUtil.ComObject.Release(ex);
                    ex = null;
                }
            }
        }

        /// <summary>
        /// 把一行以分号分隔的延伸词加入词条
        /// </summary>
        /// <param name="word">词条</param>
        /// <param name="line">延伸词行</param>
        /// <param name="wordTypeId">延伸词类型</param>
        private void AddExends(WordDict word, string line, int wordTypeId)
        {
            // exendSrc carries over from one item to the next: when an item has nothing before its
            // Chinese text, it reuses the previous item's source. Example: "give up 放弃;离开" yields
            // two Exends, both with ExendSrc "give up".
            string exendSrc = "";
            // Only the ASCII semicolon separates items; a fullwidth semicolon or any comma stays
            // inside an item.
            string[] items = line.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
            foreach (string item in items)
            {
                string entry = item.Trim();
                char[] ch = entry.Trim().ToCharArray();
                int hasChinese = 0;
                for (int index = 0; index < ch.Length; index++)
                {
                    // Each character is tested on its own against the range 一 to 龥, the common CJK
                    // ideograph block, so the loop stops at the item's first Chinese character.
                    if (System.Text.RegularExpressions.Regex.IsMatch(ch[index].ToString(), "([一-龥])+$"))
                    {
                        Exends exend = new Exends();
                        exend.WordTypeId = wordTypeId;
                        hasChinese = 1;
                        // IndexOf finds the first occurrence of that character in the item, which
                        // is the same position, because no earlier character matched.
                        int number = entry.IndexOf(ch[index].ToString());
                        string src = entry.Substring(0, number).Trim();
                        // An opening ( or [ just before the Chinese text is removed from the
                        // source, and number steps back one so the meaning keeps the bracket.
                        // Example: "run (跑)" gives ExendSrc "run" and ExendMeaning "(跑)".
                        if (src.EndsWith("(") || src.EndsWith("["))
                        {
                            src = src.Substring(0, src.Length - 1);
                            number--;
                        }
                        if (src != "")
                        {
                            // A source ending in ## has every ## removed from it.
                            exendSrc = src.EndsWith("##") ? src.Replace("##", "").Trim() : src.Trim();
                        }
                        exend.ExendMeaning = entry.Substring(number).Trim();
                        exend.ExendSrc = exendSrc.Trim();
                        word.Exends.Add(exend);
                        break;
                    }
                }
                // An item with no Chinese character becomes an Exends whose source is the whole
                // item and whose meaning is empty; it also updates exendSrc for later items.
                if (hasChinese == 0)
                {
                    Exends exend = new Exends();
                    exend.WordTypeId = wordTypeId;
                    string src = entry.Trim();
                    exendSrc = src.EndsWith("##") ? src.Replace("##", "").Trim() : src.Trim();
                    exend.ExendSrc = exendSrc.Trim();
                    exend.ExendMeaning = "";
                    word.Exends.Add(exend);
                }
            }
        }

        /// <summary>
        /// Word文件过滤器
        /// </summary>
        private void WordFilter(string fileName)
        {
            // Reads every non-empty line of the document as one entry in the selected level. A
            // line without a part-of-speech token such as "n." is split at its first Chinese
            // character into word and meaning. A line with such tokens becomes one WordDict per
            // part of speech, all sharing the headword. Each insert is followed by WordMeaning
            // rows made from its meaning, split on commas and semicolons.
            List<WordGroupEntity> wordGroup = new List<WordGroupEntity>();
            Microsoft.Office.Interop.Word.Application ex = null;
            Microsoft.Office.Interop.Word.Document doc = null;
            object missing = System.Reflection.Missing.Value;
            object docReadOnly = false;
            object objMissing = missing;
            object objMissing2 = missing;
            string previousFilter = "";
            try
            {
                ex = new Microsoft.Office.Interop.Word.Application();
                object NewFormat = Microsoft.Office.Interop.Word.WdOpenFormat.wdOpenFormatAuto;
                // Word runs visible, but its window is placed at Top -3000, far above the screen.
                ex.Visible = true;
                ex.WindowState = Microsoft.Office.Interop.Word.WdWindowState.wdWindowStateNormal;
                ex.Top = -3000;
                object fileobject = fileName;
                doc = ex.Documents.Open(ref fileobject,
                                            ref missing, ref missing, ref missing, ref missing,
                                            ref missing, ref missing, ref missing, ref missing,
                                            ref missing, ref missing, ref missing, ref missing,
                                            ref missing, ref missing, ref missing);


                string s = doc.Content.Text;
                // \v is the character Content.Text uses for a manual line break. These
                // replacements fold a break that follows another break or a paragraph mark into
                // one. The split then treats \r, \v and \n alike and drops empty pieces.
                s = s.Replace("\v\v", "\v");
                s = s.Replace("\r\v", "\v");
                string[] arr = s.Split(new char[] { '\r', '\v', '\n' }, StringSplitOptions.RemoveEmptyEntries);

                StringBuilder phraseStr = new StringBuilder();
                foreach (string str in arr)
                {
                    WordDict word = new WordDict();
                    // CategoryID is read from the combo's current Category on every line.
                    word.CategoryID = (cmbLevel.SelectedItem as Category).CategoryID;//初次级别
                    string groupWord = "";//词组
                    List<string> arrStr = new List<string>();// 所有词组的数据
                    List<string> wordList = new List<string>();//所有词组
                    string t = str.Trim();
                    // The pattern captures one or more Latin letters followed by a dot, ignoring
                    // case. Because it is a capturing group, Split keeps each token in the result
                    // at the odd indices. Example: "run n.跑步 v.跑" splits into "run ", "n.", "跑步 ",
                    // "v.", "跑".
                    Regex reg = new Regex("([abcdefghijklmnopqrstuvwxyz]{1,}\\.)", RegexOptions.IgnoreCase);
                    string[] words = reg.Split(t);
                    MatchCollection mc = reg.Matches(t);
                    List<string> meaningList = new List<string>();
                    if (words == null)
                    {
                        break;
                    }
                    // A single piece means the line has no token.
                    if (words.Count() == 1)
                    {
                        char[] ch = str.Trim().ToCharArray();
                        string chstr = "";
                        int wordLenght = 0;
                        for (int index = 0; index < ch.Length; index++)
                        {
                            if (System.Text.RegularExpressions.Regex.IsMatch(ch[index].ToString(), "([一-龥])+$"))
                            {
                                WordDict word1 = new WordDict();
                                word1.CategoryID = (cmbLevel.SelectedItem as Category).CategoryID;//初次级别
                                wordLenght = 1;
                                // number is looked up in the untrimmed line, and the word is the
                                // text before it. Example: for "hello (你好)", the ( is removed so
                                // words1 is "hello ", and number moves back one so the meaning is
                                // "(你好)".
                                int number = str.IndexOf(ch[index].ToString());

                                string words1 = str.Substring(0, number).Trim();
                                if (words1.EndsWith("(") || words1.EndsWith("["))
                                {
                                    words1 = words1.Substring(0, words1.Length - 1);
                                    word1.Word = words1;
                                    number--;
                                }
                                // When the Chinese text starts the line, words1 is empty and
                                // nothing is inserted. The break below still ends the scan, and
                                // wordLenght 1 keeps the no-Chinese branch from running.
                                if (words1 != "")
                                {
                                    string meaning = str.Substring(number).Trim();
                                    word1.Word = words1;
                                    word1.Meaning = meaning;

                                    bool isTrue = true;

                                    int wordDictId = myWriteSysService.InsertWordDict(word1);

                                    string[] strValue = meaning.Split(new char[] { ',', '，', ';', '；' }, StringSplitOptions.RemoveEmptyEntries);

                                    foreach (var item in strValue)
                                    {
                                        WordMeaning wdmeaning = new WordMeaning();
                                        wdmeaning.Meaning = item;
                                        wdmeaning.WordDictID = wordDictId;
                                        bool isTrue1 = true;
                                        isTrue1 = myWriteSysService.AddWordMeaning(wdmeaning);
                                        if (!isTrue1)
                                        {
                                            isTrue = false;
                                            break;
                                        }
                                    }
                                    // A failed meaning insert shows a message and returns at once,
                                    // skipping the save; entries already inserted stay in place.
                                    if (!isTrue)
                                    {
                                        System.Windows.MessageBox.Show(ex + meaning);
                                        return;
                                    }
                                }
                                break;
                            }
                        }

                        // A line with no Chinese character is stored as a word with an empty
                        // meaning and no WordMeaning rows; a returned id of 0 stops the whole
                        // import.
                        if (wordLenght == 0)
                        {
                            WordDict word1 = new WordDict();
                            word1.CategoryID = (cmbLevel.SelectedItem as Category).CategoryID;//初次级别

                            word1.Word = str.Trim();
                            word1.Meaning = "";
                            int wordDictId1 = myWriteSysService.InsertWordDict(word1);
                            if (wordDictId1 == 0)
                            {
                                MessageBox.Show(str);
                                return;
                            }
                        }
                    }
                    else
                    {
                        // Piece 0 is the headword. Each even piece after it is the text following
                        // the token at the odd index before it. The token loses its trailing dot
                        // and is joined to the text with ':', and a leading comma or semicolon on
                        // the text is dropped. Example: with the split above, arrStr becomes
                        // "n:跑步" and "v:跑".
                        for (int index = 0; index < words.Count(); index++)
                        {
                            if (index == 0)
                            {
                                groupWord = words[index].Trim();
                            }
                            else if (index % 2 == 0)// 除词条外的偶数
                            {
                                string before = words[index - 1].Trim();
                                string after = words[index].Trim();
                                if (after.StartsWith(";") || after.StartsWith(",") || after.StartsWith("，") || after.StartsWith("；"))
                                {
                                    arrStr.Add(before.Substring(0, before.Length - 1) + ":" + after.Substring(1));
                                }
                                else
                                {
                                    arrStr.Add(before.Substring(0, before.Length - 1) + ":" + after);
                                }
                            }
                        }

                        // A second pass handles tokens that share one meaning. Pieces ending in
                        // ":&" or ":" are collected in pStr, and the next piece with real text
                        // gives each collected token its text. Example: "light n.&adj.光" gives
                        // arrStr "n:&" and "adj:光", and wordList then holds "n:光".
                        StringBuilder pStr = new StringBuilder();
                        pStr.Append("");
                        for (int index = 0; index < arrStr.Count; index++)
                        {
                            string valueStr = arrStr[index].Trim();
                            if (valueStr.EndsWith(":&"))
                            {
                                pStr.Append(valueStr.Substring(0, valueStr.Length - 1).Trim());
                            }
                            else if (valueStr.EndsWith(":"))
                            {
                                pStr.Append(valueStr.Trim());
                            }
                            else
                            {
                                if (pStr.ToString() != "")
                                {
                                    string[] pstrs = pStr.ToString().Split(new char[] { ':' });
                                    foreach (string item in pstrs)
                                    {
                                        if (item != "")
                                        {
                                            wordList.Add(item + ":" + valueStr.Substring(valueStr.IndexOf(":") + 1));
                                        }
                                    }
                                    pStr = new StringBuilder();
                                    pStr.Append("");
                                }
                                else
                                {
                                    wordList.Add(valueStr);
                                }
                            }
                        }

                        // One WordDict object is reused for every part of speech, so each
                        // InsertWordDict call sends the same headword with that sense's
                        // PartOfSpeech and Meaning. Example: "run" is inserted twice, once as n
                        // with 跑步 and once as v with 跑.
                        word.Word = groupWord;
                        for (int index = 0; index < wordList.Count; index++)
                        {
                            string meaning = wordList[index].Trim();
                            if (meaning.Trim().EndsWith(":&"))
                            {
                                meaning = wordList[index + 1].Substring(meaning.IndexOf(":") + 1);
                            }
                            previousFilter = meaning;
                            // Text after the first ':' becomes the meaning and text before it the
                            // part of speech; previousFilter keeps the sense for the error
                            // message.
                            word.Meaning = meaning.Substring(meaning.IndexOf(":") + 1);
                            word.PartOfSpeech = meaning.Substring(0, meaning.IndexOf(":"));

                            meaning = meaning.Substring(meaning.IndexOf(":") + 1);

                            bool isTrue = true;

                            int wordDictId = myWriteSysService.InsertWordDict(word);

                            string[] strValue = meaning.Split(new char[] { ',', '，', ';', '；' }, StringSplitOptions.RemoveEmptyEntries);

                            foreach (var item in strValue)
                            {
                                WordMeaning wdmeaning = new WordMeaning();
                                wdmeaning.Meaning = item;
                                wdmeaning.WordDictID = wordDictId;
                                bool isTrue1 = true;
                                isTrue1 = myWriteSysService.AddWordMeaning(wdmeaning);
                                if (!isTrue1)
                                {
                                    isTrue = false;
                                    break;
                                }
                            }
                            // The first failed meaning of a sense shows a message and returns,
                            // skipping the save; earlier senses and lines stay stored.
                            if (!isTrue)
                            {
                                System.Windows.MessageBox.Show(ex + meaning);
                                return;
                            }
                        }
                    }
                }
                // The document is saved over its own path with format code 0 only after every line
                // has been processed.
                doc.Activate();
                object saveFormat = 0;
                doc.SaveAs(ref fileobject, ref saveFormat,
                            ref missing, ref missing, ref missing,
                            ref missing, ref missing, ref missing,
                            ref missing, ref missing, ref missing,
                            ref missing, ref missing, ref missing,
                            ref missing, ref missing);
            }
            catch (Exception exception)
            {
                // An exception shows the last sense reached together with the exception text, and
                // the save is skipped.
                System.Windows.MessageBox.Show(previousFilter + "出错：" + exception);
            }
            finally
            {
                // The document is closed with SaveChanges false and Word is quit even after an
                // error; each COM object is then released.
                if (doc != null)
                {
                    doc.Close(ref docReadOnly, ref missing, ref missing);
                    WriteSysUtil.ComObject.Release(doc);
                    doc = null;
                }

                if (ex != null)
                {
                    ex.Quit(ref missing, ref missing, ref missing);
                    WriteSysUtil.ComObject.Release(ex);
                    ex = null;
                }
            }
        }

        /// <summary>
        /// Word文件过滤器
        /// </summary>
        private void WordFilter1(string fileName)
        {
            // Parses lines like WordFilter, with these differences. The \v folding is not done
            // before the split. A leading * on a word is removed and moves the entry to CategoryID
            // 12. \r\n is removed from meanings. A failed meaning insert does not stop the
            // remaining meanings of that entry.
            List<WordGroupEntity> wordGroup = new List<WordGroupEntity>();
            Microsoft.Office.Interop.Word.Application ex = null;
            Microsoft.Office.Interop.Word.Document doc = null;
            object missing = System.Reflection.Missing.Value;
            object docReadOnly = false;
            object objMissing = missing;
            object objMissing2 = missing;
            string previousFilter = "";
            try
            {


                ex = new Microsoft.Office.Interop.Word.Application();
                object NewFormat = Microsoft.Office.Interop.Word.WdOpenFormat.wdOpenFormatAuto;
                ex.Visible = true;
                ex.WindowState = Microsoft.Office.Interop.Word.WdWindowState.wdWindowStateNormal;
                ex.Top = -3000;
                object fileobject = fileName;
                doc = ex.Documents.Open(ref fileobject,
                                            ref missing, ref missing, ref missing, ref missing,
                                            ref missing, ref missing, ref missing, ref missing,
                                            ref missing, ref missing, ref missing, ref missing,
                                            ref missing, ref missing, ref missing);


                string s = doc.Content.Text;
                string[] arr = s.Split(new char[] { '\r', '\v', '\n' }, StringSplitOptions.RemoveEmptyEntries);

                StringBuilder phraseStr = new StringBuilder();
                foreach (string str in arr)
                {
                    WordDict word = new WordDict();
                    word.CategoryID = (cmbLevel.SelectedItem as Category).CategoryID;//初次级别
                    string groupWord = "";//词组
                    List<string> arrStr = new List<string>();// 所有词组的数据
                    List<string> wordList = new List<string>();//所有词组
                    string t = str.Trim();
                    Regex reg = new Regex("([abcdefghijklmnopqrstuvwxyz]{1,}\\.)", RegexOptions.IgnoreCase);
                    string[] words = reg.Split(t);
                    MatchCollection mc = reg.Matches(t);
                    List<string> meaningList = new List<string>();
                    if (words == null)
                    {
                        break;
                    }
                    if (words.Count() == 1)
                    {
                        char[] ch = str.Trim().ToCharArray();
                        string chstr = "";
                        int wordLenght = 0;
                        for (int index = 0; index < ch.Length; index++)
                        {
                            if (System.Text.RegularExpressions.Regex.IsMatch(ch[index].ToString(), "([一-龥])+$"))
                            {
                                WordDict word1 = new WordDict();
                                word1.CategoryID = (cmbLevel.SelectedItem as Category).CategoryID;//初次级别
                                wordLenght = 1;
                                int number = str.IndexOf(ch[index].ToString());

                                string words1 = str.Substring(0, number).Trim();
                                if (words1.EndsWith("(") || words1.EndsWith("["))
                                {
                                    words1 = words1.Substring(0, words1.Length - 1);
                                    // The * check runs inside the bracket branch and again after
                                    // it, so a starred word is handled with or without a bracket.
                                    // Example: "*hello (你好)" gives Word "hello", CategoryID 12 and
                                    // meaning "(你好)"; "*hi 嗨" is caught by the second check.
                                    if (words1.StartsWith("*"))
                                    {
                                        words1 = words1.Substring(1, words1.Length - 1).Trim();
                                        word1.CategoryID = 12;//次级别12
                                    }
                                    word1.Word = words1;
                                    number--;
                                }
                                if (words1 != "")
                                {
                                    string meaning = str.Substring(number).Trim();
                                    word1.Word = words1;
                                    if (words1.StartsWith("*"))
                                    {
                                        words1 = words1.Substring(1, words1.Length - 1).Trim();
                                        word1.Word = words1;
                                        word1.CategoryID = 12;//次级别12
                                    }
                                    meaning = meaning.Replace("\r\n", "");
                                    word1.Meaning = meaning;


                                    string[] strValue = meaning.Split(new char[] { ',', '，', ';', '；' }, StringSplitOptions.RemoveEmptyEntries);
                                    int wordDictId = myWriteSysService.InsertWordDict(word1);


                                    bool isTrue = true;
                                    foreach (var item in strValue)
                                    {
                                        WordMeaning wdmeaning = new WordMeaning();
                                        wdmeaning.WordDictID = wordDictId;
                                        wdmeaning.Meaning = item;
                                        bool isTrue1 = true;
                                        isTrue1 = myWriteSysService.AddWordMeaning(wdmeaning);
                                        // The loop keeps going after a failure, so later meanings
                                        // of the same entry are still tried before the message and
                                        // return below.
                                        if (!isTrue1)
                                        {
                                            isTrue = false;
                                        }

                                    }
                                    if (!isTrue)
                                    {
                                        System.Windows.MessageBox.Show(ex + meaning);
                                        return;
                                    }
                                }
                                break;
                            }
                        }

                        if (wordLenght == 0)
                        {
                            WordDict word1 = new WordDict();
                            word1.CategoryID = (cmbLevel.SelectedItem as Category).CategoryID;//初次级别
                            word1.Word = str.Trim();
                            string meaning = str.Trim();
                            // A line without Chinese text that starts with * is stored without the
                            // * under CategoryID 12.
                            if (meaning.StartsWith("*"))
                            {
                                word1.Word = meaning.Substring(1, meaning.Length - 1).Trim();
                                word1.CategoryID = 12;//次级别12
                            }
                            word1.Meaning = "";
                            int wordDictId1 = myWriteSysService.InsertWordDict(word1);
                            if (wordDictId1 == 0)
                            {
                                MessageBox.Show(str);
                                return;
                            }
                        }
                    }
                    else
                    {
                        for (int index = 0; index < words.Count(); index++)
                        {
                            if (index == 0)
                            {
                                groupWord = words[index].Trim();
                            }
                            else if (index % 2 == 0)// 除词条外的偶数
                            {

                                string before = words[index - 1].Trim();
                                string after = words[index].Trim();
                                if (after.StartsWith(";") || after.StartsWith(",") || after.StartsWith("，") || after.StartsWith("；"))
                                {
                                    arrStr.Add(before.Substring(0, before.Length - 1) + ":" + after.Substring(1));
                                }
                                else
                                {
                                    arrStr.Add(before.Substring(0, before.Length - 1) + ":" + after);
                                }
                            }
                        }


                        StringBuilder pStr = new StringBuilder();
                        pStr.Append("");
                        for (int index = 0; index < arrStr.Count; index++)
                        {
                            string valueStr = arrStr[index].Trim();
                            if (valueStr.EndsWith(":&"))
                            {
                                pStr.Append(valueStr.Substring(0, valueStr.Length - 1).Trim());
                            }
                            else if (valueStr.EndsWith(":"))
                            {
                                pStr.Append(valueStr.Trim());
                            }
                            else
                            {
                                if (pStr.ToString() != "")
                                {
                                    string[] pstrs = pStr.ToString().Split(new char[] { ':' });
                                    foreach (string item in pstrs)
                                    {
                                        if (item != "")
                                        {
                                            wordList.Add(item + ":" + valueStr.Substring(valueStr.IndexOf(":") + 1));
                                        }
                                    }
                                    pStr = new StringBuilder();
                                    pStr.Append("");
                                }
                                else
                                {
                                    wordList.Add(valueStr);
                                }
                            }
                        }

                        word.Word = groupWord;
                        // A starred headword moves every part-of-speech entry of the line to
                        // CategoryID 12.
                        if (groupWord.StartsWith("*"))
                        {
                            word.Word = groupWord.Substring(1, groupWord.Length - 1).Trim();
                            word.CategoryID = 12;//次级别12
                        }
                        for (int index = 0; index < wordList.Count; index++)
                        {
                            string meaning = wordList[index].Trim();
                            if (meaning.Trim().EndsWith(":&"))
                            {
                                meaning = wordList[index + 1].Substring(meaning.IndexOf(":") + 1);
                            }
                            previousFilter = meaning;
                            meaning = meaning.Replace("\r\n", "");
                            word.Meaning = meaning.Substring(meaning.IndexOf(":") + 1);
                            word.PartOfSpeech = meaning.Substring(0, meaning.IndexOf(":"));

                            meaning = meaning.Substring(meaning.IndexOf(":") + 1);

                            string[] strValue = meaning.Split(new char[] { ',', '，', ';', '；' }, StringSplitOptions.RemoveEmptyEntries);
                            int wordDictId = myWriteSysService.InsertWordDict(word);


                            bool isTrue = true;
                            foreach (var item in strValue)
                            {
                                WordMeaning wdmeaning = new WordMeaning();
                                wdmeaning.WordDictID = wordDictId;
                                wdmeaning.Meaning = item;
                                bool isTrue1 = true;
                                isTrue1 = myWriteSysService.AddWordMeaning(wdmeaning);
                                if (!isTrue1)
                                {
                                    isTrue = false;
                                }

                            }
                            if (!isTrue)
                            {
                                System.Windows.MessageBox.Show(ex + meaning);
                                return;
                            }
                        }
                    }
                }
                // Reached only when no insert failed; the file is saved back over its own path.
                doc.Activate();
                object saveFormat = 0;
                doc.SaveAs(ref fileobject, ref saveFormat,
                            ref missing, ref missing, ref missing,
                            ref missing, ref missing, ref missing,
                            ref missing, ref missing, ref missing,
                            ref missing, ref missing, ref missing,
                            ref missing, ref missing);
            }
            catch (Exception exception)
            {
                System.Windows.MessageBox.Show(previousFilter + "出错：" + exception);
            }
            finally
            {
                if (doc != null)
                {
                    doc.Close(ref docReadOnly, ref missing, ref missing);
                    WriteSysUtil.ComObject.Release(doc);
                    doc = null;
                }

                if (ex != null)
                {
                    ex.Quit(ref missing, ref missing, ref missing);
                    WriteSysUtil.ComObject.Release(ex);
                    ex = null;
                }
            }
        }

        private void WordFilter3(string fileName)
        {
            // Parses lines the same way as WordFilter1, but skips any headword made of more than
            // one space-separated token, so only single-word entries are imported.
            List<WordGroupEntity> wordGroup = new List<WordGroupEntity>();
            Microsoft.Office.Interop.Word.Application ex = null;
            Microsoft.Office.Interop.Word.Document doc = null;
            object missing = System.Reflection.Missing.Value;
            object docReadOnly = false;
            object objMissing = missing;
            object objMissing2 = missing;
            string previousFilter = "";
            try
            {


                ex = new Microsoft.Office.Interop.Word.Application();
                object NewFormat = Microsoft.Office.Interop.Word.WdOpenFormat.wdOpenFormatAuto;
                ex.Visible = true;
                ex.WindowState = Microsoft.Office.Interop.Word.WdWindowState.wdWindowStateNormal;
                ex.Top = -3000;
                object fileobject = fileName;
                doc = ex.Documents.Open(ref fileobject,
                                            ref missing, ref missing, ref missing, ref missing,
                                            ref missing, ref missing, ref missing, ref missing,
                                            ref missing, ref missing, ref missing, ref missing,
                                            ref missing, ref missing, ref missing);


                string s = doc.Content.Text;
                string[] arr = s.Split(new char[] { '\r', '\v', '\n' }, StringSplitOptions.RemoveEmptyEntries);

                StringBuilder phraseStr = new StringBuilder();
                foreach (string str in arr)
                {
                    WordDict word = new WordDict();
                    word.CategoryID = (cmbLevel.SelectedItem as Category).CategoryID;//初次级别
                    string groupWord = "";//词组
                    List<string> arrStr = new List<string>();// 所有词组的数据
                    List<string> wordList = new List<string>();//所有词组
                    string t = str.Trim();
                    Regex reg = new Regex("([abcdefghijklmnopqrstuvwxyz]{1,}\\.)", RegexOptions.IgnoreCase);
                    string[] words = reg.Split(t);
                    MatchCollection mc = reg.Matches(t);
                    List<string> meaningList = new List<string>();
                    if (words == null)
                    {
                        break;
                    }
                    if (words.Count() == 1)
                    {
                        char[] ch = str.Trim().ToCharArray();
                        string chstr = "";
                        int wordLenght = 0;
                        for (int index = 0; index < ch.Length; index++)
                        {
                            if (System.Text.RegularExpressions.Regex.IsMatch(ch[index].ToString(), "([一-龥])+$"))
                            {
                                WordDict word1 = new WordDict();
                                word1.CategoryID = (cmbLevel.SelectedItem as Category).CategoryID;//初次级别
                                wordLenght = 1;
                                int number = str.IndexOf(ch[index].ToString());

                                string words1 = str.Substring(0, number).Trim();
                                if (words1.EndsWith("(") || words1.EndsWith("["))
                                {
                                    words1 = words1.Substring(0, words1.Length - 1);
                                    if (words1.StartsWith("*"))
                                    {
                                        words1 = words1.Substring(1, words1.Length - 1).Trim();
                                        word1.CategoryID = 12;//次级别12
                                    }
                                    // Counting non-blank pieces after splitting on single spaces
                                    // tells a phrase from a single word, because repeated spaces
                                    // leave empty pieces that are not counted. Example: "give  up"
                                    // counts 2 and is skipped, while "hello" counts 1.
                                    string[] strChar = Regex.Split(words1, " ");
                                    int wordStrlenght = 0;
                                    foreach (string str1 in strChar)
                                    {
                                        if (str1.Trim() != "")
                                        {
                                            wordStrlenght++;
                                        }
                                    }
                                    // break leaves the character scan with wordLenght already 1,
                                    // so neither branch inserts anything for this line.
                                    if (wordStrlenght > 1)
                                    {
                                        break;
                                    }
                                    word1.Word = words1;
                                    number--;
                                }
                                if (words1 != "")
                                {
                                    string meaning = str.Substring(number).Trim();
                                    word1.Word = words1;
                                    if (words1.StartsWith("*"))
                                    {
                                        words1 = words1.Substring(1, words1.Length - 1).Trim();
                                        word1.Word = words1;
                                        word1.CategoryID = 12;//次级别12
                                    }
                                    string[] strChar = Regex.Split(words1, " ");
                                    int wordStrlenght = 0;
                                    foreach (string str1 in strChar)
                                    {
                                        if (str1.Trim() != "")
                                        {
                                            wordStrlenght++;
                                        }
                                    }
                                    // The count runs again after the * is removed, which also
                                    // covers words that had no bracket before the Chinese text.
                                    if (wordStrlenght > 1)
                                    {
                                        break;
                                    }
                                    meaning = meaning.Replace("\r\n", "");
                                    word1.Meaning = meaning;


                                    string[] strValue = meaning.Split(new char[] { ',', '，', ';', '；' }, StringSplitOptions.RemoveEmptyEntries);
                                    int wordDictId = myWriteSysService.InsertWordDict(word1);


                                    bool isTrue = true;
                                    foreach (var item in strValue)
                                    {
                                        WordMeaning wdmeaning = new WordMeaning();
                                        wdmeaning.WordDictID = wordDictId;
                                        wdmeaning.Meaning = item;
                                        bool isTrue1 = true;
                                        isTrue1 = myWriteSysService.AddWordMeaning(wdmeaning);
                                        if (!isTrue1)
                                        {
                                            isTrue = false;
                                        }

                                    }
                                    if (!isTrue)
                                    {
                                        System.Windows.MessageBox.Show(ex + meaning);
                                        return;
                                    }
                                }
                                break;
                            }
                        }

                        if (wordLenght == 0)
                        {
                            WordDict word1 = new WordDict();
                            word1.CategoryID = (cmbLevel.SelectedItem as Category).CategoryID;//初次级别
                            word1.Word = str.Trim();
                            string meaning = str.Trim();
                            if (meaning.StartsWith("*"))
                            {
                                word1.Word = meaning.Substring(1, meaning.Length - 1).Trim();
                                word1.CategoryID = 12;//次级别12
                            }
                            string[] strChar = Regex.Split(word1.Word, " ");
                            int wordStrlenght = 0;
                            foreach (string str1 in strChar)
                            {
                                if (str1.Trim() != "")
                                {
                                    wordStrlenght++;
                                }
                            }
                            // continue skips a multi-word line that has no Chinese text and moves
                            // on to the next line.
                            if (wordStrlenght > 1)
                            {
                                continue;
                            }
                            word1.Meaning = "";
                            int wordDictId1 = myWriteSysService.InsertWordDict(word1);
                            if (wordDictId1 == 0)
                            {
                                MessageBox.Show(str);
                                return;
                            }
                        }
                    }
                    else
                    {
                        for (int index = 0; index < words.Count(); index++)
                        {
                            if (index == 0)
                            {
                                groupWord = words[index].Trim();
                            }
                            else if (index % 2 == 0)// 除词条外的偶数
                            {

                                string before = words[index - 1].Trim();
                                string after = words[index].Trim();
                                if (after.StartsWith(";") || after.StartsWith(",") || after.StartsWith("，") || after.StartsWith("；"))
                                {
                                    arrStr.Add(before.Substring(0, before.Length - 1) + ":" + after.Substring(1));
                                }
                                else
                                {
                                    arrStr.Add(before.Substring(0, before.Length - 1) + ":" + after);
                                }
                            }
                        }


                        StringBuilder pStr = new StringBuilder();
                        pStr.Append("");
                        for (int index = 0; index < arrStr.Count; index++)
                        {
                            string valueStr = arrStr[index].Trim();
                            if (valueStr.EndsWith(":&"))
                            {
                                pStr.Append(valueStr.Substring(0, valueStr.Length - 1).Trim());
                            }
                            else if (valueStr.EndsWith(":"))
                            {
                                pStr.Append(valueStr.Trim());
                            }
                            else
                            {
                                if (pStr.ToString() != "")
                                {
                                    string[] pstrs = pStr.ToString().Split(new char[] { ':' });
                                    foreach (string item in pstrs)
                                    {
                                        if (item != "")
                                        {
                                            wordList.Add(item + ":" + valueStr.Substring(valueStr.IndexOf(":") + 1));
                                        }
                                    }
                                    pStr = new StringBuilder();
                                    pStr.Append("");
                                }
                                else
                                {
                                    wordList.Add(valueStr);
                                }
                            }
                        }

                        word.Word = groupWord;
                        if (groupWord.StartsWith("*"))
                        {
                            word.Word = groupWord.Substring(1, groupWord.Length - 1).Trim();
                            word.CategoryID = 12;//次级别12
                        }
                        // A multi-word headword skips every part-of-speech entry of its line.
                        string[] strChars = Regex.Split(word.Word, " ");
                        int wordStrlenghts = 0;
                        foreach (string str1 in strChars)
                        {
                            if (str1.Trim() != "")
                            {
                                wordStrlenghts++;
                            }
                        }
                        if (wordStrlenghts > 1)
                        {
                            continue;
                        }
                        for (int index = 0; index < wordList.Count; index++)
                        {
                            string meaning = wordList[index].Trim();
                            if (meaning.Trim().EndsWith(":&"))
                            {
                                meaning = wordList[index + 1].Substring(meaning.IndexOf(":") + 1);
                            }
                            previousFilter = meaning;
                            meaning = meaning.Replace("\r\n", "");
                            word.Meaning = meaning.Substring(meaning.IndexOf(":") + 1);
                            word.PartOfSpeech = meaning.Substring(0, meaning.IndexOf(":"));

                            meaning = meaning.Substring(meaning.IndexOf(":") + 1);

                            string[] strValue = meaning.Split(new char[] { ',', '，', ';', '；' }, StringSplitOptions.RemoveEmptyEntries);
                            int wordDictId = myWriteSysService.InsertWordDict(word);


                            bool isTrue = true;
                            foreach (var item in strValue)
                            {
                                WordMeaning wdmeaning = new WordMeaning();
                                wdmeaning.WordDictID = wordDictId;
                                wdmeaning.Meaning = item;
                                bool isTrue1 = true;
                                isTrue1 = myWriteSysService.AddWordMeaning(wdmeaning);
                                if (!isTrue1)
                                {
                                    isTrue = false;
                                }

                            }
                            if (!isTrue)
                            {
                                System.Windows.MessageBox.Show(ex + meaning);
                                return;
                            }
                        }
                    }
                }
                // Reached only when every insert succeeded; the file is saved back over its own
                // path with format code 0.
                doc.Activate();
                object saveFormat = 0;
                doc.SaveAs(ref fileobject, ref saveFormat,
                            ref missing, ref missing, ref missing,
                            ref missing, ref missing, ref missing,
                            ref missing, ref missing, ref missing,
                            ref missing, ref missing, ref missing,
                            ref missing, ref missing);
            }
            catch (Exception exception)
            {
                System.Windows.MessageBox.Show(previousFilter + "出错：" + exception);
            }
            finally
            {
                if (doc != null)
                {
                    doc.Close(ref docReadOnly, ref missing, ref missing);
                    WriteSysUtil.ComObject.Release(doc);
                    doc = null;
                }

                if (ex != null)
                {
                    ex.Quit(ref missing, ref missing, ref missing);
                    WriteSysUtil.ComObject.Release(ex);
                    ex = null;
                }
            }
        }
    }
}
