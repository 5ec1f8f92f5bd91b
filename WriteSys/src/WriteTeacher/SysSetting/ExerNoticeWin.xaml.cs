/*
 * A WPF window where a teacher lists, adds, edits and deletes exercise notices aimed at one or
 * more classes. Notices come from a WCF service ten at a time, and each notice's comma-separated
 * class IDs are swapped for class names before being shown in the grid. Selecting a row copies its
 * title, content and classes into the form and swaps the Add button for Cancel, Change and Delete.
 * CURRENT holds the zero-based page index, which the paging buttons and QueryMethod share. The
 * total page count is kept only as the text of tbkTotal, and next-page paging reads it back from
 * there.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using WriteSysEntity.DB;
using WriteSysUtil;

namespace WriteSys.WriteTeacher.SysSetting
{
    /// <summary>
    ///  Exernotice.xaml 的交互逻辑
    /// </summary>
    public partial class ExerNoticeWin : Window
    {
        /// <summary>
        /// Service client created in the constructor; every data call in the window goes through
        /// it.
        /// </summary>
        WriteSysService.WriteSysServiceClient myWriteSysService = null;
        //教师编号
        int teaID = Properties.Settings.Default.teaId;
        /// <summary>
        /// Rows of the page on display. After QueryMethod their ObjClassID holds class names, not
        /// IDs, and the selection handler matches against those names.
        /// </summary>
        List<ExerNotice> Y_data1;
        //当前页
        public int CURRENT = 0;

        /// <summary>
        /// 构造函数
        /// </summary>
        public ExerNoticeWin()
        {
            InitializeComponent();
            myWriteSysService = WcfManager.GetWriteSysService();
        }
        /// <summary>
        /// 窗口加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                LoadNoticeList(true);
                ClassDataSource();
            }
            catch (Exception ex)
            {
                //记录日志
                WriteSysLog.PrintLog(ex.Message, "Window_Loaded", "ExerNoticeWin.xaml.cs");
            }
        }
        /// <summary>
        /// 加载指定页数据
        /// </summary>
        /// <param name="FirstPage">是否为第一页</param>
        void LoadNoticeList(bool FirstPage)
        {
            try
            {
                PageInfo page = new PageInfo();
                // Ten notices per page.
                page.PageSize = 10;
                // Only a first-page load resets CURRENT; otherwise the index already moved by the
                // paging buttons is sent.
                if (FirstPage)
                    CURRENT = 0;
                page.CurrentPage = CURRENT;
                QueryMethod(page);
            }
            catch (Exception ex)
            {
                //记录日志
                WriteSysLog.PrintLog(ex.Message, "LoadNoticeList", "ExerNoticeWin.xaml.cs");
            }
        }
        /// <summary>
        /// 加载分页数据的通用方法
        /// </summary>
        /// <param name="page">分页信息</param>
        void QueryMethod(PageInfo page)
        {
            try
            {
                PageInfo pinfo = new PageInfo();
                int i = 0;
                // The service returns the requested rows and fills pinfo with the page it actually
                // served and the total page count.
                Y_data1 = myWriteSysService.getNoticeByPage(out pinfo, teaID, page).ToList();
                foreach (ExerNotice r in Y_data1)
                {
                    // For example, ",3,7," splits into "3" and "7" because empty entries are
                    // dropped. Each ID then costs one service call to fetch its class name.
                    List<string> temps = r.ObjClassID.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).ToList();
                    string tempStr = string.Empty;
                    foreach (string t in temps)
                    {
                        tempStr += ',' + myWriteSysService.GetClassSetById(Convert.ToInt32(t)).ClassName.Trim();
                    }
                    // The counter i walks Y_data1 in step with the foreach, so it targets the same
                    // row as r. tempStr starts with a comma, as in ",Class A,Class B", and
                    // Remove(0, 1) strips it.
                    Y_data1[i++].ObjClassID = tempStr.Remove(0, 1);

                }
                // Sync CURRENT to the page the service reports instead of the one requested.
                CURRENT = pinfo.CurrentPage;
                // Clear the binding first, then attach the freshly built list.
                dgExerNotice.ItemsSource = null;
                dgExerNotice.ItemsSource = Y_data1;
                if (dgExerNotice.Items.Count > 0)
                {
                    // btnNext_Click parses this text to find the last page.
                    tbkTotal.Text = pinfo.PageNum.ToString();
                    if (pinfo.PageNum != 0)
                    {
                        // The display is 1-based: CurrentPage 0 shows as "1".
                        tbkCurrentsize.Text = (pinfo.CurrentPage + 1).ToString();
                    }
                    else
                    {
                        tbkCurrentsize.Text = pinfo.CurrentPage.ToString();
                    }
                }
                else
                {
                    // An empty result shows 0 for both the total and the current page.
                    tbkTotal.Text = "0";
                    tbkCurrentsize.Text = "0";
                }
            }
            catch (Exception ex)
            {
                //记录日志
                WriteSysLog.PrintLog(ex.Message, "QueryMethod", "ExerNoticeWin.xaml.cs");
            }
        }
        /// <summary>
        /// 班级数据源
        /// </summary>
        void ClassDataSource()
        {
            try
            {
                // These classes are the choices for notice targets, and their names are what a
                // selected notice's class list is matched against.
                ClassSet[] cs = myWriteSysService.GetTeachClassInfoByTeaId(teaID);
                lbClass.ItemsSource = cs;
            }
            catch (Exception ex)
            {
                //记录日志
                WriteSysLog.PrintLog(ex.Message, "ClassDataSource", "ExerNoticeWin.xaml.cs");
            }
        }
        /// <summary>
        /// 上一页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnUp_Click(object sender, RoutedEventArgs e)
        {
            // Stops at the first page (index 0).
            if (CURRENT > 0)
            {
                CURRENT--;
                LoadNoticeList(false);
            }
        }
        /// <summary>
        /// 下一页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnNext_Click(object sender, RoutedEventArgs e)
        {
            // With tbkTotal "3", forward paging is allowed only while CURRENT is below 2, so the
            // last reachable index is 2.
            if (CURRENT < Convert.ToInt32(tbkTotal.Text) - 1)
            {
                CURRENT++;
                LoadNoticeList(false);
            }
        }
        /// <summary>
        /// 删除选中的行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDelete_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                MessageBoxResult result = MessageBox.Show("确认要删除所选行吗？", "提示", MessageBoxButton.YesNo, MessageBoxImage.Question);
                if (result == MessageBoxResult.Yes)
                {
                    // The Delete button is shown only while a row is selected (see btnVisibility).
                    ExerNotice temp = (ExerNotice)dgExerNotice.SelectedItem;
                    bool b = myWriteSysService.DeleteExerNotice(temp.ExerNoticeID);
                    if (b)
                    {
                        // Clear the selection and form before reloading the same page, so the
                        // buttons fall back to Add mode.
                        dgUnselect();
                        btnVisibility();
                        LoadNoticeList(false);
                    }
                }
            }
            catch (Exception ex)
            {
                //记录日志
                WriteSysLog.PrintLog(ex.Message, "btnDelete_Click", "ExerNoticeWin.xaml.cs");
            }
        }
        /// <summary>
        /// 取消
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            dgUnselect();
            btnVisibility();
        }
        /// <summary>
        /// 修改
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnChange_Click(object sender, RoutedEventArgs e)
        {
            // An edit is done as add-then-delete: a new notice is built from the form and added
            // first, and only if that works is the selected one deleted. If the delete fails, both
            // notices remain and an error message is shown.
            MessageBoxResult result = MessageBox.Show("确认要修改所选行吗？", "提示", MessageBoxButton.YesNo, MessageBoxImage.Question);
            if (result == MessageBoxResult.Yes)
            {
                if (judgeValue())
                {
                    bool b = AddExerNotice();
                    if (b)
                    {
                        // Still the old row, because the grid has not been reloaded since the add.
                        ExerNotice temp = (ExerNotice)dgExerNotice.SelectedItem;
                        try
                        {
                            b = myWriteSysService.DeleteExerNotice(temp.ExerNoticeID);
                        }
                        catch (Exception ex)
                        {
                            //记录日志
                            WriteSysLog.PrintLog(ex.Message, "btnChange_Click", "ExerNoticeWin.xaml.cs");
                            b = false;
                        }
                        if (b)
                        {
                            MessageBox.Show("修改成功！");
                        }
                        else
                        {
                            MessageBox.Show("残余数据删除失败！");
                        }
                        dgUnselect();
                        btnVisibility();
                        LoadNoticeList(true);
                        // Selecting row 0 raises SelectionChanged, which refills the form and
                        // shows the edit buttons when the page has rows.
                        dgExerNotice.SelectedIndex = 0;
                    }
                }
            }
        }
        /// <summary>
        /// 获得实体
        /// </summary>
        /// <returns></returns>
        private ExerNotice GetExerNotice()
        {
            try
            {
                // Builds a notice from the form, stamped with the current time.
                ExerNotice temp = new ExerNotice();
                temp.UserID = teaID;
                temp.NoticeTitle = txtTitle.Text.Trim();
                temp.NoticeContent = txtContent.Text.Trim();
                temp.Time = DateTime.Now;
                temp.ObjClassID = string.Empty;
                foreach (ClassSet c in lbClass.SelectedItems)
                {
                    // Selected class IDs 3 and 7 give ",3,7," once the trailing comma is added.
                    // QueryMethod's split drops the empty ends.
                    temp.ObjClassID += "," + c.ClassSetID.ToString();
                }
                temp.ObjClassID += ',';
                return temp;
            }
            catch (Exception)
            {

                // Any exception yields null, which AddExerNotice passes to the service unchanged.
                return null;
            }
        }
        /// <summary>
        /// 添加Notice
        /// </summary>
        /// <returns></returns>
        private bool AddExerNotice()
        {
            bool result = false;
            try
            {
                ExerNotice temp = GetExerNotice();
                // Returns the service's answer; any exception turns into false.
                result = myWriteSysService.AddExerNotice(temp);
                return result;
            }
            catch (Exception)
            {

                return false;
            }


        }
        /// <summary>
        /// 添加
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAdd_Click(object sender, RoutedEventArgs e)
        {
            if (judgeValue())
            {
                bool b = AddExerNotice();
                if (b)
                {

                    MessageBox.Show("添加成功！");
                    // Reloads from the first page; the form keeps what was entered.
                    LoadNoticeList(true);
                }
                else
                {

                    MessageBox.Show("添加失败！");
                }
            }
        }

        /// <summary>
        /// 公告信息 选择改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgExerNotice_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // SelectedItem is null when the grid is unselected or rebound, and then the form
                // is left as it is.
                ExerNotice temp = (ExerNotice)dgExerNotice.SelectedItem;
                if (temp != null)
                {

                    txtTitle.Text = temp.NoticeTitle;
                    txtContent.Text = temp.NoticeContent;
                    btnVisibility();
                    string str = temp.ObjClassID;
                    // ObjClassID holds names here, for example "Class A,Class B". If the count
                    // equals the number of classes in the list, everything is selected without
                    // comparing names.
                    List<string> result = str.Split(',').ToList();
                    if (result.Count == lbClass.Items.Count)
                    {
                        lbClass.SelectAll();
                    }
                    else
                    {
                        var items = lbClass.Items;
                        lbClass.UnselectAll();
                        // Otherwise each stored name is compared with every trimmed ClassName and
                        // matches are selected. Names not in the list are ignored.
                        for (int i = 0; i < result.Count; i++)
                        {
                            for (int j = 0; j < lbClass.Items.Count; j++)
                            {
                                ClassSet cs = (ClassSet)items[j];
                                if (cs.ClassName.Trim() == result[i].Trim())
                                {
                                    lbClass.SelectedItems.Add(items[j]);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                //记录日志
                WriteSysLog.PrintLog(ex.Message, "dgExerNotice_SelectionChanged", "ExerNoticeWin.xaml.cs");
            }
        }

        /// <summary>
        /// Selects all classes unless all are already selected, in which case it clears them.
        /// </summary>
        private void allCheck_Click(object sender, RoutedEventArgs args)
        {
            if (lbClass.SelectedItems.Count < lbClass.Items.Count)
                lbClass.SelectAll();
            else
                lbClass.UnselectAll();
        }

        /// <summary>
        /// Add is visible only with no grid selection; Cancel, Change and Delete only with one.
        /// </summary>
        private void btnVisibility()
        {
            if (dgExerNotice.SelectedIndex != -1)
            {
                btnAdd.Visibility = Visibility.Collapsed;
                btnCancel.Visibility = Visibility.Visible;
                btnChange.Visibility = Visibility.Visible;
                btnDelete.Visibility = Visibility.Visible;

            }
            else
            {
                btnAdd.Visibility = Visibility.Visible;
                btnCancel.Visibility = Visibility.Collapsed;
                btnChange.Visibility = Visibility.Collapsed;
                btnDelete.Visibility = Visibility.Collapsed;
            }
        }
        /// <summary>
        /// 判断所需添加数据是否为空
        /// </summary>
        /// <returns></returns>
        private bool judgeValue()
        {
            // Needs at least one class and a non-blank title; the content may be empty.
            if (lbClass.SelectedItems.Count == 0)
            {
                MessageBox.Show("请选择班级！");
                return false;
            }


            else if (String.IsNullOrEmpty(txtTitle.Text.Trim()))
            {
                MessageBox.Show("请输入标题！");
                return false;
            }

            else
                return true;
        }
        /// <summary>
        /// Unselecting the grid raises SelectionChanged with a null item, which leaves the form
        /// alone, so the fields are cleared here explicitly.
        /// </summary>
        private void dgUnselect()
        {
            dgExerNotice.UnselectAll();
            txtTitle.Text = string.Empty;
            txtContent.Text = string.Empty;
            lbClass.UnselectAll();
        }
    }
}
