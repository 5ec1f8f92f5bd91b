/*
 * Manages a teacher's essays through a paged, filterable grid backed by a WCF service, with
 * dialogs to view, add, modify and delete essays, and Excel import and export through Office COM
 * interop. Every grid reload goes through Search, which builds a filter from the two title boxes
 * and the theme combo and a page from CURRENT. QueryMethod then calls the service and writes the
 * page the service reports back into CURRENT. Loading the window binds themes before the first
 * search, so the theme filter is in place when rows are first fetched. Import adds rows to the
 * service one at a time, and export writes a theme's matching essays to a new .xls file in the
 * column layout that import reads.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Office.Interop.Excel;
using WriteSysEntity.DB;
using System.Diagnostics;

using WriteSysUtil;
using WriteSys.WriteSysService;

namespace WriteSys.WriteTeacher.Essay
{
    public partial class EssayManage : System.Windows.Window
    {
        /// <summary>
        /// Service client created once in the constructor and shared by every handler, so all calls
        /// from this window go through the same client.
        /// </summary>
        private WriteSysServiceClient myWriteSysService = null;
        /// <summary>
        /// Zero-based page index. Up and Next change it before Search(1) reads it, and QueryMethod
        /// replaces it with the page the service returns.
        /// </summary>
        public int CURRENT = 0;
        /// <summary>
        /// Written by SaveFileDialog only when the user confirms, and read by Export_Click right
        /// after the dialog closes.
        /// </summary>
        private string localFilePath;
        /// <summary>
        /// Rows of the page last loaded by QueryMethod, bound to the grid.
        /// </summary>
        private List<EssayEntity> Y_data2;
        
        public EssayManage()
        {
            this.InitializeComponent();
            // The client must exist before Window_Loaded, because the load handler queries themes
            // and essays straight away.
            myWriteSysService = WcfManager.GetWriteSysService();
        }

        /// <summary>
        /// Fills the theme combo. If the service call throws, the error is swallowed and the combo
        /// stays empty, so later searches send no theme id.
        /// </summary>
        private void ThemeData()
        {
            try
            {
                WriteSysEntity.DB.Theme[] myTheme = myWriteSysService.GetAllThemeByEssay();
                cmbTheme.ItemsSource = myTheme;
                if (myTheme.Count() > 0)
                {
                    // Selecting the first theme raises cmbTheme_SelectionChanged, which runs
                    // Search(0), so the grid is already filtered by this theme.
                    cmbTheme.SelectedIndex = 0;
                }
            }
            catch (Exception)
            {
            }
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            ThemeData();//主题数据绑定
            // Runs after ThemeData so the combo's selected theme is part of the filter. Page 0 is
            // forced.
            Search(0);
        }

        private void dgEssay_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            // The header counts from 1 within the current page only. The third row of any page
            // shows 3, whatever the page number.
            e.Row.Header = e.Row.GetIndex() + 1;
        }

        private void btnEssayDetail_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                EssayEntity myEssayEntity = dgEssay.SelectedItem as EssayEntity;
                if (myEssayEntity != null)
                {
                    // Fetches the stored essay by id rather than reusing the grid row. A selection
                    // that is not an EssayEntity, such as rows shown after an import, makes this
                    // handler do nothing.
                    WriteSysEntity.DB.Essay tempEssay = myWriteSysService.GetEssayByEssayId(myEssayEntity.EssayId);
                    AddEssay frm = new AddEssay();
                    // The dialog gets windowType 1 here and 2 in the modify handler. No
                    // ChangeTextEvent handler is attached, so closing this dialog never reloads
                    // the grid.
                    frm.windowType = 1;
                    frm.tempEssay = tempEssay;
                    frm.Owner = this;
                    frm.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                WriteSysUtil.WriteSysLog.PrintLog(ex.Message, "btnEssayDetail_Click", "EssayManage");
            }
        }

        private void btnModifyEssay_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                EssayEntity myEssayEntity = dgEssay.SelectedItem as EssayEntity;
                if (myEssayEntity != null)
                {
                    // Unlike the detail view, the essay is rebuilt from the grid row's fields, so
                    // only the fields copied here reach the dialog. The current teacher's id from
                    // settings is stamped as SysUserID.
                    WriteSysEntity.DB.Essay tempEssay = new WriteSysEntity.DB.Essay();
                    tempEssay.EssayID = myEssayEntity.EssayId;
                    tempEssay.ThemeId = myEssayEntity.ThemeId;
                    tempEssay.EssayEngTitle = myEssayEntity.EssayEngTitle;
                    tempEssay.EssayEngContent = myEssayEntity.EssayEngContent;
                    tempEssay.EssayChnTitle = myEssayEntity.EssayChnTitle;
                    tempEssay.EssayChnContent = myEssayEntity.EssayChnContent;
                    tempEssay.EssayDesc = myEssayEntity.EssayDesc;
                    tempEssay.Mem = myEssayEntity.Mem;
                    tempEssay.SysUserID = Properties.Settings.Default.teaId;

                    AddEssay frm = new AddEssay();
                    frm.windowType = 2;
                    frm.tempEssay = tempEssay;
                    // When the dialog raises ChangeTextEvent, the grid reloads at the current
                    // page.
                    frm.ChangeTextEvent += new AddEssay.ChangeDataGridHandler(frm_ChangeTextEvent);
                    frm.Owner = this;
                    frm.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                WriteSysUtil.WriteSysLog.PrintLog(ex.Message, "btnModifyEssay_Click", "EssayManage");
            }
        }

        private void btnDelEssay_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                EssayEntity myEssayEntity = dgEssay.SelectedItem as EssayEntity;
                ///作文的主键会自动设置为EssayId,而不是EssayID
                if (myEssayEntity != null)
                {
                    // Deletes by the row's id. On success Search(1) reloads the same page number,
                    // and QueryMethod takes whatever page the service then reports.
                    if (myWriteSysService.DelEssay(myEssayEntity.EssayId))
                    {
                        MessageBox.Show("删除成功！");
                        Search(1);
                    }
                    else
                        MessageBox.Show("删除失败！");
                }
            }
            catch (Exception ex)
            {
                WriteSysUtil.WriteSysLog.PrintLog(ex.Message, "btnDelEssay_Click", "EssayManage");
            }
        }

        private void btnGo_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Search(2) reads the typed page number. Non-numeric text makes Convert.ToInt32
                // throw, and the empty catch leaves the grid unchanged.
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
                // No lower bound is checked here. The value passes to the service, and QueryMethod
                // stores the page the service reports.
                CURRENT--;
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
                // No upper bound is checked here either. The service's reported page becomes the
                // new CURRENT.
                CURRENT++;
                Search(1);
            }
            catch (Exception)
            {
            }
        }

        private void btnAdd_Click(object sender, RoutedEventArgs e)
        {
            // There is no try block here, so an exception from the dialog goes up to the WPF
            // dispatcher.
            AddEssay frm = new AddEssay();
            frm.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            frm.Owner = this;
            frm.ChangeTextEvent += new AddEssay.ChangeDataGridHandler(frm_ChangeTextEvent);
            frm.ShowDialog();
        }

        /// <summary>
        /// 改变dataGrid的委托
        /// </summary>
        /// <param name="text"></param>
        private void frm_ChangeTextEvent(bool text)
        {

            // The bool argument is ignored. Any raise of the event reloads the current page.
            Search(1);
        }

        //导入
        private void Import_Click(object sender, RoutedEventArgs e)
        {
            Microsoft.Win32.OpenFileDialog myFD = new Microsoft.Win32.OpenFileDialog();
            myFD.Filter = "Excel (*.XLS)|*.xls";  
          
            try
            {
                // ShowDialog returns a nullable bool. Value is true only when the user picked a
                // file.
                if (myFD.ShowDialog().Value)
                {
                    string myFileName = myFD.FileName;
                    List<WriteSysEntity.DB.Essay> tempEssayList = null;
                    // Any exception that ExcelEssay passes on, including one raised after some
                    // rows were already added, is caught by the outer catch and shown as a
                    // file-open error.
                    tempEssayList = ExcelEssay(myFileName);
                    try
                    {
                        // The grid now holds Essay objects, not EssayEntity rows. The detail,
                        // modify and delete handlers find no EssayEntity selection until a search
                        // reloads the grid.
                        dgEssay.ItemsSource = tempEssayList;
                        MessageBox.Show("导入成功！");
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("导入失败！");
                        Debug.WriteLine(ex.Message);
                    }

                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("打开Excel文件出错");
                Debug.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Reads the first worksheet of the file and adds each row not already on the server as a
        /// new essay. It returns the server's full essay list as fetched after the last row. If the
        /// loop never runs, it returns the empty list created at the start. COM objects are
        /// released in the finally block whether or not reading succeeds.
        /// </summary>
        public List<WriteSysEntity.DB.Essay> ExcelEssay(string fileName)
        {
            List<WriteSysEntity.DB.Essay> tempEssayList = new List<WriteSysEntity.DB.Essay>();
            Microsoft.Office.Interop.Excel.Application oXL = null;
            Microsoft.Office.Interop.Excel.Workbooks oWBs = null;
            Microsoft.Office.Interop.Excel.Workbook oWB = null;
            Microsoft.Office.Interop.Excel.Worksheet oSheet = null;
            Microsoft.Office.Interop.Excel.Range oRng = null;
            WriteSysEntity.DB.Essay MyEssay = null;
            // Missing.Value fills the optional COM parameters so Excel uses its defaults.
            object missValue = System.Reflection.Missing.Value;

            try
            {
                #region//打开excel
                //引用式访问COM组件：
                oXL = new Microsoft.Office.Interop.Excel.Application();
                oXL.UserControl = true;//允许操作Excel应用程序

                oXL.DisplayAlerts = false;//不显示系统消息，这样可以把打开excel文件的确认信息窗口关闭
                oXL.Application.Workbooks.Open(fileName,
                    missValue, missValue, missValue, missValue,
                    missValue, missValue, missValue, missValue, missValue,
                    missValue, missValue, missValue, missValue, missValue);
                oWBs = oXL.Workbooks;                                               //列出所有打开的工作簿
                // The return value of Open is not kept, so the workbook is taken back from the
                // collection. In this new Excel instance, item 1 is the file just opened.
                oWB = (Microsoft.Office.Interop.Excel.Workbook)oWBs.get_Item(1);    //打开工作簿,1代表的是第一个工作簿
                oSheet = (Microsoft.Office.Interop.Excel.Worksheet)oWB.Worksheets.get_Item(1);   //只读取第一个工作表
                // UsedRange sets the row count. For example, data in rows 1 to 40 gives 40
                // iterations.
                int iRows = oSheet.UsedRange.Rows.Count;      //行数
                int iCols = oSheet.UsedRange.Columns.Count;   //列数
                #endregion
                try
                {
                    #region//操作&处理数据
                    // Every used row from row 1 is read as an essay, so no header row is skipped.
                    // Columns are 1 English title, 2 Chinese title, 3 theme name, 5 description
                    // and 6 memo. Column 4 is never read. The file holds no essay text, so the
                    // English content, which the model requires, is left empty.
                    for (int i = 1; i <= iRows; i++)
                    {
                        string userName = oSheet.Cells[i, 1].Text.ToString();
                        MyEssay = new WriteSysEntity.DB.Essay();
                        MyEssay.EssayEngTitle = oSheet.Cells[i, 1].Text.ToString().Trim();
                        MyEssay.EssayChnTitle = oSheet.Cells[i, 2].Text.ToString().Trim();
                        MyEssay.EssayEngContent = "";
                        string categoryName = oSheet.Cells[i, 3].Text.ToString().Trim();
                        // The theme list is fetched again for every row. Matching is by exact,
                        // case-sensitive ThemeName against the trimmed cell text.
                        var themeSource = myWriteSysService.GetAllTheme().ToList();
                        if (themeSource.Count > 0)
                        {
                            // If no theme has this name, the row keeps no theme and the loop goes on.
                            var tempTheme = themeSource.Where(d => d.ThemeName == categoryName).FirstOrDefault();
                            if (tempTheme != null)
                                MyEssay.ThemeId = tempTheme.ThemeId;
                        }
                        MyEssay.EssayDesc = oSheet.Cells[i, 5].Text.ToString().Trim();
                        MyEssay.Mem = oSheet.Cells[i, 6].Text.ToString().Trim();
                        MyEssay.RecTime = DateTime.Now;
                        //判断这个记录是否存在
                        var essayResults = myWriteSysService.GetAllEssay().ToList().Where(m => m.EssayEngTitle == MyEssay.EssayEngTitle).ToList();
                        if (essayResults.Count > 0)
                        {
                            // The full list is fetched again after every row, so the return
                            // matches the server.
                            tempEssayList = myWriteSysService.GetAllEssay().ToList();
                            continue;
                        }
                        else
                        {
                            // The add result is not checked, so a failed add looks the same as a
                            // success in the returned list.
                            bool result = myWriteSysService.AddEssay(MyEssay);
                            tempEssayList = myWriteSysService.GetAllEssay().ToList();

                        }
                    }
                #endregion
                }
                catch (Exception ex)
                {
                    // Rows added before the failure remain; the error is passed on to the caller.
                    throw;
                }
            }
            finally
            {
                #region//释放资源
                // Each nested check releases only the objects that were actually obtained, from
                // the innermost outward: range, sheet, workbook, workbook collection, then the
                // application.
                if (oXL != null)
                {
                    if (oWBs != null)
                    {
                        #region 释放oRng对象
                        if (oWB != null)
                        {
                            if (oSheet != null)
                            {
                                if (oRng != null)
                                {
                                    WriteSysUtil.ComObject.Release(oRng);
                                    oRng = null;
                                }
                                //释放oSheet对象
                                WriteSysUtil.ComObject.Release(oSheet);
                                oSheet = null;
                            }
                            // The workbook is closed without saving, so the imported file is never
                            // modified.
                            oWB.Close(false, missValue, missValue);
                            WriteSysUtil.ComObject.Release(oWB);
                            oWB = null;
                        }
                        #endregion
                        #region 关闭oWBs对象
                        oWBs.Close();
                        WriteSysUtil.ComObject.Release(oWBs);
                        oWBs = null;
                        #endregion
                    }
                    #region 释放oXL对象
                    oXL.Application.Workbooks.Close();
                    oXL.Quit();
                    WriteSysUtil.ComObject.Release(oXL);     //释放对象，必须释放，否则会不定时出现残留进程               
                    oXL = null;
                    // Collecting after the release lets any leftover runtime-callable wrappers be
                    // finalized, so the Excel process can exit.
                    GC.Collect();
                    #endregion
                }
                #endregion
            }
            return tempEssayList;
        }

        //导出
        private void Export_Click(object sender, RoutedEventArgs e)
        {
            // The same title texts as the grid filter are sent to the service, and the theme
            // filter is then applied on the client.
            string txtEnglish = txtEnglishTitle.Text.ToString();
            string txtChinese = txtChineseTitle.Text.ToString();

            var myTheme = cmbTheme.SelectedItem as WriteSysEntity.DB.Theme;

            // With no theme selected, the export does nothing and shows no message.
            if (myTheme != null)
            {
                List<WriteSysEntity.DB.Essay> tempEssays = myWriteSysService.GetEssayByStringCondition(txtEnglish, txtChinese).Where(p => p.ThemeId == myTheme.ThemeId).ToList();
                // localFilePath is cleared first, so a cancelled dialog exports nothing.
                localFilePath = null;
                SaveFileDialog();
                if (localFilePath != null)
                {
                    string result = SaveToEx(localFilePath, tempEssays,myTheme.ThemeName);
                    if (result == null)
                        MessageBox.Show("导出失败！");
                    else if (result != "OK")
                        MessageBox.Show(result);
                    else
                        MessageBox.Show("导出成功！");
                }
            }

        }

        /// <summary>
        /// Returns "OK" on success, a message when the target file already exists, or null when any
        /// step throws after logging it. The caller picks its message box from these three
        /// outcomes.
        /// </summary>
        public string SaveToEx(string path, List<WriteSysEntity.DB.Essay> myEssayList,string ThemeName)
        {
            string str = "";
            Microsoft.Office.Interop.Excel.Application objExcel = null;
            Microsoft.Office.Interop.Excel._Worksheet objSheet;
            Microsoft.Office.Interop.Excel._Workbook objBook;
            Object Nothing = Missing.Value;
            try
            {
                // An existing file is never overwritten. The early return still runs the finally
                // block, where objExcel is null, so only GC.Collect runs.
                if (System.IO.File.Exists(path))
                {
                    //如果要保存的excel文件已经存在，则不保存
                    str = "源文件存在！";
                    return str;
                }

                //生成Excel工作表
                objExcel = new Microsoft.Office.Interop.Excel.Application();
                objBook = objExcel.Application.Workbooks.Add(true);
                objSheet = (Microsoft.Office.Interop.Excel._Worksheet)objBook.ActiveSheet;

                // Rows start at 1 with no header row, matching the importer, which reads from row
                // 1. An empty list still saves a blank workbook and returns "OK".
                int i = 0;
                Range myRange;
                foreach (WriteSysEntity.DB.Essay item in myEssayList)
                {
                    i++;
                    myRange = (Range)objSheet.Cells[i, 1];
                    myRange.Value2 = item.EssayEngTitle;
                     myRange=(Range)objSheet.Cells[i,2];
                     myRange.Value2 =item.EssayChnTitle;
                    myRange = (Range)objSheet.Cells[i, 3];
                    // Every row gets the theme name passed in rather than the essay's own theme.
                    // The selected theme and the filter are the same, so these match.
                    myRange.Value2 = ThemeName;
                    myRange = (Range)objSheet.Cells[i, 4];
                    // Essays saved without an article type leave column 4 empty.
                    myRange.Value2 = item.ArticleType == null ? "" : item.ArticleType.ArticleTypeName;
                    myRange=(Range)objSheet.Cells[i,5];
                    myRange.Value2 =item.EssayDesc;
                    myRange=(Range)objSheet.Cells[i,6];
                    myRange.Value2 =item.Mem;
                }
          
                // Saved with xlNoChange access mode, keeping the workbook's current access mode.
                objBook.SaveAs(path,
                              Nothing, Nothing, Nothing, Nothing, Nothing,
                              XlSaveAsAccessMode.xlNoChange,
                              Nothing, Nothing, Nothing, Nothing, Nothing);

                WriteSysUtil.ComObject.Release(objBook);
                objBook = null;
            }
            catch (Exception ex)
            {
                WriteSysUtil.WriteSysLog.PrintLog(ex.Message, "SaveToEx", "EssayManage");
                return null;
            }
            finally
            {

                try
                {
                    if (objExcel != null)
                    {
                        // Alerts are turned off before Quit so Excel does not show a prompt that
                        // would block the quit. Errors while quitting are swallowed so the
                        // method's result is kept.
                        objExcel.DisplayAlerts = false;
                        objExcel.Quit();
                        WriteSysUtil.ComObject.Release(objExcel);
                        objExcel = null;
                    }
                }
                catch
                {
                }

                GC.Collect();

            }


            //返回成功标志
            str = "OK";
            return str;

        }

        private void SaveFileDialog()
        {
            //使用SaveFileDialog类保存文件
            Microsoft.Win32.SaveFileDialog dlg = new Microsoft.Win32.SaveFileDialog();
            dlg.Filter = "Excel (*.XLS)|*.xls";  //设置文件类型 
            dlg.RestoreDirectory = true;
            // ShowDialog returns a nullable bool. Comparing with true treats cancel and null
            // alike, so localFilePath stays unchanged.
            if (dlg.ShowDialog()==true)
            {
                localFilePath = dlg.FileName.ToString() ;   //设置保存的文件名

            }
        }

        /// <summary>
        /// 前台开始搜索 0表示无Page的参数  1表示以前页面的Page 2表示新页面的Page
        /// </summary>
        /// <param name="num"></param>
        public void Search(int num)
        {
            WriteSysUtil.PageInfo page = new WriteSysUtil.PageInfo();
            WriteSysUtil.EssayFilter filter = new WriteSysUtil.EssayFilter();

            // The filter is rebuilt from the current controls on every call, so typed titles take
            // effect on any reload, not just Query.
            filter.ETitle = txtEnglishTitle.Text.ToString();
            filter.CTitle = txtChineseTitle.Text.ToString();
            WriteSysEntity.DB.Theme myTheme = cmbTheme.SelectedItem as WriteSysEntity.DB.Theme;
            if (myTheme != null)
            {
                filter.ThemeId = myTheme.ThemeId;
            }

            // A fixed page size of 22 rows is sent with every query.
            page.PageSize = 22;
            if (num == 0)
            {
                CURRENT = 0;
            }
            if (num == 2)
            {
                if (tbxPageNum.Text != null && !String.Empty.Equals(tbxPageNum.Text))
                {
                    // The typed number is one-based. For example, typing 3 sets CURRENT to 2.
                    // Empty text leaves CURRENT as it was, which is the same as Search(1).
                    CURRENT = Convert.ToInt32(tbxPageNum.Text.ToString()) - 1;
                }
            }
            page.CurrentPage = CURRENT;
            QueryMethod(filter, page);
        }

        public void QueryMethod(WriteSysUtil.EssayFilter filter, WriteSysUtil.PageInfo page)
        {
            WriteSysUtil.PageInfo myPage = new WriteSysUtil.PageInfo();
            // The service fills myPage with the total page count and the page it actually served.
            // Those values, not the requested ones, drive the labels and CURRENT.
            Y_data2 = myWriteSysService.getEssayEntityByPageManage(out myPage, filter, page).ToList();
            CURRENT = myPage.CurrentPage;
            tbkTotal.Text = myPage.PageNum.ToString();

            if (myPage.PageNum != 0)
            {
                // The page label is one-based. For example, a served page of 4 shows 5 next to the
                // total.
                tbkCurrentsize.Text = (myPage.CurrentPage + 1).ToString();
            }
            else
            {
                // With no pages, the served page is shown without adding one. A page of 0 shows 0
                // of 0.
                tbkCurrentsize.Text = myPage.CurrentPage.ToString();
            }
            // Clearing the source first makes the grid drop its old rows before binding the new
            // page.
            dgEssay.ItemsSource = null;
            dgEssay.ItemsSource = Y_data2;
        }

        private void btnQuery_Click(object sender, RoutedEventArgs e)
        {
            Search(1);

        }

        public void Refresh()
        {
            // Public entry point for reloading the current page with the current filter. It
            // behaves the same as the Query button.
            Search(1);
        }

        private void cmbTheme_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Changing the theme restarts at page 0, because the old page number may not exist
            // under the new filter.
            Search(0);
        }
    }
}
