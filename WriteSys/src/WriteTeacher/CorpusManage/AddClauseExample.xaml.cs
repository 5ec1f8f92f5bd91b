/*
 * A WPF window for adding, editing or viewing one example sentence, with the mode picked by
 * IsModify, which the caller sets before the window loads. On load it fills two linked combo
 * boxes: sentence types from the service, then sentence words whose ClauseTypeId matches the
 * chosen type. Changing the type runs Search to refill the word list. Add builds a new
 * ClauseExample from the chosen word and the trimmed text, while Save writes the edited text into
 * PClauseExample. Both send the result to the service and report it in a message box.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using WriteSys.WriteSysService;
using WriteSysEntity.DB;
using WriteSysUtil;

namespace WriteSys.WriteTeacher.CorpusManage
{
    /// <summary>
    /// 添加例句（根据用户的权限确定）
    /// </summary>
    public partial class AddClauseExample : Window
    {
        /// <summary>
        /// 生成WriteSysService的客户端
        /// </summary>
        private WriteSysServiceClient myWriteSysService = null;
        public AddClauseExample()
        {
            InitializeComponent();
            // One service client is made here and reused for every later call in this window.
            myWriteSysService = WcfManager.GetWriteSysService();
            
        }
        #region 字段

         

        /// <summary>
        /// Read by Window_Loaded: 1 means edit, 2 means view only and 3 means add.
        /// </summary>
        private int _isModify;

        private int _wordLevel;

        private int _level;
 
        private string _txttype;

 
        private string _txtword;

 
        /// <summary>
        /// Must be set through PClauseExample before loading in modes 1 and 2, because
        /// InitVocabulary and Save both read it.
        /// </summary>
        private ClauseExample _clauseExample;

 
        private ClauseSentWord _clauseSentWord;

       
        private ClauseSentType _clauseSentType;
        #endregion

        #region 属性
        /// <summary>
        /// “添加”，“修改”功能状态 
        /// </summary>
        public int IsModify
        {
            get { return _isModify; }
            set { _isModify = value; }
        }

        /// <summary>
        /// 用户等级
        /// </summary>
     
        public int wordLevel
        {
            get { return _wordLevel; }
            set { _wordLevel = value; }
        }

        /// <summary>
        /// 成语等级
        /// </summary>
        
        public int Level
        {
            get { return _level; }
            set { _level = value; }
        }

        #region 

        public string Txttype
        {
            get { return _txttype; }
            set { _txttype = value; }
        }

        public string Txtword
        {
            get { return _txtword; }
            set { _txtword = value; }
        }

        #endregion

        /// <summary>
        /// 例句表
        /// </summary>
        
        public ClauseExample PClauseExample
        {
            get { return _clauseExample; }
            set { _clauseExample = value; }
        }

        /// <summary>
        /// 句文本表
        /// </summary>
        public ClauseSentWord PClauseSentWord
        {
            get { return _clauseSentWord; }
            set { _clauseSentWord = value; }
        }

        /// <summary>
        /// 句类型表
        /// </summary>
       
        public ClauseSentType PClauseSentType
        {
            get { return _clauseSentType; }
            set { _clauseSentType = value; }
        }
        #endregion

        #region 加载

        private void InitLevels()
        {
            try
            {
               // Types fill the first combo box; when any exist, the first is selected so that the
               // word list below has a type to filter by.
               var levels = myWriteSysService.GetAllClauseSentType();

               cmbLevel.ItemsSource = levels;
                if (levels.Count() > 0)
                {
                    cmbLevel.SelectedIndex = 0;
                }

                if (levels.Count() > 0)
                {
                    // The whole word list is fetched and then filtered on the client to the first
                    // type's id. For example, if the first type has ClauseTypeId 2, only words
                    // with ClauseTypeId 2 are kept.
                    var clauseSentWordType = myWriteSysService.GetAllClauseSentWord().ToList().Where(m => m.ClauseTypeId.Equals(levels.First().ClauseTypeId)).ToList();

                    cmbSecondLevel.ItemsSource = clauseSentWordType;

                    if (clauseSentWordType.Count() > 0)
                    {
                        cmbSecondLevel.SelectedIndex = 0;
                    }

                }

            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "InitLevels", "AddClauseExample");
            }
        }

        /// <summary>
        /// 根据文本列表获取句子
        /// </summary>
        public void Search()
        {
           var clauseType=cmbLevel.SelectedItem as ClauseSentType;
           if (clauseType != null)
           {
               // The whole word list is fetched again for each change and filtered to the selected
               // type. If nothing is selected, the word list keeps its old items.
               var clauseSentWordType = myWriteSysService.GetAllClauseSentWord().ToList().Where(m => m.ClauseTypeId.Equals(clauseType.ClauseTypeId)).ToList();

               cmbSecondLevel.ItemsSource = clauseSentWordType;

               if (clauseSentWordType.Count() > 0)
               {
                   cmbSecondLevel.SelectedIndex = 0;
               }
           }

        }
        #endregion

        /// <summary>
        /// 此方法在加载，页面加载的时候根据“状态”隐藏相应的按钮 
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                //初始化控件的显示和隐藏
                txbF.Visibility = Visibility.Visible;
                cmbLevel.Visibility = Visibility.Visible;
                cmbSecondLevel.Visibility = Visibility.Visible;
                cmbLevel.Visibility = Visibility.Visible;
                cmbSecondLevel.Visibility = Visibility.Visible;

                //初始化文本所属类别和等级
                InitLevels();

                // Edit mode hides the type and word selectors and the Add button, shows Save, and
                // loads the existing sentence text.
                if (IsModify == 1)
                {
                    txbF.Visibility = Visibility.Hidden;
                    cmbLevel.Visibility = Visibility.Hidden;
                    cmbSecondLevel.Visibility = Visibility.Hidden;
                    btnAdd.Visibility = Visibility.Hidden;

                    btnSave.Visibility = Visibility.Visible;
                    this.Title = "修改例句";

                    InitVocabulary();
                }
                // View mode hides both action buttons and the selectors but still loads the text.
                // txbF stays visible here, unlike in edit mode.
                if (IsModify == 2)
                {
                    btnAdd.Visibility = Visibility.Hidden;
                    btnSave.Visibility = Visibility.Hidden;
                    cmbLevel.Visibility = Visibility.Hidden;
                    cmbSecondLevel.Visibility = Visibility.Hidden;

                    this.Title = "查看例句";

                    InitVocabulary();
                }
                // Add mode shows only Add. Any IsModify value other than 1, 2 or 3 leaves the
                // button visibility unchanged.
                if (IsModify == 3)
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

        private void InitVocabulary()
        {
            try
            {
                // A null sentence text stays null; any other text is trimmed. If PClauseExample
                // was never set, the exception is caught and the text box stays as it was.
                txtClauseSent.Text = PClauseExample.ClauseExampleText == null ? null : PClauseExample.ClauseExampleText.Trim();
            }
            catch (Exception)
            { }
        }
        /// <summary>
        /// 根据所选文本类型和文本等级获取文本
        /// </summary>
        private void cmbLevel_SelectionChanged_1(object sender, SelectionChangedEventArgs e)
        {
            Search();
        }

        private void cmbSecondLevel_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
        }

        /// <summary>
        /// 关闭事件
        /// </summary>
        private void btnClose_Click_1(object sender, RoutedEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// 保存例句
        /// </summary>
        private void btnSave_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                var clauseSentType = cmbLevel.SelectedItem as ClauseSentType;
                // Save goes ahead only when a type is selected. InitLevels still fills cmbLevel in
                // edit mode, even though the box is hidden.
                if (clauseSentType != null)
                {


                    // The text is written into the object held by PClauseExample itself, so it
                    // keeps the new text even when the update fails.
                    _clauseExample.ClauseExampleText = txtClauseSent.Text;
                    bool isSuccess = myWriteSysService.UpdateClauseExample(_clauseExample);

                    if (isSuccess)
                    {
                        // A new ClauseExampleManage instance is built here to run SearchExample.
                        // It is separate from any list window that is already open.
                        ClauseExampleManage cem = new ClauseExampleManage();
                        cem.SearchExample();
                        MessageBox.Show("修改成功!");
                        Close();
                    }
                    else
                    {
                        MessageBox.Show("修改失败!");
                    }

                }
            }
            catch (Exception)
            {

            }
        }

        private void cmbSecondLevel_LoadingRow_1(object sender, DataGridRowEventArgs e)
        {
            // Row headers are numbered from 1. The row at index 0 shows header 1.
            e.Row.Header = e.Row.GetIndex() + 1;
        }

        private void btnAdd_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Only an exactly empty box stops the add. Text made only of spaces passes and is
                // trimmed to an empty string below.
                if (txtClauseSent.Text == string.Empty)
                {
                    return ;
                }

                ClauseExample clauseExample=new ClauseExample();
               // If no word is selected, this cast gives null, and the next line throws; the catch
               // below logs that error.
               ClauseSentWord clauseSentWord = cmbSecondLevel.SelectedItem as ClauseSentWord;
               clauseExample.ClauseSentWordId = clauseSentWord.ClauseSentWordId;
                clauseExample.ClauseExampleText =txtClauseSent.Text.Trim();

              
                bool isSuccess = myWriteSysService.AddClauseExample(clauseExample);
                if (isSuccess)
                {
                    ClauseExampleManage cem = new ClauseExampleManage();
                    cem.SearchExample();
                    // The window stays open after a successful add, so more sentences can be
                    // entered, whereas Save closes the window.
                    MessageBox.Show("添加成功！");
                }
                else
                {
                    MessageBox.Show("添加失败！");
                }
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "btnADD_Click", "AddClauseExample");
            }
        }
    }
}
