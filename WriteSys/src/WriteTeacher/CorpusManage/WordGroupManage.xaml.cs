/*
 * Window code for browsing, paging, editing, exporting and importing word-group entries through
 * the service client. A keyword search fills a filter from the content and meaning boxes,
 * QueryMethod sets the zero-based page in CURRENT, and Binding adds the selected category, calls
 * GetWordGroupByStringConditionEx and writes the returned page index and page count back to the
 * labels and to CURRENT. The previous, next and jump buttons only move CURRENT and then rerun that
 * path. Export pulls every match of the category in one oversized page and writes it to a new
 * Excel workbook through COM interop. Import opens a Word document through COM and splits each
 * line at its first CJK ideograph into phrase and meaning, then adds one entry per meaning to the
 * category selected in the combo box.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using WriteSysUtil;
using WriteSysEntity.DB;
using System.Text;
using System.Text.RegularExpressions;
using System.Security.Permissions;
using System.Reflection;
using System.IO;
using Word = Microsoft.Office.Interop.Word;
using Excel = Microsoft.Office.Interop.Excel;
using Microsoft.Win32;
using WriteSysLinq;


namespace WriteSys.WriteTeacher.CorpusManage
{
    public partial class WordGroupManage : Window
    {
        /// <summary>
        /// Source name passed to WriteSysLog.PrintLog by the handlers that log their exceptions.
        /// </summary>
        private const string className = "WordGroupManage.xmal.cs";
        /// <summary>
        /// Created once in the constructor and shared by every query, add, delete and import call
        /// in this window.
        /// </summary>
        private WriteSysService.WriteSysServiceClient myWriteSysService = null;
        /// <summary>
        /// Zero-based index of the page to request. QueryMethod and the paging buttons read and
        /// write it, and Binding overwrites it with the page index the service reports back.
        /// </summary>
        public int CURRENT = 0; //当前页
        /// <summary>
        /// Rows per page for grid queries; export bypasses it with a page size of int.MaxValue.
        /// </summary>
        protected const int Num = 24;
        /// <summary>
        /// Written only by SaveFileDialog and read by Export_Click right after that call.
        /// </summary>
        private string localFilePath;
        public WordGroupManage()
        {
            this.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            InitializeComponent();
            // The client exists before Loaded fires, so PCategoryData can call it.
            myWriteSysService = WcfManager.GetWriteSysService();
        }

        #region  Method

        /// <summary>
        /// 绑定词组类别数据源
        /// </summary>
        private void PCategoryData()
        {
            try
            {
                // A failed service call lands in the empty catch below and leaves the combo box
                // without items. Binding then finds no selected category and the grid stays empty.
                var source = myWriteSysService.GetWordGroupType();
                this.cmbPCategory.ItemsSource = source;
                if (source.Count() > 0)
                {
                    // Selecting the first category gives later queries and imports a type id to
                    // work with.
                    this.cmbPCategory.SelectedIndex = 0; 
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        ///序号
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgSentPatterns_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            // GetIndex is zero-based and counts rows of the currently bound page only, so each
            // page numbers its rows from 1.
            e.Row.Header = e.Row.GetIndex() + 1;
        }

        /// <summary>
        /// 关闭窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 按关键字查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnQuery_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                WordGroupFilter wordGroupfilter = new WordGroupFilter();
                wordGroupfilter.WordGroupContent = txtContent.Text;
                wordGroupfilter.Meaning = txtMeaning.Text;
                // Mode 1 keeps CURRENT unchanged, so a new keyword search asks for the page index
                // currently held rather than the first page.
                QueryMethod(1, wordGroupfilter);

            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "btnQuery_Click", className);
            }
        }

        /// <summary>
        /// Chooses the page index by mode and hands off to Binding. Mode 0 resets CURRENT to the
        /// first page, mode 2 reads the one-based number typed in tbxPageNum, and any other value
        /// keeps CURRENT. With tbxPageNum "3" and mode 2, CURRENT becomes 2 and the third page is
        /// requested.
        /// </summary>
        public void QueryMethod(int num, WordGroupFilter wordGroupfilter)
        {
            try
            {
                PageInfo page = new PageInfo();
                page.PageSize = Num;

                if (num == 0)
                {
                    CURRENT = 0;
                }

                if (num == 2)
                {
                    if (tbxPageNum.Text != null && tbxPageNum.Text != String.Empty)
                    {
                        // A non-numeric entry makes Convert.ToInt32 throw; the catch logs it and
                        // no query runs.
                        CURRENT = Convert.ToInt32(tbxPageNum.Text.ToString()) - 1;
                    }
                }
                page.CurrentPage = CURRENT;

                Binding(Num, wordGroupfilter, page);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "QueryMethod", className);
            }
        }

        /// <summary>
        /// 删除词组
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDel_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // With no row selected the click does nothing.
                WordGroupEntity spEntity = dgWordGroups.SelectedItem as WordGroupEntity;
                if (spEntity != null)
                {
                    bool isSuccess = myWriteSysService.DelWordGroup(spEntity.WordGroupId);
                    if (isSuccess)
                    {
                        WordGroupFilter wordGroupfilter = new WordGroupFilter();
                        wordGroupfilter.WordGroupContent = txtContent.Text;
                        wordGroupfilter.Meaning = txtMeaning.Text;
                        // Reruns the current filter on the same page index, so the deleted row is
                        // gone from the grid before the success message appears.
                        QueryMethod(1,wordGroupfilter);
                        MessageBox.Show("删除成功！");
                    }
                    else
                    {
                        MessageBox.Show("删除失败！");
                    }
                }
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "btnDel_Click", className);
            }
        }
        /// <summary>
        /// 修改词组
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnModify_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                WordGroupEntity wordgEntity = dgWordGroups.SelectedItem as WordGroupEntity;
                if (wordgEntity != null)
                {
                    // The edit window gets the full record fetched by id, the current filter text
                    // and IsModify 1, with this window as Owner. btnAdd_Click uses IsModify 2 and
                    // passes no record.
                    AddWordGroup win = new AddWordGroup()
                    {
                        Title = "修改词组",
                        WordGDict = myWriteSysService.GetWordGroupById(wordgEntity.WordGroupId),
                        vm = this,
                        wordGroupContent = txtContent.Text,
                        wordGroupMeaning = txtMeaning.Text,
                        IsModify = 1,
                        Owner = this
                    };
                    // Show returns at once, so this handler does not refresh the grid after the
                    // edit.
                    win.Show();
                }
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "btnModify_Click", className);
            }
        }

        /// <summary>
        /// 窗口加载完毕之后触发事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                //词组类别绑定
                this.PCategoryData();
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "Window_Loaded", className);
            }
        }
        /// <summary>
        /// 词组绑定数据源
        /// </summary>
        public void Binding(int number, WordGroupFilter wordGroupfilter, PageInfo page)
        {
            try
            {
                WordGroupType typeEntity = cmbPCategory.SelectedItem as WordGroupType;
                if (typeEntity != null)
                {
                    // The type id always comes from the combo box and overwrites whatever the
                    // caller put on the filter.
                    wordGroupfilter.WordGroupTypeId = typeEntity.WordGroupTypeId;

                    PageInfo page1 = new PageInfo();
                    List<WordGroupEntity> wordGlist = myWriteSysService.GetWordGroupByStringConditionEx(out page1, wordGroupfilter, page).ToList();
                    // CURRENT takes the page index the service returned, so the next previous or
                    // next click starts from the page actually shown.
                    CURRENT = page1.CurrentPage;
                    tbkTotal.Text = page1.PageNum.ToString();
                    // While pages exist the label is one-based: CurrentPage 2 with PageNum 5 shows
                    // "3" of "5". With no pages the raw CurrentPage is shown, and the paging
                    // buttons treat a label of "0" as no results.
                    if (page1.PageNum != 0)
                    {
                        tbkCurrentsize.Text = (page1.CurrentPage + 1).ToString();
                    }
                    else
                    {
                        tbkCurrentsize.Text = page1.CurrentPage.ToString();
                    }
                    // Clearing the source first makes the grid drop its old rows before the new
                    // list is bound.
                    dgWordGroups.ItemsSource = null;
                    dgWordGroups.ItemsSource = wordGlist;
                }
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "Binding", "WordGroupManage.xaml.cs");
            }

        }

        #endregion

        #region GO
        /// <summary>
        /// 跳转
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnGo_Click(object sender, RoutedEventArgs e)
        {
            //获取textbox的文本
            string content = this.txtContent.Text.ToString();
            string meaning = this.txtMeaning.Text.ToString();
            try
            {
                // This PageInfo is filled but not passed on. The jump reaches the query through
                // CURRENT, which QueryMethod in mode 1 uses as set here.
                PageInfo page = new PageInfo();
                page.PageSize = Num;

                // Picks the target page. A label of "0" means no results, so page 0. A last-page
                // label with an empty box keeps the last page, and otherwise a typed number n
                // selects index n-1. With total "5", label "5" and an empty box, CURRENT becomes
                // 4.
                if (tbkCurrentsize.Text == "0")
                {
                    CURRENT = 0;
                }
                else if (tbkCurrentsize.Text.Trim() == tbkTotal.Text && String.IsNullOrEmpty(tbxPageNum.Text))
                {
                    CURRENT = int.Parse(tbkTotal.Text.Trim()) - 1;
                }
                else
                {
                    if (tbxPageNum.Text != null && tbxPageNum.Text != String.Empty)
                    {
                        // Non-numeric input throws and is swallowed by the empty catch, so no
                        // query runs and the grid is unchanged.
                        CURRENT = Convert.ToInt32(tbxPageNum.Text.ToString()) - 1;
                    }
                }
                page.CurrentPage = CURRENT;

                WordGroupFilter wordGroupfilter = new WordGroupFilter();
                wordGroupfilter.WordGroupContent = txtContent.Text;
                wordGroupfilter.Meaning = txtMeaning.Text;
                QueryMethod(1, wordGroupfilter);
            }
            catch (Exception ex)
            {

            }
        }
        #endregion

        #region 上一页
        private void btnUp_Click(object sender, RoutedEventArgs e)
        {
            //获取textbox的文本
            string content = this.txtContent.Text.ToString();
            string meaning = this.txtMeaning.Text.ToString();
            try
            {
                // The label holds the one-based page, so "1" is the first page and "0" means no
                // results. Only for other labels is CURRENT decremented: label "3" means CURRENT
                // 2, which becomes 1, and the second page is shown.
                if (tbkCurrentsize.Text != "1" && tbkCurrentsize.Text != "0")
                {
                    CURRENT--;
                }

                WordGroupFilter wordGroupfilter = new WordGroupFilter();
                wordGroupfilter.WordGroupContent = txtContent.Text;
                wordGroupfilter.Meaning = txtMeaning.Text;
                QueryMethod(1, wordGroupfilter);
            }
            catch (Exception ex)
            {

            }
        }
        #endregion

        #region 下一页
        private void btnNext_Click(object sender, RoutedEventArgs e)
        {
            //获取textbox的文本
            string content = this.txtContent.Text.ToString();
            string meaning = this.txtMeaning.Text.ToString();
            try
            {
                // Compares the one-based label with the page count, so on the last page, with both
                // at "5", CURRENT stays put. Label "3" of "5" moves CURRENT from 2 to 3, and the
                // grid then shows "4".
                if (tbkCurrentsize.Text != tbkTotal.Text)
                {
                    CURRENT++;
                }
                WordGroupFilter wordGroupfilter = new WordGroupFilter();
                wordGroupfilter.WordGroupContent = txtContent.Text;
                wordGroupfilter.Meaning = txtMeaning.Text;
                QueryMethod(1, wordGroupfilter);
            }
            catch (Exception ex)
            {

            }
        }
        #endregion

        #region 新增词组
        private void btnAdd_Click(object sender, RoutedEventArgs e)
        {
            AddWordGroup addword = new AddWordGroup();
            addword.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            // Opens the add dialog with IsModify 2 and this window passed as vm; no record or
            // filter text is handed over.
            addword.IsModify = 2;
            addword.vm = this;
            // ShowDialog blocks until the add window closes, and no grid refresh follows in this
            // handler.
            addword.ShowDialog();
        }
        #endregion 

        #region Excel导入导出
        //导出Excel
        private void Export_Click(object sender, RoutedEventArgs e)
        {
            string content = "";
            string meaning = "";
            content = txtContent.Text;
            meaning = txtMeaning.Text;
            // Without a selected category nothing is exported.
            WordGroupType spc = cmbPCategory.SelectedItem as WordGroupType;

            if (spc != null)
            {
                WordGroupFilter wordGroupfilter = new WordGroupFilter();
                wordGroupfilter.WordGroupContent = content;
                wordGroupfilter.Meaning = meaning;
                wordGroupfilter.WordGroupTypeId = spc.WordGroupTypeId;
                // One page as large as the list holds every matching entry of the category.
                PageInfo page = new PageInfo();
                page.PageSize = int.MaxValue;
                PageInfo page1 = new PageInfo();
                // An empty result still produces a workbook, holding only the header row.
                var plist = myWriteSysService.GetWordGroupByStringConditionEx(out page1, wordGroupfilter, page).ToList();
                // Cleared so that a path from an earlier export is not reused when the dialog is
                // cancelled.
                localFilePath = null;
                SaveFileDialog();
                if (string.IsNullOrEmpty(localFilePath))
                {
                    return;
                }
                // SaveToEx returns "OK" on success, a message text when the file already exists,
                // and null on any exception. A null result is shown as the generic failure text.
                string result = SaveToEx(localFilePath, plist, spc.WordGroupTypeName);
                if (result != "OK")
                {
                    MessageBox.Show(result ?? "导出失败！");
                }
            }
        }

        /// <summary>
        /// Writes a header row and one row per entry to a new Excel workbook at path through COM
        /// interop, then quits Excel. It returns "OK", the already-exists message, or null. The
        /// third argument is written into the category column of every row.
        /// </summary>
        public string SaveToEx(string path, List<WordGroupEntity> mySentPattern, string SentPatternName)
        {
            string rslt = "";
            Excel.Application myExcel = null;
            Excel._Worksheet ws;
            object missing = System.Reflection.Missing.Value;
            try
            {
                //判别源文件是否存在，存在则报错。
                if (File.Exists(path))
                {
                    // An existing file is never overwritten. The method returns before Excel is
                    // started, so nothing needs releasing on this path.
                    rslt = "源文件存在！";
                    return rslt;
                }
                myExcel = new Excel.Application();
                Excel._Workbook myWorkBook = myExcel.Application.Workbooks.Add(true);
                ws = myWorkBook.ActiveSheet as Excel._Worksheet;

                // i is the one-based Excel row. Headers go in row 1 and the loop increments first,
                // so two entries fill rows 2 and 3 in columns 1 to 3.
                int i = 1;
                Excel.Range range = ws.Cells[i, 1] as Excel.Range;
                range.Value2 = "词组";
                range = ws.Cells[i, 2] as Excel.Range;
                range.Value2 = "解释";
                range = ws.Cells[i, 3] as Excel.Range;
                range.Value2 = "类别";
                foreach (WordGroupEntity sp in mySentPattern)
                {
                    i++;
                    range = ws.Cells[i, 1] as Excel.Range;
                    // Trim on a null content or meaning throws. The catch then sets the result to
                    // null, and SaveAs is never reached.
                    range.Value2 = sp.WordGroupContent.Trim();

                    range = ws.Cells[i, 2] as Excel.Range;
                    range.Value2 = sp.WordGroupMeaning.Trim();

                    range = ws.Cells[i, 3] as Excel.Range;
                    range.Value2 = SentPatternName.Trim();
                }
                // Every SaveAs argument except the path and access mode is left at its default via
                // Missing.Value.
                myWorkBook.SaveAs(path, missing, missing, missing, missing, missing, Excel.XlSaveAsAccessMode.xlNoChange, missing, missing, missing, missing,
                   missing);
                WriteSysUtil.ComObject.Release(myWorkBook);
                myWorkBook = null;
            }
            catch (Exception e)
            {
                // null marks failure. The cleanup below still runs, and the final line keeps the
                // value null.
                rslt = null;
            }
            //释放资源
            try
            {
                if (myExcel != null)
                {
                    // Alerts are switched off so Quit closes Excel without prompting, including
                    // for a workbook left unsaved after a failure.
                    myExcel.DisplayAlerts = false;
                    myExcel.Quit();
                    WriteSysUtil.ComObject.Release(myExcel);
                    myExcel = null;
                }
            }
            catch
            {
            }
            //强制垃圾回收
            GC.Collect();
            // Any non-null value, including the initial empty string, becomes "OK". The
            // already-exists path returned earlier and never reaches here.
            rslt = rslt == null ? null : "OK";
            return rslt;
        }

        /// <summary>
        /// 选择Excel保存路径
        /// </summary>
        private void SaveFileDialog()
        {
            //新建一个保存Excel的系统文件对话框
            Microsoft.Win32.SaveFileDialog Save = new Microsoft.Win32.SaveFileDialog();
            //设置为Excel的格式
            Save.Filter = "Excel (*.XLS)|*.xls";
            //记住目录
            Save.RestoreDirectory = true;
            //若选择则返回该文件路径及文件名
            if (Save.ShowDialog() == true)
            {
                // Only a confirmed dialog sets the field; a cancel leaves it as Export_Click
                // cleared it.
                localFilePath = Save.FileName.ToString();
            }
        }

        //导入Excel
        private void Import_Click(object sender, RoutedEventArgs e)
        {
            OpenFileDialog openfileDialog = new OpenFileDialog();
            // The dialog offers Word .doc files, whose lines are read by WordWordGroup.
            openfileDialog.Filter = "WORD (*.DOC)|*.doc";
            try
            {
                // ShowDialog returns a nullable bool; Value is false on cancel, so nothing is
                // imported.
                if (openfileDialog.ShowDialog().Value)
                {
                    string FileName = openfileDialog.FileName;
                    List<WordGroupEntity> dataSet = null;
                    // Entries go to the category selected in the combo box at this moment.
                    WordWordGroup(FileName);
                    // dataSet is still null here, so the grid is emptied after the import. The
                    // categories are then reloaded and the first one is selected.
                    dgWordGroups.ItemsSource = dataSet;
                    this.cmbPCategory.ItemsSource = myWriteSysService.GetWordGroupType();
                    this.cmbPCategory.SelectedIndex = 0; 
                }
            }
            catch (Exception)
            {
                // Most errors inside the import are handled within WordWordGroup. This catch
                // covers the dialog and the category reload.
                MessageBox.Show("打开Excel文件出错");
            }
        }

        #region 导入单片机
        /// <summary>
        /// Rewrites a Word document in place and sends nothing to the service. Each line is split
        /// at its first CJK ideograph into an English part and a meaning, and spaces are inserted
        /// around brackets in the English part. Lines whose English part is a single word are
        /// dropped. The rest are written back as English part, space, meaning, separated by
        /// vertical tabs, and saved to the same path.
        /// </summary>
        public void WordFilter(string fileName)
        {
            List<WordGroupEntity> wordlist = new List<WordGroupEntity>();

            Word.Application WordApp = null;
            Word.Document tDoc = null;

            object oMissing = System.Reflection.Missing.Value;
            object sFalse = false;
            object sEncoding = oMissing;
            object sPassWordDoc = oMissing;
            string FileName = "";

            try
            {
                //创建ApplicationClass实例mWordApp
                WordApp = new Word.Application();
                object oFormat = Word.WdOpenFormat.wdOpenFormatAuto; //保证Word文档以正确的格式打开。
                // Word runs visible in a normal window that is moved far above the screen.
                WordApp.Visible = true;
                WordApp.WindowState = Word.WdWindowState.wdWindowStateNormal;
                WordApp.Top = -3000;
                // Documents.Open takes ref object arguments, so the path is boxed and every
                // optional argument is passed as Missing.Value.
                object objFileName = fileName;
                //以只读方式打开指定文件，包括了密码
                tDoc = WordApp.Documents.Open(
                  ref objFileName,
                  ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                  ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                  ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                  ref oMissing, ref oMissing, ref oMissing
                  );

                string fText = tDoc.Content.Text;
                // Paragraph marks, line feeds and vertical tabs all end a line. Empty pieces are
                // dropped, so blank lines never reach the loop.
                string[] strArrRow = fText.Split(new char[] { '\r', '\v', '\n' }, StringSplitOptions.RemoveEmptyEntries);
                StringBuilder strResBuil = new StringBuilder();
                foreach (string str in strArrRow)
                {
                    string strR_Res = "";
                    int flag = 0;

                    // Kept for the error message, which names the line being processed when an
                    // exception occurs.
                    FileName = str;
                    char[] strArrWordCN = str.ToCharArray();
                    foreach (char c in strArrWordCN)
                    {
                        // The pattern tests one character against the CJK range U+4E00 to U+9FA5.
                        // The first match splits the line and the loop then breaks, so later
                        // ideographs stay inside the meaning.
                        if (Regex.IsMatch(c.ToString(), "[\u4e00-\u9fa5]+$"))
                        {
                            // IndexOf finds the first occurrence of this character, which is its
                            // current position because no ideograph comes earlier in the line.
                            int index = str.IndexOf(c.ToString());
                            string strW = "";
                            if (index != 0)
                            {
                                strW = str.Substring(0, index);
                            }
                            // strW has length index, or 0 when the line starts with the ideograph,
                            // so strM is always the rest of the line from index.
                            string strM = str.Substring(index, str.Length - strW.Length);
                            // An opening bracket directly before the meaning is moved onto it:
                            // "give up(" becomes "give up", and the meaning gains a leading "(".
                            if (strW.EndsWith("("))
                            {
                                strW = strW.Remove(strW.Length - 1);
                                strM = "(" + strM;
                            }
                            // A space is inserted before the first '(' when it is glued to the
                            // previous character, so "look(at)" becomes "look (at)".
                            if (strW.Contains('('))
                            {
                                if (strW.IndexOf('(') != 0 && strW.ElementAt(strW.IndexOf('(') - 1) != ' ')
                                {
                                    strW = strW.Insert(strW.IndexOf('('), " ");
                                }
                            }
                            // Inserts a space after the first ')' whenever the second character of
                            // strW is not a space.
                            if (strW.Contains(')'))
                            {
                                if (strW.IndexOf(')') < strW.Length && strW.ElementAt(1) != ' ')
                                {
                                    strW = strW.Insert(strW.IndexOf(')') + 1, " ");
                                }
                            }

                            strW = strW.Trim();
                            strM = strM.Trim();
                            // Splitting on single spaces counts the words. A one-word English part
                            // sets flag, and the line is left out of the output.
                            string[] StrWord = strW.Split(new char[] { ' ' });
                            if (StrWord.Count() == 1)
                            {
                                flag = 1;
                                break;
                            }
                            strR_Res = strW + " " + strM;
                            break;
                        }
                    }
                    if (flag == 1) continue;
                    // Lines without any ideograph keep the empty strR_Res and add only a vertical
                    // tab, so they become empty lines.
                    strResBuil.Append(strR_Res + "\v");
                }
                string strRes = strResBuil.ToString();
                // Replacing Content.Text swaps the whole body for the rebuilt lines before the
                // save to the original path.
                tDoc.Content.Text = strRes;
                tDoc.Activate();
                object oSaveAsFormat = 0;
                tDoc.SaveAs(ref objFileName, ref oSaveAsFormat, ref oMissing, ref oMissing, ref oMissing,
                       ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                       ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing);
            }
            catch (Exception ex)
            {
                MessageBox.Show(FileName + "出错：" + ex);
            }
            finally
            {
                //关闭该文档
                if (tDoc != null)
                {
                    // Closed with SaveChanges false, because any save already happened above.
                    tDoc.Close(ref sFalse, ref oMissing, ref oMissing);
                    WriteSysUtil.ComObject.Release(tDoc);
                    tDoc = null;
                }
                //关闭Word应用程序
                if (WordApp != null)
                {
                    // Because this sits in finally, Word is asked to quit and its reference is
                    // released even after an exception.
                    WordApp.Quit(ref oMissing, ref oMissing, ref oMissing);
                    WriteSysUtil.ComObject.Release(WordApp);
                    WordApp = null;
                }
            }
        }
        #endregion

        #region 导入里程碑
        /// <summary>
        /// Imports phrase entries into category 1 from a Word document. Each line is split at its
        /// first CJK ideograph, and getWordListEx then getWordList expand the English part into
        /// every bracket and slash variant. The meaning is split on ASCII and full-width commas and
        /// semicolons. Each variant and meaning pair the service does not already return is added,
        /// and the unmodified document is saved back to its path.
        /// </summary>
        public void WordWordGroup1(string fileName)
        {
            List<WordGroupEntity> wordlist = new List<WordGroupEntity>();

            Word.Application WordApp = null;
            Word.Document tDoc = null;

            object oMissing = System.Reflection.Missing.Value;
            object sFalse = false;
            object sEncoding = oMissing;
            object sPassWordDoc = oMissing;

            string FileName = "";

            try
            {
                //创建ApplicationClass实例mWordApp
                WordApp = new Word.Application();
                object oFormat = Word.WdOpenFormat.wdOpenFormatAuto; //保证Word文档以正确的格式打开。
                WordApp.Visible = true;
                WordApp.WindowState = Word.WdWindowState.wdWindowStateNormal;
                WordApp.Top = -3000;
                object objFileName = fileName;
                //以只读方式打开指定文件，包括了密码
                tDoc = WordApp.Documents.Open(
                  ref objFileName,
                  ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                  ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                  ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                  ref oMissing, ref oMissing, ref oMissing
                  );

                string fText = tDoc.Content.Text;
                string[] strArrRow = fText.Split(new char[] { '\r', '\v', '\n' }, StringSplitOptions.RemoveEmptyEntries);
                foreach (string str in strArrRow)
                {
                    FileName = str;
                    char[] strArrWordCN = str.ToCharArray();
                    foreach (char c in strArrWordCN)
                    {
                        if (Regex.IsMatch(c.ToString(), "[\u4e00-\u9fa5]+$"))
                        {
                            int index = str.IndexOf(c.ToString());
                            // A line that starts with an ideograph gives an empty strW here.
                            string strW = str.Substring(0, index);
                            string[] StrWord = strW.Split(new char[] { ' ' });
                            // A single-token English part, including an empty one, is shown in a
                            // message box, and the rest of the line is skipped.
                            if (StrWord.Count() == 1)
                            {
                                MessageBox.Show(strW);
                                break;
                            }
                            string strM = str.Substring(index, str.Length - strW.Length);

                            if (strW.EndsWith("("))
                            {
                                strW = strW.Remove(strW.Length - 1);
                                strM = "(" + strM;
                            }

                            strW = strW.Trim();
                            strM = strM.Trim();
                            // Meanings are split on commas and semicolons in both ASCII and
                            // full-width forms. Empty pieces are dropped, but the pieces are not
                            // trimmed.
                            string[] strMs = strM.Split(new char[] { ',', '，', ';', '；' }, StringSplitOptions.RemoveEmptyEntries);
                            List<string> strWs = new List<string>();
                            // Brackets are expanded before slashes. "take (a) look/glance" first
                            // becomes "take  look/glance" and "take a look/glance", and each of
                            // those splits in two, giving four entries.
                            List<string> strWsEx = getWordListEx(strW);
                            foreach (string strStr in strWsEx)
                            {
                                strWs.AddRange(getWordList(strStr));
                            }
                            foreach (string strWd in strWs)
                            {
                                WordGroup wg = new WordGroup();
                                // The type is fixed at 1 here rather than taken from the combo
                                // box, both for the new entry and for the duplicate check.
                                wg.WordGroupTypeId = 1;
                                wg.WordGroupContent = strWd;
                                PageInfo page = new PageInfo();
                                // The duplicate check asks for page 1 filtered by content, meaning
                                // and type 1. Any returned entry means the pair exists, and it is
                                // skipped.
                                page.CurrentPage = 1;
                                PageInfo page1 = new PageInfo();
                                WordGroupFilter wgf = new WordGroupFilter();
                                wgf.WordGroupContent = wg.WordGroupContent;
                                wgf.WordGroupTypeId = 1;
                                foreach (string strM1 in strMs)
                                {
                                    // wg is reused, so only the meaning changes between
                                    // iterations, and Commen is reset to an empty string before
                                    // each add.
                                    wg.WordGroupMeaning = strM1;
                                    wgf.Meaning = strM1;
                                    var wgLst = myWriteSysService.GetWordGroupByStringConditionEx(out page1, wgf, page);
                                    wg.Commen = "";
                                    if (wgLst != null && wgLst.Count() > 0) continue;
                                    int i = myWriteSysService.AddWordGroup(wg);
                                    // A return of 0 is reported with the whole source line, and
                                    // the loop goes on with the next pair.
                                    if (i == 0)
                                    {
                                        MessageBox.Show(str + "添加失败！");
                                    }

                                }
                            }
                            // Only the first ideograph of a line is used; the line is finished
                            // after it.
                            break;
                        }
                    }
                }
                // The document text was not changed, so this save writes the same content back to
                // its own path.
                tDoc.Activate();
                object oSaveAsFormat = 0;
                tDoc.SaveAs(ref objFileName, ref oSaveAsFormat, ref oMissing, ref oMissing, ref oMissing,
                       ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                       ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing);
            }
            catch (Exception ex)
            {
                MessageBox.Show(FileName + "出错：" + ex);
            }
            finally
            {
                //关闭该文档
                if (tDoc != null)
                {
                    tDoc.Close(ref sFalse, ref oMissing, ref oMissing);
                    WriteSysUtil.ComObject.Release(tDoc);
                    tDoc = null;
                }
                //关闭Word应用程序
                if (WordApp != null)
                {
                    WordApp.Quit(ref oMissing, ref oMissing, ref oMissing);
                    WriteSysUtil.ComObject.Release(WordApp);
                    WordApp = null;
                }
            }
        }
        #endregion

        #region 正式版
        /// <summary>
        /// Imports the lines of a Word document as entries of the category selected in the combo
        /// box. A line with a CJK ideograph adds one entry per meaning, and a line without one adds
        /// one entry with an empty meaning. The first failed add shows a message and ends the
        /// import, while entries added before it remain. Import_Click calls this method.
        /// </summary>
        public void WordWordGroup(string fileName)
        {
            List<WordGroupEntity> wordlist = new List<WordGroupEntity>();

            Word.Application WordApp = null;
            Word.Document tDoc = null;

            object oMissing = System.Reflection.Missing.Value;
            object sFalse = false;
            object sEncoding = oMissing;
            object sPassWordDoc = oMissing;

            string FileName = "";

            try
            {
                //创建ApplicationClass实例mWordApp
                WordApp = new Word.Application();
                object oFormat = Word.WdOpenFormat.wdOpenFormatAuto; //保证Word文档以正确的格式打开。
                WordApp.Visible = true;
                WordApp.WindowState = Word.WdWindowState.wdWindowStateNormal;
                WordApp.Top = -3000;
                object objFileName = fileName;
                //以只读方式打开指定文件，包括了密码
                tDoc = WordApp.Documents.Open(
                  ref objFileName,
                  ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                  ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                  ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                  ref oMissing, ref oMissing, ref oMissing
                  );

                string fText = tDoc.Content.Text;
                string[] strArrRow = fText.Split(new char[] { '\r', '\v', '\n' }, StringSplitOptions.RemoveEmptyEntries);
                foreach (string str in strArrRow)
                {
                    // The character scan runs on the trimmed line, while index and the substrings
                    // use the untrimmed str. IndexOf on str still finds the first ideograph,
                    // because trimming removes only whitespace.
                    char[] strArrWordCN = str.Trim().ToCharArray();
                    int flag = 0;
                    for (int i = 0; i < strArrWordCN.Length; i++)
                    {
                        char c = strArrWordCN[i];
                        if (Regex.IsMatch(c.ToString(), "[\u4e00-\u9fa5]+$"))
                        {
                            WordGroup wgd = new WordGroup();
                            // With no category selected, the cast yields null and the dereference
                            // throws on the first line. The catch reports this before any entry is
                            // added.
                            wgd.WordGroupTypeId = (cmbPCategory.SelectedItem as WordGroupType).WordGroupTypeId;
                            // flag 1 marks that the line had an ideograph, so the line is not also
                            // stored whole with an empty meaning below.
                            flag = 1;
                            int index = str.IndexOf(c.ToString());
                            string strW = str.Substring(0, index).Trim();
                            // A '(' or '[' just before the meaning is moved onto it, because index
                            // steps back one so strM starts at the bracket. For "give up("
                            // followed by a meaning, content is "give up" and the meaning starts
                            // with "(".
                            if (strW.EndsWith("(") || strW.EndsWith("["))
                            {
                                strW = strW.Substring(0, strW.Length - 1);
                                wgd.WordGroupContent = strW;
                                index--;
                            }
                            // A line that starts with an ideograph has an empty strW and adds
                            // nothing. flag stays 1, so it is not stored whole either.
                            if (strW != "")
                            {
                                string strM = str.Substring(index).Trim();
                                wgd.WordGroupContent = strW;
                                // Each comma or semicolon piece, ASCII or full-width, becomes its
                                // own entry with the same content. Pieces keep their inner spaces,
                                // so "a, b" stores "a" and " b".
                                string[] strMs = strM.Split(new char[] { ',', '，', ';', '；' }, StringSplitOptions.RemoveEmptyEntries);
                                bool Isflag = true;
                                foreach (string sm in strMs)
                                {
                                    if (sm.Trim() == "") continue;
                                    wgd.WordGroupMeaning = sm;
                                    int isAdd = 0;
                                    // wgd is reused across pieces with only the meaning changed,
                                    // and a return of 0 counts as a failed add.
                                    isAdd = myWriteSysService.AddWordGroup(wgd);
                                    if (isAdd == 0)
                                    {
                                        Isflag = false;
                                    }
                                }
                                // Failure is checked after all pieces of the line are tried. It
                                // shows a message and returns, so the document is not saved,
                                // though the finally block still closes it and quits Word.
                                if (!Isflag)
                                {
                                    MessageBox.Show(WordApp + strM);
                                    return;
                                }
                            }
                            break;
                        }
                    }
                    // A line with no ideograph is stored as content with an empty meaning. A
                    // failed add shows the line and ends the import.
                    if (flag == 0)
                    {
                        WordGroup wgd = new WordGroup();
                        wgd.WordGroupTypeId = (cmbPCategory.SelectedItem as WordGroupType).WordGroupTypeId;
                        wgd.WordGroupContent = str.Trim();
                        string strM = str.Trim();
                        wgd.WordGroupMeaning = "";
                        int isAdd = 0;
                        isAdd = myWriteSysService.AddWordGroup(wgd);
                        if (isAdd == 0)
                        {
                            MessageBox.Show(str);
                            return;
                        }
                    }
                }
                // Reached only when every add succeeded; the unchanged document is saved back to
                // its own path.
                tDoc.Activate();
                object oSaveAsFormat = 0;
                tDoc.SaveAs(ref objFileName, ref oSaveAsFormat, ref oMissing, ref oMissing, ref oMissing,
                       ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                       ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing);
            }
            catch (Exception ex)
            {
                MessageBox.Show(FileName + "出错：" + ex);
            }
            finally
            {
                //关闭该文档
                if (tDoc != null)
                {
                    tDoc.Close(ref sFalse, ref oMissing, ref oMissing);
                    WriteSysUtil.ComObject.Release(tDoc);
                    tDoc = null;
                }
                //关闭Word应用程序
                if (WordApp != null)
                {
                    WordApp.Quit(ref oMissing, ref oMissing, ref oMissing);
                    WriteSysUtil.ComObject.Release(WordApp);
                    WordApp = null;
                }
            }
        }
        #endregion

        /// <summary>
        /// Expands slash alternatives into full phrases. It replaces the first space-delimited word
        /// containing '/' with each of its alternatives, then recurses on each result until no
        /// slash remains. "make/do it" yields "make it" and "do it", and every further slashed word
        /// multiplies the count, so "a/b c/d" yields four phrases. A string without '/' comes back
        /// as a one-item list.
        /// </summary>
        public List<string> getWordList(string wordStr)
        {
            string pattern1 = @"/";
            Regex regex = new Regex(pattern1);
            List<string> variants = new List<string>();
            List<string> results = new List<string>();
            int index = wordStr.IndexOf("/");
            if (index != -1)
            {
                string beforeSlash = wordStr.Substring(0, index);
                // wordStart is the space before the slashed word. A value of 0 means the word starts
                // the string, and the prefix taken below then carries no separator.
                int wordStart = beforeSlash.LastIndexOf(' ');
                if (wordStart == -1)
                {
                    wordStart = 0;
                }
                // wordEnd is the space after the slashed word, or the end of the string if it is
                // the last word. The suffix cut from here keeps that space.
                int wordEnd = wordStr.IndexOf(' ', index + 1);
                if (wordEnd == -1)
                {
                    wordEnd = wordStr.Length;
                }
                string slashedWord = "";
                // Skips the space at wordStart, or starts at 0 for a first word. In "go up/down",
                // wordStart 2 and wordEnd 10 give "up/down".
                if (wordStart != 0)
                {
                    slashedWord = wordStr.Substring(wordStart + 1, wordEnd - wordStart - 1);
                }
                else
                {
                    slashedWord = wordStr.Substring(wordStart, wordEnd - wordStart);
                }
                string[] alternatives = slashedWord.Split(new char[] { '/' });
                foreach (string alternative in alternatives)
                {
                    string variant = "";
                    // The prefix runs through the separating space, or is empty for a first word,
                    // and the suffix from wordEnd keeps the following space. So "go " + "down" +
                    // "" gives "go down".
                    if (wordStart == 0)
                    {
                        variant = wordStr.Substring(0, wordStart);
                    }
                    else
                    {
                        variant = wordStr.Substring(0, wordStart + 1);
                    }
                    variant = variant + alternative;
                    variant = variant + wordStr.Substring(wordEnd);
                    variants.Add(variant);
                }
                if (variants.Count() != 0)
                {
                    foreach (string candidate in variants)
                    {
                        // A variant may still hold a later slashed word. Each level removes at
                        // least one '/', so the recursion ends.
                        List<string> expanded = getWordList(candidate);
                        results.AddRange(expanded);
                    }
                }
                return results;
            }
            results.Add(wordStr);
            return results;
        }
        /// <summary>
        /// Expands optional parts written in round brackets. The first non-empty bracket group is
        /// either dropped or kept without its brackets, and both results are expanded again, so n
        /// groups give 2^n strings. "take (a) look" yields "take  look", with two spaces, and "take
        /// a look". A string without a bracket group returns as a one-item list.
        /// </summary>
        public List<string> getWordListEx(string wordStr)
        {
            string pattern1 = @"\(.+?\)";
            Regex regex = new Regex(pattern1);
            List<string> variants = new List<string>();
            List<string> results = new List<string>();
            MatchCollection mchs = regex.Matches(wordStr);
            if (mchs.Count > 0)
            {
                // Only the first match is used at each level. Later groups are handled by the
                // recursive calls, each of which sees one group fewer.
                Match mch = mchs[0];
                string variant = wordStr.Substring(0, mch.Index) + wordStr.Substring(mch.Index + mch.Length);
                variants.Add(variant);
                // Substring(1, Length - 2) strips the brackets from the matched text, so "(a)"
                // becomes "a".
                variant = wordStr.Substring(0, mch.Index) + mch.Value.Substring(1, mch.Length - 2) + wordStr.Substring(mch.Index + mch.Length);
                variants.Add(variant);
                if (variants.Count() != 0)
                {
                    foreach (string candidate in variants)
                    {
                        List<string> expanded = getWordListEx(candidate);
                        results.AddRange(expanded);
                    }
                }
                return results;
            }
            results.Add(wordStr);
            return results;
        }
        #endregion
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // Opens the category management window modally, with this window passed as wm.
            WordGroupTypeManage mangerWindow = new WordGroupTypeManage();
            mangerWindow.wm = this;
            mangerWindow.ShowDialog();
        }
    }
}
