/*
 * Shows a dialog for adding, editing or viewing one sentence record. The mode comes from IsModify:
 * 1 is edit, 2 is read-only view, and any other value is add. The caller sets it, together with
 * mySentLib, before the window loads. On load both combo boxes are filled from the service, and
 * for edit and view the boxes are then filled from mySentLib. Adding builds a new SentLib from the
 * trimmed texts and combo values and sends it with InsertASent. Editing writes the same fields
 * back into mySentLib and sends it with UpdateSentLib. Neither action closes the dialog.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using WriteSysEntity.DB;

namespace WriteSys.WriteTeacher.CorpusManage
{
    /// <summary>
    /// AddSentence.xaml 的交互逻辑
    /// </summary>
    public partial class AddSentence : Window
    {
        /// <summary>
        /// Service client obtained once in the constructor and shared by both loaders and both
        /// button handlers.
        /// </summary>
        WriteSys.WriteSysService.WriteSysServiceClient myWriteSysService = null;
        /// <summary>
        /// Record shown in edit and view modes; in edit mode btnModify_Click writes the edited
        /// values into this same object.
        /// </summary>
        public SentLib mySentLib = null;
        /// <summary>
        /// Mode flag read only in Window_Loaded, so setting it after the window has loaded no
        /// longer changes which buttons show.
        /// </summary>
        public int IsModify = 0;
        
        public AddSentence()
        {
            this.InitializeComponent();
            myWriteSysService = WcfManager.GetWriteSysService();
        }
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // The missing-sentence marker starts hidden and is made visible only by
                // btnAdd_Click when the source sentence is blank.
                imgSrcSent.Visibility = Visibility.Hidden;
                // Both lists are bound before InitSentLibInfo runs, so its SelectedValue
                // assignments replace the first-item defaults with the record's own IDs.
                this.ArticleTypeDataSource();
                this.CategoryDataSource();

                if (IsModify == 1)
                {
                    btnAdd.Visibility = Visibility.Hidden;
                    btnModify.Visibility = Visibility.Visible;
                    if (mySentLib != null)
                    {
                        this.InitSentLibInfo();
                    }
                }
                else if (IsModify == 2)
                {
                    btnAdd.Visibility = Visibility.Hidden;
                    btnModify.Visibility = Visibility.Hidden;
                    this.InitSentLibInfo();
                    // With both buttons hidden, disabling the combos and making the three boxes
                    // read-only leaves no way to change or save the record.
                    cmbArticleType.IsEnabled = false;
                    cmbCategory.IsEnabled = false;
                    txtSrcSentContent.IsReadOnly = true;
                    txtMeaning.IsReadOnly = true;
                    txtDesc.IsReadOnly = true;
                }
                else
                {
                    btnAdd.Visibility = Visibility.Visible;
                    btnModify.Visibility = Visibility.Hidden;
                }
            }
            catch (Exception ex)
            {
                WriteSysUtil.WriteSysLog.PrintLog(ex.Message, "Window_Loaded", "AddModel");
            }
        }

        //初始化信息
        private void InitSentLibInfo()
        {
            try
            {
                TextRange txtRangeSrcSent = new TextRange(txtSrcSentContent.Document.ContentStart, txtSrcSentContent.Document.ContentEnd);
                TextRange txtRangeMeaning = new TextRange(txtMeaning.Document.ContentStart, txtMeaning.Document.ContentEnd);
                TextRange txtRangeDesc = new TextRange(txtDesc.Document.ContentStart, txtDesc.Document.ContentEnd);
                // Text is appended, not assigned, so each call adds the values after whatever the
                // boxes already hold.
                txtSrcSentContent.AppendText(mySentLib.SrcSent);
                txtMeaning.AppendText(mySentLib.Meaning);
                txtDesc.AppendText(mySentLib.Desc);
                // These IDs are the same values that the button handlers read back through
                // Convert.ToInt32(SelectedValue).
                cmbCategory.SelectedValue = mySentLib.CategoryID;
                cmbArticleType.SelectedValue = mySentLib.ArticleTypeID;
            }
            catch (Exception ex)
            {
                WriteSysUtil.WriteSysLog.PrintLog(ex.Message, "InitSentLibInfo", "AddModel");
            }
        }

        //文章类别绑定
        private void ArticleTypeDataSource()
        {
            try
            {
                var typelst = myWriteSysService.GetAllArticleType();
                cmbArticleType.ItemsSource = typelst;
                // On an empty list nothing is selected, SelectedValue stays null, and
                // Convert.ToInt32(null) later yields 0 as the article type ID.
                if (typelst.Count() > 0)
                {
                    cmbArticleType.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                WriteSysUtil.WriteSysLog.PrintLog(ex.Message, "ArticleTypeDataSource", "ModelManage");
            }
        }

        //句子类别绑定
        private void CategoryDataSource()
        {
            try
            {
                // Same pattern as the article types: the first category is preselected, so a new
                // sentence gets it unless the user picks another.
                var categorylst = myWriteSysService.GetAllCategory();
                cmbCategory.ItemsSource = categorylst;
                if (categorylst.Count() > 0)
                {
                    cmbCategory.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                WriteSysUtil.WriteSysLog.PrintLog(ex.Message, "CategoryDataSource", "AddExerPractice");
            }

        }

  
        /// <summary>
        /// Closes without saving; anything already sent by Add or Modify stays stored.
        /// </summary>
        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 添加句子
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAdd_Click(object sender, RoutedEventArgs e)
        {
            TextRange txtSrcSent = new TextRange(txtSrcSentContent.Document.ContentStart, txtSrcSentContent.Document.ContentEnd);
            TextRange txtRangeMeaning = new TextRange(txtMeaning.Document.ContentStart, txtMeaning.Document.ContentEnd);
            TextRange txtRangeDesc = new TextRange(txtDesc.Document.ContentStart, txtDesc.Document.ContentEnd);

            // The trimmed text is checked, as an empty box still gives "\r\n".
            if (txtSrcSent.Text.Trim() == string.Empty)
            {
                imgSrcSent.Visibility = Visibility.Visible;
                txtSrcSentContent.Focus();
            }
            else
            {
                // A fresh SentLib is built on each click, so clicking Add again sends another
                // separate record.
                var sentence = new SentLib();

                string srcsent = txtSrcSent.Text.Trim();
                // An empty combo gives null here, and Convert.ToInt32(null) returns 0, so the
                // record would carry ID 0.
                int categoryid = Convert.ToInt32(cmbCategory.SelectedValue);
                int articletypeid = Convert.ToInt32(cmbArticleType.SelectedValue);
                


                sentence.CategoryID = categoryid;
                sentence.ArticleTypeID =articletypeid;
                sentence.SrcSent = srcsent;
                sentence.Meaning = txtRangeMeaning.Text.Trim();
                sentence.Desc = txtRangeDesc.Text.Trim();
                // RecTime comes from the local clock and Frequency starts at 0 for every new
                // sentence.
                sentence.RecTime = DateTime.Now;
                sentence.Frequency = 0;
                bool isok = false;

               

                //添加句子
                // A failing service call leaves isok false, so "添加句子失败！" is shown.
                try
                {
                    isok = myWriteSysService.InsertASent(sentence);
                }
                catch (Exception)
                {
                }

                // The list is refreshed on this dialog's Owner when a SentenceManage opened it.
                if (isok)
                {
                    SentenceManage parentpage = this.Owner as SentenceManage;
                    // The refresh filters by the new sentence's article type and category, while
                    // the other two arguments are fixed; the success message appears whether or
                    // not a refresh happened.
                    parentpage?.SentLibData(10, 1, articletypeid, categoryid);
                    MessageBox.Show("添加句子成功！");
                }
                else
                {
                    MessageBox.Show("添加句子失败！");
                }
            }
        }


        /// <summary>
        /// The handler edits mySentLib in place and trims all three texts. No empty-sentence check
        /// applies here. A failing service call shows "更新句子失败！".
        /// </summary>
        private void btnModify_Click(object sender, RoutedEventArgs e)
        {
            TextRange txtSrcSent = new TextRange(txtSrcSentContent.Document.ContentStart, txtSrcSentContent.Document.ContentEnd);

            if (mySentLib != null)
            {
                TextRange txtRangeMeaning = new TextRange(txtMeaning.Document.ContentStart, txtMeaning.Document.ContentEnd);
                TextRange txtRangeDesc = new TextRange(txtDesc.Document.ContentStart, txtDesc.Document.ContentEnd);
                // Because the object is changed before the call, the caller's mySentLib keeps
                // these values even when the update fails.
                mySentLib.SrcSent = txtSrcSent.Text.Trim();
                mySentLib.Meaning = txtRangeMeaning.Text.Trim();
                mySentLib.Desc = txtRangeDesc.Text.Trim();
                mySentLib.CategoryID = Convert.ToInt32(cmbCategory.SelectedValue);
                mySentLib.ArticleTypeID = Convert.ToInt32(cmbArticleType.SelectedValue);
            }

            bool isok = false;

            // The service is called even when mySentLib is null, since the null check above covers
            // only the field copies; the service then returns false. A failing call leaves isok
            // false, so "更新句子失败！" is shown.
            try
            {
                isok = myWriteSysService.UpdateSentLib(mySentLib);
            }
            catch (Exception)
            {
            }

            // Unlike btnAdd_Click, a successful update does not refresh any owner list.
            if (isok)
            {
                MessageBox.Show("更新句子成功！");
            }
            else
            {
                MessageBox.Show("更新句子失败！");
            }

        }
    }
}
