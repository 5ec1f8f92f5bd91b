/*
 * Shows writing-skill records in a paged DataGrid and lets the user add, view, edit, delete,
 * import and export them, all through one WCF service client obtained in the constructor. Every
 * refresh goes through Search, which builds a title filter from txtContent and a page request from
 * the shared CURRENT field. QueryMethod(filter, page) then asks the service for that page and
 * writes the page number the service reports back into CURRENT. The paging buttons only move or
 * set CURRENT before calling Search. Import reads a .xls sheet through Excel interop, stores each
 * row whose title is new and shows the full list; export writes every record to a new .xls file
 * chosen in a save dialog.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using WriteSys.WriteSysService;
using WriteSysEntity.DB;

namespace WriteSys.WriteTeacher.CorpusManage
{
    /// <summary>
    /// WriteSkillManage.xaml 的交互逻辑
    /// </summary>
    public partial class WriteSkillManage : Window
    {
        /// <summary>
        /// Single service client shared by every handler; loading, deleting, importing and
        /// exporting all go through it.
        /// </summary>
        WriteSysServiceClient myWriteSysService = null;
        /// <summary>
        /// Page number sent with each query. Search resets or sets it, and QueryMethod overwrites
        /// it with the page the service returns, so the navigation buttons always step from the
        /// last reported page.
        /// </summary>
        public int CURRENT = 0;
        public WriteSkillManage()
        {
            InitializeComponent();
            myWriteSysService = WcfManager.GetWriteSysService();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // Mode 0 resets CURRENT to 0 before the first query, so the grid opens on page 0
                // with the title filter taken from txtContent.
                Search(0);
            }
            catch (Exception ee)
            {
                WriteSysUtil.WriteSysLog.PrintLog(ee.Message, "Window_Loaded", "WriteSkillManage.xaml.cs");
            }
        }

        private void dgWriteSkill_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            // GetIndex is zero-based, so headers read 1, 2, 3 and so on; because the grid is
            // rebound to one page at a time, numbering restarts at 1 on every page instead of
            // continuing across pages.
            e.Row.Header = e.Row.GetIndex() + 1;
        }

        //删除
        private void btnDel_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                WriteSkill myWriteSkill = dgWriteSkill.SelectedItem as WriteSkill;
                if (myWriteSkill != null)
                {
                    // Deletion is by WriteSkillID; a false result means the service reported
                    // failure, and the grid is left as it was.
                    bool tureOrFlase = myWriteSysService.DeleteWriteSkill(myWriteSkill.WriteSkillID);
                    if (tureOrFlase)
                    {
                        // Reloads the same page (mode 1 keeps CURRENT) before the message, so the
                        // deleted row is already gone when the box appears.
                        Search(1);
                        MessageBox.Show("删除成功！");
                    }
                    else
                    {
                        MessageBox.Show("删除失败！");
                    }
                }
            }
            catch (Exception ee)
            {
                WriteSysUtil.WriteSysLog.PrintLog(ee.Message, "btnDelModel_Click", "WriteSkillManage.xaml.cs");
            }
        }

        //修改
        private void btnModify_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                WriteSkill myWriteSkill = dgWriteSkill.SelectedItem as WriteSkill;
                if (myWriteSkill != null)
                {
                    AddWriteSkill addWriteSkill = new AddWriteSkill();
                    addWriteSkill.Owner = this;
                    // IsModify tells the AddWriteSkill window which mode to open in: this handler
                    // passes 1 and the detail handler passes 2, both with the selected record as
                    // oldWriteSkill.
                    addWriteSkill.IsModify = 1;
                    addWriteSkill.oldWriteSkill = myWriteSkill;
                    // Show is non-modal and returns at once, so the Search(1) below refreshes the
                    // grid while the editor is still open, not after it closes; btnAdd_Click uses
                    // ShowDialog instead.
                    addWriteSkill.Show();
                    Search(1);
                }
            }
            catch (Exception ee)
            {
                WriteSysUtil.WriteSysLog.PrintLog(ee.Message, "btnModify_Click", "WriteSkillManage.xaml.cs");
            }
        }

        //查看
        private void btnDetail_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                WriteSkill myWriteSkill = dgWriteSkill.SelectedItem as WriteSkill;
                if (myWriteSkill != null)
                {
                    AddWriteSkill addWriteSkill = new AddWriteSkill();
                    addWriteSkill.Owner = this;
                    // Same setup as the edit handler but with IsModify 2; the refresh below
                    // likewise runs straight away because Show does not block.
                    addWriteSkill.IsModify = 2;
                    addWriteSkill.oldWriteSkill = myWriteSkill;
                    addWriteSkill.Show();
                    Search(1);
                }
            }
            catch (Exception ee)
            {
                WriteSysUtil.WriteSysLog.PrintLog(ee.Message, "btnDetail_Click", "WriteSkillManage.xaml.cs");
            }
        }



        //查询方法
        public void QueryMethod(string m_Title, string m_Content)
        {
            try
            {
                // Refreshes the current page, using the title from txtContent via Search(1).
                Search(1);
            }
            catch (Exception ee)
            {
                WriteSysUtil.WriteSysLog.PrintLog(ee.Message, "QueryMethod", "WriteSkillManage.xaml.cs");
            }
        }

        //关闭窗口
        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        // 查找按钮处理方法
        private void btnQuery_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Mode 1 keeps CURRENT, so new search text is applied to the page the user was on;
                // the page the service reports then replaces CURRENT.
                Search(1);
            }
            catch (Exception ee)
            {
                WriteSysUtil.WriteSysLog.PrintLog(ee.Message, "btnQuery_Click", "WriteSkillManage.xaml.cs");
            }
        }

        private void btnGo_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Mode 2 jumps to the number typed in tbxPageNum. Non-numeric text makes
                // Convert.ToInt32 throw before CURRENT changes, and the empty catch leaves the
                // grid as it was.
                Search(2);
            }
            catch (Exception)
            {
            }
        }

        private void btnUp_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // No bound is checked here: stepping back from page 0 sends -1, and whatever page
                // the service then reports becomes CURRENT in QueryMethod.
                CURRENT = CURRENT - 1;
                Search(1);
            }
            catch (Exception)
            {
            }
        }

        private void btnNext_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Likewise no upper bound is checked; the page count shown in tbkTotal is not
                // consulted.
                CURRENT = CURRENT + 1;
                Search(1);
            }
            catch (Exception)
            {
            }
        }

        private void btnAdd_Click(object sender, RoutedEventArgs e)
        {
            AddWriteSkill addWriteSkill = new AddWriteSkill();
            addWriteSkill.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            addWriteSkill.Owner = this;
            // ShowDialog blocks until the add window closes, so the refresh below runs only after
            // the window has closed.
            addWriteSkill.ShowDialog();
            Search(1);
        }

        private void Import_Click(object sender, RoutedEventArgs e)
        {
            Microsoft.Win32.OpenFileDialog openFileDialog = new Microsoft.Win32.OpenFileDialog();
            openFileDialog.Filter = "Excel (*.XLS)|*.xls";
            try
            {
                // Only a confirmed file choice proceeds; cancelling the dialog does nothing.
                if ((bool)openFileDialog.ShowDialog())
                {
                    string fileNameString = openFileDialog.FileName;

                    List<WriteSkill> writeSkillList = null;
                    // Any exception from the import (opening the file, reading cells or a service
                    // call) lands in the outer catch, which shows the open-file error whatever the
                    // cause.
                    writeSkillList = ExcelWriteSkill(fileNameString);

                    try
                    {
                        // The grid now shows the full list returned by the service rather than one
                        // 16-row page, and the page labels are not updated until the next Search.
                        dgWriteSkill.ItemsSource = writeSkillList;
                        MessageBox.Show("导入成功！");
                    }
                    catch (Exception ee)
                    {
                        MessageBox.Show("导入失败！");
                    }
                }
            }
            catch (Exception ee)
            {
                MessageBox.Show("打开Excel文件出错");
            }
        }

        public List<WriteSkill> ExcelWriteSkill(string fileName)
        {
            // Stays empty and is returned as is when the sheet has no rows below the header.
            List<WriteSkill> writeSkillList = new List<WriteSkill>();

            Microsoft.Office.Interop.Excel.Application excel = null;
            Microsoft.Office.Interop.Excel.Workbooks excelWorkbooks = null;
            Microsoft.Office.Interop.Excel.Workbook excelWorkbook = null;
            Microsoft.Office.Interop.Excel.Worksheet excelWorksheet = null;
            Microsoft.Office.Interop.Excel.Range excelRange = null;
            object missing = System.Reflection.Missing.Value;

            try
            {
                //创建Application对象
                excel = new Microsoft.Office.Interop.Excel.Application();

                excel.UserControl = true;
                //如果在打开/另存为时有'同名文件是否替换'的询问，True：替换并且不显示询问  false:显示询问
                excel.DisplayAlerts = false;

                //打开xls文件
                excel.Application.Workbooks.Open(fileName, missing, missing, missing, missing, missing,
                missing, missing, missing, missing, missing, missing, missing, missing, missing);
                excelWorkbooks = excel.Workbooks;

                // COM collections are 1-based. Item 1 is taken as the workbook opened above, and
                // only its first worksheet is read.
                excelWorkbook = excelWorkbooks[1];

                excelWorksheet = (Microsoft.Office.Interop.Excel.Worksheet)excelWorkbook.Worksheets[1];

                //行数
                int rowCount = excelWorksheet.UsedRange.Rows.Count;
                //列数
                int colCount = excelWorksheet.UsedRange.Columns.Count;

                try
                {
                    //取得数据
                    for (int row = 2; row <= rowCount; row++)
                    {
                        //去掉表格第一行的标题
                        string WriteSkillTitle = excelWorksheet.Cells[row, 1].Text.ToString();

                        // Column 1 supplies the title and column 2 the content, both trimmed;
                        // other columns are ignored. For a used range of 5 rows, rows 2 to 5 give
                        // four candidate records.
                        WriteSkill myWriteSkill = new WriteSkill();
                        myWriteSkill.WriteSkillTitle = WriteSkillTitle.Trim().ToString();
                        myWriteSkill.WriteSkillContent = excelWorksheet.Cells[row, 2].Text.ToString().Trim();

                        //检查数据库里面是否已经存在该条记录，如果不存在，则添加
                        List<WriteSkill> myWriteSkillList = myWriteSysService.GetAllWriteSkill().ToList<WriteSkill>();
                        // Duplicates are matched on exact, case-sensitive title equality. The full
                        // list is fetched from the service for every row, so a title repeated
                        // later in the same sheet is skipped because its first occurrence was
                        // already added.
                        List<WriteSkill> queryWriteSkillList = myWriteSkillList.Where(m => m.WriteSkillTitle == myWriteSkill.WriteSkillTitle).ToList<WriteSkill>();

                        if (queryWriteSkillList.Count > 0)
                        {
                            // Whether the row was skipped or added, the list is refetched, so the
                            // caller receives every stored record, not only the imported ones.
                            writeSkillList = myWriteSysService.GetAllWriteSkill().ToList<WriteSkill>();
                            continue;
                        }
                        else
                        {
                            bool tureOrFlase = myWriteSysService.AddWriteSkill(myWriteSkill);
                            writeSkillList = myWriteSysService.GetAllWriteSkill().ToList<WriteSkill>();
                        }
                    }
                }
                catch(Exception ex)
                {
                    // Rows added before the failure stay stored; the error is passed on to the
                    // caller.
                    throw;
                }
            }
            finally
            {
                if (excel != null)
                {
                    // Cleanup runs from the outermost object inward. The innermost COM reference
                    // is released first, then each container is closed and released, so Excel is
                    // quit only after the objects it handed out have been let go.
                    if (excelWorkbooks != null)
                    {
                        if (excelWorkbook != null)
                        {
                            if (excelWorksheet != null)
                            {
                                if (excelRange != null)
                                {
                                    //释放内存
                                    WriteSysUtil.ComObject.Release(excelRange);
                                    excelRange = null;
                                }
                                WriteSysUtil.ComObject.Release(excelWorksheet);
                                excelWorksheet = null;
                            }
                            //不保存，直接关闭
                            excelWorkbook.Close(false, missing, missing);
                            // Released only after Close(false) above, which discards changes to
                            // the opened file so the cleanup does not stop at a save prompt.
                            WriteSysUtil.ComObject.Release(excelWorkbook);
                            excelWorkbook = null;
                        }
                        excelWorkbooks.Close();
                        WriteSysUtil.ComObject.Release(excelWorkbooks);
                        excelWorkbooks = null;
                    }
                    //关闭excel
                    excel.Application.Workbooks.Close();
                    // Quit ends the Excel instance started for this import; the GC.Collect that
                    // follows collects leftover COM wrappers so the process can exit.
                    excel.Quit();
                    WriteSysUtil.ComObject.Release(excel);
                    excel = null;
                    //释放dispose对象的资源 
                    GC.Collect();
                }
            }
            return writeSkillList;
        }

        private void Export_Click(object sender, RoutedEventArgs e)
        {
            // Every record is fetched before the dialog opens, unfiltered and unpaged, so export
            // ignores the search text and the current page.
            WriteSkill[] writeSkillReader = myWriteSysService.GetAllWriteSkill();
            // Reset before each dialog so that a cancelled dialog leaves it null and nothing is
            // written.
            localFilePath = null;
            SaveFileDialog();
            if (!string.IsNullOrEmpty(localFilePath))
            {
                string exportResult = SaveToEx(localFilePath, writeSkillReader.ToList());
                // SaveToEx returns OK on success, a message string when the target file already
                // exists, and null when the Excel work throws; null is shown as the generic
                // failure text.
                if (exportResult != "OK")
                {
                    MessageBox.Show(exportResult ?? "导出失败！");
                }
            }
        }

        /// <summary>
        /// Set by SaveFileDialog and read by Export_Click right after the dialog closes.
        /// </summary>
        string localFilePath;
        public string SaveToEx(string path, List<WriteSkill> myWriteSkillList)
        {
            string result = "";
            Microsoft.Office.Interop.Excel.Application excel = null;
            Microsoft.Office.Interop.Excel._Worksheet worksheet;
            Microsoft.Office.Interop.Excel._Workbook workbook;
            object missing = System.Reflection.Missing.Value;
            try
            {
                //检查源文件是否存在
                if (System.IO.File.Exists(path))
                {
                    // This return happens inside the try, so the message skips the OK/null mapping
                    // at the end. Because the save dialog accepts existing names, choosing one
                    // yields this message and no file is written.
                    result = "源文件存在！";
                    return result;
                }
                excel = new Microsoft.Office.Interop.Excel.Application();
                //新建工作簿
                workbook = excel.Application.Workbooks.Add(true);
                // The new workbook's active sheet receives all the data.
                worksheet = (Microsoft.Office.Interop.Excel._Worksheet)workbook.ActiveSheet;

                //填充列标题
                int rowIndex = 1;
                // Row 1 holds the two column headings, matching the layout ExcelWriteSkill reads:
                // it skips row 1 and takes the title from column 1 and the content from column 2,
                // so an exported file can be imported back.
                Microsoft.Office.Interop.Excel.Range aa = worksheet.Cells[rowIndex, 1];
                aa.Value2 = "写作技巧标题";

                Microsoft.Office.Interop.Excel.Range bb = worksheet.Cells[rowIndex, 2];
                bb.Value2 = "写作技巧内容";

                //填充写作技巧标题和内容
                foreach (WriteSkill myWriteSkill in myWriteSkillList)
                {
                    // Incremented before writing, so with three records the data fills rows 2 to
                    // 4.
                    rowIndex++;
                    Microsoft.Office.Interop.Excel.Range aa1 = worksheet.Cells[rowIndex, 1];
                    aa1.Value2 = myWriteSkill.WriteSkillTitle;

                    Microsoft.Office.Interop.Excel.Range bb1 = worksheet.Cells[rowIndex, 2];
                    bb1.Value2 = myWriteSkill.WriteSkillContent;
                }

                //文件另存
                workbook.SaveAs(path, missing, missing, missing, missing, missing,

                Microsoft.Office.Interop.Excel.XlSaveAsAccessMode.xlNoChange, missing, missing, missing, missing, missing);
                //释放内存，Excel进程才会自动消失
                WriteSysUtil.ComObject.Release(workbook);
                workbook = null;
            }
            catch (Exception ex)
            {
                // Marks failure; the Excel process is still quit below because that code sits
                // outside the try.
                result = null;
            }

            //退出进程
            if (excel != null)
            {
                try
                {
                    // Alerts are turned off before Quit so Excel does not prompt about the
                    // workbook; any failure while quitting is ignored.
                    excel.DisplayAlerts = false;
                    excel.Quit();
                    WriteSysUtil.ComObject.Release(excel);
                    excel = null;
                }
                catch
                {
                }
            }
            //释放dispose对象资源
            GC.Collect();
            // Any non-null result that reaches this line, including the initial empty string,
            // becomes OK; only the catch path stays null.
            result = result == null ? null : "OK";
            return result;
        }

        private void SaveFileDialog()
        {
            Microsoft.Win32.SaveFileDialog saveFileDialog = new Microsoft.Win32.SaveFileDialog();
            saveFileDialog.Filter = "Excel (*.XLS)|*.xls";
            saveFileDialog.RestoreDirectory = true;

            // localFilePath is set only when the dialog returns true and is left untouched when
            // the user cancels.
            bool? SFDialog = saveFileDialog.ShowDialog();
            if ((bool)SFDialog)
            {
                localFilePath = saveFileDialog.FileName.ToString();
            }
        }
        public void Search(int num)
        {
            WriteSysUtil.WriteSkillFilter fi = new WriteSysUtil.WriteSkillFilter();
            fi.Title = txtContent.Text;
            fi.content = "";
            WriteSysUtil.PageInfo pi = new WriteSysUtil.PageInfo();
            // Each request asks the service for 16 rows per page.
            pi.PageSize = 16;//每页显示数量
            // num selects how CURRENT is set: 0 resets it to 0, 2 takes the typed page number
            // (leaving it unchanged when the box is empty), and any other value keeps it.
            if (num == 0)
            {
                CURRENT = 0;
            }
            if (num == 2)
            {
                if (tbxPageNum.Text != null && tbxPageNum.Text != string.Empty)
                {
                    // Convert.ToInt32 throws on non-numeric or out-of-range text; CURRENT then
                    // stays unchanged and the exception reaches the caller.
                    CURRENT = Convert.ToInt32(tbxPageNum.Text.ToString());
                }
            }
            pi.CurrentPage = CURRENT;
            QueryMethod(fi, pi);
        }

        /// <summary>
        /// Holds the page last returned by the service, which is also the grid's ItemsSource.
        /// </summary>
        List<WriteSkill> Y_data1;
        //查询功能实现方法
        public void QueryMethod(WriteSysUtil.WriteSkillFilter filter, WriteSysUtil.PageInfo page)
        {
            // p is replaced by the service's out value. Its CurrentPage becomes CURRENT, so the
            // next paging step starts from the page the service actually returned.
            WriteSysUtil.PageInfo p = new WriteSysUtil.PageInfo();
            Y_data1 = myWriteSysService.getWriteSkillByPage(out p, filter, page).ToList<WriteSkill>();
            CURRENT = p.CurrentPage;
            //处理分页数量控制
            tbkTotal.Text = p.PageNum.ToString(); //总分页数
            tbkCurrentsize.Text = p.CurrentPage.ToString();//当前页码
            // Clearing first and then assigning makes the grid rebuild its rows, which re-runs
            // LoadingRow and renumbers the headers.
            dgWriteSkill.ItemsSource = null;
            dgWriteSkill.ItemsSource = Y_data1;
        }

        private void btnQuery_Click_1(object sender, RoutedEventArgs e)
        {
            // Same refresh as btnQuery_Click but without a try/catch, so an exception from Search
            // is not logged here and propagates out of the handler.
            Search(1);
        } 
    }
}
