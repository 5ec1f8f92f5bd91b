/*
 * A WPF window that manages clause-sentence words held by a WCF service. It lists them a page at a
 * time, filtered by search text and sentence type, and opens a dialog to add, view or edit an
 * entry. It also deletes the selected entry and imports or exports entries through Excel COM
 * automation. On load, InitLevels fills the type combo before Search runs, because Search converts
 * the combo's selected value to the type filter. Search packs the filter and the shared CURRENT
 * page index, and the paged QueryMethod writes the page the service used back into CURRENT.
 * Export_Click and SaveFileDialog share the chosen path through localFilePath.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Microsoft.Win32;
using Microsoft.Office.Interop.Excel;
using WriteSysUtil;
using WriteSysEntity.DB;
using System.Windows.Controls;
using System.Reflection;
using WriteSys.WriteSysService;

namespace WriteSys.WriteTeacher.CorpusManage
{
    /// <summary>
    /// ClauseSentWordManage.xaml 的交互逻辑
    /// </summary>
    public partial class ClauseSentWordManage : System.Windows.Window
    {
        /// <summary>
        /// Page size sent to the service with every paged query.
        /// </summary>
        protected const int Num = 15;
        WriteSysServiceClient myWriteSysService = null;

        /// <summary>
        /// Zero-based page index. The paging buttons change it, Search sends it, and QueryMethod
        /// overwrites it with the page the service actually returned.
        /// </summary>
        public int CURRENT = 0;

        /// <summary>
        /// Holds the entries of the page currently bound to the grid.
        /// </summary>
        private List<ClauseSentWord> Y_data1;

        public ClauseSentWordManage()
        {
            InitializeComponent();
            // One service client is obtained here and reused by every query, add, delete and
            // import call in the window.
            myWriteSysService = WcfManager.GetWriteSysService();
        }

        //DataGridRowNumbering
        void dgClauseSent_LoadingRow(object sender, System.Windows.Controls.DataGridRowEventArgs e)
        {
            // Numbers rows from 1 within the current page, so the third row of any page shows 3.
            e.Row.Header = e.Row.GetIndex() + 1;
        }
        //查詢方法
        public void QueryMethod(string modelContent)
        {
            try
            {
                // Replaces the grid with every entry matching the word, without paging or the type
                // filter. On error the message is logged and the grid keeps its previous content.
                ClauseSentWord[] clauseSentWordList = myWriteSysService.GetClauseSentWordByWord(modelContent);
                dgClauseSent.ItemsSource = clauseSentWordList;
            }
            catch (Exception exp)
            {
                WriteSysLog.PrintLog(exp.Message, "QueryMethod", "ModelManage.xmal.cs");
            }
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // Must run first. If no type gets selected, Search throws when it converts the
                // missing selected value, and the catch below logs it.
                InitLevels();
                Search();
            }
            catch (Exception exp)
            {
                WriteSysLog.PrintLog(exp.Message, "Window_Loaded", "ClauseSentWordManage.xmal.cs");
            }
        }

        private void InitLevels()
        {
            try
            {
                ClauseSentType[] clauseSentTypes = myWriteSysService.GetAllClauseSentType();
                this.cmbLevel.ItemsSource = clauseSentTypes;
                if (clauseSentTypes.Count() > 0)
                {
                    // Setting the index raises SelectionChanged, which runs Search, so the Search
                    // call in Window_Loaded queries a second time.
                    this.cmbLevel.SelectedIndex = 0;
                }
            }
            catch (Exception exp)
            {
                WriteSysLog.PrintLog(exp.Message, "InitLevels", "ClauseSentWordManage");
            }
        }

        private void cmbLevel_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The index is -1 when nothing is selected. Skipping that case avoids converting an
            // empty selected value in Search.
            if (this.cmbLevel.SelectedIndex!=-1)
            {
                Search();
            }
        }

        private void txtClauseSentContent_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Each text change queries again. CURRENT is left as is, and the service's returned
            // page decides what is shown.
            Search();
        }

        private void btnAdd_Click(object sender, RoutedEventArgs e)
        {
            AddClauseSent win = new AddClauseSent();
            win.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            win.Owner = this;
            win.ShowDialog();
            // ShowDialog blocks until the dialog closes, so this reload sees anything the dialog
            // stored.
            Search();
        }

        private void Import_Click(object sender, RoutedEventArgs e)
        {
            Microsoft.Win32.OpenFileDialog myOpenFileDialog = new Microsoft.Win32.OpenFileDialog();
            myOpenFileDialog.Filter = "Excel (*.XLS)|*.xls";
            try
            {
                if ((bool)myOpenFileDialog.ShowDialog())
                {
                    string fileName = myOpenFileDialog.FileName;
                    List<ClauseSentWord> myClauseSentWordList = null;
                    // Any exception from the import, including one partway through the rows,
                    // reaches the outer catch and shows the file-open error message.
                    myClauseSentWordList = this.ExcelClauseSentWord(fileName);
                    try
                    {
                        // Binds the full stored list returned by the import rather than a page.
                        // The paging labels are left unchanged.
                        this.dgClauseSent.ItemsSource = myClauseSentWordList;
                        System.Windows.MessageBox.Show("导入成功！");
                    }
                    catch (Exception exp1)
                    {
                        System.Windows.MessageBox.Show("导入失败！");
                    }
                }
            }
            catch (Exception exp)
            {
                System.Windows.MessageBox.Show("打开Excel文件出错");
            }
        }

        //Excel转换单词
        public List<ClauseSentWord> ExcelClauseSentWord(string fileName)
        {
            // After each processed row this is replaced with the full stored list. If no row
            // reaches a refresh, the empty list is returned.
            List<ClauseSentWord> clauseSentWordsListRefresh = new List<ClauseSentWord>();
            ClauseSentWord myClauseSentWord = null;
            Microsoft.Office.Interop.Excel.Application excelApp = null;
            Workbooks workBooks = null;
            Workbook workBook = null;
            Worksheet workSheet = null;
            Range range = null;
            object Nothing = System.Reflection.Missing.Value;
            try
            {
                excelApp = new Microsoft.Office.Interop.Excel.Application();
                excelApp.UserControl = true;
                // Stops Excel from showing prompts while it is automated.
                excelApp.DisplayAlerts = false;
                // The returned workbook is not kept. The code fetches it through the Workbooks
                // collection next, whose indexes start at 1.
                excelApp.Application.Workbooks.Open(fileName, Nothing, Nothing, Nothing, Nothing, Nothing, Nothing, Nothing, Nothing, Nothing, Nothing, Nothing, Nothing, Nothing, Nothing);
                workBooks = excelApp.Workbooks;
                workBook = workBooks[1];
                workSheet = (Worksheet)workBook.Worksheets[1];
                // Row 1 is treated as a header. For example, a used range of 11 rows imports rows
                // 2 through 11, which is ten entries.
                int r_num = workSheet.UsedRange.Rows.Count;
                try
                {
                    for (int i = 2; i <= r_num; i++)
                    {
                        myClauseSentWord = new ClauseSentWord();
                        myClauseSentWord.ClauseSentWordText = workSheet.Cells[i, 1].Text.Trim().ToString();
                        //查询句型
                        string clauseSentTypeName = workSheet.Cells[i, 2].Text.Trim().ToString();
                        List<ClauseSentType> clauseSentTypeList = new List<ClauseSentType>();
                        // The type list is fetched from the service again for every row.
                        clauseSentTypeList = myWriteSysService.GetAllClauseSentType().ToList();
                        // When the service has no types, the row keeps its default type id and
                        // still goes on to the duplicate check. When it has types, a row whose
                        // name matches none of them is skipped.
                        if (clauseSentTypeList.Count > 0)
                        {
                            // Both names are trimmed, and the comparison is case-sensitive and
                            // ordinal.
                            ClauseSentType clauseSentType = clauseSentTypeList.Where(m => m.ClauseTypeName.Trim().Equals(clauseSentTypeName.Trim())).FirstOrDefault();
                            if (clauseSentType != null)
                            {
                                myClauseSentWord.ClauseTypeId = clauseSentType.ClauseTypeId;
                            }
                            else
                            {
                                continue;
                            }
                        }
                        //查询Word是否存在，存在则不用导入
                        List<ClauseSentWord> myClauseSentWordList = myWriteSysService.GetAllClauseSentWord().ToList();
                        // An entry counts as existing only if both its text matches exactly and
                        // its type id matches. The same text under a different type is added.
                        List<ClauseSentWord> isExistWord = myClauseSentWordList.Where(m => m.ClauseSentWordText.Equals(myClauseSentWord.ClauseSentWordText) && m.ClauseTypeId.Equals(myClauseSentWord.ClauseTypeId)).ToList();
                        if (isExistWord.Count > 0)
                        {
                            clauseSentWordsListRefresh = myWriteSysService.GetAllClauseSentWord().ToList();
                            continue;
                        }
                        // The add result is not checked. The stored list is refreshed either way.
                        bool result = myWriteSysService.AddClauseSentWord(myClauseSentWord);
                        clauseSentWordsListRefresh = myWriteSysService.GetAllClauseSentWord().ToList();
                    }
                }
                catch (Exception exp1)
                {
                    // If a row fails partway through, the rows already added stay stored. The error
                    // is passed on to the caller.
                    throw;
                }
            }
            finally
            {
                // Releases the COM objects from the innermost outward, and only those that were
                // actually obtained. The range variable is never assigned, so its branch does not
                // run.
                if (excelApp != null)
                {
                    if (workBooks != null)
                    {
                        if (workBook != null)
                        {
                            if (workSheet != null)
                            {
                                if (range != null)
                                {
                                    WriteSysUtil.ComObject.Release(range);
                                    range = null;
                                }
                                WriteSysUtil.ComObject.Release(workSheet);
                                workSheet = null;
                            }

                            ((_Workbook)workBook).Close(false, Nothing, Nothing);
                            WriteSysUtil.ComObject.Release(workBook);
                            workBook = null;
                        }

                        workBooks.Close();
                        WriteSysUtil.ComObject.Release(workBooks);
                        workBooks = null;
                    }

                    // After closing, quitting and releasing, the forced collection finalizes any
                    // remaining runtime wrappers for the Excel objects.
                    excelApp.Application.Workbooks.Close();//关闭Workbooks
                    excelApp.Quit();
                    WriteSysUtil.ComObject.Release(excelApp);
                    excelApp = null;
                    GC.Collect();
                }
            }
            return clauseSentWordsListRefresh;
        }

        #region 导出
        /// <summary>
        /// Returns "OK" on success, a message text when the target file already exists, or null
        /// when writing fails.
        /// </summary>
        public string SaveToEx(string path,List<ClauseSentWord> myClauseSentWordList)
        {
            string flag = "";
            Microsoft.Office.Interop.Excel.Application application = null;
            Microsoft.Office.Interop.Excel._Worksheet _worksheet;
            Microsoft.Office.Interop.Excel._Workbook _workbook;
            object Nothing = System.Reflection.Missing.Value;
            try
            {
                // Create an instance of Excel and add a workbook.
                if (System.IO.File.Exists(path))
                {
                    flag = "源文件存在！";
                    return flag;
                }
                application = new Microsoft.Office.Interop.Excel.Application();
                _workbook = application.Application.Workbooks.Add(true);
                _worksheet = (Microsoft.Office.Interop.Excel._Worksheet)_workbook.ActiveSheet;
                // Current sheet row. The header occupies row 1, so three entries fill rows 2
                // through 4.
                int TempNum = 1;
                Microsoft.Office.Interop.Excel.Range DataTypecellT = (Microsoft.Office.Interop.Excel.Range)_worksheet.Cells[TempNum, 1];
                DataTypecellT.Value2 = "内容";
                Microsoft.Office.Interop.Excel.Range DataTypecellP = (Microsoft.Office.Interop.Excel.Range)_worksheet.Cells[TempNum, 2];
                DataTypecellP.Value2 = "复杂句型";
                foreach (ClauseSentWord myClauseSentWord in myClauseSentWordList)
                {
                    TempNum += 1;
                    Microsoft.Office.Interop.Excel.Range modelText_cell = (Microsoft.Office.Interop.Excel.Range)_worksheet.Cells[TempNum, 1];
                    modelText_cell.Value2 = myClauseSentWord.ClauseSentWordText;
                    Microsoft.Office.Interop.Excel.Range clauseSentType = (Microsoft.Office.Interop.Excel.Range)_worksheet.Cells[TempNum, 2];
                    //查询句型表
                    List<ClauseSentType> clauseSentTypeList = new List<ClauseSentType>();
                    // The type list is fetched again for each exported entry.
                    clauseSentTypeList = myWriteSysService.GetAllClauseSentType().ToList();
                    foreach (ClauseSentType myClauseSentType in clauseSentTypeList)
                    {
                        // If no type id matches, column 2 stays empty for that entry.
                        if (myClauseSentType.ClauseTypeId == myClauseSentWord.ClauseTypeId)
                        {
                            clauseSentType.Value2 = myClauseSentType.ClauseTypeName;
                        }
                    }
                }
                _workbook.SaveAs(path, Nothing, Nothing, Nothing, Nothing, Nothing, Microsoft.Office.Interop.Excel.XlSaveAsAccessMode.xlNoChange,
                    Nothing, Nothing, Nothing, Nothing, Nothing);
                WriteSysUtil.ComObject.Release(_workbook);
                _workbook = null;
            }
            catch (Exception error)
            {
                // Null marks failure. The Excel cleanup below still runs.
                flag = null;
            }
            try
            {
                if (application != null)
                {
                    // Turning alerts off before Quit keeps Excel from prompting about a workbook
                    // left unsaved on the failure path.
                    application.DisplayAlerts = false;
                    application.Quit();
                    WriteSysUtil.ComObject.Release(application);
                    application = null;
                }
            }
            catch
            {
            }

            GC.Collect();
            // On success flag is still empty here, so any non-null value becomes "OK".
            flag = flag == null ? null : "OK";
            return flag;
        }
        #endregion

        private void btnClauseSentDetail_Click(object sender, RoutedEventArgs e)
        {
            // Opens the dialog in mode 2 with the selected entry and its text already filled in.
            // Nothing happens when no row is selected.
            var paragraph = this.dgClauseSent.SelectedItem as ClauseSentWord;
            if (paragraph != null)
            {
                AddClauseSent pAddClauseSent = new AddClauseSent();
                pAddClauseSent.Owner = this;
                pAddClauseSent.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                // Passes the selected type id as text.
                pAddClauseSent.wordLevel = cmbLevel.SelectedValue.ToString();
                pAddClauseSent.PClauseSent = paragraph;
                pAddClauseSent.txtWord.Text = paragraph.ClauseSentWordText;
                pAddClauseSent.IsModify = 2;
                pAddClauseSent.ShowDialog();
            }
        }

        private void btnModifyClauseSent_Click(object sender, RoutedEventArgs e)
        {
            AddClauseSent addClauseSent = new AddClauseSent();
            addClauseSent.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            ClauseSentWord myClauseSentWord = this.dgClauseSent.SelectedItem as ClauseSentWord;
            addClauseSent.Owner = this;
            // The edit dialog gets mode 1 and the selected entry. The grid is not reloaded after
            // it closes.
            addClauseSent.wordLevel = this.cmbLevel.SelectedValue.ToString();
            addClauseSent.PClauseSent = myClauseSentWord;
            addClauseSent.IsModify = 1;
            addClauseSent.ShowDialog();
        }

        private void btnDelClauseSent_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var paragraph = this.dgClauseSent.SelectedItem as ClauseSentWord;
                if (paragraph != null)
                {
                    int clauseSentId = paragraph.ClauseSentWordId;
                    // Deletes by id. On success the current page is reloaded before the message
                    // box appears.
                    bool re = myWriteSysService.DeleteClauseSentWord(clauseSentId);
                    if (re)
                    {
                        this.Search();
                        MessageBox.Show("删除成功！");
                    }
                    else
                    {
                        MessageBox.Show("删除失败！");
                    }
                }
            }
            catch (Exception exp)
            {
                // Service errors are only logged, and the grid is left as it was.
                WriteSysLog.PrintLog(exp.Message, "btnDelModel_Click", "ModelManage.xmal.cs");
            }
        }

        /// <summary>
        /// Sets localFilePath only when the user confirms. Export_Click clears it beforehand, so a
        /// cancel leaves it null.
        /// </summary>
        void SaveFileDialog()
        {
            Microsoft.Win32.SaveFileDialog Savedialog = new Microsoft.Win32.SaveFileDialog();
            Savedialog.Filter = "Excel (*.XLS)|*.xls";
            Savedialog.RestoreDirectory = true;
            if (Savedialog.ShowDialog() == true)
            {
                //获取保存路径
                localFilePath = Savedialog.FileName.ToString();
            }
        }

        string localFilePath;

        private void Export_Click(object sender, RoutedEventArgs e)
        {
            //导出
            string clauseSentContent = this.txtClauseSentContent.Text;
            // The export uses the same text and type filter as the grid, but it is unpaged. The
            // query runs before the save dialog opens, even if the user then cancels.
            int wordLevel = Convert.ToInt32(this.cmbLevel.SelectedValue.ToString());
            ClauseSentWord[] myClauseSentWord = myWriteSysService.GetClauseSentWordByWordAndLevel(clauseSentContent, wordLevel);
            localFilePath = null;
            this.SaveFileDialog();
            if (string.IsNullOrEmpty(localFilePath))
            {
                return;
            }
            string exportFlag = this.SaveToEx(localFilePath, myClauseSentWord.ToList());
            // "OK" shows success, a returned message is shown verbatim, and null shows the failure
            // text.
            System.Windows.MessageBox.Show(exportFlag == "OK" ? "导出成功！" : (exportFlag ?? "导出失败！"));
        }

        private void btnNext_Click(object sender, RoutedEventArgs e)
        {
            // CURRENT is not bounded here. The service's returned page is written back into it in
            // QueryMethod.
            CURRENT++;
            this.Search();
        }

        private void btnUp_Click(object sender, RoutedEventArgs e)
        {
            CURRENT--;
            this.Search();
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            if (this.tbxPageNum.Text != null && this.tbxPageNum.Text != string.Empty)
            {
                int pageNum;
                if (int.TryParse(this.tbxPageNum.Text, out pageNum))
                {
                    // The box takes a 1-based page number, so entering 3 sets CURRENT to 2. Text
                    // that is not a number keeps the current page.
                    CURRENT = pageNum - 1;
                }
            }
            this.Search();
        }

        public void Search()
        {
            // Takes the filter from the current search text and the selected type id.
            ClauseSentWordFilter filor = new ClauseSentWordFilter();
            filor.WordKey = this.txtClauseSentContent.Text;
            filor.CmbLevel = Convert.ToInt32(this.cmbLevel.SelectedValue.ToString());
            PageInfo page = new PageInfo();
            page.PageSize = Num;
            page.CurrentPage = CURRENT;
            QueryMethod(filor, page);
        }

        public void QueryMethod(ClauseSentWordFilter filter, PageInfo page)
        {
            PageInfo pageinfo = new PageInfo();
            Y_data1 = myWriteSysService.getClauseSentWordByPage(out pageinfo, filter, page).ToList();
            // The service may adjust the page, so its value replaces CURRENT for the next call.
            this.CURRENT = pageinfo.CurrentPage;
            tbkTotal.Text = pageinfo.PageNum.ToString();
            //pageNum不为0时,当前页面加1显示
            if (pageinfo.PageNum != 0)
            {
                // Shows the page 1-based, so a returned page 0 of 4 shows "1" of "4". When there
                // are zero pages, the raw page value is shown instead.
                tbkCurrentsize.Text = (pageinfo.CurrentPage + 1).ToString();
            }
            else
            {
                tbkCurrentsize.Text = pageinfo.CurrentPage.ToString();
            }
            // Clearing ItemsSource first makes the grid rebind to the new list.
            dgClauseSent.ItemsSource = null;
            dgClauseSent.ItemsSource = Y_data1;
        }

        private void btnGo_Click(object sender, RoutedEventArgs e)
        {

        }

    }
}
