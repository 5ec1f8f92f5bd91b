/*
 * Lets the logged-in teacher (the id read from application settings) list, add, edit, view and
 * delete their own weekly reports, and export their class list to an Excel file. Every read and
 * write goes through one WCF service client created in the constructor, and the grid is rebuilt
 * from the service after each successful change. Submit and modify share the two week-boundary
 * fields, which hold a Monday-to-Sunday range built from today's date and the chosen week option.
 * The details view locks the inputs and disables submit until cancel unlocks them. Failures in the
 * handlers are logged rather than shown.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using WriteSys.Properties;
using WriteSysEntity.DB;
using WriteSysUtil;

namespace WriteSys.WriteTeacher.WeeklyManagement
{
    /// <summary>
    /// AddWeekly.xaml 的交互逻辑
    /// </summary>
    public partial class AddWeekly : Window
    {
        /// <summary>
        /// Shared service client, assigned once in the constructor and used by every handler below.
        /// </summary>
        WriteSysService.WriteSysServiceClient myWriteSysService = null;
        /// <summary>
        /// Captured when the window is created, so a later change to the setting does not affect an
        /// open window.
        /// </summary>
        int teaID = WriteSys.Properties.Settings.Default.teaId;
        public AddWeekly()
        {
            InitializeComponent();
            myWriteSysService = WcfManager.GetWriteSysService();
        }
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            btnSubmit.Visibility = Visibility.Visible;
            NowDateTime.IsEnabled = false;
            InitWeeklys();
        }
        private void InitWeeklys()
        {
            try
            {
                // Fetches every weekly report and filters it on the client, keeping only rows
                // whose WeeklyUserId matches this teacher.
                List<Weeklys> lstWeeklys = (from m in myWriteSysService.GetAllWeekly() where m.WeeklyUserId == teaID select m).ToList();
                dgWeeklyList.ItemsSource = lstWeeklys;
            }
            catch (Exception ex)
            {
                WriteSysUtil.WriteSysLog.PrintLog(ex.Message, "InitWeeklys", "ClassInfo.xaml");
            }
        }
        /// <summary>
        /// Written by both submit and modify, so the range keeps its last value between clicks and
        /// is reused if neither week option is checked.
        /// </summary>
        DateTime startweek;
        DateTime endweek;
        private void btnSubmit_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                string txtTitle = txtWeeklyTitle.Text.Trim();
                if (txtTitle == string.Empty)
                {
                    MessageBox.Show("请输入标题!");
                    return;
                }
                Weeklys tWeeklys = new Weeklys();
                tWeeklys.WeeklyTitle = txtTitle;
                tWeeklys.WeeklyContent = txtWeeklyContent.Text.Trim();
              
                if (LastWeek.IsChecked == true)
                {
                    // DayOfWeek counts Sunday as 0, so (day + 6) % 7 is the number of days since
                    // Monday: Wednesday gives 2 and Sunday gives 6. Stepping back that many days
                    // and then 7 more lands on last week's Monday.
                    startweek = DateTime.Now.AddDays(Convert.ToInt32(-((Convert.ToInt32(DateTime.Now.DayOfWeek) + 6) % 7)) - 7);
                    // Formatting to a date-only string and parsing it back drops the time part, so
                    // the start is midnight.
                    startweek = DateTime.Parse(startweek.ToString("yyyy-MM-dd"));
                    // The end is the Sunday six days later, also at midnight.
                    endweek = DateTime.Parse(startweek.AddDays(6).ToString("yyyy-MM-dd"));
                }
                if (CurrentWeek.IsChecked == true)
                {
                    // ToString("d") on the enum gives its numeric value as text, so this is the
                    // same days-since-Monday count as above, without the extra week.
                    startweek = DateTime.Now.AddDays(-((Convert.ToInt32(DateTime.Now.DayOfWeek.ToString("d")) + 6) % 7));
                    startweek = DateTime.Parse(startweek.ToString("yyyy-MM-dd"));
                    endweek = DateTime.Parse(startweek.AddDays(6).ToString("yyyy-MM-dd"));
                }
                tWeeklys.WeeklyStartDate = startweek;
                tWeeklys.WeeklyEndDate = endweek;
                tWeeklys.WeeklyUserId = teaID;
                tWeeklys.NowDate = DateTime.Now;

                // At most one report per teacher per week: any report already stored for this
                // exact start and end stops the insert.
                List<Weeklys> wWeeklys = (myWriteSysService.GetWeeklyByTeaIdByDate(teaID,startweek,endweek)).ToList();
                if (wWeeklys.Count >= 1)
                {
                    MessageBox.Show("该周报信息已存在！！");
                    return;
                }
                bool isInsert = myWriteSysService.InsertWeeklys(tWeeklys);

                if (isInsert)
                {
                    // Reloads the grid from the service so the new row and its id appear.
                    InitWeeklys();
                    MessageBox.Show("添加成功!");
                }
                else
                {
                    MessageBox.Show("添加出现异常,添加失败!");
                }
            }
            catch (Exception ex)
            {
                WriteSysUtil.WriteSysLog.PrintLog(ex.Message, "btnSubmit_Click", "ClassInfo.xaml");
            }
        }
        private void dgClassSet_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            // GetIndex is zero-based, so the first row's header shows 1.
            e.Row.Header = e.Row.GetIndex() + 1;
        }

        private void btnModify_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Edits the grid's selected object in place. With no selection this is null, the
                // next line throws, and the catch logs it.
                Weeklys tWeeklys = dgWeeklyList.SelectedItem as Weeklys;
                tWeeklys.WeeklyTitle = txtWeeklyTitle.Text.Trim();
                tWeeklys.WeeklyContent = txtWeeklyContent.Text.Trim();
               
                if (LastWeek.IsChecked == true)
                {
                    startweek = DateTime.Now.AddDays(Convert.ToInt32(-((Convert.ToInt32(DateTime.Now.DayOfWeek) + 6) % 7)) - 7);
                    startweek = DateTime.Parse(startweek.ToString("yyyy-MM-dd"));
                    endweek = DateTime.Parse(startweek.AddDays(6).ToString("yyyy-MM-dd"));
                }
                if (CurrentWeek.IsChecked == true)
                {
                    startweek = DateTime.Now.AddDays(-((Convert.ToInt32(DateTime.Now.DayOfWeek.ToString("d")) + 6) % 7));
                    startweek = DateTime.Parse(startweek.ToString("yyyy-MM-dd"));
                    endweek = DateTime.Parse(startweek.AddDays(6).ToString("yyyy-MM-dd"));
                }
                tWeeklys.WeeklyStartDate = startweek;
                tWeeklys.WeeklyEndDate = endweek;
                tWeeklys.WeeklyUserId = teaID;
                // NowDate is reset to the current time on every edit, not kept from creation.
                tWeeklys.NowDate = DateTime.Now;
                bool isUpdated = myWriteSysService.UpdateWeeklys(tWeeklys);
                if (isUpdated)
                {
                    InitWeeklys();
                    MessageBox.Show("修改成功！");
                    // Clearing the inputs only happens on success, so a failed update leaves the
                    // typed values for another try.
                    txtWeeklyTitle.Text = string.Empty;
                    txtWeeklyContent.Text = string.Empty;
                    btnSubmit.Visibility = Visibility.Visible;
                }
                else
                {
                    MessageBox.Show("修改失败！");
                }
            }
            catch (Exception ex)
            {
                WriteSysUtil.WriteSysLog.PrintLog(ex.Message, "btnModify_Click", "ClassInfo.xaml");
            }
        }
        private void btnCancle_Click(object sender, RoutedEventArgs e)
        {
            // Undoes the read-only state set by the details handler and re-enables submit and both
            // week options.
            txtWeeklyTitle.Text = "";
            txtWeeklyContent.Text = "";
            // The time box is display-only here; its text is reset to the current time while it
            // stays disabled.
            NowDateTime.Text = DateTime.Now.ToString();
            btnSubmit.IsEnabled = true;
            btnCancle.IsEnabled = true;
            NowDateTime.IsEnabled = false;
            txtWeeklyTitle.IsEnabled = true;
            txtWeeklyContent.IsEnabled = true;
            CurrentWeek.IsEnabled = true;
            LastWeek.IsEnabled = true;
        }

        private void btnExportAllClass_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                List<ClassInfoEntity> tClassList = (myWriteSysService.GetClassInfoByTeaID(teaID)).ToList();
                // Sets localFilePath, which is null if the user cancels the dialog.
                SaveFileDialog();
                if (string.IsNullOrEmpty(localFilePath))
                {
                    return;
                }
                string msg = SaveToEx(localFilePath, tClassList);
                // SaveToEx returns "OK", a message string, or null on failure, and null falls back
                // to the generic failure text.
                MessageBox.Show(msg == "OK" ? "导出成功！" : (msg ?? "导出失败！"));
            }
            catch (Exception ex)
            {
                WriteSysUtil.WriteSysLog.PrintLog(ex.Message, "btnExportAllClass_Click", "ClassInfo.xaml");
            }
        }

        private string localFilePath;//文件路径变量
        #region 本地文件下载
        private void SaveFileDialog()//文件本地保存位置
        {
            Microsoft.Win32.SaveFileDialog saveFileDialog = new Microsoft.Win32.SaveFileDialog();
            saveFileDialog.Filter = "excel (*.XLS)|*.xls";
            saveFileDialog.RestoreDirectory = true;
            // Cleared before showing the dialog so a cancelled dialog never reuses the previous
            // path.
            localFilePath = null;
            if(saveFileDialog.ShowDialog()==true)
            {
                localFilePath = saveFileDialog.FileName.ToString();
            }
        }
        #endregion
        /// <summary>
        /// Writes one header row and then one row per class into a new workbook through Excel
        /// automation. Excel must be installed and able to start.
        /// </summary>
        private string SaveToEx(string path, List<ClassInfoEntity> tClassList)
        {
            string s = "";
            Microsoft.Office.Interop.Excel.Application eapp = null;
            try
            {
                //检查源文件是否存在
                if (File.Exists(path))
                {
                    // An existing file is never overwritten; this message is what the caller
                    // displays.
                    s = "源文件存在！";
                    return s;
                }
                //实例化一个Excel.Application对象
                eapp = new Microsoft.Office.Interop.Excel.Application();
                // Turns off Excel's own prompts so SaveAs and Quit run without waiting on a
                // dialog.
                eapp.DisplayAlerts = false;
                //插入新的WorkBook并插入新的Sheet
                Microsoft.Office.Interop.Excel._Workbook workbook = eapp.Application.Workbooks.Add(true);
                Microsoft.Office.Interop.Excel._Worksheet worksheet = (Microsoft.Office.Interop.Excel._Worksheet)workbook.ActiveSheet;
                int rowNum = 1;
                // Excel cell indexes start at 1, so row 1 holds the headers and data begins at row
                // 2.
                Microsoft.Office.Interop.Excel.Range range = worksheet.Cells[rowNum, 1];
                range.Value2 = "班级名称";
                range = worksheet.Cells[rowNum, 2];
                range.Value2 = "班级描述";
                range = worksheet.Cells[rowNum, 3];
                // Passing Missing.Value as the data-type argument makes this equivalent to setting
                // Value2 like the two headers above.
                range.set_Value(System.Reflection.Missing.Value, "老师");
                #region
                // With an empty list only the header row is written.
                foreach (ClassInfoEntity item in tClassList)
                {
                    rowNum++;
                    Microsoft.Office.Interop.Excel.Range range1 = worksheet.Cells[rowNum, 1];
                    range1.Value2 = item.ClassName;
                    Microsoft.Office.Interop.Excel.Range range2 = worksheet.Cells[rowNum, 2];
                    range2.Value2 = item.ClassDes;
                    Microsoft.Office.Interop.Excel.Range range3 = worksheet.Cells[rowNum, 3];
                    range3.Value2 = item.UserName;
                }
                #endregion
                //保存
                workbook.SaveAs(path, Missing.Value, Missing.Value,
                    Missing.Value, Missing.Value, Missing.Value,
                    Microsoft.Office.Interop.Excel.XlSaveAsAccessMode.xlNoChange,
                    Missing.Value, Missing.Value, Missing.Value, Missing.Value,
                    Missing.Value);
                // Releases the workbook COM reference before Excel quits in the finally block.
                WriteSysUtil.ComObject.Release(workbook);
                workbook = null;
            }
            catch (Exception ex)
            {
                WriteSysUtil.WriteSysLog.PrintLog(ex.Message, "SaveToEx", "ClassInfo.xaml");
                // The return value is taken here, before finally runs, so the later assignment of
                // "OK" does not change it and the caller still gets null.
                return null;
            }
            finally
            {
                try
                {
                    if (eapp != null)
                    {
                        // Quit and release are wrapped in their own try so a cleanup error cannot
                        // replace the method's result.
                        eapp.Quit();
                        WriteSysUtil.ComObject.Release(eapp);
                        eapp = null;
                    }
                }
                catch { }

                // Forces collection so any remaining runtime wrappers around Excel objects are
                // freed and the Excel process can exit.
                GC.Collect();
                // Only the normal path reaches the final return with this value; the early and
                // failure returns already captured theirs.
                s = "OK";
            }
            return s;
        }
        private void btnWeeklyDel_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Weeklys tWeeklys = dgWeeklyList.SelectedItem as Weeklys;
                // Deletes by the selected row's id; with nothing selected the property access
                // throws and is logged.
                bool isDelete = myWriteSysService.DeleteWeeklys(tWeeklys.WeeklyId);
                if (isDelete)
                {
                    MessageBox.Show("删除成功！");
                    btnSubmit.Visibility = Visibility.Visible;
                    InitWeeklys();
                }
                else
                {
                    MessageBox.Show("删除失败！");
                }
                // Runs after either outcome, so the grid is reloaded even when the delete reports
                // failure.
                InitWeeklys();
            }
            catch (Exception ex)
            {
                WriteSysUtil.WriteSysLog.PrintLog(ex.Message, "btnClassSetDel_Click", "ClassInfo.xaml");
            }
        }

        private void btnWeeklyDetails_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Weeklys tWeeklys = dgWeeklyList.SelectedItem as Weeklys;
                // With no selection the click does nothing.
                if (tWeeklys != null)
                {
                    txtWeeklyTitle.Text = tWeeklys.WeeklyTitle;
                    txtWeeklyContent.Text = tWeeklys.WeeklyContent;
                    NowDateTime.Text = tWeeklys.NowDate.ToString();
                    // Enters a read-only view: inputs, week options and submit stay disabled until
                    // cancel re-enables them.
                    btnSubmit.IsEnabled = false;
                    btnCancle.IsEnabled = true;
                    NowDateTime.IsEnabled = false;
                    txtWeeklyTitle.IsEnabled = false;
                    txtWeeklyContent.IsEnabled = false;
                    CurrentWeek.IsEnabled = false;
                    LastWeek.IsEnabled = false;
                }
            }
            catch (Exception ex)
            {
                WriteSysUtil.WriteSysLog.PrintLog(ex.Message, "btnClassSetModify_Click", "ClassInfo.xaml");
            }
        }
    }
}
