/*
 * A WPF window for browsing and managing writing models through the WCF service, with import from
 * and export to .xls workbooks via Excel interop. Theme selection, the query button and the paging
 * buttons all build a filter from the two search boxes and the selected theme and send it to
 * QueryMethod(filter, page). That method asks the service for one page of 18 rows, stores the
 * reported page and page count in CURRENT and maxNum, and binds the page sorted by content. The
 * paging handlers change CURRENT first and then call Search, so a page query must have run for
 * maxNum to be above zero. Export_Click reads localFilePath, which SaveFileDialog sets; import
 * inserts rows through the service and then shows the full stored list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Win32;
using System.Data.OleDb;
using System.Data;
using System.IO;
using System.Windows.Interop;

using Excel = Microsoft.Office.Interop.Excel;

using WriteSys.WriteSysService;
using WriteSysEntity.DB;
using WriteSysUtil;
using System.ServiceModel;

namespace WriteSys.WriteTeacher.CorpusManage
{
    /// <summary>
    /// ModelManage.xaml 的交互逻辑
    /// </summary>
    public partial class ModelManage : Window
    {
        /// <summary>
        /// Created once in the constructor and shared by every handler in this window for queries,
        /// deletes, imports and exports.
        /// </summary>
        WriteSysServiceClient myWriteSysService = null;
        protected const int Num = 19;
        public ModelManage()
        {
            InitializeComponent();
            // The client is fetched before Loaded fires, so Window_Loaded can fill the theme list
            // with it.
            myWriteSysService = WcfManager.GetWriteSysService();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // If loading themes fails, the window still opens with an empty theme list and the
                // error is only logged.
                ThemeData();
            }
            catch (Exception exp)
            {
                WriteSysLog.PrintLog(exp.Message, "Window_Loaded", "ModelManage.xmal.cs");
            }
        }

        /// <summary>
        /// 题材数据
        /// </summary>
        private void ThemeData()
        {
            WriteSysEntity.DB.Theme[] themes = myWriteSysService.GetAllThemeByWriteModel();
            // Binding the list does not run a query; the first paged query runs when a theme is
            // selected or the query button is pressed.
            this.lbTheme.ItemsSource = themes;
        }

        /// <summary>
        /// 样文_类别更该事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lbTheme_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // With no theme selected, themeId is left unset and only the two text conditions
                // are filled in.
                WriteModelFilter filter = new WriteModelFilter();
                filter.content = this.txtModelContent.Text;
                filter.meaning = this.txtModelMeaning.Text;
                Theme mytheme = this.lbTheme.SelectedItem as Theme;
                if (mytheme != null)
                {
                    filter.themeId = mytheme.ThemeId;
                }
                PageInfo page = new PageInfo();
                page.PageSize = 18;
                // A theme change restarts at page index 0 with 18 rows per page, the same size
                // Search uses, so later paging stays consistent.
                page.CurrentPage = 0;
                QueryMethod(filter, page);
            }
            catch (Exception exp)
            {
                WriteSysLog.PrintLog(exp.Message, "lbCategory_SelectionChanged", "WriteModelWindow");
            }
        }
        /// <summary>
        /// 根据类别查询
        /// </summary>
        /// <param name="m_CategoryID"></param>
        private void WriteModelEssayData(int m_CategoryID)
        {
            // Unlike the paged query, this binds every matching model at once and leaves CURRENT,
            // maxNum and the page labels unchanged.
            WriteSysEntity.DB.WriteModel[] writeModelEssays = myWriteSysService.GetWriteModelByCategoryID(m_CategoryID);
            dgModels.ItemsSource = writeModelEssays;
        }


        private void dgModels_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            // GetIndex is zero-based, so the first row is headed 1; headers count within the bound
            // list only, so each page starts again at 1.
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
        /// 查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnQueryModel_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Same filter as a theme change; the query restarts at page 0 and drops the
                // CURRENT of the earlier search.
                WriteModelFilter filter = new WriteModelFilter();
                filter.content = this.txtModelContent.Text;
                filter.meaning = this.txtModelMeaning.Text;
                Theme mytheme = this.lbTheme.SelectedItem as Theme;
                if (mytheme != null)
                {
                    filter.themeId = mytheme.ThemeId;
                }
                PageInfo page = new PageInfo();
                page.PageSize = 18;
                page.CurrentPage = 0;
                QueryMethod(filter, page);
            }
            catch (Exception exp)
            {
                WriteSysLog.PrintLog(exp.Message, "btnQueryModel_Click", "ModelManage.xmal.cs");
            }
        }

        /// <summary>
        /// Returns all matches without paging and leaves CURRENT, maxNum and the page labels as
        /// they were, so the paging buttons still follow the last paged result.
        /// </summary>
        public void QueryMethod(string modelContent, string modelMeaning)
        {
            try
            {
                WriteSysEntity.DB.WriteModel[] myModels = myWriteSysService.GetWriteModelByStringCondition(modelContent, modelMeaning);
                this.dgModels.ItemsSource = myModels;
            }
            catch (Exception exp)
            {
                WriteSysLog.PrintLog(exp.Message, "QueryMethod", "ModelManage.xmal.cs");
            }
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDelModel_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                WriteSysEntity.DB.WriteModel myModel = this.dgModels.SelectedItem as WriteSysEntity.DB.WriteModel;
                // With no row selected, nothing happens and no message is shown.
                if (myModel != null)
                {
                    // Deletion goes by WriteModelID alone; the result flag decides which message
                    // appears.
                    bool isTrue = myWriteSysService.DeleteWriteModel(myModel.WriteModelID);
                    if (isTrue == true)
                    {
                        WriteSysEntity.DB.Theme theme = this.lbTheme.SelectedItem as WriteSysEntity.DB.Theme;
                        if (theme != null)
                        {
                            // The selected theme's ThemeId is passed as the category id, and the
                            // grid switches to the unpaged list; with no theme selected the grid
                            // is not reloaded.
                            WriteModelEssayData(theme.ThemeId);
                        }
                        MessageBox.Show("删除成功！");
                    }
                    else
                    {
                        MessageBox.Show("删除失败！");
                    }
                }
            }
            catch (Exception exp)
            {
                WriteSysLog.PrintLog(exp.Message, "btnDelModel_Click", "ModelManage.xmal.cs");
            }
        }

        /// <summary>
        /// 修改
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnModifyModel_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                WriteSysEntity.DB.WriteModel myModel = this.dgModels.SelectedItem as WriteSysEntity.DB.WriteModel;
                if (myModel != null)
                {
                    AddModel addModel = new AddModel();
                    addModel.Owner = this;
                    // 1 opens AddModel for editing the selected model, the detail handler passes
                    // 2, and btnAdd_Click leaves IsModify unset.
                    addModel.IsModify = 1;
                    addModel.PModel = myModel;

                    addModel.modelContent = this.txtModelContent.Text;
                    addModel.modelMeaning = this.txtModelMeaning.Text;

                    // Show is modeless, so this window stays usable and its grid is not refreshed
                    // here when AddModel closes.
                    addModel.Show();
                }
            }
            catch (Exception exp)
            {
                WriteSysLog.PrintLog(exp.Message, "btnModifyModel_Click", "ModelManage.xmal.cs");
            }
        }

        /// <summary>
        /// 详细
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnModelDetail_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                WriteSysEntity.DB.WriteModel myModel = this.dgModels.SelectedItem as WriteSysEntity.DB.WriteModel;
                if (myModel != null)
                {
                    AddModel addModel = new AddModel();
                    addModel.Owner = this;
                    // Same inputs as the modify handler except the mode value 2.
                    addModel.IsModify = 2;
                    addModel.PModel = myModel;
                    addModel.modelContent = this.txtModelContent.Text;
                    addModel.modelMeaning = this.txtModelMeaning.Text;
                    addModel.Show();
                }
            }
            catch (Exception exp)
            {
                WriteSysLog.PrintLog(exp.Message, "btnModelDetail_Click", "ModelManage.xmal.cs");
            }
        }
        #region 打开excel
        /// <summary>
        /// 打开excle -- 导入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Import_Click(object sender, RoutedEventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "Excel (*.XLS)|*.xls";
            try
            {
                // ShowDialog returns bool?; cancelling gives false, so nothing is imported.
                if (dialog.ShowDialog().Value)
                {
                    // 文件的路径
                    String fileNametxt1 = dialog.FileName;

                    List<WriteSysEntity.DB.WriteModel> myModelNew = null;
                    // ExcelModel inserts rows through the service as it reads them and returns the
                    // full stored list, not just the imported rows; an error rethrown from its row
                    // loop lands in the outer catch and shows the open-file message.
                    myModelNew = ExcelModel(fileNametxt1);

                    try
                    {
                        // The grid now shows the whole unpaged list, while the page labels keep
                        // their earlier values.
                        dgModels.ItemsSource = myModelNew;
                     MessageBox.Show("导入成功！");
                    }
                    catch(Exception e3)
                    {
                        MessageBox.Show("导入失败！");
                    }

                }
            }
            catch (Exception e2)
            {
                MessageBox.Show("打开Excel文件出错");
            }
        }

        //从excl读取数据
        public List<WriteSysEntity.DB.WriteModel> ExcelModel(string fileName)
        {
            // Replaced after each row by the full stored list, so it ends as every stored model; a
            // file with only the header row skips the loop and returns this empty list.
            List<WriteSysEntity.DB.WriteModel> myModelList = new List<WriteSysEntity.DB.WriteModel>();
            WriteSysEntity.DB.WriteModel myModel = null;

            Excel.Application excelApp = null;
            Excel.Workbooks wbsss = null;
            Excel.Workbook wbss = null;
            Excel.Worksheet wsss = null;
            Excel.Range range = null;
            //C#编程中常用的Missing
            object missing = System.Reflection.Missing.Value;
            try
            {
                excelApp = new Excel.Application();
                excelApp.UserControl = true; // Let us controll Excel itself.
                excelApp.DisplayAlerts = false;
                // The opened workbook is not kept; it is reached below as Workbooks[1], since this
                // new Excel instance opened only that file and COM collections start at 1.
                excelApp.Application.Workbooks.Open(fileName, missing, missing, missing, missing, missing, missing, missing, missing, missing, missing, missing, missing, missing, missing);
                wbsss = excelApp.Workbooks;
                wbss = wbsss[1];
                wsss = (Excel.Worksheet)wbss.Worksheets[1];
                
                // UsedRange counts rows from its own first row, so the loop's row numbers match
                // sheet rows only when the used range starts in row 1.
                int rowCount = wsss.UsedRange.Rows.Count; //得到行数
                int columnCount = wsss.UsedRange.Columns.Count;//得到列数

                //第一行都是汉字标题，正式数据从第二行开始
                
                try
                {
                    // Row 1 holds headers; with rowCount 5, rows 2 to 5 are read, four models.
                    for (int row = 2; row <=rowCount; row++)
                    {

                        string hh = Convert.ToString(wsss.Cells[row, 1].Text);

                        myModel = new WriteSysEntity.DB.WriteModel();
                        // Column layout read: 1 content, 2 meaning, 3 theme name, 4 article type
                        // name, 5 description, 6 the ModelMem field; Text gives each cell's
                        // displayed text, which is trimmed.
                        myModel.ModelContent = Convert.ToString(wsss.Cells[row, 1].Text).Trim();                     
                        myModel.ModelMeaning = Convert.ToString(wsss.Cells[row, 2].Text).Trim();
                        myModel.ModelDesc = Convert.ToString(wsss.Cells[row, 5].Text).Trim();
                        myModel.ModelMem= Convert.ToString(wsss.Cells[row, 6].Text).Trim();
                        // Each row is stamped with the moment it is read.
                        myModel.RecTime = DateTime.Now;

                        //类别
                        string categoryNameNew= Convert.ToString(wsss.Cells[row, 3].Text).Trim();
                        string articleTypeNameNew = Convert.ToString(wsss.Cells[row, 4].Text).Trim();
                        // Themes, article types and stored models are refetched for every row:
                        // four service calls for a skipped row and five for an inserted one, so
                        // 100 rows cost up to 500 calls.
                        List<Theme> list_theme = myWriteSysService.GetAllTheme().ToList();
                        // The count check only skips the search on an empty list; FirstOrDefault
                        // would also yield null there.
                        if(list_theme.Count>0)
                        {
                            // The theme whose name equals the cell text is taken. With no match,
                            // including a blank cell, ThemeID keeps its default value. Article
                            // types below are matched the same way.
                            Theme myTheme = list_theme.Where(c => c.ThemeName == categoryNameNew).FirstOrDefault();

                            if (myTheme != null)
                            {
                                myModel.ThemeID = myTheme.ThemeId;
                            }
                        }

                        List<ArticleType> articleType_list = myWriteSysService.GetAllArticleType().ToList();
                        if (articleType_list.Count > 0)
                        {
                            ArticleType myArticleType = articleType_list.Where(a => a.ArticleTypeName == articleTypeNameNew).FirstOrDefault();
                            if (myArticleType != null)
                            {
                                myModel.ArticleTypeID = myArticleType.ArticleTypeID;
                            }
                        }




                        // Because the list is refetched per row, a row inserted earlier from this
                        // file counts as stored, so a stem repeated within the file is inserted
                        // once; Equals compares exactly, including case.
                        List<WriteModel> Ylist1 = myWriteSysService.GetAllWriteModel().ToList();
                        // A row is skipped when a stored stem has the same content. Stored stems are
                        // trimmed first, since AddModel keeps the trailing paragraph break.
                        List<WriteModel> Ylist = Ylist1.Where(m => m.ModelContent.Trim().Equals(myModel.ModelContent)).ToList();





                        if (Ylist.Count > 0)
                        {
                            myModelList = myWriteSysService.GetAllWriteModel().ToList();
                            continue;
                        }

                        // The loop continues whether InsertWriteModel returns true or false; only
                        // an exception stops it.
                        bool isTrueInsert = myWriteSysService.InsertWriteModel(myModel);
                        myModelList = myWriteSysService.GetAllWriteModel().ToList();

                    }
                }
                catch (Exception err1)
                {
                    // Rows processed before a failure stay inserted and the remaining rows are not
                    // read. The error is then passed on to the caller.
                    throw;
                }
   
            }
            finally
            {
                // Runs on success and when the rethrown error leaves the method; each release is
                // guarded by the object before it, so objects that were never reached are skipped,
                // innermost first.
                if (excelApp != null)
                {
                    if (wbsss != null)
                    {

                        if (wbss != null)
                        {
                            if (wsss != null)
                            {
                                if (range != null)
                                {
                                    WriteSysUtil.ComObject.Release(range);
                                    range = null;
                                }

                                WriteSysUtil.ComObject.Release(wsss);

                                wsss = null;
                            }

                            // Closing with false discards changes, and DisplayAlerts was turned
                            // off above, so no save prompt appears.
                            wbss.Close(false, missing, missing);
                            WriteSysUtil.ComObject.Release(wbss);
                            wbss = null;

                        }
                        wbsss.Close();
                        WriteSysUtil.ComObject.Release(wbsss);
                        wbsss = null;
                    }
                    // Every open workbook is closed before Quit so Excel has nothing left to keep
                    // it running.
                    excelApp.Application.Workbooks.Close();
                    excelApp.Quit();

                    WriteSysUtil.ComObject.Release(excelApp);
                    excelApp = null;

                    // Forces a collection so any remaining runtime wrappers for Excel objects can
                    // be finalized and the Excel process can exit.
                    GC.Collect();
                }
            }
            return myModelList;
        }



        //使用Microsoft.Office.Interop.Excel.dll组件导出        
        /// <summary>         
        /// List数据导出到Excel         
        /// </summary>         
        /// <param name="path">目标文件绝对路径</param>
        /// <param name="myModelList">List数据集</param>         
        /// <returns>errString</returns>       
        public string SaveToEx(string path, List<WriteSysEntity.DB.WriteModel> myModelList)
        {
            // Result protocol: the existing-file message, null after any exception, or "" turned
            // into "OK" at the end.
            string err = "";
            Excel.Application excelApp = null;
            Excel._Worksheet ws;
            Excel._Workbook wb;
            object missing = System.Reflection.Missing.Value;
            try
            {
                // An existing path is refused before Excel starts; the WPF save dialog asks before
                // overwriting, so a confirmed overwrite still ends here.
                if (File.Exists(path))
                {
                    err = "源文件存在！";

                    return err;
                }

                excelApp = new Excel.Application();
                wb = excelApp.Application.Workbooks.Add(true);
                ws = (Excel._Worksheet)wb.ActiveSheet;

                // Data starts at row 1 with no header, and columns 1 to 4 hold content, meaning,
                // description and ModelMem, which differs from the layout ExcelModel reads.
                int count = 0;
                foreach (WriteModel writeModel in myModelList)
                {
                    //写入数据，每行一条数据
                    count++;
                    Excel.Range mcell, mcellU, mcellP, mcellMd;
                    mcell = ws.Cells[count, 1];
                    mcell.Value2 = writeModel.ModelContent;

                    mcellU = ws.Cells[count, 2];
                    mcellU.Value2 = writeModel.ModelMeaning;

                    mcellP = ws.Cells[count, 3];
                    mcellP.Value2 = writeModel.ModelDesc;


                    mcellMd = ws.Cells[count, 4];
                    mcellMd.Value2 = writeModel.ModelMem;
                }
                //保存Excel
                wb.SaveAs(path, missing, missing, missing, missing, missing, Excel.XlSaveAsAccessMode.xlNoChange, missing, missing, missing, missing, missing);

                //释放Excel资源
                WriteSysUtil.ComObject.Release(wb);
                wb = null;
            }
            catch (Exception e)
            {
                // Any failure, including one inside SaveAs, becomes null, which Export_Click shows
                // as the generic failure message; the exception text is not kept.
                err = null;
            }

            // Cleanup runs after both success and failure, and its own errors are ignored so a
            // result is still returned.
            try
            {
                if (excelApp != null)
                {
                    // Turned off before Quit so a workbook left unsaved after a failure does not
                    // raise a prompt.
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
            // "" becomes "OK" and null stays null; the existing-file case already returned above.
            err = err == null ? null : "OK";

            return err;
        }
        #endregion

        //新增
        private void btnAdd_Click(object sender, RoutedEventArgs e)
        {
            AddModel addModel = new AddModel();
            addModel.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            addModel.Owner = this;
            // Modal, unlike the modify and detail windows; this handler does not refresh the grid
            // afterwards.
            addModel.ShowDialog();
        }


        /// <summary>
        /// Excel导出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Export_Click(object sender, RoutedEventArgs e)
        {
            string modelContent = "";
            string modelMeaning = "";
            // Both conditions are empty strings, independent of the search boxes, the selected
            // theme and the current page.
            WriteSysEntity.DB.WriteModel[] writeModels = myWriteSysService.GetWriteModelByStringCondition(modelContent, modelMeaning);
            // Cleared before the dialog so cancelling leaves it null and ends the export;
            // otherwise an earlier path would be reused.
            this.localFilePath = null;
            SaveFileDialog();
            if (string.IsNullOrEmpty(this.localFilePath))
            {
                return;
            }
            string result = SaveToEx(this.localFilePath, writeModels.ToList());
            if (result == "OK")
            {
                MessageBox.Show("导出成功！");
            }
            else
            {
                // The existing-file message is shown as is; null falls back to the generic failure
                // text.
                MessageBox.Show(result ?? "导出失败！");
            }

        }


        private string localFilePath;
        private void SaveFileDialog()
        {
            Microsoft.Win32.SaveFileDialog saveFileDialog = new Microsoft.Win32.SaveFileDialog();
            saveFileDialog.Filter = "Excel (*.XLS)|*.xls";
            saveFileDialog.RestoreDirectory=true;
            if (saveFileDialog.ShowDialog() == true)
            {
                // Set only when the dialog is confirmed; Export_Click reads it right after this
                // call returns.
                this.localFilePath = saveFileDialog .FileName.ToString();
            }
        }


        #region 分页

        //跳转到指定页
        private void btnGo_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Accepts 1 to maxNum; with maxNum 5, input 3 sets CURRENT to 2. Non-numeric input
                // throws and is swallowed, and while maxNum is 0 nothing happens.
                if (int.Parse(tbxPageNum.Text) <= maxNum
               && int.Parse(tbxPageNum.Text) > 0)
                {
                    CURRENT = int.Parse(tbxPageNum.Text) - 1;
                    Search();
                }
            }
            catch (Exception exp)
            {
            }
        }

        //上一页
        private void btnUp_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Stops at page index 0; there is no wrap to the last page.
                if (CURRENT > 0)
                {
                    CURRENT--;
                    Search();
                }
            }
            catch (Exception exp)
            {
            }
        }

        //下一页
        private void btnNext_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Pages run from 0 to maxNum - 1. With maxNum 5 the last page is CURRENT 4, and
                // Next does nothing there. Unlike Go and Up, an exception here is logged.
                if (CURRENT + 1 < maxNum)
                {
                    CURRENT++;
                    Search();
                }
            }
            catch (Exception exp)
            {
                WriteSysLog.PrintLog(exp.Message, "btnNext_Click", "ModelManage.xmal.cs");
            }
        }

        //查询
        public void Search()
        {
            //分页查询

            WriteModelFilter filter = new WriteModelFilter();
            // The filter is rebuilt from the current boxes each time, so edited text followed by
            // Next pages through the new filter starting from CURRENT + 1 rather than page 0.
            filter.content = this.txtModelContent.Text;
            filter.meaning = this.txtModelMeaning.Text;

            Theme mytheme = this.lbTheme.SelectedItem as Theme;
            if (mytheme != null)
            {
                filter.themeId = mytheme.ThemeId;
            }

            PageInfo page = new PageInfo();
            page.PageSize = 18;
            // CURRENT must already hold the wanted page; the paging handlers set it before
            // calling.
            page.CurrentPage = CURRENT;
            QueryMethod(filter, page);
        }

        /// <summary>
        /// Both are set only by the paged QueryMethod from the service's PageInfo; before the first
        /// paged query maxNum is 0, which blocks Go and Next.
        /// </summary>
        public int maxNum = 0;//最大页数
        public int CURRENT = 0;//目前页面
        /// <summary>
        /// Holds the last page fetched, in service order; the grid shows a sorted view of it.
        /// </summary>
        private List<WriteSysEntity.DB.WriteModel> Y_data2;

        public void QueryMethod(WriteModelFilter filter, PageInfo page)
        {
            PageInfo pageInfo = new PageInfo();
            this.Y_data2 = myWriteSysService.getWriteModelByPageOrCategoryID(out pageInfo, filter,page).ToList();
            // CURRENT takes the page the service reports rather than the one requested, so the
            // paging buttons follow the service's value.
            CURRENT = pageInfo.CurrentPage;
            tbkTotal.Text=pageInfo.PageNum.ToString();
            maxNum = pageInfo.PageNum;
            // Labels are 1-based: CurrentPage 0 shows as 1, and the total shows PageNum unchanged.
            tbkCurrentsize.Text = (pageInfo.CurrentPage + 1).ToString();

            //而后对取出的部分数据进行升序排序
            dgModels.ItemsSource = null;//清除
            // Sorting by ModelContent applies to the 18 rows of this page only, not across pages;
            // setting null first forces the grid to rebind.
            dgModels.ItemsSource = Y_data2.OrderBy(p => p.ModelContent); 
        }
        #endregion

    }
}
