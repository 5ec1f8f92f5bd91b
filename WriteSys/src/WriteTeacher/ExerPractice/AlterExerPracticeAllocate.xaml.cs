/*
 * Edits which writing categories and themes are linked to one exercise, identified by teaExId. On
 * load, every category and theme is fetched and wrapped in a checkable entity. An item is
 * pre-checked from CategoryList or ThemeList when that list is non-empty, and otherwise from the
 * existing link records in myCategoryList or myThemeList. Submitting collects the checked items,
 * deletes every existing link, adds one link per checked item and closes the window.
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


namespace WriteSys.WriteTeacher.ExerPractice
{
    /// <summary>
    /// AlterExerPracticeAllocate.xaml 的交互逻辑
    /// </summary>
    public partial class AlterExerPracticeAllocate : Window
    {

        WriteSysServiceClient myWriteSysService = null;

		/// <summary>
		/// Existing link records for the exercise; they pre-check the grids when CategoryList or
		/// ThemeList is empty and are deleted on submit. They must be non-null by then, because
		/// their Count is read.
		/// </summary>
		public List<TheachExerCategory> myCategoryList = null;
		public List<TeachExerTheme> myThemeList = null;


        /// <summary>
        /// Exercise id stamped on every new category and theme link.
        /// </summary>
        public int teaExId = 0;

        /// <summary>
        /// 写作类型
        /// </summary>
        public List<CategoryEntity> CategoryList = new List<CategoryEntity>();

        /// <summary>
        /// 写作题材
        /// </summary>
        public List<ThemeEntity> ThemeList = new List<ThemeEntity>();


        /// <summary>
        /// 写作类型绑定集合
        /// </summary>
        private List<CategoryEntity> myCateEntity = new List<CategoryEntity>();

        /// <summary>
        /// 写作题材绑定集合
        /// </summary>
        private List<ThemeEntity> myThemeEntity = new List<ThemeEntity>();


		public AlterExerPracticeAllocate()
        {
            InitializeComponent();
            myWriteSysService = WcfManager.GetWriteSysService();
        }


        /// <summary>
        /// Replaces all links: every old link is deleted, then one link is added per checked item.
        /// Any exception stops the remaining service calls and shows a message, and the window still
        /// closes.
        /// </summary>
        private void btnSubmit_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Rebuilt from scratch so only the checks at submit time are saved.
                ThemeList = new List<ThemeEntity>();
                CategoryList = new List<CategoryEntity>();
                for (int i = 0; i < myThemeEntity.Count; i++)
                {
                    if (myThemeEntity[i].IsChecked == true)
                    {
                        ThemeEntity themeEntity = myThemeEntity[i];
                        ThemeList.Add(themeEntity);
                    }
                }

                for (int j = 0; j < myCateEntity.Count; j++)
                {
                    if (myCateEntity[j].IsChecked == true)
                    {
                        CategoryEntity categoryEntity = myCateEntity[j];
                        CategoryList.Add(categoryEntity);
                    }
                }

                #region 删除写作类型

                // The Boolean results of the deletes are ignored, so a delete that returns false
                // doesn't stop the adds that follow.
                foreach (TheachExerCategory n in myCategoryList)
                {
                    bool isSus = myWriteSysService.DeleteTheachExerCategory(n.TheachExerCategoryId);
                }

                #endregion

                #region 删除写作题材

                foreach (TeachExerTheme tea in myThemeList)
                {
                    bool isSus = myWriteSysService.DeleteTeachExerTheme(tea.TeachExerThemeId);
                }

                #endregion


                #region 添加写作类型

                // Links are added only after all deletes, so an item that stays checked is removed
                // and then re-added.
                foreach (CategoryEntity m in CategoryList)
                {
                    TheachExerCategory tec = new TheachExerCategory();
                    tec.TheachExerId = teaExId;

                    tec.CategoryId = m.CategoryID;
                    myWriteSysService.AddTheachExerCategory(tec);
                }

                #endregion

                #region 添加写作题材

                foreach (ThemeEntity cci in ThemeList)
                {
                    TeachExerTheme cc = new TeachExerTheme();
                    cc.TeachExerId = teaExId;
                    cc.ThemeId = cci.ThemeId;
                    myWriteSysService.AddTeachExerTheme(cc);
                }

                #endregion
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "btnSubmit_Click", "AlterExerPracticeAllocate.xaml");
                MessageBox.Show("保存写作类型和题材失败：" + ex.Message);
            }
            // Runs after success or after a caught failure, so a partly applied save still closes
            // the window.
            this.Close();
        }





        /// <summary>
        /// 窗体的加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // A load failure shows a message and closes the window.
            try
            {
                //文体类型
                CategoryDataSource();

                //文体题材
                ThemeData();
            }
            catch (Exception ex)
            {
                MessageBox.Show("加载写作类型和题材失败：" + ex.Message);
                this.Close();
            }
        }

        /// <summary>
        /// 写作类型列表
        /// </summary>
        private void CategoryDataSource()
        {
            try
            {
                // A non-empty CategoryList wins over the stored links. For example, if
                // CategoryList holds only ID 4, then only category 4 is checked, whatever
                // myCategoryList contains.
                var q = myWriteSysService.GetAllCategory();
                foreach (var m in q)
                {
                    CategoryEntity ce = new CategoryEntity();
                    ce.CategoryID = m.CategoryID;
                    ce.CategoryName = m.CategoryName;
                    if (CategoryList.Count > 0)
                    {
                        for (int j = 0; j < CategoryList.Count(); j++)
                        {
                            if (CategoryList[j].CategoryID == m.CategoryID)
                            {
                                ce.IsChecked = true;
                            }
                        }
                    }
                    else
                    {
                        if (myCategoryList.Count > 0)
                        {
                            for (int j = 0; j < myCategoryList.Count(); j++)
                            {
                                if (myCategoryList[j].CategoryId == m.CategoryID)
                                {
                                    ce.IsChecked = true;
                                }
                            }
                        }
                    }
                    // Appends without clearing, so a second call would list every category twice.
                    myCateEntity.Add(ce);//绑定的集合添加一个属性
                }
                dgCategory.ItemsSource = myCateEntity;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "CategoryDataSource", "AddWriteFormat.xaml");
                // Rethrows so Window_Loaded shows the message and closes the window.
                throw;
            }
        }

        /// <summary>
        /// 初始化写作题材列表
        /// </summary>
        private void ThemeData()
        {
            try
            {
                // Follows the same rules as CategoryDataSource: ThemeList takes precedence over
                // myThemeList when choosing which themes to pre-check.
                var theme = myWriteSysService.GetAllTheme();
                foreach (var m in theme)
                {
                    ThemeEntity te = new ThemeEntity();
                    te.ThemeId = m.ThemeId;
                    te.ThemeName = m.ThemeName;
                    if (ThemeList.Count > 0)
                    {
                        for (int j = 0; j < ThemeList.Count(); j++)
                        {
                            if (ThemeList[j].ThemeId == m.ThemeId)
                            {
                                te.IsChecked = true;
                            }
                        }
                    }
                    else
                    {
                        if (myThemeList.Count > 0)
                        {
                            for (int j = 0; j < myThemeList.Count(); j++)
                            {
                                if (myThemeList[j].ThemeId == m.ThemeId)
                                {
                                    te.IsChecked = true;
                                }
                            }
                        }
                    }
                    myThemeEntity.Add(te);
                }
                dgTheme.ItemsSource = myThemeEntity;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "ThemeData", "AlterExerPracticeAllocate.xaml");
                throw;
            }
        }


        /// <summary>
        /// 写作题材DataGrid序号绑定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgTheme_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            // Row headers are one-based (row index 0 shows 1), and any row whose index lies beyond
            // the bound list gets no number.
            if (e.Row.GetIndex() < myThemeEntity.Count())
            {
                e.Row.Header = e.Row.GetIndex() + 1;
            }
        }

        /// <summary>
        /// 写作类型DataGrid序号绑定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgCategory_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            if (e.Row.GetIndex() < myCateEntity.Count())
            {
                e.Row.Header = e.Row.GetIndex() + 1;
            }
        }





	}
}
