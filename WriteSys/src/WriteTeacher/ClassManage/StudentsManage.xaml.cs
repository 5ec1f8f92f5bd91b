/*
 * Shows a teacher's students one class at a time in a paged grid, filtered by user number, system
 * user name and real name, and opens dialogs to add or modify students and to add or manage
 * classes. The class combo is filled from the service by teacher ID. InitStudentsInfo then asks
 * the service for one page of 26 students and writes the page count and the one-based current page
 * into text blocks. The paging buttons read those text blocks and the shared zero-based CURRENT
 * index to choose the page they request, so they rely on InitStudentsInfo having run first.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using WriteSysEntity.DB;
using WriteSysEntity;
using WriteSysUtil;

namespace WriteSys.WriteTeacher.ClassManage
{
    /// <summary>
    /// StudentsManage.xaml 的交互逻辑
    /// </summary>
    public partial class StudentsManage : Window
    {
        /// <summary>
        /// Page size sent with every student query.
        /// </summary>
        protected const int Num = 26;
        private WriteSysService.WriteSysServiceClient myWriteSysService = null;
        /// <summary>
        /// Teacher whose classes fill the class combo, read once from the application settings.
        /// </summary>
        int teaID = Properties.Settings.Default.teaId;

        /// <summary>
        /// Zero-based index of the shown page, shared by all paging handlers and overwritten with
        /// the page the service reports back.
        /// </summary>
        public int CURRENT = 0;

        public StudentsManage()
        {
            this.InitializeComponent();

            myWriteSysService = WcfManager.GetWriteSysService();

        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // Classes must load first, because the student query below reads the class combo's
                // selected value; with no class selected the conversion throws and the error is
                // only logged.
                InitClassData();

                // Passing Num (26) matches neither mode in InitStudentsInfo, so CURRENT keeps its
                // value, 0 on first load.
                InitStudentsInfo(Num, 1, "", "", "", Convert.ToInt32(cmbClassSet.SelectedValue.ToString()));
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "Window_Loaded", "StudentInfoManage.xaml.cs");
            }
        }

        private void InitClassData()
        {
            try
            {
                ClassSet[] classIDs = myWriteSysService.GetClassSetByTeaID(teaID);

                cmbClassSet.ItemsSource = classIDs;
                // An empty class list leaves nothing selected.
                if (classIDs.Count() > 0)
                {
                    cmbClassSet.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                // On a service failure the combo is emptied, so later handlers see no selected
                // class.
                cmbClassSet.ItemsSource = null;
                WriteSysLog.PrintLog(ex.Message, "InitClassData", "StudentInfoManage.xaml.cs");
            }
        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void dgStudentInfo_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Student curStudent = dgStudentInfo.SelectedItem as Student;
        }

        #region 初始化数据
        private void dgStudentInfo_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            // Row headers number rows from 1 within the current page, not across the whole result.
            e.Row.Header = e.Row.GetIndex() + 1;
        }

        private void btnSearch_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                ClassSet cset = cmbClassSet.SelectedItem as ClassSet;

                string realName = string.Empty;
                string userno = string.Empty;
                string syusername = string.Empty;

                if (txtUserNo.Text != string.Empty)
                {
                    userno = txtUserNo.Text.Trim();
                }
                else
                {
                    userno = "";
                }

                if (txtSysUserName.Text != string.Empty)
                {
                    syusername = txtSysUserName.Text.Trim();
                }
                else
                {
                    syusername = "";
                }

                if (txtRealName.Text != string.Empty)
                {
                    realName = txtRealName.Text.Trim();
                }
                else
                {
                    realName = "";
                }

                // Mode 0 resets to the first page for the new filter. With no class selected, cset
                // is null, the call throws, and the catch clears the grid.
                InitStudentsInfo(0, 1, userno, realName, syusername, cset.ClassSetID);
            }
            catch (Exception ex)
            {
                dgStudentInfo.ItemsSource = null;
                WriteSysLog.PrintLog(ex.Message, "btnSearch_Click", "StudentInfoManage");
            }
        }

        public void InitStudentsInfo(int number, int currentSize, string userNo, string realName, string sysUserName, int ClassId)
        {
            try
            {
                WriteSysUtil.PageInfo siteInfo = new WriteSysUtil.PageInfo();
                siteInfo.PageSize = Num;
                // number selects the page: 0 means the first page, 1 means currentSize as a
                // zero-based index, and any other value keeps CURRENT unchanged.
                if (number == 0)
                {
                    CURRENT = 0;
                }

                if (number == 1)
                {
                    CURRENT = currentSize;
                }

                siteInfo.CurrentPage = CURRENT;

                WriteSysUtil.PageInfo siteInfo1 = new WriteSysUtil.PageInfo();

                List<Student> list = myWriteSysService.GetStudentInfoByConditionss(out siteInfo1, userNo, sysUserName, realName, ClassId, siteInfo).ToList();

                // The service's reported page replaces the requested one, so the display follows
                // whatever page the service actually returned.
                CURRENT = siteInfo1.CurrentPage;

                tbkTotal.Text = siteInfo1.PageNum.ToString();

                // With results, the zero-based page is shown one-based, e.g. index 2 shows "3".
                // With no pages, "0" is shown, which the paging buttons read as the no-data case.
                if (siteInfo1.PageNum != 0)
                {
                    tbkCurrentsize.Text = (siteInfo1.CurrentPage + 1).ToString();
                }
                else
                {
                    tbkCurrentsize.Text = siteInfo1.CurrentPage.ToString();
                }

                dgStudentInfo.ItemsSource = list;
            }
            catch (Exception)
            {
                // Any failure falls back to an unfiltered, unpaged list of all students; the page
                // text blocks keep their old values.
                List<Student> list = (myWriteSysService.GetAllStudent()).ToList();
                dgStudentInfo.ItemsSource = list;
            }
        }
        #endregion

        #region 翻页查询数据
        private void btnGo_Click(object sender, RoutedEventArgs e)
        {
            ClassSet cset = cmbClassSet.SelectedItem as ClassSet;
            if (cset == null)
            {
                return;
            }

            string realName = string.Empty;
            string userno = string.Empty;
            string syusername = string.Empty;

            if (txtUserNo.Text != string.Empty)
            {
                userno = txtUserNo.Text.Trim();
            }
            else
            {
                userno = "";
            }

            if (txtSysUserName.Text != string.Empty)
            {
                syusername = txtSysUserName.Text.Trim();
            }
            else
            {
                syusername = "";
            }

            if (txtRealName.Text != string.Empty)
            {
                realName = txtRealName.Text.Trim();
            }
            else
            {
                realName = "";
            }

            try
            {
                // Parsing the total throws when it isn't a number, which sends control to the
                // catch below.
                int PageSize = int.Parse(tbkTotal.Text);

                // "0" means the last query found no pages, so the first page is requested.
                if (tbkCurrentsize.Text == "0")
                {
                    CURRENT = 0;
                }
                else if (tbkCurrentsize.Text.Trim() == tbkTotal.Text && string.IsNullOrEmpty(tbxPageNum.Text))
                {
                    CURRENT = int.Parse(tbkTotal.Text.Trim()) - 1;
                }
                else
                {
                    // A typed page is one-based. Typing 3 gives CURRENT 2, which displays as "3".
                    // Non-numeric text throws and falls into the catch.
                    if (tbxPageNum.Text != null && tbxPageNum.Text != string.Empty)
                    {
                        CURRENT = Convert.ToInt32(tbxPageNum.Text.ToString()) - 1;
                    }
                }

                InitStudentsInfo(1, CURRENT, userno, realName, syusername, cset.ClassSetID);
            }
            catch (Exception)
            {
                // The fallback passes 1 as a zero-based index.
                InitStudentsInfo(1, 1, userno, realName, syusername, cset.ClassSetID);
            }
        }

        private void btnUp_Click(object sender, RoutedEventArgs e)
        {
            ClassSet cset = cmbClassSet.SelectedItem as ClassSet;

            string realName = string.Empty;
            string userno = string.Empty;
            string syusername = string.Empty;

            if (txtUserNo.Text != string.Empty)
            {
                userno = txtUserNo.Text.Trim();
            }
            else
            {
                userno = "";
            }

            if (txtSysUserName.Text != string.Empty)
            {
                syusername = txtSysUserName.Text.Trim();
            }
            else
            {
                syusername = "";
            }

            if (txtRealName.Text != string.Empty)
            {
                realName = txtRealName.Text.Trim();
            }
            else
            {
                realName = "";
            }

            try
            {
                // Stays put on the first page ("1") or when there are no pages ("0"). Showing "3"
                // moves CURRENT from 2 to 1, which displays "2".
                if (tbkCurrentsize.Text != "1" && tbkCurrentsize.Text != "0")
                {
                    CURRENT = CURRENT - 1;
                }

                // Failures here, including a null class, are swallowed without logging.
                InitStudentsInfo(1, CURRENT, userno, realName, syusername, cset.ClassSetID);
            }
            catch (Exception)
            {

            }
        }

        private void btnNext_Click(object sender, RoutedEventArgs e)
        {
            ClassSet cset = cmbClassSet.SelectedItem as ClassSet;

            string realName = string.Empty;
            string userno = string.Empty;
            string syusername = string.Empty;

            if (txtUserNo.Text != string.Empty)
            {
                userno = txtUserNo.Text.Trim();
            }
            else
            {
                userno = "";
            }

            if (txtSysUserName.Text != string.Empty)
            {
                syusername = txtSysUserName.Text.Trim();
            }
            else
            {
                syusername = "";
            }

            if (txtRealName.Text != string.Empty)
            {
                realName = txtRealName.Text.Trim();
            }
            else
            {
                realName = "";
            }
            try
            {
                int PageSize = int.Parse(tbkTotal.Text);

                // No step past the last page: showing "2" of "5" moves CURRENT from 1 to 2. With
                // no data, both read "0", so nothing changes.
                if (tbkCurrentsize.Text != tbkTotal.Text)
                {
                    CURRENT = CURRENT + 1;

                }
                InitStudentsInfo(1, CURRENT, userno, realName, syusername, cset.ClassSetID);
            }
            catch (Exception)
            {

            }
        }

        private void cmbLevel_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ClassSet cset = cmbClassSet.SelectedItem as ClassSet;
            // Reloading the classes clears the selection first.
            if (cset == null)
            {
                return;
            }

            // A class change resets to the first page and ignores any text in the filter boxes.
            InitStudentsInfo(0, 1, "", "", "", cset.ClassSetID);
        }

        #endregion

        private void btnAddStu_Click(object sender, RoutedEventArgs e)
        {
            AddStudent stu = new AddStudent();
            stu.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            stu.Owner = this;
            stu.ShowDialog();
            // After the dialog closes, mode Num keeps the current page but drops the filters.
            // Convert.ToInt32 of a null selected value gives 0.
            InitStudentsInfo(Num, 1, "", "", "", Convert.ToInt32(cmbClassSet.SelectedValue));
        }

        private void btnModifyStu_Click(object sender, RoutedEventArgs e)
        {
            Student curStudent = dgStudentInfo.SelectedItem as Student;
            if (curStudent == null)
            {
                return;
            }

            AddStudent stu = new AddStudent();
            stu.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            stu.Owner = this;
            // The dialog is switched to edit mode and given the selected student and its class.
            // Unlike adding, the grid is not reloaded after it closes.
            stu.IsModify = "modify";
            stu.StuUser = curStudent;
            stu.ClassId = Convert.ToInt32(curStudent.ClassSetID);
            stu.ShowDialog();
        }

        private void btnAddClass_Click(object sender, RoutedEventArgs e)
        {
            AddClass addClass = new AddClass();
            addClass.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            addClass.Owner = this;
            addClass.ShowDialog();
            // The class list is refetched so a newly added class appears. The first class is
            // selected again.
            InitClassData();
        }

        private void btnClassManage_Click(object sender, RoutedEventArgs e)
        {
            ClassManage classManage = new ClassManage();
            classManage.Owner = this;
            classManage.ShowDialog();
        }
    }
}
