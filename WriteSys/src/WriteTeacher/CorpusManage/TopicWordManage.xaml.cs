/*
 * A WPF window for managing topic words: it lists them page by page for the chosen category, and
 * it can add, edit and delete them, export a category to an Excel sheet, and import entries from a
 * Word document. Every data call goes through the WCF service client. The zero-based page index in
 * CURRENT is shared by the query, paging and selection handlers. QueryMethod picks the page and
 * Binding fetches it and refreshes the grid and the page labels. On load the category combo box is
 * filled and its first item is selected, which fires the selection handler and so the first query.
 * Importing reads each line as an English phrase followed by Chinese meanings, expands its bracket
 * and slash variants, and adds each pairing that the service does not already hold.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using WriteSys.WriteSysService;
using WriteSysEntity.DB;
using WriteSysUtil;
using System.Text.RegularExpressions;
using Microsoft.Win32;
namespace WriteSys.WriteTeacher.CorpusManage
{
    public partial class TopicWordManage : Window
    {
        /// <summary>
        /// Source tag passed to WriteSysLog.PrintLog by most handlers here.
        /// </summary>
        private const string className = "TopicWordManage.xmal.cs";
        /// <summary>
        /// Page size for every paged query: 24 rows per page.
        /// </summary>
        protected  const int Num = 24;
        /// <summary>
        /// WCF client from WcfManager, set once in the constructor and used for every load, add,
        /// edit and delete.
        /// </summary>
        private  WriteSysServiceClient myWriteSysService = null;
        /// <summary>
        /// Zero-based index of the page on show. Paging buttons change it, and Binding overwrites
        /// it with the page the service reports back.
        /// </summary>
        public int CURRENT = 0;
        public TopicWordManage()
        {
            this.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            InitializeComponent();
            myWriteSysService = WriteSys.WcfManager.GetWriteSysService();
           
        }
        /// <summary>
        /// 获取类别
        /// </summary>
        private void PCategoryData()
        {
            try
            {
                // Any exception here is swallowed without logging, so the combo box stays empty
                // and Binding then does nothing, because it needs a selected category.
                var data = myWriteSysService.GetTopicWordType();
                cmbPCategory.ItemsSource = data;
                if (data.Count() > 0)
                {
                    // Selecting index 0 raises cmbPCategory_SelectionChanged, which runs the first
                    // query; with no categories no query happens.
                    cmbPCategory.SelectedIndex = 0;
                }
            }
            catch (System.Exception ex)
            {
            }
        }
        /// <summary>
        /// 添加语块编号
        /// </summary>
        private void dgSentPatterns_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            // The header shows a 1-based row number within the current page, since ItemsSource
            // holds only that page: the first row of page 3 is still numbered 1.
            e.Row.Header = (e.Row.GetIndex() + 1);
        }
        /// <summary>
        /// 关闭
        /// </summary>
        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// 查询按钮
        /// </summary>
        private void btnQuery_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TopicWordFilter filter = new TopicWordFilter();
                filter.TopicWordContent = txtContent.Text;
                filter.Meaning = txtMeaning.Text;
                // Mode 0 resets CURRENT to the first page, so every new search starts at page one.
                QueryMethod(0, filter);
            }
            catch (System.Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "btnQuery_Click", className);
            }
        }
       
        /// <summary>
        /// The num argument selects how the page is chosen: 0 restarts at page 0, 2 takes the
        /// 1-based number typed in tbxPageNum, and any other value (1 is used) keeps CURRENT as the
        /// prev/next buttons left it.
        /// </summary>
        public void QueryMethod(int num, TopicWordFilter wordGroupfilter)
        {
            try
            {
                PageInfo currRight = new PageInfo();
                currRight.PageSize = Num;

                if (num == 0)
                {
                    this.CURRENT = 0;
                }
                if (num == 2)
                {
                    if (tbxPageNum.Text != null && tbxPageNum.Text != string.Empty)
                    {
                        // Typing 5 gives CURRENT 4. Text that is not a number throws
                        // FormatException, which the catch below logs, and no query runs.
                        this.CURRENT = Convert.ToInt32(tbxPageNum.Text.ToString()) - 1;
                    }
                }
                currRight.CurrentPage = this.CURRENT;
                Binding(Num, wordGroupfilter, currRight);
            }
            catch (System.Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "QueryMethod", className);
            }
        }
        /// <summary>
        /// 删除词组
        /// </summary>
        private void btnDel_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TopicWordEntity data = dgWordGroups.SelectedItem as TopicWordEntity;
                if (data != null)
                {
                  var   dd = myWriteSysService.DelTopicWord(data.TopicWordId);
                  if (dd)
                  {
                      TopicWordFilter filter = new TopicWordFilter();
                      filter.TopicWordContent = txtContent.Text;
                      filter.Meaning = txtMeaning.Text;
                      // Mode 1 reloads the same page with the same filter, so the deleted row
                      // disappears without jumping back to page one.
                      QueryMethod(1, filter);
                      MessageBox.Show("删除成功！");
                  }
                  else
                  {
                      MessageBox.Show("删除失败！");
                  }

                }
            }
            catch (System.Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "btnDel_Click", className);
            }
        }
        /// <summary>
        /// 修改词组
        /// </summary>
        private void btnModify_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TopicWordEntity data = dgWordGroups.SelectedItem as TopicWordEntity;
                if (data != null)
                {
                    // The edit window opens modeless with this window as Owner. It gets the entry
                    // fresh from the service by id, plus the current filter texts and a reference
                    // back to this window. IsModify 1 marks editing; btnAdd_Click uses 2.
                    AddTopicWord add = new AddTopicWord();
                    add.Title = "修改词组";
                    add.WordGDict = myWriteSysService.GetTopicWordById(data.TopicWordId);
                    add.vm = this;
                    add.wordGroupContent = txtContent.Text;
                    add.wordGroupMeaning = txtMeaning.Text;
                    add.IsModify = 1;
                    add.Owner = this;
                    add.Show();
                }
            }
            catch (System.Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "btnModify_Click", className);
            }
        }
      
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // PCategoryData catches its own exceptions, so this catch only sees failures
                // outside it.
                PCategoryData();
            }
            catch (System.Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "Window_Loaded", className);
            }
        }
        /// <summary>
        /// 数据绑定
        /// </summary>
        public void Binding(int number, TopicWordFilter wordGroupfilter, PageInfo page)
        {
            try
            {
                // Without a selected category nothing is queried and the grid keeps its old rows.
                TopicWordType pCategory = cmbPCategory.SelectedItem as TopicWordType;
                if (pCategory != null)
                {
                    wordGroupfilter.TopicId = pCategory.TopicWordTypeId;
                    PageInfo pageinfo = new PageInfo();
                    // The service fills pageinfo with the real page index and the page count, and
                    // these drive the labels below.
                    List<TopicWordEntity> data = myWriteSysService.GetTopicWordByStringConditionEx(out pageinfo, wordGroupfilter, page).ToList();
                   
                    // The service's page index replaces the requested one, so a later prev or next
                    // step starts from the page actually shown.
                    CURRENT = pageinfo.CurrentPage;
                    tbkTotal.Text = pageinfo.PageNum.ToString();
                    // With matches the label shows the page 1-based (index 2 shows "3"). With no
                    // pages it shows the raw index, normally "0", which btnUp_Click tests for.
                    if (pageinfo.PageNum != 0)
                    {
                        tbkCurrentsize.Text = (pageinfo.CurrentPage + 1).ToString();
                    }
                    else
                    {
                        tbkCurrentsize.Text = pageinfo.CurrentPage.ToString();
                    }

                    // Clearing ItemsSource first makes the grid rebuild its rows even if the same
                    // list instance came back.
                    dgWordGroups.ItemsSource = null;
                    dgWordGroups.ItemsSource = data;

                }

            }
            catch (System.Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "Binding", "TopicWordManage.xaml.cs");
            }
        }
        /// <summary>
        /// 跳转
        /// </summary>
      
        private void btnGo_Click(object sender, RoutedEventArgs e)
        {
            string Content = txtContent.Text.ToString();
            string Meaning = txtMeaning.Text.ToString();
            try
            {
                PageInfo currRight = new PageInfo();
                currRight.PageSize = Num;
                currRight.CurrentPage = this.CURRENT;
                TopicWordFilter filter = new TopicWordFilter();
                filter.TopicWordContent = txtContent.Text;
                filter.Meaning = txtMeaning.Text;
                // Mode 2 makes QueryMethod read the page number from tbxPageNum; the PageInfo
                // built above is not passed on.
                QueryMethod(2, filter);
            }
            catch (System.Exception ex)
            {
            }

        }
        /// <summary>
        /// 上一页
        /// </summary>
        private void btnUp_Click(object sender, RoutedEventArgs e)
        {
            string Content = txtContent.Text.ToString();
            string Meaning = txtMeaning.Text.ToString();

            try
            {
                // Stepping back is blocked on the first page ("1") and when there are no results
                // ("0"). The guard compares label text, so it relies on Binding having set those
                // labels.
                if (tbkCurrentsize.Text != "1" && tbkCurrentsize.Text != "0")
                {
                    this.CURRENT--;
                }
                TopicWordFilter filter = new TopicWordFilter();
                filter.TopicWordContent = txtContent.Text;
                filter.Meaning = txtMeaning.Text;
                QueryMethod(1, filter);
            }
            catch (System.Exception ex)
            {
            }

        }

        /// <summary>
        /// 下一页
        /// </summary>
        private void btnNext_Click(object sender, RoutedEventArgs e)
        {
            string Content = txtContent.Text.ToString();
            string Meaning = txtMeaning.Text.ToString();

            try
            {
                // Stepping forward stops when the current label equals the total label: page "3"
                // of "3" keeps CURRENT as it is.
                if (tbkCurrentsize.Text != tbkTotal.Text)
                {
                    this.CURRENT++;
                }
                TopicWordFilter filter = new TopicWordFilter();
                filter.TopicWordContent = txtContent.Text;
                filter.Meaning = txtMeaning.Text;
                QueryMethod(1, filter);
            }
            catch (System.Exception ex)
            {
            }
        }
        /// <summary>
        /// 添加主题词
        /// </summary>
        private void btnAdd_Click(object sender, RoutedEventArgs e)
        {
            // The add window is modal with IsModify 2, and this window is passed in as vm. Unlike
            // editing, no filter text is handed over.
            AddTopicWord add = new AddTopicWord();
            add.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            add.IsModify = 2;
            add.vm = this;
            add.ShowDialog();
        }
        #region 导出
      

        /// <summary>
        /// 导出
        /// </summary>
        private void Export_Click(object sender, RoutedEventArgs e)
        {
           
                string Content = "";
                string Meaning = "";
                Content = txtContent.Text;
                Meaning = txtMeaning.Text;
                // Export needs a selected category, which becomes both the query topic and the
                // text of the third column.
                var spc = cmbPCategory.SelectedItem as TopicWordType;
                if (spc != null)
                {
                    TopicWordFilter filter = new TopicWordFilter();
                    filter.TopicWordContent = Content;
                    filter.Meaning = Meaning;
                    filter.TopicId = spc.TopicWordTypeId;
                    // One page as large as the list holds every matching word of the topic.
                    PageInfo pageinfo = new PageInfo();
                    pageinfo.PageSize = int.MaxValue;
                    PageInfo newpageinfo = new PageInfo();
                    // The query runs before the save dialog, so the words are fetched even if the
                    // user then cancels.
                    List<TopicWordEntity> mySentPattern = myWriteSysService.GetTopicWordByStringConditionEx(out newpageinfo, filter, pageinfo).ToList();
                    // Clearing the path first makes a cancelled dialog leave it null, and the next
                    // check returns early.
                    localFilePath = null;
                    SaveFileDialog();
                    if (string.IsNullOrEmpty(localFilePath))
                    {
                        return;
                    }
                    // SaveToEx returns "OK" on success, a message when the file already exists, or
                    // null on any other failure, which is shown as the generic export-failed text.
                    String result = SaveToEx(localFilePath, mySentPattern, spc.TopicWordTypeName);
                    if (result != "OK")
                    {
                        MessageBox.Show(result ?? "导出失败！");
                    }
                }
           
        }

        /// <summary>
        /// 导出Excel
        /// </summary>
        public String SaveToEx(String path, List<TopicWordEntity> mySentPattern, String SentPatternName)
        {

            // The empty string marks success until the end of the method, where any non-null
            // result becomes "OK". The catch sets null to mark failure.
            String result = "";
            Microsoft.Office.Interop.Excel.Application excel = null;

            Microsoft.Office.Interop.Excel._Worksheet worksheet;
            Microsoft.Office.Interop.Excel._Workbook workbooks;

            Object value = System.Reflection.Missing.Value;
            try
            {
                // An existing target is refused before Excel is started. The early return inside
                // the try skips the cleanup below, which is fine because no Excel object exists
                // yet.
                if (System.IO.File.Exists(path) == true)
                {
                    result = "源文件存在！";
                    return result;
                }
                // Excel runs as its own process until Quit.
                excel = new Microsoft.Office.Interop.Excel.Application();

                workbooks = excel.Application.Workbooks.Add(true);

                worksheet = (Microsoft.Office.Interop.Excel._Worksheet)workbooks.ActiveSheet;
                // Excel cells are 1-based. Row 1 holds the three column headers and the entries
                // start at row 2.
                int i = 1;
                Microsoft.Office.Interop.Excel.Range range = (Microsoft.Office.Interop.Excel.Range)worksheet.Cells[i, 1];
                range.Value2 = "词组";
                Microsoft.Office.Interop.Excel.Range range1 = (Microsoft.Office.Interop.Excel.Range)worksheet.Cells[i, 2];
                range1.Value2 = "解释";
                Microsoft.Office.Interop.Excel.Range range2 = (Microsoft.Office.Interop.Excel.Range)worksheet.Cells[i, 3];
                range2.Value2 = "类别";

                // Each entry fills the next row: with 3 entries, rows 2, 3 and 4 get content,
                // meaning and the category name.
                foreach (var item in mySentPattern)
                {
                    i++;
                    Microsoft.Office.Interop.Excel.Range range3 = (Microsoft.Office.Interop.Excel.Range)worksheet.Cells[i, 1];
                    // A null content or meaning throws here. The catch then sets result to null
                    // and nothing is saved.
                    range3.Value2 = item.TopicWordContent.Trim();
                    Microsoft.Office.Interop.Excel.Range range4 = (Microsoft.Office.Interop.Excel.Range)worksheet.Cells[i, 2];
                    range4.Value2 = item.TopicWordMeaning.Trim();
                    Microsoft.Office.Interop.Excel.Range range5 = (Microsoft.Office.Interop.Excel.Range)worksheet.Cells[i, 3];
                    range5.Value2 = SentPatternName.Trim();
                }
               

                // Every optional argument is passed as Missing, so Excel picks the format from its
                // defaults for the .xls name the dialog allowed.
                workbooks.SaveAs(path, value, value, value, value, value, Microsoft.Office.Interop.Excel.XlSaveAsAccessMode.xlNoChange, value, value, value, value, value);
                WriteSysUtil.ComObject.Release(workbooks);
                workbooks = null;
            }
            catch (Exception ex)
            {
                result = null;
            }
            try
            {
                // Cleanup runs after both success and failure. With alerts off, Quit does not stop
                // to ask about an unsaved workbook when the save failed.
                if (excel!= null)
                {
                    excel.DisplayAlerts = false;
                    excel.Quit();
                    WriteSysUtil.ComObject.Release(excel);
                    excel = null;
                }
            }
            catch
            {

            }
            GC.Collect();//强行销毁
            // Only a non-null result counts as success and is turned into "OK".
            if (result != null)
            {
                result = "OK";
            }
            return result;
        }

        #endregion
        #region 导入

        /// <summary>
        /// Set only by SaveFileDialog, and only when the user confirms a name. Export_Click clears
        /// it before each use.
        /// </summary>
        String localFilePath; //保存文件的路径

        private void SaveFileDialog()
        {
            // On confirm the chosen path is stored in localFilePath. On cancel the field keeps its
            // value, which is why the caller clears it first.
            SaveFileDialog sfd = new SaveFileDialog();
            //设置文件类型
            sfd.Filter = "Excel (*.XLS)|*.xls";
            sfd.RestoreDirectory = true;

            //按下确定选择的按钮
            if (sfd.ShowDialog() == true)
            {
                //保存文件的路径
                localFilePath = sfd.FileName.ToString();
            }
        }

        /// <summary>
        /// 导入
        /// </summary>
        private void Import_Click(object sender, RoutedEventArgs e)
        {
            Microsoft.Win32.OpenFileDialog dlg = new Microsoft.Win32.OpenFileDialog();
            dlg.Filter = "WORD (*.DOC)|*.doc";
            try
            {
                // The Word file is parsed and saved straight into the service under the category
                // selected at this moment, before the category list is reloaded below.
                if (dlg.ShowDialog().Value)
                {
                    String file = (dlg.FileName);
                    List<TopicWordEntity> data = null;
                    WordTopicWord(file);
                    // data is always null here, so the grid is emptied until the next query fills
                    // it.
                    dgWordGroups.ItemsSource = data;
                    cmbPCategory.ItemsSource = myWriteSysService.GetTopicWordType();
                    // Selecting index 0 again raises the selection handler, which queries the page
                    // afresh.
                    cmbPCategory.SelectedIndex = 0;
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show("打开Excel文件出错");
            }
         
        }
        /// <summary>
        /// Word词组更新
        /// </summary>
        public void WordFilter(string fileName)
        {
            // Rewrites a Word document in place. Each line is split at its first Chinese character
            // into an English part and a meaning part; lines whose English part is a single word
            // are dropped, and the rest are written back as "English meaning". Lines with no
            // Chinese character become empty lines.
            List<TopicWordEntity> data = new List<TopicWordEntity>();
            Microsoft.Office.Interop.Word.Application wordApp = null;
            Microsoft.Office.Interop.Word.Document wordDoc = null;
            Object oMissing = System.Reflection.Missing.Value;


            Object isVisable = false;
            Object readOnly = oMissing;
            Object isAddRecent = oMissing;
            string s1 = "";
            try
            {
                // The Word application is created from its COM class id and cast to Word's
                // Application interface.
                wordApp = (Microsoft.Office.Interop.Word.Application)Activator.CreateInstance(Type.GetTypeFromCLSID(new Guid("000209FF-0000-0000-C000-000000000046")));
                Object format = Microsoft.Office.Interop.Word.WdOpenFormat.wdOpenFormatAuto;
                // The window is made visible but moved far above the screen with Top -3000, so it
                // stays out of sight.
                wordApp.Visible = true;
                wordApp.WindowState = Microsoft.Office.Interop.Word.WdWindowState.wdWindowStateNormal;//这一语句控制窗口状态
                wordApp.Top = -3000;
                Object file = fileName;
                wordDoc = wordApp.Documents.Open(ref file, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                                                                ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing);//打开文档
                string textString = wordDoc.Content.Text;
                // Paragraph marks, line feeds and Word's manual line break (vertical tab) all end
                // a line, and empty pieces are dropped.
                string[] textArry = textString.Split(new char[] {'\r', '\v', '\n' },StringSplitOptions.RemoveEmptyEntries);
                StringBuilder s2 = new StringBuilder();
                foreach (var item in textArry)
                {
                    string szContent = "";

                    int isRight = 0;
                    s1 = item;
                    foreach (char ch in item.ToCharArray())
                    {
                        // Each character is tested on its own, so the match only tells whether it
                        // lies in the basic CJK range; the first such character ends the scan.
                        if (Regex.IsMatch(ch.ToString(), @"[\u4e00-\u9fa5]+$"))
                        {
                            // IndexOf finds the first occurrence of that character, which is the
                            // current one because no earlier character matched.
                            int dd = item.IndexOf(ch.ToString());
                            string result = "";
                            if (dd != 0)
                            {
                                result = item.Substring(0, dd);
                            }
                            // The length is the whole line minus the English part, so szRigth runs
                            // from the first Chinese character to the end.
                            string szRigth = item.Substring(dd, item.Length - result.Length);
                            // An opening bracket just before the Chinese text belongs to the
                            // meaning, so it moves to the right-hand part: "go (去)" becomes "go"
                            // and "(去)".
                            if (result.EndsWith("("))
                            {
                                result = result.Remove(result.Length - 1);
                                szRigth = "(" + szRigth;
                            }
                            if (result.Contains('('))
                            {
                                // A bracket glued to the word before it gets a space in front:
                                // "sb(to)" becomes "sb (to)".
                                if (result.IndexOf('(') != 0 && result.ElementAt(result.IndexOf('(') - 1) != ' ')
                                {
                                    result = result.Insert(result.IndexOf('('), " ");
                                }
                            }
                            if (result.Contains(')'))
                            {
                                if (result.IndexOf(')') < result.Length && result.ElementAt(1) != ' ')
                                {
                                    result = result.Insert(result.IndexOf(')') + 1, " ");
                                }
                            }
                            result = result.Trim();
                            szRigth = szRigth.Trim();
                            // Splitting on single spaces after trimming: "apple" gives one token,
                            // so the line is dropped, while "take off" gives two and is kept.
                            string[] sArray = result.Split(' ');
                            if (sArray.Count() == 1)
                            {
                                isRight = 1;
                                break;
                            }
                            // English and meaning are joined with one space, since both sides were
                            // trimmed above.
                            szContent = result + " " + szRigth;
                            break;
                        }
                    }
                    if (isRight == 1)
                    {
                        continue;
                    }
                    else
                    {
                        // Each kept line ends with a vertical tab, which Word shows as a manual
                        // line break once the text is written back.
                        s2.Append(szContent + '\v');
                        continue;
                    }
                }
                string s3 = s2.ToString();

                // The whole document text is replaced, then saved under the same path with format
                // code 0.
                wordDoc.Content.Text = s3;
                wordDoc.Activate();
                object format1 = 0;
                wordDoc.SaveAs(ref file, ref format1, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing);

            }
            catch (Exception e1)
            {

                // The message names the line being processed when the error happened, s1, which
                // helps find the bad entry in the source file.
                MessageBox.Show(s1 + "出错：" + e1);
            }
            finally
            {
                if (wordDoc != null)
                {
                    // The first argument of Close is the save-changes flag, here false; the
                    // document has already been saved above, or left as it was after an error.
                    wordDoc.Close(ref isVisable, ref oMissing, ref oMissing);
                    WriteSysUtil.ComObject.Release(wordDoc);
                    wordDoc = null;
                }
                if (wordApp != null)
                {
                    wordApp.Quit(ref oMissing, ref oMissing, ref isAddRecent);
                    WriteSysUtil.ComObject.Release(wordApp);
                    wordApp = null;
                }

            }
        }
       
        /// <summary>
        /// Imports topic words from a Word file into the category selected in cmbPCategory. Each
        /// line is split at its first Chinese character: the English part on the left is expanded
        /// into all its bracket and slash variants, and the meaning part on the right is split into
        /// separate meanings. Each pairing not already held by the service is added. Lines with no
        /// Chinese character are skipped.
        /// </summary>
        public void WordTopicWord(string fileName)
        {
            List<TopicWordEntity> data = new List<TopicWordEntity>();
            Microsoft.Office.Interop.Word.Application wordApp = null;
            Microsoft.Office.Interop.Word.Document wordDoc = null;
            Object oMissing = System.Reflection.Missing.Value;


            Object isVisable = false;
            Object readOnly = oMissing;
            Object isAddRecent = oMissing;
            string s1 = "";
            try
            {
                wordApp = new Microsoft.Office.Interop.Word.Application();
                Object format = Microsoft.Office.Interop.Word.WdOpenFormat.wdOpenFormatAuto;
                wordApp.Visible = true;
                wordApp.WindowState = Microsoft.Office.Interop.Word.WdWindowState.wdWindowStateNormal;//这一语句控制窗口状态
                wordApp.Top = -3000;
                Object file = fileName;
                wordDoc = wordApp.Documents.Open(ref file, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                                                                ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing);//打开文档
                string textString = wordDoc.Content.Text;
                string[] textArry = textString.Split(new char[] { '\r', '\v', '\n' }, StringSplitOptions.RemoveEmptyEntries);

                // With no selected category nothing is imported, but the document is still opened
                // and saved again.
                TopicWordType wordType = cmbPCategory.SelectedItem as TopicWordType;
                if (wordType != null)
                {
                    foreach (var item in textArry)
                    {
                        s1 = item;
                        foreach (char ch in item.ToCharArray())
                        {
                            if (Regex.IsMatch(ch.ToString(), @"[\u4e00-\u9fa5]+$"))
                            {
                                int dd = item.IndexOf(ch.ToString());
                                string szLeft = item.Substring(0, dd);
                                // This test runs before trimming, so "apple 苹果" passes ("apple "
                                // splits into "apple" and "") and only lines with no space before
                                // the Chinese text are skipped.
                                string[] leftArray = szLeft.Split(' ');
                                if (leftArray.Count() == 1)
                                {
                                    // The skipped English part is shown to the user and the rest
                                    // of that line is ignored.
                                    MessageBox.Show(szLeft);
                                    break;
                                }
                                string szRigth = item.Substring(dd, item.Length - szLeft.Length);
                                if (szLeft.EndsWith("("))
                                {
                                    szLeft = szLeft.Remove(szLeft.Length - 1);
                                    szRigth = "(" + szRigth;
                                }
                                szLeft = szLeft.Trim();
                                szRigth = szRigth.Trim();
                                // Meanings are separated by commas or semicolons, in ASCII or
                                // full-width form: "放弃，投降" gives two meanings.
                                string[] szRigthArray = szRigth.Split(new char[] { ',', '，', ';', '；' }, StringSplitOptions.RemoveEmptyEntries);

                                List<string> szWordList = new List<string>();
                                // Bracket variants come first, then each is expanded for slashes.
                                // "give (sb) up/in" yields "give  up", "give  in", "give sb up"
                                // and "give sb in"; removing "(sb)" leaves its two surrounding
                                // spaces.
                                List<string> dwWordList = getWordListEx(szLeft);
                                foreach (var pc in dwWordList)
                                {


                                    szWordList.AddRange(getWordList(pc));
                                }
                                foreach (var word in szWordList)
                                {
                                    TopicWord pattern = new TopicWord();
                                    pattern.TopicWordTypeId = wordType.TopicWordTypeId;
                                    pattern.TopicWordContent = word;
                                    // Page index 1 is requested and no page size is set; the
                                    // result is only checked for being non-empty.
                                    PageInfo pageinfo = new PageInfo();
                                    pageinfo.CurrentPage = 1;
                                    PageInfo newpageinfo = new PageInfo();
                                    TopicWordFilter filter = new TopicWordFilter();
                                    filter.TopicWordContent = pattern.TopicWordContent;
                                    filter.TopicId = wordType.TopicWordTypeId;
                                    foreach (var pm in szRigthArray)
                                    {
                                        pattern.TopicWordMeaning = pm;
                                        filter.Meaning = pm;
                                        // The duplicate check matches content, meaning and
                                        // category together, so an existing word gets a new
                                        // meaning added as its own entry.
                                        TopicWordEntity[] data1 = myWriteSysService.GetTopicWordByStringConditionEx(out newpageinfo, filter, pageinfo);
                                        pattern.Commen = "";
                                        // A pairing the service already returns is skipped, so
                                        // importing the same file twice adds nothing new.
                                        if (data1 != null && data1.Count() > 0)
                                        {
                                            continue;
                                        }
                                        else
                                        {
                                            // The same TopicWord object is reused for every
                                            // meaning, with only TopicWordMeaning changed before
                                            // each add.
                                            var dd1 = myWriteSysService.AddTopicWord(pattern);
                                            if (!dd1)
                                            {
                                                MessageBox.Show(item + "添加失败！");
                                            }

                                        }
                                    }

                                }
                                // Only the first Chinese character of a line starts processing;
                                // once the line is handled, its remaining characters are not
                                // scanned.
                                break;
                            }
                        }
                    }

                }

                wordDoc.Activate();
                object format1 = 0;
                // The source document is saved again under the same path with format code 0, even
                // though its text was not changed here.
                wordDoc.SaveAs(ref file, ref format1, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing);

            }
            catch (Exception e1)
            {

                MessageBox.Show(s1 + "出错：" + e1);
            }
            finally
            {
                if (wordDoc != null)
                {
                    wordDoc.Close(ref isVisable, ref oMissing, ref oMissing);
                    WriteSysUtil.ComObject.Release(wordDoc);
                    wordDoc = null;
                }
                if (wordApp != null)
                {
                    wordApp.Quit(ref oMissing, ref oMissing, ref isAddRecent);
                    WriteSysUtil.ComObject.Release(wordApp);
                    wordApp = null;
                }

            }
        }

        #endregion

        /// <summary>
        /// 替换字符串中的斜杠
        /// </summary>
        public List<string> getWordList(string wordStr)
        {
            // Expands the first slash-separated word into one string per alternative, then
            // recurses on each result so that later slashes are expanded as well. "a/b c/d" gives
            // "a c", "a d", "b c" and "b d". A string with no slash comes back as a one-item list.
            string szPattent = @"/";

            Regex regex = new Regex(szPattent);
            List<string> wordList = new List<string>();
            List<string> retializeList = new List<string>();
            int slashIndex = wordStr.IndexOf("/");
            if (slashIndex != -1)
            {


                string tempStr = wordStr.Substring(0, slashIndex);
                // The word holding the slash starts after the last space before the slash; -1,
                // meaning no space, is treated as the start of the string.
                int wordStart = tempStr.LastIndexOf(' ');
                if(wordStart==-1)
                {
                    wordStart=0;
                }
                // The word ends at the first space after the slash, or at the end of the string.
                // The suffix taken from wordEnd keeps that space.
                int wordEnd = wordStr.IndexOf(' ', slashIndex + 1);
                if (wordEnd == -1)
                {
                    wordEnd = wordStr.Length;
                }
                string slashedWord = "";
                // When a space was found, the word starts one character after it. For "a c/d" the
                // space is at 1, so the word is "c/d".
                if (wordStart != 0)
                {
                    slashedWord = wordStr.Substring(wordStart + 1, wordEnd - wordStart - 1);
                }
                else
                {
                    slashedWord = wordStr.Substring(wordStart, wordEnd - wordStart);
                }
               string[] alternatives=slashedWord.Split('/');
                foreach (var item in alternatives)
                {
                    string tempstr = item;
                    string wordItem = "";
                    // The prefix is empty when the word starts the string, and otherwise runs up
                    // to and including the space: "a " in the example above.
                    if (wordStart == 0)
                    {
                        wordItem = wordStr.Substring(0, wordStart);
                    }
                    else
                    {
                        wordItem = wordStr.Substring(0, wordStart + 1);
                    }
                    wordItem += tempstr;
                    wordItem += wordStr.Substring(wordEnd);
                    wordList.Add(wordItem);
                }
               if(wordList.Count()!=0)
               {
                   foreach (var item in wordList)
                   {
                       string tempstr = item;
                       // Each variant no longer holds the first slash word, so the recursion ends
                       // once no slash remains.
                       List<string> templist = getWordList(tempstr);
                       retializeList.AddRange(templist);
                   }
               }
                return retializeList;
            }
            else
            {
                retializeList.Add(wordStr);
                return retializeList;
            }
        }
        /// <summary>
        /// 括号解析
        /// </summary>
        public List<string> getWordListEx(string wordStr)
        {
            // Expands the first bracketed group into two strings, one with the group removed and
            // one with only its brackets removed, then recurses on both. n groups therefore give
            // 2^n strings: "(to) do (it)" gives four.
            string szPattent = @"\(.+?\)";


            List<string> wordList = new List<string>();
            List<string> retializeList = new List<string>();
            Regex regex1 = new Regex(szPattent);
            MatchCollection mc = regex1.Matches(wordStr);

            if (mc.Count > 0)
            {
                Match dd = mc[0];
                // The text around the group is joined unchanged, so the spaces on both sides of
                // the removed group remain.
                string tempStr = wordStr.Substring(0, dd.Index) + wordStr.Substring(dd.Index + dd.Length);
                wordList.Add(tempStr);

                // Value.Substring(1, Length - 2) drops the opening and closing bracket but keeps
                // the inner text.
                tempStr = wordStr.Substring(0, dd.Index) + dd.Value.Substring(1, dd.Length - 2) + wordStr.Substring(dd.Index + dd.Length);
                wordList.Add(tempStr);
                if (wordList.Count() != 0)
                {
                    foreach (var item in wordList)
                    {
                        string tempstr = item;
                        List<string> templist = getWordListEx(tempstr);
                        retializeList.AddRange(templist);
                    }
                }
                return retializeList;


            }
            else
            {
                // A string with no bracketed group, at least one character inside, is returned as
                // the only variant.
                retializeList.Add(wordStr);
                return retializeList;
            }
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // The category manager opens modally with a reference back to this window in wm.
            TopicWordTypeManage manage = new TopicWordTypeManage();
            manage.wm = this;
            manage.ShowDialog();
        }

        private void cmbPCategory_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                TopicWordFilter filter = new TopicWordFilter();
                filter.TopicWordContent = txtContent.Text;
                filter.Meaning = txtMeaning.Text;
                // Mode 1 keeps CURRENT, so switching category asks for the same page index;
                // Binding then adopts whatever page the service returns.
                QueryMethod(1, filter);
            }
            catch (System.Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "btnQuery_Click", className);
            }
        }
    }
}
