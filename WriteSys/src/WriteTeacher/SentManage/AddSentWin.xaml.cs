/*
 * Keeps a sentence library through a WCF service. The window lists themes with checkboxes, adds or
 * edits a source sentence with its translation, pages through search results, deletes rows, and
 * moves sentences in and out of .xls files through Excel automation. The checked themes drive
 * three paths: a manual add inserts one record per checked theme, an import inserts every sheet
 * row once per checked theme, and a search filters by the same set. Paging state lives in CURRENT
 * (zero-based) and maxNum; Search reads CURRENT, and QueryMethod overwrites both from the
 * service's reply. Clicking a row's update link stores its SentLib in the static upDateEntity and
 * starts edit mode, which cancel resets. Export writes only the page now bound to the sentence
 * grid, in the two-column layout that import reads back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using WriteSys.WriteSysService;
using WriteSysEntity.DB;
using System.ServiceModel;
using WriteSysUtil;

namespace WriteSys.WriteTeacher.SentManage
{
    /// <summary>
    /// 句子管理添加
    /// </summary>
    public partial class AddSentWin : Window
    {
        /// <summary>
        /// WCF客户端
        /// </summary>
        WriteSysServiceClient myWriteSysService = null;
        /// <summary>
        /// 单页面显示行数
        /// </summary>
        protected const int Num = 18;
        
        /// <summary>
        /// 当前页数
        /// </summary>
        public int CURRENT = 0;
        
        /// <summary>
        /// 总页数
        /// </summary>
        public int maxNum = 0;
        
        /// <summary>
        /// 查询结果列表
        /// </summary>
        private List<SentLib> Y_data;
        
        /// <summary>
        /// 存储修改对象
        /// </summary>
        private static SentLib upDateEntity = null;

        /// <summary>
        /// Excel导出到本地的路径
        /// </summary>
        string localFilePath;

        public AddSentWin()
        {
            // The XAML controls must exist before any handler runs, so InitializeComponent comes
            // first; the WCF client is then created once and shared by every service call in the
            // window.
            InitializeComponent();
            myWriteSysService = WcfManager.GetWriteSysService(); 
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Any failure while loading themes is swallowed here and in ThemeData, so the window
            // still opens with an empty theme grid.
            try
            {
                ThemeData();//加载主题
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// 加载数据
        /// </summary>
        private void ThemeData()
        {
            try
            {
                // The returned array is bound directly, so the grid rows are Theme objects; the
                // add, search and import loops cast rows back to Theme to read ThemeId.
                Theme[] b = myWriteSysService.GetAllTheme();//获取主题
                dgTheme.ItemsSource = b;//显示主题
            }
            catch (Exception)
            {
            }
        }
        
        /// <summary>
        /// 给主题表格绑定序号
        /// </summary> 
        private void dgTheme_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            // GetIndex is zero-based, so the header shows 1-based numbers: the first row shows 1.
            e.Row.Header = e.Row.GetIndex() + 1;
        }

        /// <summary>
        /// 点击查询按钮。
        /// </summary> 
        private void btnSearch_Click(object sender, RoutedEventArgs e)
        {
            // The search always starts from the current value of CURRENT, so after paging to page
            // 3 a new keyword is first queried on page 3; QueryMethod then stores whichever page
            // the service reports back.
            Search();
        }
      
        /// <summary>
        /// 添加
        /// </summary> 
        private void btnAddSent_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The check uses trimmed text, but the record below stores the untrimmed text as
                // typed.
                if (txtSrcText.Text.Trim() == "")
                {
                    MessageBox.Show("原文不能为空!");
                    return;
                }
                if (txtTransSent.Text.Trim() == "")
                {
                    MessageBox.Show("译文不能为空!");
                    return;
                }
                int chkNum = 0;
                int iNum = 0;
                // Every theme row is visited. Its checkbox is found by name inside the cell
                // template of the first column, so that column must be a template column holding a
                // control named cBoxSelectedEx.
                for (int i = 0; i < dgTheme.Items.Count; i++)
                {
                    var dataGridRow = dgTheme.Items[i];
                    //取得行上特定的列
                    var templateColumn = dgTheme.Columns[0] as DataGridTemplateColumn;
                    var cellContent = dgTheme.Columns[0].GetCellContent(dataGridRow);
                    //得到列中控件，在这里就可以取得其中的控件的值或相关属性值了
                    var checkbox = templateColumn.CellTemplate.FindName("cBoxSelectedEx", cellContent) as CheckBox;
                    if (checkbox.IsChecked == true)
                    {
                        chkNum++;
                        //获取当前行
                        Theme info = dgTheme.Items[i] as Theme;
                        if (info != null)
                        {
                            SentLib entity = new SentLib();
                            entity.SrcSent = txtSrcText.Text;
                            entity.Meaning = txtTransSent.Text;
                            entity.ThemeId = info.ThemeId;
                            entity.RecTime = DateTime.Now;
                            // This local Num holds the insert result and hides the page-size
                            // constant inside this block. Only a result of exactly 1 counts as
                            // success.
                            int Num = myWriteSysService.InsertSentLib(entity);
                            if (Num == 1)
                            {
                                iNum++;//计数
                            }
                        }
                    }
                }
                // The test comes after the loop, so with no theme checked nothing has been
                // inserted and only the prompt appears.
                if (chkNum == 0)
                {
                    MessageBox.Show("请选择主题！");
                    return;
                }
                // Success needs every checked theme's insert to return 1. For example, with 3
                // themes checked and 2 inserts returning 1, chkNum is 3 and iNum is 2, so the
                // failure message shows even though two inserts reported 1.
                if (chkNum > 0 && chkNum == iNum)
                {
                    MessageBox.Show("添加句子成功!");
                }
                else
                {
                    MessageBox.Show("添加失败！");
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 点击修改按钮。
        /// </summary> 
        private void btnModif_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (txtSrcText.Text.Trim() == "")
                {
                    MessageBox.Show("原文不能为空!");
                    return;
                }
                if (txtTransSent.Text.Trim() == "")
                {
                    MessageBox.Show("译文不能为空!");
                    return;
                }
                // upDateEntity is set only by the row update link. If no row was chosen, it is
                // null, this assignment throws and the catch shows the failure message. ThemeId
                // and SentLibID keep the values the record was loaded with.
                upDateEntity.SrcSent = txtSrcText.Text;
                upDateEntity.Meaning = txtTransSent.Text;
                upDateEntity.RecTime = DateTime.Now;
                // The sentence grid is not re-queried after the update, and edit mode stays on
                // until cancel is clicked.
                myWriteSysService.UpdateSentLib(upDateEntity);
            }
            catch (Exception)
            {
                MessageBox.Show("修改失败!");
            }
        }

        /// <summary>
        /// 跳转
        /// </summary>
        private void btnGo_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The box holds a 1-based page number and CURRENT is zero-based. Entering 3 when
                // maxNum is 5 sets CURRENT to 2. A number outside 1..maxNum is ignored, and
                // non-numeric text throws a FormatException that the catch swallows.
                if (int.Parse(tbxPageNum.Text) <= maxNum && int.Parse(tbxPageNum.Text) > 0)
                {
                    CURRENT = int.Parse(tbxPageNum.Text) - 1;
                    Search();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 点击上一页。
        /// </summary>        
        private void btnUp_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // At page 0 the click does nothing, so CURRENT never goes negative.
                if (CURRENT > 0)
                {
                    CURRENT--;
                    Search();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 点击下一页。
        /// </summary>         
        private void btnNext_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // CURRENT + 1 is the 1-based page number, so the move is allowed only while it is
                // below the page count. With maxNum 4 and CURRENT 3 (page 4) nothing happens.
                // Unlike the other paging handlers, errors here are rethrown.
                if (CURRENT + 1 < maxNum)
                {
                    CURRENT += 1;
                    Search();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 分页查询句子
        /// </summary> 
        public void Search()
        {
            // One keyword fills both SrcSent and Meaning, so a single search text is sent as the
            // filter for the source sentence and for the translation alike.
            SentLibFilter entity = new SentLibFilter();
            entity.SrcSent = txtKeySent.Text;
            entity.Meaning = txtKeySent.Text;
            List<int?> themeList = new List<int?>();
            // The same checkbox lookup as in adding collects the ThemeId of each checked theme.
            // With none checked, the list sent is empty.
            for (int i = 0; i < dgTheme.Items.Count; i++)
            {
                var dataGridRow = dgTheme.Items[i];
                //取得行上特定的列
                var templateColumn = dgTheme.Columns[0] as DataGridTemplateColumn;
                var cellContent = dgTheme.Columns[0].GetCellContent(dataGridRow);
                //得到列中控件，在这里就可以取得其中的控件的值或相关属性值了
                var checkbox = templateColumn.CellTemplate.FindName("cBoxSelectedEx", cellContent) as CheckBox;
                if (checkbox.IsChecked == true)
                {
                    //获取当前行
                    Theme info = dgTheme.Items[i] as Theme;
                    if (info != null)
                    {
                        themeList.Add(info.ThemeId);
                    }
                }
            }
            entity.ThemeList = themeList;
            PageInfo page = new PageInfo();
            // Search has no try block, so a service or lookup failure propagates to the calling
            // handler, which decides whether it is swallowed or rethrown.
            page.PageSize = Num;
            page.CurrentPage = CURRENT;
            QueryMethod(entity, page);
        }

        /// <summary>
        /// 第一种查询方式
        /// </summary> 
        public void QueryMethod(SentLibFilter filter, PageInfo page)
        {
            PageInfo page1 = new PageInfo();
            // The out argument replaces page1, so the PageInfo created above is never used; the
            // service's returned PageInfo supplies the page count and the page it actually served.
            Y_data = myWriteSysService.getSentLibByPageOrTheme(out page1, filter, page).ToList();
            // Taking CurrentPage from the reply keeps CURRENT on the page the service served,
            // which can differ from the page requested.
            CURRENT = page1.CurrentPage;
            tbkTotal.Text = page1.PageNum.ToString();
            maxNum = page1.PageNum;
            // The service page is zero-based, so one is added for display: CurrentPage 0 shows 1.
            tbkCurrentsize.Text = (page1.CurrentPage + 1).ToString();
            // The source is cleared before rebinding so the grid drops its previous rows. Sorting
            // by SentLibID orders only the 18 or fewer rows of this page, not the whole result.
            dgSent.ItemsSource = null;
            dgSent.ItemsSource = Y_data.OrderBy(p => p.SentLibID);//ID排序

        }

        /// <summary>
        /// 鼠标左击button（修改符合条件的句子）
        /// </summary>       
        private void tbUpdate_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            try
            {
                // The clicked TextBlock sits in a grid row, so its DataContext is that row's
                // SentLib. It is kept in the static field, which every instance of this window
                // shares.
                TextBlock txbUpdate = sender as TextBlock;
                upDateEntity = txbUpdate.DataContext as SentLib;
                // Trim throws if either text is null; the catch then swallows it, leaving the
                // editor unchanged or partly filled.
                txtSrcText.Text = upDateEntity.SrcSent.Trim();//显示原文
                txtTransSent.Text = upDateEntity.Meaning.Trim();//显示译文
                // Only one of the two buttons is visible at a time: Add is hidden and Modify shown
                // while a row is being edited.
                btnAddSent.Visibility = Visibility.Hidden;
                btnModif.Visibility = Visibility.Visible;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 鼠标左击button（删除符合条件的句子）
        /// </summary>      
        private void tbDelete_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            try
            {
                TextBlock txbDelete = sender as TextBlock;
                SentLib entity = txbDelete.DataContext as SentLib;
                // The delete is keyed only by SentLibID and happens without confirmation; Search
                // then reloads the current page so the removed row disappears.
                myWriteSysService.DeleteSentLib(entity.SentLibID);
                Search();
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// 点击取消。执行重填操作。
        /// </summary>         
        private void btnCan_Click(object sender, RoutedEventArgs e)
        {

            // Clearing upDateEntity, the text boxes and the button state returns the window to add
            // mode.
            upDateEntity = null;
            txtSrcText.Text = "";
            txtTransSent.Text = "";
            btnAddSent.Visibility = Visibility.Visible;
            btnModif.Visibility = Visibility.Hidden;

        }

        /// <summary>
        /// 关闭
        /// </summary> 
        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// 点击Excel导入。
        /// </summary> 
        private void Import_Click(object sender, RoutedEventArgs e)
        {
            Microsoft.Win32.OpenFileDialog dlg = new Microsoft.Win32.OpenFileDialog();
            dlg.Filter = "Excel (*.XLS)|*.xls";
            try
            {
                // ShowDialog returns a nullable bool that is false on cancel, so a cancelled
                // dialog skips the import without a message.
                if (dlg.ShowDialog().Value)
                {
                    string filename = dlg.FileName;
                    try
                    {
                        // Any exception from reading the workbook or inserting rows reaches the
                        // inner catch and shows the import failure message. Rows inserted before
                        // the failure stay in the library.
                        ExcelWriteFormat(filename);//打开Excel句子库

                        Search();
                        MessageBox.Show("导入成功！");
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("导入失败！");
                    }
                }
            }
            catch (Exception ex1)
            {
                MessageBox.Show("打开Excel文件出错");
            }

        }

        /// <summary>
        /// 打开Excel文件,读取句子写入句子库.
        /// </summary>
        /// <param name="fileName"></param>
        public void ExcelWriteFormat(string fileName)
        {
            // The Excel objects are declared before the try so the finally block can see which
            // ones were created and release them in reverse order.
            SentLib entity = null;
            Microsoft.Office.Interop.Excel.Application xlApp = null;
            Microsoft.Office.Interop.Excel.Workbooks xlWbs = null;
            Microsoft.Office.Interop.Excel.Workbook xlWb = null;
            Microsoft.Office.Interop.Excel.Worksheet shSheet = null;
            Microsoft.Office.Interop.Excel.Range rgRange = null;
            System.Object nothing = System.Reflection.Missing.Value;
            try
            {

                //定义变量
                xlApp = new Microsoft.Office.Interop.Excel.Application();
                // DisplayAlerts is turned off so Excel shows no prompts while this code drives it.
                xlApp.UserControl = true;
                xlApp.DisplayAlerts = false;               
                //打开Excel工作簿和工作表
                xlApp.Application.Workbooks.Open(fileName, nothing
                                                                                         , nothing
                                                                                         , nothing
                                                                                         , nothing
                                                                                         , nothing
                                                                                         , nothing
                                                                                         , nothing
                                                                                         , nothing
                                                                                         , nothing
                                                                                         , nothing
                                                                                         , nothing
                                                                                         , nothing
                                                                                         , nothing
                                                                                         , nothing);

                //定义要访问的工作簿
                xlWbs = xlApp.Workbooks;
                //得到要访问的工作簿,指定一个相应的整数,指向相应的工作簿(Excel中工作簿打开是有序的,)
                xlWb = xlWbs[1];
                //得到要访问的工作表
                shSheet = (Microsoft.Office.Interop.Excel.Worksheet)xlWb.Worksheets[1];
                //得到最大行数
                int irowcnt = shSheet.UsedRange.Rows.Count;
                //得到最大列数
                int icolcnt = shSheet.UsedRange.Columns.Count;
                try
                {
                    // The checked themes are found with the same lookup as in adding. With no
                    // theme checked, nothing is inserted and the caller still reports success.
                    for (int i = 0; i < dgTheme.Items.Count; i++)
                    {
                        var dataGridRow = dgTheme.Items[i];
                        //取得行上特定的列
                        var templateColumn = dgTheme.Columns[0] as DataGridTemplateColumn;
                        var cellContent = dgTheme.Columns[0].GetCellContent(dataGridRow);
                        //得到列中控件，在这里就可以取得其中的控件的值或相关属性值了
                        var checkbox = templateColumn.CellTemplate.FindName("cBoxSelectedEx", cellContent) as CheckBox;
                        if (checkbox.IsChecked == true)
                        {
                            //获取当前行
                            Theme info = dgTheme.Items[i] as Theme;
                            if (info != null)
                            {
                                #region 读excel写句子库表
                                // Row 1 is skipped as a header, so rows 2 to the used row count
                                // are read, with column 1 as the source text and column 2 as the
                                // translation, the layout SaveToEx writes. Each checked theme
                                // receives a full copy: 2 themes and 11 used rows give 10 data
                                // rows each, 20 inserts.
                                for (int j = 2; j <= irowcnt; j++)
                                {
                                    entity = new SentLib();
                                    entity.SrcSent = ((Microsoft.Office.Interop.Excel.Range)shSheet.Cells[j, 1]).Text.ToString().Trim();//原文

                                    entity.Meaning = ((Microsoft.Office.Interop.Excel.Range)shSheet.Cells[j, 2]).Text.ToString().Trim();//译文

                                    entity.ThemeId = info.ThemeId;

                                    entity.RecTime = DateTime.Now;

                                    // Frequency starts at 0 for imported rows. The manual add
                                    // leaves it at its default.
                                    entity.Frequency = 0;
                                    // The insert result is not checked, so a rejected row does not
                                    // stop the import or change the message shown.
                                    int iRec = myWriteSysService.InsertSentLib(entity);
                                }
                                #endregion
                            }
                        }
                    }
                }
                catch (Exception)
                {
                    // A bare throw rethrows with the original stack; the finally below still runs
                    // before Import_Click's catch shows the failure.
                    throw;
                }

            }
            finally
            {
                // Cleanup runs innermost first: the sheet, then the workbook, closed without
                // saving, then the workbooks collection and the application. Each object is passed
                // to ComObject.Release and nulled afterwards.
                if (xlApp != null)
                {
                    if (xlWbs != null)
                    {
                        //关闭工作簿

                        if (xlWb != null)
                        {
                            //释放sheet
                            if (shSheet != null)
                            {
                                if (rgRange != null)
                                {
                                    WriteSysUtil.ComObject.Release(rgRange);
                                    rgRange = null;
                                }
                                WriteSysUtil.ComObject.Release(shSheet);
                                shSheet = null;
                            }
                            //关闭xlWb
                            ((Microsoft.Office.Interop.Excel._Workbook)xlWb).Close(false, nothing, nothing);
                            WriteSysUtil.ComObject.Release(xlWb);
                            xlWb = null;

                        }
                        //关闭xlWbs
                        xlWbs.Close();
                        WriteSysUtil.ComObject.Release(xlWbs);
                        xlWbs = null;
                    }
                    // After the workbooks are closed, Quit ends the Excel instance created above.
                    xlApp.Application.Workbooks.Close();
                    //释放xlApp                    
                    xlApp.Quit();
                    WriteSysUtil.ComObject.Release(xlApp);
                    xlApp = null;

                    //强行回收进程
                    GC.Collect();
                }

            }


        }

        /// <summary>
        /// 点击Excel导出。
        /// </summary> 
        private void Export_Click(object sender, RoutedEventArgs e)
        {
            // localFilePath is set only when the save dialog is confirmed. After a cancel it is
            // null and nothing is exported.
            try
            {
                //选择导出路径
                SaveFileDialog();
                // A cancelled save dialog leaves the path null, so the export stops with no
                // message.
                if (string.IsNullOrEmpty(localFilePath))
                {
                    return;
                }
                //生成Excel 
                string msg = SaveToEx(localFilePath);
                // SaveToEx returns "OK" on success, its refusal message when the file already
                // exists, and null on any exception. The null case falls back to the generic
                // failure text.
                if (msg == "OK")
                {
                    MessageBox.Show("导出成功！");
                }
                else
                {
                    MessageBox.Show(msg ?? "导出失败！");
                }
            }
            catch (Exception)
            {

            }

        }

        /// <summary>
        /// 选择导出路径
        /// </summary>
        private void SaveFileDialog()
        {
            //创建保存对话框
            Microsoft.Win32.SaveFileDialog dlg = new Microsoft.Win32.SaveFileDialog();
            dlg.Filter = "Excel (*.XLS)|*.xls";
            dlg.RestoreDirectory = true;
            // The path is reset before the dialog opens, so a path from an earlier export cannot
            // be reused after a cancel.
            localFilePath = null;
            // The filter limits the choice to .xls names, and RestoreDirectory returns the working
            // directory to its previous value once the dialog closes.
            if (dlg.ShowDialog() == true)
            {
                localFilePath = dlg.FileName.ToString(); //获得文件路径
            }
        }

        /// <summary>
        /// 写入Excel
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public string SaveToEx(string path)
        {
            string msg = "";
            Microsoft.Office.Interop.Excel.Application xlApp = null;
            Microsoft.Office.Interop.Excel._Worksheet xlSheet;
            Microsoft.Office.Interop.Excel._Workbook xlWb = null;
            System.Object nothing = System.Reflection.Missing.Value;
           
            try
            {
                // An existing file is never overwritten; the caller shows the message returned
                // here. The finally block still runs, but with no Excel instance created it only
                // calls GC.Collect.
                if (System.IO.File.Exists(path))
                {
                    msg = "源文件存在！";
                    return msg;
                }
                xlApp = new Microsoft.Office.Interop.Excel.Application();
                xlApp.DisplayAlerts = false;
                // Add(true) creates a new workbook whose active sheet receives the data.
                xlWb = xlApp.Application.Workbooks.Add(true);//获取工作薄模块
                xlSheet = (Microsoft.Office.Interop.Excel._Worksheet)xlWb.ActiveSheet;//将ActiveSheet转换为工作表
                int i = 1;              
                // Row 1 holds the two headers, which the import later skips by starting at row 2.
                Microsoft.Office.Interop.Excel.Range rg1 = (Microsoft.Office.Interop.Excel.Range)xlSheet.Cells[i, 1];
                rg1.Value2 = "原文";
                Microsoft.Office.Interop.Excel.Range rg2 = (Microsoft.Office.Interop.Excel.Range)xlSheet.Cells[i, 2];
                rg2.Value2 = "译文";
                // Only the rows now bound to the sentence grid are written, one page of up to 18.
                // A full page fills rows 2 through 19. A null SrcSent or Meaning makes Trim throw,
                // and the method then returns null.
                foreach (SentLib item in dgSent.Items)
                {
                    i++;
                    Microsoft.Office.Interop.Excel.Range rg3 = (Microsoft.Office.Interop.Excel.Range)xlSheet.Cells[i, 1];
                    rg3.Value2 = item.SrcSent.Trim();
                    Microsoft.Office.Interop.Excel.Range rg4 = (Microsoft.Office.Interop.Excel.Range)xlSheet.Cells[i, 2];
                    rg4.Value2 = item.Meaning.Trim();
                }
                // xlNoChange keeps the workbook's access mode. The remaining arguments are
                // Missing, so Excel uses its defaults.
                xlWb.SaveAs(path, nothing, nothing, nothing, nothing, nothing, 
                    Microsoft.Office.Interop.Excel.XlSaveAsAccessMode.xlNoChange, nothing, nothing, nothing, nothing, nothing);
                // The workbook is released and nulled after a successful save, so the finally
                // block skips closing it and only quits Excel.
                WriteSysUtil.ComObject.Release(xlWb);
                xlWb = null;
            }
            catch (Exception)
            {
                // The finally block still runs before null reaches the caller, so Excel is shut
                // down on failure as well.
                return null;
            }
            finally
            {
                // Errors during cleanup are swallowed so they cannot replace the method's result.
                try
                {
                    if (xlApp != null)
                    {
                        if (xlWb != null)
                        {
                            xlWb.Close(false, nothing, nothing);
                            WriteSysUtil.ComObject.Release(xlWb);
                            xlWb = null;
                        }
                        xlApp.Quit();
                        WriteSysUtil.ComObject.Release(xlApp);
                        xlApp = null;
                    }
                }
                catch
                {

                }
                GC.Collect();
            }
            // This point is reached only when the try block finished without returning, so "OK"
            // means the save completed.
            msg = "OK";
            return msg;
        }


        /// <summary>
        /// 列表添加序号
        /// </summary>
        private void dgSent_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            // The numbering restarts at 1 on each page: the first row of page 2 shows 1, not 19.
            e.Row.Header = e.Row.GetIndex() + 1;
        }
    }
}
