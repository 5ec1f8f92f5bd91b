/*
 * Lets a user edit the ordered sections of one teaching exercise, where each section has a text
 * and a comma-separated keyword string. On load it fetches the stored sections for TeachExerId,
 * maps them to Member rows sorted by section number, and binds them to the grid. Each editing
 * button first calls RefreshMember to pull typed text out of the cells, changes memberData by
 * position, then rebinds and refreshes the grid. Submit replaces the stored set: it deletes the
 * old sections if any were loaded, then adds every row numbered 1..n in grid order. TeachExerId
 * has to be set before the window loads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using WriteSysUtil;
using WriteSysEntity.DB;
using WriteSys.WriteSysService;
using System.ServiceModel;

namespace WriteSys.WriteTeacher.ExerPractice
{
    /// <summary>
    /// ModifySection.xaml 的交互逻辑
    /// </summary>
    public partial class ModifySection : Window
    {
        /// <summary>
        /// Read by Window_Loaded and btnSubmit_Click; a value of zero or below leaves the grid
        /// empty, but submit still uses it for the delete and add calls.
        /// </summary>
        public int TeachExerId
        {
            get { return _TeachExerId; }
            set { _TeachExerId = value; }
        }

        /// <summary>
        /// Sections as loaded from the service; submit uses it only to decide whether a delete must
        /// come before the adds. It stays null when TeachExerId is not positive.
        /// </summary>
        private List<TeachExerSection> exerSection = null;
        /// <summary>
        /// The list bound to the grid, so its order is the displayed order and the submitted order;
        /// every editing handler replaces it with RefreshMember's result before changing it.
        /// </summary>
        public List<Member> memberData = new List<Member>();
        private int _TeachExerId;
        WriteSysService.WriteSysServiceClient myWriteSysService = null;
        public ModifySection()
        {
            InitializeComponent();
            myWriteSysService = WcfManager.GetWriteSysService();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            if (TeachExerId != 0 && TeachExerId > 0)
            {
                // Only positive ids reach this query, because the second test already covers the
                // first.
                exerSection = myWriteSysService.GetTeachExerSectionByTeachExerId(TeachExerId).ToList();
                if (exerSection != null && exerSection.Count() > 0)
                {
                    Member mb = null;
                    foreach (TeachExerSection bcg in exerSection)
                    {
                        mb = new Member();
                        // SectionId only drives the sort below; members rebuilt by RefreshMember
                        // no longer carry it.
                        mb.SectionId = Convert.ToInt32(bcg.SectionNum);
                        mb.SectionKey = bcg.SectionKey;
                        mb.SectionText = bcg.SectionText;
                        memberData.Add(mb);
                    }
                    // Sort by stored section number so the grid shows the saved order, e.g. stored
                    // numbers 3,1,2 display as 1,2,3.
                    memberData = memberData.OrderBy(p => p.SectionId).ToList();
                    dataGrid.ItemsSource = memberData;
                }
            }
        }

        /// <summary>
        /// Reads the text back from the cell text boxes, because a TextBox binding updates its
        /// source only on lost focus, so text still being typed is not yet in Member. The rebuilt
        /// items carry no SectionId. If reading a row throws, the working list is returned
        /// unchanged. Row virtualization is off in the XAML, so every row has cells to read.
        /// </summary>
        private List<Member> RefreshMember()
        {
            List<Member> newData = new List<Member>();
            try
            {
                // Rows are read in grid order, so the returned list keeps the displayed order.
                for (int i = 0; i < dataGrid.Items.Count; i++)
                {
                    Member pm = new Member();

                    //使用列索引0 查找该单元格
                    FrameworkElement cell = dataGrid.Columns[0].GetCellContent(dataGrid.Items[i]);
                    //查找列
                    DataGridTemplateColumn col = dataGrid.Columns[0] as DataGridTemplateColumn;
                    // FindName looks the name up inside this cell's template instance; a null
                    // result leaves SectionText null for this row.
                    TextBox control = col.CellTemplate.FindName("txtSectionText", cell) as TextBox;
                    if (control != null)
                    {
                        pm.SectionText = control.Text.Trim();
                    }
                    control = null;
                    cell = null;
                    col = null;

                    //使用列索引1 查找该单元格
                    cell = dataGrid.Columns[1].GetCellContent(dataGrid.Items[i]);
                    //查找列
                    col = dataGrid.Columns[1] as DataGridTemplateColumn;
                    control = col.CellTemplate.FindName("txtKeyWord", cell) as TextBox;
                    if (control != null)
                    {
                        pm.SectionKey = control.Text.Trim();
                    }
                    // A member is added for every row even when no text box was found, so the
                    // count matches dataGrid.Items and callers can reuse SelectedIndex as a list
                    // index.
                    newData.Add(pm);
                    
                }
            }
            catch (Exception)
            {
                return memberData;
            }
            return newData;
        }

        /// <summary>
        /// DataGrid绑定序号
        /// </summary>
        private void dataGrid_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            // Header is the 1-based position, e.g. the row at index 0 shows 1.
            e.Row.Header = e.Row.GetIndex() + 1;
        }
        private void btnSecInsert_Click(object sender, RoutedEventArgs e)
        {
            Member batchgen = new Member();
            // Refresh first so text typed in the current cell survives the rebind below.
            memberData = RefreshMember();
            try
            {
                batchgen.SectionText = "";
                batchgen.SectionKey = "";
                // Empty grid: the blank row becomes the only row and is selected.
                if (memberData.Count == 0)
                {
                    batchgen.SectionId = 1;
                    memberData.Add(batchgen);
                    dataGrid.ItemsSource = memberData;
                    dataGrid.Items.Refresh();
                    dataGrid.SelectedIndex = 0;
                }
                else
                {
                    if (dataGrid.SelectedIndex != -1)
                    {
                        // The blank row goes at the selected index and pushes the selected row
                        // down, e.g. selected index 2 puts the blank at 2 and the old row at 3.
                        memberData.Insert(dataGrid.SelectedIndex, batchgen);
                        dataGrid.ItemsSource = memberData;
                        dataGrid.Items.Refresh();

                        // SelectedIndex is read again after the refresh; if it is not 0 it moves
                        // up one row, and at 0 it is assigned to itself and stays.
                        if (dataGrid.SelectedIndex == 0)
                        {
                            dataGrid.SelectedIndex = dataGrid.SelectedIndex;
                        }
                        else
                        {
                            dataGrid.SelectedIndex = dataGrid.SelectedIndex - 1;
                        }
                    }
                    else
                    {
                                // With nothing selected, the blank row goes at the top and is
                                // selected.
                                memberData.Insert(0, batchgen);
                                dataGrid.ItemsSource = memberData;
                                dataGrid.Items.Refresh();
                                dataGrid.SelectedIndex = 0;
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        private void btnSecDel_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The index is taken before RefreshMember; since that keeps the row count,
                // RemoveAt(i) removes the selected row.
                int i = dataGrid.SelectedIndex;
                if (i >= 0)
                {
                    memberData = RefreshMember();
                    memberData.RemoveAt(i);
                    dataGrid.ItemsSource = memberData;
                    // Selection moves to the row above; deleting the first row gives -1, which
                    // clears the selection.
                    dataGrid.SelectedIndex = i - 1;
                    dataGrid.Items.Refresh();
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
                int i = dataGrid.SelectedIndex;
                // i > 0 excludes the top row and the no-selection value -1.
                if (i > 0)
                {
                    memberData = RefreshMember();
                    // Swaps the row with the one above and the selection follows it, e.g. A,B,C
                    // with B at index 1 becomes B,A,C with B selected at index 0.
                    Member wc = memberData.ElementAt(i);
                    memberData.RemoveAt(i);
                    memberData.Insert(i - 1, wc);
                    dataGrid.ItemsSource = memberData;
                    dataGrid.SelectedIndex = i - 1;
                    dataGrid.Items.Refresh();
                }
            }
            catch (Exception)
            {
            }
        }

        private void btnDown_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                int i = dataGrid.SelectedIndex;
                // The last row (i equal to Count - 1) fails this test and is left in place.
                if (i < dataGrid.Items.Count - 1)
                {
                    memberData = RefreshMember();
                    Member wc = memberData.ElementAt(i);
                    memberData.RemoveAt(i);
                    // e.g. A,B,C with A at index 0 becomes B,A,C with A selected at index 1.
                    memberData.Insert(i + 1, wc);
                    dataGrid.ItemsSource = memberData;
                    dataGrid.SelectedIndex = i + 1;
                    dataGrid.Items.Refresh();
                }
            }
            catch (Exception)
            {
            }
        }

        private void btnSubmit_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Section numbers are written from 1 in grid order, so stored SectionNum values
                // run 1..n with no gaps, whatever numbers were loaded.
                int i = 1;
                bool isSubmit = false;
                bool isDelete = true;
                // Pull the text still in the cells so it is what gets submitted.
                memberData = RefreshMember();
                if (memberData.Count > 0)
                {
                    // The delete only runs if sections were loaded; isDelete starts true, so an
                    // exercise without sections goes straight to the adds.
                    if (exerSection != null && exerSection.Count > 0)
                    {
                        // If the delete returns false, no section is added, isSubmit stays false
                        // and the failure message is shown.
                        isDelete = myWriteSysService.DeleteTeachExerSectionByExerId(TeachExerId);
                    }
                    if (isDelete)
                    {
                        // Seeded true for the && chain below. Because the service call is on the
                        // left of &&, every row is still sent after an earlier add fails, and rows
                        // already added stay stored.
                        isSubmit = true;
                        foreach (Member mem in memberData)
                        {
                            TeachExerSection te = new TeachExerSection();
                            te.SectionNum = i;
                            te.SectionText = mem.SectionText;
                            te.SectionKey = mem.SectionKey;
                            te.TeachExerId = TeachExerId;
                            // Any failed add makes the whole submit fail below.
                            isSubmit = myWriteSysService.AddTeachExerSection(te) && isSubmit;
                            i++;
                        }
                        i = 1;
                    }
                    if (isSubmit)
                    {
                        System.Windows.MessageBox.Show("修改成功！");
                        this.Close();
                    }
                    else
                    {
                        System.Windows.MessageBox.Show("修改失败！");
                    }
                }
                else
                {
                    // Empty grid: every stored section for the id is deleted, even when none were
                    // loaded. If the delete returns false, no message appears and the window stays
                    // open.
                    isDelete = myWriteSysService.DeleteTeachExerSectionByExerId(TeachExerId);
                    if (isDelete)
                    {
                        System.Windows.MessageBox.Show("修改成功！");
                        this.Close();
                    }
                }
            }
            catch (Exception)
            {
                // An exception from RefreshMember or any service call lands here, and deletes or
                // adds already done are not undone.
                System.Windows.MessageBox.Show("修改失败！");
            }
        }

        /// <summary>
        /// Appends the text selected in a row's section text box to the same row's keyword box,
        /// separated by a comma.
        /// </summary>
        private void miChoose_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                MenuItem mi = sender as MenuItem;
                Member kp = dataGrid.SelectedItem as Member;
                memberData = RefreshMember();
                int rowIndex = dataGrid.SelectedIndex;
                //根据指定的索引获得当前索引行对象
                DataGridRow currentRow = dataGrid.ItemContainerGenerator.ContainerFromIndex(rowIndex) as DataGridRow;
                if (currentRow == null)
                {
                    //刷新行容器（这一步需要比较耗性能，当行容器被释放的时候刷新才执行的，所以一般不这样做）
                    dataGrid.UpdateLayout();
                    //使指定的行滚动到视图中
                    dataGrid.ScrollIntoView(dataGrid.Items[rowIndex]);
                    currentRow = (DataGridRow)dataGrid.ItemContainerGenerator.ContainerFromIndex(rowIndex);
                }

                //查找拥有文本框的单元格
                FrameworkElement cell = dataGrid.Columns[0].GetCellContent(dataGrid.Items[rowIndex]);
                //获得该模板列
                DataGridTemplateColumn col = dataGrid.Columns[0] as DataGridTemplateColumn;
                //获得文本框对象
                TextBox control = col.CellTemplate.FindName("txtSectionText", cell) as TextBox;

                //查找拥有文本框的单元格
                FrameworkElement cell2 = dataGrid.Columns[1].GetCellContent(dataGrid.Items[rowIndex]);
                //获得该模板列
                DataGridTemplateColumn col2 = dataGrid.Columns[1] as DataGridTemplateColumn;
                //获得文本框对象
                TextBox control2 = col2.CellTemplate.FindName("txtKeyWord", cell2) as TextBox;
                // Appends only when text is selected, e.g. keyword "spring" with selection "rain"
                // becomes "spring,rain", and an empty keyword becomes just "rain".
                if (!string.IsNullOrEmpty(control.SelectedText))
                {
                    if (string.IsNullOrEmpty(control2.Text))
                        control2.Text += control.SelectedText;
                    else
                        control2.Text = control2.Text + "," + control.SelectedText;
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Adds a blank row at the end after saving typed text; the selection is not changed.
        /// </summary>
        private void btnSecAdd_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Member kp = new Member();
                memberData = RefreshMember();
                kp.SectionText = "";
                kp.SectionKey = "";
                memberData.Add(kp);
                dataGrid.ItemsSource = memberData;
                dataGrid.Items.Refresh();
            }
            catch (Exception)
            {
            }
        }
    }

}
