/*
 * Shows sentence patterns from the service in a DataGrid and, for the selected row, that pattern's
 * example sentences in a rich text box. Loading and querying fetch PatternSent records and bind
 * their SentPattern objects to the grid. Choosing a row stores the pattern's examples in Y_data
 * and renders a paged view with T_pages and Current_page; it then clears that text and renders the
 * full list with modify and delete hyperlinks under each example. Each hyperlink carries the
 * sentence id in Tag. One click handler routes by link name to ModifyPattSent, which opens
 * AddPatternSent as a dialog, or to DelPattSent, which deletes and reruns the current query. Most
 * handlers log exceptions under className.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using WriteSysEntity.DB;

namespace WriteSys.WriteTeacher.CorpusManage
{
    /// <summary>
    /// PatternSentManage.xaml 的交互逻辑
    /// </summary>
    public partial class PatternSentManage : Window
    {
        /// <summary>
        /// Source name passed to WriteSysLog.PrintLog with each logged error.
        /// </summary>
        private const string className = "PatternSentManage.xmal.cs";
        private WriteSysService.WriteSysServiceClient myWriteSysService = null;

        /// <summary>
        /// Examples of the selected pattern, replaced on every selection change; the pager reads
        /// only this list.
        /// </summary>
        private List<PatternSent> Y_data = new List<PatternSent>();
        /// <summary>
        /// Records per page.
        /// </summary>
        private int P_ageNum = 10;
        /// <summary>
        /// Page count, set by PageRichLoad; 0 when Y_data is empty.
        /// </summary>
        private int T_pages;
        /// <summary>
        /// 1-based; PageRichLoad resets it and the page buttons keep it within 1..T_pages.
        /// </summary>
        private int Current_page = 1;

        public PatternSentManage()
        {
            InitializeComponent();
            myWriteSysService = WcfManager.GetWriteSysService();
        }
        
        /// <summary>
        /// 窗体加载
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                PatternSent[] pss = myWriteSysService.GetAllPatternSent();
                // Each returned record contributes its SentPattern as one grid row.
                List<SentPattern> sps = pss.Select(m => m.SentPattern).ToList();
                this.dgPatternSents.ItemsSource = sps;
            }
            catch(Exception ex)
            {
                WriteSysUtil.WriteSysLog.PrintLog(ex.Message, "Window_Loaded", className);
            }
        }

        /// <summary>
        /// 分页加载
        /// </summary>
        private void PageRichLoad()
        {
            // Ceiling division: 23 records give 23 / 10 = 2 with remainder 3, so 3 pages; 20
            // records give exactly 2; 0 records give 0.
            T_pages = Y_data.Count / P_ageNum;
            if (Y_data.Count % P_ageNum != 0)
                T_pages = T_pages + 1;

            // Every new data set starts again from the first page.
            Current_page = 1;
            SplitPages();
        }
        /// <summary>
        /// 翻页
        /// </summary>
        private void Button_Click(object sender, EventArgs e)
        {
            Button curBtn = sender as Button;
            // With one page or none, every page button does nothing.
            if (T_pages > 1)
            {
                // The button is identified by its XAML Name; an unknown name falls through to
                // default and is ignored.
                switch (curBtn.Name)
                {
                    case "btnFirstPage":
                        if (Current_page > 1)
                        {
                            Current_page = 1;
                            SplitPages();
                        }
                        break;
                    case "btnPreviousPage":
                        if (Current_page > 1)
                        {
                            Current_page--;
                            SplitPages();
                        }
                        break;
                    case "btnNextPage":

                        // Same as Current_page < T_pages; it stops Next on the last page.
                        if (Current_page + 1 <= T_pages)
                        {
                            Current_page++;
                            SplitPages();
                        }
                        break;
                    case "btnLastPage":
                        if (Current_page < T_pages)
                        {
                            Current_page = T_pages;
                            SplitPages();
                        }
                        break;
                    default:
                        break;
                }
            }
        }
        /// <summary>
        /// 设置页面
        /// </summary>
        private void SplitPages()
        {
            // The label reports the current page, the total record count and the page count, not
            // the count on this page.
            lbMsg.Text = string.Format("分页显示：当前第{0}页，共{1}条记录\t共：（{2}）页", Current_page, Y_data.Count, T_pages);
            // The previous page's text is removed before the new page is appended.
            rtbPatternSent.Document.Blocks.Clear();
            StringBuilder sp = new StringBuilder();

            int min_showNums = 0;
            int max_showNums = 0;
            //当为第一页时，起始数据=0，截止数据=一页数据
            if (Current_page == 1)
            {
                min_showNums = 0;
                max_showNums = P_ageNum;
                //当最大数据集超出数据时，将数据最大值赋给截至数据
                if (max_showNums > Y_data.Count)
                {
                    max_showNums = Y_data.Count;
                }
            }
            //当不为第一页时，起始数据=当前页数*一页数据-一页数据，截止数据=当前页数*一页数据
            if (Current_page > 1)
            {
                // Page 3 of 23 records: min = 3 * 10 - 10 = 20, max = 30, clipped below to 23, so
                // items 20 to 22 show. The first-page branch gives the same range as this formula.
                min_showNums = Current_page * P_ageNum - P_ageNum;
                max_showNums = Current_page * P_ageNum;
                //当最大数据集超出数据时，将数据最大值赋给截至数据
                if (max_showNums > Y_data.Count)
                {
                    max_showNums = Y_data.Count;
                }
            }
            //显示当前页的数据
            for (int i = min_showNums; i < max_showNums; i++)
            {
                // Numbering uses the index in Y_data, so it continues across pages (21, 22, 23 on
                // page 3).
                sp.Append(string.Format("{0}. {1}\n{2}\n\n",
                    (i + 1), Y_data[i].Sent, Y_data[i].Meaning));
            }
            //添加到rtbPatternSent富文本框中
            rtbPatternSent.AppendText(sp.ToString());
        }

        /// <summary>
        /// 使列成为自动序列
        /// </summary>
        private void dgPatternSents_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            // GetIndex is 0-based, so the header shows row numbers from 1.
            e.Row.Header = (e.Row.GetIndex() + 1);
        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void btnQuery_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The raw text of both boxes is passed as typed, even when empty.
                QueryMethod(this.txtContent.Text, this.txtMeaning.Text);
            }
            catch (Exception ex)
            {
                WriteSysUtil.WriteSysLog.PrintLog(ex.Message, "btnQuery_Click", className);
            }
        }

        public void QueryMethod(string content, string meaning)
        {
            try
            {
                PatternSent[] pss = myWriteSysService.GetPatternSentByStringCondition(content, meaning);
                List<SentPattern> sps = pss.Select(m => m.SentPattern).ToList();
                // Replacing ItemsSource rebuilds the grid, and the selection and the rows' headers
                // with it.
                this.dgPatternSents.ItemsSource = sps;
            }
            catch (Exception ex)
            {
                WriteSysUtil.WriteSysLog.PrintLog(ex.Message, "QueryMethod", className);
            }
        }

        /// <summary>
        /// PsId is a sentence id from a hyperlink Tag. When the service finds no record for it,
        /// nothing happens and no message is shown.
        /// </summary>
        private void DelPattSent(int PsId)
        {
            try
            {
                PatternSent ps = myWriteSysService.GetPatternSentById(PsId);
                if (ps != null)
                {
                    // Deletes by the id read from the fetched record.
                    bool flag = myWriteSysService.DelPatternSent(ps.SentPatternSentID);
                    if (flag)
                    {
                        // Reruns the last query text so the grid reflects the deletion before the
                        // message appears.
                        QueryMethod(this.txtContent.Text, this.txtMeaning.Text);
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
                WriteSysUtil.WriteSysLog.PrintLog(ex.Message, "btnDel_Click", className);
            }
        }

        /// <summary>
        /// Opens the editor as a modal dialog with IsModify 1 and XmalType 2, passing the current
        /// query text along. ShowDialog blocks until it closes; nothing here reloads the grid or
        /// the examples afterwards.
        /// </summary>
        private void ModifyPattSent(int PsId)
        {
            try
            {
                PatternSent ps = myWriteSysService.GetPatternSentById(PsId);
                if (ps != null)
                {
                    AddPatternSent addnew = new AddPatternSent();
                    addnew.myPatternSent = ps;
                    addnew.Owner = this;
                    addnew.patternSentContent = this.txtContent.Text;
                    addnew.patternSentMeaning = this.txtMeaning.Text;
                    addnew.IsModify = 1;
                    addnew.XmalType = 2;
                    addnew.Owner = this;
                    addnew.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                WriteSysUtil.WriteSysLog.PrintLog(ex.Message, "ModifyPattSent", className);
            }
        }

        private void btnDetail_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                PatternSent mpatternSent = this.dgPatternSents.SelectedItem as PatternSent;
                if (mpatternSent != null)
                {
                    AddPatternSent addnew = new AddPatternSent();
                    addnew.Owner = this;
                    addnew.patternSentContent = this.txtContent.Text;
                    addnew.patternSentMeaning = this.txtMeaning.Text;
                    addnew.myPatternSent = mpatternSent;
                    addnew.IsModify = 2;
                    addnew.Owner = this;
                    addnew.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                WriteSysUtil.WriteSysLog.PrintLog(ex.Message, "btnDetail_Click", className);
            }
        }

        private void dgPatternSents_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // SelectedItem is null when the selection is cleared, for example after
                // ItemsSource is replaced; the SentPatternID access then throws and the catch
                // ignores it.
                SentPattern sentPattern = this.dgPatternSents.SelectedItem as SentPattern;
                PatternSent[] patternSents1 = myWriteSysService.GetPatternSent(sentPattern.SentPatternID);
                Y_data = patternSents1.ToList();
                // PageRichLoad sets the label and renders the paged text. PatternSentData then
                // fetches the same examples again and clears the box, so the full hyperlinked list
                // is what shows until a page button is pressed.
                PageRichLoad();
                PatternSentData(sentPattern.SentPatternID);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// The service call sits outside the try, so its exceptions reach the caller.
        /// </summary>
        private void PatternSentData(int sentPatternID)
        {
            PatternSent[] pss = myWriteSysService.GetPatternSent(sentPatternID);
            this.rtbPatternSent.Document.Blocks.Clear();

            try
            {
                int i = 1;
                string paraTHead = string.Empty;
                // A null Sent, Meaning or Mem makes Trim throw. The catch then stops rendering, so
                // only the records before it appear.
                foreach (PatternSent cpp in pss)
                {
                    paraTHead = string.Format("{0}.例句:{1}", i, cpp.Sent.Trim());
                    this.rtbPatternSent.AppendText(paraTHead);
                    paraTHead = string.Format("\n解释:{0}",cpp.Meaning.Trim());
                    this.rtbPatternSent.AppendText(paraTHead);
                    paraTHead = string.Format("\n备注:{0}", cpp.Mem.Trim());
                    this.rtbPatternSent.AppendText(paraTHead);
                    // The hyperlink paragraph is a separate block placed after each record's text.
                    this.rtbPatternSent.Document.Blocks.Add(AddHyperlink(cpp.SentPatternSentID));
                    paraTHead = "";
                    i++;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Both links share one handler and differ only by Name, which
        /// hyperlink_MouseLeftButtonDown compares as a string, so the names here and there must
        /// match. Tag holds the id passed in.
        /// </summary>
        private System.Windows.Documents.Paragraph AddHyperlink(int questionID)
        {
            System.Windows.Documents.Run run = new System.Windows.Documents.Run("修改...");
            System.Windows.Documents.Hyperlink link1 = new System.Windows.Documents.Hyperlink(run);
            link1.Name = "btnUp";
            link1.Tag = questionID;
            link1.Foreground = Brushes.Blue;
            link1.MouseLeftButtonDown += new System.Windows.Input.MouseButtonEventHandler(hyperlink_MouseLeftButtonDown);

            System.Windows.Documents.Run run2 = new System.Windows.Documents.Run("删除...");
            System.Windows.Documents.Hyperlink link2 = new System.Windows.Documents.Hyperlink(run2);
            link2.Name = "btnDel";
            link2.Tag = questionID;
            link2.Foreground = Brushes.Blue;
            link2.MouseLeftButtonDown += new System.Windows.Input.MouseButtonEventHandler(hyperlink_MouseLeftButtonDown);

            var fullParagraph = new System.Windows.Documents.Paragraph
            {
                Inlines = { link1,"\t",link2 }
            };
            return fullParagraph;
        }

        private void hyperlink_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            try
            {
                // Only the first click is handled, so a double-click does not open or delete
                // twice.
                if (e.ClickCount == 1)
                {
                    System.Windows.Documents.Hyperlink hyl = sender as System.Windows.Documents.Hyperlink;
                    if (hyl != null)
                    {
                        if (hyl.Tag != null)
                        {
                            if (hyl.Name == "btnUp")
                            {
                                ModifyPattSent(Convert.ToInt32(hyl.Tag));
                            }
                            // The two names are distinct, so at most one branch runs for a link.
                            if (hyl.Name == "btnDel")
                            {
                                DelPattSent(Convert.ToInt32(hyl.Tag));
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                WriteSysUtil.WriteSysLog.PrintLog(ex.Message, "hyperlink_MouseLeftButtonDown", className);
            }

        }

    }
}
