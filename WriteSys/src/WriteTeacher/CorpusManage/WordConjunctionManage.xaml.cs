/*
 * A window for managing conjunction words, backed by the service client from WcfManager. On load
 * it fills the type combo box and shows a paged list filtered by the keyword box and the selected
 * type. Search builds the filter and PageInfo from those controls and CURRENT. QueryMethod(filter,
 * page) sends them to the service, takes back the page the service reports, and updates the page
 * labels and the grid. The paging buttons, the keyword box and the combo box all change state and
 * call Search again. Add, edit and detail open AddConjunction as a dialog, and Import and Export
 * move rows between the service and .xls files through Excel interop.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Data;
using System.IO;
using System.Runtime.InteropServices;

using Microsoft.Win32;

using Excel = Microsoft.Office.Interop.Excel;
using WriteSysEntity.DB; 

using WriteSysUtil;
namespace WriteSys.WriteTeacher.CorpusManage
{
    /// <summary>
    /// WordConjunctionManage.xaml 的交互逻辑
    /// </summary>
    public partial class WordConjunctionManage : Window
    {
        /// <summary>
        /// Created in the constructor and used by every handler. Each query, delete, add, import
        /// and export goes through this client.
        /// </summary>
        private WriteSysService.WriteSysServiceClient myWriteSysService = null;
        /// <summary>
        /// Zero-based page index sent to the service. After each query it is overwritten with the
        /// page the service reports, so the service decides the page actually shown.
        /// </summary>
        public int CURRENT = 0;
        /// <summary>
        /// Page size for every paged query: 15 rows per page.
        /// </summary>
        protected const int Num = 15;
        /// <summary>
        /// Holds the rows of the page last loaded by QueryMethod(filter, page), which is also the
        /// grid's ItemsSource after a paged search.
        /// </summary>
        List<WordConjunction> Y_data1 = new List<WordConjunction>();

        public WordConjunctionManage()
        {
            InitializeComponent();
            myWriteSysService = WcfManager.GetWriteSysService();
        }

        private void dgWConjunction_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            // Row headers are one-based: the row at index 0 shows "1".
            e.Row.Header = e.Row.GetIndex() + 1;
        }

        private void btnQueryWConjunction_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // This overload matches by keyword only. It has no type filter and no paging, and
                // it leaves the page labels as they were.
                QueryMethod(txtWConjunctionContent.Text);
            }
            catch (System.Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "btnQueryModel_Click", "ModelManage.xmal.cs");
            }
        }

        #region 程序加载查询连接词信息
        /// <summary>
        /// 从服务中取数据，并放到DataGrid中去。
        /// </summary>
        /// <param name="modelContent"></param>
        public void QueryMethod(string modelContent)
        {
            try
            {
                WordConjunction[] wordCon = this.myWriteSysService.GetWordConjunctionByWord(modelContent);
                this.dgWConjunction.ItemsSource = wordCon;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "QueryMethod", "ModelManage.xmal.cs");
            }
        }
        #endregion

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // InitLevels must run first, because Search reads the selected type from cmbLevel.
                InitLevels();
                this.Search();
            }
            catch (System.Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "Window_Loaded", "WordConjunction.xmal.cs");
            }
        }

        private void InitLevels()
        {
            try
            {
                WordConjunctionType[] type = this.myWriteSysService.GetAllWordConjunctionType();
                this.cmbLevel.ItemsSource = type;
                // A type is preselected only when the service returns at least one type. With an
                // empty list the combo box keeps no selection.
                if (type.Count() > 0)
                {
                    this.cmbLevel.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "InitLevels", "VocabularyManage");
            }
        }

        private void txtWord_TextChanged(object sender, TextChangedEventArgs e)
        {

        }

        /// <summary>
        /// 点击删除按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDelWConjunction_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                //选择需要删除的数据
                WordConjunction candidate = this.dgWConjunction.SelectedItem as WordConjunction;
                // If no row is selected, the click does nothing and shows no message.
                if (null != candidate)
                {
                    int wordId = candidate.ConjunctionId;
                    bool isDel = this.myWriteSysService.DeleteWordConjunction(wordId);
                    if (isDel)
                    {
                        // The list is refreshed with the current filter and page before the
                        // success message appears.
                        this.Search();
                        MessageBox.Show("删除成功！");
                    }
                    else
                    {
                        MessageBox.Show("删除失败！");
                    }
                }
            }
            catch (System.Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "btnDelModel_Click", "ModelManage.xmal.cs");
            }
        }
        #region 根据条件查询表中记录按照分页显示
        /// <summary>
        /// 设置过滤器
        /// </summary>
        public void Search()
        {
            WordConjunctionFilter filter = new WordConjunctionFilter();
            filter.WordKey=txtWConjunctionContent.Text;
            // The selected type's ConjunctionTypeId becomes the type filter, and the keyword box
            // text becomes the word filter.
            WordConjunctionType con=cmbLevel.SelectedItem as WordConjunctionType;
            filter.CmbLevel=con.ConjunctionTypeId;
            PageInfo page = new PageInfo();
            page.PageSize = Num;
            // CURRENT may hold any value here. QueryMethod replaces it with the page index the
            // service returns.
            page.CurrentPage = CURRENT;
            QueryMethod(filter, page);
        }
        public void QueryMethod(WordConjunctionFilter filter, PageInfo page)
        {
            PageInfo info = new PageInfo();
            // The service fills info through the out parameter, so the PageInfo created on the
            // line above is replaced.
            Y_data1 = this.myWriteSysService.getWordConjunctionByPage(out info, filter, page).ToList();
            CURRENT = info.CurrentPage;
            tbkTotal.Text = info.PageNum.ToString();
            // PageNum is the page count. With results, the label shows a one-based page:
            // CurrentPage 0 of 4 pages gives "1" and "4". With no pages, both labels show "0".
            if (info.PageNum != 0)
            {
                tbkCurrentsize.Text = (info.CurrentPage + 1).ToString();
            }
            else
            {
                tbkCurrentsize.Text = info.CurrentPage.ToString();
            }
            // Clearing ItemsSource first makes the grid drop its old binding before the new list
            // is bound.
            this.dgWConjunction.ItemsSource = null;
            this.dgWConjunction.ItemsSource = Y_data1;
        }
        #endregion
        #region 按分页查询功能
        //向上
        private void btnUp_Click(object sender, RoutedEventArgs e)
        {
            // No bound is checked here. The page index the service reports back sets both CURRENT
            // and the label.
            CURRENT--;
            Search();
        }
        //向下
        private void btnNext_Click(object sender, RoutedEventArgs e)
        {
            CURRENT++;
            Search();
        }
        //跳转 
        private void btnGo_Click(object sender, RoutedEventArgs e)
        {
            int pageNum;
            // Input "5" sets CURRENT to 4. Empty or non-numeric input leaves CURRENT unchanged, so
            // the current page is queried again.
            if (tbxPageNum.Text != null && tbxPageNum.Text != string.Empty && int.TryParse(tbxPageNum.Text.ToString(), out pageNum))
            {
                CURRENT = pageNum - 1;
            }
            Search();
        }
        #endregion

        private void btnAdd_Click(object sender, RoutedEventArgs e)
        {
            AddConjunction addCon = new AddConjunction();
            addCon.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            addCon.Owner = this;
            // ShowDialog blocks until the dialog closes, so the refresh that follows includes
            // anything the dialog stored.
            addCon.ShowDialog();
            this.Search();
        }

        private void txtWConjunctionContent_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                // Every keystroke runs a paged search with the page index still in CURRENT.
                Search();
            }
            catch (System.Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "txtWConjunctionContent_TextChanged", "WordConjunction.xmal.cs");
            }
        }

        private void cmbLevel_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // A SelectedIndex of -1 means no type is selected. Search is skipped then, because it
            // needs a selected type.
            if (cmbLevel.SelectedIndex != -1)
            {
                Search();
            }
        }

        private void btnModifyWConjunction_Click(object sender, RoutedEventArgs e)
        {
            AddConjunction addCon = new AddConjunction();
            var wordCon = this.dgWConjunction.SelectedItem as WordConjunction;
            if (null == wordCon)
            {
                return;
            }
            addCon.Owner = this;
            addCon.keyWord = wordCon.ConjunctionWord;
            addCon.wordLevel = cmbLevel.SelectedValue.ToString();
            addCon.PWordConjunction = wordCon;
            // The edit handler sets IsModify to 1 and the detail handler sets it to 2, so
            // AddConjunction can tell the two modes apart. No refresh follows this dialog.
            addCon.IsModify = 1;
            addCon.ShowDialog(); 
        }

        private void btnWConjunctionDetail_Click(object sender, RoutedEventArgs e)
        {
            var wordCon = this.dgWConjunction.SelectedItem as WordConjunction;
            var type = this.cmbLevel.SelectedItem as WordConjunctionType;
            if (null != wordCon )
            {
                AddConjunction addCon = new AddConjunction();
                addCon.Owner = this;
                // wordLevel is assigned twice in this block. The later value, the selected type's
                // name, is the one the dialog receives.
                addCon.keyWord = this.txtWConjunctionContent.Text.Trim();
                addCon.wordLevel = cmbLevel.SelectedValue.ToString();
                addCon.PWordConjunction = wordCon;
                // The dialog's word box is filled directly, before the dialog is shown.
                addCon.txtWord.Text = wordCon.ConjunctionWord;
                addCon.wordLevel = type.ConjunctionTypeName;
                addCon.IsModify = 2;
                addCon.ShowDialog();
            }
        }
        /// <summary>
        ///  导入Excel文档到DataGrid
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Import_Click(object sender, RoutedEventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "Excel (*.XLS)|*.xls";
            try
            {
                // ShowDialog returns a nullable bool. Value is true only when the user confirms a
                // file.
                if (openFileDialog.ShowDialog().Value)
                {
                    string str = openFileDialog.FileName;
                    List<WordConjunction> list = null;
                    list = this.ExcelWordConjunction(str);
                    try
                    {
                        // The grid shows the full stored list returned by the import, not a page.
                        // The page labels are left unchanged.
                        dgWConjunction.ItemsSource = list;
                        MessageBox.Show("导入成功！");
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("导入失败！");
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception from ExcelWordConjunction ends up here, including a row error it
                // passes on.
                MessageBox.Show("打开Excel文件出错");
            }
        }

        public List<WordConjunction> ExcelWordConjunction(string fileName)
        {
            List<WordConjunction> ListWordConjunction = new List<WordConjunction>();
            WordConjunction myWordConjunction = null;

            Excel.Application excel = null;
            Excel.Workbooks wbs = null;
            Excel.Workbook wb = null;
            Excel.Worksheet ws = null;
            Excel.Range rg = null;
            object missing = System.Reflection.Missing.Value;
            try
            {
                excel = new Excel.Application();
                excel.UserControl = true;
                // DisplayAlerts is set to false so Excel shows no prompts while the file is read.
                excel.DisplayAlerts = false;
                excel.Application.Workbooks.Open(fileName, missing, missing, missing, missing, missing, missing, missing, missing, missing, missing, missing, missing, missing, missing);

                wbs = excel.Workbooks;
                // The Excel instance was created just above, so the first workbook in its
                // collection is the file just opened. Only its first worksheet is read.
                wb = (Excel.Workbook)wbs[1];
                ws = (Excel.Worksheet)wb.Worksheets[1];


                int intRows = ws.UsedRange.Rows.Count;
                int columnCount = ws.UsedRange.Columns.Count;

                try
                {
                    // Row 1 is treated as a header. Data rows start at row 2, with the word in
                    // column 1 and the type name in column 2, the same layout Export writes.
                    for (int intIndex1 = 2; intIndex1 <= intRows; intIndex1++)
                    {
                        string word = ((Excel.Range)ws.Cells[intIndex1, 1]).Text.ToString();

                        myWordConjunction = new WordConjunction();
                        myWordConjunction.ConjunctionWord = ((Excel.Range)ws.Cells[intIndex1, 1]).Text.ToString().Trim().ToString();
                        // The type name must equal a type's ConjunctionTypeName exactly. With no
                        // match, ConjunctionTypeId keeps the value a new WordConjunction already
                        // has.
                        string ConjunctionType = ((Excel.Range)ws.Cells[intIndex1, 2]).Text.ToString().Trim().ToString();
                        List<WordConjunctionType> wordConType = new List<WordConjunctionType>();
                        // The type list is fetched from the service again for each row.
                        wordConType = this.myWriteSysService.GetAllWordConjunctionType().ToList();
                        foreach (WordConjunctionType ste in wordConType)
                        {
                            if (ste.ConjunctionTypeName == ConjunctionType)
                            {
                                myWordConjunction.ConjunctionTypeId = ste.ConjunctionTypeId;
                            }
                        }

                        List<WordConjunction> vocSelect = this.myWriteSysService.GetAllWordConjunction().ToList();
                        // A row counts as a duplicate when both the word and the type id match a
                        // stored conjunction. Duplicates are not added.
                        List<WordConjunction> exitVoc = vocSelect.Where(m => m.ConjunctionWord == myWordConjunction.ConjunctionWord && m.ConjunctionTypeId == myWordConjunction.ConjunctionTypeId).ToList();
                        if (exitVoc.Count > 0)
                        {
                            // Both branches reload the whole stored list. The method therefore
                            // returns every stored conjunction after the last row. If the sheet
                            // has only a header row, it returns an empty list.
                            ListWordConjunction = this.myWriteSysService.GetAllWordConjunction().ToList();
                        }
                        else
                        {
                            bool isAdd = this.myWriteSysService.AddWordConjunction(myWordConjunction);

                            ListWordConjunction = this.myWriteSysService.GetAllWordConjunction().ToList();
                        }

                    }
                }
                catch (System.Exception ex)
                {
                    // A failing row ends the import. Rows added before it stay stored, and the
                    // error is passed on to the caller.
                    throw;
                }
            }
            finally
            {
                // Cleanup runs whether or not the import succeeded. The range, sheet, workbook
                // (closed without saving) and workbook collection are passed to
                // WriteSysUtil.ComObject.Release in that order before Excel quits.
                if (excel != null)
                {
                    if (wbs != null)
                    {
                        if (wb != null)
                        {
                            if (ws != null)
                            {
                                if (rg != null)
                                {
                                    WriteSysUtil.ComObject.Release(rg);
                                    rg = null;
                                }
                                WriteSysUtil.ComObject.Release(ws);
                                ws = null;
                            }

                            ((Excel._Workbook)wb).Close(false, missing, missing);
                            WriteSysUtil.ComObject.Release(wb);
                            wb = null;
                        }

                        wbs.Close();
                        WriteSysUtil.ComObject.Release(wbs);
                        wbs = null;
                    }

                    excel.Application.Workbooks.Close();
                    excel.Quit();
                    WriteSysUtil.ComObject.Release(excel);
                    excel = null;
                    // GC.Collect runs after Excel.Quit and the last Release call.
                    GC.Collect();
                }
            }
            return ListWordConjunction;
        }

        #region 导出Excel到本地
        private void Export_Click(object sender, RoutedEventArgs e)
        {
            string keyWord = this.txtWConjunctionContent.Text;
            // The combo box's SelectedValue is converted to an int and used as the type id for the
            // export query.
            int levelId = Convert.ToInt32(this.cmbLevel.SelectedValue.ToString());
            WordConjunction[] wordCon = this.myWriteSysService.GetWordConjunctionByWordAndLevel(keyWord,levelId);
            // The field is reset so that a cancelled save dialog leaves it null, which ends the
            // export early.
            localFilePath = null;
            this.SaveFileDialog();
            if (string.IsNullOrEmpty(localFilePath))
            {
                return;
            }
            // SaveToEx returns "OK" on success. It returns a message when the file already exists,
            // or null on failure, which is shown as "导出失败！".
            string result = SaveToEx(localFilePath, wordCon.ToList());
            if (result != "OK")
            {
                MessageBox.Show(result ?? "导出失败！");
            }
        }
        public string SaveToEx(string path, List<WordConjunction> myWordConjunctionList)
        {
            string info = "";
            Excel.Application excel = null;
            Excel._Worksheet worksheet;

            Excel._Workbook workbook;
            object missing = System.Reflection.Missing.Value;

            try
            {
                // An existing path is never overwritten. The method returns at once with a
                // message, before Excel is started.
                if (File.Exists(@path))
                {
                    info = "源文件存在！";
                    return info;
                }
                else
                {
                    excel = new Excel.Application();
                    workbook = (Excel._Workbook)excel.Application.Workbooks.Add(true);
                    worksheet = (Excel._Worksheet)workbook.ActiveSheet;

                    // Row 1 gets the two header labels, and each conjunction fills the next row.
                    // This matches the layout ExcelWordConjunction reads, so an exported file can
                    // be imported again.
                    int row = 1;
                    Excel.Range range1 = (Excel.Range)worksheet.Cells[row, 1];
                    range1.Value2 = "连接词内容";
                    Excel.Range range2 = (Excel.Range)worksheet.Cells[row, 2];
                    range2.Value2 = "类别";
                    foreach (WordConjunction con in myWordConjunctionList)
                    {
                        row = row + 1;
                        Excel.Range range11 = (Excel.Range)worksheet.Cells[row, 1];
                        range11.Value2 = con.ConjunctionWord;
                        Excel.Range range22 = (Excel.Range)worksheet.Cells[row, 2];

                        List<WordConjunctionType> stepType = new List<WordConjunctionType>();
                        // The type list is fetched from the service for every row. If no type id
                        // matches, the type cell is left empty.
                        stepType = this.myWriteSysService.GetAllWordConjunctionType().ToList();
                        foreach (WordConjunctionType ste in stepType)
                        {
                            if (con.ConjunctionTypeId == ste.ConjunctionTypeId)
                            {
                                range22.Value2 = ste.ConjunctionTypeName;
                            }
                        }

                    }

                    // The new workbook is saved to the chosen path, with the access mode left
                    // unchanged.
                    workbook.SaveAs(@path, missing, missing, missing, missing, missing, Excel.XlSaveAsAccessMode.xlNoChange,
                      missing, missing, missing, missing, missing);

                    WriteSysUtil.ComObject.Release(workbook);
                    workbook = null;
                }
            }
            catch (Exception e)
            {
                // null marks a failure. The conversion near the end keeps it null, while the empty
                // string of a successful run becomes "OK".
                info = null;
            }
            try
            {
                // Excel is shut down after either outcome. Errors during shutdown are ignored, so
                // they do not change the result.
                if (excel != null)
                {
                    excel.DisplayAlerts = false;
                    excel.Quit();
                    WriteSysUtil.ComObject.Release(excel);
                    excel = null;
                }
            }
            catch { }
            GC.Collect();

            // At this point info is either the empty string from success or null from an
            // exception. The existing-file case has already returned.
            info = info == null ? null : "OK";
            return info;

        }
         // 用于保存文件的路径
         private string localFilePath;
        /// <summary>
        /// 获取文件的保存路径
        /// </summary>
        private void SaveFileDialog()
        {
            // The chosen path is stored in the localFilePath field rather than returned, and
            // Export_Click reads it from there.
            SaveFileDialog sflDialog = new SaveFileDialog();
            sflDialog.Filter = "Excel (*.XLS)|*.xls";
            sflDialog.RestoreDirectory = true;
            bool? dialogResult = sflDialog.ShowDialog();
            if (dialogResult == true)
            {
                //获取路径
                localFilePath = sflDialog.FileName.ToString();
            }
        }
        #endregion
    }
}
