/*
 * Code-behind for a window where a teacher lists, pages, filters, adds, edits, publishes and
 * deletes their homework or exam exercises through the WCF service client. The public exerType
 * field ("0" homework, "1" exam) must be set before the window loads; Window_Loaded reads it to
 * rename the window and hide buttons, then fills the class filter and runs the first Search.
 * Search builds a filter and page request from the date pickers, class combo and CURRENT, and
 * QueryMethod sends them to the service and rebinds the grid. Most editing handlers open a modal
 * child window for the selected row and call Search again when it reports success.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using Excel = Microsoft.Office.Interop.Excel;
using WriteSysUtil;
using WriteSysEntity.DB;
using WriteSys.WriteSysService;
using WriteSys.WriteTeacher.WriteStuExer;

namespace WriteSys.WriteTeacher.ExerPractice
{
    /// <summary>
    /// TeachExerManage.xaml 的交互逻辑
    /// </summary>
    public partial class TeachExerManage : Window
    {
        /// <summary>
        /// Read once from application settings when the window is constructed; changes to the
        /// setting afterwards are not picked up by this instance.
        /// </summary>
        int teaID = Properties.Settings.Default.teaId;

        /// <summary>
        /// Assigned in the constructor from WcfManager and shared by every handler below for all
        /// service calls.
        /// </summary>
        WriteSys.WriteSysService.WriteSysServiceClient myWriteSysService =null;

        //0代表写作业，1写考试练习
        public string exerType = "0";

        /// <summary>
        /// Rows of the page most recently returned by the service, bound to lboxExer by
        /// QueryMethod.
        /// </summary>
        private List<StuExerEntity> Y_data1;
        /// <summary>
        /// Rows requested per page; copied into PageInfo.PageSize on each Search.
        /// </summary>
        int nPageSize = 20;
        /// <summary>
        /// Requested page number; Up and Next change it by one, Go replaces it, and QueryMethod
        /// overwrites it with the page the service reports back.
        /// </summary>
        public int CURRENT = 1; // 当前页码。 
        /// <summary>
        /// Filled only by SaveFileDialog with the chosen .xls path; stays null until a file is
        /// picked.
        /// </summary>
        string localFilePath;
        public TeachExerManage()
        {
            InitializeComponent();

            // Fetched after InitializeComponent, so the service client is in place before
            // Window_Loaded runs any query.
            myWriteSysService =WcfManager.GetWriteSysService();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // Homework mode: publish and cancel-publish stay hidden here and are shown later
                // only by lboxExer_SelectionChanged for a selected row.
                if (exerType == "0")
                {
                    this.Title = "作业管理";
                    this.btnAddExer.Content = "添加作业";
                    this.btnPublic.Visibility = Visibility.Collapsed;
                    this.btnCancelPublic.Visibility = Visibility.Collapsed;
                }
                // Exam mode also hides section editing, handing out by exercise and allocation
                // editing; any exerType other than "0" or "1" changes no buttons.
                if (exerType == "1")
                {
                    this.Title = "考试管理";
                    btnModifySection.Visibility = Visibility.Collapsed;
                    btnByTeachExerid.Visibility = Visibility.Collapsed;
                    this.btnAddExer.Content = "添加考试";
                    this.btnAlterAllocate.Visibility = Visibility.Collapsed;
                    this.btnPublic.Visibility = Visibility.Collapsed;
                    this.btnCancelPublic.Visibility = Visibility.Collapsed;
                }

                // Must run before Search, because Search reads cmbClassSet.SelectedItem to decide
                // whether to filter by class.
                InitClassData();

                this.Search();
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "Window_Loaded", "TeachExerManage.xaml.cs");
            }
        }

        private void InitClassData()
        {
            try
            {
                // Gets the classes this teacher teaches; the combo is only rebound when the list
                // has entries.
                List<ClassSet> myList = myWriteSysService.GetTeachClassInfoByTeaId(teaID).ToList();

                if (myList != null)
                {
                    if (myList.Any())
                    {
                        // Prepends a pseudo class named 全部 with ClassSetID 0 so the first entry
                        // means all classes; for example three real classes become four items,
                        // with 全部 selected at index 0.
                        ClassSet classSet = new ClassSet();
                        classSet.ClassSetID = 0;
                        classSet.ClassName = "全部";
                        myList.Insert(0, classSet);

                        this.cmbClassSet.ItemsSource = myList;
                        this.cmbClassSet.SelectedIndex = 0;
                    }
                    else
                    {
                        // No classes: the selection is cleared and the existing ItemsSource is
                        // left as it was, so Search then applies no class filter.
                        this.cmbClassSet.SelectedItem = null;
                    }
                }
            }
            catch (Exception ex)
            {
                // On a service failure the combo is emptied so Search skips the class filter, and
                // the error is only logged.
                this.cmbClassSet.ItemsSource = null;
                WriteSysLog.PrintLog(ex.Message, "InitClassData", "TeachExerManage.xaml.cs");
            }
        }

        private void lboxExer_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                StuExerEntity item = (StuExerEntity)lboxExer.SelectedItem; 

                if (item != null)
                {
                    // Section editing is offered only for exercises whose ISSection flag is "1".
                    this.btnModifySection.Visibility = item.ISSection == "1" ? Visibility.Visible : Visibility.Collapsed;

                    // Publish is offered for unpublished rows; cancel-publish only for published
                    // rows that no student has done yet (AlreadyDoNum is 0).
                    this.btnPublic.Visibility = item.IfPublish == "0" ? Visibility.Visible : Visibility.Collapsed;

                    this.btnCancelPublic.Visibility = item.IfPublish == "1"&&item.AlreadyDoNum==0 ? Visibility.Visible : Visibility.Collapsed;

                    // Search collapses these buttons on every refresh, so they reappear only after
                    // a row is selected again.
                    btnMulDel.Visibility = Visibility.Visible;
                }
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "lboxExer_SelectionChanged", "TeachExerManage.xaml.cs");
            }
        }        

        private void hyperlink_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // Only single clicks act; the hyperlink's Name chooses the action and its
                // DataContext supplies the row's exercise.
                if (e.ClickCount == 1)
                {
                    StuExerEntity myTeachExer = (StuExerEntity)((Hyperlink)sender).DataContext;
                    Hyperlink bt = (Hyperlink)sender;
                    string name = bt.Name;

                    switch (name)
                    {
                        case "btnModifyDetail":

                            ModifyTeachExer win = new ModifyTeachExer();
                            win.param = this.exerType;
                            win.teaExerId = (int)myTeachExer.TeachExerID;
                            win.Owner = this;
                            if (win.ShowDialog().GetValueOrDefault())
                            {
                                MessageBox.Show("修改成功");
                            }
                            break;
                        case "btnDel":

                            // Removes dependent data first (exercise files, student exercises,
                            // student history) and the exercise itself last; only the final
                            // DeleteTeachExer result decides whether success is shown.
                            bool myDelExerFile = myWriteSysService.DeleteExerFileByExerId((int)myTeachExer.TeachExerID);
                            bool myDelStuExer = myWriteSysService.DeleteStuExerByTeachExerId((int)myTeachExer.TeachExerID);
                            bool myDelStuHistory = myWriteSysService.DeleteStuHistoryExerByTeachExerId((int)myTeachExer.TeachExerID);

                            bool myResult = myWriteSysService.DeleteTeachExer((int)myTeachExer.TeachExerID);
                            if (myResult)
                            {
                                MessageBox.Show("删除成功！");
                            }
                            break;
                        default:
                            break;
                    }
                }

            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "hyperlink_MouseLeftButtonDown", "TeachExerManage.xaml.cs");
            }           
        }

        private void btnMulDel_Click(object sender, RoutedEventArgs e)
        {
            if (lboxExer.SelectedItems.Count > 0)
            {
                // Confirmation uses Yes/No buttons; the OK check below never matches such a box,
                // so Yes is the answer that proceeds.
                MessageBoxResult result = MessageBox.Show("确认删除？", "Delete Warning!", MessageBoxButton.YesNo);
                
                if (result == MessageBoxResult.OK|| result == MessageBoxResult.Yes)
                {
                    // Calls only DeleteTeachExer for each selected row and counts successes in
                    // mark; for example 3 selected with 2 deleted gives mark 2, no success
                    // message, but the grid is still refreshed.
                    int num = lboxExer.SelectedItems.Count;

                    int mark = 0;
                    for (int i = 0; i < num; i++)
                    {
                        StuExerEntity sel = lboxExer.SelectedItems[i] as StuExerEntity;
                        bool myResult = myWriteSysService.DeleteTeachExer(Convert.ToInt32(sel.TeachExerID));
                        if (myResult)
                        {
                            mark++;
                        }
                    }
                    if(mark == num)
                    {
                        MessageBox.Show("删除成功！");
                    }
                    
                    this.Search();
                }
            }
        }

        private void btnSearch_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Any exception from Search, such as an unparsable date in a picker, is swallowed
                // here and the grid keeps its previous rows.
                this.Search();
            }
            catch (Exception ex)
            {                
            }
        }

        private void btnModify_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                StuExerEntity myExer = null;
                myExer = (StuExerEntity)this.lboxExer.SelectedItem;

                if (myExer != null)
                {
                    ModifyTeachExer win = new ModifyTeachExer();
                    win.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
                    // The child window is told whether it edits homework or an exam; for exams its
                    // file area gdFile is hidden before it is shown.
                    win.param = this.exerType;
                    if (this.exerType == "1")
                    {
                        win.gdFile.Visibility = Visibility.Collapsed;
                    }
                    win.teaExerId = (int)myExer.TeachExerID;
                    win.Owner = this;
                    bool? result = win.ShowDialog();
                    // Only a dialog result of true triggers a refresh; closing or cancelling
                    // leaves the grid as is.
                    if (result == true)
                    {
                        this.Search();
                    }
                }
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "btnModify_Click", "TeachExerManage.xaml.cs");
            }
        }

        private void btnDel_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                MessageBoxResult myResult = MessageBox.Show("确认要删除所选行吗？", "提示", MessageBoxButton.YesNo, MessageBoxImage.Question);

                if (myResult == MessageBoxResult.Yes)
                {
                    StuExerEntity myExer = null;
                    // With no selected row, reading TeachExerID throws and the catch below only
                    // logs it, so nothing is deleted.
                    myExer = (StuExerEntity)this.lboxExer.SelectedItem;

                    bool result = myWriteSysService.DeleteTeachExer(Convert.ToInt32(myExer.TeachExerID));
                    if (result)
                    {
                        MessageBox.Show("删除成功！", "提示！");
                        this.Search();
                    }
                }
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "btnDel_Click", "TeachExerManage.xaml.cs");
            }
        }

        #region 分页部分

        private void btnGo_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // A non-numeric page text makes Convert.ToInt32 throw; the empty catch then leaves
                // CURRENT and the grid unchanged.
                CURRENT = Convert.ToInt32(tbxPageNum.Text.ToString());
                this.Search();
            }
            catch (Exception ex)
            { }
        }
        private void btnUp_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // No lower bound is applied here: on page 1 this requests page 0, and QueryMethod
                // then adopts whatever page the service reports.
                this.CURRENT -= 1;
                this.Search();
            }
            catch (Exception ex)
            { }
        }

        private void btnNext_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // No upper bound is applied here either; the page the service reports back
                // replaces CURRENT after the query.
                this.CURRENT += 1;
                this.Search();
            }
            catch (Exception ex)
            { }
        }

        #endregion 分页部分

        /// <summary>
        /// 查询。
        /// </summary>
        public void Search()
        {
            TeacherExerFilter filter = new TeacherExerFilter();

            PageInfo byPage = new PageInfo();

            //参数赋值！
            this.btnCancelPublic.Visibility = Visibility.Collapsed;
            this.btnPublic.Visibility = Visibility.Collapsed;
            this.btnModifySection.Visibility = Visibility.Collapsed;
            this.btnMulDel.Visibility = Visibility.Collapsed;
            // Empty pickers leave DStart/DEnd unset; a non-empty text that is not a date makes
            // Convert.ToDateTime throw to the caller.
            if (this.dpExerStartDate.Text != string.Empty && this.dpExerStartDate.Text != null)
            {
                filter.DStart = Convert.ToDateTime(this.dpExerStartDate.Text);
            }
            if (this.dpExerEndDate.Text != string.Empty && this.dpExerEndDate.Text != null)
            {
                filter.DEnd = Convert.ToDateTime(this.dpExerEndDate.Text);
            }
            // When no class is selected, classSetId keeps its default; with the 全部 entry selected,
            // its ClassSetID 0 is what gets sent if the combo's value path points at ClassSetID.
            if(this.cmbClassSet.SelectedItem!=null)
            {
                filter.classSetId = Convert.ToInt32(this.cmbClassSet.SelectedValue.ToString());
            }
            filter.exerType = this.exerType;
            filter.teaId = this.teaID;
            byPage.PageSize = this.nPageSize;
            byPage.CurrentPage = this.CURRENT;
            

            // exerType and teaID always go into the filter, so results are limited to this teacher
            // and this window's mode.
            QueryMethod(filter, byPage);
        }

        /// <summary>
        /// 根据过滤器获取数据
        /// </summary>
        /// <param name="filter">过滤器</param>
        public void QueryMethod(TeacherExerFilter filter, PageInfo page)
        {
            PageInfo byCount = new PageInfo();

            // The service returns the page's rows plus, through the out parameter, the current
            // page and total page count used for the pager labels.
            Y_data1 = this.myWriteSysService.GetTeachExerByPageAndCondition(out byCount, filter,page).ToList();

            this.CURRENT = byCount.CurrentPage;
            this.tbkTotal.Text = byCount.PageNum.ToString();
            this.tbkCurrentsize.Text = byCount.CurrentPage.ToString();
            // Clearing ItemsSource first makes the grid drop the old rows and rebind completely to
            // the new list.
            this.lboxExer.ItemsSource = null;
            this.lboxExer.ItemsSource = Y_data1;
        }

        #region 保存Excel

        /// <summary>
        /// 保存成文件，已弃用
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public string SaveToEx(string path, List<TeachExer> myTeachExerList)
        {
            // Return values: "源文件存在！" if the target file already exists, null if any step throws,
            // otherwise "OK" after the workbook is saved.
            string mark = "";
            Excel.Application xlApp = null;
            try
            {
                if (File.Exists(path))
                {
                    mark = "源文件存在！";
                    return mark;
                }
                //读写工作表---------主要引用COM组件里的Microsoft.Office.Interop.Excel 组件；---- 
                xlApp = new Excel.Application();
                // Starts an Excel process through COM interop and works on the first sheet of a
                // new workbook.
                Excel.Workbook wbObj = xlApp.Application.Workbooks.Add(true);
                Excel.Worksheet wsObj = wbObj.ActiveSheet as Excel.Worksheet;

                //------写入各列字段名：

                int rowMark = 1;//第一行插入字段名
                // Row 1 holds the column headers; data rows start at row 2, so two exercises fill
                // rows 2 and 3.
                wsObj.Cells[rowMark, 1] = "标题";
                wsObj.Cells[rowMark, 2] = "题型";
                wsObj.Cells[rowMark, 3] = "手写";
                wsObj.Cells[rowMark, 4] = "发布";
                wsObj.Cells[rowMark, 5] = "布置时间";
                wsObj.Cells[rowMark, 6] = "作业描述";
                wsObj.Cells[rowMark, 7] = "开始段";
                wsObj.Cells[rowMark, 8] = "结束段";
                wsObj.Cells[rowMark, 9] = "字数";
                wsObj.Cells[rowMark, 10] = "类型";
                wsObj.Cells[rowMark, 11] = "挂载词库";
                wsObj.Cells[rowMark, 12] = "挂载句库";
                wsObj.Cells[rowMark, 13] = "结束时间";

                //-------将内容写入整行----- 
                foreach (TeachExer row in myTeachExerList)
                {
                    rowMark++;

                    wsObj.Cells[rowMark, 1] = row.TeachExerTitle;
                    wsObj.Cells[rowMark, 2] = row.ArticleType.ArticleTypeName;
                    // Flag fields stored as "1" are written as 是 and any other value as 否; dates
                    // are written as yyyy-MM-dd text.
                    wsObj.Cells[rowMark, 3] = row.IfHandWrite == "1" ? "是" : "否";
                    wsObj.Cells[rowMark, 4] = row.IfPublish == "1" ? "是" : "否";
                    wsObj.Cells[rowMark, 5] = string.Format("{0:yyyy-MM-dd}", row.ExerMakeTime);
                    wsObj.Cells[rowMark, 6] = row.TeachExerDesc;
                    wsObj.Cells[rowMark, 7] = row.StartParagraphContent;
                    wsObj.Cells[rowMark, 8] = row.TailerParagraphContent;
                    wsObj.Cells[rowMark, 9] = row.WordNum;
                    wsObj.Cells[rowMark, 11] = row.IfShowWord == "1" ? "是" : "否";
                    wsObj.Cells[rowMark, 12] = row.IfShowSent == "1" ? "是" : "否";
                    wsObj.Cells[rowMark, 13] = string.Format("{0:yyyy-MM-dd}", row.ExerEndTime);
                }

                wbObj.SaveAs(path,
               Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Excel.XlSaveAsAccessMode.xlNoChange, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value);
                // The workbook's COM reference is released before Excel is quit below, so the
                // process can exit.
                WriteSysUtil.ComObject.Release(wbObj);
                wbObj = null;
            }
            catch (Exception ex)
            {
                return null;
            }

            try
            {
                if (xlApp != null)
                {
                    // Quit and release are in their own try so a failure while shutting Excel down
                    // still lets the method return "OK".
                    xlApp.Quit();
                    WriteSysUtil.ComObject.Release(xlApp);
                    xlApp = null;
                }
            }
            catch
            { }

            // Forces collection so remaining runtime-callable wrappers for Excel objects are
            // finalized and their COM references dropped.
            GC.Collect();
            mark = "OK";
            return mark;
        }




        private void SaveFileDialog()
        {
            Microsoft.Win32.SaveFileDialog saveFile = new Microsoft.Win32.SaveFileDialog();
            // Only .xls files are offered; RestoreDirectory puts the working directory back after
            // the dialog closes.
            saveFile.Filter = "Excel (*.XLS)|*.xls";
            saveFile.RestoreDirectory = true;
            // Cancelling leaves localFilePath at its previous value.
            if (saveFile.ShowDialog().GetValueOrDefault())
            {
                localFilePath = saveFile.FileName.ToString();

            }

        }
        #endregion

        private void btnModifySection_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                StuExerEntity myExer = null;
                myExer = (StuExerEntity)this.lboxExer.SelectedItem;

                if (myExer != null)
                {
                    // Opens the section editor modally for the selected exercise; the grid is not
                    // refreshed afterwards.
                    ModifySection win = new ModifySection();

                    win.TeachExerId = Convert.ToInt32(myExer.TeachExerID);

                    win.Owner = this;
                    win.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "btnModifySection_Click", "TeachExerManage.xaml.cs");
            }
        }

        /// <summary>
        /// 选择作业， 下发
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnByTeachExerid_Click(object sender, RoutedEventArgs e)
        {
            // Clears the class filter so any later Search runs over all classes; the child window
            // receives this instance through StuExerList.
            this.cmbClassSet.SelectedItem = null;
            ProductNewStuExerWin win = new ProductNewStuExerWin();

            win.StuExerList = this;
            win.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            win.ShowDialog();
        }

        /// <summary>
        /// 添加练习
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAddExer_Click(object sender, RoutedEventArgs e)
        {
            bool? result = false;
            // Both branches open the same AddExerPractice dialog and differ only in param; Mother
            // gives the dialog a reference back to this window.
            if (this.exerType == "0")
            {
                AddExerPractice win = new AddExerPractice();
                win.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
                win.param = "0"; ;
                win.Owner = this;
                win.Mother = this;
                result = win.ShowDialog();
            }
            else if (this.exerType == "1")
            {
                AddExerPractice win = new AddExerPractice();
                win.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
                win.param = "1"; ;
                win.Owner = this;
                win.Mother = this;
                result = win.ShowDialog();
            }
            // For an exerType other than "0" or "1" no dialog opens and result stays false, so no
            // refresh happens.
            if (result.GetValueOrDefault())
                this.Search();
        }

        /// <summary>
        /// 作业发布功能
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPublic_Click(object sender, RoutedEventArgs ex)
        {
            StuExerEntity myExer = null;
            myExer = (StuExerEntity)this.lboxExer.SelectedItem;

            if (myExer != null)
            {
                TeachExer myTeachExer = new TeachExer();
                // The full TeachExer record is loaded by id because the grid row is a
                // StuExerEntity, not the entity the update call takes.
                myTeachExer = myWriteSysService.GetTeachExerByTeaExerId(Convert.ToInt32(myExer.TeachExerID));

                // Publishing sets the flag to "1" and stamps the current local time as
                // PublishTime.
                myTeachExer.IfPublish = "1";    
                myTeachExer.PublishTime = DateTime.Now;

                bool result = myWriteSysService.UpdateTeachExer(myTeachExer);
                if(result)
                {
                    // Search, called right after, collapses both publish buttons again until a row
                    // is reselected.
                    this.btnPublic.Visibility = Visibility.Collapsed; 
                    this.btnCancelPublic.Visibility = Visibility.Visible;
                }
                this.Search();
            }
        }

        /// <summary>
        /// 取消作业发布
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancelPublic_Click(object sender, RoutedEventArgs ex)
        {
            StuExerEntity myExer = null;
            myExer = (StuExerEntity)this.lboxExer.SelectedItem;

            if (myExer != null)
            {
                TeachExer myTeachExer = new TeachExer();
                myTeachExer = myWriteSysService.GetTeachExerByTeaExerId(Convert.ToInt32(myExer.TeachExerID));

                // Unpublishing resets the flag to "0" and clears PublishTime to null before
                // saving.
                myTeachExer.IfPublish = "0";
                myTeachExer.PublishTime = null;

                bool  result = myWriteSysService.UpdateTeachExer(myTeachExer);
                if (result)
                {
                    this.btnPublic.Visibility = Visibility.Visible;
                    this.btnCancelPublic.Visibility = Visibility.Collapsed;  
                }
                this.Search();
            } 
        }

        /// <summary>
        /// 修改布置信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAlterAllocate_Click(object sender, RoutedEventArgs e)
        {
            StuExerEntity myExer = null;
            myExer = (StuExerEntity)this.lboxExer.SelectedItem;

            if (myExer == null)
            {
                MessageBox.Show("请选择要修改的作业！");
            }
            else
            { 
                // Category and theme lists are loaded here and handed to the allocation dialog so
                // it starts with the exercise's current allocation.
                List<TheachExerCategory> myCategoryList = myWriteSysService.GetAllTheachExerCategoryByExerId(Convert.ToInt32(myExer.TeachExerID)).ToList();
                List<TeachExerTheme> myThemeList = myWriteSysService.GetAllTeachExerThemeByExerId(Convert.ToInt32(myExer.TeachExerID)).ToList();

                 AlterExerPracticeAllocate win = new AlterExerPracticeAllocate();
                 win.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;

                 win.myCategoryList = myCategoryList;
                 win.myThemeList = myThemeList;
                 win.teaExId = Convert.ToInt32(myExer.TeachExerID);

                // The dialog is modal and not owned by this window; the grid is not refreshed when
                // it closes.
                bool? result = win.ShowDialog();
            } 
        }

        private void Mark_MouseLeftButtonDown(object sender, RoutedEventArgs e)
        {
            StuExerEntity myExer = null;
            myExer = (StuExerEntity)this.lboxExer.SelectedItem;
            if (myExer == null)
            {
                return;
            }
            // Homework rows open the per-student exercise list; exam rows open the exam list,
            // which is also told exerType "1".
            if (exerType == "0")
            {
                StuExerListWindow win = new StuExerListWindow();
                win.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;

                win.sTeaExerId = Convert.ToInt32(myExer.TeachExerID);
                win.sTeaExerTitle = myExer.TeachExerTitle;
                win.ShowDialog();
            }
            if (exerType == "1")
            {
                StuExamListWindow win = new StuExamListWindow();
                win.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
                win.exerType = "1";

                win.sTeaExerId = Convert.ToInt32(myExer.TeachExerID);
                win.sTeaExerTitle = myExer.TeachExerTitle;
                win.ShowDialog();
            }
        }

        private void btnDetail_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                StuExerEntity myExer = null;
                myExer = (StuExerEntity)this.lboxExer.SelectedItem;

                if (myExer != null)
                {
                    ModifyTeachExer win = new ModifyTeachExer();
                    win.param = this.exerType;
                    // Opens the same editor as btnModify_Click, but with bIsSee set and without
                    // refreshing the grid afterwards.
                    if (this.exerType == "1")
                    {
                        win.gdFile.Visibility = Visibility.Collapsed;
                    }
                    win.teaExerId = (int)myExer.TeachExerID;
                    win.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
                    win.Owner = this;
                    win.bIsSee = true;
                    bool? result = win.ShowDialog();
                    
                }
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "btnDetail_Click", "TeachExerManage.xaml.cs");
            }
        }

        private void lboxExer_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // Hit-tests the double-click point and walks up the visual tree, so only clicks inside
            // a DataGridRow open the detail window; headers and empty space do nothing.
            Point p = e.GetPosition(lboxExer);
            IInputElement element = lboxExer.InputHitTest(p);
            DependencyObject parentObject = element as DependencyObject;
            while (parentObject != null)
            {
                if (parentObject is DataGridRow)
                {
                    try
                    {
                        StuExerEntity myExer = null;
                        // The window shows the grid's SelectedItem, which the first click of the
                        // double-click has already set to that row.
                        myExer = (StuExerEntity)this.lboxExer.SelectedItem;

                        if (myExer != null)
                        {
                            ModifyTeachExer win = new ModifyTeachExer();
                            win.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
                            win.param = this.exerType;
                            if (this.exerType == "1")
                            {
                                win.gdFile.Visibility = Visibility.Collapsed;
                            }
                            win.teaExerId = (int)myExer.TeachExerID;
                            win.Owner = this;
                            win.bIsSee = true;
                            win.ShowDialog();
                        }
                    }
                    catch (Exception ex)
                    {
                        WriteSysLog.PrintLog(ex.Message, "lboxExer_MouseDoubleClick", "TeachExerManage.xaml.cs");
                    }
                    // Stops walking once the first DataGridRow ancestor has been handled, so the
                    // detail window opens at most once per double-click.
                    break;
                }
                parentObject = VisualTreeHelper.GetParent(parentObject);
            }
        }
    }
}
