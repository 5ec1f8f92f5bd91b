/*
 * Lets a teacher browse exam questions page by page, filtered by article type and category, and
 * pass one back to the AddExerPractice window that owns it. On load, both filter lists get a
 * leading "全部" entry with ID 0, and then page one is queried. Search picks the page index from its
 * argument, and QueryMethod reads the two selected filter IDs, fetches that page and takes CURRENT
 * from the service's reply. Selecting a row shows its description and stores it in myExamQuestion.
 * The start button or a double-click on a row inserts that question into the owner and then closes
 * this window.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using WriteSys.WriteSysService;
using WriteSysUtil;
using WriteSysEntity.DB;

namespace WriteSys.WriteTeacher.ExerPractice
{
    /// <summary>
    /// ExamWindow.xaml 的交互逻辑
    /// </summary>
    public partial class ExamWindow : Window
    {
        private WriteSysServiceClient myWriteSysService = null;

        /// <summary>
        /// Rows requested per page; read on every Search call.
        /// </summary>
        public int nPAGESIZE = 10;

        /// <summary>
        /// 当前页
        /// </summary>
        public int CURRENT = 0;

        /// <summary>
        /// 选中的考题
        /// </summary>
        private ExamQuestionEntity myExamQuestion = null;
        /// <summary>
        /// 集合中的数据
        /// </summary>
        private List<ExamQuestionEntity> Y_data2;

        public ExamWindow()
        {
            InitializeComponent();

            // One service client serves all queries from this window.
            myWriteSysService = WcfManager.GetWriteSysService();
        }
        


        #region 体裁
        /// <summary>
        /// 体裁
        /// </summary>
        private void ArticleTypeData()
        {
            List<ArticleType> sets = null;
            try
            {
                sets = myWriteSysService.GetAllArticleTypeByExamQuestion().ToList();
                ArticleType all = new ArticleType();
                all.ArticleTypeID = 0;
                all.ArticleTypeName = "全部";
                // The "全部" entry with ID 0 goes first, so selecting index 0 makes QueryMethod send
                // 0 as the article type.
                sets.Insert(0, all);
                cbArticleType.ItemsSource = sets;
                if (cbArticleType.Items.Count > 0)
                {
                    cbArticleType.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                // Failures are only logged; the combo box then has no selection and QueryMethod
                // sends 0 for this filter.
                WriteSysLog.PrintLog(ex.Message, "ArticleTypeData", "ExamWindow");
            }
        }
        #endregion

       

        #region 种类 
        /// <summary>
        /// 种类
        /// </summary>
        private void CategoryData()
        {
            List<Category> sets = null;
            try
            {
                sets = myWriteSysService.GetAllCategory().ToList();
                Category all = new Category();
                all.CategoryID = 0;
                all.CategoryName = "全部";
                // The same leading "全部" entry with ID 0 is added for the category filter.
                sets.Insert(0, all);
                cbCategory.ItemsSource = sets;
                if (cbCategory.Items.Count > 0)
                {
                    cbCategory.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "CategoryData", "ExamWindow");
            }
        }
        #endregion


        #region 取符合条件的记录数
        /// <summary>        
        /// 取符合条件的记录数
        /// </summary>
        /// <param name="num">0表示直接查询</param>
        public void Search(int num)
        {

            PageInfo page = new PageInfo();
            page.PageSize = nPAGESIZE;
            // num chooses the page: 0 restarts at the first page, and 2 takes the one-based number
            // typed in tbxPageNum (typing 4 gives index 3). Any other value, such as 1, keeps
            // CURRENT as the paging buttons already set it.
            if (num == 0)
            {
                CURRENT = 0;
            }
            if (num == 2)
            {
                if (!string.IsNullOrEmpty(tbxPageNum.Text.Trim()))
                {
                    // Convert.ToInt32 throws on non-numeric text; btnGo_Click parses the text
                    // first, inside its own catch.
                    CURRENT = Convert.ToInt32(tbxPageNum.Text.Trim()) - 1;
                }

            }
            page.CurrentPage = CURRENT;
            QueryMethod(page);

        }
        #endregion

        #region 记录数据的操作和翻页
        public void QueryMethod(PageInfo page)
        {
            PageInfo pageInfo = new PageInfo();
            int gtype=0,itype=0;
            var ArticleType = cbArticleType.SelectedItem as ArticleType;
            var Category = cbCategory.SelectedItem as Category;
            // A missing selection leaves 0, the same value as the "全部" entry.
            if (ArticleType != null)
            {
                gtype = ArticleType.ArticleTypeID;
            }
            if (Category != null)
            {
                itype = Category.CategoryID;
            }
            Y_data2 = myWriteSysService.GetExamQuestionEntityByPageAndTypeID(out pageInfo, gtype, itype, page).ToList();
            // CURRENT becomes the page index the service reports, not the one requested.
            CURRENT = pageInfo.CurrentPage;
            tbkTotal.Text = pageInfo.PageNum.ToString();
            if (pageInfo.PageNum != 0)
            {
                // The label shows the page one-based, e.g. index 0 shows 1; with zero pages it
                // shows the raw index instead.
                tbkCurrentsize.Text = (pageInfo.CurrentPage + 1).ToString();
            }
            else
            {
                tbkCurrentsize.Text = pageInfo.CurrentPage.ToString();
            }

            dgExamQuestion.ItemsSource = null;
            dgExamQuestion.ItemsSource = Y_data2;
        }
        #endregion

        
        private void dgExamQuestion_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            myExamQuestion = dgExamQuestion.SelectedItem as ExamQuestionEntity;
            if (myExamQuestion != null)
            {
                rtbExam.Document.Blocks.Clear();
                // A null description shows only the heading.
                rtbExam.AppendText(string.Format("考题描述:\n{0}", myExamQuestion.ExamDesc == null ? "" : myExamQuestion.ExamDesc.Trim()));
            }
        }
       
        #region 页面事件
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            ArticleTypeData();
            CategoryData();            
            // The filters are loaded first so QueryMethod finds selected items, and then the first
            // page is fetched.
            Search(0);
        }

        private void btnGo_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!string.IsNullOrEmpty(tbxPageNum.Text.Trim()))
                {
                    int pagenum = Convert.ToInt32(tbxPageNum.Text.Trim());
                    // Only positive numbers are accepted. No upper bound is checked here, and
                    // parse errors are swallowed by the empty catch.
                    if (pagenum > 0)
                    {
                        Search(2);
                    }
                }
            }
            catch (Exception)
            { }
        }

        private void btnUp_Click(object sender, RoutedEventArgs e)
        {
            if (CURRENT > 0)
            {
                CURRENT--;
                Search(1);
            }
        }

        private void btnNext_Click(object sender, RoutedEventArgs e)
        {
            // The page count is read back from the label set in QueryMethod; with 3 pages, CURRENT
            // can rise only to 2.
            int ynun = Convert.ToInt32(tbkTotal.Text);
            if (CURRENT < ynun - 1)
            {
                CURRENT++;
                Search(1);
            }
        }

        private void btnStart_Click(object sender, RoutedEventArgs e)
        {
            //向作业设置窗口插入内容       
            AddExerPractice addEx = (AddExerPractice)this.Owner;
            // Owner must be an AddExerPractice. Nothing happens until a question has been
            // selected.
            if (myExamQuestion != null)
            {
                addEx.InsertContent(myExamQuestion);
                this.Close();
            }


        }
      
        #endregion

        /// <summary>
        /// 考题表生成行号
        /// </summary>
        private void dgExamQuestion_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            //行列的生成  
            e.Row.Header = e.Row.GetIndex() + 1;
        }
        //查询
        private void btnQuery_Click(object sender, RoutedEventArgs e)
        {
            // CURRENT is reset, so a new filter is queried from the first page.
            Search(0);
        }

        private void dgExamQuestion_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {

            // Hit-tests the element under the mouse and walks up the visual tree, so only
            // double-clicks inside a row take effect. Headers and empty space reach the top
            // without finding a DataGridRow.
            Point p = e.GetPosition(dgExamQuestion);
            IInputElement point = dgExamQuestion.InputHitTest(p);

            DependencyObject parent = point as DependencyObject;
            while (parent != null)
            {
                if (parent is DataGridRow)
                {
                    try
                    {
                        //向作业设置窗口插入内容       
                        AddExerPractice addEx = (AddExerPractice)this.Owner;
                        if (myExamQuestion != null)
                        {
                            // Uses the question stored by the selection handler, which the first
                            // click of the double-click has already set.
                            addEx.InsertContent(myExamQuestion);
                            this.Close();
                        }
                    }
                    catch (Exception ex)
                    {
                        WriteSysLog.PrintLog(ex.Message, "dgExamQuestion_MouseDoubleClick", "ExamWindow.xaml.cs");
                    }
                    break;
                }
                parent = VisualTreeHelper.GetParent(parent);
            }
        }
    }
}
