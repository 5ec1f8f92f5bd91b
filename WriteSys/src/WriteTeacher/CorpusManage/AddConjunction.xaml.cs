/*
 * Dialog for adding, editing or just viewing a conjunction word through the WCF service. Before
 * showing the window the caller sets IsModify, wordLevel and, for editing, PWordConjunction and an
 * Owner. Window_Loaded first fills the conjunction-type combo box from the service, then picks one
 * of three layouts from IsModify. Adding takes the word and the selected type; saving changes only
 * the word of the given object. Every handler catches exceptions and logs them rather than
 * rethrowing.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using WriteSys.WriteSysService;
using WriteSysEntity;
using WriteSysUtil;
using WriteSysEntity.DB;

namespace WriteSys.WriteTeacher.CorpusManage
{
    /// <summary>
    /// AddConjunction.xaml 的交互逻辑
    /// </summary>
    public partial class AddConjunction : Window
    {
        /// <summary>
        /// Created once in the constructor and used for loading the types, adding and updating.
        /// </summary>
        private WriteSysServiceClient myWriteSysService = null;
        #region 变量声明
        /// <summary>
        /// 判断是否修改 1:修改，0：添加,2:单词分类修改
        /// </summary>
        private int isModify = 0;
        /// <summary>
        /// 搜索单词关键字
        /// </summary>
        private string strKeyWord;
        /// <summary>
        /// Holds a type position as text; edit mode turns it into a combo index, and view mode
        /// shows it as it is.
        /// </summary>
        private string strWordLevel;
        /// <summary>
        /// 修改时
        /// </summary>
        private WordConjunction pWordConjunction;
        #endregion

        #region 公共接口
        public AddConjunction()
        {
            InitializeComponent();
            myWriteSysService = WcfManager.GetWriteSysService();
        }
        #endregion

        #region 公共属性
        /// <summary>
        /// 添加 或修改 0：添加 1：修改,2:单词分类修改
        /// </summary>
        public int IsModify
        {
            get { return isModify; }
            set { isModify = value; }
        }


        public string keyWord
        {
            get { return strKeyWord; }
            set { strKeyWord = value; }
        }


        /// <summary>
        /// 单词级别
        /// </summary>
        public string wordLevel
        {
            get { return strWordLevel; }
            set { strWordLevel = value; }
        }

        /// <summary>
        /// 修改时
        /// </summary>
        public WordConjunction PWordConjunction
        {
            get { return pWordConjunction; }
            set { pWordConjunction = value; }
        }
        #endregion

        #region 内部方法
        private void InitLevels()
        {
            try
            {
                // Every conjunction type returned by the service becomes a combo item.
                WordConjunctionType[] myResults = myWriteSysService.GetAllWordConjunctionType();
                cmbLevel.ItemsSource = myResults;
                // The first type is preselected so an add has a type to use; with no types nothing
                // is selected.
                if(myResults.Count()>0)
                {
                    cmbLevel.SelectedIndex = 0;
                }
            }
            catch(Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "InitLevels", "VocabularyManage");
            }
        }
        #endregion

        #region 事件

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // Runs before any mode is set up, because InitVocabulary and the index below both
                // need the combo items.
                InitLevels();
                if (IsModify == 1)//修改
                {
                    btnAdd.Visibility = Visibility.Hidden;
                    btnSave.Visibility = Visibility.Visible;
                    InitVocabulary();
                    tbCmb.Visibility = Visibility.Collapsed;
                    cmbLevel.Visibility = Visibility.Collapsed;
                    // Runs after InitVocabulary, so this index decides the final selection:
                    // wordLevel "3" selects index 2. A null wordLevel gives 0 and so index -1,
                    // which means no selection. Non-numeric text throws, and the exception is
                    // logged.
                    cmbLevel.SelectedIndex = Convert.ToInt32(wordLevel) - 1;
                }
                else if (IsModify == 2)//单词分类
                {
                    btnAdd.Visibility = Visibility.Hidden;
                    btnSave.Visibility = Visibility.Hidden;
                    // In view mode both buttons are hidden, so nothing can be saved, and the type
                    // text replaces the combo box.
                    cmbLevel.Visibility = Visibility.Collapsed;
                    txtCmblevel.Visibility = Visibility.Visible;
                    txtCmblevel.Text = wordLevel;
                }
                else//添加
                {
                    btnAdd.Visibility = Visibility.Visible;
                    btnSave.Visibility = Visibility.Hidden;
                }
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "Window_Loaded", "VocabularyManage");
            }

        }

        /// <summary>
        /// 初始化 修改时
        /// </summary>
        private void InitVocabulary()
        {
            try
            {
                if (PWordConjunction != null)
                {
                    // A null word leaves the text box empty.
                    txtWord.Text = PWordConjunction.ConjunctionWord == null ? null : PWordConjunction.ConjunctionWord.ToString();
                    // Selects the combo item whose value equals the conjunction's type id.
                    cmbLevel.SelectedValue = PWordConjunction.ConjunctionTypeId;                
                }
            }
            catch (Exception ex)
            {
                ///ignore
            }
        }
        /// <summary>
        /// 添加
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAdd_Click(object sender, RoutedEventArgs e)
        {
            try
            {

                // Only an exactly empty box stops here; the word is trimmed afterwards.
                if (txtWord.Text == string.Empty)
                {
                    return;
                }
                WordConjunction myWordConjunction = new WordConjunction();
                // With no type selected this is null, the next line throws, and the exception is
                // only logged.
                WordConjunctionType levelObject = cmbLevel.SelectedItem as WordConjunctionType;
                myWordConjunction.ConjunctionTypeId = levelObject.ConjunctionTypeId;
                myWordConjunction.ConjunctionWord = txtWord.Text.Trim();
                Boolean success = myWriteSysService.AddWordConjunction(myWordConjunction);
                if (success)
                {
                    WordConjunctionManage pV = new WordConjunctionManage();
                    pV.cmbLevel = this.cmbLevel;
                    pV.Search();
                    MessageBox.Show("添加成功！");
                }
                else
                {
                    MessageBox.Show("添加失败！");
                }
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "btnADD_Click", "AddVocabulary");
            }
        }

        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (txtWord.Text == string.Empty)
                {
                    return;
                }              
                // With no PWordConjunction set, the save click does nothing.
                if (PWordConjunction != null)
                {
                    PWordConjunction.ConjunctionId = PWordConjunction.ConjunctionId;
                    // Only the word changes; the type id stays the one the object already had,
                    // since the combo is hidden in edit mode.
                    PWordConjunction.ConjunctionWord = txtWord.Text.Trim();
                    Boolean success = myWriteSysService.UpdateWordConjunction(PWordConjunction);
                    if (success)
                    {
                        // The window must have a WordConjunctionManage as its Owner. Otherwise
                        // this cast fails after the update has already succeeded, and the
                        // exception is only logged.
                        WordConjunctionManage pV = (WordConjunctionManage)this.Owner;
                        pV.Search();
                        MessageBox.Show("修改成功！");
                    }
                    else
                    {
                        MessageBox.Show("修改失败！");
                    }
                }
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "btnSave_Click", "AddVocabulary");
            }
        }

        /// <summary>
        /// 关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void txtCmblevel_TextChanged(object sender, TextChangedEventArgs e)
        {

        }
        #endregion
    }
}
