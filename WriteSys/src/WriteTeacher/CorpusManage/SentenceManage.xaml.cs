/*
 * A WPF window for browsing, searching, paging and importing sentence records fetched from a WCF
 * service. On load it fills the article-type combo box and the category list. Changing the
 * category or the search text reloads page 1 through SentLibData, which fetches every sentence for
 * the selected pair, filters by the search text, works out the page count and shows one page. The
 * paging buttons read the current and total page back from the text blocks SentLibData writes, so
 * those text blocks hold the paging state. Import reads an .xls sheet through Excel interop,
 * stores rows that are not already present, then reloads the list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.ServiceModel;
using System.Windows.Documents;
using WriteSysEntity.DB;



using WriteSys.WriteSysService;
using Microsoft.Win32;

using Excel = Microsoft.Office.Interop.Excel;

namespace WriteSys.WriteTeacher.CorpusManage
{
    public partial class SentenceManage
    {
        #region 预定义
        /// <summary>
        /// Page size; every SentLibData call in this window passes this value as number.
        /// </summary>
        protected const int Num = 10;          //每页显示的行数

        /// <summary>
        /// Set once in the constructor and used for every data call in the window.
        /// </summary>
        WriteSysServiceClient myWriteSysService = null;

        #endregion

        #region 初始化
        public SentenceManage()
        {
            InitializeComponent();
            myWriteSysService = WcfManager.GetWriteSysService();
        }
        #endregion

        #region 事件
        /// <summary>
        /// Selects the first type so that later handlers find a selected article type; any service
        /// error is swallowed and the combo box stays empty.
        /// </summary>
        private void ArticleTypeData()
        {
            ArticleType[] info = null;
            try
            {
                info = myWriteSysService.GetAllArticleType();
                //将数据绑定到列表框
                this.cbArticleType.ItemsSource = info;
                if (cbArticleType.Items.Count > 0)
                {
                    cbArticleType.SelectedIndex = 0;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// No item is selected here, so category-driven loading waits for the user's first click; a
        /// service error propagates to Window_Loaded's catch.
        /// </summary>
        private void CategoryData()
        {
            Category[] result = null;
            result = myWriteSysService.GetAllCategory();
            this.lbCategory.ItemsSource = result;
        }


        /// <summary>
        /// Any category change restarts at page 1 and expects an article type to be selected, which
        /// ArticleTypeData arranges when types exist.
        /// </summary>
        private void lbCategory_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ArticleType currentArticleType = cbArticleType.SelectedItem as ArticleType;
            Category category = lbCategory.SelectedItem as Category;
            SentLibData(Num, 1, currentArticleType.ArticleTypeID, category.CategoryID);
        }

        private void dgSents_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            // GetIndex is the position within the current page's slice, so numbering restarts on
            // each page: the third row of page 2 shows 3, not 13.
            e.Row.Header = e.Row.GetIndex() + 1;
        }



        private void dgSents_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // When the selection clears, for example after ItemsSource is replaced, selectedSent
            // is null and the exception is caught; because Clear runs first, the box is left
            // empty.
            try
            {
                //清楚文本框
                this.rtbSent.Document.Blocks.Clear();
                SentLib selectedSent = this.dgSents.SelectedItem as SentLib;
                rtbSent.AppendText(string.Format("原句：\n{0}\n", selectedSent.SrcSent == null ? "" : selectedSent.SrcSent.Trim()));
                rtbSent.AppendText(string.Format("\n翻译：\n{0}\n", selectedSent.Meaning == null ? "" : selectedSent.Meaning.Trim()));
                rtbSent.AppendText(string.Format("说明：\n{0}\n", selectedSent.Desc == null ? "" : selectedSent.Desc.Trim()));
                rtbSent.AppendText(string.Format("句子长度：\n{0}\n", selectedSent.SentLen.ToString()));
                rtbSent.AppendText(string.Format("使用频率：\n{0}\n", selectedSent.Frequency.ToString()));
                // The "d" format gives the short date pattern of the current culture.
                rtbSent.AppendText("录入时间：" + string.Format("{0:d}", selectedSent.RecTime));
            }
            catch (Exception)
            {

            }
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // Article types load first so a type is already selected by the time a category
                // can be chosen.
                ArticleTypeData();
                CategoryData();
            }
            catch (Exception)
            {


            }
        }

        private void txtSearchCondition_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                 

                // New search text changes the filtered count and so the number of pages, which is
                // why the list restarts at page 1.
                ArticleType currentArticleType = cbArticleType.SelectedItem as ArticleType;
                Category category = lbCategory.SelectedItem as Category;
                SentLibData(Num, 1, currentArticleType.ArticleTypeID, category.CategoryID);
            }
            catch (Exception)
            {


            }

        }



        /// <summary>
        /// SentLib分页
        /// </summary>
        /// <param name="number">每页显示的行数</param>
        /// <param name="currentSize">当前页数</param>
        /// <param name="m_ArticleTypeID">当前文章类型</param>
        /// <param name="m_CategoryID">当前类别</param>
        public void SentLibData(int number, int currentSize, int m_ArticleTypeID, int m_CategoryID)
        {
            try
            {
                // The whole set is fetched and filtered on the client with a case-sensitive
                // Contains; empty search text keeps every entry, and an entry with a null SrcSent
                // throws and sends control to the catch below.
                List<SentLib> ls = myWriteSysService.GetAllSentByCataOrArtic(m_ArticleTypeID, m_CategoryID).Where(op => op.SrcSent.Contains(txtSearchCondition.Text)).ToList();
                int num = ls.Count();
                var result = 0;
                // Ceiling division: 23 matches at 10 per page gives 23 % 10 = 3, so 2 + 1 = 3
                // pages; 20 gives 2; zero matches gives 0 pages.
                if (num % number == 0)
                {
                    result = num / number;
                }
                else
                {
                    result = num / number + 1;
                }
                // btnGo, btnUp, btnNext and Import parse these two text blocks back, so they must
                // hold plain integers.
                this.tbkTotal.Text = (result).ToString();
                this.tbkCurrentsize.Text = currentSize.ToString();

                // Take then Skip yields one page: page 3 at 10 per page takes the first 30 and
                // skips 20, giving items 21–30; with 23 items the same call takes 23 and skips 20,
                // leaving 3.
                ls = ls.Take(number * currentSize).Skip((number * (currentSize - 1))).ToList();
                this.dgSents.ItemsSource = ls;
            }
            catch (Exception)
            {
                try
                {
                    // The fallback shows the full, unfiltered and unpaged list; the page text
                    // blocks are not updated in this path.
                    List<SentLib> category = myWriteSysService.GetAllSentByCataOrArtic(m_ArticleTypeID, m_CategoryID).ToList();
                    this.dgSents.ItemsSource = category;
                }
                catch (Exception)
                {
                }

            }
        }

        /// <summary>
        /// Jumps to the typed page only when it lies within 1..total; with total 3, typing 5 does
        /// nothing, while text that fails to parse in either box loads page 1.
        /// </summary>
        private void btnGo_Click(object sender, RoutedEventArgs e)
        {
            ArticleType currentArticleType = cbArticleType.SelectedItem as ArticleType;
            Category category = lbCategory.SelectedItem as Category;
            int m_ArticleTypeID = currentArticleType.ArticleTypeID;
            int m_CategoryID = category.CategoryID;
            try
            {
                int currentSize = int.Parse(tbxPageNum.Text);
                int total = int.Parse(tbkTotal.Text);
                // When the total is 0, no page number passes this check.
                if (currentSize >= 1 && currentSize <= total)
                {
                    SentLibData(Num, currentSize, m_ArticleTypeID, m_CategoryID);

                }
            }
            catch (Exception)
            {
                SentLibData(Num, 1, m_ArticleTypeID, m_CategoryID);
            }

        }

        private void btnUp_Click(object sender, RoutedEventArgs e)
        {
            ArticleType currentArticleType = cbArticleType.SelectedItem as ArticleType;
            Category category = lbCategory.SelectedItem as Category;
             
            int m_ArticleTypeID = currentArticleType.ArticleTypeID;
            int m_CategoryID = category.CategoryID;
            try
            {
                // The current page comes from the text block SentLibData last wrote; on page 1
                // nothing happens.
                int currentsize = int.Parse(tbkCurrentsize.Text);
                if (currentsize > 1)
                {
                    SentLibData(Num, currentsize - 1, m_ArticleTypeID, m_CategoryID);

                }
            }
            catch (Exception)
            {

            }
        }

        private void btnNext_Click(object sender, RoutedEventArgs e)
        {
            ArticleType currentArticleType = cbArticleType.SelectedItem as ArticleType;
            Category category = lbCategory.SelectedItem as Category;
            int m_ArticleTypeID = currentArticleType.ArticleTypeID;
            int m_CategoryID = category.CategoryID;
            try
            {
                int total = int.Parse(tbkTotal.Text);
                int currentsize = int.Parse(tbkCurrentsize.Text);


                // Stops at the last page; with total 3 and current 3 the click does nothing.
                if (currentsize < total)
                {
                    SentLibData(Num, currentsize + 1, m_ArticleTypeID, m_CategoryID);

                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Reads the first sheet of the file. Row 1 is skipped as a header, and columns 1–3 hold
        /// the sentence, translation and note. Duplicate rows are skipped. The result is false when
        /// a row's insert fails or a row throws, and the import stops at that row; rows inserted
        /// before it stay stored. A sheet with no new rows returns true.
        /// </summary>
        public bool ExcelModel(string fileName, int categoryID, int articleTypeID)
        {
            bool isImport = true;
            SentLib st = null;

            // Declared before the try so the finally block can release whatever was created before
            // a failure.
            Excel.Application excel_app = null;
            Excel.Workbooks workbooks = null;
            Excel.Workbook workbook = null;
            Excel.Worksheet worksheet = null;
            Excel.Range range = null;
            object missing = Type.Missing;
            // Only the row loop has its own catch; a failure opening the file or reading the sheet
            // leaves this method after the finally block has run and reaches Import_Click's outer
            // catch.
            try
            {
                excel_app = new Excel.Application();
                excel_app.UserControl = true;
                // Turning alerts off keeps Excel from prompting, for example when the workbook is
                // closed without saving.
                excel_app.DisplayAlerts = false;
                excel_app.Application.Workbooks.Open(fileName, missing, missing, missing, missing, missing, missing, missing, missing, missing, missing, missing, missing, missing, missing);

                workbooks = excel_app.Workbooks;
                // Excel collections are 1-based; the file just opened is taken as the first
                // workbook of this new Excel instance.
                workbook = workbooks[1];
                worksheet = (Excel.Worksheet)workbook.Worksheets[1];
                // The used-range row count is treated as the last row index, and the loop starts
                // at 2 to skip the header row.
                int row = worksheet.UsedRange.Rows.Count;
                int col = worksheet.UsedRange.Columns.Count;
                try
                {
                    for (int i = 2; i <= row; i++)
                    {
                        string strr = ((Excel.Range)worksheet.Cells[i, 1]).Text.ToString();

                        st = new SentLib();
                        // Range.Text is the cell's displayed, formatted text rather than its raw
                        // value, so numbers and dates arrive as they appear in the sheet.
                        st.SrcSent = ((Excel.Range)worksheet.Cells[i, 1]).Text.ToString().Trim();
                        st.Meaning = ((Excel.Range)worksheet.Cells[i, 2]).Text.ToString().Trim();
                        st.ArticleTypeID = articleTypeID;
                        st.CategoryID = categoryID;
                        st.Desc = ((Excel.Range)worksheet.Cells[i, 3]).Text.ToString().Trim();
                        st.Frequency = 0;
                        st.RecTime = DateTime.Now;

                        //看看是否重复
                        SentLib[] result = myWriteSysService.GetSentByConditions(st.SrcSent, categoryID, articleTypeID);
                        // The check uses the trimmed sentence within the same category and type; a
                        // sentence repeated later in the same file is also skipped because its
                        // first copy was already inserted.
                        if (result != null && result.Length > 0)
                        {
                            continue;
                        }

                        var isSuccess = myWriteSysService.InsertASent(st);
                        if (isSuccess)
                        {
                            isImport = true;
                        }
                        else
                        {
                            isImport = false;
                            // Breaking here leaves the earlier inserts stored; no rollback is
                            // done.
                            break;
                        }
                    }


                }
                catch (Exception)
                {
                    isImport = false;

                }


            }
            finally
            {
                // Objects are released innermost first (range, worksheet, workbook closed without
                // saving, workbooks collection, then the application), each null check covering a
                // failure partway through setup.
                if (excel_app != null)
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

                            ((Excel._Workbook)workbook).Close(false, missing, missing);
                            WriteSysUtil.ComObject.Release(workbook);
                            workbook = null;
                        }

                        workbooks.Close();
                        WriteSysUtil.ComObject.Release(workbooks);
                        workbooks = null;
                    }

                    // Remaining workbooks are closed before Quit so the instance has nothing open
                    // when it shuts down.
                    excel_app.Application.Workbooks.Close();
                    excel_app.Quit();
                    WriteSysUtil.ComObject.Release(excel_app);
                    excel_app = null;

                    // garbage collection
                    GC.Collect();
                }
            }
            return isImport;
        }



        private void Import_Click(object sender, RoutedEventArgs e)
        {
            ArticleType currentArticleType = cbArticleType.SelectedItem as ArticleType;
            Category category = lbCategory.SelectedItem as Category;
            // Without both a selected article type and a selected category the click does nothing.
            if (currentArticleType != null && category != null)
            {
                OpenFileDialog open = new OpenFileDialog();
                open.Filter = "Excel (*.XLS)|*.xls";
                try
                {
                    // ShowDialog returns a nullable bool; Value is true only when the user
                    // confirmed a file.
                    if (open.ShowDialog().Value)
                    {
                        string fileName = open.FileName;
                        bool isImport = false;
                        isImport = this.ExcelModel(fileName, category.CategoryID, currentArticleType.ArticleTypeID);
                        try
                        {
                            if (isImport)
                            {
                                // The page count read here is the one shown before the import, so
                                // the list reloads at that page and does not include any pages the
                                // new rows add.
                                int total = int.Parse(tbkTotal.Text);
                                SentLibData(Num, total, currentArticleType.ArticleTypeID, category.CategoryID);

                                MessageBox.Show("导入成功！");
                            }
                            else
                            {
                                MessageBox.Show("导入失败！");
                            }
                        }
                        catch (Exception ex)
                        {
                            // A parse failure on the total text also lands here and shows the
                            // failure message, even though the rows were already stored by then.
                            MessageBox.Show("导入失败！");
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Also reached when ExcelModel throws outside its row loop, such as when the
                    // file cannot be opened.
                    MessageBox.Show("打开Excel文件出错");
                }


            }
        }

        private void btnAdd_Click(object sender, RoutedEventArgs e)
        {
            // The dialog is modal and owned by this window, and reloads the list when it adds a
            // sentence.
            AddSentence addW = new AddSentence();
            addW.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            addW.Owner = this;
            addW.ShowDialog();
        }
        #endregion

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
    }
}
