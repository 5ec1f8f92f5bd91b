/*
 * Manages the teacher's discussion-board blocks through the service: it lists them, adds new ones,
 * edits and deletes them, and mirrors the list into the owning TeaBBSManager window. The form
 * switches between add mode and update mode by showing either btnAdd or btnUpdate. Clicking a
 * row's edit text block loads that block into the myblock field and the form, btnUpdate saves it,
 * and btnCanle returns to add mode. After each successful change BlogBlockData reloads both lists.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using WriteSys.WriteSysService;
using WriteSysEntity.DB;

namespace WriteSys.WriteTeacher.TeaBBS
{
    /// <summary>
    /// BlockManage.xaml 的交互逻辑
    /// </summary>
    public partial class BlockManage : Window
    {
        private WriteSysServiceClient myWriteSysService = null;
        private int teaID = Properties.Settings.Default.teaId;
        /// <summary>
        /// Owning window whose lbBlockList receives the same block list; it must be set before this
        /// window loads.
        /// </summary>
        public TeaBBSManager mother = null;
        /// <summary>
        /// Block chosen for editing by tbUpdate_MouseLeftButtonDown and read by btnUpdate_Click; it
        /// is null in add mode.
        /// </summary>
        private WriteSysUtil.blockEntity myblock=null;
        public BlockManage()
        {
            InitializeComponent();
            myWriteSysService = WcfManager.GetWriteSysService();
            
        }
        #region
        /// <summary>
        /// 分类列显示
        /// </summary>
        private void BlogBlockData()
        {
            try
            {
                WriteSysUtil.BlockFilter bf = new WriteSysUtil.BlockFilter();
                // Empty visibility and name filters ask for every block of this teacher in the
                // teacher role.
                bf.isVisible = "";
                bf.roleid = (int)RoleEnum.老师;
                bf.userid = teaID;
                bf.block_name = "";
                WriteSysUtil.blockEntity[] testnews = myWriteSysService.GetAllblock(bf);
                dgCategory.ItemsSource = testnews;
                // If mother is null this throws after dgCategory has been filled, and the empty
                // catch skips the first-row selection.
                mother.lbBlockList.ItemsSource = testnews;
                if (testnews.Count()>0)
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
                if (txtKeyName.Text.Trim() == "")
                {
                    MessageBox.Show("内容不能为空!");
                    return;
                }
                WriteSysUtil.BlockFilter bf = new WriteSysUtil.BlockFilter();
                bf.isVisible = "";
                bf.roleid = (int)RoleEnum.老师;
                bf.userid = teaID;
                bf.block_name = txtKeyName.Text.Trim();
                WriteSysUtil.blockEntity[] testnews = myWriteSysService.GetAllblock(bf);
                // Any block returned for this name counts as a duplicate, so the add is refused
                // before Insertblock is called.
                if (testnews.Count()>0)
                {
                    MessageBox.Show("该主题已存在!");
                    return;
                }
                // This local myblock is a new database entity and hides the field of the same
                // name, so the block chosen for editing is untouched.
                block myblock = new block();
                myblock.block_name = txtKeyName.Text.Trim();
                myblock.SysUserId = teaID;
                myblock.RoleId = (int)RoleEnum.老师;
                // Convert.ToBoolean turns a null IsChecked into false, so an undetermined Yes
                // button stores "0".
                bool isVisible = Convert.ToBoolean(Yes.IsChecked);
                myblock.block_Visible = isVisible ? "1" : "0";
                bool aa = myWriteSysService.Insertblock(myblock);
                if (aa)
                {
                    MessageBox.Show("添加成功!");
                    btnAdd.Visibility = Visibility.Visible;
                    btnUpdate.Visibility = Visibility.Hidden;
                    txtKeyName.Text = "";
                    BlogBlockData();
                    dgCategory.SelectedItem = myblock;
                }
                else
                {
                    MessageBox.Show("添加失败!");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("添加失败!");
            }
        }

        private void tbUpdate_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                TextBlock tBlock = sender as TextBlock;
                // The clicked text block's DataContext is the row's blockEntity; keeping it in the
                // field tells btnUpdate which id to save.
                myblock = tBlock.DataContext as WriteSysUtil.blockEntity;
                txtKeyName.Text = myblock.blockName .Trim(); ;
                // Visibility is stored as the strings "1" and "0"; any other value leaves both
                // radio buttons unchecked.
                Yes.IsChecked = myblock.block_Visible == "1" ? true : false;
                No.IsChecked = myblock.block_Visible == "0" ? true : false;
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
                if (txtKeyName.Text.Trim() == "")
                {
                    MessageBox.Show("内容不能为空!");
                    return;
                }
                WriteSysEntity.DB.block myblock1 = new WriteSysEntity.DB.block();
                // Needs a prior edit click: with myblock null this throws, and the catch reports a
                // failed update.
                myblock1.block_id = myblock.blockId;
                myblock1.block_name = txtKeyName.Text.Trim();
                myblock1.RoleId = (int)RoleEnum.老师;
                myblock1.SysUserId = teaID;
                bool isVisible = Convert.ToBoolean(Yes.IsChecked);
                myblock1.block_Visible = isVisible ? "1" : "0";
                bool aa = myWriteSysService.Updateblock(myblock1);
                if (aa)
                {
                    MessageBox.Show("修改成功!");
                    // After a save the form stays in update mode on the same block, so further
                    // saves go to the same id.
                    BlogBlockData();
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
                TextBlock tBlock = sender as TextBlock;
                // Deletes at once with no confirmation; this local variable hides the myblock
                // field, so a block already loaded for editing stays loaded.
                WriteSysUtil.blockEntity myblock = tBlock.DataContext as WriteSysUtil.blockEntity;
                bool aa = myWriteSysService.Deleteblock(myblock.blockId);
                if (aa)
                {
                    MessageBox.Show("删除成功!");
                    BlogBlockData();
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
        #endregion

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            BlogBlockData();
        }

        private void btnCanle_Click(object sender, RoutedEventArgs e)
        {
            // Drops the edit target and resets the form to add mode, with Yes as the default
            // visibility.
            myblock = null;
            txtKeyName.Text = "";
            Yes.IsChecked = true;
            btnAdd.Visibility = Visibility.Visible;
            btnUpdate.Visibility = Visibility.Hidden;
        }

    }
}
