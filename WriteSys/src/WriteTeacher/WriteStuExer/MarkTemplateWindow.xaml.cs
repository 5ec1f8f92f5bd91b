/*
 * Window for adding, editing, deleting and paging through marking templates via the WCF service
 * client. Every change and every page move goes through Binding. Binding refetches the whole list
 * for the teaId in settings, writes the page count into tbkTotal and the current page into
 * tbkCurrentsize, then shows one slice in dgModels. The paging buttons read those two text blocks
 * back as their only paging state. Editing takes two steps: btnModifyModel_Click stores the
 * selected row in selectMT and copies its content into the text box, then btnModify_Click saves
 * the edited text onto that same object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using WriteSysEntity.DB;
using WriteSys.WriteSysService;
using System.Windows.Interop;
using System.ServiceModel;
using System.Windows.Media.Animation;

namespace WriteSys.WriteTeacher.WriteStuExer
{
    /// <summary>
    /// MarkTemplateWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MarkTemplateWindow : Window
    {

        WriteSysServiceClient myWriteSysService = null;
        /// <summary>
        /// Template picked by btnModifyModel_Click; btnModify_Click saves only while it is
        /// non-null, and a successful save does not reset it.
        /// </summary>
        MarkingTemplate selectMT = null;
        /// <summary>
        /// Passed as the page size to every Binding call in this window.
        /// </summary>
        public int NUM = 15;//每页显示15条记录
        public MarkTemplateWindow()
        {
            InitializeComponent();
            // One client is created here and reused by every handler for all service calls.
            myWriteSysService = WcfManager.GetWriteSysService();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                Binding(NUM, 1);
            }
            catch (Exception ex)
            {
                WriteSysUtil.WriteSysLog.PrintLog(ex.Message, "Window_Loaded", "MarkTemplateWindow.xmal.cs");
            }
        }

        private void dgModels_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            // GetIndex counts within the current page's items, so row numbers restart at 1 on each
            // page.
            e.Row.Header = e.Row.GetIndex() + 1;
        }

        private void btnAddModel_Click(object sender, RoutedEventArgs e)
        {
            // Only an exactly empty box is rejected here; the name is trimmed afterwards.
            if (txtModelContent.Text == "")
            {
                System.Windows.MessageBox.Show("模板名称不能为空！");
                return;
            }
            // CheckIfRepeat runs inside the try, so its exceptions are logged by this
            // handler.
            try
            {
                // A true result from the duplicate check stops before any template is built or
                // inserted.
                bool flag = myWriteSysService.CheckIfRepeat(txtModelContent.Text.Trim());
                if (flag)
                {
                    System.Windows.MessageBox.Show("该模板已存在！");
                    return;
                }
                MarkingTemplate markTemplate = new MarkingTemplate();
                markTemplate.MarkingTemplateContent = txtModelContent.Text.ToString().Trim();
                markTemplate.ModifyDate = DateTime.Now;
                // Uses the same teaId that Binding filters on, so the new template shows up in
                // this window's list.
                markTemplate.SysUserId = WriteSys.Properties.Settings.Default.teaId;
                bool isOK = myWriteSysService.InsertMarkTemplate(markTemplate);
                if (isOK)
                {
                    System.Windows.MessageBox.Show("添加成功！");
                    // Reloads page 1 and clears the box only on success, so a failed add keeps the
                    // typed text.
                    Binding(NUM, 1);
                    txtModelContent.Text = "";
                }
                else
                {
                    System.Windows.MessageBox.Show("添加失败！");
                }
            }
            catch (System.Exception ex)
            {
                WriteSysUtil.WriteSysLog.PrintLog(ex.Message, "btnAddModel_Click", "MarkTemplateWindow.xmal.cs");
            }

        }

        private void btnDelModel_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                MarkingTemplate article = dgModels.SelectedItem as MarkingTemplate;
                // With no selected row the click does nothing and shows no message.
                if (article!= null)
                {
                    bool isOK = myWriteSysService.DeleteMarkTemplate(article.MarkingTemplateId);
                    if (isOK)
                    {
                      
                            // Reloads from page 1 before the modal message box, so the deleted row
                            // is already gone when the message appears.
                            Binding(NUM, 1);
                            System.Windows.MessageBox.Show("删除成功！");
                        
                    }
                    else
                    {
                        System.Windows.MessageBox.Show("删除失败！");
                    }
                }
            }
            catch (System.Exception ex)
            {
                WriteSysUtil.WriteSysLog.PrintLog(ex.Message, "btnDelModel_Click", "MarkTemplateWindow.xmal.cs");
            }
        }

        private void btnModify_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Does nothing until btnModifyModel_Click has picked a template.
                if (selectMT != null)
                {
                    if (txtModelContent.Text == "")
                    {
                        System.Windows.MessageBox.Show("模板名称不能为空!");
                        return;
                    }
                    // The new content and date are written onto the selected object itself before
                    // the service call.
                    selectMT.MarkingTemplateContent = txtModelContent.Text.Trim().ToString();
                    selectMT.ModifyDate= DateTime.Now;
                    bool isOK = myWriteSysService.UpdateMarkTemplate(selectMT);
                    if (isOK)
                    {
                        Binding(NUM, 1);
                        System.Windows.MessageBox.Show("修改成功！");
                    }
                    else
                    {
                       System.Windows.MessageBox.Show("修改失败！");
                    }
                }
            }
            catch (System.Exception ex)
            {
                WriteSysUtil.WriteSysLog.PrintLog(ex.Message, "btnModify_Click", "MarkTemplatewindow.xmal.cs");
            }
        }

        private void btnModifyModel_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Re-reads the selection on every click; with nothing selected, selectMT becomes
                // null, which also makes btnModify_Click do nothing.
                selectMT = dgModels.SelectedItem as MarkingTemplate;
                if (selectMT != null)
                {
                    txtModelContent.Text = selectMT.MarkingTemplateContent.ToString();
                }
                else
                {
                    txtModelContent.Text = "";
                }
            }
            catch (System.Exception ex)
            {
                WriteSysUtil.WriteSysLog.PrintLog(ex.Message, "btnDelModel_Click", "ModelManage.xmal.cs");
            }
        }
        private void btnUp_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The current page is parsed back from the text block that Binding wrote; any
                // parse failure is swallowed.
                int currentSize = int.Parse(tbkCurrentsize.Text);
                if (currentSize > 1)
                {
                    Binding(NUM, currentSize - 1);
                }
            }
            catch (System.Exception ex)
            {
            }
        }
        private void btnNext_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                int total = int.Parse(tbkTotal.Text);
                int currentSize = int.Parse(tbkCurrentsize.Text);
                // Moves forward only while below the page count; with zero records tbkTotal is 0,
                // so nothing happens.
                if (currentSize < total)
                {
                    Binding(NUM, currentSize + 1);
                }
            }
            catch (Exception ex)
            {
            }
        }

        private void btnGo_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                int currentSize = int.Parse(tbxPageNum.Text);
                int total = int.Parse(tbkTotal.Text);
                // Page numbers outside 1..total are ignored; non-numeric input makes int.Parse
                // throw, and the catch falls back to page 1.
                if (currentSize >= 1 && currentSize <= total)
                {
                    Binding(NUM, currentSize);
                }
            }
            catch (Exception ex)
            {
                Binding(NUM, 1);
            }
        }

        public void Binding(int number, int currentSize)//number--每页显示几条，currentSize--当前页   
        {
            try
            {
                List<MarkingTemplate> templlist = new List<MarkingTemplate>();
                // The full list is fetched on every call and paged in memory.
                templlist = myWriteSysService.GetMarkingTemplateByTeaId(WriteSys.Properties.Settings.Default.teaId).ToList();
                int System_Count = templlist.Count();//总记录数
                int totalSize = 0;//总页数
                // Page count rounds up: 31 records with number 15 gives 31/15 = 2 plus 1 = 3
                // pages, while 30 records gives exactly 2.
                if (System_Count % number == 0)
                {
                    totalSize = System_Count / number;
                }
                else
                {
                    totalSize = System_Count / number + 1;
                }
                tbkTotal.Text = totalSize.ToString();
                // currentSize is written as given, without being clamped to totalSize.
                tbkCurrentsize.Text = currentSize.ToString();
                // Take then Skip keeps records number*(currentSize-1) through
                // number*currentSize-1. For example, page 3 of 31 records: Take(45) yields all 31,
                // and Skip(30) leaves only the last one.
                templlist = templlist.Take(number * currentSize).Skip(number * (currentSize - 1)).ToList();
                dgModels.ItemsSource = templlist;

            }
            catch (System.Exception ex)
            {
                WriteSysUtil.WriteSysLog.PrintLog(ex.Message, "Binding", "MarkTemplateWindow.xmal.cs");
                // On any failure the grid is emptied; the page text blocks keep whatever was
                // written before the exception.
                dgModels.ItemsSource = new List<MarkingTemplate>();
            }
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            // Only clears the text; selectMT stays set, so a later modify still targets the
            // previously picked template.
            txtModelContent.Text = "";
        }
    }
}
