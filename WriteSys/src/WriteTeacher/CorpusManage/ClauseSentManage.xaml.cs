/*
 * Runs a WPF window that lists clause sentence types in pages of fifteen, edits them through the
 * AddClauseSentType dialog, deletes them along with their dependent records, imports names from an
 * .xls file and exports them to one. Paging goes through Search, which builds a filter and page
 * request and hands it to QueryMethod(filter, page). That method calls the service, binds the grid
 * and writes the server's page back into CURRENT. CURRENT is shared by the paging buttons, Search
 * and QueryMethod, while localFilePath carries the chosen export path from SaveFileDialog back to
 * Export_Click. Import and export go through Excel COM interop and release each COM object they
 * create in finally or cleanup blocks.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using WriteSysEntity.DB;
using WriteSys.WriteSysService;
using WriteSysUtil;
using System.Data;
using System.Reflection;
using System.Runtime.InteropServices;
using Excel = Microsoft.Office.Interop.Excel;

namespace WriteSys.WriteTeacher.CorpusManage
{
    /// <summary>
    /// ClauseSentTypeManage.xaml 的交互逻辑
    /// </summary>
    public partial class ClauseSentTypeManage : Window
    {
        #region 全局属性
        /// <summary>
        /// Page size sent as PageInfo.PageSize on every paged query, so each page holds at most 15
        /// rows.
        /// </summary>
        protected const int Num = 15;
        /// <summary>
        /// Zero-based page index. The paging buttons change it without any bounds check of their
        /// own, and QueryMethod then replaces it with the CurrentPage the service returns.
        /// </summary>
        public int CURRENT = 0;
        WriteSysServiceClient myWriteSysService = null;
        /// <summary>
        /// Rows of the page currently bound to the grid, replaced by a fresh list on every paged
        /// query.
        /// </summary>
        private List<ClauseSentType> Y_data1;
        /// <summary>
        /// Export path picked in SaveFileDialog; it is null or empty when the dialog was cancelled.
        /// </summary>
        private string localFilePath;
        #endregion

        #region 构造方法
        public ClauseSentTypeManage()
        {
            InitializeComponent();
            // The single service client used by every query, insert and delete in this window; an
            // exception here is not caught.
            myWriteSysService = WcfManager.GetWriteSysService();
        }
        #endregion

        /// <summary>
        /// 加载datagrid的行顺序
        /// </summary>
        /// <param name="sender">形参参数</param>
        /// <param name="e">形参参数</param>
        private void dgClauseSent_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            // Row headers are one-based positions within the bound list, so every page is numbered
            // 1 to 15 again rather than continuing from the previous page.
            e.Row.Header = e.Row.GetIndex() + 1;

        }
        #region 查询方法
        /// <summary>
        /// 查询方法
        /// </summary>
        public void QueryMethod(string modelContent)
        {
            try
            {
                // Fetches every type without paging and binds the whole array; any exception is
                // logged and the grid keeps its previous content.
                ClauseSentType[] myClauseSentTypes = myWriteSysService.GetAllClauseSentType();

                this.dgClauseSentType.ItemsSource = myClauseSentTypes;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "QueryMethod", "ModelManage.xmal.cs");
            }
        }
        #endregion
        #region 窗口加载事件
        /// <summary>
        /// 窗口Loaded事件
        /// </summary>
        /// <param name="sender">触发此事件的源，一般为窗口对象</param>
        /// <param name="e">路由事件参数</param>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // The first page is loaded as soon as the window opens; a failure is only logged,
                // so the window still appears.
                Search();
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "Window_Loaded", "ClauseSentManage.xmal.cs");
            }
           
        }
        #endregion
        #region 添加句型
        /// <summary>
        /// 添加句型
        /// </summary>
        /// <param name="sender">形参参数</param>
        /// <param name="e">形参参数</param>
        private void btnAdd_Click(object sender, RoutedEventArgs e)
        {
            AddClauseSentType myWindowModifyMode = new AddClauseSentType();
            myWindowModifyMode.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            myWindowModifyMode.Owner = this;
            myWindowModifyMode.ShowDialog();
            // ShowDialog blocks until the add dialog closes, so this refresh runs afterwards and
            // shows the new type on the current page.
            this.Search();
        }
        #endregion
        #region 修改句型种类
        /// <summary>
        /// 修改句型
        /// </summary>
        /// <param name="sender">形参参数</param>
        /// <param name="e">形参参数</param>
        private void btnModifyClauseSent_Click(object sender, RoutedEventArgs e)
        {
            AddClauseSentType myWindowModifyMode = new AddClauseSentType();
            myWindowModifyMode.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            // The dialog is created before the selection check; with nothing selected the method
            // returns and the dialog is never shown.
            ClauseSentType myClauseSent = this.dgClauseSentType.SelectedItem as ClauseSentType;
            if (myClauseSent == null)
            {
                return;
            }
            // The owner, the selected name, the selected record and IsModify are all set before
            // ShowDialog, which blocks until the dialog closes.
            myWindowModifyMode.Owner = this;
            myWindowModifyMode.keyWord = myClauseSent.ClauseTypeName;
            myWindowModifyMode.PClauseSentType = myClauseSent;
            myWindowModifyMode.IsModify = 1;
            myWindowModifyMode.ShowDialog();
        }
        #endregion
        #region 删除句型
        /// <summary>
        /// 删除句型
        /// </summary>
        /// <param name="sender">形参参数</param>
        /// <param name="e">形参参数</param>
        private void btnDelClauseSent_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                ClauseSentType myClauseSent = dgClauseSentType.SelectedItem as ClauseSentType;
                if (myClauseSent != null)//如果主键不为空
                {
                    int delId = myClauseSent.ClauseTypeId;
                    #region 删除
                    // Dependent records are removed before the type itself: each clause sentence
                    // word with this type id is found first, then its examples are deleted, and
                    // then the word is deleted.
                    List<ClauseSentWord> clausesentWordList = myWriteSysService.GetAllClauseSentWord().ToList();
                    List<ClauseExample> clauseExampleList;
                    foreach (var item in clausesentWordList)
                    {
                        if (item.ClauseTypeId.Equals(myClauseSent.ClauseTypeId))//该句型种类与词汇句型相关联
                        {
                            // The full example list is fetched again for each matching word and
                            // filtered down to that word's examples.
                            clauseExampleList = myWriteSysService.GetAllClauseExample().ToList();
                            clauseExampleList = clauseExampleList.Where(m => m.ClauseSentWordId.Equals(item.ClauseSentWordId)).ToList();
                            foreach (var i in clauseExampleList)
                            {
                                var flag1 = myWriteSysService.DeleteClauseExample(i.ClauseExampleId);//删除句型例句
                            }
                            var flag2 = myWriteSysService.DeleteClauseSentWord(item.ClauseSentWordId);//删除句型词汇
                        }
                    }
                    // Only the result of this final type deletion decides which message is shown;
                    // the results of the example and word deletions are not looked at.
                    bool flag = myWriteSysService.DeleteClauseSentType(delId);
                    #endregion

                    if (flag)
                    {
                        Search();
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
                // Exceptions are only logged, with no message to the user, and any examples or
                // words deleted before the failure stay deleted.
                WriteSysLog.PrintLog(ex.Message, "btnDelModel_Click", "ModelManage.xmal.cs");
            }

        }
        #endregion

        #region 下一页
        /// <summary>
        /// 下一页
        /// </summary>
        /// <param name="sender">形参参数</param>
        /// <param name="e">形参参数</param>
        private void btnNext_Click(object sender, RoutedEventArgs e)
        {
            // No upper limit is checked here; the page index is whatever the service reports back
            // after the query.
            CURRENT++;
            Search();
        }
        #endregion

        #region 上一页
        /// <summary>
        /// 上一页
        /// </summary>
        /// <param name="sender">形参参数</param>
        /// <param name="e">形参参数</param>
        private void btnUp_Click(object sender, RoutedEventArgs e)
        {
            CURRENT--;
            Search();
        }
        #endregion

        #region 跳转到
        /// <summary>
        /// Go跳转
        /// </summary>
        /// <param name="sender">形参参数</param>
        /// <param name="e">形参参数</param>
        private void btnGo_Click(object sender, RoutedEventArgs e)
        {
            // Empty or non-numeric input leaves CURRENT unchanged but still re-runs the query.
            // Typing "3" sets CURRENT to 2, because pages are zero-based internally.
            if (tbxPageNum.Text != null && tbxPageNum.Text != string.Empty)
            {
                int pageNum;
                if (int.TryParse(tbxPageNum.Text.ToString(), out pageNum))
                {
                    CURRENT = pageNum - 1;
                }
            }
            Search();
        }
        #endregion

        #region 查询
        /// <summary>
        /// 综合查询
        /// </summary>
        public void Search()
        {
            // Every refresh path goes through here (load, query button, paging, after add and
            // after delete), always using the search box text and the current page index.
            ClauseSentTypeFilter filter = new ClauseSentTypeFilter();
            filter.WordKey = this.txtClauseSentContent.Text;
            PageInfo page = new PageInfo();
            page.PageSize = Num;
            page.CurrentPage = CURRENT;
            // This overload takes a filter and page, unlike the unpaged string overload.
            QueryMethod(filter, page);
        }
        #endregion

        /// <summary>
        /// 引入查询
        /// </summary>
        /// <param name="filter">查询条件</param>
        /// <param name="page">分页信息</param>
        public void QueryMethod(ClauseSentTypeFilter filter, PageInfo page)
        {
            PageInfo page2 = new PageInfo();

            // The out parameter replaces page2, so the PageInfo created just above is only a
            // placeholder until the call returns.
            Y_data1 = myWriteSysService.getClauseSentTypeByPage(out page2, filter, page).ToList();

            CURRENT = page2.CurrentPage;
            // PageNum is shown as the total page count. When it is zero, the current page label
            // shows CurrentPage unchanged (for example "0" of "0"); otherwise it shows CurrentPage
            // + 1, so index 1 displays as "2".
            this.tbkTotal.Text = page2.PageNum.ToString();

            if (page2.PageNum != 0)
            {
                this.tbkCurrentsize.Text = (page2.CurrentPage + 1).ToString();
            }
            else
            {
                this.tbkCurrentsize.Text = page2.CurrentPage.ToString();
            }
            // Clearing ItemsSource first makes the grid drop its old rows before the new list is
            // bound.
            this.dgClauseSentType.ItemsSource = null;
            this.dgClauseSentType.ItemsSource = Y_data1;
        }

        #region 引入
        //引入
        /// <summary>
        /// 词汇句型语法引入Excel表
        /// </summary>
        /// <param name="sender">触发此事件的源</param>
        /// <param name="e">路由事件参数</param>
        private void Import_Click(object sender, RoutedEventArgs e)
        {
            OpenFileDialog myOpenFileDialog = new OpenFileDialog();
            // Only .xls files are offered.
            myOpenFileDialog.Filter = "Excel (*.XLS)|*.xls";
            try
            {
                if (myOpenFileDialog.ShowDialog().Value)
                {
                    string fileName = myOpenFileDialog.FileName;
                    List<ClauseSentType> myClauseSentTypeList = null;
                    // The import writes new types to the database and returns the full unpaged
                    // list, which replaces the grid content; the page labels are not updated.
                    myClauseSentTypeList = ExcelClauseSentType(fileName);
                    try
                    {
                        dgClauseSentType.ItemsSource = myClauseSentTypeList;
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
                // This outer catch covers the whole import, so Excel failures and service errors
                // raised during it also show this message.
                MessageBox.Show("打开Excel文件出错");
            }
        }
        #endregion
        #region 导入句型种类
        /// <summary>
        /// 导入句型种类
        /// </summary>
        /// <param name="fileName">路径</param>
        /// <returns>句型种类集合</returns>
        public List<ClauseSentType> ExcelClauseSentType(string fileName)
        {
            // Stays empty when the sheet has no rows below the header; otherwise it ends up
            // holding the full type list read back after the last row.
            List<ClauseSentType> myClauseSentTypeList = new List<ClauseSentType>();
            ClauseSentType myClauseSentType = null;
            Excel.Application myExcelApplication = null;
            Excel.Workbooks myWorkbooks = null;
            Excel.Workbook myWorkbook = null;
            Excel.Worksheet myWorksheet = null;
            Excel.Range myRange = null;
            object missing = Missing.Value;
            try
            {
                //Excel作为程序进程运行
                myExcelApplication = new Excel.Application();
                myExcelApplication.UserControl = true;
                // With alerts off, Excel does not open prompts that would block this automated
                // session.
                myExcelApplication.DisplayAlerts = false;//这一条属性表示将对出现的提示信息不会显示在运行界面上
                myExcelApplication.Application.Workbooks.Open(
                    fileName, missing, missing, missing, missing,
                    missing, missing, missing, missing, missing,
                    missing, missing, missing, missing, missing);
                myWorkbooks = myExcelApplication.Workbooks;
                // COM collections are one-based, so [1] is the first open workbook and the first
                // worksheet.
                myWorkbook = myWorkbooks[1];
                myWorksheet = (Excel.Worksheet)myWorkbook.Worksheets[1];
                // The loop bound is the row count of the sheet's used range.
                int rowCount = myWorksheet.UsedRange.Rows.Count;//获得行数
                int coulumCount = myWorksheet.UsedRange.Columns.Count;//获得列数
                try
                {
                    // Row 1 is skipped as a header, which matches the layout SaveToEx writes,
                    // where the header is in row 1 and names start in row 2.
                    int i = 2;
                    while (i <= rowCount)
                    {
                        // Only column 1 is read; its display text is trimmed, and an empty cell
                        // gives an empty name that goes through the same duplicate check.
                        string clausetypename = (myWorksheet.Cells[i, 1].Text).ToString().Trim();

                        myClauseSentType = new ClauseSentType();
                        myClauseSentType.ClauseTypeName = clausetypename;

                        
                        //先查询数据库中是否已存在这个词汇
                        List<ClauseSentType> myClauseSents = myWriteSysService.GetAllClauseSentType().ToList();
                        // The full list is fetched again for every row, so a name inserted from an
                        // earlier row is seen here and a name repeated in the file is inserted
                        // once. The match is an exact, case-sensitive string comparison.
                        List<ClauseSentType> myClauseSents2 = myClauseSents.Where(m => m.ClauseTypeName.Equals(clausetypename)).ToList();

                        if (myClauseSents2.Count > 0)//如果存在这个种类，就不导入了
                        {
                            // The returned list is refreshed even when a row is skipped, so it
                            // reflects the database after the last processed row.
                            myClauseSentTypeList = myWriteSysService.GetAllClauseSentType().ToList();
                            i++;
                            continue;
                        }
                        else
                        {                           
                            var flag = myWriteSysService.InsertClauseSentType(myClauseSentType);//导入数据库

                            myClauseSentTypeList = myWriteSysService.GetAllClauseSentType().ToList();
                        }

                        i++;
                    }
                }
                catch (Exception e)
                {
                    // Rows inserted before the failure stay in the database. The error is passed
                    // on to the caller.
                    throw;
                }
            }
            finally
            {
                // COM objects are released in reverse order of acquisition (worksheet, workbook,
                // workbooks collection, application), each only if it was obtained, so a failure
                // partway through still cleans up what exists.
                if (myExcelApplication != null)
                {
                    if (myWorkbooks != null)
                    {
                        if (myWorkbook != null)
                        {
                            if (myWorksheet != null)
                            {
                                if (myRange != null)
                                {
                                    WriteSysUtil.ComObject.Release(myRange);
                                    myRange = null;
                                }
                                WriteSysUtil.ComObject.Release(myWorksheet);
                                myWorksheet = null;
                            }
                            // The workbook is closed without saving, so the source file is never
                            // modified.
                            myWorkbook.Close(false, missing, missing);
                            WriteSysUtil.ComObject.Release(myWorkbook);
                            myWorkbook = null;
                        }
                        myWorkbooks.Close();
                        WriteSysUtil.ComObject.Release(myWorkbooks);
                        myWorkbooks = null;
                    }
                    myExcelApplication.Application.Workbooks.Close();
                    myExcelApplication.Quit();
                    WriteSysUtil.ComObject.Release(myExcelApplication);
                    myExcelApplication = null;
                    // Collecting here lets any remaining COM wrappers be finalized, so the Excel
                    // process can exit.
                    GC.Collect();
                }
            }
            return myClauseSentTypeList;
        }
        #endregion
        #region Y_单词内容
        /// <summary>
        /// Y_单词内容
        /// </summary>
        /// <param name="sender">形参参数</param>
        /// <param name="e">形参参数</param>
        private void Export_Click(object sender, RoutedEventArgs e)
        {
            string text = txtClauseSentContent.Text;
            // Exports every type matching the search box text, fetched separately from the
            // service, not just the rows on the current page.
            ClauseSentType[] myClauseSentType = myWriteSysService.GetClauseSentTypeByWord(text);


            // localFilePath is cleared first, so it stays null if the dialog is cancelled.
            localFilePath = null;
            SaveFileDialog();
            if (string.IsNullOrEmpty(localFilePath))
            {
                return;
            }
            // SaveToEx returns "OK" on success, a message string when the file already exists, or
            // null after an exception, which becomes the generic failure message. No message is
            // shown on success.
            string result = SaveToEx(localFilePath, myClauseSentType.ToList());//导出Excel
            if (result != "OK")
            {
                MessageBox.Show(result ?? "导出失败！");
            }
        }

        /// <summary>
        /// 导出到Excel
        /// </summary>
        /// <param name="path">文件路径</param>
        /// <param name="myClauseSentTypeList">数据集合</param>
        /// <returns>返回</returns>
        public string SaveToEx(string path, List<ClauseSentType> myClauseSentTypeList)
        {
            string result = "";
            Excel.Application myExcel = null;
            Excel._Worksheet myWorksheet;
            Excel._Workbook myWorksbook;
            object missing = Missing.Value;
            try
            {
                // An existing file is refused before Excel is started, so this early return has
                // nothing to clean up.
                if (System.IO.File.Exists(path))
                {
                    result = "源文件存在！";
                    return result;
                }

                myExcel = new Excel.Application();
                myWorksbook = myExcel.Application.Workbooks.Add(true);
                myWorksheet = (Excel._Worksheet)myWorksbook.ActiveSheet;

                // The header goes in row 1 and each item fills the next row in column 1, so three
                // types occupy rows 2 to 4.
                int i = 1;//表头初始行号
                Excel.Range r = myWorksheet.Cells[i, 1];
                r.Value2 = "复杂句型";
                foreach (var item in myClauseSentTypeList)
                {
                    i++;
                    Excel.Range rngName = myWorksheet.Cells[i, 1];
                    rngName.Value2 = item.ClauseTypeName;
                }
                myWorksbook.SaveAs(path, missing, missing, missing, missing,
                                                missing, Excel.XlSaveAsAccessMode.xlNoChange,
                                                missing, missing, missing, missing, missing);
                WriteSysUtil.ComObject.Release(myWorksbook);
                myWorksbook = null;
            }
            catch (Exception ex)
            {
                // A null result marks failure and survives the conversion at the end, while the
                // empty string set earlier becomes "OK".
                result = null;
            }
            try
            {
                if (myExcel != null)
                {
                    // Alerts are turned off before Quit so an unsaved workbook left by a failed
                    // save does not open a prompt.
                    myExcel.DisplayAlerts = false;
                    myExcel.Quit();
                    WriteSysUtil.ComObject.Release(myExcel);
                    myExcel = null;
                }
            }
            catch { }
            GC.Collect();
            result = result == null ? null : "OK";
            return result;
        }
        #endregion

        #region 保存文件对话框
        /// <summary>
        /// 保存文件对话框
        /// </summary>
        private void SaveFileDialog()
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "Excel (*.XLS)|*.xls";
            sfd.RestoreDirectory = true;
            // The path is set only when the user confirms; on cancel localFilePath keeps the null
            // that Export_Click set before calling.
            if (sfd.ShowDialog() == true)
            {
                localFilePath = sfd.FileName.ToString(); //获得文件路径
            }
        }
        #endregion

        #region 查询按钮点击事件
        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="sender">触发此事件的源，一般为窗口对象</param>
        /// <param name="e">路由事件参数</param>
        private void btnQuery_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Search();
            }
            catch (Exception ex)
            {
                // Exceptions from Search are not logged here; they propagate out of the click
                // handler.
                throw ex;
            }
        }
        #endregion

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            ClauseSentWordManage manage = new ClauseSentWordManage();
            // Opens the clause sentence word window modally; this window waits until it closes.
            manage.ShowDialog();
        }
    }
}
