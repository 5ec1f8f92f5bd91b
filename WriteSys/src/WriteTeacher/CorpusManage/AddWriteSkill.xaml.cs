/*
 * A window that adds a new writing-skill entry (title plus plain-text content), edits an existing
 * one, or shows one read-only, through the service client from WcfManager. The caller sets
 * IsModify, and for edit or view also oldWriteSkill, before showing it. Window_Loaded reads these
 * to pick the mode and fill the fields. A successful edit also asks the owner window to rerun its
 * query with m_Title and m_Content. Exceptions in the handlers are logged through WriteSysLog, and
 * the service's bool result picks the message shown.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using WriteSysEntity.DB;
using WriteSysUtil;

namespace WriteSys.WriteTeacher.CorpusManage
{
    /// <summary>
    /// AddWriteSkill.xaml 的交互逻辑
    /// </summary>
    public partial class AddWriteSkill : Window
    {
        /// <summary>
        /// Mode flag read only in Window_Loaded, so it must be set before the window loads: 1 is
        /// edit, 2 is view-only, and any other value, including the default 0, is add.
        /// </summary>
        public int IsModify { get; set; }
        public WriteSkill oldWriteSkill = null;//被修改的对象

        /// <summary>
        /// Kept only so a successful edit can pass the same title and content query back to the
        /// owner's QueryMethod.
        /// </summary>
        public string m_Title { get; set; }//查询时标题
        public string m_Content { get; set; }//查询时内容

        WriteSys.WriteSysService.WriteSysServiceClient myWriteSysService = null;

        public AddWriteSkill()
        {
            this.InitializeComponent();

            myWriteSysService = WcfManager.GetWriteSysService();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                if (IsModify == 1)
                {
                    btnAdd.Visibility = Visibility.Hidden;//添加按钮不可见
                    btnModify.Visibility = Visibility.Visible;//修改按钮可见
                    if (oldWriteSkill != null)
                    {
                        //显示预览
                        InitWriteSkillInfo();
                    }
                }
                else if (IsModify == 2)
                {
                    btnAdd.Visibility = Visibility.Hidden;//添加按钮不可见
                    btnModify.Visibility = Visibility.Hidden;//修改按钮不可见

                    InitWriteSkillInfo();

                    // Both editors become read-only after being filled. With both buttons hidden,
                    // this window can then only show the entry and be closed.
                    rtbContent.IsReadOnly = true;
                    txtTitle.IsReadOnly = true;
                }
                else
                {
                    btnAdd.Visibility = this.Visibility;//添加按钮可见
                    // Collapsed rather than Hidden, so the unused button takes no layout space.
                    btnModify.Visibility = Visibility.Collapsed;//修改按钮不可见
                }
            }
            catch (Exception ex)
            {

            }
        }

        private void InitWriteSkillInfo()
        {
            try
            {
                // Any exception while filling the fields is logged, and the fields keep whatever
                // they already had.
                rtbContent.AppendText(oldWriteSkill.WriteSkillContent);
                txtTitle.Text = oldWriteSkill.WriteSkillTitle;
            }
            catch (Exception e)
            {
                 WriteSysLog.PrintLog(e.Message,"InitWriteSkillInfo","AddWriteSkill.xaml");
            }
        }
      
        private void btnAdd_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The range spans the whole FlowDocument, so Text is the plain text of every
                // paragraph with formatting dropped and paragraph breaks as newlines.
                TextRange textRange = new TextRange(rtbContent.Document.ContentStart, rtbContent.Document.ContentEnd);
                WriteSkill wtSkill = new WriteSkill();
                wtSkill.WriteSkillTitle = txtTitle.Text;
                wtSkill.WriteSkillContent = textRange.Text;

                bool bl = myWriteSysService.AddWriteSkill(wtSkill);
                if (bl)
                {
                    MessageBox.Show("添加写作格式成功！");
                }
                else
                {
                    MessageBox.Show("添加写作格式失败！");
                }
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "btnAdd_Click", "AddWriteSkill.xaml");
            }
        }

        private void btnModify_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // With no oldWriteSkill set, the click does nothing.
                if (oldWriteSkill != null)
                {
                    TextRange textRange = new TextRange(rtbContent.Document.ContentStart, rtbContent.Document.ContentEnd);
                    // The edits are written into the caller's object before the service call, so
                    // that object holds the new text whatever the service returns.
                    oldWriteSkill.WriteSkillTitle = txtTitle.Text;
                    oldWriteSkill.WriteSkillContent = textRange.Text;

                    bool bl = myWriteSysService.UpdateWriteSkill(oldWriteSkill);
                    if (bl)
                    {
                        WriteSkillManage wsm = new WriteSkillManage();
                        // The owner must be a WriteSkillManage. Otherwise the cast throws and the
                        // catch logs it, so no success message appears even though the update
                        // already went through.
                        wsm = (WriteSkillManage)this.Owner;
                        wsm.QueryMethod(this.m_Title, this.m_Content);
                       
                        MessageBox.Show("修改写作格式成功！");
                    }
                    else
                    {
                        MessageBox.Show("修改写作格式失败！");
                    }
                }
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "btnModify_Click", "AddWriteSkill.xaml");
            }
        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
