/*
 * A WPF window for browsing, paging, adding, editing, deleting, importing and exporting sentence
 * patterns through a service client. The selected category and the content and meaning filter
 * boxes feed Binding. Binding fetches the matching rows, keeps those in the category, cuts out one
 * page and writes the page count and current page into tbkTotal and tbkCurrentsize. The paging,
 * query and delete handlers read those two text blocks back as their paging state. Export goes
 * through Excel interop. SaveFileDialog fills localFilePath, and Export_Click reads it straight
 * after. Import reads a sheet laid out the same way as the export and adds rows through the
 * service.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using WriteSysEntity.DB;
using WriteSys.WriteSysService;
using Excel = Microsoft.Office.Interop.Excel;
using WriteSysUtil;

namespace WriteSys.WriteTeacher.CorpusManage
{
    /// <summary>
    /// 句型管理
    /// </summary>
    public partial class SentPatternManage : Window
    {
        /// <summary>
        /// Source label passed to every WriteSysLog.PrintLog call in this window.
        /// </summary>
        private const string className = "SentPatternManage.xmal.cs";

        /// <summary>
        /// Rows per page. Every call to Binding passes it as the page size.
        /// </summary>
        protected const int Num = 17;

        /// <summary>
        /// Created once in the constructor and shared by every handler, so all queries, adds and
        /// deletes go through this one client.
        /// </summary>
        WriteSysServiceClient myWriteSysService = null;
        //合成文件地址
        private string localFilePath;
        public SentPatternManage()
        {
            this.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            InitializeComponent();
            // Later service calls fail inside each handler's try block if this client cannot reach
            // the service. Only those handlers see the failure, not the constructor.
            myWriteSysService = WcfManager.GetWriteSysService();
        }
        #region 私有方法

        /// <summary>
        /// 绑定句型数据
        /// </summary>
        private void PCategoryData()
        {
            try
            {
                // Selecting the first category here lets Binding find a category. With no
                // categories, SelectedItem stays null and Binding leaves the grid unchanged. Any
                // exception is swallowed and the combo stays empty.
                var list = myWriteSysService.GetSentPatternCategory();
                cmbPCategory.ItemsSource = list;
                if (list.Count() > 0)
                {
                    cmbPCategory.SelectedIndex = 0;
                }
                
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region 事件方法
        /// <summary>
        /// 数据加载行号
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgSentPatterns_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            // GetIndex is zero-based, so 1 is added. The grid only ever holds one page slice, so
            // the numbers restart at 1 on every page.
            e.Row.Header = e.Row.GetIndex() + 1;
        }

        /// <summary>
        /// 关闭窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 查询按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnQuery_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Failures are already logged inside QueryMethod, so this catch only sees errors
                // raised outside it.
                QueryMethod(txtContent.Text, txtMeaning.Text);
            }
            catch (Exception ex)
            {
                WriteSysUtil.WriteSysLog.PrintLog(ex.Message,
                "btnQuery_Click", className);
            }
        }

        /// <summary>
        /// 查询方法
        /// </summary>
        /// <param name="content"></param>
        /// <param name="meaning"></param>
        public void QueryMethod(string content, string meaning)
        {
            try
            {
                // Keeps the page number currently shown so a re-query stays on the same page.
                // Binding clamps it if the new result has fewer pages. Non-numeric text makes
                // int.Parse throw, the error is logged and the grid is left as it was.
                int currentSize = int.Parse(tbkCurrentsize.Text);
                Binding(Num, currentSize, content, meaning);
            }
            catch (Exception ex)
            {

                WriteSysUtil.WriteSysLog.PrintLog(ex.Message,
                "QueryMethod", className);
            }
        }

        /// <summary>
        /// 删除句型
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDel_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                SentPatternEntity item = dgSentPatterns.SelectedItem as SentPatternEntity;
                if (item != null)
                {
                    // Deletes by ID on the service. Nothing happens when no row is selected.
                    bool flag = myWriteSysService.DelSentPattern(item.SentPatternID);
                    if (flag)
                    {
                        // Re-queries on the current page. Binding then moves back one page if the
                        // last row of the last page was removed. Example: 35 rows leave page 3
                        // with 1 row; after deleting it there are 34 rows, the total becomes 2 and
                        // page 3 is clamped to 2.
                        QueryMethod(txtContent.Text, txtMeaning.Text);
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
                WriteSysUtil.WriteSysLog.PrintLog(ex.Message,
                "btnDel_Click", className);
            }
        }

        /// <summary>
        /// 修改句型
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnModify_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                SentPatternEntity item = dgSentPatterns.SelectedItem as SentPatternEntity;
                if (item != null)
                {
                    // Opens the pattern window without blocking, with IsModify set to 1 and the
                    // current filter texts. The grid is not refreshed here after the edit.
                    AddSentPattern pAddSentPattern = new AddSentPattern();
                    pAddSentPattern.mySentPattern = item;
                    pAddSentPattern.Owner = this;
                    pAddSentPattern.sentPatternContent = txtContent.Text;
                    pAddSentPattern.sentPatternMeaning = txtMeaning.Text;
                    pAddSentPattern.IsModify = 1;
                    pAddSentPattern.Owner = this;
                    pAddSentPattern.Show();
                }
            }
            catch (Exception ex)
            {
                WriteSysUtil.WriteSysLog.PrintLog(ex.Message,
                "btnModify_Click", className);
            }
        }

        /// <summary>
        /// 查看句型详细
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDetail_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                SentPatternEntity item = dgSentPatterns.SelectedItem as SentPatternEntity;
                if (item != null)
                {
                    // Same window as btnModify_Click, but with IsModify set to 2, and also
                    // non-blocking.
                    AddSentPattern pAddSentPattern = new AddSentPattern();

                    pAddSentPattern.Owner = this;
                    pAddSentPattern.sentPatternContent = txtContent.Text;
                    pAddSentPattern.sentPatternMeaning = txtMeaning.Text;
                    pAddSentPattern.mySentPattern = item;
                    pAddSentPattern.IsModify = 2;
                    pAddSentPattern.Owner = this;
                    pAddSentPattern.Show();
                }
            }
            catch (Exception ex)
            {
                WriteSysUtil.WriteSysLog.PrintLog(ex.Message,
                "btnDetail_Click", className);
            }
        }

        /// <summary>
        /// 页面载入行为
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // Categories must be loaded first, because Binding only fills the grid when a
                // category is selected.
                PCategoryData();

                // First display is page 1 with empty filters.
                Binding(Num, 1, "", "");

            }
            catch (Exception ex)
            {
                WriteSysUtil.WriteSysLog.PrintLog(ex.Message,
                "Window_Loaded", className);
            }
        }

        /// <summary>
        /// 添加句型句子
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAddSent_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The grid holds SentPatternEntity rows; AddPatternSent takes the SentPattern itself.
                SentPatternEntity row = dgSentPatterns.SelectedItem as SentPatternEntity;
                // Looks up the full SentPattern whose ID matches the selected row. If no row is
                // selected or no ID matches, no window opens.
                SentPattern item = row == null ? null : myWriteSysService.GetAllSentPattern().FirstOrDefault(p => p.SentPatternID == row.SentPatternID);
                if (item != null)
                {
                    AddPatternSent pAddPatternSent = new AddPatternSent();
                    pAddPatternSent.XmalType = 1;
                    pAddPatternSent.mySentPattern = item;
                    pAddPatternSent.Owner = this;
                    // Modal, so this handler waits until the sentence window closes.
                    pAddPatternSent.ShowDialog();

                }
            }
            catch (Exception ex)
            {

                WriteSysUtil.WriteSysLog.PrintLog(ex.Message,
                "btnDetail_Click", className);
            }
        }

        /// <summary>
        /// 绑定
        /// </summary>
        /// <param name="number">每页呈现行数</param>
        /// <param name="currentSize">当前页数</param>
        /// <param name="content">句型内容</param>
        /// <param name="meaning">意思</param>
        private void Binding(int number, int currentSize, string content, string meaning)
        {
            try
            {
                List<SentPatternEntity> mySentPatternList;

                // The category is read from the combo rather than passed in, so every caller pages
                // within the current selection.
                var spc = this.cmbPCategory.SelectedItem as SentPatternCategory;

                if (spc != null)
                {
                    // The service filters by content and meaning. The category filter is then
                    // applied here on the client, over the whole returned list.
                    mySentPatternList = (from p in myWriteSysService.GetSentPatternByStringConditionEx(content, meaning)
                                         where p.SentPatternCategoryID == spc.SentPatternCategoryID
                                         select p).ToList();

                    // Page count is count divided by page size, rounded up. Example with 17 per
                    // page: 35 rows gives 35 / 17 = 2 with remainder 1, so 3 pages; 34 rows gives
                    // exactly 2; 0 rows gives 0.
                    int count = mySentPatternList.Count();
                    int total = 0;
                    if (count % number == 0)
                    {
                        total = count / number;
                    }
                    else
                    {
                        total = count / number + 1;
                    }
                    tbkTotal.Text = total.ToString();

                    // With no matching rows the page shown is 0. This also makes the previous and
                    // next buttons do nothing.
                    if (total == 0)
                    {
                        currentSize = 0;
                        tbkCurrentsize.Text = currentSize.ToString();
                    }
                    else
                    {
                        // Clamps the requested page into 1..total, so callers may pass any number
                        // and still land on a valid page.
                        if (currentSize < 1)
                        {
                            currentSize = 1;
                        }
                        else if (currentSize > total)
                        {
                            currentSize = total;
                        }
                        tbkCurrentsize.Text = currentSize.ToString();
                    }

                    // Take then Skip picks one page. Example with 17 per page and 35 rows: page 2
                    // takes 34 and skips 17, giving rows 18 to 34; page 3 takes 51 (35 exist) and
                    // skips 34, giving 1 row; page 0 takes 0, so the grid is empty.
                    mySentPatternList = (from mc in mySentPatternList
                                         select mc).Take(number * currentSize).Skip(number * (currentSize - 1)).ToList();

                    dgSentPatterns.ItemsSource = mySentPatternList;

                }


            }
            catch (Exception)
            {
                // On any failure above, the grid falls back to every SentPattern, unfiltered and
                // unpaged. These rows are a different element type from the normal
                // SentPatternEntity rows. If this call also throws, the exception leaves Binding.
                SentPattern[] Sentences = myWriteSysService.GetAllSentPattern();
                dgSentPatterns.ItemsSource = Sentences;
            }

        }

        /// <summary>
        /// 跳转到页面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnGo_Click(object sender, RoutedEventArgs e)
        {

            string content = this.txtContent.Text.ToString();
            string meaning = this.txtMeaning.Text.ToString();

            try
            {
                // The typed page number is only applied when it lies in 1..total. Out-of-range
                // numbers are ignored. Non-numeric text in either box falls into the catch, which
                // shows page 1.
                int currentSize = int.Parse(tbxPageNum.Text);
                int total = int.Parse(tbkTotal.Text);
                if (currentSize >= 1 && currentSize <= total)
                {
                    Binding(Num, currentSize, content, meaning);
                }
            }
            catch (Exception)
            {
                Binding(Num, 1, content, meaning);
            }
        }

        /// <summary>
        /// 上一页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnUp_Click(object sender, RoutedEventArgs e)
        {

            string content = this.txtContent.Text.ToString();
            string meaning = this.txtMeaning.Text.ToString();


            try
            {
                // Does nothing on page 1 or 0, or when the text is not a number.
                int currentSize = int.Parse(tbkCurrentsize.Text);
                if (currentSize > 1)
                {
                    Binding(Num, currentSize - 1, content, meaning);
                }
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
            string content = this.txtContent.Text.ToString();
            string meaning = this.txtMeaning.Text.ToString();


            try
            {
                int total = int.Parse(tbkTotal.Text);
                int currentSize = int.Parse(tbkCurrentsize.Text);

                // Does nothing on the last page. It also does nothing when there are no rows,
                // because then page and total are both 0.
                if (currentSize < total)
                {
                    Binding(Num, currentSize + 1, content, meaning);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 添加
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAdd_Click(object sender, RoutedEventArgs e)
        {
            AddSentPattern frmAddSentPattern = new AddSentPattern();
            frmAddSentPattern.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            frmAddSentPattern.Owner = this;
            // Modal, so the grid is rebound only after the add window closes.
            frmAddSentPattern.ShowDialog();
            // Goes back to page 1 with empty filters. The filter text boxes keep their text, so
            // the next query or paging click applies them again.
            Binding(Num, 1, "", "");
        }

        /// <summary>
        /// 导出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Export_Click(object sender, RoutedEventArgs e)
        {
            string content = "", meaning = "";
            content = txtContent.Text;
            meaning = txtMeaning.Text;

            var spc = this.cmbPCategory.SelectedItem as SentPatternCategory;

            if (spc != null)
            {
                // Uses GetSentPatternByStringCondition, which returns SentPattern rather than the
                // SentPatternEntity rows the grid shows. Every row in the category that matches
                // the filters is exported, not only the current page. Nothing happens if no
                // category is selected.
                List<SentPattern> mySentPattern = (from p in myWriteSysService.GetSentPatternByStringCondition(content, meaning)
                                                   where p.SentPatternCategoryID == spc.SentPatternCategoryID
                                                   select p).ToList();
                // localFilePath is cleared first and only set when the dialog is confirmed, so it
                // stays null on cancel.
                localFilePath = null;
                SaveFileDialog();
                if (string.IsNullOrEmpty(localFilePath))
                {
                    return;
                }
                // The category name is passed separately because every exported row is written
                // with the same category.
                string result = SaveToEx(localFilePath, mySentPattern, spc.SentPatternCategoryName);
                // Success is silent. A message only appears for the "file exists" text or for a
                // null failure result.
                if (result != "OK")
                {
                    MessageBox.Show(result ?? "导出失败！");
                }
            }
        }

        /// <summary>
        /// 导出到Execl
        /// </summary>
        /// <param name="path"></param>
        /// <param name="mySentPattern"></param>
        /// <param name="SentPatternName"></param>
        /// <returns></returns>
        public string SaveToEx(string path, List<SentPattern> mySentPattern, string SentPatternName)
        {
            // Starts as an empty string. If it is still non-null at the end, it is turned into
            // "OK". Only the file-exists early return and the catch change it.
            string msg = "";
            Excel.Application myExcel = null;
            // Type.Missing fills the optional COM parameters of Workbooks.Add and SaveAs.
            object Value = Type.Missing;
            Excel._Worksheet xSheet;
            Excel._Workbook xBook;

            #region Save to Excel
            try
            {
                //判断文件是否存在
                if (System.IO.File.Exists(path))
                {
                    msg = "源文件存在！";
                    return msg;
                }

                myExcel = new Excel.Application();
                xBook = myExcel.Application.Workbooks.Add(true);
                xSheet = (Excel._Worksheet)xBook.ActiveSheet;
                // Row 1 holds the headers and data starts at row 2. ExcelSentPattern relies on
                // this layout when it skips row 1.
                int index = 1;
                //命名表头
                Excel.Range head1 = xSheet.Cells[index, 1];
                head1.Value2 = "句型";
                Excel.Range head2 = xSheet.Cells[index, 2];
                head2.Value2 = "解释";
                Excel.Range head3 = xSheet.Cells[index, 3];
                head3.Value2 = "类别";

                foreach (SentPattern sentPattern in mySentPattern)
                {
                    index++;
                    Excel.Range r1 = xSheet.Cells[index, 1];
                    // Trim on a null content or meaning throws. That lands in the catch, so the
                    // method returns null and the rows written so far are not saved.
                    r1.Value2 = sentPattern.SentPatternContent.Trim();
                    Excel.Range r2 = xSheet.Cells[index, 2];
                    r2.Value2 = sentPattern.Meaning.Trim();
                    Excel.Range r3 = xSheet.Cells[index, 3];
                    r3.Value2 = SentPatternName.Trim();
                }
                // Saves in the format Excel picks by default for the chosen path. Column order is
                // pattern, meaning, category.
                xBook.SaveAs(path, Value, Value, Value, Value, Value,
Excel.XlSaveAsAccessMode.xlNoChange, Value, Value, Value, Value, Value);

                WriteSysUtil.ComObject.Release(xBook);
                xBook = null;
            }
            catch (Exception)
            {
                // Any failure returns null once the Quit block below has run.
                msg = null;
            }
            #endregion

            #region Quit and Clear

            try
            {
                if (myExcel != null)
                {
                    // Turns off alerts so Quit does not stop on a save prompt for the workbook,
                    // which may still be open after a failed run.
                    myExcel.DisplayAlerts = false;
                    myExcel.Quit();
                    WriteSysUtil.ComObject.Release(myExcel);
                    myExcel = null;
                }
            }
            catch
            {
            }
            // Forces a collection so COM wrappers that are no longer referenced are finalized.
            // This runs on both the success and failure paths.
            GC.Collect();
            #endregion
            // An empty msg means the try block finished, so it becomes "OK". Null means it failed
            // and stays null.
            if (msg != null)
            {
                msg = "OK";
            }
            return msg;

        }

        /// <summary>
        /// 保存对话框
        /// </summary>
        private void SaveFileDialog()
        {
            //保存对话框  
            Microsoft.Win32.SaveFileDialog saveFileDialog1 = new Microsoft.Win32.SaveFileDialog();
            // Only .xls is offered. localFilePath stays untouched when the user cancels, which is
            // why Export_Click clears it first.
            saveFileDialog1.Filter = "Excel (*.XLS)|*.xls";
            // Puts the process's current directory back after the dialog closes.
            saveFileDialog1.RestoreDirectory = true;
            if (saveFileDialog1.ShowDialog() == true)
            {
                localFilePath = saveFileDialog1.FileName.ToString(); //获得文件路径 
            }
        }

        /// <summary>
        /// 导入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Import_Click(object sender, RoutedEventArgs e)
        {
            Microsoft.Win32.OpenFileDialog dlg = new Microsoft.Win32.OpenFileDialog();
            dlg.Filter = "Excel (*.XLS)|*.xls";
            try
            {
                // ShowDialog returns a nullable bool. Cancel gives false, so nothing is imported.
                if (dlg.ShowDialog().Value)
                {
                    string fileName = dlg.FileName;
                    List<SentPattern> mySentPattern = null;
                    // Any error while opening the file or importing the rows is thrown out of
                    // ExcelSentPattern and ends up in the outer catch. Rows added before the error
                    // stay added.
                    mySentPattern = ExcelSentPattern(fileName);
                    try
                    {
                        // Replaces the paged category view with the list that ExcelSentPattern
                        // returns, which is the whole pattern list from the service. tbkTotal and
                        // tbkCurrentsize are not updated.
                        dgSentPatterns.ItemsSource = mySentPattern;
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

        /// <summary>
        /// 导入Excel
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public List<SentPattern> ExcelSentPattern(string fileName)
        {
            // If the sheet has only a header row, the loop never runs and this empty list is
            // returned.
            List<SentPattern> mySentPattern = new List<SentPattern>();
            SentPattern mySentence = null;
            Excel.Application myExcel = null;
            Excel.Workbooks myBooks = null;
            Excel.Workbook myBook = null;
            Excel.Worksheet mySheet = null;
            Excel.Range range = null;

            // Missing.Value fills the optional parameters of Workbooks.Open and Close.
            object oMissing = System.Reflection.Missing.Value;

            try
            {

                myExcel = new Excel.Application();
                myExcel.UserControl = true;
                // Turns off alerts so Excel's prompts do not block the automation.
                myExcel.DisplayAlerts = false;

                myExcel.Application.Workbooks.Open(fileName, oMissing, oMissing, oMissing, oMissing, oMissing, oMissing, oMissing, oMissing
                    , oMissing, oMissing, oMissing, oMissing, oMissing, oMissing);
                myBooks = myExcel.Workbooks;
                // COM collections are 1-based, so index 1 is the workbook just opened.
                // Worksheets[1] is its first sheet.
                myBook = (Excel.Workbook)(myBooks[1]);
                mySheet = (Excel.Worksheet)myBook.Worksheets[1];

                // The row count comes from the used range. Rows from 2 up to this count are read,
                // so a blank row inside that range is still read and sent to the service.
                int iRowCount = mySheet.UsedRange.Rows.Count; //总行数  
                int iColCount = mySheet.UsedRange.Columns.Count; //总列数  
                try
                {
                    // Starts at row 2 to skip the header row that SaveToEx writes. Column 1 is the
                    // pattern, column 2 the meaning and column 3 the category name.
                    for (int iRow = 2; iRow <= iRowCount; iRow++)
                    {
                        string fa = ((Excel.Range)mySheet.Cells[iRow, 1]).Text.ToString();

                        mySentence = new SentPattern()
                        {
                            SentPatternContent = ((Excel.Range)mySheet.Cells[iRow, 1]).Text.ToString().Trim(),
                            Meaning = ((Excel.Range)mySheet.Cells[iRow, 2]).Text.ToString().Trim(),
                        };
                        string sentpatterncategoryName = ((Excel.Range)mySheet.Cells[iRow, 3]).Text.ToString().Trim();

                        // The category list is fetched again for every row. The name is compared
                        // exactly after trimming. If no category matches, SentPatternCategoryID
                        // keeps its default value.
                        List<SentPatternCategory> categoryList = myWriteSysService.GetSentPatternCategory().ToList();
                        if (categoryList.Count > 0)
                        {
                            SentPatternCategory category = (from p in categoryList
                                                            where p.SentPatternCategoryName == sentpatterncategoryName
                                                            select p).FirstOrDefault();
                            if (category != null)
                            {
                                mySentence.SentPatternCategoryID = category.SentPatternCategoryID;
                            }
                        }

                        // A row counts as a duplicate only when both content and meaning equal an
                        // existing pattern exactly, with case and inner spacing included.
                        // Duplicates are skipped and never sent to AddSentPattern.
                        var pList = (from p in myWriteSysService.GetAllSentPattern()
                                     where p.SentPatternContent.Equals(mySentence.SentPatternContent) && p.Meaning.Equals(mySentence.Meaning)
                                     select p).ToList();
                        if (pList.Count>0)
                        {
                            mySentPattern = myWriteSysService.GetAllSentPattern().ToList();
                            continue;
                        }
                        bool flag = myWriteSysService.AddSentPattern(mySentence);

                        // After each row the result is replaced by the full pattern list from the
                        // service, so the method returns every stored pattern, not only the
                        // imported ones.
                        mySentPattern = myWriteSysService.GetAllSentPattern().ToList();
                    }
                }
                catch (Exception ex)
                {
                    // Any failure inside the row loop stops the import at that row. Rows already
                    // sent stay added and the error is passed on to the caller.
                    throw;
                }
            }
            finally
            {
                // Releases run from the innermost object out: sheet, then workbook (closed without
                // saving), then the Workbooks collection, then the application. Each is nulled
                // after release.
                if (myExcel != null)
                {
                    if (myBook != null)
                    {
                        if (mySheet != null)
                        {
                            if (range != null)
                            {
                                WriteSysUtil.ComObject.Release(range);
                                range = null;
                            }
                            WriteSysUtil.ComObject.Release(mySheet);
                            mySheet = null;
                        }
                        (myBook as Excel._Workbook).Close(false, oMissing, oMissing);
                        WriteSysUtil.ComObject.Release(myBook);
                        myBook = null;
                    }
                    if (myBooks != null)
                    {
                        myBooks.Close();
                        WriteSysUtil.ComObject.Release(myBooks);
                        myBooks = null;
                    }
                    // Closes any workbooks still open on this Excel instance before Quit, so Quit
                    // does not wait on an open book.
                    myExcel.Application.Workbooks.Close();
                    myExcel.Quit();
                    WriteSysUtil.ComObject.Release(myExcel);
                    myExcel = null;
                    GC.Collect(); //系统自动回收资源  

                }
            }
            return mySentPattern;
        }

        /// <summary>
        /// 句型分类管理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            SentPatternCategoryManage spcm = new SentPatternCategoryManage();

            // Opens the category manager modally. The category combo is not reloaded afterwards,
            // so new or renamed categories only appear when this window is reopened.
            spcm.ShowDialog();
        }

        /// <summary>
        /// 分类选择事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbPCategory_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // Re-queries with the current filters and keeps the page number shown. Binding
                // clamps that page to the new category's page count.
                QueryMethod(txtContent.Text, txtMeaning.Text);
            }
            catch (Exception ex)
            {
                WriteSysUtil.WriteSysLog.PrintLog(ex.Message,
                "btnQuery_Click", className);
            }
        }

        #endregion
    }
}
