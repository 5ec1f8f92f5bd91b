/*
 * Adds or edits an exam question through one window. Before the window loads, the caller sets
 * isAdd, and for editing also sets ExamQuestionId, ArticleTypeId and ExamQuestionSectionId.
 * Loading fills the article-type and category lists first, each defaulting to its first entry,
 * then in edit mode fetches the question and puts its values into the form. Submit checks the
 * title, reads the word count, description text and selected category, and then either updates the
 * loaded question and deletes the listed sections, or creates a new question. The window closes
 * only when the service reports success.
 */
namespace WriteSys.WriteTeacher.ExamQuestion
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Documents;
    using System.Linq;
    using WriteSys.WriteSysService;
    using WriteSysEntity.DB;
    using WriteSysEntity;
    using WriteSysUtil;
    using WriteSys.WriteTeacher.ExerPractice;

    /// <summary>
    /// 添加范文
    /// </summary>
    public partial class AddExamQuestion : Window
    {
        WriteSysServiceClient myWriteSysService = null;

        /// <summary>
        /// Read only in edit mode, when Window_Loaded fetches the question to show.
        /// </summary>
        public int ExamQuestionId { get; set; }

        /// <summary>
        /// In edit mode this caller-supplied id, not the type returned with the question, selects
        /// the article-type entry.
        /// </summary>
        public int ArticleTypeId { get; set; }

        /// <summary>
        /// True creates a new question; the caller sets false before the window loads to edit an
        /// existing one.
        /// </summary>
        public bool isAdd = true;

        /// <summary>
        /// Must be filled in edit mode; these sections are deleted after the question is updated.
        /// </summary>
        public List<int> ExamQuestionSectionId;

        /// <summary>
        /// Holds the question fetched in edit mode; an update changes this object and sends it
        /// back, so fields not on the form keep their loaded values.
        /// </summary>
        ExamQuestion myExamQuestion = null;

        public List<Member> memberData = new List<Member>();
        public AddExamQuestion()
        {
            InitializeComponent();

            myWriteSysService = WcfManager.GetWriteSysService();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Both lists are filled before edit mode sets SelectedValue, since a value can only be
            // matched against items already loaded.
            ArticleTypeData();//文体类型数据源
            CategoryDataSource();
            if (!isAdd)        //修改状态
            {
                try
                {
                    btnSubmit.Content = "修改";
                    ArticleType aticleType = null;
                    // If the service returns null, reading its fields below throws, and the catch
                    // clears the form and disables submit.
                    myExamQuestion = myWriteSysService.GetExamQuestionById(out aticleType, ExamQuestionId);
                    if (cbArticleType.Items.Count > 0)
                    {
                        cbArticleType.SelectedValue = ArticleTypeId;
                    }
                    txtExamWordNum.Text = myExamQuestion.ExamWordNum.ToString();
                    txtExamTitle.Text = myExamQuestion.ExamTitle.ToString();
                    rtbExamDesc.AppendText(myExamQuestion.ExamDesc);
                    if (cmbCategory.Items.Count>0)
                    {
                        // A question without a category selects the entry with value 10; if no
                        // entry has that value, the combo is left with no selection.
                        cmbCategory.SelectedValue = myExamQuestion.CategoryID == null ? 10 : myExamQuestion.CategoryID;
                    }
                }
                catch (Exception ex)
                {
                    txtExamWordNum.Text = "";
                    txtExamTitle.Text = "";
                    rtbExamDesc.AppendText("");
                    WriteSysLog.PrintLog(ex.Message, "Window_Loaded", "AddExamQuestion");
                    MessageBox.Show("加载范文失败：" + ex.Message);
                    btnSubmit.IsEnabled = false;
                }
            }
        }

        /// <summary>
        /// Failures are only logged, which leaves the combo empty, so a later submit fails when it
        /// reads the category.
        /// </summary>
        private void CategoryDataSource()
        {
            try
            {
                Category[] ar = myWriteSysService.GetAllCategory();
                cmbCategory.ItemsSource = ar;
                if (ar.Count() > 0)
                {
                    cmbCategory.SelectedIndex = 0;  
                }
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "CategoryDataSource", "AddExamQuestion");
            }
        }

        /// <summary>
        /// 省份或地区数据源
        /// </summary>
        private void ProvinceData()
        {
            Province[] prov = null;
            try
            {
                prov = myWriteSysService.GetAllProvince();
                cbProvince.ItemsSource = prov;
                if (cbProvince.Items.Count > 0)
                {
                    cbProvince.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "ProvinceData", "AddExamQuestion");
            }
        }

        /// <summary>
        /// 文体类型数据源
        /// </summary>
        private void ArticleTypeData()
        {
            ArticleType[] article = null;
            try
            {
                article = myWriteSysService.GetAllArticleType();
                cbArticleType.ItemsSource = article;
                if (cbArticleType.Items.Count > 0)
                {
                    cbArticleType.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "ArticleTypeData", "AddExamQuestion");
            }
        }
        /// <summary>
        /// 保存范文信息
        /// </summary>
        private void btnSubmit_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // If loading threw in edit mode, the submit button is disabled, so no new question
                // is saved in its place.
                if (!isAdd && myExamQuestion != null)//当修改时
                {
                    if (txtExamTitle.Text == string.Empty)
                    {
                        MessageBox.Show("请输入标题！");
                        txtExamTitle.Focus();
                        return;
                    }
                    ArticleType at = cbArticleType.SelectedItem as ArticleType;
                    myExamQuestion.ArticleTypeID = at.ArticleTypeID;
                    // Province and exam time are cleared on every update, whatever values the
                    // loaded question held.
                    myExamQuestion.ProvinceID = null;
                    myExamQuestion.ExamTime = null;
                    myExamQuestion.ExamTitle = txtExamTitle.Text;
                    // int.Parse throws on an empty or non-numeric word count, and the catch below
                    // reports it.
                    myExamQuestion.ExamWordNum = int.Parse(txtExamWordNum.Text);
                    // A TextRange from the document's start to its end returns the plain text of
                    // the whole rich-text box, without formatting.
                    myExamQuestion.ExamDesc = new TextRange(rtbExamDesc.Document.ContentStart, rtbExamDesc.Document.ContentEnd).Text;
                    // Unboxing a null SelectedValue throws, so a category must be selected; the
                    // outer catch then leaves the window open and shows the error.
                    myExamQuestion.CategoryID = (int)cmbCategory.SelectedValue;
                    bool result = myWriteSysService.UpdateExamQuestion(myExamQuestion);
                    if (result)
                    {
                        //根据范文Id删除改范文所有的试题
                        bool res = myWriteSysService.DeleteExamQuestionSectionByList(ExamQuestionSectionId.ToArray());
                        MessageBox.Show("修改成功！");

                        Close();
                    }
                    else
                    {
                        MessageBox.Show("修改失败!");

                        return;
                    }
                }
                else//当添加时
                {
                    btnSubmit.Content = "添加";
                    if (txtExamTitle.Text == string.Empty)
                    {
                        MessageBox.Show("请输入标题！");
                        txtExamTitle.Focus();
                        return;
                    }
                    ArticleType at = cbArticleType.SelectedItem as ArticleType;
                    ExamQuestion ex = new ExamQuestion()
                    {
                        ArticleTypeID = at.ArticleTypeID,
                        ProvinceID = null,
                        ExamTime = null,
                        ExamTitle = txtExamTitle.Text,
                        ExamWordNum = int.Parse(txtExamWordNum.Text),
                        ExamDesc = new TextRange(rtbExamDesc.Document.ContentStart, rtbExamDesc.Document.ContentEnd).Text,
                        CategoryID = (int)cmbCategory.SelectedValue
                    };
                    int result = myWriteSysService.AddExamQuestionEx(ex);
                    // The service reports failure as 0 or -1; any other value counts as success
                    // and closes the window.
                    if (result != 0 && result != -1)
                    {
                        MessageBox.Show("添加成功！");

                        Close();
                    }
                    else
                    {
                        MessageBox.Show("添加失败!");

                        return;
                    }
                }
                
            }
            catch (Exception exc)
            {
                WriteSysLog.PrintLog(exc.Message, "btnSubmit_Click", "AddExamQuestion");
                MessageBox.Show("保存失败：" + exc.Message);
            }
        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void btnSection_Click(object sender, RoutedEventArgs e)
        {
            // Opened modeless and owned by this window, so it stays above this window and closes
            // along with it.
            TeachExerSectionWindow teach = new TeachExerSectionWindow();
            teach.Owner = this;
            teach.Show();
        }
    }
}
