/*
 * A dialog for adding or renaming a proverb type through the service client it obtains when
 * constructed. Before the window loads, the caller sets IsModify and, for editing or viewing,
 * PProverbType. Window_Loaded then uses IsModify to show the add button, the save button or
 * neither, and copies the current name into the text box when editing or viewing. Add sends a new
 * ProverbType built from the trimmed text. Save overwrites the name on the supplied PProverbType
 * and sends it as an update. Exceptions are logged, while a false result from the service is shown
 * in a message box.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using WriteSysUtil;
using WriteSysEntity.DB;

namespace WriteSys.WriteTeacher.CorpusManage
{
    /// <summary>
    /// AddProverbType.xaml 的交互逻辑
    /// </summary>
    public partial class AddProverbType : Window
    {
        /// <summary>
        /// <para>Description:0代表没有进行修改和删除，1代表修改，2代表删除</para>
        /// </summary>
        public int IsModify { get; set; }

        /// <summary>
        /// <para>Description:搜索框中的关键词</para>
        /// </summary>
        public string keyWord { get; set; }

        /// <summary>
        /// <para>Description:如果不为空说明此时是进行修改和删除操作</para>
        /// </summary>
        public ProverbType PProverbType { get; set; }

        /// <summary>
        /// Set once in the constructor and shared by both the add and the save handler.
        /// </summary>
        private WriteSysService.WriteSysServiceClient myWriteSysService = null;

        public AddProverbType()
        {
            InitializeComponent();

            myWriteSysService = WcfManager.GetWriteSysService();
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
                // Only an exactly empty box is rejected, and it is rejected silently; text made
                // only of spaces passes and is sent as an empty name after Trim.
                if (this.txtWord.Text == string.Empty)
                {
                    return;
                }

                ProverbType proverbType = new ProverbType();
                proverbType.ProverbTypeName = txtWord.Text.Trim();

                bool AddResult = myWriteSysService.InsertProverbType(proverbType);
                if (AddResult)
                {
                    ProverbTypeManage ep = new ProverbTypeManage();
                    ep.Binding(15, 1);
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
        /// 退出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 修改
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (this.txtWord.Text == string.Empty)
                {
                    return;
                }
                // With no PProverbType set, Save does nothing and shows no message.
                if (PProverbType != null)
                {


                    // The caller's object is changed before the service call, so it holds the new
                    // name even when the update returns false or throws.
                    PProverbType.ProverbTypeName = txtWord.Text.Trim().ToString();
                    bool SaveResult = myWriteSysService.UpdateProverbType(PProverbType);
                    if (SaveResult)
                    {
                        ProverbTypeManage ev = new ProverbTypeManage();
                        ev.Binding(15, 1);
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
        /// <para>Description:将单元格中的数据赋给控件</para>
        /// </summary>
        private void InitProverbType()
        {
            try
            {
                // Any exception here is swallowed, and the text box keeps whatever it held.
                if (PProverbType != null)
                {
                    txtWord.Text = PProverbType.ProverbTypeName == null ? null : PProverbType.ProverbTypeName;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// <para>Description:加载界面时首先判断按钮的状态又给字体赋值</para>
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // Mode 1 shows only Save and fills the text box. Mode 4 hides both buttons but
                // still fills the text box, so the window only displays the name. Every other
                // value, 0 and 2 included, shows only Add and leaves the text box unfilled.
                if (IsModify == 1)              // 1==>修改
                {
                    btnAdd.Visibility = Visibility.Hidden;
                    btnSave.Visibility = Visibility.Visible;
                    this.InitProverbType();
                }
                else if (IsModify == 4)
                {
                    btnAdd.Visibility = Visibility.Hidden;
                    btnSave.Visibility = Visibility.Hidden;
                    this.InitProverbType();
                }
                else
                {
                    btnAdd.Visibility = System.Windows.Visibility.Visible;
                    btnSave.Visibility = System.Windows.Visibility.Hidden;
                }
            
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "Window_Loaded", "VocabularyManage");
            }
        }
    }
}
