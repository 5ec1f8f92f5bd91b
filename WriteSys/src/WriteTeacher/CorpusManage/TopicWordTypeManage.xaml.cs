/*
 * Maintains the list of topic word categories: shows them in a grid, and adds, renames and deletes
 * them through the service. After each change it pushes the reloaded list into the owning
 * TopicWordManage's cmbPCategory. One text box is shared by two modes. Clicking a row's edit text
 * stores that row in topicWordTypeEntity and shows the Update button. Cancel clears the row and
 * restores the Add button. wm must be set before any change succeeds.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using WriteSys.WriteSysService;
using WriteSysEntity.DB;
using WriteSysUtil;

namespace WriteSys.WriteTeacher.CorpusManage
{
    /// <summary>
    /// TopicWordTypeManage.xaml 的交互逻辑
    /// </summary>
    public partial class TopicWordTypeManage : Window
    {
        WriteSysServiceClient myWriteSysService = null;
        public TopicWordManage wm = null;
        public TopicWordTypeManage()
        {
            InitializeComponent();
            myWriteSysService = WcfManager.GetWriteSysService();
        }

        /// <summary>
        /// Row picked for renaming. Set by the edit click and cleared by Cancel, but left in place
        /// after a successful update.
        /// </summary>
        private TopicWordType topicWordTypeEntity = null;
        /// <summary>
        /// 加载类型列表
        /// </summary>
        private void TopicWordTypeData()
        {
            try
            {
                TopicWordType[] topicWordTypes = myWriteSysService.GetTopicWordType();
                this.dgCategory.ItemsSource = topicWordTypes;
                if (topicWordTypes.Count() > 0)
                {
                    dgCategory.SelectedIndex = 0;
                }
            }
            catch (Exception)
            { }
        }

        private void btnAdd_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (txtKeyCategory.Text.Trim() == "")
                {
                    MessageBox.Show("内容不能为空!");
                    return;
                }
                // The duplicate check fetches the full list and compares trimmed names exactly.
                // For example, " Sport " matches an existing "Sport".
                TopicWordType[] tpt = myWriteSysService.GetTopicWordType();
                var listTpt = tpt.Where(p => p.TopicWordTypeName.Trim() == txtKeyCategory.Text.Trim()).ToList();
                if (listTpt.Count > 0)
                {
                    MessageBox.Show("该类别已存在!");
                    return;
                }

                TopicWordType wgtEntity = new TopicWordType();
                wgtEntity.TopicWordTypeName = txtKeyCategory.Text.Trim();

                bool blean = myWriteSysService.InsertTopicWordType(wgtEntity);
                if (blean)
                {
                    MessageBox.Show("添加成功!");
                    btnAdd.Visibility = Visibility.Visible;
                    btnUpdate.Visibility = Visibility.Collapsed;
                    txtKeyCategory.Text = "";
                    TopicWordTypeData();
                    // The owner's combo gets the same array the grid has just loaded.
                    wm.cmbPCategory.ItemsSource = dgCategory.ItemsSource;
                    wm.cmbPCategory.SelectedItem = wgtEntity;

                    // Empty content and meaning filters rerun the owner's query from page 1.
                    TopicWordFilter tmpWordFilter = new TopicWordFilter();
                    tmpWordFilter.TopicWordContent = "";
                    tmpWordFilter.Meaning = "";
                    wm.QueryMethod(1, tmpWordFilter);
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

        private void tbUpdate_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                TextBlock tbUpdate = sender as TextBlock;
                // The clicked TextBlock's DataContext is the grid row's item.
                topicWordTypeEntity = tbUpdate.DataContext as TopicWordType;
                txtKeyCategory.Text = topicWordTypeEntity.TopicWordTypeName.Trim();
                btnAdd.Visibility = Visibility.Collapsed;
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
                if (txtKeyCategory.Text.Trim() == "")
                {
                    MessageBox.Show("内容不能为空!");
                    return;
                }
                // The selected row object is renamed in place. If no row was picked, it is null,
                // and the exception ends in the failure message.
                TopicWordType wgtEntity = topicWordTypeEntity;
                // Unlike add, a rename does not check for an existing name.
                wgtEntity.TopicWordTypeName = txtKeyCategory.Text.Trim();

                bool blean = myWriteSysService.UpdateTopicWordType(wgtEntity);
                if (blean)
                {
                    MessageBox.Show("修改成功!");           
                    // The window stays in Update mode with the same row, so another click renames
                    // that row again.
                    TopicWordTypeData();
                    wm.cmbPCategory.ItemsSource = dgCategory.ItemsSource;
                    wm.cmbPCategory.SelectedItem = topicWordTypeEntity;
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

        private void tbDelete_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                TextBlock tbUpdate = sender as TextBlock;
                TopicWordType wgtEntity = tbUpdate.DataContext as TopicWordType;
                // Deletes by id straight away, with no confirmation.
                bool blean = myWriteSysService.DeleteTopicWordType(wgtEntity.TopicWordTypeId);
                if (blean)
                {
                    MessageBox.Show("删除成功!");
                    TopicWordTypeData();
                    wm.cmbPCategory.ItemsSource = dgCategory.ItemsSource;
                    // After a delete, the owner's combo falls back to its first category when any
                    // remain.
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
            TopicWordTypeData();
        }

        /// <summary>
        /// Resets the window to add mode and forgets the row picked for renaming.
        /// </summary>
        private void btnCanle_Click(object sender, RoutedEventArgs e)
        {
            topicWordTypeEntity = null;
            txtKeyCategory.Text = "";
            btnAdd.Visibility = Visibility.Visible;
            btnUpdate.Visibility = Visibility.Collapsed;

        }
    }
}
