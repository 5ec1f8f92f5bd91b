/*
 * Window for listing, adding, renaming and deleting word group categories through the service
 * client obtained at construction. The grid is filled on load and again after each successful add,
 * update or delete, and each of those then copies the grid's list into the combo box of the
 * WordGroupManage window held in wm. Clicking a row's update text block stores that row in
 * wordGroupTypeEntity and swaps Add for Update; cancel reverses this.
 */
using System;
using System.Windows;
using WriteSys.WriteSysService;
using WriteSysEntity.DB;
using System.Linq;


namespace WriteSys.WriteTeacher.CorpusManage
{
    /// <summary>
    /// 组合类别
    /// </summary>
    public partial class WordGroupTypeManage : Window
    { 
        WriteSysServiceClient myWriteSysService = null;
        /// <summary>
        /// Must be assigned by the caller before any add, update or delete succeeds, since those
        /// handlers write to its combo box.
        /// </summary>
        public WordGroupManage wm=null;
        public WordGroupTypeManage()
        {
            InitializeComponent();
            myWriteSysService = WcfManager.GetWriteSysService(); 
        }

        /// <summary>
        /// Reloads every category from the service into the grid and selects the first row when any
        /// exist; a failed call is swallowed and leaves the grid as it was.
        /// </summary>
        private void WordGroupTypeData()
        {
            try
            {  
                var list = myWriteSysService.GetWordGroupType();
                dgCategory.ItemsSource = list;
                if (list.Count() > 0)
                {
                    dgCategory.SelectedIndex = 0;
                }
            }
            catch (Exception)
            {
            }
        }

        private void btnAdd_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                    //验证
                    if (txtKeyCategory.Text.Trim() == "")
                    {
                        MessageBox.Show("内容不能为空!");
                        return ;
                    }
                   
                    //判断重复的类别名称
                    var list = myWriteSysService.GetWordGroupType().Where(p => p.WordGroupTypeName.Trim() == txtKeyCategory.Text.Trim()).ToList();
                    if (list.Count > 0)
                    {
                        MessageBox.Show("该类别已存在!");
                        return;
                    }

                    WordGroupType wordGroupType = new WordGroupType();
                    wordGroupType.WordGroupTypeName = txtKeyCategory.Text.Trim();

                    bool isAdd = myWriteSysService.InsertWordGroupType(wordGroupType);

                    if (isAdd)
                    {
                        MessageBox.Show("添加成功!");
                        btnAdd.Visibility = Visibility.Visible;
                        btnUpdate.Visibility = Visibility.Hidden;
                        txtKeyCategory.Text = "";
                        WordGroupTypeData();

                        wm.cmbPCategory.ItemsSource = dgCategory.ItemsSource;
                        wm.cmbPCategory.SelectedItem = wordGroupType;

                        var wr = new WriteSysUtil.WordGroupFilter()
                        {
                            WordGroupContent = "",
                            Meaning = ""
                        };
                        // Asks the parent to requery its word groups with empty content and
                        // meaning filters, passing 1 as QueryMethod's first argument.
                        wm.QueryMethod(1, wr);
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
        /// Category chosen for editing, set by the update text block and cleared by cancel;
        /// btnUpdate_Click renames this object in place, so it must be set first.
        /// </summary>
        private WordGroupType wordGroupTypeEntity=null;
        private void tbUpdate_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            try
            { 
                System.Windows.Controls.TextBlock textBlock = sender as System.Windows.Controls.TextBlock;
                // The clicked text block's DataContext is its row's WordGroupType; any other
                // context makes the next line throw, and the swallowed exception leaves the form
                // unchanged.
                wordGroupTypeEntity = textBlock.DataContext as WordGroupType;

                txtKeyCategory.Text = wordGroupTypeEntity.WordGroupTypeName.Trim();
                btnAdd.Visibility = Visibility.Hidden;
                btnUpdate.Visibility = Visibility.Visible;
            }
            catch (Exception)
            {
            }
        }

        private void btnUpdate_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                //验证
                if (txtKeyCategory.Text.Trim() == "")
                {
                    MessageBox.Show("内容不能为空!");
                    return;
                }

                // The new name is written onto the held object before the service call, so a
                // failed update still leaves that name on the local object.
                wordGroupTypeEntity.WordGroupTypeName = txtKeyCategory.Text.Trim();
                bool isUpdate = myWriteSysService.UpdateWordGroupType(wordGroupTypeEntity);

                if (isUpdate)
                {
                    MessageBox.Show("修改成功!");
                    WordGroupTypeData();

                    wm.cmbPCategory.ItemsSource = dgCategory.ItemsSource;
                    wm.cmbPCategory.SelectedItem = wordGroupTypeEntity;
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

        private void tbDelete_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            try
            {
                System.Windows.Controls.TextBlock textBlock = sender as System.Windows.Controls.TextBlock;
                WordGroupType wordGroupTypeEntity = textBlock.DataContext as WordGroupType;
 
                // Deletion runs at once on click, keyed by the row's WordGroupTypeId, with no
                // confirmation prompt.
                bool isDelete = myWriteSysService.DeleteWordGroupType(wordGroupTypeEntity.WordGroupTypeId);
                if (isDelete)
                {
                    MessageBox.Show("删除成功!");
                    WordGroupTypeData();
                    wm.cmbPCategory.ItemsSource = dgCategory.ItemsSource;
                    // After a delete the parent combo box falls back to its first category, or
                    // stays unselected when none remain.
                    if (wm.cmbPCategory.Items.Count > 0)
                    {
                        wm.cmbPCategory.SelectedIndex = 0;
                    }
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

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            WordGroupTypeData();
        }
        //取消
        private void btnCanle_Click(object sender, RoutedEventArgs e)
        {
            // Dropping the held entity and restoring Add mode returns the form to its initial
            // state.
            wordGroupTypeEntity = null;
            txtKeyCategory.Text = "";
            btnAdd.Visibility = Visibility.Visible;
            btnUpdate.Visibility = Visibility.Hidden;
        } 

    }
}
