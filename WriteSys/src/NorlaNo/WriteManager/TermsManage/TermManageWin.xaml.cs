/*
 * Manages the term list through the WCF service client created in the constructor. Window_Loaded
 * fills the grid from GetAllTerms, and add, update and delete each call the service, then reload
 * the whole grid when the call returns true. Editing takes two steps: btnModify_Click copies the
 * selected row into the three input fields, the user edits them, and ModifyBtn_Click writes the
 * fields back into that same selected item before sending it.
 */
using System;
using System.Windows;
using System.Windows.Controls;

using WriteSys.WriteSysService;
using WriteSysEntity.DB;

namespace NorlaNo.WriteManager.TermsManage
{
    /// <summary>
    /// TermManageWin.xaml 的交互逻辑
    /// </summary>
    public partial class TermManageWin : Window
    {
        /// <summary>
        /// Created once in the constructor and reused by every handler, so all service calls from
        /// this window go through the same client.
        /// </summary>
        WriteSysServiceClient myWriteSysService = null;

        /// <summary>
        /// 初始化页面及服务接口
        /// </summary>
        public TermManageWin()
        {
            InitializeComponent();
            myWriteSysService = WriteSys.WcfManager.GetWriteSysService();//初始化接口
        }

        /// <summary>
        /// 页面加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            InitTermsList();
        }

        /// <summary>
        /// 初始化学期列表
        /// </summary>
        private void InitTermsList()
        {
            // Replaces the whole ItemsSource with a fresh result instead of patching the existing
            // list, which is how each successful add, update or delete brings the grid in line
            // with the service.
            dgTermsList.ItemsSource = myWriteSysService.GetAllTerms();//绑定列表DataGrid数据源
        }

        /// <summary>
        /// 添加学期
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AddBtn_Click(object sender, RoutedEventArgs e)
        {
            if (TermName.Text.Trim() == "")
            {
                MessageBox.Show("请输入学期名称!");
            }
            else
            {
                // If either date field is empty, nothing is saved and no message is shown;
                // DateTime.Parse on text that is not a date throws out of this handler.
                if (StartDateTime.Text != "" && EndDateTime.Text != "")
                {
                    // Only the name and dates are filled in; TermId is not set here.
                    Terms term = new Terms();//实例化学期对象
                    term.TermName = TermName.Text.Trim();//学期名称
                    term.TermStartDate = DateTime.Parse(StartDateTime.Text);//开始日期
                    term.TermEndDate = DateTime.Parse(EndDateTime.Text);//结束日期

                    bool result = myWriteSysService.InsertTerms(term);//添加学期
                    if (result)
                    {
                        MessageBox.Show("添加成功!");
                        InitTermsList();//重新初始化学期列表
                        
                    }
                    else
                    {
                        MessageBox.Show("添加时出现异常，添加失败!");
                    }
                }
            }
        }

        /// <summary>
        /// 更新学期
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ModifyBtn_Click(object sender, RoutedEventArgs e)
        {
            // The selected grid item itself is edited and sent, so its TermId decides which term
            // UpdateTerms changes; with no selection the click does nothing.
            Terms term = dgTermsList.SelectedItem as Terms;//实例化选定学期对象
            if (term != null)
            {
                if (TermName.Text.Trim() == "")
                {
                    MessageBox.Show("请输入学期名称!");
                }
                else
                {
                    if (StartDateTime.Text != "" && EndDateTime.Text != "")
                    {
                        term.TermName = TermName.Text.Trim();//学期名称
                        term.TermStartDate = DateTime.Parse(StartDateTime.Text);//开始日期
                        term.TermEndDate = DateTime.Parse(EndDateTime.Text);//结束日期

                        bool result = myWriteSysService.UpdateTerms(term);//更新学期
                        if (result)
                        {
                            MessageBox.Show("修改成功!");
                            InitTermsList();//重新初始化学期列表
                        }
                        else
                        {
                            MessageBox.Show("修改时出现异常，更新失败!");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 关闭页面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CloseBtn_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void btnModify_Click(object sender, RoutedEventArgs e)
        {
            Terms temp = dgTermsList.SelectedItem as Terms;
            if (temp != null)
            {
                this.TermName.Text = temp.TermName;
                // Dates are written with ToString in the current culture, and DateTime.Parse in
                // ModifyBtn_Click reads them back in that same culture.
                this.StartDateTime.Text = temp.TermStartDate.ToString();
                this.EndDateTime.Text = temp.TermEndDate.ToString();
            }
        }

        private void btnDel_Click(object sender, RoutedEventArgs e)
        {
            Terms temp = dgTermsList.SelectedItem as Terms;
            if (temp != null)
            {
                // Deletes by TermId at once, with no confirmation prompt; the grid is reloaded
                // only when the service returns true.
                bool result = myWriteSysService.DeleteTerms(temp.TermId);
                if (result)
                {
                    MessageBox.Show("删除成功!");
                    InitTermsList();
                }
                else {
                    MessageBox.Show("删除失败!");
                }
            }
        }
    }
}
