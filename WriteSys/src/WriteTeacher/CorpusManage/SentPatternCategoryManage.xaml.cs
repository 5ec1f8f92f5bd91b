/*
 * Lets a user list, add, rename and delete sentence pattern categories through a WCF service
 * client fetched once in the constructor. The grid is filled from the service when the window
 * loads and is refreshed after a successful add or delete. Clicking a row's update text block
 * stores that row's category in upDateEntity and switches the form from add mode to update mode by
 * swapping the visible button; btnUpdate_Click then writes the edited name back into that same
 * object and sends it, and cancel restores add mode. Add, update and delete report their outcome
 * in a message box, and an exception in them is shown as a failure.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using WriteSysEntity.DB;

namespace WriteSys.WriteTeacher.CorpusManage
{
    /// <summary>
    /// SentPatternCategoryManage.xaml 的交互逻辑
    /// </summary>
    public partial class SentPatternCategoryManage : Window
    {
        /// <summary>
        /// Service client shared by every handler; assigned in the constructor.
        /// </summary>
        WriteSysService.WriteSysServiceClient myWriteSysService = null;
       
        /// <summary>
        /// 修改实体
        /// </summary>
        private  SentPatternCategory upDateEntity = null;

        public SentPatternCategoryManage()
        {
            InitializeComponent();
            
            // The grid is not filled here; Window_Loaded does that.
            myWriteSysService = WcfManager.GetWriteSysService();
        }


        /// <summary>
        /// 加载句式类别
        /// </summary>
        private void SentPatternCategoryData()
        {
            // Any exception, such as an unreachable service, is swallowed and the grid keeps
            // whatever it was bound to before.
            try
            {
                SentPatternCategory[] list = myWriteSysService.GetSentPatternCategory();

                dgCategory.ItemsSource = list;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 添加句式类别
        /// </summary>
        private void btnAdd_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The text is trimmed first, so input made only of spaces counts as empty.
                if (txtKeyCategory.Text.Trim() == "")
                {
                    MessageBox.Show("内容不能为空!");
                    return;
                }
                // The duplicate check runs against a fresh list from the service, not the one
                // bound to the grid.
                SentPatternCategory[] categoryArr = myWriteSysService.GetSentPatternCategory();
                // Names are compared after trimming both sides, so a stored "Simile " blocks the
                // input " Simile".
                List<SentPatternCategory> list = categoryArr.Where(p => p.SentPatternCategoryName.Trim() == txtKeyCategory.Text.Trim()).ToList();
                if (list.Count > 0)
                {
                    MessageBox.Show("该类别已存在!");
                    return;
                }
                SentPatternCategory entity = new SentPatternCategory();
                // Only the name is set on the new entity before it is sent.
                entity.SentPatternCategoryName = txtKeyCategory.Text.Trim();

                bool b = myWriteSysService.InsertSentPatternCategory(entity);
                // The grid is reloaded only when the service reports success.
                if (b)
                {
                    MessageBox.Show("添加成功!");
                    //加载句式类别
                    SentPatternCategoryData();
                }
                else
                {
                    MessageBox.Show("添加失败!");
                } 
            }
            catch (Exception)
            {
                MessageBox.Show("添加失败!");
            }
        }

        /// <summary>
        /// 修改句式类别
        /// </summary>
        private void tbUpdate_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                TextBlock tb = sender as TextBlock;
                // The clicked text block's DataContext supplies the category to edit.
                upDateEntity = tb.DataContext as SentPatternCategory;
                txtKeyCategory.Text = upDateEntity.SentPatternCategoryName.Trim();
                // Swapping the buttons puts the form in update mode until btnCanle_Click reverses
                // it.
                btnAdd.Visibility = Visibility.Collapsed;
                btnUpdate.Visibility = Visibility.Visible;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 修改保存
        /// </summary>
        private void btnUpdate_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (txtKeyCategory.Text.Trim() == "")
                {
                    MessageBox.Show("内容不能为空!");
                    return;
                }
                // The name is written into upDateEntity before the service call, so the object in
                // memory holds the new name whatever the call returns.
                upDateEntity.SentPatternCategoryName = txtKeyCategory.Text.Trim();

                // The grid is not reloaded here, and the form stays in update mode until cancel.
                bool b = myWriteSysService.UpdateSentPatternCategory(upDateEntity);
                if (b)
                {
                    MessageBox.Show("修改成功!");
                }
                else
                {
                    MessageBox.Show("修改失败!");
                }
            }
            catch (Exception)
            {
                MessageBox.Show("修改失败!");
            }
        }

        /// <summary>
        /// 删除句式类别
        /// </summary>
        private void tbDelete_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                TextBlock tb = sender as TextBlock;
                SentPatternCategory entity = tb.DataContext as SentPatternCategory;

                // Deletes by the row's ID; a reload follows only on success.
                bool b = myWriteSysService.DeleteSentPatternCategory(entity.SentPatternCategoryID);
                if (b)
                {
                    MessageBox.Show("删除成功!");
                    SentPatternCategoryData();
                }
                else
                {
                    MessageBox.Show("删除失败!");
                }
            }
            catch (Exception)
            {
                MessageBox.Show("删除失败!");
            }
        }

       

        /// <summary>
        /// 窗口加载
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            //加载句式类别
            SentPatternCategoryData();
        }

        /// <summary>
        /// 取消
        /// </summary>
        private void btnCanle_Click(object sender, RoutedEventArgs e)
        {
            // Clearing the entity and restoring the buttons puts the form back in add mode.
            upDateEntity = null;
            txtKeyCategory.Text = "";
            btnAdd.Visibility = Visibility.Visible;
            btnUpdate.Visibility = Visibility.Collapsed;
        }

    }
}
