/*
 * A window for editing an ordered list of outline sections, each with text and keywords, in a
 * DataGrid, and then saving that list once for each id in TeachExerIdList. memberData is the
 * working list shown in the grid. Each editing handler first rebuilds it through RefreshMember
 * from the text boxes inside the grid cells, so the list matches what is currently displayed. The
 * handler then changes the list, assigns it again as DataContext and refreshes the grid.
 * Submitting requires every row to have both fields filled, and on success it closes this window
 * and its owner. If the window closes without a successful submit, Window_Closing deletes every id
 * in TeachExerIdList, so the caller must set that list before the window can submit or close
 * cleanly.
 */
using WriteSysUtil;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.ComponentModel;
using WriteSysEntity.DB;

namespace WriteSys.WriteTeacher.ExerPractice
{
    /// <summary>
    /// TeachExerSection.xaml 的交互逻辑
    /// </summary>
    public partial class TeachExerSectionWindow : Window
    {
        public int TeachExerId { get; set; }
        /// <summary>
        /// One copy of the outline is saved per id here, and the same ids are passed to
        /// DeleteTeachExer if the window closes without a successful submit.
        /// </summary>
        public List<int> TeachExerIdList { get; set; }
        /// <summary>
        /// Used only as text passed to YMessageBox.Show after a successful submit.
        /// </summary>
        public int ExerId { get; set; }

        /// <summary>
        /// Replaced, not edited in place, by each call to RefreshMember, so references held to its
        /// old Member objects go stale.
        /// </summary>
        public List<Member> memberData = new List<Member>();
        private WriteSysService.WriteSysServiceClient myWriteSysService = null;

        /// <summary>
        /// 是否添加成功
        /// </summary>
        private bool isAddOk = false;

        public TeachExerSectionWindow()
        {
            InitializeComponent();

            this.myWriteSysService = WcfManager.GetWriteSysService();

        }

        /// <summary>
        /// 序号
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGrid_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            // Headers show 1-based positions, so the first row reads 1.
            e.Row.Header = e.Row.GetIndex() + 1;
        }

        /// <summary>
        /// 插入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSecInsert_Click(object sender, RoutedEventArgs e)
        {
            // New rows start with empty text and keys. Only a row added to an empty list gets a
            // SectionId, and RefreshMember does not carry SectionId over.
            memberData = RefreshMember();
            Member myMember = new Member();
            try
            {
                myMember.SectionText = "";
                myMember.SectionKey = "";
                if (memberData.Count == 0)
                {
                    myMember.SectionId = 1;//写入ID
                    memberData.Add(myMember);
                    dataGrid.DataContext = memberData;
                    dataGrid.Items.Refresh();
                    dataGrid.SelectedIndex = 0;
                    return;
                }
                if (dataGrid.SelectedIndex != -1)
                {
                    // The blank row goes before the selected one. For example, with index 2
                    // selected, the blank row takes index 2 and the old row moves to index 3.
                    memberData.Insert(dataGrid.SelectedIndex, myMember);
                    dataGrid.DataContext = memberData;
                    dataGrid.Items.Refresh();
                    if (dataGrid.SelectedIndex == 0)
                    {
                        dataGrid.SelectedIndex = dataGrid.SelectedIndex;
                    }
                    else
                    {
                        dataGrid.SelectedIndex = dataGrid.SelectedIndex - 1;
                    }
                    return;
                }
                else
                {
                    // With rows present but none selected, the blank row is appended and the
                    // selection moves to the new last row.
                    memberData.Add(myMember);
                    dataGrid.DataContext = memberData;
                    dataGrid.Items.Refresh();
                    dataGrid.SelectedIndex = dataGrid.Items.Count - 1;
                    return;
                }
            }
            catch (Exception)
            { }
        }
        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSecDel_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                int id = dataGrid.SelectedIndex;
                // The selection moves to the row above the deleted one. Deleting index 0 sets
                // SelectedIndex to -1, which leaves nothing selected.
                if (id >= 0)
                {
                    memberData = RefreshMember();
                    memberData.RemoveAt(id);                    
                    dataGrid.DataContext = memberData;
                    dataGrid.SelectedIndex = id - 1;
                    dataGrid.Items.Refresh();
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// 上移
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnUp_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                int id = dataGrid.SelectedIndex;
                // The first row cannot move up. For example, index 3 is removed and reinserted at
                // 2, and the selection follows it.
                if (id > 0)
                {
                    memberData = RefreshMember();

                    Member temp = memberData.ElementAt<Member>(id);
                    memberData.RemoveAt(id);
                    memberData.Insert(id - 1, temp);

                    dataGrid.DataContext = memberData;
                    dataGrid.SelectedIndex = id - 1;
                    dataGrid.Items.Refresh();
                }
            }
            catch (Exception)
            { }
        }
        /// <summary>
        /// 下移
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDown_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                int id = dataGrid.SelectedIndex;
                // The last row cannot move down. The bound is taken from the grid's item count, so
                // it relies on the grid and memberData having the same length.
                if (id >= 0 && id < dataGrid.Items.Count - 1)
                {
                    memberData = RefreshMember();

                    Member temp = memberData.ElementAt<Member>(id);
                    memberData.RemoveAt(id);
                    memberData.Insert(id + 1, temp);

                    dataGrid.DataContext = memberData;
                    dataGrid.SelectedIndex = id + 1;
                    dataGrid.Items.Refresh();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 刷新窗口中的数据
        /// </summary>
        private List<Member> RefreshMember()
        {
            // Reads text from each row's cell text boxes rather than from the bound Member
            // objects, trimming both fields. Returns new Member objects, so SectionId is not
            // carried over, and a field whose text box is not found stays unset. If a row throws,
            // the working list is returned unchanged.
            List<Member> myModuleSettingList = new List<Member>();
            try
            {
                for (int i = 0; i < dataGrid.Items.Count; i++)
                {
                    Member myModuleSetting = new Member();
                    // A virtualized row has no cell content until it is generated.
                    if (dataGrid.ItemContainerGenerator.ContainerFromIndex(i) == null)
                    {
                        dataGrid.UpdateLayout();
                        dataGrid.ScrollIntoView(dataGrid.Items[i]);
                    }
                    // Columns 0 and 1 must be template columns whose templates contain text boxes
                    // named txtSectionText and txtSel. If either is not a template column, the
                    // cast yields null and the catch returns the old memberData.
                    FrameworkElement myElement = dataGrid.Columns[0].GetCellContent(dataGrid.Items[i]);
                    DataGridTemplateColumn dataTemplate = dataGrid.Columns[0] as DataGridTemplateColumn;
                    string templateName = "txtSectionText";

                    TextBox tbTempSquare = dataTemplate.CellTemplate.FindName(templateName, myElement) as TextBox;
                    if (tbTempSquare != null)
                    {
                        myModuleSetting.SectionText = tbTempSquare.Text.Trim();
                    }
                    tbTempSquare = null;
                    myElement = null;
                    dataTemplate = null;

                    myElement = dataGrid.Columns[1].GetCellContent(dataGrid.Items[i]);
                    dataTemplate = dataGrid.Columns[1] as DataGridTemplateColumn;
                    templateName = "txtSel";

                    tbTempSquare = dataTemplate.CellTemplate.FindName(templateName, myElement) as TextBox;
                    if (tbTempSquare != null)
                    {
                        myModuleSetting.SectionKey = tbTempSquare.Text.Trim();
                    }

                    myModuleSettingList.Add(myModuleSetting);
                }
            }
            catch (Exception)
            {
                return memberData;
            }
            return myModuleSettingList;
        }

        /// <summary>
        /// 添加写作提纲
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSubmit_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Numbering restarts at 1 for each id. For example, three rows and two ids make
                // six service calls, numbered 1, 2, 3 and then 1, 2, 3 again.
                int sectionNum = 1;
                bool isAdd = false;
                bool hasFailed = false;
                bool isSpace = false;
                memberData = RefreshMember();
                //检查提纲数据是否为空
                if (memberData.Count > 0)
                {
                    foreach (Member myMember in memberData)
                    {
                        // A field left null because its text box was not found also counts as
                        // empty, and a single empty field blocks the whole submit.
                        if (string.IsNullOrEmpty(myMember.SectionText))
                        {
                            isSpace = true;
                        }
                        if (string.IsNullOrEmpty(myMember.SectionKey))
                        {
                            isSpace = true;
                        }
                    }
                    if (isSpace)
                    {
                        MessageBox.Show("请添加相应的信息!");
                        return;
                    }
                    #region 添加提纲
                    // If TeachExerIdList is null, the resulting exception is caught below and the
                    // user sees 添加失败！.
                    for (int i = 0; i < TeachExerIdList.Count; i++)
                    {
                        foreach (Member myMember in memberData)
                        {
                            TeachExerSection myExerSection = new TeachExerSection();
                            myExerSection.SectionNum = sectionNum;
                            myExerSection.SectionText = myMember.SectionText;
                            myExerSection.SectionKey = myMember.SectionKey;
                            myExerSection.TeachExerId = TeachExerIdList[i];
                            // Any failed call makes the whole submission fail below.
                            isAdd = myWriteSysService.AddTeachExerSection(myExerSection);
                            if (!isAdd) hasFailed = true;
                            sectionNum++;
                        }
                        sectionNum = 1;
                    }
                    if (hasFailed) isAdd = false;
                    #endregion
                }
                else
                {
                    MessageBox.Show("请添加相应的信息!");
                    return;
                }

                // On failure isAddOk stays false, so closing the window later still calls
                // DeleteTeachExer for each id.
                if (isAdd)
                {
                    YMessageBox.Show(ExerId.ToString());
                    // This must be set before either Close call, because closing this window runs
                    // Window_Closing, which would otherwise delete the ids that were just saved.
                    isAddOk = true;
                    // The owner must be a non-null AddExerPractice; otherwise the exception is
                    // caught below, which shows 添加失败！, and neither window closes.
                    AddExerPractice myAdd = (AddExerPractice)this.Owner;
                    myAdd.Close();
                    this.Close();
                }
                else
                {
                    MessageBox.Show("添加失败！");
                }
            }
            catch (Exception)
            {
                MessageBox.Show("添加失败！");
            }
        }
        /// <summary>
        /// 写入关键词
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void miChoose_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                MenuItem menuItem = sender as MenuItem;
                Member myMember = dataGrid.SelectedItem as Member;
                memberData = RefreshMember();
                // With no row selected the index is -1, so Items[-1] throws, the exception is
                // swallowed, and nothing changes.
                int id = dataGrid.SelectedIndex;

                // The row is looked up and, if it has not been generated yet, scrolled into view,
                // so that its cells exist before GetCellContent reads them.
                DataGridRow row = dataGrid.ItemContainerGenerator.ContainerFromIndex(id) as DataGridRow;
                if (row == null)
                {
                    dataGrid.UpdateLayout();
                    dataGrid.ScrollIntoView(dataGrid.Items[id]);
                    row = (DataGridRow)dataGrid.ItemContainerGenerator.ContainerFromIndex(id);
                }
                /*第一列*/
                FrameworkElement myElement = dataGrid.Columns[0].GetCellContent(dataGrid.Items[id]);
                DataGridTemplateColumn dataTemplate = dataGrid.Columns[0] as DataGridTemplateColumn;
                string templateName = "txtSectionText";
                TextBox myTextBox = dataTemplate.CellTemplate.FindName(templateName, myElement) as TextBox;

                /*第二列*/
                FrameworkElement myElement1 = dataGrid.Columns[1].GetCellContent(dataGrid.Items[id]);
                DataGridTemplateColumn dataTemplate1 = dataGrid.Columns[1] as DataGridTemplateColumn;
                string templateName1 = "txtSel";
                TextBox myTextBox1 = dataTemplate1.CellTemplate.FindName(templateName1, myElement1) as TextBox;

                // The text selected in the section box is appended to the keyword box, with a
                // comma once the keyword box has text. For example, keywords "a" with "b" selected
                // become "a,b". An empty selection changes nothing.
                if (!string.IsNullOrEmpty(myTextBox.SelectedText))
                {

                    if (string.IsNullOrEmpty(myTextBox1.Text))
                        myTextBox1.Text = myTextBox1.Text + myTextBox.SelectedText;
                    else
                        myTextBox1.Text = myTextBox1.Text + "," + myTextBox.SelectedText;
                }

            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 添加提纲
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSecAdd_Click(object sender, RoutedEventArgs e)
        {

            // Unlike insert, this always appends the new row at the end and leaves the selection
            // as it is.
            Member myModuleSetting = new Member();
            try
            {
                memberData = RefreshMember();

                myModuleSetting.SectionText = "";
                myModuleSetting.SectionKey = "";



                memberData.Add(myModuleSetting);
                dataGrid.DataContext = memberData;

                dataGrid.Items.Refresh();
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// 如果没有添加，则删除数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Window_Closing(object sender, CancelEventArgs e)
        {
            try
            {
                // This runs on every close, including after a failed submit. Because the loop is
                // inside the try, a service exception stops the remaining deletes, and the close
                // is never cancelled.
                if (!isAddOk)
                {
                    foreach (int i in TeachExerIdList)
                    {
                        myWriteSysService.DeleteTeachExer(i);
                    }
                }
            }
            catch (Exception)
            { }
        }
    }
}
