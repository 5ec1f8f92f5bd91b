/*
 * A WPF window for managing writing exam questions. It lists them page by page from the WCF
 * service, filtered by title text and article type. It opens other windows to view, add or edit a
 * question, deletes a question together with its section links, and moves questions to and from
 * .xls files through Excel interop. Search sets the page index held in CURRENT and passes it to
 * QueryMethod, which fetches one page, adopts the page number the service reports and rebinds the
 * grid. The paging buttons, the filters, the edit and add dialogs and a successful delete all
 * finish by calling Search.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using WriteSys.WriteSysService;
using WriteSysUtil;
using WriteSysEntity.DB;
using Microsoft.Win32;
using System.IO;
using System.Reflection;
using Microsoft.Office.Interop.Excel;
using System.Runtime.InteropServices;


namespace WriteSys.WriteTeacher.ExamQuestion
{
    using ExamQuestion = global::WriteSysEntity.DB.ExamQuestion;

    /// <summary>
    /// ExamQuestionManage.xaml 的交互逻辑
    /// </summary>
    public partial class ExamQuestionManage : System.Windows.Window
    {
        /// <summary>
        /// Obtained once in the constructor and used by every service call in the window.
        /// </summary>
        WriteSysServiceClient myWriteSysService = null;

        /// <summary>
        /// Rows per page, sent to the service as PageSize.
        /// </summary>
        public int nPAGESIZE = 15;
        /// <summary>
        /// Zero-based page index. Search resets it or sets it, and the paging buttons step it.
        /// QueryMethod then overwrites it with the page the service reports, so it follows the
        /// service's answer rather than the requested value.
        /// </summary>
        public int CURRENT = 0;
        /// <summary>
        /// The rows bound to the grid for the page now shown.
        /// </summary>
        List<ExamQuestionEntity> Y_data2;

        /// <summary>
        /// Set by SaveFileDialog only when the user confirms. Export_Click clears it first, so a
        /// cancelled dialog leaves it null and the export stops.
        /// </summary>
        private string localFilePath;


        public ExamQuestionManage()
        {
            InitializeComponent();
            myWriteSysService = WcfManager.GetWriteSysService();
        }

        /// <summary>
        /// 初始化文章类型下拉
        /// </summary>
        private void ArticleTypeData()
        {
            List<ArticleType> lstArticleType = null;
            try
            {
                // A "全部" entry with ID 0 is put first. ID 0 is also what QueryMethod and
                // Export_Click send when nothing is selected, so choosing "全部" and having no
                // selection query the same way.
                lstArticleType = myWriteSysService.GetAllArticleTypeByExamQuestion().ToList();

                ArticleType myArticleType = new ArticleType();
                myArticleType.ArticleTypeID = 0;
                myArticleType.ArticleTypeName = "全部";
                lstArticleType.Insert(0, myArticleType);

                this.cbArticleType.ItemsSource = lstArticleType;

                if (cbArticleType.Items.Count > 0)
                {
                    this.cbArticleType.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                // A failure is only logged. The combo then stays empty and later queries send type
                // 0.
                WriteSysLog.PrintLog(ex.Message, "ArticleTypeData", "AddExamQuestion");
            }
        }

        #region 初始化
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            ArticleTypeData();

            // Search(0) starts on the first page.
            Search(0);
        }
        #endregion

        #region 表格行号
        private void dgEssay_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            // GetIndex counts within the bound page, so numbering restarts at 1 on every page: the
            // first row of page 2 is still 1, not 16.
            e.Row.Header = e.Row.GetIndex() + 1;
        }
        #endregion

        #region 查看明细
        private void btnDetail_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // When no row is selected, nothing happens.
                ExamQuestionEntity myentity = dgExamQuesrion.SelectedItem as ExamQuestionEntity;
                if (myentity != null)
                {
                    SeeExamQuestion mysee = new SeeExamQuestion();
                    mysee.myEntity = myentity;
                    mysee.Owner = this;
                    mysee.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "btnDetail_Click", "ExamQuestionManage");
            }
        }
        #endregion

        #region 修改写作题目及范文
        private void btnModify_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                ExamQuestionEntity myEntity = dgExamQuesrion.SelectedItem as ExamQuestionEntity;

                if (myEntity != null)
                {
                    AddExamQuestion myadd = new AddExamQuestion();
                    // The dialog receives only the ids of the selected row, not the entity itself.
                    myadd.isAdd = false;
                    myadd.ExamQuestionSectionId = myEntity.SectionId;
                    myadd.ExamQuestionId = myEntity.ExamQuestionID;
                    // A null ArticleTypeID is passed on as 0 by Convert.ToInt32.
                    myadd.ArticleTypeId = Convert.ToInt32(myEntity.ArticleTypeID);
                    myadd.Owner = this;
                    myadd.ShowDialog();
                    // Search(1) keeps the current page and filters. The grid reloads once the
                    // dialog closes, whether or not anything was saved.
                    Search(1);
                }
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "btnModifyEssay_Click", "EssayManage");
            }
        }
        #endregion

        #region 删除写作题目
        private void btnDelQuesion_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                MessageBoxResult result = MessageBox.Show("确认要删除所选行吗？", "提示", MessageBoxButton.YesNo, MessageBoxImage.Question);
                if (result == MessageBoxResult.Yes)
                {
                    ExamQuestionEntity myEntity = dgExamQuesrion.SelectedItem as ExamQuestionEntity;
                    if (myEntity != null)
                    {
                        // Section links are deleted first, using the section ids the entity holds.
                        // Their result is not used, and the question delete runs regardless. If
                        // SectionId is null, ToArray throws and the catch only logs it, so nothing
                        // is deleted.
                        bool issectiondel = myWriteSysService.DeleteExamQuestionSectionByList(myEntity.SectionId.ToArray());
                        if (myWriteSysService.DeleteExamQuestion(myEntity.ExamQuestionID))
                        {
                            MessageBox.Show("删除成功！");
                            // Reloads the same page after a successful delete.
                            Search(1);
                        }
                        else
                            MessageBox.Show("删除失败！");
                    }
                }
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "btnDelEssay_Click", "EssayManage");
            }
        }
        #endregion

        #region 分页
        private void btnGo_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Search(2) reads the typed page number. Non-numeric text makes Convert.ToInt32
                // throw, the empty catch swallows it, and the grid stays unchanged.
                Search(2);
            }
            catch (Exception ex)
            { 

            }
        }

        private void btnUp_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // No lower bound is checked here: on page 0 this requests page -1, and CURRENT
                // then takes whatever page QueryMethod gets back.
                CURRENT -= 1;
                Search(1);
            }
            catch (Exception ex)
            {

            }
        }

        private void btnNext_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // No upper bound is checked either; the service's reported page decides where the
                // grid lands.
                CURRENT += 1;
                Search(1);
            }
            catch (Exception ex)
            {

            }
        }
        #endregion

        #region  添加写作题目
        private void btnAdd_Click(object sender, RoutedEventArgs e)
        {
            AddExamQuestion myadd = new AddExamQuestion();
            myadd.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
            myadd.Owner = this;
            myadd.ShowDialog();
            // Reloads with the same page and filters once the dialog closes.
            Search(1);
        }

        #endregion

        #region 查询
        /// <summary>
        /// num chooses the page. 0 goes to the first page. 2 takes the 1-based page number typed in
        /// tbxPageNum, so "3" becomes index 2, and empty text keeps CURRENT. Any other value keeps
        /// CURRENT.
        /// </summary>
        public void Search(int num)
        {
            PageInfo page = new PageInfo();

            // The title filter is trimmed here, while Export_Click sends the text untrimmed.
            string filter = this.txtEnglishTitle.Text.Trim();

            page.PageSize = nPAGESIZE;
            if (num == 0)
            {
                CURRENT = 0;
            }
            if (num == 2)
            {
                if (this.tbxPageNum.Text != null && this.tbxPageNum.Text != string.Empty)
                {
                    CURRENT = Convert.ToInt32(this.tbxPageNum.Text.ToString()) - 1;
                }
            }
            page.CurrentPage = CURRENT;
            QueryMethod(filter, page);
        }

        public void QueryMethod(string filter, PageInfo page)
        {
            PageInfo get_page = new PageInfo();

            int articletypeid = 0;

            ArticleType myArticleType = this.cbArticleType.SelectedItem as ArticleType;
            if (myArticleType != null)
            {
                articletypeid = myArticleType.ArticleTypeID;
            }

            // The service fills get_page through the out parameter with the page it actually
            // returned and the total page count.
            Y_data2 =  myWriteSysService.getExamQuestionEntityByPage(out get_page, filter, articletypeid, page).ToList();

            // Example: PageNum 4 and CurrentPage 2 show "4" as the total and "3" as the current
            // page. When PageNum is 0, the raw CurrentPage is shown instead.
            CURRENT = get_page.CurrentPage;
            this.tbkTotal.Text = get_page.PageNum.ToString();
            if (get_page.PageNum != 0)
            {
                this.tbkCurrentsize.Text = (get_page.CurrentPage + 1).ToString();
            }
            else
            {
                tbkCurrentsize.Text = get_page.CurrentPage.ToString();
            }
            this.dgExamQuesrion.ItemsSource = null;
            // A new list is bound on every query, so the rows are regenerated and LoadingRow
            // numbers them again.
            this.dgExamQuesrion.ItemsSource = Y_data2;
        }

        private void btnQuery_Click(object sender, RoutedEventArgs e)
        {
            Search(0);
        }

        private void cbArticleType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Changing the type always goes back to the first page.
            Search(0);
        }
        #endregion

        #region 导出Excel
        private void Export_Click(object sender, RoutedEventArgs e)
        {
            string filter = this.txtEnglishTitle.Text;
            ArticleType myArticleType = this.cbArticleType.SelectedItem as ArticleType;
            int articletypeid = 0;
            if (myArticleType != null)
            {
                articletypeid = myArticleType.ArticleTypeID;
            }

            // Fetches every matching question, not one page, and does so before the path is asked
            // for, so the service is called even if the user cancels.
            ExamQuestion[] lstExamQuestion = myWriteSysService.GetExamQuestionByFilter(filter, articletypeid);

            // Cleared so that a path from an earlier export is not reused after a cancel.
            this.localFilePath = null;
            this.SaveFileDialog();
            if (string.IsNullOrEmpty(this.localFilePath))
            {
                return;
            }
            // SaveToEx returns "OK" on success, null on any exception, or the "源文件存在！" message for
            // an existing file. Picking an existing file in the dialog therefore ends with that
            // message.
            string result = this.SaveToEx(this.localFilePath, lstExamQuestion.ToList());
            if (result == "OK")
            {
                MessageBox.Show("导出成功！");
            }
            else if (result == null)
            {
                MessageBox.Show("导出失败！");
            }
            else
            {
                MessageBox.Show(result);
            }
        }


        /// <summary>
        /// Writes a header row (标题, 描述, 类型) in row 1 and one question per row from row 2, so three
        /// questions fill rows 2 to 4.
        /// </summary>
        public string SaveToEx(string path, List<ExamQuestion> myExamQuestion)
        {
            string retVal = "";
            dynamic ExcelApp = null;
            Worksheet _worksheet;
            Workbook ExcelBook;

            #region Excel初始化
            // Missing.Value fills the optional COM parameters of SaveAs.
            object oMissing = Missing.Value;
            #endregion
            try
            {
                if (File.Exists(path))
                {
                    retVal = "源文件存在！";
                    return retVal;
                }

                // Excel is driven late-bound through dynamic.
                ExcelApp = new Microsoft.Office.Interop.Excel.Application();

                ExcelBook = ExcelApp.Application.Workbooks.Add(true);
                _worksheet = ExcelBook.ActiveSheet as Worksheet;

                int i = 1;
                dynamic beforRange = _worksheet.Cells[i, 1];
                beforRange.Value2 = "标题";
                dynamic beforRange1 = _worksheet.Cells[i, 2];
                beforRange1.Value2 = "描述";
                dynamic beforRange2 = _worksheet.Cells[i, 3];
                beforRange2.Value2 = "类型";

                foreach (ExamQuestion item in myExamQuestion)
                {
                    dynamic wordRange;
                    i++;
                    wordRange = _worksheet.Cells[i, 1];
                    wordRange.Value2 = item.ExamTitle;
                    dynamic wordRange1 = _worksheet.Cells[i, 2];
                    wordRange1.Value2 = item.ExamDesc;
                    dynamic wordRange2 = _worksheet.Cells[i, 3];

                    // One service call per row. A question with a null ArticleTypeID, as an
                    // import row with an unknown type leaves it, gets an empty type.
                    String strArticleName = item.ArticleTypeID == null ? "" : myWriteSysService.GetArticleTypeNameById(item.ArticleTypeID.Value);
                    wordRange2.Value2 = strArticleName;                    
                }
                ExcelBook.SaveAs(path, oMissing, oMissing, oMissing, oMissing, oMissing, XlSaveAsAccessMode.xlNoChange, oMissing, oMissing, oMissing, oMissing, oMissing);
                // The workbook wrapper is released before Excel is quit below.
                WriteSysUtil.ComObject.Release(ExcelBook);
                ExcelBook = null;
            }
            catch (Exception)
            {
                // Any failure, whether in Excel, COM or a service call, becomes null and is shown
                // as "导出失败！". The exception is not logged.
                retVal = null;
            }
            // This runs after both success and failure so that the Excel instance is always asked
            // to quit. DisplayAlerts is off so that quitting with an unsaved workbook does not
            // prompt.
            try
            {
                if (ExcelApp != null)
                {
                    ExcelApp.DisplayAlerts = false;
                    ExcelApp.Quit();
                    WriteSysUtil.ComObject.Release(ExcelApp);
                    ExcelApp = null;
                }
            }
            catch
            {
            }
            // Collects the remaining COM wrappers so the Excel process can exit.
            GC.Collect();
            // On success retVal is still "", which is turned into "OK" here.
            if (retVal != null)
            {
                retVal = "OK";
            }
            return retVal;
        }

        private void SaveFileDialog()
        {
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            // The filter offers only .xls. localFilePath is written only when the dialog returns
            // true.
            saveFileDialog1.Filter = "Excel (*.XLS)|*.xls";
            saveFileDialog1.RestoreDirectory = true;

            if (saveFileDialog1.ShowDialog() == true)
            {
                localFilePath = saveFileDialog1.FileName.ToString();
            }
        }
        #endregion
        #region 导入Excel
        private void Import_Click(object sender, RoutedEventArgs e)
        {
            Microsoft.Win32.OpenFileDialog dlg = new Microsoft.Win32.OpenFileDialog();
            dlg.Filter = "Excel (*.XLS)|*.xls";

            try
            {
                if (dlg.ShowDialog().Value)
                {
                    string fileName = dlg.FileName;

                    List<ExamQuestionEntity> lstExamQuestion = null;
                    // Any exception from ExcelSentPattern, even one from a later row, reaches the
                    // outer catch and shows "打开Excel文件出错".
                    lstExamQuestion = ExcelSentPattern(fileName);
                    try
                    {
                        // The grid shows every stored question returned by the import, not one
                        // page, and the paging labels are left as they were; the next Search
                        // restores paging. A file holding only the header row gives an empty grid
                        // and still reports success.
                        this.dgExamQuesrion.ItemsSource = lstExamQuestion;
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
        /// Reads the first sheet of the file, treating row 1 as the header. Column 1 is the title,
        /// column 2 the description and column 3 the article type name. Each row not already stored
        /// with the same title and description is added through the service. The method returns the
        /// service's full question list as entities.
        /// </summary>
        public List<ExamQuestionEntity> ExcelSentPattern(string fileName)
        {
            List<ExamQuestionEntity> arrEntitys = null;
            List<ExamQuestion> retVal = new List<ExamQuestion>();
            object oMissing = Missing.Value;
            dynamic ExcelCopyApp = null;
            Workbooks workbooks = null;
            Workbook workbook = null;
            Worksheet worksheet = null;
            Range range = null;
            try
            {
                ExcelCopyApp = new Microsoft.Office.Interop.Excel.Application();
                ExcelCopyApp.UserControl = true;
                // DisplayAlerts off keeps Excel from showing prompts while the file is read.
                ExcelCopyApp.DisplayAlerts = false;
                ExcelCopyApp.Application.Workbooks.Open(fileName, oMissing, oMissing, oMissing, oMissing, oMissing,
                 oMissing, oMissing, oMissing, oMissing, oMissing, oMissing, oMissing, oMissing, oMissing);
                workbooks = ExcelCopyApp.Workbooks;
                // This new Excel instance holds the file just opened, so index 1 is that workbook.
                workbook = (Workbook)workbooks[1];
                worksheet = workbook.Worksheets[1];
                int rowcount = worksheet.UsedRange.Rows.Count;
                int colCount = worksheet.UsedRange.Columns.Count;
                try
                {
                    // Example: with 5 used rows, rows 2 to 5 are read as four questions.
                    for (int i = 2; i <= rowcount; i++)
                    {
                        string sentpatternNameUnique = worksheet.Cells[i, 1].Text.ToString();

                        ExamQuestion myExamQuestion = new ExamQuestion();
                        // Cells.Text gives the displayed text of a cell, so numbers come in as
                        // they are formatted.
                        myExamQuestion.ExamTitle = worksheet.Cells[i, 1].Text.ToString().Trim();
                        myExamQuestion.ExamDesc = worksheet.Cells[i, 2].Text.ToString().Trim();

                        string sentpatterncategoryName = worksheet.Cells[i, 3].Text.ToString().Trim();


                        // Article types are fetched again for every row. The name match is exact
                        // and case-sensitive on the trimmed cell text.
                        List<ArticleType> lstArticleType = myWriteSysService.GetAllArticleType().ToList();

                        if (lstArticleType.Count > 0)
                        {
                            // When no type has this name the row keeps no article type and the
                            // loop goes on with the next row.
                            ArticleType myArticleType = lstArticleType.Where(c => c.ArticleTypeName == sentpatterncategoryName).FirstOrDefault();

                            if (myArticleType != null)
                            {
                                myExamQuestion.ArticleTypeID = myArticleType.ArticleTypeID;
                            }
                        }

                        // All questions are fetched again for every row, so rows added earlier
                        // from the same file count as duplicates: a row repeated twice in the file
                        // is stored once.
                        List<ExamQuestion> lstExamQuestions = myWriteSysService.GetAllExamQuestion().ToList();

                        // The match is an exact, case-sensitive comparison on both title and
                        // description.
                        var exampattern = lstExamQuestions.Where(m => m.ExamTitle.Equals(myExamQuestion.ExamTitle)
                            && m.ExamDesc.Equals(myExamQuestion.ExamDesc)).ToList();
                        if (exampattern.Count > 0)
                        {
                            retVal = myWriteSysService.GetAllExamQuestion().ToList();
                        }
                        else
                        {
                            // The add result is not used. retVal is refreshed on every row, so it
                            // holds the list as it stood after the last row; a file with no data
                            // rows leaves it empty.
                            bool isok = myWriteSysService.AddExamQuestion(myExamQuestion);
                            retVal = myWriteSysService.GetAllExamQuestion().ToList();
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Rows added before the failure stay stored; the error is passed on to the
                    // caller.
                    throw;
                }
            }
            finally
            {
                // Releases from the innermost object outward: the worksheet, then the workbook
                // (closed without saving), then the Workbooks collection, then the application.
                // Each level runs only when its parent was obtained. If Excel could not be
                // started, nothing is released and the exception passes on.
                if (ExcelCopyApp != null)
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
                            workbook.Close(false, oMissing, oMissing);  //关闭工作簿   
                            WriteSysUtil.ComObject.Release(workbook);
                            workbook = null;
                        }
                        workbooks.Close();  //关闭所有工作簿
                        WriteSysUtil.ComObject.Release(workbooks);
                        workbooks = null;
                    }
                    ExcelCopyApp.Application.Workbooks.Close();    //关闭所有工作簿   
                    ExcelCopyApp.Quit();    //关闭Excel应用程序     
                    WriteSysUtil.ComObject.Release(ExcelCopyApp); //释放Excel应用程序   
                    ExcelCopyApp = null;
                    GC.Collect();   //垃圾回收    
                }               
            }
            // Conversion runs after cleanup.
            arrEntitys = ConvertToEntity(retVal);
            return arrEntitys;
        }

        /// <summary>
        /// Copies each question into a grid entity in the same order. A null list gives null.
        /// SectionId is set only when the question's section links are loaded, keeping those whose
        /// ExamQuestionId matches. ArticleTypeName is set only when the related type is loaded.
        /// </summary>
        public List<ExamQuestionEntity> ConvertToEntity(List<ExamQuestion> myList)
        {
            List<ExamQuestionEntity> myResult = null;
            if (myList != null)
            {
                myResult = new List<ExamQuestionEntity>();

                foreach (ExamQuestion es in myList)
                {
                    ExamQuestionEntity myentity = new ExamQuestionEntity();
                    myentity.ExamQuestionID = es.ExamQuestionID;
                    myentity.ExamTitle = es.ExamTitle;                    
                    myentity.ExamWordNum = es.ExamWordNum;
                    myentity.ExamDesc = es.ExamDesc;
                    myentity.ArticleTypeID = es.ArticleTypeID;

                    if (es.ExamQuestionSection != null)
                    {
                        myentity.SectionId = es.ExamQuestionSection.Where(eq => eq.ExamQuestionId == es.ExamQuestionID).Select(eq => eq.SectionId).ToList();
                    }
                    if (es.ArticleType != null)
                    {
                        myentity.ArticleTypeName = es.ArticleType.ArticleTypeName;
                    }
                    myResult.Add(myentity);
                }
            }
            return myResult;
        }

        #endregion
    }
}
