/*
 * Lets a teacher manage their classes in one window: the grid lists the classes the service ties
 * to the teacher id saved in settings, and the two text boxes either add a new class or edit one
 * picked from the grid. Adding checks for an existing class of the same name for this teacher,
 * inserts the class, reads it back by name to learn its id, and then links it to the teacher.
 * Whether the submit or the modify button is visible tells which mode is active, and the row
 * picked for editing is kept in a field between the two clicks. Export writes all classes to a new
 * .xls file through Excel automation, and delete removes one or several selected classes, each
 * action reloading the grid afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using WriteSys.WriteSysService;

namespace WriteSys.WriteTeacher.ClassManage
{
    /// <summary>
    /// AddClass.xaml 的交互逻辑
    /// </summary>
    public partial class AddClass : Window
    {
       /// <summary>
       /// Service client created once in the constructor and shared by all handlers that read or
       /// change classes; its calls can throw, which each handler catches and logs.
       /// </summary>
       private WriteSys.WriteSysService.WriteSysServiceClient myWriteSysService = null;
       /// <summary>
       /// Read once when the window is created, so a later change to the saved teacher id only
       /// affects a new window.
       /// </summary>
       private int teaID = Properties.Settings.Default.teaId;
       /// <summary>
       /// Written by SaveFileDialog and read by the export handler, which clears it first so a
       /// cancelled dialog leaves it null.
       /// </summary>
       private string localFilePath;
       /// <summary>
       /// The grid row chosen for editing; set by btnClassSetModify_Click and then changed and sent
       /// by btnModify_Click, whose button only becomes visible after that.
       /// </summary>
       private WriteSysEntity.DB.ClassSet modifyClassSet;

        public AddClass()
        {
            InitializeComponent();
            myWriteSysService = WcfManager.GetWriteSysService();
        }

        #region 绑定班级信息
        /// <summary>
        /// Starts in add mode: submit shown, modify hidden, and the empty-name marker hidden until
        /// a submit without a name.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            btnSubmit.Visibility = Visibility.Visible;
            btnModify.Visibility = Visibility.Hidden;
            imgClassName.Visibility = Visibility.Hidden;
            InitClassSetInfo(); //初始化班级信息列表
        }


        private void InitClassSetInfo()
        { //绑定班级列表
            try
            { //获取班级信息
                // Each call replaces the grid source with a fresh list, so a reload shows the
                // service's current data; if the call throws, the grid keeps its previous items.
                List<WriteSysEntity.DB.ClassSet> classSetList = myWriteSysService.GetClassSetByTeaID(teaID).ToList();
                dgClassSet.ItemsSource = classSetList;
            }
            catch (Exception ex)
            {
                WriteSysUtil.WriteSysLog.PrintLog(ex.Message, "InitClassSetInfo", "ClassInfo.xaml");
            }

        }

        /// <summary>
        /// 提交信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSubmit_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                string className = txtClassName.Text.Trim();
                // Trimming first means a name of only spaces counts as empty and just shows the
                // marker image.
                if (className == string.Empty)
                {
                    imgClassName.Visibility = Visibility.Visible;
                    return;
                }
                else
                {
                    imgClassName.Visibility = Visibility.Hidden;
                }

                WriteSysEntity.DB.ClassSet classSetInfo = new WriteSysEntity.DB.ClassSet();
                classSetInfo.ClassName = className;
                classSetInfo.ClassDes = txtClassDesc.Text.Trim();
                //教师是否已经添加过
                List<WriteSysEntity.DB.TeachClass> tClassTmp = myWriteSysService.GetTeachClassByTeaIdByClassName(teaID, className).ToList();
                // Duplicates are judged by this teacher and name only, so another teacher's class
                // with the same name does not block the insert.
                if (tClassTmp.Count >= 1)
                {
                    MessageBox.Show("该班级信息已存在！！");
                    return;
                }
                //插入班级设置信息
                bool insretClassSetRes = myWriteSysService.InsertClassSet(classSetInfo);

                // The insert only reports success, so the new ClassSetID is read back by name
                // before the teacher link can be built; if the link insert fails, no message is
                // shown.
                if (insretClassSetRes)
                {
                    //通过班级名获取班级ID
                    WriteSysEntity.DB.ClassSet classSetTmp = myWriteSysService.GetClassSetBySetName(className);
                    //班级教师关联表
                    WriteSysEntity.DB.TeachClass teacherClassInfo = new WriteSysEntity.DB.TeachClass();
                    teacherClassInfo.ClassSetID = classSetTmp.ClassSetID;
                    teacherClassInfo.SysUserID = teaID;
                    //插入教师班级表信息
                    bool res = myWriteSysService.InsertTeachClass(teacherClassInfo);
                    if (res)
                    {
                        MessageBox.Show("添加成功！");
                        // Reload so the new row appears, then empty the form for the next class.
                        InitClassSetInfo(); //初始化班级信息列表
                        txtClassName.Text = string.Empty;
                        txtClassDesc.Text = string.Empty;
                    }
                }
                else
                {
                    MessageBox.Show("添加失败！");
                }
            }
            catch (Exception ex)
            {
                WriteSysUtil.WriteSysLog.PrintLog(ex.Message, "btnSubmit_Click", "ClassInfo.xaml");
            }
        }

        /// <summary>
        /// 修改班级信息数据绑定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void btnClassSetModify_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                WriteSysEntity.DB.ClassSet classSetInfo = dgClassSet.SelectedItem as WriteSysEntity.DB.ClassSet;
                // With no selected row nothing changes and the window stays in its current mode.
                if (classSetInfo != null)
                {
                    modifyClassSet = classSetInfo;
                    txtClassName.Text = classSetInfo.ClassName;
                    txtClassDesc.Text = classSetInfo.ClassDes;
                    btnSubmit.Visibility = Visibility.Hidden;
                    btnModify.Visibility = Visibility.Visible;
                }
            }
            catch (Exception ex)
            {
                WriteSysUtil.WriteSysLog.PrintLog(ex.Message, "btnClassSetModify_Click", "ClassInfo.xaml");
            }

        }
        public void btnClassSetDel_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                WriteSysEntity.DB.ClassSet classSetInfo = dgClassSet.SelectedItem as WriteSysEntity.DB.ClassSet;
                // With no selected row classSetInfo is null and this access throws, so the catch
                // only logs it and the grid reload below is skipped.
                bool delClassResult = myWriteSysService.DeleteClassSet(classSetInfo.ClassSetID);
                if (delClassResult)
                {
                    MessageBox.Show("删除成功！");
                    // After a successful delete the window returns to add mode.
                    btnSubmit.Visibility = Visibility.Visible;
                    btnModify.Visibility = Visibility.Collapsed;

                }
                else
                {
                    MessageBox.Show("删除失败！");
                }
                InitClassSetInfo(); //初始化班级信息列表
            }
            catch (Exception ex)
            {
                WriteSysUtil.WriteSysLog.PrintLog(ex.Message, "btnClassSetDel_Click", "ClassInfo.xaml");
            }

        }

        /// <summary>
        ///添加行号
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgClassSet_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            // GetIndex is zero-based, so the first row is headed 1 and the tenth 10.
            e.Row.Header = e.Row.GetIndex() + 1;
        }



        /// <summary>
        /// 修改班级信息提交
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnModify_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The item loaded by the grid's modify button is edited in place and sent whole,
                // so its ClassSetID decides which record is updated.
                WriteSysEntity.DB.ClassSet classSetInfo = modifyClassSet;
                classSetInfo.ClassName = txtClassName.Text.Trim();
                classSetInfo.ClassDes = txtClassDesc.Text.Trim();

                bool updateRes = myWriteSysService.UpdateClassSet(classSetInfo);
                if (updateRes)
                {
                    // On success the window goes back to add mode with empty boxes; on failure the
                    // boxes and modify mode stay as they are.
                    InitClassSetInfo(); //初始化班级信息列表
                    MessageBox.Show("修改成功！");
                    txtClassName.Text = string.Empty;
                    txtClassDesc.Text = string.Empty;
                    btnSubmit.Visibility = Visibility.Visible;
                    btnModify.Visibility = Visibility.Hidden;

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
        #endregion

        /// <summary>
        /// 取消信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancle_Click(object sender, RoutedEventArgs e)
        {
            // Only clears the form and returns to add mode; modifyClassSet keeps the last chosen
            // row until the next modify click replaces it.
            txtClassName.Text = "";
            txtClassDesc.Text = "";
            btnSubmit.Visibility = Visibility.Visible;
            btnModify.Visibility = Visibility.Hidden;
        }

        /// <summary>
        /// 导出所有班级
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnExportAllClass_Click(object sender, RoutedEventArgs e)
        {
            try
            {
            //1.获取所有班级信息
            List<WriteSysUtil.ClassInfoEntity> tClassList = myWriteSysService.GetClassInfoByTeaID(teaID).ToList();

            //2.选择文件保存位置
            localFilePath = null;
            // SaveFileDialog only writes the path when the user confirms, so after the reset above
            // a cancelled dialog leaves it null and the export stops here.
            SaveFileDialog();
            if (string.IsNullOrEmpty(localFilePath))
            {
                return;
            }
            
            //3.保存到Excel文件里
            string result = SaveToEx(localFilePath, tClassList);
            // SaveToEx returns "OK" on success, a message when the file already exists, and null
            // when Excel throws, which ?? turns into the generic failure text.
            if (result != "OK")
            {
                MessageBox.Show(result ?? "导出失败！");
            }
            }
            catch (Exception ex)
            {
                WriteSysUtil.WriteSysLog.PrintLog(ex.Message, "btnExportAllClass_Click", "ClassInfo.xaml");
            }
        }

        #region 保存到Excel文件
        private void SaveFileDialog()
        { //存到本地
           Microsoft.Win32.SaveFileDialog dlg = new Microsoft.Win32.SaveFileDialog();
            // Only .xls is offered; a file that already exists at the chosen path is later refused
            // by SaveToEx rather than overwritten.
            dlg.Filter = "excel (*.XLS)|*.xls";
            dlg.RestoreDirectory = true;
            if (dlg.ShowDialog() == true)
            {
                localFilePath = dlg.FileName.ToString();
            }
        }

        /// <summary>
        /// 保存到电脑
        /// </summary>
        /// <param name="path">路径</param>
        /// <param name="tClassList">保存的集合</param>
        /// <returns></returns>
        private string SaveToEx(string path, List<WriteSysUtil.ClassInfoEntity> tClassList)
        {
            string returnStr = "";
            Microsoft.Office.Interop.Excel.Application excel = null;
            Microsoft.Office.Interop.Excel._Worksheet workSheet;
            Microsoft.Office.Interop.Excel._Workbook workBook;
            object missing = System.Reflection.Missing.Value;
            try
            {

                // The message is returned before Excel is started, so the finally block finds
                // excel null and has nothing to quit.
                if (System.IO.File.Exists(path))
                {
                    returnStr = "源文件存在！";
                    return returnStr;
                }
                else
                {
                    excel = new Microsoft.Office.Interop.Excel.Application();
                    workBook = excel.Application.Workbooks.Add(true);
                    workSheet = (Microsoft.Office.Interop.Excel._Worksheet)workBook.ActiveSheet;
                    //excel index格式是Cells[row,col]
                    int highindex = 1;
                    // Row 1 holds the three headers; Cells is one-based and indexed as [row,
                    // column].
                    Microsoft.Office.Interop.Excel.Range firstColumn = workSheet.Cells[highindex, 1];
                    firstColumn.Value2 = "班级名称";
                    Microsoft.Office.Interop.Excel.Range secondColumn = workSheet.Cells[highindex, 2];
                    secondColumn.Value2 = "班级描述";
                    Microsoft.Office.Interop.Excel.Range thirdColumn = workSheet.Cells[highindex, 3];
                    thirdColumn.set_Value(System.Reflection.Missing.Value, "老师");

                    //按导出班级表格的格式
                    foreach (WriteSysUtil.ClassInfoEntity classInfo in tClassList)
                    {
                        // Incremented before writing, so data starts at row 2: three classes fill
                        // rows 2, 3 and 4.
                        highindex++;
                        Microsoft.Office.Interop.Excel.Range firstTmpColumn = workSheet.Cells[highindex, 1];
                        firstTmpColumn.Value2 = classInfo.ClassName;
                        Microsoft.Office.Interop.Excel.Range secondTmpColumn = workSheet.Cells[highindex, 2];
                        secondTmpColumn.Value2 = classInfo.ClassDes;
                        Microsoft.Office.Interop.Excel.Range thirdTmpColumn = workSheet.Cells[highindex, 3];
                        thirdTmpColumn.Value2 = classInfo.UserName;
                    }

                    // The workbook is saved and released here, while the Excel application itself
                    // is quit and released in finally, which runs on success and failure alike.
                    workBook.SaveAs(path, missing, missing, missing, missing, missing, Microsoft.Office.Interop.Excel.XlSaveAsAccessMode.xlNoChange, missing, missing, missing, missing, missing);
                   WriteSysUtil.ComObject.Release(workBook);
                    workBook = null;
                }


            }
            catch (Exception)
            {
                // Any Excel failure returns null; the finally block still runs and shuts Excel
                // down.
                return null;
            }
            finally
            {
                try
                {
                    if (excel != null)
                    {
                        excel.Quit();
                       WriteSysUtil.ComObject.Release(excel);
                        excel = null;
                    }
                }
                catch
                {
                }
                // Collects any remaining wrappers of the released Excel objects.
                GC.Collect();
                // The value of a return inside try or catch is fixed before finally runs, so this
                // assignment only affects the normal path, which returns it below.
                returnStr = "OK";
            }
            return returnStr;
        }
        #endregion

        private void btnMulDelClass_Click(object sender, RoutedEventArgs e)
        {
            MessageBoxResult result = MessageBox.Show("确认删除？", "Delete Warning!", MessageBoxButton.YesNo);
            // Deletes run only after the user confirms; No leaves the selection and the grid
            // untouched.
            if (result == MessageBoxResult.OK || result == MessageBoxResult.Yes)
            {
               // The count is taken once; items are then read by index from the same selection,
               // which is not reloaded until all deletes have been tried.
               int selectLength = dgClassSet.SelectedItems.Count;
               int successNums = 0;
                try
                {
                for (int i = 0; i < selectLength; i++)
                {
                    WriteSysEntity.DB.ClassSet classSetInfo = dgClassSet.SelectedItems[i] as WriteSysEntity.DB.ClassSet;
                    // The first exception ends the loop; classes deleted before it stay deleted
                    // and the success count then falls short.
                    bool delClassResult = myWriteSysService.DeleteClassSet(classSetInfo.ClassSetID);
                    if (delClassResult)
                    {
                        successNums += 1;
                    }
                }
                }
                catch (Exception ex)
                {
                    WriteSysUtil.WriteSysLog.PrintLog(ex.Message, "btnMulDelClass_Click", "ClassInfo.xaml");
                }

                // Success is shown only when every selected class was deleted; with nothing
                // selected both counts are zero, so the message still appears. A partial result
                // shows no message, but the grid is reloaded either way.
                if (successNums == selectLength)
                {
                    MessageBox.Show("删除成功！");
                }
                InitClassSetInfo(); //初始化班级信息列表
            }
        }
    }
}
