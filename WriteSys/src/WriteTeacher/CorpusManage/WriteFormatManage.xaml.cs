/*
 * Backs a WPF window for listing, paging, adding, editing, deleting, importing and exporting
 * writing-format records held by a WCF service obtained from WcfManager. Every query goes through
 * Search, which builds a filter from the content and description text boxes and a 16-row page
 * request at CURRENT. QueryMethod then calls the service, copies back the page number and page
 * count it reports, and rebinds the grid. The paging buttons only change CURRENT before calling
 * Search, so the page the service reports is where the next step starts. Import and export drive
 * Excel through COM interop: import writes each new sheet row to the service and then shows the
 * service's full format list, while export writes every format the service returns into a new .xls
 * file.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using WriteSysEntity.DB;
using System.Linq;
using WriteSysUtil;
using WriteSys;
using WriteSys.WriteSysService;
using Microsoft.Win32;
using Microsoft.Office.Interop.Excel;
using System.Runtime.InteropServices;

namespace WriteSys.WriteTeacher.CorpusManage
{
    /// <summary>
    /// WriteFormatManage.xaml 的交互逻辑
    /// </summary>
    public partial class WriteFormatManage : System.Windows.Window
    {
        /// <summary>
        /// Created once in the constructor and shared by every query, add, delete, import and
        /// export call in this window.
        /// </summary>
        WriteSysServiceClient myWriteSysService = null;
        protected const int  Num = 19;
        /// <summary>
        /// 1-based page number sent with each Search; QueryMethod overwrites it with the page the
        /// service reports back.
        /// </summary>
        public int CURRENT = 1;
        /// <summary>
        /// Rows of the page last returned by getWriteFormatEntityByPage; they stay bound to the
        /// grid until an import or the next search replaces them.
        /// </summary>
        List<WriteSysUtil.WriteFormatEntity> Y_data2;
        public WriteFormatManage()
        {
            InitializeComponent();
          

            myWriteSysService = WcfManager.GetWriteSysService();
        }
        /// <summary>
        /// Set only by SaveFileDialog when the user confirms a path; Export_Click clears it first,
        /// so a path from an earlier export is not reused.
        /// </summary>
        private string localFilePath;
      
        /// <summary>
        /// TextBlock显示的数据绑定
        /// </summary>  
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // Fills the grid on open with page CURRENT, which is 1 at start, and whatever the
                // filter boxes hold; a service failure is only logged.
                Search();
            }
            catch (System.Exception ex)
            {
                WriteSysUtil.WriteSysLog.PrintLog(ex.Message, "Window_Loaded", "WriteFormatManage.xaml.cs");
            }
        }


        #region 页面的布局
        private void dgWriteFormat_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            // GetIndex is the row's position in the current ItemsSource, so numbering restarts on
            // every page: on page 2 the first row is headed 1, not 17.
            e.Row.Header = e.Row.GetIndex() + 1;
        }
        #endregion
        #region 删除
        private void btnDel_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The cast yields null when nothing is selected, and also when the grid holds
                // WriteSysEntity.DB.WriteFormat objects, as after an import; in both cases the
                // click does nothing.
                WriteSysUtil.WriteFormatEntity selectEntity = dgWriteFormat.SelectedItem as WriteSysUtil.WriteFormatEntity;
                if (selectEntity != null)
                {
                    // Deletes by id at once, with no confirmation; the grid is refreshed before
                    // the success message, so the message appears over the updated list.
                    bool flag = myWriteSysService.DeleteWriteFormat(selectEntity.WriteFormatId);
                    if (flag)
                    {
                        Search();
                        System.Windows.MessageBox.Show("删除成功！");
                    }
                    else
                    {
                        System.Windows.MessageBox.Show("删除失败！");
                    }
                }
            }
            catch (System.Exception ex)
            {
                WriteSysUtil.WriteSysLog.PrintLog(ex.Message, "btnDelModel_Click", "WriteFormatManage.xaml.cs");
            }
        }
        #endregion



        #region 修改
        private void btnModify_Click(object sender, RoutedEventArgs e)
        {
            try
            {

                WriteSysUtil.WriteFormatEntity selectEntity = dgWriteFormat.SelectedItem as WriteSysUtil.WriteFormatEntity;
                if (selectEntity != null)
                {

                    // Grid rows are WriteSysUtil.WriteFormatEntity, but AddWriteFormat takes a
                    // WriteSysEntity.DB.WriteFormat, so these four fields are copied into a new
                    // entity and its other fields keep their defaults.
                    WriteSysEntity.DB.WriteFormat temWriteFormat = new WriteSysEntity.DB.WriteFormat();
                    temWriteFormat.ArticleTypeID = selectEntity.ArticleTypeId;
                    temWriteFormat.WriteFormatContent = selectEntity.WriteFormatContent;
                    temWriteFormat.WriteFormatDesc = selectEntity.WriteFormatDesc;
                    temWriteFormat.WriteFormatID = selectEntity.WriteFormatId;

                    AddWriteFormat addWriteFormat = new AddWriteFormat();
                    addWriteFormat.Owner = this;
                    // IsModify 1 here and 2 in btnDetail_Click is the only difference between how
                    // this class sets up the edit window and the detail window.
                    addWriteFormat.IsModify = 1;
                    addWriteFormat.oldWriteFormat = temWriteFormat;
                    // Show returns at once, unlike ShowDialog in btnAdd_Click, so the Search below
                    // runs while the edit window is still open and does not yet see its changes.
                    addWriteFormat.Show();
                    Search();
                }
            }
            catch (System.Exception ex)
            {
                WriteSysUtil.WriteSysLog.PrintLog(ex.Message, "btnModify_Click", "WriteFormatManage.xaml.cs");
            }
        }
        #endregion
        #region 详情
        private void btnDetail_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                WriteSysUtil.WriteFormatEntity selectEntity = dgWriteFormat.SelectedItem as WriteSysUtil.WriteFormatEntity;
                if (selectEntity != null)
                {
                    // Same copy as in btnModify_Click; no Search follows here.
                    WriteSysEntity.DB.WriteFormat temWriteFormat = new WriteSysEntity.DB.WriteFormat();
                    temWriteFormat.ArticleTypeID = selectEntity.ArticleTypeId;
                    temWriteFormat.WriteFormatContent = selectEntity.WriteFormatContent;
                    temWriteFormat.WriteFormatDesc = selectEntity.WriteFormatDesc;
                    temWriteFormat.WriteFormatID = selectEntity.WriteFormatId;

                    AddWriteFormat addWriteFormat = new AddWriteFormat();
                    addWriteFormat.Owner = this;
                    addWriteFormat.IsModify = 2;
                    addWriteFormat.oldWriteFormat = temWriteFormat;
                    addWriteFormat.Show();
                }
            }
            catch (System.Exception ex)
            {
                WriteSysUtil.WriteSysLog.PrintLog(ex.Message, "btnDetail_Click", "WriteFormatManage.xaml.cs");
            }
        }
        #endregion
        #region 关闭
        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        #endregion
        #region 查询
        private void btnQuery_Click(object sender, RoutedEventArgs e)
        {
            try
            {

                Search();

            }
            catch (System.Exception ex)
            {
                WriteSysUtil.WriteSysLog.PrintLog(ex.Message, "btnQuery_Click", "WriteFormatManage.xaml.cs");
            }
        }
        #endregion


        #region 跳转到第几页

        private void btnGo_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // int.Parse throws on empty or non-numeric text before CURRENT is assigned, so the
                // page stays unchanged and the exception is dropped without a log entry.
                CURRENT = int.Parse(this.tbxPageNum.Text);
                Search();
            }
            catch (Exception ex)
            {

            }
        }

        private void btnUp_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // No bound is checked here: from page 1 this requests page 0, and whatever page
                // the service reports back becomes CURRENT.
                CURRENT--;
                Search();
            }
            catch (Exception ex)
            {

            }
        }

        private void btnNext_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Like btnUp_Click, this relies on the service's reply to QueryMethod to settle a
                // request past the last page.
                CURRENT++;
                Search();
            }
            catch (Exception ex)
            {
                WriteSysUtil.WriteSysLog.PrintLog(ex.Message, "btnNext_Click", "WriteFormatManage.xaml.cs");
            }
        }




        #endregion


        #region add
        private void btnAdd_Click(object sender, RoutedEventArgs e)
        {
            AddWriteFormat addWriteFormat = new AddWriteFormat();
            addWriteFormat.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            addWriteFormat.Owner = this;
            // ShowDialog blocks until the add window closes, so the Search that follows already
            // includes any record added there.
            addWriteFormat.ShowDialog();

            Search();
        }
        #endregion


        /// <summary>
        /// 导入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Import_Click(object sender, RoutedEventArgs e)
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            // Only .xls files are offered; reading goes through ExcelWriteFormat, which stores
            // each new row in the service before returning.
            openFileDialog1.Filter = "Excel (*.XLS)|*.xls";
            try
            {
                if (openFileDialog1.ShowDialog() == true)
                {
                    string fileName = openFileDialog1.FileName;
                    List<WriteSysEntity.DB.WriteFormat> dtnew = null;
                    // Returns the service's whole format list after the import, not just the
                    // imported rows, and an empty list when the sheet has no data rows.
                    dtnew = ExcelWriteFormat(fileName);   //调用方法得到泛型集合

                    try
                    {
                        // Binds the unpaged list directly, bypassing Search, so the page labels
                        // keep their previous values until the next query.
                        dgWriteFormat.ItemsSource = dtnew;
                        System.Windows.MessageBox.Show("导入成功！");
                    }
                    catch (Exception e1)
                    {
                        MessageBox.Show("导入失败！");
                    }
                }
            }
            catch (Exception ee)
            {
                // Any exception from ExcelWriteFormat, including a service error rethrown
                // mid-import, lands here; rows already added before the failure remain stored.
                MessageBox.Show("打开Excel文件出错");
            }
        }


        #region 读取excel
        public List<WriteSysEntity.DB.WriteFormat> ExcelWriteFormat(string fileName)
        {
            // Stays empty unless the loop runs, that is, unless the first sheet has at least two
            // used rows.
            List<WriteSysEntity.DB.WriteFormat> myBankList = new List<WriteSysEntity.DB.WriteFormat>();
            #region excel读取组件
            Microsoft.Office.Interop.Excel.Application xlApp = null;
            Microsoft.Office.Interop.Excel.Workbooks xlWbks = null;
            Microsoft.Office.Interop.Excel.Workbook xlWbk = null;
            Microsoft.Office.Interop.Excel.Worksheet xlSht = null;
            Microsoft.Office.Interop.Excel.Range range = null;
            // Missing.Value fills the optional COM parameters of Open and Close.
            object ojb = System.Reflection.Missing.Value;
            #endregion

            try
            {
                //创建excelapp对象
                xlApp = new Microsoft.Office.Interop.Excel.Application();
                xlApp.UserControl = true;
                // With alerts off, Excel raises no prompts while the workbook is opened and later
                // closed.
                xlApp.DisplayAlerts = false;
                xlApp.Workbooks.Open(fileName, ojb, ojb, ojb, ojb, ojb, ojb, ojb, ojb, ojb, ojb, ojb, ojb, ojb, ojb);
                //----------------------2015.12.06--------------
                //在excel中打开文件
                xlWbks = xlApp.Workbooks;
                // COM collections are 1-based, so index 1 is the workbook just opened in this new
                // Excel instance, and the next line takes its first sheet.
                xlWbk = xlWbks[1];
                xlSht = (Microsoft.Office.Interop.Excel.Worksheet)xlWbk.Worksheets[1];
                // UsedRange counts from the first used row, so rowsCount equals the last row
                // number only when the sheet's data starts in row 1, which the loop assumes.
                int rowsCount = xlSht.UsedRange.Rows.Count;  //行; 
                int columnsCount = xlSht.UsedRange.Columns.Count;  //列数;
                //---------------------2015.12.06---------------

                try
                { //遍历行数 开始遍历第二行数据，第一行为列名
                    // Row 1 is the header; with rowsCount 5, rows 2 to 5 are read, taking each
                    // cell's displayed Text: column 1 article type name, column 2 content, column
                    // 3 description.
                    for (int n = 2; n <= rowsCount; n++)
                    {
                        string code = xlSht.Cells[n, 1].Text.ToString();

                        WriteSysEntity.DB.WriteFormat myWriteFormat = new WriteSysEntity.DB.WriteFormat();

                        string articleTypeName = xlSht.Cells[n, 1].Text.ToString().Trim();
                        // The full article type list is fetched again for every row.
                        List<ArticleType> articletype = myWriteSysService.GetAllArticleType().ToList();

                        if (articletype.Count > 0)
                        {
                            // FirstOrDefault returns null when no article type has this name; the
                            // type id is then left unset and the import goes on with the next rows.
                            var articleTypeth = articletype.Where(a => a.ArticleTypeName == articleTypeName).FirstOrDefault();
                            if (articleTypeth != null)
                            {
                                myWriteFormat.ArticleTypeID = articleTypeth.ArticleTypeID;
                            }
                        }



                        myWriteFormat.WriteFormatContent = xlSht.Cells[n, 2].Text.ToString().Trim();
                        myWriteFormat.WriteFormatDesc = xlSht.Cells[n, 3].Text.ToString().Trim();

                        // 判断格式是否已经存在
                        var writeTemp = myWriteSysService.GetAllWriteFormat().ToList().Where(m => m.WriteFormatContent == myWriteFormat.WriteFormatContent).ToList();

                        // Duplicates are matched on exact trimmed content against every stored
                        // format, including rows added earlier in this same import, so content
                        // repeated within the file is stored once.
                        if (writeTemp.Count > 0)
                        {
                            // A skipped row still reloads the list, so the return value is the
                            // current full list whichever row comes last.
                            myBankList = myWriteSysService.GetAllWriteFormat().ToList();
                            continue;
                        }

                        bool flag = myWriteSysService.AddWriteFormat(myWriteFormat);

                        // Together with the duplicate check, this makes two full fetches of all
                        // formats per data row.
                        myBankList = myWriteSysService.GetAllWriteFormat().ToList();
                    }
                }
                catch (Exception ex1)
                {
                    // Rethrows unchanged, so the finally block still shuts Excel down before
                    // Import_Click reports the error.
                    throw;
                }
            }

            finally
            {
                #region 释放内存
                // Releases the objects in the reverse of the order they were obtained: sheet,
                // workbook, collection, then application. Each step runs only if that object was
                // reached before any failure.
                if (xlApp != null)
                {
                    if (xlWbks != null)
                    {
                        if (xlWbk != null)
                        {
                            if (xlSht != null)
                            {
                                if (range != null)
                                {
                                    WriteSysUtil.ComObject.Release(range);
                                    range = null;
                                }
                                WriteSysUtil.ComObject.Release(xlSht);
                                xlSht = null;
                            }
                            // false closes without saving, so the source .xls is left unchanged.
                            xlWbk.Close(false, ojb, ojb);
                            WriteSysUtil.ComObject.Release(xlWbk);
                            xlWbk = null;
                        }
                        xlWbks.Close();
                        WriteSysUtil.ComObject.Release(xlWbks);
                        xlWbks = null;
                    }
                    xlApp.Application.Workbooks.Close();
                    xlApp.Quit();
                    WriteSysUtil.ComObject.Release(xlApp);
                    xlApp = null;
                    // Forcing a collection after the releases lets leftover COM wrappers be
                    // finalized, so they do not keep the Excel process alive.
                    GC.Collect();
                }
                #endregion
            }
            return myBankList;
        }
        #endregion


        #region 检索
        public void Search()
        {
            WriteSysUtil.WriteFormatFilter filter = new WriteSysUtil.WriteFormatFilter();
            filter.content = txtContent.Text;
            filter.desc = txtDesc.Text;
            WriteSysUtil.PageInfo page = new WriteSysUtil.PageInfo();
            // Page size is fixed at 16 rows.
            page.PageSize = 16;
            page.CurrentPage = CURRENT;
            QueryMethod(filter, page);
        }
        #endregion


        #region 检索方法
        /// <summary>
        /// 查询方法
        /// </summary>
        /// <param name="filter">检索控件参数</param>
        /// <param name="page">页码信息</param>
        public void QueryMethod(WriteSysUtil.WriteFormatFilter filter, WriteSysUtil.PageInfo page)
        {
            WriteSysUtil.PageInfo PPage = new WriteSysUtil.PageInfo();
            // The service fills PPage through the out parameter; the page passed in is only the
            // request.
            Y_data2 = myWriteSysService.getWriteFormatEntityByPage(out PPage, filter, page).ToList();
            // Taking CURRENT from the reply means an out-of-range request from Go, Up or Next is
            // replaced by whatever page the service chose.
            this.CURRENT = PPage.CurrentPage;
            this.tbkTotal.Text = PPage.PageNum.ToString();
            this.tbkCurrentsize.Text = PPage.CurrentPage.ToString();
            dgWriteFormat.ItemsSource = null;
            dgWriteFormat.ItemsSource = Y_data2;
        }
        #endregion

        private void Export_Click(object sender, RoutedEventArgs e)
        {
            string condition = "";
            string conj = "";
            // Fetched before the dialog opens, with empty condition strings and without the grid's
            // filter, so the export is not limited to the visible page or search.
            WriteSysEntity.DB.WriteFormat[] myWriteFormats = myWriteSysService.GetWriteFormatByStringCondition(condition, conj);
            // localFilePath changes only when the dialog is confirmed. If it is cancelled, the
            // path stays null and nothing is exported.
            localFilePath = null;
            SaveFileDialog();
            if (string.IsNullOrEmpty(localFilePath))
            {
                return;
            }
            // SaveToEx returns OK on success and null on an exception; when the file already
            // exists it returns a message, and that message is shown as is.
            string result = SaveToEx(localFilePath, myWriteFormats.ToList());
            System.Windows.MessageBox.Show(result == "OK" ? "导出成功！" : (result ?? "导出失败！"));
        }
        public string SaveToEx(string path, List<WriteSysEntity.DB.WriteFormat> myWriteFormatList)
        {
            string myResult = "";
            Microsoft.Office.Interop.Excel.Application excel = null;

            Microsoft.Office.Interop.Excel._Worksheet xs;
            Microsoft.Office.Interop.Excel._Workbook book;

            object missing = System.Reflection.Missing.Value;
            try
            {
                // An existing file is refused rather than overwritten, and this return comes
                // before Excel is started, so nothing needs releasing.
                if (System.IO.File.Exists(path))
                {
                    myResult = "源文件存在！";
                    return myResult;
                }
                excel = new Microsoft.Office.Interop.Excel.Application();
                // Add(true) creates a new workbook whose active sheet receives the data.
                book = excel.Application.Workbooks.Add(true);
                xs = book.ActiveSheet;

                // Row 1 holds the three headers and i advances before each record, so with 3
                // formats the records land in rows 2, 3 and 4.
                int i = 1;
                #region 设置导出
                xs.Cells[i, 1].Value2 = "格式题型";
                xs.Cells[i, 2].Value2 = "格式内容";
                xs.Cells[i, 3].Value2 = "格式说明";

                foreach (WriteSysEntity.DB.WriteFormat myWriteFormat in myWriteFormatList)
                {
                    i++;

                    // The article type name is looked up by id through the service once per
                    // exported row.
                    xs.Cells[i, 1].Value2 = myWriteSysService.GetArticleTypeNameById(Convert.ToInt32(myWriteFormat.ArticleTypeID));
                    xs.Cells[i, 2].Value2 = myWriteFormat.WriteFormatContent;
                    xs.Cells[i, 3].Value2 = myWriteFormat.WriteFormatDesc;

                }

                // Only the path and the access mode are set; the other SaveAs options are left to
                // Excel's defaults.
                book.SaveAs(path,
                    missing, missing, missing, missing, missing,
                    Microsoft.Office.Interop.Excel.XlSaveAsAccessMode.xlNoChange,
                    missing, missing, missing, missing, missing);
                WriteSysUtil.ComObject.Release(book);
                book = null;

                #endregion
            }
            catch (Exception ex)
            {
                // null marks failure for Export_Click; the cleanup below still runs.
                myResult = null;
            }

            try
            {
                if (excel != null)
                {
                    // With alerts off, Quit does not prompt about a workbook still open after a
                    // failed save.
                    excel.DisplayAlerts = false;
                    excel.Quit();
                    WriteSysUtil.ComObject.Release(excel);
                    excel = null;
                }
            }
            catch { }
            GC.Collect();
            // Any non-null result that reaches here, including the empty initial string, becomes
            // OK.
            myResult = myResult == null ? null : "OK";
            return myResult;
        }


        #region 文件保存
        /// <summary>
        /// 获取本地文件的路径
        /// </summary>
        private void SaveFileDialog()
        {
            SaveFileDialog saveDialog = new SaveFileDialog();
            saveDialog.Filter = "Excel (*.XLS)|*.xls";
            // RestoreDirectory puts the process's current directory back after the dialog closes.
            saveDialog.RestoreDirectory = true;
            if (saveDialog.ShowDialog() == true)
            {
                localFilePath = saveDialog.FileName.ToString(); //获得文件路径

            }


        }
        #endregion
    }
}
