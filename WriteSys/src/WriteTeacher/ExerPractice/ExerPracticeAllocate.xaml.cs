/*
 * Lets a user tick subjects and themes in two grids and, on submit, gathers the ticked rows into
 * public lists. On load, the window fills both grids from the WCF service. If myThemeList was set
 * beforehand, it also pre-ticks the themes whose ThemeId appears in that list. Submit reads each
 * row's checkbox from the first column's cell template, scrolling rows into view when needed, then
 * closes the window; the collected lists stay readable on the instance afterwards.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using WriteSys.WriteSysService;
using WriteSysEntity.DB;
using WriteSysUtil;

namespace WriteSys.WriteTeacher.ExerPractice
{
    /// <summary>
    /// ExerPracticeAllocate.xaml 的交互逻辑
    /// </summary>
    public partial class ExerPracticeAllocate : Window
    {
        private WriteSysServiceClient myWriteSysService = null;

        //记录已经被选择的科目和题面，以用来选中DataGrid
        public List<TheachExerCategory> myCategoryList = null;
        /// <summary>
        /// ThemeData reads this list only when Window_Loaded runs, so it must be assigned before
        /// then; while it is null, no theme is pre-ticked.
        /// </summary>
        public List<TeachExerTheme> myThemeList = null;


        //我分配的科目和题面
        public List<Category> CategoryList= new List<Category>(); 
        /// <summary>
        /// Filled only by btnSubmit_Click, themes first and then categories.
        /// </summary>
        public List<Theme> ThemeList=new List<Theme>();
        public ExerPracticeAllocate()
        {
            InitializeComponent();
            this.myWriteSysService = WcfManager.GetWriteSysService();
        }

        #region Events

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void btnSubmit_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                for (int i = 0; i < this.dgTheme.Items.Count; i++)
                {
                    var e1 = this.dgTheme.Items[i];

                    DataGridTemplateColumn myContentColumn = this.dgTheme.Columns[0] as DataGridTemplateColumn;
                    // With row virtualization, a row that has not been realized has no cell
                    // content, so GetCellContent returns null. Scrolling the item into view and
                    // forcing a layout pass creates the row, so the second call can find it.
                    FrameworkElement myFrameworkElement = this.dgTheme.Columns[0].GetCellContent(e1);
                    if (myFrameworkElement == null)
                    {
                        this.dgTheme.ScrollIntoView(e1);
                        this.dgTheme.UpdateLayout();
                        myFrameworkElement = this.dgTheme.Columns[0].GetCellContent(e1);
                    }

                    // FindName looks up the named CheckBox inside the template instance applied to
                    // this cell; the theme grid's template names it cBoxSelectedEx and the
                    // category grid's names it cBoxSelected.
                    CheckBox cBox =
                        myContentColumn.CellTemplate.FindName("cBoxSelectedEx", myFrameworkElement) as CheckBox;
                    if (cBox.IsChecked==true)
                    {
                        Theme myTheme = this.dgTheme.Items[i] as Theme;
                        ThemeList.Add(myTheme);
                    }


                }

                for (int i = 0; i < this.dgCategory.Items.Count; i++)
                {
                    var e1 = this.dgCategory.Items[i];

                    DataGridTemplateColumn myContentColumn = this.dgCategory.Columns[0] as DataGridTemplateColumn;
                    FrameworkElement myFrameworkElement = this.dgCategory.Columns[0].GetCellContent(e1);
                    if (myFrameworkElement == null)
                    {
                        this.dgCategory.ScrollIntoView(e1);
                        this.dgCategory.UpdateLayout();
                        myFrameworkElement = this.dgCategory.Columns[0].GetCellContent(e1);
                    }

                    CheckBox cBox =
                        myContentColumn.CellTemplate.FindName("cBoxSelected", myFrameworkElement) as CheckBox;
                    if (cBox.IsChecked==true)
                    {
                        Category myCategory = this.dgCategory.Items[i] as Category;
                        CategoryList.Add(myCategory);
                    }


                }

               


            }
            catch (Exception)
            {

            }
            // Any exception in the loops is swallowed, so the window still closes and the lists
            // keep whatever rows were added before the failure.
            this.Close();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // Categories are loaded before themes; an exception from either is discarded here,
                // although both methods also catch their own.
                this.CategoryDataSource();
                this.ThemeData();
               

            }
            catch (Exception) { }
        }
        #endregion

        #region Methods

        /// <summary>
        ///科目数据
        /// </summary>
        private void CategoryDataSource()
        {
            try
            {
                Category[] myCategoryAll = this.myWriteSysService.GetAllCategory();
                this.dgCategory.ItemsSource = myCategoryAll;
                
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "CategoryDataSource", "AddWriteFormat.xaml");
            }
        }

        /// <summary>
        /// 题面数据
        /// </summary>
        private void ThemeData()
        {
            try
            {
                var myThemeAll = this.myWriteSysService.GetAllTheme();
                this.dgTheme.ItemsSource = myThemeAll;
                // For every grid row, each entry of myThemeList is compared by ThemeId, so the
                // work is rows times entries; for example, 3 rows and 2 entries make 6
                // comparisons. A match ticks the row's checkbox, and rows with no match are left
                // unticked.
                if (this.myThemeList!=null)
                {
                    for (int i = 0; i < this.dgTheme.Items.Count; i++)
                    {
                        var el = this.dgTheme.Items[i];

                        DataGridTemplateColumn myContentColumn = this.dgTheme.Columns[0] as DataGridTemplateColumn;
                        FrameworkElement myFrameworkElement = this.dgTheme.Columns[0].GetCellContent(el);

                        CheckBox cBox =
                            myContentColumn.CellTemplate.FindName("cBoxSelectedEx", myFrameworkElement) as CheckBox;
                        foreach (TeachExerTheme themeData in this.myThemeList)
                            {
                            var myTheme = this.dgTheme.Items[i] as Theme;
                            if (themeData.ThemeId == myTheme.ThemeId)
                            {
                                cBox.IsChecked = true;
                                
                            }
                           
                        }
                    }
                }
            }
            catch (Exception)
            {
                
            }
        }



        #endregion



        private void dgTheme_LoadingRow(object sender, DataGridRowEventArgs e)
        {

            // GetIndex is zero-based, so the first row shows 1 and the tenth shows 10.
            e.Row.Header = e.Row.GetIndex() + 1;
        }

        private void dgCategory_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            e.Row.Header = e.Row.GetIndex() + 1;
        }
    }
}
