/*
 * A WPF window for managing conjunction types. It lists the types matching the search box through
 * the WCF service client and pages them on the client side in `Binding`. It adds or edits a type
 * through the `AddConjunctionType` dialog and deletes a type together with the conjunctions that
 * reference it. It also imports type names from the first column of an .xls file through Excel
 * Interop and exports the filtered list to a new .xls file. The paging state lives in the
 * `tbkTotal` and `tbkCurrentsize` text blocks: `Binding` writes them, and the Go, Up and Next
 * buttons parse them back.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.IO;
using WriteSysEntity.DB;
using System.Collections.Generic;
using System.Data.SqlClient;
using Excel = Microsoft.Office.Interop.Excel;
using System.Windows.Interop;
using System.Runtime.InteropServices;

namespace WriteSys.WriteTeacher.CorpusManage
{
    /// <summary>
    /// WordConjunctionTypeManage.xaml 的交互逻辑
    /// </summary>
    public partial class WordConjunctionTypeManage : Window
    {
        /// <summary>
        /// 每页显示的个数
        /// </summary>
        protected const int Num = 15;

        /// <summary>
        /// Service client used by every data call in this window; it stays null until the
        /// constructor assigns it.
        /// </summary>
        WriteSys.WriteSysService.WriteSysServiceClient myWriteSysService = null;
        public int NUM = 15;

        /// <summary>
        /// Written only by SaveFileDialog, and only when the user confirms the dialog; read by
        /// Export_Click.
        /// </summary>
        private string localFilePath;

        public WordConjunctionTypeManage()
        {
            InitializeComponent();

            // The client is fetched after InitializeComponent, so it is ready before Window_Loaded
            // runs its first query.
            myWriteSysService = WcfManager.GetWriteSysService();
        }

        private void btnAdd_Click(object sender, RoutedEventArgs e)
        {
            AddConjunctionType win = new AddConjunctionType();
            win.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            win.Owner = this;
            // ShowDialog blocks until the dialog closes, so the rebind below sees whatever the
            // dialog saved; it returns to page 1 and keeps the current filter.
            win.ShowDialog();
            Binding(Num, 1, txtWordconjunctionTypeContent.Text.ToString());
        }
        private void dgWConjunction_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            // GetIndex is the row's position within the current ItemsSource, which Binding sets to
            // one page slice, so numbering restarts at 1 on every page (page 2 shows 1–15, not
            // 16–30).
            e.Row.Header = e.Row.GetIndex() + 1;
        }

        private void btnQueryWConjunction_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                QueryMethod();
            }
            catch (Exception ex)
            {
                WriteSysUtil.WriteSysLog.PrintLog(ex.Message, "btnQueryModel_Click", "ModelManage.xmal.cs");
            }
        }

        public void QueryMethod()
        {
            try
            {
                // Loads every type, ignoring the search text and paging, and leaves the page
                // labels as they were.
                WordConjunctionType[] myWordConjunctionTypeList = myWriteSysService.GetAllWordConjunctionType();
                dgWConjunctionType.ItemsSource = myWordConjunctionTypeList;
            }
            catch (Exception ex)
            {
                WriteSysUtil.WriteSysLog.PrintLog(ex.Message, "QueryMethod", "ModelManage.xmal.cs");
            }
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                this.InitLevels();
                // The first page is shown with whatever text the search box holds at load time.
                Binding(Num, 1, txtWordconjunctionTypeContent.Text.ToString());
            }
            catch (Exception ex)
            {
                WriteSysUtil.WriteSysLog.PrintLog(ex.Message, "Window_Loaded", "WordConjunction.xmal.cs");
            }
        }

        private void InitLevels()
        {
            try
            {

            }
            catch (Exception ex)
            {
                WriteSysUtil.WriteSysLog.PrintLog(ex.Message, "InitLevels", "VocabularyManage");
            }
        }

        private void Import_Click(object sender, RoutedEventArgs e)
        {
            Microsoft.Win32.OpenFileDialog openfile1 = new Microsoft.Win32.OpenFileDialog();
            openfile1.Filter = "Excel (*.XLS)|*.xls";
            try
            {
                // ShowDialog returns bool?; a cancelled dialog gives false and nothing is
                // imported.
                if ((bool)openfile1.ShowDialog())
                {
                    string E_filenaem = openfile1.FileName;
                    List<WordConjunctionType> myWordConjunctionTypeList = null;
                    myWordConjunctionTypeList = ExcelWordConjunctionType(E_filenaem);
                    try
                    {
                        // The grid gets the full list returned by the import, unpaged, and the
                        // page labels are not updated.
                        dgWConjunctionType.ItemsSource = myWordConjunctionTypeList;
                        MessageBox.Show("导入成功！");
                    }
                    catch (Exception er)
                    {
                        MessageBox.Show("导入失败！");
                    }
                }
            }
            catch (Exception er)
            {
                MessageBox.Show("打开Excel文件出错");
            }
        }
        
        public List<WordConjunctionType> ExcelWordConjunctionType(string fileName)
        {
            List<WordConjunctionType> myList = new List<WordConjunctionType>();
            WordConjunctionType myWordConjunctionType = null;

            Excel.Application excelApp = null;
            Excel.Workbooks workbooks = null;
            Excel.Workbook workBook = null;
            Excel.Worksheet workSheet = null;
            Excel.Range range = null;

            object missing = Type.Missing;

            try
            {
                excelApp = new Excel.Application();
                excelApp.UserControl = true; //EXCEL由用户控制
                // With alerts off, Excel shows no prompts that would block this automated session.
                excelApp.DisplayAlerts = false; //不显示EXCEL提示

                //打开工作簿
                excelApp.Application.Workbooks.Open(fileName, missing, missing, missing, missing, missing, missing, missing, missing, missing, missing, missing, missing, missing, missing);

                workbooks = excelApp.Workbooks;
                // The first workbook of this new Excel instance, which is the file just opened
                // above.
                workBook = workbooks[1];
                workSheet = (Excel.Worksheet)workBook.Worksheets[1];

                // Sizes come from UsedRange; only column 1 is read, and rows 2..rows are data
                // because row 1 is the header.
                int rows = workSheet.UsedRange.Rows.Count;
                int cols = workSheet.UsedRange.Columns.Count;

                try
                {
                    //行 第一行是表头 所以这里从第二行开始
                    for (int i = 2; i <= rows; i++)
                    {
                        #region 插入词汇
                        myWordConjunctionType = new WordConjunctionType();
                        // Text is the cell's displayed text, trimmed; a blank cell gives an empty
                        // name, which is treated like any other name.
                        myWordConjunctionType.ConjunctionTypeName = ((Excel.Range)workSheet.Cells[i, 1]).Text.ToString().Trim().ToString();
                        //判断该词是否已经存在
                        List<WordConjunctionType> myConjunctionTypeList = myWriteSysService.GetAllWordConjunctionType().ToList<WordConjunctionType>();
                        // Names are compared with ==, so the match is exact and case-sensitive.
                        // The list is fetched again for every row, so a name repeated in the file
                        // is inserted once: its second occurrence finds the first already stored.
                        List<WordConjunctionType> mylist = myConjunctionTypeList.Where(m => m.ConjunctionTypeName == myWordConjunctionType.ConjunctionTypeName).ToList<WordConjunctionType>();
                        if (mylist.Count > 0)
                        {
                            // Either way myList is replaced with the whole server list, so the
                            // method returns the entire table after the last row, not just the
                            // imported names; with no data rows it returns the empty list created
                            // at the start.
                            myList = myWriteSysService.GetAllWordConjunctionType().ToList<WordConjunctionType>();
                        }
                        else
                        {
                            bool iBool = myWriteSysService.InsertWordConjunctionType(myWordConjunctionType);
                            myList = myWriteSysService.GetAllWordConjunctionType().ToList<WordConjunctionType>();
                        }
                        #endregion
                    }
                }
                catch (Exception ex)
                {
                    // Rows inserted before the failure stay inserted. The error is passed on to
                    // the caller.
                    throw;
                }
            }
            finally
            {
                // Cleanup runs after success or failure: range, sheet, workbook and the workbooks
                // collection are each released and nulled innermost first, then Excel is quit and
                // released, and GC.Collect runs last.
                if (excelApp != null)
                {
                    if (workbooks != null)
                    {
                        if (workBook != null)
                        {
                            if (range != null)
                            {
                                WriteSysUtil.ComObject.Release(range);
                                range = null;
                            }
                            if (workSheet != null)
                            {
                                WriteSysUtil.ComObject.Release(workSheet);
                                workSheet = null;
                            }
                            // Closing with SaveChanges false discards any changes made to the
                            // source file.
                            workBook.Close(false, missing, missing);
                            WriteSysUtil.ComObject.Release(workBook);
                            workBook = null;
                        }
                        workbooks.Close();
                        WriteSysUtil.ComObject.Release(workbooks);
                        workbooks = null;
                    }
                    excelApp.Application.Workbooks.Close();
                    excelApp.Quit();
                    WriteSysUtil.ComObject.Release(excelApp);
                    excelApp = null;
                    GC.Collect();
                }
            }
            return myList;
        }

        private void Export_Click(object sender, RoutedEventArgs e)
        {
            string contentStr = txtWordconjunctionTypeContent.Text;

            // Export uses the search text but not the paging, so every matching type is written,
            // not just the visible page.
            WordConjunctionType[] myWordConjunctionTypeArr = myWriteSysService.GetAllWordconjunctionTypeByWord(contentStr);

            // localFilePath is cleared first and changes only when the user confirms the dialog,
            // so a cancel leaves it empty and nothing is exported.
            localFilePath = null;
            SaveFileDialog();
            if (string.IsNullOrEmpty(localFilePath))
            {
                return;
            }

            // SaveToEx returns "OK" on success, null when an exception occurred (shown as the
            // generic failure text through ??), or a message when the target file already exists.
            string result = this.SaveToEx(localFilePath, myWordConjunctionTypeArr.ToList<WordConjunctionType>());
            if (result != "OK")
            {
                MessageBox.Show(result ?? "导出失败！");
            }
        }

        public string SaveToEx(string path, List<WordConjunctionType> myWordConjunctionTypeList)
        {
            string result = "";
            Excel.Application excelApp = null;
            Excel._Worksheet workSheet;
            Excel._Workbook workBook;
            object missing = Type.Missing;
            try
            {
                // An existing file is never overwritten; the early return happens before Excel is
                // started, so there is nothing to clean up.
                if (File.Exists(path))
                {
                    result = "源文件存在！";
                    return result;
                }

                excelApp = new Excel.Application();

                //打开工作簿，工作表
                workBook = excelApp.Application.Workbooks.Add(true);
                workSheet = (Excel._Worksheet)(workBook.ActiveSheet);

                // Row 1 holds the header and each type goes one row below the previous one; for
                // example, three types fill rows 2, 3 and 4 of column A.
                int i = 1;
                Excel.Range range = (Excel.Range)workSheet.Cells[i, 1];
                range.Value2 = "连接词类型";
                foreach (WordConjunctionType p in myWordConjunctionTypeList)
                {
                    i++;
                    //生成Excel数据
                    Excel.Range range2 = (Excel.Range)workSheet.Cells[i, 1];
                    range2.Value2 = p.ConjunctionTypeName;
                }
                workBook.SaveAs(path, missing, missing, missing, missing, missing, Excel.XlSaveAsAccessMode.xlNoChange, missing, missing, missing, missing, missing);
                WriteSysUtil.ComObject.Release(workBook);
                workBook = null;

            }
            catch (Exception ee)
            {
                // Null is the failure marker that the final mapping keeps; the Excel instance is
                // still quit below.
                result = null;
            }
            // Cleanup sits outside the catch so it runs after both success and failure; any
            // exception while quitting is ignored.
            try
            {
                if (excelApp != null)
                {
                    excelApp.DisplayAlerts = false;
                    excelApp.Quit();
                    WriteSysUtil.ComObject.Release(excelApp);
                    excelApp = null;
                }
            }
            catch
            {
            }
            GC.Collect();
            // After a successful save result is still "", so every non-null value becomes "OK".
            result = result == null ? null : "OK";
            return result;
        }

        void SaveFileDialog()
        {
            Microsoft.Win32.SaveFileDialog dlg = new Microsoft.Win32.SaveFileDialog();
            dlg.Filter = "Excel (*.XLS)|*.xls";
            dlg.RestoreDirectory = true;

            // Only an explicit true counts as confirmation; false or null leaves localFilePath
            // untouched.
            Nullable<bool> result = dlg.ShowDialog();
            if (result == true)
            {
                localFilePath = dlg.FileName.ToString();
            }
        }

        private void btnModifyWConjunctionType_Click(object sender, RoutedEventArgs e)
        {
            AddConjunctionType addNewType = new AddConjunctionType();
            // The selected row, which may be null, is handed to the same dialog used for adding,
            // with IsModify set to 1.
            WordConjunctionType myWordConjunctionType = dgWConjunctionType.SelectedItem as WordConjunctionType;
            addNewType.Owner = this;
            addNewType.PWordConjunctionType = myWordConjunctionType;
            addNewType.IsModify = 1;
            addNewType.ShowDialog();
        }

        private void btnDelWConjunctionType_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                WordConjunctionType myWordConjunctionType = dgWConjunctionType.SelectedItem as WordConjunctionType;
                // ConjunctionTypeId is the key that links conjunctions to their type; it is used
                // both to find dependents and to delete the type.
                int categoryid = myWordConjunctionType.ConjunctionTypeId;

                List<WordConjunction> myWordConjunctionList = new List<WordConjunction>();
                myWordConjunctionList = myWriteSysService.GetAllWordConjunction().ToList<WordConjunction>();
                // Keeps only the conjunctions of this type. They are deleted one by one before the
                // type itself; their individual results are not checked, and only the type
                // deletion decides which message appears.
                myWordConjunctionList = myWordConjunctionList.FindAll(p => p.ConjunctionTypeId == myWordConjunctionType.ConjunctionTypeId);

                if (myWordConjunctionType != null)
                {
                    foreach (WordConjunction wC in myWordConjunctionList)
                    {
                        bool pBool = myWriteSysService.DeleteWordConjunction(wC.ConjunctionId);
                    }

                    bool p = myWriteSysService.DeleteWordConjunctionType(categoryid);
                    if (p == true)
                    {
                        // After a successful delete the list is rebound to page 1 with the current
                        // filter.
                        Binding(Num, 1, txtWordconjunctionTypeContent.Text.ToString());
                        MessageBox.Show("删除成功！");
                    }
                    else
                    {
                        MessageBox.Show("删除失败！");
                    }
                }
            }
            catch (Exception ex)
            {
                WriteSysUtil.WriteSysLog.PrintLog(ex.Message, "btnDelModel_Click", "ModelManage.xmal.cs");
            }
        }

        private void btnGo_Click(object sender, RoutedEventArgs e)
        {
            string contentStr = txtWordconjunctionTypeContent.Text.ToString();
            try
            {
                // A page number outside 1..total is ignored; non-numeric text raises in Parse, and
                // the catch falls back to page 1.
                int index = int.Parse(tbxPageNum.Text);
                int total = int.Parse(tbkTotal.Text);
                if (index >= 1 && index <= total)
                {
                    Binding(Num, index, contentStr);
                }
            }
            catch (Exception ex)
            {
                Binding(Num, 1, contentStr);
            }
        }

        private void btnUp_Click(object sender, RoutedEventArgs e)
        {
            string contentStr = txtWordconjunctionTypeContent.Text.ToString();
            try
            {
                // tbkCurrentsize holds the 1-based current page written by Binding; on page 1
                // nothing happens.
                int size = int.Parse(tbkCurrentsize.Text);
                if (size > 1)
                {
                    Binding(Num, size - 1, contentStr);
                }
            }
            catch (Exception ex)
            {
            }
        }

        private void btnNext_Click(object sender, RoutedEventArgs e)
        {
            string contentStr = txtWordconjunctionTypeContent.Text.ToString();
            try
            {
                int total = int.Parse(tbkTotal.Text);
                int size = int.Parse(tbkCurrentsize.Text);
                // Moves forward only while the current page is below the page count that Binding
                // last computed.
                if (size < total)
                {
                    Binding(Num, size + 1, contentStr);
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// number is the page size, currentSize the 1-based page index and content the search text
        /// passed to the service; each call queries the server again before slicing.
        /// </summary>
        public void Binding(int number, int currentSize, string content)
        {
            try
            {
                List<WordConjunctionType> myWordConjunctionTypeList = new List<WordConjunctionType>();
                myWordConjunctionTypeList = myWriteSysService.GetAllWordconjunctionTypeByWord(content).ToList<WordConjunctionType>();

                int total = myWordConjunctionTypeList.Count();
                int count = 0;

                // Ceiling division for the page count: 31 items at 15 per page gives 31 % 15 = 1,
                // so 31 / 15 + 1 = 3 pages; 30 items give exactly 2; 0 items give 0 pages while
                // the current page still shows 1.
                if (total % number == 0)
                {
                    count = total / number;
                }
                else
                {
                    count = (total / number + 1);
                }
                tbkTotal.Text = count.ToString();
                tbkCurrentsize.Text = currentSize.ToString();
                // Take then Skip selects one page. For page 3 at size 15, Take 45 then Skip 30
                // leaves items 31–45. The last page may be shorter, and a page past the end comes
                // out empty.
                myWordConjunctionTypeList = myWordConjunctionTypeList.Take(number * currentSize).Skip(number * (currentSize - 1)).ToList<WordConjunctionType>();
                dgWConjunctionType.ItemsSource = myWordConjunctionTypeList;
            }
            catch (Exception e)
            {
                WordConjunction[] myDocType = myWriteSysService.GetAllWordConjunction();
                dgWConjunctionType.ItemsSource = myDocType;
            }
        }

        private void txtWordconjunctionTypeContent_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Every keystroke re-queries the server and resets to page 1.
            Binding(Num, 1, txtWordconjunctionTypeContent.Text.ToString());
        }

        private void btnQuery_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                string contentStr = txtWordconjunctionTypeContent.Text.ToString();

                // Same effect as typing in the search box: the first page for the current text.
                this.Binding(Num, 1, contentStr);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
