/*
 * Manages the proverb corpus in a WPF window. Search builds a filter from the content box, the
 * meaning box and the selected proverb type, and sends it with the page number in CURRENT.
 * QueryMethod fetches that page from the WCF service, copies the page number the service returns
 * back into CURRENT, and rebinds the grid. Window_Loaded has to fill the type combo before the
 * first Search, because Search and export both parse cmbLevel.SelectedValue. Add, modify and
 * detail all open the AddProverb dialog in a different IsModify mode. Import and export move two
 * columns, content and source, between .xls files and the service through Excel interop.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media.Animation;
using WriteSysEntity;
using WriteSysEntity.DB;
using WriteSys.WriteSysService;
using WriteSysUtil;



namespace WriteSys.WriteTeacher.CorpusManage
{
    /// <summary>
    /// ProverbManage.xaml 的交互逻辑
    /// </summary>
    public partial class ProverbManage : Window
    {
        /// <summary>
        /// Passed as the source name in every WriteSysLog.PrintLog call in this window.
        /// </summary>
        const string className = "ProverbManage.xmal.cs";
        /// <summary>
        /// Holds the page of proverbs returned by the latest QueryMethod call; the grid is bound to
        /// this list.
        /// </summary>
        private List<Proverb> Y_data1;
        /// <summary>
        /// Written only by SaveFileDialog and read by Export_Click right afterwards, so it works as
        /// a return value for the dialog.
        /// </summary>
        private string localFilePath; 
        /// <summary>
        /// One-based page number; the paging buttons change it before Search, and QueryMethod
        /// replaces it with the page the service reports.
        /// </summary>
        public int CURRENT = 1;//当前页数

        /// <summary>
        /// Every query, delete, import and type lookup in this window goes through this one client.
        /// </summary>
        private WriteSysServiceClient myWriteSysService = null;

        /// <summary>
        /// 初始化
        /// </summary>
        public ProverbManage()
        {
            InitializeComponent();
            myWriteSysService = WcfManager.GetWriteSysService();

        }


        /// <summary>
        /// 表格换行时编号手动加1
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgProverbs_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            // GetIndex is zero-based, so the first row shows 1. The grid holds one page at a time,
            // so numbering restarts at 1 on every page.
            e.Row.Header = e.Row.GetIndex() + 1;
        }

        /// <summary>
        /// 关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDel_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // With no row selected, the as-cast yields null and the click does nothing.
                Proverb mp = dgProverbs.SelectedItem as Proverb;
                if (mp != null)
                {
                    // Deletes by ProverbID. The grid is refreshed on both success and failure,
                    // before the message box, so the user sees the current state.
                    bool YN = myWriteSysService.DelProverb(mp.ProverbID);
                    if (YN)
                    {
                        this.Search();
                        MessageBox.Show("删除成功！");
                    }
                    else
                    {
                        this.Search();
                        MessageBox.Show("删除失败！");
                    }
                }
            }
            catch (Exception ex)
            {
                // Service or refresh exceptions are only logged; the user gets no message.
                WriteSysLog.PrintLog(ex.Message,"btnDel_Click",className);
            }
        }

        /// <summary>
        /// 修改
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnModify_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Proverb EP = dgProverbs.SelectedItem as Proverb;

                if (EP != null)
                {
                    AddProverb addProverb = new AddProverb();
                    addProverb.myProverb = EP;
                    addProverb.Owner = this;
                    // Modify mode passes the proverb's own type id, not the type selected in the
                    // combo.
                    addProverb.CmbLevel = EP.ProverbTypeId;

                    // IsModify 3 selects modify mode in AddProverb; add uses 1 and detail uses 4.
                    addProverb.IsModify = 3;
                    addProverb.Owner = this;
                    addProverb.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message,"btnModify_Click",className);
            }
        }

        /// <summary>
        /// 详情
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDetail_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Proverb EPD = dgProverbs.SelectedItem as Proverb;
                // Detail mode takes the type id and name from the combo selection rather than from
                // the proverb. If no type is selected, reading PTD throws, and the exception is
                // logged below.
                ProverbType PTD = cmbLevel.SelectedItem as ProverbType;

                if (EPD != null)
                {
                    AddProverb addProverb = new AddProverb();

                    addProverb.Owner = this;
                    addProverb.CmbLevel = PTD.ProverbTypeId;
                    addProverb.myProverb = EPD;
                    addProverb.IsModify = 4;

                    addProverb.Cmb = PTD.ProverbTypeName;
                    addProverb.Owner = this;
                    addProverb.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message,"btnDetail_Click",className);
            }
        }

        /// <summary>
        /// 页面加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                ProverbType[] pt = myWriteSysService.GetAllProverbType();
                cmbLevel.ItemsSource = pt;
                // Selecting index 0 gives Search a type value to parse. Changing SelectedIndex
                // from -1 raises SelectionChanged, which already runs Search once before the
                // explicit call below.
                if (pt.Count() > 0)
                {
                    cmbLevel.SelectedIndex = 0;
                }
                Search();
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message,"Window_Loaded",className);
            }
        }

        /// <summary>
        /// 添加功能
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAdd_Click(object sender, RoutedEventArgs e)
        {
            AddProverb addPro = new AddProverb();
            addPro.WindowStartupLocation = WindowStartupLocation.CenterScreen;            
            // IsModify 1 opens the dialog in add mode. ShowDialog blocks until the dialog closes,
            // and then Search reloads the current page.
            addPro.IsModify = 1;
            addPro.Owner = this;
            addPro.ShowDialog();
            Search();
        }

        /// <summary>
        /// 跳转当前页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnGo_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Non-numeric text makes Convert throw. The exception is swallowed, so CURRENT
                // keeps its old value and no search runs.
                CURRENT = Convert.ToInt32(tbxPageNum.Text);
                Search();
            }
            catch (Exception)
            { }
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
                // CURRENT can drop to 0 or below here. The value is sent as is, and QueryMethod
                // then adopts whatever page the service returns.
                CURRENT--;
                Search();
            }
            catch (Exception)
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
                CURRENT++;
                Search();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 触发条件
        /// </summary>
        public void Search()
        {
            ProverbFilter filter = new ProverbFilter();
            filter.content = this.txtContent.Text;
            filter.meaning = this.txtMeaning.Text;
            // The combo's selected value is parsed as an integer type id. Search needs a selected
            // type whose value parses, which Window_Loaded arranges by selecting the first type.
            filter.cmbLevel = Convert.ToInt32(this.cmbLevel.SelectedValue.ToString());

            PageInfo page = new PageInfo(); 
            // Each request asks for 15 rows.
            page.PageSize = 15;
            page.CurrentPage = CURRENT;            
            QueryMethod(filter, page);
        }

        /// <summary>
        /// 查询方法
        /// </summary>
        /// <param name="filter"></param>
        /// <param name="page"></param>
        public void QueryMethod(ProverbFilter filter, PageInfo page)
        {
            PageInfo p = new PageInfo();
            // The service returns the rows and, through the out parameter, the paging state it
            // actually used. That state supplies the total shown in tbkTotal and the page shown in
            // tbkCurrentsize.
            Y_data1 = myWriteSysService.GetProverbByPage(out p, filter, page).ToList();
            CURRENT = p.CurrentPage;
            tbkTotal.Text = p.PageNum.ToString();
            tbkCurrentsize.Text = p.CurrentPage.ToString();
            // Clearing ItemsSource first makes the grid drop its old rows and regenerate them, so
            // LoadingRow renumbers the new page.
            dgProverbs.ItemsSource = null;
            dgProverbs.ItemsSource = Y_data1;
        }

        /// <summary>
        /// 导入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Import_Click(object sender, RoutedEventArgs e)
        {
            Microsoft.Win32.OpenFileDialog dialog = new Microsoft.Win32.OpenFileDialog();
            dialog.Filter = "Excel (*.XLS)|*.xls";
            try
            {
                // ShowDialog returns a nullable bool; cancelling gives false and nothing is
                // imported.
                if (dialog.ShowDialog().Value)
                {
                    string urlPath = dialog.FileName;
                    // Exceptions from ExcelProverb are not caught by the inner try, so they reach
                    // the outer catch and show the file-open error. The inner catch covers only
                    // the refresh after import.
                    ExcelProverb(urlPath);
                    try
                    {
                        Search();
                        MessageBox.Show("导入成功！");
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("导入失败！");
                    }
                }
            }
            catch (Exception e1)
            {
                MessageBox.Show("打开Excel文件出错");  
            }
        }


        public void ExcelProverb(string fileName)
        {
            Proverb mp = null;
            Microsoft.Office.Interop.Excel.Application excelApp = null;
            Microsoft.Office.Interop.Excel.Workbooks workbooks = null;
            Microsoft.Office.Interop.Excel.Workbook workbook = null;
            Microsoft.Office.Interop.Excel.Worksheet worksheet = null;
            Microsoft.Office.Interop.Excel.Range range = null;
            object missing = System.Reflection.Missing.Value;


            try
            {
                //启动Excel
                excelApp = new Microsoft.Office.Interop.Excel.Application();
                excelApp.UserControl = true;
                // Turning off alerts keeps Excel prompts from blocking the automated open and
                // close.
                excelApp.DisplayAlerts = false;

                //加载源文件。
                excelApp.Application.Workbooks.Open(fileName, missing, missing, missing, missing, missing,
                    missing, missing, missing, missing, missing, missing, missing, missing, missing);

                //取得第一个WorkSheet。
                workbooks = excelApp.Workbooks;
                // Interop collections are 1-based. A new Excel instance holds only the workbook
                // just opened, so index 1 is that file.
                workbook = workbooks[1];
                worksheet = (Microsoft.Office.Interop.Excel.Worksheet)workbook.Worksheets[1];

                //取得Excel中的行数和列数
                int rowCount = worksheet.UsedRange.Rows.Count;
                int colCount = worksheet.UsedRange.Columns.Count;
                try
                {
                    // Row 1 is treated as a header. Column 1 is content and column 2 is source,
                    // the same layout SaveToEx writes, so an exported file can be imported again.
                    for (int i = 2; i <= rowCount; i++)
                    {
                        string temp = ((Microsoft.Office.Interop.Excel.Range)worksheet.Cells[i, 1]).Text.ToString();
                        mp = new Proverb();
                        mp.ProverbContent = ((Microsoft.Office.Interop.Excel.Range)worksheet.Cells[i, 1]).Text.ToString().Trim();
                        mp.ProverbSource = ((Microsoft.Office.Interop.Excel.Range)worksheet.Cells[i, 2]).Text.ToString().Trim(); 
                        // A row is skipped if either cell is blank after trimming.
                        if (mp.ProverbContent.Trim() == "" || mp.ProverbSource.Trim() == "")
                        {
                            continue;
                        }
                        // Every imported row gets the type currently selected in the combo. With
                        // no selection, no row is added.
                        ProverbType ppType = cmbLevel.SelectedItem as ProverbType;
                        if (ppType != null)
                        {
                            mp.ProverbTypeId = ppType.ProverbTypeId;
                            // Duplicate check: the service looks up proverbs with the same content
                            // and source, and the row is skipped only if one already has this
                            // type. For example, a row that exists under type 2 is still added
                            // when importing under type 3.
                            Proverb[] p1 = myWriteSysService.GetProverbByStringCondition(mp.ProverbContent, mp.ProverbSource);
                            var p2 = p1.Where(p => p.ProverbTypeId == ppType.ProverbTypeId).ToList();
                            if (p2.Count > 0)
                            {
                                continue;
                            }
                            var isAdded = myWriteSysService.AddProverb(mp);
                        }
                    }
                }
                catch (Exception ex)
                { throw; }
            }
            finally
            {
                // Cleanup runs even when the loop throws. COM objects are released innermost
                // first, from range down to the application, and each is set to null.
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
                            // Passing false closes the workbook without saving, so the source file
                            // is never modified.
                            workbook.Close(false, missing, missing);
                            WriteSysUtil.ComObject.Release(workbook);
                            workbook = null;
                        }
                        workbooks.Close();
                        WriteSysUtil.ComObject.Release(workbooks);
                        workbooks = null;
                    }
                    excelApp.Application.Workbooks.Close();
                    excelApp.Quit();
                    WriteSysUtil.ComObject.Release(excelApp);
                    excelApp = null;
                    // Collecting here lets any interop wrappers still unreferenced be finalized
                    // after Quit.
                    GC.Collect();
                }

            }

        }

        /// <summary>
        /// 导出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Export_Click(object sender, RoutedEventArgs e)
        {
            // Export uses the same three filter inputs as Search, but this service call takes no
            // page argument.
            string content = this.txtContent.Text;
            string meaning = this.txtMeaning.Text;
            int cmbLevel = Convert.ToInt32(this.cmbLevel.SelectedValue.ToString());
            Proverb[] pm = myWriteSysService.GetProverbByStringCondition1(content, meaning, cmbLevel);

            // localFilePath is cleared first, so it stays null if the dialog is cancelled.
            localFilePath = null;
            SaveFileDialog();
            if (string.IsNullOrEmpty(localFilePath))
            {
                return;
            }
            // SaveToEx returns "OK" on success, a message when the target file exists, or null on
            // failure; the null case gets the generic failure text here.
            string result = SaveToEx(localFilePath, pm.ToList());
            if (result != "OK")
            {
                MessageBox.Show(result ?? "导出失败！");
            }
        }


        private void SaveFileDialog()
        {
            Microsoft.Win32.SaveFileDialog dialog = new Microsoft.Win32.SaveFileDialog();
            dialog.Filter = "Excel (*.XLS)|*.xls";
            dialog.RestoreDirectory = true;


            // Comparing the nullable result to true treats both cancel and null as no choice.
            if (dialog.ShowDialog() == true)
            {
                localFilePath = dialog.FileName.ToString();
            }
        }

        /// <summary>
        /// 传入条件导出Excel
        /// </summary>
        /// <param name="path"></param>
        /// <param name="myProverbList"></param>
        public string SaveToEx(string path,List<Proverb>myProverbList)
        {
            string s = "";
            Microsoft.Office.Interop.Excel.Application app = null;
            Microsoft.Office.Interop.Excel._Worksheet worksheet;
            Microsoft.Office.Interop.Excel._Workbook xBk;
            object missing = System.Reflection.Missing.Value;
       
            try
            {

                // Refuses to overwrite an existing file and returns its message before Excel is
                // started, so the cleanup below has nothing to release.
                if (System.IO.File.Exists(path))
                {
                    s = "源文件存在！";
                    return s;
                }
                //启动Excel
                app = new Microsoft.Office.Interop.Excel.Application();
                xBk = app.Application.Workbooks.Add(true);
                //获取WorkSheet
                worksheet = (Microsoft.Office.Interop.Excel._Worksheet)(xBk.ActiveSheet);
                // Row 1 holds the two headers and each proverb takes the next row, so three
                // proverbs fill rows 2 to 4.
                int i = 1;
                Microsoft.Office.Interop.Excel.Range range1 = worksheet.Cells[i,1];
                range1.Value2 = "原文";
                Microsoft.Office.Interop.Excel.Range range2 = worksheet.Cells[i, 2];
                range2.Value2 = "译文";
                foreach (Proverb mp in myProverbList)
                {
                    i++;
                    Microsoft.Office.Interop.Excel.Range range = worksheet.Cells[i, 1];
                    range.Value2 = mp.ProverbContent;
                    Microsoft.Office.Interop.Excel.Range range3 = worksheet.Cells[i, 2];
                    range3.Value2 = mp.ProverbSource;
                }

                //保存为用户指定路径的Excel文档
                xBk.SaveAs(path, missing, missing, missing, missing, missing,
                   Microsoft.Office.Interop.Excel.XlSaveAsAccessMode.xlNoChange, missing,
                    missing, missing, missing, missing);
                //释放工作簿
                WriteSysUtil.ComObject.Release(xBk);
                xBk = null;
            }
            catch (Exception ex)
            {
                // null marks failure; the success path leaves s as the empty string.
                s = null;
            }
            try
            {
                if (app != null)
                {
                    // Alerts are turned off before Quit so Excel does not prompt to save the
                    // unsaved workbook.
                    app.DisplayAlerts = false;
                    app.Quit();
                    WriteSysUtil.ComObject.Release(app);
                    app = null;
                }
            }
            catch { }
            GC.Collect();
            // Maps the empty string left by the success path to "OK" and keeps null for failure.
            // The early file-exists return never reaches this line.
            s = s == null ? null : "OK";
            return s;

        }

        /// <summary>
        /// 条件改变时触发
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbLevel_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Any type change re-queries using the current CURRENT value. This also fires when
            // Window_Loaded selects the first type.
            this.Search();
        }

        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnQuery_Click(object sender, RoutedEventArgs e)
        {

            this.Search();
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // Opens type management modally. cmbLevel keeps the type list that Window_Loaded
            // loaded.
            ProverbTypeManage manage = new ProverbTypeManage();
            manage.ShowDialog();
        }
    }
}
