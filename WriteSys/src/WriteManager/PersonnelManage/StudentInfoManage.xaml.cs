/*
 * A WPF window for managing the students of one class. It loads classes from the WCF service into
 * a combo box and shows a paged student grid. It also offers search, page navigation, add, modify,
 * single and multiple delete, and password reset. Students can be imported from and exported to
 * Excel through Office interop. Every grid refresh goes through InitStudentsInfo, which keeps the
 * zero-based page index in CURRENT and writes the page count and 1-based current page into
 * tbkTotal and tbkCurrentsize. The navigation handlers read those two text blocks back to choose
 * the next page.
 */
using System;
using System.Linq;
using System.Windows;
using WriteSys.WriteSysService;
using WriteSysEntity.DB;
using Microsoft.Win32;
using System.Collections.Generic;
using System.Reflection;
using System.IO;
using WriteSys.Properties;
using WriteSysEntity.DBManager;
using Microsoft.Office.Interop.Excel;

namespace WriteSys.WriteManager.PersonnelManage
{
    public partial class StudentInfoManage : System.Windows.Window
    {
        #region 属性
        /// <summary>
        /// Service proxy created once in the constructor and shared by every load, update, delete
        /// and import call in this window.
        /// </summary>
        WriteSysServiceClient myWriteSysService = null;
        /// <summary>
        /// Num is the page size sent to the service. It is also passed as InitStudentsInfo's mode
        /// argument after deletes: 26 is neither 0 nor 1, so that call keeps the current page
        /// index.
        /// </summary>
        protected const int Num = 26;
        int teaID = Settings.Default.teaId;
        /// <summary>
        /// Export_Click resets this path to null and SaveFileDialog fills it. It stays null when
        /// the dialog is cancelled, which Export_Click treats as abort.
        /// </summary>
        private string localFilePath; 
        #endregion

        #region 构造
        //构造
        public StudentInfoManage()
        {
            InitializeComponent();
            // The client must exist before any handler runs, because Window_Loaded immediately
            // uses it to fill the class list.
            myWriteSysService = WcfManager.GetWriteSysService();
        }
        #endregion

        #region Window_Loaded
        //Window_Loaded
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // Classes must be loaded first because the next call reads
                // cmbClassSet.SelectedValue. With no classes, SelectedValue is null, the
                // conversion throws, and the error is only logged, leaving the grid empty.
                this.InitClassData();
                this.InitStudentsInfo(0, 1, "", "", "", Convert.ToInt32(cmbClassSet.SelectedValue.ToString()));
            }
            catch (Exception ex)
            {
                WriteSysUtil.WriteSysLog.PrintLog(ex.Message, "Window_Loaded", "StudentInfoManage.xaml.cs");
            }
        }

        /// <summary>
        /// Fills the class combo from the service and selects the first class, so a class ID is
        /// available for the first student query.
        /// </summary>
        private void InitClassData()
        {
            try
            {
               var classsets=myWriteSysService.GetAllClassSet();
               cmbClassSet.ItemsSource = classsets;

               // On an empty class list nothing is selected, so later reads of SelectedValue or
               // SelectedItem have no class to use.
               if (classsets.Count()>0)
               {
                   cmbClassSet.SelectedIndex = 0;
               }
            }
            catch (Exception exception)
            {
                // On a service failure the combo is cleared rather than left with stale items.
                cmbClassSet.ItemsSource = null;
                WriteSysUtil.WriteSysLog.PrintLog(exception.Message, "InitClassData", "StudentInfoManage.xaml.cs");
            }
        } 
        #endregion

        #region btnClose_Click
        //btnClose_Click
        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        } 
        #endregion

        #region dgStudentInfo_SelectionChanged
        //dgStudentInfo_SelectionChanged
        private void dgStudentInfo_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            Student selStudent = this.dgStudentInfo.SelectedItem as Student;
        } 
        #endregion

        #region dgStudentInfo_LoadingRow
        //dgStudentInfo_LoadingRow
        private void dgStudentInfo_LoadingRow(object sender, System.Windows.Controls.DataGridRowEventArgs e)
        {
            // Row headers count 1..n inside the loaded page only, because the grid holds just one
            // page. For example, a full page of 26 rows is numbered 1 to 26 on every page.
            e.Row.Header = e.Row.GetIndex() + 1;
        } 
        #endregion

        #region btnStuInfoDel_Click
        //btnStuInfoDel_Click
        public void btnStuInfoDel_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Student delStudent = dgStudentInfo.SelectedItem as Student;

                // Confirmation is asked before the selection is checked, so with nothing selected
                // the user still confirms, no delete happens, and the list is refreshed.
                MessageBoxResult result = System.Windows.MessageBox.Show("确认要删除？操作不可逆！",
                "Delete Warning!",
                MessageBoxButton.OKCancel);

                // Yes is accepted as well as OK, so this check is the same as the one in
                // btMulDelStu_Click, which uses a YesNo box.
                if (result != MessageBoxResult.OK && result != MessageBoxResult.Yes) return;

                if (delStudent != null)
                {
                    bool isSuccess = myWriteSysService.DelStudentInfo(delStudent.SysUserID);
                    if (isSuccess)
                    {
                        System.Windows.MessageBox.Show("删除成功.");
                    }
                    else
                    {
                        System.Windows.MessageBox.Show("删除失败.");
                    }
                }
                // Passing Num as the mode keeps CURRENT unchanged, so the user stays on the same
                // page. If that page no longer exists, the page number the service reports back
                // replaces CURRENT.
                this.InitStudentsInfo(Num, 1, "", "", "", Convert.ToInt32(cmbClassSet.SelectedValue.ToString()));
            }
            catch (Exception ex)
            {
                WriteSysUtil.WriteSysLog.PrintLog(ex.Message, "btnStuInfoDel_Click", "StudentInfoManage");
            }
        }
        #endregion

        #region btnStuInfoModify_Click
        //btnStuInfoModify_Click
        public void btnStuInfoModify_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Student modStudent = dgStudentInfo.SelectedItem as Student;

                StudentInfo stu = new StudentInfo();

                // The dialog receives the grid's own Student object together with the "modify"
                // mode flag and the student's class ID.
                stu.StuUser = modStudent;

                stu.Owner = this;
                stu.IsModify = "modify";
                int ClassId = Convert.ToInt32(modStudent.ClassSetID);
                stu.ClassId = ClassId;
                stu.Owner = this;
                stu.ShowDialog();

                // Mode 1 with page 0 always returns to the first page after the dialog closes,
                // whatever the dialog's result.
                this.InitStudentsInfo(1, 0,"","","",Convert.ToInt32(cmbClassSet.SelectedValue.ToString()));
            }
            catch (Exception ex)
            {
                WriteSysUtil.WriteSysLog.PrintLog(ex.Message, "btnStuInfoModify_Click", "StudentInfoManage");
            }
        }
        #endregion

        #region btnResetPass_Click
        //btnResetPass_Click
        public void btnResetPass_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Student resetStudent = dgStudentInfo.SelectedItem as Student;

                // The same hashed default of "000000" is used by the class-wide reset and by Excel
                // import. The whole Student object, with only Pwd changed, is then sent to
                // UpdateStudentInfo.
                resetStudent.Pwd = PassWordToMd5.GetPassWord("000000");
                bool isSuccess = myWriteSysService.UpdateStudentInfo(resetStudent);
                if (isSuccess)
                {
                    System.Windows.MessageBox.Show("重置密码成功.");
                }
                else
                {
                    System.Windows.MessageBox.Show("重置密码失败.");
                }
            }
            catch (Exception ex)
            {
                WriteSysUtil.WriteSysLog.PrintLog(ex.Message, "btnResetPass_Click", "StudentInfoManage");
            }
        }
        #endregion

        #region btnSearch_Click
        //btnSearch_Click
        private void btnSearch_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Empty text boxes become empty strings, which InitStudentsInfo passes on as blank
                // filters. Non-empty entries are trimmed first.
                ClassSet choselevel = cmbClassSet.SelectedItem as ClassSet;
                string userNo = string.Empty;
                string sysUserName = string.Empty;
                string realName = string.Empty;
                if (txtUserNo.Text != string.Empty)
                {
                    
                    userNo = txtUserNo.Text.Trim();
                }
                else
                {
                    userNo = "";
                }
                if (txtSysUserName.Text != string.Empty)
                {
                    sysUserName = txtSysUserName.Text.Trim();
                }
                else
                {
                    sysUserName = "";
                }
                if (txtRealName.Text != string.Empty)
                {
                    realName = txtRealName.Text.Trim();
                }
                else
                {
                    realName = "";
                }

                // Mode 0 restarts at page 0, so each new search shows its first page.
                InitStudentsInfo(0, 1, userNo, realName, sysUserName, choselevel.ClassSetID);

            }
            catch (Exception ex)
            {
                // On failure the grid is emptied, so old rows are not shown as if they matched the
                // search.
                this.dgStudentInfo.ItemsSource = null;
                WriteSysUtil.WriteSysLog.PrintLog(ex.Message, "btnSearch_Click", "StudentInfoManage");
            }
        } 
        #endregion

        /// <summary>
        /// Zero-based index of the page being shown. The paging handlers change it, and
        /// InitStudentsInfo overwrites it with the page the service actually returned.
        /// </summary>
        public int CURRENT = 0;
        /// <summary>
        /// Mode number 0 resets to page 0, mode 1 jumps to currentSize, and any other value keeps
        /// the current CURRENT. The service call takes the user name before the real name, so its
        /// argument order differs from this method's parameters.
        /// </summary>
        public void InitStudentsInfo(int number, int currentSize, string userNo, string realName, string sysUserName, int ClassId)
        {
            try
            {
                WriteSysUtil.PageInfo pageInfo = new WriteSysUtil.PageInfo();
                pageInfo.PageSize = Num;
                if (number == 0)
                {
                    CURRENT = 0;
                }
                if (number == 1)
                {
                    CURRENT = currentSize;
                }

                pageInfo.CurrentPage = CURRENT;
                WriteSysUtil.PageInfo PageInfoCount = new WriteSysUtil.PageInfo();

                List<Student> stus = myWriteSysService.GetStudentInfoByConditionss(
                    out PageInfoCount, userNo, sysUserName, realName,
                    ClassId, pageInfo).ToList();
                // The service's reported page replaces the requested one, so any adjustment it
                // makes (for example to an out-of-range page) becomes the new state.
                CURRENT = PageInfoCount.CurrentPage;
                tbkTotal.Text = PageInfoCount.PageNum.ToString();
                // tbkCurrentsize shows CurrentPage + 1, for example index 2 shows "3". When there
                // are no pages it shows the raw index, normally "0". The Go, Up and Next handlers
                // treat "0" as meaning no pages.
                if (PageInfoCount.PageNum != 0)
                {
                    tbkCurrentsize.Text = (PageInfoCount.CurrentPage + 1).ToString();
                }
                else
                {
                    tbkCurrentsize.Text = PageInfoCount.CurrentPage.ToString();
                }
                dgStudentInfo.ItemsSource = stus;
            }
            catch (Exception exception)
            {
                // On any failure the grid falls back to every student, unfiltered and unpaged, and
                // the page text blocks keep their previous values.
                var stus = myWriteSysService.GetAllStudent().ToList();
                dgStudentInfo.ItemsSource = stus;
            }
        }

        /// <summary>
        /// Jumps to the page typed in tbxPageNum, which the user enters 1-based. An empty box while
        /// the last page is shown re-selects the last page.
        /// </summary>
        private void btnGo_Click(object sender, RoutedEventArgs e)
        {
            string userNo = string.Empty;
            string realName = string.Empty;
            string sysUserName = string.Empty;
            ClassSet choselevel = cmbClassSet.SelectedItem as ClassSet;
            if (txtUserNo.Text != string.Empty)
            {
                userNo = txtUserNo.Text.Trim();
            }
            else
            {
                userNo = "";
            }
            if (txtSysUserName.Text != string.Empty)
            {
                sysUserName = txtSysUserName.Text.Trim();
            }
            else
            {
                sysUserName = "";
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
                // int.Parse throws on non-numeric text, which sends control to the catch and
                // reloads page 0.
                int total = int.Parse(tbkTotal.Text);

                // "0" is the no-pages display written by InitStudentsInfo, so the request starts
                // from index 0.
                if (tbkCurrentsize.Text == "0")
                {
                    CURRENT = 0;
                }
                else if (tbkCurrentsize.Text.Trim() == tbkTotal.Text && string.IsNullOrEmpty(tbxPageNum.Text))
                {
                    // Converts the 1-based total to a zero-based index. For example, a total of 5
                    // gives CURRENT = 4.
                    CURRENT = int.Parse(tbkTotal.Text.Trim()) - 1;
                }
                else
                {
                    // A typed page is converted to zero-based, for example "3" gives 2. With an
                    // empty box CURRENT keeps its current value. A non-numeric entry throws, and
                    // the catch reloads page 0.
                    if (tbxPageNum.Text != null && tbxPageNum.Text != string.Empty)
                    {
                        CURRENT = Convert.ToInt32(tbxPageNum.Text.ToString()) - 1;
                    }
                }
                InitStudentsInfo(1, CURRENT, userNo, realName, sysUserName, choselevel.ClassSetID);
            }
            catch (Exception ex)
            {
                InitStudentsInfo(1, 0, userNo, realName, sysUserName, choselevel.ClassSetID);
            }

        }
        //上一页
        private void btnUp_Click(object sender, RoutedEventArgs e)
        {
            string userNo = string.Empty;
            string realName = string.Empty;
            string sysUserName = string.Empty;
            ClassSet choselevel = cmbClassSet.SelectedItem as ClassSet;
            if (txtUserNo.Text != string.Empty)
            {
                userNo = txtUserNo.Text.Trim();
            }
            else
            {
                userNo = "";
            }
            if (txtSysUserName.Text != string.Empty)
            {
                sysUserName = txtSysUserName.Text.Trim();
            }
            else
            {
                sysUserName = "";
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
                // Decrements only when the page shown is neither the first ("1") nor the no-pages
                // display ("0"). For example, "4" (CURRENT 3) loads index 2, shown as "3". On the
                // first page the same page is reloaded.
                if (tbkCurrentsize.Text != "1" && tbkCurrentsize.Text != "0")
                {
                    CURRENT--;
                }
                // The current text filters and the selected class are kept, so paging stays within
                // the same search.
                InitStudentsInfo(1, CURRENT, userNo,realName,sysUserName, choselevel.ClassSetID);
            }
            catch (Exception ex)
            {
            }
        }
        //下一页
        private void btnNext_Click(object sender, RoutedEventArgs e)
        {
            string userNo = string.Empty;
            string realName = string.Empty;
            string sysUserName = string.Empty;
            ClassSet choselevel = cmbClassSet.SelectedItem as ClassSet;
            if (txtUserNo.Text != string.Empty)
            {
                userNo = txtUserNo.Text.Trim();
            }
            else
            {
                userNo = "";
            }
            if (txtSysUserName.Text != string.Empty)
            {
                sysUserName = txtSysUserName.Text.Trim();
            }
            else
            {
                sysUserName = "";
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
                // A non-numeric total throws here, and the empty catch leaves the grid and CURRENT
                // as they were.
                int total = int.Parse(tbkTotal.Text);
                // Increments only when the page shown differs from the total. For example, "2" of
                // "5" moves from index 1 to 2, and on "5" of "5" the last page is reloaded.
                if (tbkCurrentsize.Text != tbkTotal.Text)
                {
                    CURRENT++;
                }

                InitStudentsInfo(1, CURRENT,userNo,realName,sysUserName, choselevel.ClassSetID);
            }
            catch (Exception ex)
            {

            }
        }
        //导出
        private void Export_Click(object sender, RoutedEventArgs e)
        {
            string userNo = string.Empty;
            string realName = string.Empty;
            string sysUserName = string.Empty;
            ClassSet choselevel = cmbClassSet.SelectedItem as ClassSet;
            if (txtUserNo.Text != string.Empty)
            {
                userNo = txtUserNo.Text.Trim();
            }
            else
            {
                userNo = "";
            }
            if (txtSysUserName.Text != string.Empty)
            {
                sysUserName = txtSysUserName.Text.Trim();
            }
            else
            {
                sysUserName = "";
            }
            if (txtRealName.Text != string.Empty)
            {
                realName = txtRealName.Text.Trim();
            }
            else
            {
                realName = "";
            }
            // The export query takes only the three text filters, not the selected class or page,
            // so it returns all matching students across pages.
            List<Student> myStudentList = myWriteSysService.GetStudentInfoByConditions(userNo, sysUserName, realName).ToList();
            // Clearing the path first ensures a cancelled dialog is detected instead of reusing a
            // previous file name.
            this.localFilePath = null;
            this.SaveFileDialog();
            if (string.IsNullOrEmpty(this.localFilePath))
            {
                return;
            }
            // SaveToEx returns "OK" on success, a message when the file already exists, or null
            // when writing failed.
            string ret = this.SaveToEx(this.localFilePath, myStudentList);
            if (ret == "OK")
            {
                System.Windows.MessageBox.Show("导出成功！");
            }
            else
            {
                // A null result from SaveToEx falls back to the generic failure text.
                System.Windows.MessageBox.Show(ret ?? "导出失败！");
            }
        }

        #region SaveToEx
        //SaveToEx
        public string SaveToEx(string path, List<Student> myStudentList)
        {
            string str = "";
            Microsoft.Office.Interop.Excel.Application excel = null;
            Microsoft.Office.Interop.Excel._Worksheet workSheet;

            try
            {
                object missing = Missing.Value;

                // An existing file is never overwritten. The message is returned before Excel is
                // started, so the finally block has nothing to quit.
                if (System.IO.File.Exists(path))
                {
                    str = "源文件存在！";
                    return str;
                }
                excel = new Microsoft.Office.Interop.Excel.Application();
                // The new workbook's active sheet receives a header row, then one row per student
                // in list order.
                Microsoft.Office.Interop.Excel._Workbook workBook = excel.Application.Workbooks.Add(true);
                workSheet = (Microsoft.Office.Interop.Excel._Worksheet)workBook.ActiveSheet;//取得sheet1  
                // Row 1 holds the twelve column titles, and students start at row 2. ExcelStudent
                // reads the same twelve columns in the same order starting at row 2, so an
                // exported file can be imported.
                int rowIndex = 1;    //行索引
                workSheet.Cells[rowIndex, 1] = "学号";
                workSheet.Cells[rowIndex, 2] = "用户名";
                workSheet.Cells[rowIndex, 3] = "真实姓名";
                workSheet.Cells[rowIndex, 4] = "性别";
                workSheet.Cells[rowIndex, 5] = "出生年月";
                workSheet.Cells[rowIndex, 6] = "电话";
                workSheet.Cells[rowIndex, 7] = "手机";
                workSheet.Cells[rowIndex, 8] = "Email";
                workSheet.Cells[rowIndex, 9] = "QQ";
                workSheet.Cells[rowIndex, 10] = "MSN";
                workSheet.Cells[rowIndex, 11] = "邮编";
                workSheet.Cells[rowIndex, 12] = "地址";
                foreach (Student stu in myStudentList)
                {
                    rowIndex++;
                    workSheet.Cells[rowIndex, 1] = stu.UserNo;
                    workSheet.Cells[rowIndex, 2] =  stu.SysUserName;
                    workSheet.Cells[rowIndex, 3] = stu.RealName;
                    // Gender code "0" is written as the male label and every other value as the
                    // female label. This is the reverse of the mapping in ExcelStudent.
                    if (stu.UserSex == "0")
                    {
                        workSheet.Cells[rowIndex, 4] = "男" ;
                    }
                    else
                    {
                        workSheet.Cells[rowIndex, 4] = "女";
                    }
                    
                    // Birthday is written as a short date string in the current culture format.
                    workSheet.Cells[rowIndex, 5] =Convert.ToDateTime(stu.Birthday).ToShortDateString();
                    workSheet.Cells[rowIndex, 6] = stu.Telphone;
                    workSheet.Cells[rowIndex, 7] = stu.MobilePhone;
                    workSheet.Cells[rowIndex, 8] = stu.Email;
                    workSheet.Cells[rowIndex, 9] = stu.QQ;
                    workSheet.Cells[rowIndex, 10] = stu.MSN;
                    workSheet.Cells[rowIndex, 11] = stu.PostCode;
                    workSheet.Cells[rowIndex, 12] = stu.Address;
                }
                // xlExcel8 writes the legacy .xls workbook format, matching the save dialog's
                // filter.
                workBook.SaveAs(path, Microsoft.Office.Interop.Excel.XlFileFormat.xlExcel8, missing, missing, missing, missing, Microsoft.Office.Interop.Excel.XlSaveAsAccessMode.xlNoChange, missing, missing, missing, missing, missing);
                WriteSysUtil.ComObject.Release(workBook);
                workBook = null;
            }
            catch (Exception ee)
            {
                // Any failure returns null, and the caller shows the generic failure message. The
                // finally block still quits Excel.
                return null;
            }
            finally
            {
                try
                {
                    // Excel is quit and its COM object released on every path where it was
                    // started, so no Excel process is left running. Errors during shutdown are
                    // ignored.
                    if (excel != null)
                    {
                        excel.Quit();
                        WriteSysUtil.ComObject.Release(excel);
                        excel = null;
                    }
                }
                catch { }
                GC.Collect();
            }
            // This is reached only when the try block completed without returning, so "OK" means
            // the workbook was saved.
            str = "OK";
            return str;
        }
        #endregion END SaveToEx

        #region  SaveFileDialog()
        //SaveFileDialog
        private void SaveFileDialog()
        {
            
            SaveFileDialog openSaveFileDialog = new SaveFileDialog();
            // Only .xls is offered, matching the xlExcel8 format used by SaveToEx.
            openSaveFileDialog.Filter = "Excel (*.XLS)|*.xls";
            openSaveFileDialog.RestoreDirectory = true;
            // ShowDialog returns a nullable bool, so localFilePath is set only on an explicit
            // true.
            if (openSaveFileDialog.ShowDialog() == true)
            {
                this.localFilePath = openSaveFileDialog.FileName.ToString();
            }
        } 
        #endregion

        #region ExcelStudent
        //ExcelStudent
        public bool ExcelStudent(string fileName)
        {
            // Returns true only when every data row was processed without an exception. Rows read
            // before an exception have already been added on the server. Errors while opening the
            // file are not caught here and reach Import_Click after cleanup.
            bool status = false;
            Student newStudent = null;

            #region 实例化对象
            //申明对象
            Microsoft.Office.Interop.Excel.Application excel = null;
            Microsoft.Office.Interop.Excel.Workbooks wbks = null;
            Microsoft.Office.Interop.Excel.Workbook wbk = null;
            Microsoft.Office.Interop.Excel.Worksheet wsheet = null;
            Microsoft.Office.Interop.Excel.Range range = null;
            object missing = Missing.Value;
            #endregion
            try
            {
                excel = new Microsoft.Office.Interop.Excel.Application();
                //是否查看Excel文件操作
                excel.UserControl = true;
                //在后台打开Excel文件                         
                excel.DisplayAlerts = false;
                // Only the first open workbook and its first worksheet are read.
                excel.Application.Workbooks.Open(fileName, missing, missing, missing, missing, missing, missing, missing, missing, missing, missing, missing, missing, missing, missing);
                wbks = excel.Workbooks;
                wbk = wbks[1];
                //获取第一个工作表 
                wsheet = wbk.Worksheets[1];
                //获取数据行数 
                int rowsCnt = wsheet.UsedRange.Rows.Count;
                //获取数据列数  
                int colsCnt = wsheet.UsedRange.Columns.Count;
                //读取数据 
                try
                {
                    // Row 1 is treated as the header. Data rows run from 2 to the used-range row
                    // count, so a sheet with only a header adds nobody.
                    for (int i = 2; i <= rowsCnt; i++)
                    {
                        string tmp1 = wsheet.Cells[i, 1].Text.ToString();
                        newStudent = new Student();
                        // Every imported student goes into the class selected in the combo box,
                        // not into a class read from the file.
                        newStudent.ClassSetID = Convert.ToInt32(cmbClassSet.SelectedValue.ToString());
                        // New accounts get the same hashed default password used by the reset
                        // buttons.
                        newStudent.Pwd = PassWordToMd5.GetPassWord("000000");
                        newStudent.UserNo = wsheet.Cells[i, 1].Text.ToString().Trim();
                        newStudent.SysUserName = wsheet.Cells[i, 2].Text.ToString().Trim();
                        newStudent.RealName = wsheet.Cells[i, 3].Text.ToString().Trim();
                        string UserSex = wsheet.Cells[i, 4].Text.ToString().Trim();
                        // Only the exact male label gives "0". Anything else, including an empty
                        // cell, gives "1".
                        if (UserSex == "男")
                        {
                            newStudent.UserSex = "0";
                        }
                        else
                        {
                            newStudent.UserSex = "1";
                        }
                        // An unparsable or empty birthday cell leaves Birthday at its default, and
                        // the row is still imported.
                        try
                        {
                            newStudent.Birthday = Convert.ToDateTime(wsheet.Cells[i, 5].Text.ToString().Trim());
                        }
                        catch (Exception e)
                        {
                        }
                        newStudent.Telphone = wsheet.Cells[i, 6].Text.ToString().Trim();
                        newStudent.MobilePhone = wsheet.Cells[i, 7].Text.ToString().Trim();
                        newStudent.Email = wsheet.Cells[i, 8].Text.ToString().Trim();
                        newStudent.QQ = wsheet.Cells[i, 9].Text.ToString().Trim();
                        newStudent.MSN = wsheet.Cells[i, 10].Text.ToString().Trim();
                        newStudent.PostCode = wsheet.Cells[i, 11].Text.ToString().Trim();
                        newStudent.Address = wsheet.Cells[i, 12].Text.ToString().Trim();
                        // Duplicates are detected by user name only. An existing account is
                        // skipped and left unchanged, and the result of AddStudentInfo does not
                        // affect status.
                        Student existSt = myWriteSysService.GetStudentByName(newStudent.SysUserName);
                        if (existSt == null)
                        {
                            bool isAddSuccess = myWriteSysService.AddStudentInfo(newStudent);
                        }
                        else
                        {
                            continue;
                        }
                    }
                    status = true;
                }
                catch (Exception ex)
                {
                }
            }
            finally
            {
                // COM objects are released innermost first: range, sheet, workbook (closed without
                // saving), workbooks collection, then the application. Each is released only if
                // the outer object was created.
                if (excel != null)
                {
                    if (wbks != null)
                    {
                        if (wbk != null)
                        {
                            if (wsheet != null)
                            {
                                if (range != null)
                                {
                                    WriteSysUtil.ComObject.Release(range);
                                    range = null;
                                }
                                WriteSysUtil.ComObject.Release(wsheet);
                                wsheet = null;
                            }
                            wbk.Close(false, missing, missing);
                            WriteSysUtil.ComObject.Release(wbk);
                            wbk = null;
                        }
                        wbks.Close();
                        WriteSysUtil.ComObject.Release(wbks);
                        wbks = null;
                    }
                    //退出Excel程序
                    excel.Application.Workbooks.Close();
                    excel.Quit();
                    WriteSysUtil.ComObject.Release(excel);
                    excel = null;
                    //强行回收Excel进程
                    GC.Collect();
                }
            }
            // False here covers both an exception inside the row loop and a failure while opening.
            return status;

        } 
        #endregion

        #region Import_Click
        //Import_Click
        private void Import_Click(object sender, RoutedEventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            // Both .xls and .xlsx are accepted, because the file is opened through Excel itself.
            openFileDialog.Filter = "Excel(2003) (*.XLS)|*.xls|Excel(2007) (*.XLSX)|*.xlsx";
            try
            {
                // A cancelled dialog returns false, so nothing is imported.
                if (openFileDialog.ShowDialog().Value)
                {
                    string path = openFileDialog.FileName;
                    try
                    {
                        bool status = ExcelStudent(path);
                        // False from ExcelStudent means the row loop stopped on an exception. The
                        // message asks the user to check the student number, user name, real name
                        // and gender columns.
                        if (!status)
                        {
                            System.Windows.MessageBox.Show("请检查学号,用户名,真实姓名,性别这四列是否填写!");
                            return;
                        }
                        ClassSet choselevel = cmbClassSet.SelectedItem as ClassSet;
                        // After a successful import the grid returns to page 0 of the selected
                        // class with blank filters.
                        this.InitStudentsInfo(0, 1, "", "", "", choselevel.ClassSetID);
                        System.Windows.MessageBox.Show("导入成功！");
                    }
                    catch (Exception ex)
                    {
                        // Reached when opening or reading the workbook throws out of ExcelStudent,
                        // after its cleanup has run.
                        System.Windows.MessageBox.Show("导入失败！");

                    }
                }
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show("打开Excel文件出错");
            }

        }
        #endregion

        #region cmbLevel_SelectionChanged
        //cmbLevel_SelectionChanged
        private void  cmbLevel_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Changing the class reloads page 0 with blank filters, even if the search boxes still
            // contain text.
            ClassSet choselevel = cmbClassSet.SelectedItem as ClassSet;
            this.InitStudentsInfo(0, 1, "", "", "", choselevel.ClassSetID);
        } 
        #endregion

        #region btnAddStu_Click
        //btnAddStu_Click
        private void btnAddStu_Click(object sender, RoutedEventArgs e)
        {
            StudentInfo stu = new StudentInfo();
            stu.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            stu.Owner = this;
            bool? temp = stu.ShowDialog();
            // The grid is refreshed only when the dialog returns false. btnSearch_Click ignores
            // its arguments, so passing nulls is fine, and the refresh keeps the typed filters.
            if (temp == false)
            {
               
                this.btnSearch_Click(null, null);
            }
        }
        #endregion

        #region btnResetAllStuPass_Click
        //btnResetAllStuPass_Click
        private void btnResetAllStuPass_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                ClassSet cs = cmbClassSet.SelectedItem as ClassSet;
                if (cs != null)
                {
                    // The class name is framed for the confirmation box, and "学生" is passed as the
                    // role text shown to the user.
                    string str = string.Format("[班级：{0}]",cs.ClassName.Trim());
               
                    string strPost = "学生";

                    // Passwords are reset only when the confirmation returns true. False and null
                    // both cancel.
                    bool? temp = UpPassMessageBox.Show(str, strPost);
                    if (temp == true)
                    {
                        // Each student of the class gets the hashed default "000000" through a
                        // separate UpdateStudentInfo call.
                        Student[] stus = myWriteSysService.GetStudentByClassSet(cs.ClassSetID);
                        foreach (Student stu in stus)
                        {
                            stu.Pwd = PassWordToMd5.GetPassWord("000000");
                            bool isSuccess = myWriteSysService.UpdateStudentInfo(stu);
                        }
                        System.Windows.MessageBox.Show("成功!");
                    }
                }
                else
                {
                    System.Windows.MessageBox.Show("请选择班级!");
                }
            }
            catch (Exception ex)
            {
               
            }
        } 
        #endregion

        #region btMulDelStu_Click
        //btMulDelStu_Click
        private void btMulDelStu_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                MessageBoxResult result = System.Windows.MessageBox.Show("确认删除？",
               "Delete Warning!",
               System.Windows.MessageBoxButton.YesNo);

                // Yes is accepted from the YesNo box. OK is also tested so the check matches the
                // single-delete handler.
                if (result != MessageBoxResult.OK && result != MessageBoxResult.Yes) return;

                // The count is taken before the loop, and the grid is not reloaded until
                // afterwards, so the selected items stay stable while they are deleted.
                int count = dgStudentInfo.SelectedItems.Count;

                int num = 0;
                for (int i = 0; i < count; i++)
                {
                    Student stu = dgStudentInfo.SelectedItems[i] as Student;
                    bool isSuccess = myWriteSysService.DelStudentInfo(stu.SysUserID);
                    if (isSuccess)
                    {
                        num++;
                    }
                }
                // The success message appears only if every delete succeeded. For example, with 3
                // selected and 2 deleted, the failure message is shown even though two students
                // are gone.
                if (num == count)
                {
                    System.Windows.MessageBox.Show("删除成功！");
                }
                else
                {
                    System.Windows.MessageBox.Show("删除失败！");
                }

                // As in single delete, passing Num keeps the current page index. The page the
                // service reports back replaces it if the page shrank away.
                this.InitStudentsInfo(Num, 1, "", "", "", Convert.ToInt32(cmbClassSet.SelectedValue.ToString()));

            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show("删除失败！");
            }
        }
        #endregion
    }
}
