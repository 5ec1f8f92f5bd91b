/*
 * Dialog that adds a new clause sentence type or renames an existing one through the WCF service.
 * Before showing the window the caller sets IsModify, and for renaming also sets PClauseSentType
 * and an Owner. Window_Loaded then shows either the add button or the save button and, when
 * renaming, fills the text box. Both button handlers read the text box, call the service, report
 * the outcome in a message box, and catch any exception and log it without rethrowing.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using WriteSys.WriteSysService;
using WriteSysLinq;
using WriteSysEntity;
using WriteSysUtil;
using WriteSysEntity.DB;

namespace WriteSys.WriteTeacher.CorpusManage
{
    /// <summary>
    /// AddClauseSentType.xaml 的交互逻辑
    /// </summary>
    public partial class AddClauseSentType : Window
    {
        /// <summary>
        /// Created once in the constructor and shared by the add and save handlers.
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
        private string strWordLevel;
        /// <summary>
        /// 修改时
        /// </summary>
        private ClauseSentType pClauseSentType;
        #endregion

        #region 公共接口
        public AddClauseSentType()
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
        public ClauseSentType PClauseSentType
        {
            get { return pClauseSentType; }
            set { pClauseSentType = value; }
        }
        #endregion

        #region 事件
        private void btnAdd_Click(object sender, RoutedEventArgs e)
        {
            try
            {

                // Only an exactly empty box stops here, and it does so without a message; the text
                // is trimmed after this check.
                if (txtWord.Text == string.Empty)
                {
                    return;
                }
                ClauseSentType myClauseSentType = new ClauseSentType();
                myClauseSentType.ClauseTypeName = txtWord.Text.Trim();
                // A new type is sent with only its name set.
                Boolean success = myWriteSysService.InsertClauseSentType(myClauseSentType);
                if (success)
                {
                    ClauseSentTypeManage pV = new ClauseSentTypeManage();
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
                WriteSysLog.PrintLog(ex.Message, "btnADD_Click", "AddClauseSent");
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
                // With no PClauseSentType set, the save click does nothing.
                if (PClauseSentType != null)
                {
                    string strClauseTypeName = txtWord.Text.Trim();
                    // The comparison uses the trimmed text, so " Cause " against a stored "Cause"
                    // counts as unchanged and no service call is made.
                    if (strClauseTypeName == PClauseSentType.ClauseTypeName)
                    {
                        
                        MessageBox.Show("没有修改！");
                        return;
                    }
                    PClauseSentType.ClauseTypeId = PClauseSentType.ClauseTypeId;
                    PClauseSentType.ClauseTypeName = txtWord.Text.Trim();

                    Boolean success = myWriteSysService.UpdateClauseSentType(PClauseSentType);
                    if (success)
                    {
                        // The window must have a ClauseSentTypeManage as its Owner. Otherwise this
                        // cast fails after the update has already succeeded, and the exception is
                        // only logged.
                        ClauseSentTypeManage pV = (ClauseSentTypeManage)this.Owner;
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

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                if (IsModify == 1)//修改
                {
                    btnAdd.Visibility = Visibility.Hidden;
                    btnSave.Visibility = Visibility.Visible;
                    // Fills the text box only after the save button is shown, so the stored name
                    // is ready for editing.
                    InitVocabulary();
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

        #region 内部方法

        /// <summary>
        /// 初始化 修改时
        /// </summary>
        private void InitVocabulary()
        {
            try
            {
                if (PClauseSentType != null)
                {
                    // A null stored name leaves the text box empty; any other name is shown
                    // trimmed.
                    txtWord.Text = PClauseSentType.ClauseTypeName == null ? null : PClauseSentType.ClauseTypeName.Trim();
                }
            }
            catch (Exception ex)
            {
                ///ignore
            }
        }
        #endregion

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            // Closes without saving; nothing typed since the last successful click is kept.
            this.Close();
        }
        #endregion
    }
}
