/*
 * Window for adding, editing or viewing a single writing-knowledge record through the WCF service
 * client. The caller sets IsModify, and for edit or view also oldWriteKnowledge, before the window
 * loads. Window_Loaded then shows the matching button and fills the title box and rich text box
 * from that record. Adding builds a new record from the plain text of both controls. Editing
 * writes into oldWriteKnowledge itself, sends it to the service and, on success, has the owning
 * WriteKnowledgeManage window re-run QueryMethod with m_Title and m_Content.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using WriteSysUtil;
using System.Windows.Markup;
using WriteSys.WriteSysService;
using WriteSysEntity.DB;

namespace WriteSys.WriteTeacher.CorpusManage
{
    /// <summary>
    /// AddWriteKnowledge.xaml 的交互逻辑
    /// </summary>
    public partial class AddWriteKnowledge : Window
    { 
        /// <summary>
        /// Created once in the constructor and shared by the add and modify handlers.
        /// </summary>
        WriteSysServiceClient myWriteSysService = null;
        //0、添加，1、修改，2、查看
        public int IsModify { set; get; }

        /// <summary>
        /// Handed back unchanged to the owner's QueryMethod after a successful update; the caller
        /// sets it together with m_Content.
        /// </summary>
        public string m_Title { set; get; }

        public string m_Content { set; get; }

        /// <summary>
        /// Record shown in edit and view modes; the modify handler changes this same object in
        /// place, so any other holder of the reference sees the edited title and content even when
        /// the update fails.
        /// </summary>
        public WriteSysEntity.DB.WriteKnowledge oldWriteKnowledge;


         public AddWriteKnowledge()
        {
            InitializeComponent();

            myWriteSysService = WcfManager.GetWriteSysService();
        }
        
        /// <summary>
        /// 页面加载
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // Edit mode fills the controls only when a record was supplied; without one the
                // fields stay empty and btnModify_Click does nothing.
                if (IsModify == 1)
                {
                    this.btnAdd.Visibility = System.Windows.Visibility.Hidden;
                    this.btnModify.Visibility = System.Windows.Visibility.Visible;
                    if (oldWriteKnowledge != null)
                    {
                        InitWriteKnowledgeInfo();
                    }
                }
                else if (IsModify == 2)
                {
                    this.btnAdd.Visibility = System.Windows.Visibility.Hidden;
                    this.btnModify.Visibility = System.Windows.Visibility.Hidden;
                    // If oldWriteKnowledge is null here, the error is caught and logged inside
                    // InitWriteKnowledgeInfo, and the controls stay empty and read-only.
                    InitWriteKnowledgeInfo();
                    this.rtbContent.IsReadOnly = true;
                    this.txtTitle.IsReadOnly = true;
                }
                else
                {
                    // Every mode value other than 1 or 2 lands here; the add button takes the
                    // window's own Visibility value and the modify button is removed from layout.
                    this.btnAdd.Visibility = this.Visibility;
                    this.btnModify.Visibility = System.Windows.Visibility.Collapsed;
                }
            }
            catch (Exception)
            {
                
            }
        }

        /// <summary>
        /// 加载写作秘诀信息
        /// </summary>
        private void InitWriteKnowledgeInfo()
        {
            try
            {
                // AppendText adds to whatever the rich text box already holds, so this expects to
                // run once per window.
                this.rtbContent.AppendText(oldWriteKnowledge.WriteKnowledgeContent);
                this.txtTitle.Text = oldWriteKnowledge.WriteKnowledgeTitle;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "InitWriteKnowledgeInfo", "AddWriteKnowledge.xaml");
            }
        }

        /// <summary>
        /// 添加写作秘诀
        /// </summary>
        private void btnAdd_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                //文本转换字符串
                TextRange textRange = new TextRange(this.rtbContent.Document.ContentStart, this.rtbContent.Document.ContentEnd);
                WriteKnowledge wk = new WriteKnowledge();
                wk.WriteKnowledgeTitle = this.txtTitle.Text;
                // TextRange.Text yields only the plain text of the whole document, so formatting
                // typed into the rich text box is not stored.
                wk.WriteKnowledgeContent = textRange.Text;
                // The service result only picks the message; the window stays open after either
                // outcome, and a thrown call is only logged.
                bool tag = myWriteSysService.AddWriteKnowledge(wk);
                if (tag)
                {
                    MessageBox.Show("添加写作格式成功！");

                }
                else
                {
                    MessageBox.Show("添加写作格式失败！");
                }
            }
            catch (Exception ey)
            {
                WriteSysLog.PrintLog(ey.Message, "btnAdd_Click", "AddWriteKnowledge.xaml");
            }
        }

        /// <summary>
        /// 修改写作秘诀
        /// </summary>
        private void btnModify_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (this.oldWriteKnowledge != null)
                {
                    TextRange modifytextRange = new TextRange(this.rtbContent.Document.ContentStart, this.rtbContent.Document.ContentEnd);
                    this.oldWriteKnowledge.WriteKnowledgeTitle = this.txtTitle.Text;
                    this.oldWriteKnowledge.WriteKnowledgeContent = modifytextRange.Text;
                    // Title and content are already written into oldWriteKnowledge before this
                    // call, so a false result leaves the object holding the edited values.
                    bool tag = myWriteSysService.UpdateWriteKnowledge(oldWriteKnowledge);
                    if (tag)
                    {
                        //调用WriteKnowledgeManage的Method，赋值后刷新dataGrid
                        WriteKnowledgeManage mm = new WriteKnowledgeManage();
                        // The cast needs the owner to be a WriteKnowledgeManage window; any other
                        // owner throws here, the exception is logged, and no success message
                        // appears although the update already went through.
                        mm = (WriteKnowledgeManage)this.Owner;
                        mm.QueryMethod(m_Title, m_Content);
                        MessageBox.Show("修改写作格式成功！");
                    }
                    else
                    {
                        MessageBox.Show("修改写作格式失败！");
                    }
                }
            }
            catch (Exception ey)
            {
                WriteSysLog.PrintLog(ey.Message, "btnModify_Click", "AddWriteKnowledge.xaml");
            }
        }

        /// <summary>
        /// 关闭窗体
        /// </summary>
        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
    }
}
