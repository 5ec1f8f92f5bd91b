/*
 * Window code for managing teacher-to-class assignments. It loads teachers and class sets into
 * combo boxes, lists existing assignments in a paged grid, and adds, edits or deletes them through
 * the shared client from WcfManager. Paging state lives in CURRENT (a zero-based page index) and
 * maxNum (the page count), and each server reply in BindClassInfoSet overwrites both. Every
 * handler that changes the page therefore sets CURRENT and then calls InitClassInfo. Editing is a
 * mode: btnModify_Click copies the selected row into the form and swaps Submit for SubmitModify,
 * and btnCancelModify_Click switches back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using WriteSys.WriteSysService;
using WriteSysEntity.DB;
using WriteSysUtil;

namespace WriteSys.WriteManager.ClassInfoManage
{
    /// <summary>
    /// ClassInfoManage.xaml 的交互逻辑
    /// </summary>
    public partial class ClassInfoManage : Window
    {
        /// <summary>
        /// Obtained once in the constructor and never re-fetched. If WcfManager returned null, the
        /// service calls below throw, and their handlers catch the exception.
        /// </summary>
        WriteSysServiceClient myWriteSysService = null;
        /// <summary>
        /// Rows per page, sent to the server as PageSize.
        /// </summary>
        protected const int Num = 20;
        /// <summary>
        /// Row being edited. It is set only by btnModify_Click and supplies the TeachClassId used
        /// by btnSubmitModify_Click.
        /// </summary>
        private ClassInfoEntity selectedClass = null;
        /// <summary>
        /// Total page count from the last server reply; it is the upper bound for btnGo_Click and
        /// btnNext_Click.
        /// </summary>
        public int maxNum = 0;
        /// <summary>
        /// Zero-based index of the page shown; tbkCurrentsize displays this value plus one.
        /// </summary>
        public int CURRENT = 0;
        public ClassInfoManage()
        {
            InitializeComponent();
            myWriteSysService = WcfManager.GetWriteSysService();
            // Pre-fills the begin date with today's short date and an end-of-day time.
            this.dpBeginTime.Text = DateTime.Now.ToShortDateString() + " 23:59:59";
        }

        /// <summary>
        /// 初始化数据
        /// </summary>
        private void InitData()
        {
            try
            {
                List<Teacher> tempTeachList = myWriteSysService.GetAllTeachInfo().ToList();
                this.cmbTeachers.ItemsSource = tempTeachList.Distinct();
                List<ClassSet> lstClassSet = myWriteSysService.GetAllClassSet().ToList();
                this.cmbClass.ItemsSource = lstClassSet;
                // The first item is selected only when a list has entries, so an empty list leaves
                // its combo box without a selection.
                if (lstClassSet.Count > 0)
                {
                    this.cmbClass.SelectedIndex = 0;
                }

                if (tempTeachList.Count > 0)
                {
                    this.cmbTeachers.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "InitData", "ClassInfoManage");
            }
           
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // Lookups are loaded before the first page so that both combo boxes are filled
                // when the grid appears. The window then starts in add mode.
                InitData();
                InitClassInfo();
                this.btnSubmit.Visibility = Visibility.Visible;
                this.btnSubmitModify.Visibility = Visibility.Collapsed;
            }
            catch (Exception)
            {
          
            }
        
        }

        private void btnSubmit_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TeachClass tempTc = null;
                tempTc = new TeachClass();
                ClassSet tempClassSet = this.cmbClass.SelectedItem as ClassSet;
                Teacher tempTeacher = this.cmbTeachers.SelectedItem as Teacher;
                // Ids are copied only when a selection exists; otherwise they keep the TeachClass
                // defaults.
                if (tempClassSet != null)
                {
                    tempTc.ClassSetID = tempClassSet.ClassSetID;
                }

                if (tempTeacher != null)
                {
                    tempTc.SysUserID = tempTeacher.SysUserID;
                }

                if (this.dpBeginTime.Text == string.Empty)
                {
                    MessageBox.Show("请设置开始时间！");
                    return;
                }

                if (this.dpEndTime.Text == string.Empty)
                {
                    MessageBox.Show("请设置结束时间！");
                    return;
                }
                // Both dates are given the time 23:59:59, so only the calendar day matters. A
                // begin and end on the same day produce equal values and are rejected, so the end
                // must be at least one day after the begin.
                DateTime tempBeginDate = Convert.ToDateTime(string.Format("{0:d}", this.dpBeginTime.Text + " 23:59:59"));
                DateTime tempEndDate = Convert.ToDateTime(string.Format("{0:d}", this.dpEndTime.Text + " 23:59:59"));
                if (tempEndDate <= tempBeginDate)
                {
                    MessageBox.Show("结束时间应大于开始时间！");
                    return;
                }

                tempTc.StartDate = tempBeginDate;
                tempTc.EndDate = tempEndDate;
                // Duplicate check: any existing assignment for this class and teacher blocks the
                // insert, whatever its dates.
                List<TeachClass> lstTeachClass = myWriteSysService.GetTeachClassByCondition(tempClassSet.ClassSetID, tempTeacher.SysUserID).ToList();
                if (lstTeachClass.Count > 0)
                {
                    MessageBox.Show("该班级信息已存在！");
                    return;
                }
                else
                {
                    bool b = myWriteSysService.InsertTeachClass(tempTc);
                    if (b)
                    {
                        // Reloads the current page so that the new row can appear.
                        InitClassInfo();
                        MessageBox.Show("添加成功!");
                    }
                    else
                    {
                        MessageBox.Show("添加失败!");
                    }
                }
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "btnSubmit_Click", "ClassInfoManage");
            }      
        }

        private void btnDel_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Does nothing when no row is selected.
                ClassInfoEntity tempCInfo = this.dgTeachClassInfo.SelectedItem as ClassInfoEntity;
                if (tempCInfo != null)
                {
                    bool b = myWriteSysService.DeleteTeachClass(Convert.ToInt32(tempCInfo.TeachClassId));
                    if (b)
                    {
                        InitClassInfo();
                        MessageBox.Show("删除成功!");
                        this.btnCancelModify.Visibility = Visibility.Hidden;
                    }
                    else
                    {
                        MessageBox.Show("删除失败!");
                    }
                }
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "btnDel_Click", "ClassInfoManage");
            }    
        }

        /// <summary>
        /// Enters edit mode. It remembers the selected row and copies its dates, class and teacher
        /// into the form. Nothing is sent to the server until SubmitModify is clicked.
        /// </summary>
        private void btnModify_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                ClassInfoEntity tempSelected = this.dgTeachClassInfo.SelectedItem as ClassInfoEntity;
                if (tempSelected != null)
                {
                    this.selectedClass = tempSelected;
                    this.btnSubmit.Visibility = Visibility.Collapsed;
                    this.btnSubmitModify.Visibility = Visibility.Visible;
                    this.dpBeginTime.Text = this.selectedClass.StartDate.ToShortDateString();
                    this.dpEndTime.Text = this.selectedClass.EndDate.ToShortDateString();
                    this.btnCancelModify.Visibility = Visibility.Visible;
                    this.cmbClass.SelectedValue = this.selectedClass.ClassSetId;
                    this.cmbTeachers.SelectedValue = this.selectedClass.SysUserId;
                }

            }
            catch (Exception ex)
            {
            }      
        }

        private void btnSubmitModify_Click(object sender, RoutedEventArgs e)
        {
            try
            {
            if (this.selectedClass != null)
            {
                TeachClass tempTc = new TeachClass();
                // The stored row's id decides which record UpdateTeachClass changes; the class,
                // teacher and dates come from the form.
                tempTc.TeachClassId = this.selectedClass.TeachClassId;
                ClassSet tempClassSet = this.cmbClass.SelectedItem as ClassSet;
                Teacher tempTeacher = this.cmbTeachers.SelectedItem as Teacher;
                if (tempClassSet != null)
                {
                    tempTc.ClassSetID = tempClassSet.ClassSetID;
                }

                if (tempTeacher != null)
                {
                    tempTc.SysUserID = tempTeacher.SysUserID;
                }

                // Runs the same checks as btnSubmit_Click as an if/else chain rather than early
                // returns. No duplicate check is made on update.
                if (this.dpBeginTime.Text == string.Empty)
                {
                    MessageBox.Show("请设置开始时间！");
                }
                else if (this.dpEndTime.Text == string.Empty)
                {
                    MessageBox.Show("请设置结束时间！");
                }
                else
                {
                    DateTime tempBeginDate = Convert.ToDateTime(string.Format("{0:d}", this.dpBeginTime.Text + " 23:59:59"));
                    DateTime tempEndDate = Convert.ToDateTime(string.Format("{0:d}", this.dpEndTime.Text + " 23:59:59"));
                    if (tempEndDate <= tempBeginDate)
                    {
                        MessageBox.Show("结束时间应大于开始时间！");
                    }
                    else
                    {
                        tempTc.StartDate = tempBeginDate;
                        tempTc.EndDate = tempEndDate;
                        bool b = myWriteSysService.UpdateTeachClass(tempTc);
                        if (b)
                        {
                            InitClassInfo();
                            MessageBox.Show("修改成功！");
                            // After a successful update the form stays in edit mode with the same
                            // selectedClass, so another submit updates the same record again.
                            this.btnSubmit.Visibility = Visibility.Hidden;
                            this.btnSubmitModify.Visibility = Visibility.Visible;
                            this.btnCancelModify.Visibility = Visibility.Visible;
                        }
                        else
                        {
                            MessageBox.Show("修改失败！");
                        }
                    }
                }
            }
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "btnSubmitModify_Click", "ClassInfoManage");
            }
        }

        /// <summary>
        /// Leaves edit mode and reloads the current page; the form fields keep their current
        /// values.
        /// </summary>
        private void btnCancelModify_Click(object sender, RoutedEventArgs e)
        {
            InitClassInfo();
            this.btnSubmit.Visibility = Visibility.Visible;
            this.btnSubmitModify.Visibility = Visibility.Hidden;
            this.btnCancelModify.Visibility = Visibility.Hidden;
        }

        private void btnGo_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Accepts a one-based page number from 1 to maxNum. With maxNum 5, entering 3 sets
                // CURRENT to 2. Text that is not a number makes int.Parse throw, and the catch
                // ignores it.
                if (int.Parse(tbxPageNum.Text) <= maxNum && int.Parse(tbxPageNum.Text) > 0)
                {
                    CURRENT = (int.Parse(tbxPageNum.Text) - 1);
                    InitClassInfo();
                }
            }
            catch (Exception)
            {
            }
        }

        private void btnUp_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Stops at page index 0.
                if (CURRENT > 0)
                {
                    CURRENT--;
                    InitClassInfo();
                }
            }
            catch (Exception)
            {
            }
        }

        private void btnNext_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // With maxNum 5, the last index is 4, so Next stops once CURRENT reaches 4.
                if ((CURRENT + 1) < (maxNum))
                {
                    CURRENT++;
                    InitClassInfo();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Builds the request from the current fields; the server reply may replace the page index
        /// that is sent.
        /// </summary>
        private void InitClassInfo()
        {
            PageInfo page = new PageInfo();

            page.PageSize = Num;
            page.CurrentPage = CURRENT;//当前页数

            this.BindClassInfoSet(page);
        }

        /// <summary>
        /// 分页数据显示
        /// </summary>
        private void BindClassInfoSet(PageInfo page)
        {
            try
            {
                PageInfo retPage = new PageInfo();
                // retPage is filled through the out parameter. Whatever current page the server
                // returns replaces CURRENT, and maxNum takes the server's page count.
                List<ClassInfoEntity> lst = myWriteSysService.GetAllTeachClassInfoByPage(out retPage, page).ToList();
                CURRENT = retPage.CurrentPage;
                this.tbkTotal.Text = retPage.PageNum.ToString();
                maxNum = retPage.PageNum;
                // Shown one-based: index 0 displays as 1.
                this.tbkCurrentsize.Text = (retPage.CurrentPage + 1).ToString();
                this.dgTeachClassInfo.ItemsSource = lst;

            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "InitClassSetInfo", "ClassInfo.xaml");
            }
        }      
    }
}
