/*
 * A WPF window for managing proverb types through a WriteSysService client. It lists them in a
 * paged, filterable DataGrid, adds or edits them through the AddProverbType dialog, and deletes a
 * type together with its proverbs. It also imports and exports single-column .xls files through
 * Excel interop. Binding is the shared refresh: it reads the filter box, fetches from the service,
 * writes the page count and current page into tbkTotal and tbkCurrentsize, and shows one page. The
 * paging buttons parse those two text blocks back, so they depend on Binding having run first,
 * which Window_Loaded does.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using WriteSys.WriteSysService;
using WriteSysUtil;
using System.ServiceModel;
using WriteSysEntity.DB;
using System.Windows.Threading;

namespace WriteSys.WriteTeacher.CorpusManage
{
    /// <summary>
    /// ProverbTypeManage.xaml 的交互逻辑
    /// pager
    /// </summary>
    public partial class ProverbTypeManage : Window
    {
        /// <summary>
        /// One service client, created in the constructor and used by every handler in the window.
        /// </summary>
        WriteSysServiceClient myWriteSysService = null;
        /// <summary>
        /// Page size. Every Binding call in this window passes it as the number of rows per page.
        /// </summary>
        protected const int Num = 15;      //一页共Num条记录

        public ProverbTypeManage()
        {
            InitializeComponent();
            myWriteSysService = WcfManager.GetWriteSysService();
        }

        #region 添加谚语类型
        private void btnAdd_Click(object sender, RoutedEventArgs e)
        {
            AddProverbType addModel = new AddProverbType();
            addModel.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
            addModel.Owner = this;
            addModel.ShowDialog();
            // ShowDialog blocks until the dialog closes. The grid is then rebound at page 1 with
            // the current filter, so a new type is fetched whatever page was showing.
            Binding(Num, 1);
        }
        #endregion

        #region 序列化DataGrid
        private void dgProverbType_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            // Rows are numbered from 1 within the items currently bound. Page 2 therefore shows 1
            // to 15 again, not 16 to 30.
            e.Row.Header = e.Row.GetIndex() + 1;
        }
        #endregion

        #region 窗体加载
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            Binding(Num, 1);
        }
        #endregion

        #region 导入Excel

        private void Import_Click(object sender, RoutedEventArgs e)
        {

            Microsoft.Win32.OpenFileDialog openFileDialog = new Microsoft.Win32.OpenFileDialog();
            openFileDialog.Filter = "Excel (*.XLS)|*.xls";

            try
            {

                // ShowDialog returns a nullable bool. Cancelling gives false, so nothing is
                // imported.
                if ((bool)openFileDialog.ShowDialog())
                {
                    string fileName = openFileDialog.FileName;

                    List<ProverbType> m_ProverbTypeList = null;
                    // Any exception from parsing or from the service calls, including the rethrow
                    // for a failed row, lands in the outer catch and shows the open-file error
                    // message.
                    m_ProverbTypeList = ExcelWordProverbType(fileName);
                    try
                    {
                        // The grid gets the service's full list rather than one page. tbkTotal and
                        // tbkCurrentsize are left unchanged, so the next paging click rebinds a
                        // normal page from the service.
                        this.dgProverbType.ItemsSource = m_ProverbTypeList;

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
                MessageBox.Show("打开Excel文件出错");
            }
        }


        #endregion

        #region 解析Excel出谚语类型
        /// <summary>
        /// 解析Excel出谚语类型
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public List<ProverbType> ExcelWordProverbType(String fileName)
        {
            // After each processed row this is replaced by the service's complete list. If the
            // sheet has no rows past the header, it stays empty and the grid is cleared.
            List<ProverbType> itemList = new List<ProverbType>();

            Microsoft.Office.Interop.Excel.Application myExcel = null;
            Microsoft.Office.Interop.Excel.Workbooks workbooks = null;
            Microsoft.Office.Interop.Excel.Workbook workbook = null;
            Microsoft.Office.Interop.Excel.Worksheet worksheet = null;
            Microsoft.Office.Interop.Excel.Range range = null;
            object missing = System.Reflection.Missing.Value;
            ProverbType myProverbType = null;
            try
            {
                myExcel = new Microsoft.Office.Interop.Excel.Application();
                myExcel.UserControl = true;
                // Turns off Excel prompts so the hidden instance cannot block on a dialog.
                myExcel.DisplayAlerts = false;
                myExcel.Application.Workbooks.Open(fileName, missing, missing, missing, missing, missing, missing, missing, missing, missing, missing, missing, missing, missing, missing);
                workbooks = myExcel.Workbooks; ;
                // Excel collections are 1-based, so index 1 is the workbook just opened and its
                // first sheet.
                workbook = (Microsoft.Office.Interop.Excel.Workbook)workbooks[1];
                worksheet = workbook.Worksheets[1];
                int rowcount = worksheet.UsedRange.Rows.Count; //行数  
                int cols = worksheet.UsedRange.Columns.Count; //列数
                try
                {

                    // Row 1 is skipped as a header, which matches the header row that SaveToEx
                    // writes. Only column 1 of each later row is read.
                    for (int index = 2; index <= rowcount; index++)
                    {
                        // Text is the cell's displayed text, so a number comes in as it is
                        // formatted on the sheet.
                        string proverbTypeName = worksheet.Cells[index, 1].Text.ToString();
                        myProverbType = new ProverbType();
                        myProverbType.ProverbTypeName = proverbTypeName.Trim().ToString();
                        //判断是否存在相同谚语类型
                        List<ProverbType> myProverbTypeList = myWriteSysService.GetAllProverbType().ToList();
                        // The match is exact, case-sensitive string equality on the trimmed name.
                        // The list is fetched again for every row, so a name repeated later in the
                        // file finds the copy inserted from the earlier row and is skipped.
                        List<ProverbType> tmpProverbtypeList = myProverbTypeList.Where(m => m.ProverbTypeName == myProverbType.ProverbTypeName).ToList();
                        if (tmpProverbtypeList.Count > 0)
                        {

                            itemList = myWriteSysService.GetAllProverbType().ToList();
                            continue;
                        }
                        else
                        {
                            // Each new name costs three service calls: one fetch for the check,
                            // the insert, and one fetch for the refreshed list.
                            bool flag = myWriteSysService.InsertProverbType(myProverbType);
                            itemList = myWriteSysService.GetAllProverbType().ToList();
                        }

                    }

                }
                catch (Exception ex)
                {
                    // If a row fails, the rows already inserted stay inserted, and the exception
                    // reaches Import_Click.
                    throw;
                }
            }
            finally
            {
                // COM objects are released in reverse order of acquisition: range, worksheet,
                // workbook, workbooks, then the application.
                if (myExcel != null)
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
                            ((Microsoft.Office.Interop.Excel._Workbook)workbook).Close(false, missing, missing);
                            WriteSysUtil.ComObject.Release(workbook);
                            workbook = null;

                        }
                        workbooks.Close();
                        WriteSysUtil.ComObject.Release(workbooks);
                        workbooks = null;

                    }
                    myExcel.Application.Workbooks.Close();
                    myExcel.Quit();
                    WriteSysUtil.ComObject.Release(myExcel);
                    myExcel = null;
                    // Forces collection of any remaining runtime callable wrappers, so the Excel
                    // process is not kept alive by lingering references.
                    GC.Collect();
                }
            }
            return itemList;
        }
        #endregion

        #region Excel另存
        /// <summary>
        /// Returns "OK" on success, a message if the file already exists, or null if any exception
        /// occurs. Export_Click turns null into its own failure message.
        /// </summary>
        public String SaveToEx(string path, List<ProverbType> myProverbTypeList)
        {
            string error = "";

            Microsoft.Office.Interop.Excel.Application m_XlApp = null;

            try
            {

                object missing = System.Reflection.Missing.Value;
                // An existing file is never overwritten. The method returns before Excel is
                // started.
                if (File.Exists(path))
                {
                    error = "源文件存在！";
                    return error;
                }

                m_XlApp = new Microsoft.Office.Interop.Excel.Application();
                Microsoft.Office.Interop.Excel._Workbook WorkBook = m_XlApp.Application.Workbooks.Add(true);

                Microsoft.Office.Interop.Excel._Worksheet WorkSheet = (Microsoft.Office.Interop.Excel._Worksheet)WorkBook.ActiveSheet;
                // i is the row cursor. The header goes in row 1, and item n lands in row n+1.
                int i = 1;

                Microsoft.Office.Interop.Excel.Range range = (Microsoft.Office.Interop.Excel.Range)WorkSheet.Cells[i, 1];
                range.Value2 = "谚语类别";

                foreach (ProverbType myProverbType in myProverbTypeList)
                {

                    i++;
                    Microsoft.Office.Interop.Excel.Range range1 = (Microsoft.Office.Interop.Excel.Range)WorkSheet.Cells[i, 1];
                    range1.Value2 = myProverbType.ProverbTypeName;


                }
                // xlNoChange keeps the workbook's access mode as it is while saving to path.
                WorkBook.SaveAs(path, missing, missing, missing, missing, missing, Microsoft.Office.Interop.Excel.XlSaveAsAccessMode.xlNoChange, missing, missing, missing, missing, missing);
                WriteSysUtil.ComObject.Release(WorkBook);
                WorkBook = null;
            }
            catch (Exception ex)
            {
                // Returning from the catch still runs the finally block, so Excel is quit even on
                // failure.
                return null;

            }
            finally
            {
                // Errors while quitting Excel are swallowed, so they cannot replace the method's
                // return value.
                try
                {
                    if (m_XlApp != null)
                    {
                        m_XlApp.Quit();
                        WriteSysUtil.ComObject.Release(m_XlApp);
                        m_XlApp = null;
                    }


                }
                catch
                {

                }
                GC.Collect();
            }
            error = "OK";
            return error;
        }


        #endregion

        #region 文件另存对话框
        private void SaveFileDialog()
        {
            //打开文件夹选择对话框
            Microsoft.Win32.SaveFileDialog saveFileDialog = new Microsoft.Win32.SaveFileDialog();
            saveFileDialog.Filter = "Excel (*.XLS)|*.xls";
            saveFileDialog.RestoreDirectory = true;

            if (saveFileDialog.ShowDialog() == true)
            {
                // The chosen path is passed back through the localFilePath field rather than a
                // return value.
                localFilePath = saveFileDialog.FileName.ToString();
            }
        }
        #endregion

        #region 导出Excel
        private string localFilePath;
        private void Export_Click(object sender, RoutedEventArgs e)
        {
            string proverbTypeName = this.txtProverbTypeContent.Text.ToString();
            // Export uses the service's word search with the box text even when the box is empty.
            // It covers every match, not just the page on screen.
            ProverbType[] proverbTypeArrar = myWriteSysService.GetAllProverbTypeByWord(proverbTypeName);            
            // localFilePath is cleared first, so it stays null if the dialog is cancelled.
            localFilePath = null;
            SaveFileDialog();
            if (string.IsNullOrEmpty(localFilePath))
                return;
            string result = SaveToEx(localFilePath, proverbTypeArrar.ToList());
            if (result != "OK")
                MessageBox.Show(result ?? "导出失败！");
        }
        #endregion

        #region 付数据源

        /// <summary>
        /// number is rows per page, and currentSize is the 1-based page to show.
        /// </summary>
        public void Binding(int number, int currentSize)
        {
            try
            {
                string proverbTypeName = this.txtProverbTypeContent.Text;
                List<ProverbType> myEntityList = null;
                // Only null or empty text fetches all types. Text made only of spaces still goes
                // to the word search.
                if (proverbTypeName != null && proverbTypeName != string.Empty)
                    myEntityList = myWriteSysService.GetAllProverbTypeByWord(proverbTypeName).ToList();
                else
                    myEntityList = myWriteSysService.GetAllProverbType().ToList();
                // count是满足条件的记录总数
                int count = myEntityList.Count();
                int size = 0;
                // Ceiling division: 31 records at 15 per page gives 31 / 15 = 2, plus 1 for the
                // remainder, so 3 pages. 30 records give 2 pages, and 0 records give 0 pages while
                // page 1 is shown.
                if (count % number == 0)
                    size = count / number;
                else
                    size = count / number + 1;
                this.tbkTotal.Text = size.ToString();
                this.tbkCurrentsize.Text = currentSize.ToString();
                // Sorted by id, then Take followed by Skip. For page 3 at 15 rows, it takes the
                // first 45 and skips 30, leaving records 31 to 45.
                myEntityList = myEntityList.OrderBy(p => p.ProverbTypeId).Take(number * currentSize).Skip(number * (currentSize - 1)).ToList();
                // Service or parse errors are swallowed. The grid and the page labels keep
                // whatever they last showed.
                dgProverbType.ItemsSource = myEntityList;
            }
            catch (Exception ex)
            {
            }

        }

        private void btnGo_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // A non-numeric entry throws and is silently ignored. An out-of-range page number
                // is ignored without a message.
                int current_PageNo = int.Parse(this.tbxPageNum.Text);
                int current_Total = int.Parse(this.tbkTotal.Text);
                if (current_PageNo >= 1 && current_PageNo <= current_Total)
                    Binding(Num, current_PageNo);
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// 上一页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnUp_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Reads the current page from the label Binding last wrote, not from the grid.
                int current_Size = int.Parse(this.tbkCurrentsize.Text);
                if (current_Size > 1)
                    Binding(Num, current_Size - 1);
            }
            catch (Exception ex)
            {
            }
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
                int totalSize = int.Parse(this.tbkTotal.Text);
                int currentSize = int.Parse(this.tbkCurrentsize.Text);
                // With 0 total pages, 1 < 0 is false, so Next does nothing.
                if (currentSize < totalSize)
                    Binding(Num, currentSize + 1);
            }
            catch (Exception ex)
            {
            }
        }
        #endregion

        #region 修改谚语类型
        private void btnModifyProverbType_Click(object sender, RoutedEventArgs e)
        {

            // Passes the selected type, which is null when nothing is selected, and an IsModify
            // value of 1. Unlike btnAdd_Click, the grid is not rebound after this dialog closes.
            AddProverbType addProverbType = new AddProverbType();
            ProverbType proverbType = this.dgProverbType.SelectedItem as ProverbType;
            addProverbType.Owner = this;
            addProverbType.PProverbType = proverbType;
            addProverbType.IsModify = 1;
            addProverbType.ShowDialog();
        }
        #endregion

        #region 删除谚语类型
        private void btnDelProverbType_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // With no row selected, proverbType is null and the next line throws. The catch
                // then logs the error instead of deleting anything.
                ProverbType proverbType = this.dgProverbType.SelectedItem as ProverbType;
                int proverbTypeId = proverbType.ProverbTypeId;
                List<Proverb> delProverbList = new List<Proverb>();
                // All proverbs are fetched and filtered on the client by type id.
                delProverbList = myWriteSysService.GetAllProverb().ToList();
                delProverbList = delProverbList.FindAll(p => p.ProverbTypeId == proverbType.ProverbTypeId);
                if (proverbType != null)
                {
                    // The type's proverbs are removed one by one before the type itself. If the
                    // type delete then fails, those proverbs stay deleted.
                    foreach (var item in delProverbList)
                    {
                        bool aa = myWriteSysService.DelProverb(item.ProverbID);
                    }
                    bool isOK = myWriteSysService.DeleteProverbType(proverbTypeId);
                    if (isOK)
                    {
                        // The grid is rebound to page 1 before the message appears, so the deleted
                        // type is already gone from view.
                        Binding(Num, 1);
                        MessageBox.Show("删除成功！");

                    }
                    else
                        MessageBox.Show("删除失败！");
                }

            }
            catch (Exception ex)
            {
                // Logs only the exception message, under the method and file labels given here.
                WriteSysLog.PrintLog(ex.Message, "btnDelModel_Click", "ModelManage.xmal.cs");
            }
        }
        #endregion

        #region 查询谚语类型
        private void btnQuery_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Querying always returns to page 1 with the current filter text.
                Binding(Num, 1);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
    }
}
