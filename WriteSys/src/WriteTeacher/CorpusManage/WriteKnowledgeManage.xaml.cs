/*
 * A WPF window that shows writing-knowledge records from a WCF service one page at a time and lets
 * the user add, modify, view, delete, import and export them. Paging is driven by the CURRENT
 * field: the buttons change it, Search builds a filter from the two text boxes and a 16-row
 * PageInfo, and QueryMethod(filter, page) calls the service, then stores the page the service
 * reports back into CURRENT and refreshes the labels and grid. Import and export run Excel through
 * COM interop and read or write the first two columns of a sheet. Afterwards they quit Excel and
 * release the COM objects they hold.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

using Excel = Microsoft.Office.Interop.Excel;
using System.Data.OleDb;
using System.Data;
using WriteSys.WriteSysService;
using WriteSysEntity.DB;

using WriterControl;
using WriteSysUtil;

namespace WriteSys.WriteTeacher.CorpusManage
{
    /// <summary>
    /// WriteKnowledgeManage.xaml 的交互逻辑
    /// </summary>
    public partial class WriteKnowledgeManage : Window
    {
        /// <summary>
        /// Set only by SaveFileDialog and read by Export_Click_1; it is reset to null before each
        /// dialog, so a cancelled dialog leaves it null and the export is skipped.
        /// </summary>
        string localFilePath;
        /// <summary>
        /// Zero-based page index sent to the service; the labels show it plus one, and after every
        /// query it is replaced by the CurrentPage value the service returns.
        /// </summary>
        public int CURRENT = 0;
        public WriteKnowledgeManage()
        {
            InitializeComponent();
            // One client is created here and reused by every service call in the window.
            myWriteSysService = WcfManager.GetWriteSysService();
        }
        private WriteSysServiceClient myWriteSysService = null;

        /// <summary>
        /// Rows of the page last fetched; it is rebuilt as a new list on each query and bound to
        /// the grid.
        /// </summary>
        private List<WriteKnowledge> Y_data1;
       

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // Search(0) resets CURRENT to 0, so the window opens on the first page using
                // whatever the filter boxes hold.
                Search(0);

            }
            catch (Exception ex)
            {
                WriteSysUtil.WriteSysLog.PrintLog(ex.Message, "Window_Loaded", "WriteKnowledgeManage.xaml.cs");
            }
        }

        /// <summary>
        /// 添加序号
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgWriteKnowledge_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            // GetIndex is zero-based, so adding one numbers rows from 1; numbering restarts on
            // every page because the grid holds one page only.
            e.Row.Header = e.Row.GetIndex() + 1;
        }



        /// <summary>
        /// 删除写作知识
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDel_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                WriteKnowledge curRow = dgWriteKnowledge.SelectedItem as WriteKnowledge;
                if (curRow != null)
                {
                    // On success Search(1) reloads the current page with the current filters
                    // before the message appears, so the deleted row is already gone.
                    bool flag = myWriteSysService.DeleteWriteKnowledge(curRow.WriteKnowledgeID);
                    if (flag)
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
            catch (Exception ex)
            {
                WriteSysUtil.WriteSysLog.PrintLog(ex.Message, "btnDel_Click", "WriteKnowledgeManage.xaml.cs");
            }
        }

        /// <summary>
        /// 修改写作知识
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnModify_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                WriteKnowledge curRow = dgWriteKnowledge.SelectedItem as WriteKnowledge;
                if (curRow != null)
                {
                    AddWriteKnowledge myAddWriteKnowledge = new AddWriteKnowledge();
                    myAddWriteKnowledge.Owner = this;
                    // IsModify is 1 here and 2 in btnDetail_Click; the selected row object itself
                    // is handed over as oldWriteKnowledge.
                    myAddWriteKnowledge.IsModify = 1;
                    myAddWriteKnowledge.oldWriteKnowledge = curRow;

                    // Show returns at once, so the Search(1) after it refreshes the grid before
                    // anything is done in the child window; btnAdd_Click uses ShowDialog and
                    // refreshes only after the child closes.
                    myAddWriteKnowledge.Show();
                    Search(1);
                }
            }
            catch (Exception ex)
            {
                WriteSysUtil.WriteSysLog.PrintLog(ex.Message, "btnModify_Click", "WriteKnowledgeManage.xaml.cs");
            }
        }

        /// <summary>
        /// 查看写作知识
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDetail_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                WriteKnowledge curRow = dgWriteKnowledge.SelectedItem as WriteKnowledge;
                if (curRow != null)
                {
                    AddWriteKnowledge myAddWriteKnowledge = new AddWriteKnowledge();
                    myAddWriteKnowledge.Owner = this;
                    myAddWriteKnowledge.IsModify = 2;
                    myAddWriteKnowledge.oldWriteKnowledge = curRow;

                    myAddWriteKnowledge.Show();
                    Search(1);
                }
            }
            catch (Exception ex)
            {
                WriteSysUtil.WriteSysLog.PrintLog(ex.Message, "btnDetail_Click", "WriteKnowledgeManage.xaml.cs");
            }
        }

        /// <summary>
        /// Neither string argument is read; Search(1) takes the filter from txtContent and txtDesc
        /// itself.
        /// </summary>
        public void QueryMethod(string m_Title, string m_Content)
        {
            try
            {
            
                Search(1);

            }
            catch (Exception ex)
            {
                WriteSysUtil.WriteSysLog.PrintLog(ex.Message, "QueryMethod", "WriteKnowledgeManage.xaml.cs");
            }
        }

        /// <summary>
        /// 退出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 查询写作知识
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnQuery_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Search(1);
            }
            catch (Exception ex)
            {
                WriteSysUtil.WriteSysLog.PrintLog(ex.Message, "btnQuery_Click", "WriteKnowledgeManage.xaml.cs");
            }
        }

        private void btnGo_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Search(2) jumps to the one-based page typed in tbxPageNum; non-numeric text
                // makes Convert.ToInt32 throw, the empty catch drops it, and the grid stays as it
                // was.
                Search(2);
            }
            catch (Exception ex)
            { }
        }


        /// <summary>
        /// 上一页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnUp_Click(object sender, RoutedEventArgs e)
        {
            string m_Title = txtContent.Text.ToString();
            string m_Content = txtDesc.Text.ToString();
            try
            {
                // CURRENT is not bounds-checked here and may go below 0; the query that follows
                // replaces it with the page the service returns.
                CURRENT -= 1;
                Search(1);
            }
            catch (Exception ex)
            { }

        }

        /// <summary>
        /// 下一页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnNext_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                CURRENT += 1;
                Search(1);
            }
            catch (Exception ex)
            { }
        }

        /// <summary>
        /// 新增按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAdd_Click(object sender, RoutedEventArgs e)
        {
            AddWriteKnowledge myAddWriteKnowledge = new AddWriteKnowledge();
            myAddWriteKnowledge.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            myAddWriteKnowledge.Owner = this;
            // ShowDialog blocks until the add window closes, so Search(1) then shows the new
            // record if it falls on the current page.
            myAddWriteKnowledge.ShowDialog();
            Search(1);
        }


        private void Import_Click(object sender, RoutedEventArgs e)
        {
            Microsoft.Win32.OpenFileDialog dlg = new Microsoft.Win32.OpenFileDialog();
            dlg.Filter = "Excel (*.XLS)|*.xls";

            try
            {
                // ShowDialog returns bool?; the cast yields false when the user cancels, so
                // nothing is imported.
                if ((bool)dlg.ShowDialog())
                {
                    string filename = dlg.FileName;
                    List<WriteKnowledge> myWriteKnowledge = null;

                    try
                    {
                        // The grid is bound to the full, unpaged list the import returns,
                        // replacing the paged view until the next Search.
                        myWriteKnowledge = ExcelWriteKnowledge(filename);
                        dgWriteKnowledge.ItemsSource = myWriteKnowledge;
                        MessageBox.Show("导入成功！");
                    }
                    catch (Exception ex)
                    {
                        // This catch covers failures from Excel or the service while importing;
                        // the outer catch only covers errors from the file dialog itself.
                        MessageBox.Show("导入失败！");
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("打开Excel文件出错");
                return;
            }
        }

        /// <summary>
        /// Reads the first sheet of the first open workbook row by row, with column 1 as the title
        /// and column 2 as the content, both trimmed. A row whose exact title and content pair
        /// already exists in the service is skipped; any other row is added. datalist is refilled
        /// from the service after every row, so the returned list is the service's full set as of
        /// the last row processed.
        /// </summary>
        public List<WriteKnowledge> ExcelWriteKnowledge(string fileName)
        {
            List<WriteKnowledge> datalist = new List<WriteKnowledge>();


            WriteKnowledge myWriteKnowledge = null;

            Excel.Application excelApp = null;
            Excel.Workbooks workbooks = null;
            Excel.Workbook workbook = null;
            Excel.Worksheet worksheet = null;
            Excel.Range range = null;
            object missing = Type.Missing;
            try
            {
                excelApp = new Excel.Application();
                excelApp.UserControl = true;

                // DisplayAlerts off keeps Excel from raising prompts while the file is opened and
                // later closed.
                excelApp.DisplayAlerts = false;
                excelApp.Application.Workbooks.Open(
                       fileName,
                       missing, missing, missing, missing, missing,
                       missing, missing, missing, missing, missing, missing,
                       missing, missing, missing);


                workbooks = excelApp.Workbooks;
                // The Open result is not kept; the workbook is taken as Workbooks[1], which relies
                // on this new Excel instance holding only that file. COM collections here are
                // 1-based.
                workbook = workbooks[1];
                worksheet = (Excel.Worksheet)workbook.Worksheets[1];

                // The loop starts at row 1, so a header row would be imported as data; for a sheet
                // using rows 1 to 3, rows 1, 2 and 3 are each read.
                int rowCount = worksheet.UsedRange.Rows.Count;
                int colCount = worksheet.UsedRange.Columns.Count;

                #region
                List<WriteKnowledge> mylistFind;
                try
                {
                    for (int row = 1; row <= rowCount; row++)
                    {
                        string str = ((Excel.Range)worksheet.Cells[row, 1]).Text.ToString();

                        myWriteKnowledge = new WriteKnowledge();
                        // Text returns the cell as displayed, so numbers and dates arrive in their
                        // formatted form rather than as raw values.
                        myWriteKnowledge.WriteKnowledgeTitle = ((Excel.Range)worksheet.Cells[row, 1]).Text.ToString().Trim().ToString();
                        myWriteKnowledge.WriteKnowledgeContent = ((Excel.Range)worksheet.Cells[row, 2]).Text.ToString().Trim().ToString();

                        // The whole collection is fetched for every row and compared with ordinal,
                        // case-sensitive equality; a sheet title "Intro" does not match a stored
                        // "Intro " with a trailing space, so that row is added.
                        mylistFind = myWriteSysService.GetAllWriteKnowledge().ToList().Where(m =>
                                                    m.WriteKnowledgeTitle == myWriteKnowledge.WriteKnowledgeTitle
                                                    && m.WriteKnowledgeContent == myWriteKnowledge.WriteKnowledgeContent).ToList();

                        if (mylistFind.Count > 0)
                        {
                            datalist = myWriteSysService.GetAllWriteKnowledge().ToList();
                        }
                        else
                        {
                            bool flag = myWriteSysService.AddWriteKnowledge(myWriteKnowledge);
                            datalist = myWriteSysService.GetAllWriteKnowledge().ToList();
                        }
                    }
                }
                catch (Exception ex)
                {
                    // A failure on any row stops the loop and is passed on to the caller. Rows
                    // added before it stay stored.
                    throw;
                }
                #endregion
            }
            finally
            {
                // Objects are released in reverse order of acquisition: worksheet, then the
                // workbook closed without saving, then the Workbooks collection, and finally the
                // application itself.
                if (excelApp != null)
                {
                    if (workbooks != null)
                    {
                        if (workbook != null)
                        {
                            if (worksheet != null)
                            {
                                if (range != null)
                                {
                                    WriteSysUtil.ComObject.Release(range);
                                    range = null;
                                }

                                WriteSysUtil.ComObject.Release(worksheet);
                                worksheet = null;
                            }
                            // Passing false discards any changes, so closing never asks to save.
                            workbook.Close(false, missing, missing);
                            WriteSysUtil.ComObject.Release(workbook);
                            workbook = null;
                        }
                        workbooks.Close();
                        WriteSysUtil.ComObject.Release(workbooks);
                        workbooks = null;
                    }

                    // Closes any workbooks still open before Quit, so Excel has no open documents
                    // when it exits.
                    excelApp.Application.Workbooks.Close();

                    excelApp.Quit();
                    WriteSysUtil.ComObject.Release(excelApp);
                    excelApp = null;
                    // Forces a collection so wrappers still held for intermediate objects, such as
                    // UsedRange and Cells, are finalized and Excel's process can end.
                    GC.Collect();
                }
            }
            return datalist;
        }

        /// <summary>
        /// 导出Excel格式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Export_Click_1(object sender, RoutedEventArgs e)
        {
            // All records are fetched before the dialog, even if the user then cancels.
            List<WriteKnowledge> myWriteKnowledge = myWriteSysService.GetAllWriteKnowledge().ToList();
            localFilePath = null;
            SaveFileDialog();
            if (!string.IsNullOrEmpty(localFilePath))
            {
                // SaveToEx returns "OK" on success, its own message text when the file already
                // exists, and null when writing failed; each case gets its own message box.
                string result = SaveToEx(localFilePath, myWriteKnowledge);
                if (result == "OK")
                {
                    MessageBox.Show("导出成功！");
                }
                else if (result != null)
                {
                    MessageBox.Show(result);
                }
                else
                {
                    MessageBox.Show("导出失败！");
                }
            }
        }

        public string SaveToEx(string path, List<WriteKnowledge> myWriteKnowledge)
        {
            string ReturnValue = "";
            Excel.Application excel = null;
            try
            {
                // An existing file is never overwritten. This early return skips the mapping at
                // the end, so the message text reaches the caller unchanged.
                if (System.IO.File.Exists(path))
                {
                    ReturnValue = "源文件存在！";
                    return ReturnValue;
                }
                excel = new Excel.Application();
                Excel._Workbook bookDest = (Excel._Workbook)excel.Application.Workbooks.Add(true);
                // The new workbook's active sheet receives the data.
                Excel._Worksheet sheetDest = (Excel._Worksheet)bookDest.ActiveSheet;

                // row is incremented before writing, so records fill rows 1 onward with no header,
                // matching the importer, which reads from row 1; three records fill A1:B3.
                int row = 0;
                foreach (WriteKnowledge myItem in myWriteKnowledge)
                {
                    row = row + 1;
                    Excel.Range c1 = (Excel.Range)sheetDest.Cells[row, 1];
                    c1.Value2 = myItem.WriteKnowledgeTitle;
                    Excel.Range c2 = (Excel.Range)sheetDest.Cells[row, 2];
                    c2.Value2 = myItem.WriteKnowledgeContent;
                }
                // xlNoChange keeps the workbook's access mode; the file is written to the path
                // chosen in the save dialog.
                bookDest.SaveAs(path, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Excel.XlSaveAsAccessMode.xlNoChange, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                WriteSysUtil.ComObject.Release(bookDest);
                bookDest = null;
            }
            catch (Exception ex)
            {
                // null marks failure; it survives the mapping at the end, while any other value
                // becomes "OK".
                ReturnValue = null;

            }

            try
            {
                if (excel != null)
                {

                    // Turning alerts off before Quit stops Excel from prompting about a workbook
                    // left unsaved after a failure.
                    excel.DisplayAlerts = false;
                    excel.Quit();
                    WriteSysUtil.ComObject.Release(excel);
                    excel = null;
                }
            }
            catch
            {

            }
            GC.Collect();
            // At this point ReturnValue can only be an empty string or null, because the
            // file-exists case has already returned.
            ReturnValue = ReturnValue == null ? null : "OK";
            return ReturnValue;

        }

        private void SaveFileDialog()
        {
            Microsoft.Win32.SaveFileDialog dlg = new Microsoft.Win32.SaveFileDialog();

            dlg.Filter = "Excel (*.XLS)|*.xls";

            // RestoreDirectory puts the process's current directory back after the dialog closes.
            dlg.RestoreDirectory = true;



            //显示保存文件对话框
            if (dlg.ShowDialog() == true)
            {
                //设置保存路径
                localFilePath = dlg.FileName.ToString();
            }
        }



        /// <summary>
        /// num selects how CURRENT is set: 0 resets it to the first page, 2 takes the one-based
        /// page from tbxPageNum and stores it zero-based (typing 3 gives CURRENT 2), and any other
        /// value keeps CURRENT as set by the paging buttons.
        /// </summary>
        public void Search(int num)
        {
            WriteKnowledgeFilter ffilter = new WriteKnowledgeFilter();
            ffilter.title = txtContent.Text;
            ffilter.content = txtDesc.Text;



            PageInfo page = new PageInfo();
            page.PageSize = 16;
            if (num == 0)
            {
                CURRENT = 0;
            }
            if (num == 2)
            {
                if (tbxPageNum.Text != null && tbxPageNum.Text != string.Empty)
                {
                    CURRENT = Convert.ToInt32(tbxPageNum.Text.ToString()) - 1;
                }
            }
            page.CurrentPage = CURRENT;
           
            // The filter and PageInfo arguments select the paging overload, not the string
            // overload above.
            this.QueryMethod(ffilter, page);
        }



        public void QueryMethod(WriteKnowledgeFilter filter, PageInfo page)
        {
            PageInfo page1 = new PageInfo();
            // page1 is overwritten through the out parameter with the service's paging result,
            // which drives the labels below.
            Y_data1 = myWriteSysService.getWriteKnowledgeByPage(out page1, filter, page).ToList();
            CURRENT = page1.CurrentPage;
            tbkTotal.Text = page1.PageNum.ToString();
            // A PageNum of 0 means no matching records, so the returned CurrentPage is shown as
            // is; otherwise it is shown one-based, so CurrentPage 2 of PageNum 5 displays 3 and 5.
            if (page1.PageNum != 0)
            {
                tbkCurrentsize.Text = (page1.CurrentPage + 1).ToString();
            }
            else
            {
                tbkCurrentsize.Text = (page1.CurrentPage).ToString();
            }
            // Clearing ItemsSource first drops the previous binding, including the unpaged list an
            // import may have left, before the new page is assigned.
            dgWriteKnowledge.ItemsSource = null;
            dgWriteKnowledge.ItemsSource = Y_data1;
        }
    }
}
