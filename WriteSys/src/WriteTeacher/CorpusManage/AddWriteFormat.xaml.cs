/*
 * Shows a dialog for adding, editing or viewing one writing-format record, chosen by IsModify and
 * oldWriteFormat, which the caller sets before the window loads. On load the article-type combo is
 * filled from the service. For edit and view, the record's content, description and article type
 * are then copied in. Adding sends a new WriteFormat with AddWriteFormat. Editing writes into
 * oldWriteFormat, sends it with UpdateWriteFormat and, on success, asks the owning
 * WriteFormatManage to search again. Exceptions in loading, adding and editing are caught and
 * logged rather than shown.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using WriteSysEntity.DB;
using System.Windows.Documents;
using WriteSysUtil;

namespace WriteSys.WriteTeacher.CorpusManage
{
    /// <summary>
    /// AddWriteFormat.xaml 的交互逻辑
    /// </summary>
    public partial class AddWriteFormat : Window
    {
        //控制新建或者修改的标志位 1为修改，2为查看，其他为新建
        public int IsModify { get; set; }
        //写作格式
        public WriteFormat oldWriteFormat;
        public string m_Content { get; set; }
        public string m_Desc { get; set; }
        /// <summary>
        /// Service client created in the constructor and shared by every service call in this
        /// dialog.
        /// </summary>
        WriteSys.WriteSysService.WriteSysServiceClient myWriteSysService = null;

        public AddWriteFormat()
        {
            this.InitializeComponent();
            myWriteSysService = WcfManager.GetWriteSysService();
        }
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // The combo is bound before InitWriteFormatInfo so the stored ArticleTypeID can be
                // matched against its items.
                this.ArticleTypeDataSource();
                if (IsModify == 1)
                {
                    btnAdd.Visibility = Visibility.Hidden;
                    btnModify.Visibility = Visibility.Visible;
                    if (oldWriteFormat != null)
                    {
                        this.InitWriteFormatInfo();
                    }
                }
                else if (IsModify == 2)
                {
                    btnAdd.Visibility = Visibility.Hidden;
                    btnModify.Visibility = Visibility.Hidden;
                    this.InitWriteFormatInfo();
                    // View mode hides both buttons and locks all three inputs, so nothing can be
                    // saved from this state.
                    cmbArticleType.IsEnabled = false;
                    rtbWriteFormatContent.IsReadOnly = true;
                    rtbWriteFormatDesc.IsReadOnly = true;
                }
                else
                {
                    btnAdd.Visibility = this.Visibility;
                    btnModify.Visibility = Visibility.Collapsed;
                }
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "Window_Loaded", "AddWriteFormat.xaml");
            }
        }

        //初始化写作格式信息
        private void InitWriteFormatInfo()
        {
            try
            {
                // Text is appended to the existing document content rather than replacing it.
                rtbWriteFormatContent.AppendText(oldWriteFormat.WriteFormatContent);
                rtbWriteFormatDesc.AppendText(oldWriteFormat.WriteFormatDesc);
                cmbArticleType.SelectedValue = oldWriteFormat.ArticleTypeID;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "InitWriteFormatInfo", "AddWriteFormat.xaml");
            }
        }

        //文章类别绑定
        private void ArticleTypeDataSource()
        {
            try
            {
                var typelst = myWriteSysService.GetAllArticleType();
                // Unlike the sentence dialog, no item is preselected, so in add mode SelectedValue
                // stays null until the user picks one and Convert.ToInt32 then gives 0.
                cmbArticleType.ItemsSource = typelst;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "ArticleTypeDataSource", "AddWriteFormat.xaml");
            }
        }



        private void btnAdd_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TextRange txtRange = new TextRange(rtbWriteFormatContent.Document.ContentStart, rtbWriteFormatContent.Document.ContentEnd);
                TextRange txtrangeDesc = new TextRange(rtbWriteFormatDesc.Document.ContentStart, rtbWriteFormatDesc.Document.ContentEnd);
                // This local shares its name with the field and hides it, so adding never changes
                // the record that edit mode works on.
                WriteFormat oldWriteFormat = new WriteFormat();
                oldWriteFormat.ArticleTypeID = Convert.ToInt32(cmbArticleType.SelectedValue);
                // The texts are stored as TextRange returns them, without the Trim that the
                // sentence dialog applies.
                oldWriteFormat.WriteFormatContent = txtRange.Text;
                oldWriteFormat.WriteFormatDesc = txtrangeDesc.Text;
                // After adding, the dialog stays open and no owner list is refreshed.
                bool isOK = myWriteSysService.AddWriteFormat(oldWriteFormat);
                if (isOK)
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
                WriteSysLog.PrintLog(ex.Message, "btnAdd_Click", "AddWriteFormat.xaml");
            }
        }

        private void btnModify_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // With oldWriteFormat null the click does nothing: there is no service call and no
                // message.
                if (oldWriteFormat != null)
                {
                    TextRange txtRange = new TextRange(rtbWriteFormatContent.Document.ContentStart, rtbWriteFormatContent.Document.ContentEnd);
                    TextRange txtrangeDesc = new TextRange(rtbWriteFormatDesc.Document.ContentStart, rtbWriteFormatDesc.Document.ContentEnd);
                    oldWriteFormat.ArticleTypeID = Convert.ToInt32(cmbArticleType.SelectedValue);
                    oldWriteFormat.WriteFormatContent = txtRange.Text;
                    oldWriteFormat.WriteFormatDesc = txtrangeDesc.Text;
                    bool isOK = myWriteSysService.UpdateWriteFormat(oldWriteFormat);
                    if (isOK)
                    {
                        // The cast is direct, so the owner must be a WriteFormatManage. Any other
                        // owner, or a null one, throws here; the exception is logged and no
                        // success message appears, even though the service reported success.
                        WriteFormatManage parentPage = (WriteFormatManage)this.Owner;
                        parentPage.Search();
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
                WriteSysLog.PrintLog(ex.Message, "btnModify_Click", "AddWriteFormat.xaml");
            }
        }
        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }



    }
}
