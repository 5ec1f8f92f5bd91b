/*
 * A WPF window where an administrator lists, adds, edits and deletes class records through a
 * service client, with 15 records per page in a DataGrid. InitClassSetInfo builds a page request
 * from the page size and the zero-based CURRENT. BindClassSet then fetches that page and writes
 * the server's current page and page count back into CURRENT and maxNum, which the paging buttons
 * rely on. Adding and editing share the two text boxes, and the window switches between add mode
 * and edit mode by toggling which of btnSubmit and btnModify is visible. Each successful change,
 * and each delete attempt, reloads the current page.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using WriteSysEntity;
using WriteSysUtil;
using WriteSysEntity.DB;

namespace WriteSys.WriteManager.ClassInfoManage
{
    /// <summary>管理员添加班级信息
    /// </summary>
    public partial class ClassInfo : Window
    { 
        /// <summary>
        /// Created once in the constructor and shared by every handler that reads or writes class
        /// data.
        /// </summary>
        WriteSysService.WriteSysServiceClient myWriteSysService = null;
        //当前载入编辑的班级信息
        private ClassSet editingClassSet = null;
        /// <summary>管理员添加班级信息的构造函数
        /// </summary>
        public ClassInfo()
        {
            // Controls must exist before any handler or Window_Loaded touches them, so the service
            // client is obtained only after InitializeComponent.
            InitializeComponent();
            //服务初始化
            myWriteSysService = WcfManager.GetWriteSysService(); 
        }

        #region 定义变量
        //定义每页显示的条数
        protected const int Num = 15;
        //定义最大页数
        public int maxNum = 0;
        //定义当前页数
        public int CURRENT = 0;
        #endregion

        /// <summary>管理员添加班级信息界面加载时
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            //初始化控件的显示
            btnSubmit.Visibility = Visibility.Visible;
            // The window opens in add mode with the required-field marker hidden.
            btnModify.Visibility = Visibility.Hidden;
            imgClassName.Visibility = Visibility.Hidden;
            //初始化班级DataGrid控件
            InitClassSetInfo(); 
        }

        /// <summary>添加班级按钮的单击事件处理程序
        /// </summary>
        private void btnSubmit_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                //班级信息的验证
                //判断文本框中班级名称是否为空
                if (txtClassName.Text.Trim() == string.Empty)
                {
                    //显示*必须填的标志
                    imgClassName.Visibility = Visibility.Visible;
                    // A blank or whitespace-only name shows the marker and stops, so nothing is
                    // sent to the service.
                    return;
                }
                else
                {
                    // A valid name hides the marker again, clearing a warning left from an earlier
                    // attempt.
                    imgClassName.Visibility = Visibility.Hidden;
                }

                //定义班级信息实体模型类
                ClassSet myClassSet = new ClassSet();
                //班级信息赋值
                myClassSet.ClassName = txtClassName.Text.Trim();
                myClassSet.ClassDes = txtClassDesc.Text.Trim(); 
               
                //验证班级是否已存在
                List<ClassSet> infolist = myWriteSysService.GetClassSetByClassSetName(txtClassName.Text.Trim()).ToList();
                // Any existing record returned for the trimmed name blocks the insert; how names
                // are matched depends on the service.
                if (infolist.Count >= 1)
                {
                    MessageBox.Show("该班级信息已存在！！");
                    return;
                }
                else
                {
                    //添加班级信息
                    bool success = myWriteSysService.InsertClassSet(myClassSet);
                    // On failure the text boxes keep their values, so the user can retry without
                    // retyping.
                    if (success)
                    {
                        //重新绑定班级信息
                        InitClassSetInfo();
                        MessageBox.Show("添加成功！");
                        //清空控件中的值
                        txtClassName.Text = string.Empty;
                        txtClassDesc.Text = string.Empty;
                    }
                    else
                    {
                        MessageBox.Show("添加失败！");
                    }
                }
            }
            catch (Exception ee)
            {
                // Errors are only written to the log, and the user sees no message.
                WriteSysLog.PrintLog(ee.Message, "btnSubmit_Click", "ClassInfo.xaml");
            }
        }

        /// <summary>班级修改的单击事件处理程序
        /// </summary>
        public void  btnClassSetModify_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                //初始化选中的班级信息
                ClassSet classset = dgClassSet.SelectedItem as ClassSet;
                //班级信息初始化
                if (classset != null)
                {
                    // This is the same object the grid holds. btnModify_Click later writes the
                    // edited text into it before the update call, so the grid item carries the
                    // edits whatever the result.
                    editingClassSet = classset;
                    //班级名称
                    txtClassName.Text = classset.ClassName;
                    //班级描述
                    txtClassDesc.Text = classset.ClassDes;
                    //显示对应的按钮
                    btnSubmit.Visibility = Visibility.Hidden;
                    // Switches to edit mode. Further saves go through btnModify_Click until the
                    // mode is reset.
                    btnModify.Visibility = Visibility.Visible;
                }
            }
            catch (Exception ee)  
            { 
                WriteSysLog.PrintLog(ee.Message, "btnClassSetModify_Click", "ClassInfo.xaml");
            }
        }

        /// <summary>删除班级信息的单击事件处理程序
        /// </summary>
        public void btnClassSetDel_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                //初始化选中的班级信息
                ClassSet classset = dgClassSet.SelectedItem as ClassSet;
                // With no row selected, the click does nothing.
                if (classset != null)
                {
                    //提示是否确定删除班级
                    if (MessageBox.Show(this, "确定删除班级：" + classset.ClassName.Trim() + "并将删除与其相关信息!操作不可逆！", "删除？", MessageBoxButton.YesNo, MessageBoxImage.Asterisk, MessageBoxResult.Yes) == MessageBoxResult.Yes)
                    {
                        //删除班级信息

                        bool success = myWriteSysService.DeleteClassSet(classset.ClassSetID);
                        //提示删除成功
                        if (success)
                        {
                            // After a successful delete the window returns to add mode. The grid
                            // is reloaded afterwards whether the delete succeeded or not.
                            MessageBox.Show("删除成功！");
                            //初始化控件的显示
                            btnSubmit.Visibility = Visibility.Visible;
                            // Collapsed also frees the button's layout space, while the other
                            // handlers use Hidden.
                            btnModify.Visibility = Visibility.Collapsed;
                        }
                        else
                            MessageBox.Show("删除失败！");
                        //重新绑定班级信息
                        InitClassSetInfo();
                    }
                }
            }
            catch (Exception ee)
            {
                WriteSysLog.PrintLog(ee.Message, "btnClassSetDel_Click", "ClassInfo.xaml");
            }
        }

        /// <summary>班级信息表的加载行的事件处理程序
        /// </summary>
        private void dgClassSet_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            // Headers are one-based and count from the start of the items currently bound, so each
            // page numbers its rows from 1 again; row index 0 shows 1.
            e.Row.Header = e.Row.GetIndex() + 1;
        }

        /// <summary>修改班级按钮的单击事件处理程序
        /// </summary>
        private void btnModify_Click(object sender, RoutedEventArgs e)
        {
            // Depends on btnClassSetModify_Click having set editingClassSet. If it is null, the
            // property assignment throws and the catch only logs it.
            try
            {
                //初始化载入编辑的班级信息
                ClassSet classset = editingClassSet;
                //修改班级信息赋值
                classset.ClassName = txtClassName.Text.Trim();
                // Unlike btnSubmit_Click, this path sends the name without a blank check or a
                // duplicate-name lookup.
                classset.ClassDes = txtClassDesc.Text.Trim(); 
                //修改班级信息
                bool success = myWriteSysService.UpdateClassSet(classset);
                if (success)
                {
                    //重新绑定班级信息
                    InitClassSetInfo();
                    MessageBox.Show("修改成功！");
                    //清空控件的值
                    txtClassName.Text = string.Empty;
                    txtClassDesc.Text = string.Empty;
                    //初始化控件的显示效果
                    btnSubmit.Visibility = Visibility.Visible;
                    // Returns to add mode. editingClassSet is left pointing at the last edited
                    // record.
                    btnModify.Visibility = Visibility.Hidden;
                }
                else
                {
                    MessageBox.Show("修改失败！");
                }
            }
            catch (Exception ee)  
            {
                WriteSysLog.PrintLog(ee.Message, "btnModify_Click", "ClassInfo.xaml");
            }
        }

        /// <summary>取消按钮的单击事件处理程序
        /// </summary>
        private void btnCancle_Click(object sender, RoutedEventArgs e)
        {
            //初始化控件显示的值
            txtClassName.Text = "";
            // Only the text and button modes are reset. editingClassSet and the required-field
            // marker keep their state.
            txtClassDesc.Text = "";
            //初始化控件的显示效果
            btnSubmit.Visibility = Visibility.Visible;
            btnModify.Visibility = Visibility.Hidden;
        }

        /// <summary>跳转的单击事件处理程序
        /// </summary>
        private void btnGo_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The typed page is one-based and CURRENT is zero-based; with maxNum 4, typing "3"
                // sets CURRENT to 2. Out-of-range numbers are ignored, and non-numeric text makes
                // int.Parse throw, which the empty catch swallows.
                if (int.Parse(tbxPageNum.Text) <= maxNum && int.Parse(tbxPageNum.Text) > 0)
                {
                    CURRENT = int.Parse(tbxPageNum.Text) - 1;
                    InitClassSetInfo();
                }
            }
            catch (Exception) { }
        }

        /// <summary>向上翻页的单击事件处理程序
        /// </summary>
        private void btnUp_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // On the first page (CURRENT 0) the click does nothing.
                if (CURRENT > 0)
                {
                    CURRENT--;
                    InitClassSetInfo();
                }
            }
            catch (Exception) { }
        }

        /// <summary>向下翻页的单击事件处理程序
        /// </summary>
        private void btnNext_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // With maxNum 3 and CURRENT 2, the check is 3 < 3, which is false, so the last
                // page stays put. Unlike the other paging handlers, this one rethrows exceptions.
                if ((CURRENT + 1) < maxNum)
                {
                    CURRENT++;
                    InitClassSetInfo();
                }
            }
            catch (Exception ee)
            {
                throw ee;
            }
        }

        /// <summary>初始化班级信息
        /// </summary>
        private void InitClassSetInfo()
        {
            //定义班级信息分页
            PageInfo page = new PageInfo();
            //初始化班级信息分页的属性
            page.PageSize = Num;
            // CurrentPage is sent zero-based, as held in CURRENT.
            page.CurrentPage = CURRENT;
            //绑定班级信息
            BindClassSet(page);
        }

        /// <summary>绑定班级信息
        /// <param name="page">页面信息</param>  
        /// </summary>
        private void BindClassSet(PageInfo page)
        {
            try
            {
                //定义班级信息分页
                PageInfo myPage = new PageInfo();
                //获取班级信息
                List<ClassSet> lstuser = myWriteSysService.GetAllClassSetByPage(out myPage, page).ToList();
                // The returned page values replace CURRENT and maxNum, so the page the service
                // reports wins over the one requested.
                CURRENT = myPage.CurrentPage;
                tbkTotal.Text = myPage.PageNum.ToString();
                maxNum = myPage.PageNum;
                // The label shows the page one-based, matching the numbers accepted by
                // btnGo_Click.
                tbkCurrentsize.Text = (myPage.CurrentPage + 1).ToString();
                dgClassSet.ItemsSource = lstuser;
            }
            catch (Exception ee)
            {
                // The log names InitClassSetInfo as the source. On failure the grid and page
                // labels keep their previous contents.
                WriteSysLog.PrintLog(ee.Message, "InitClassSetInfo", "ClassInfo.xaml");
            }
        }
    }
}
