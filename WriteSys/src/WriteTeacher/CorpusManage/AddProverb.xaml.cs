/*
 * A WPF window that adds, edits or shows one proverb through a service client fetched in the
 * constructor. The caller sets IsModify, myProverb, CmbLevel and Cmb before the window loads.
 * Window_Loaded then fills the type combo from the service and picks a layout by IsModify. Submit
 * builds a new Proverb from the two rich text boxes and the combo, while Modify writes the edited
 * text back into myProverb. On success both call Search on Owner cast to ProverbManage, and any
 * exception in these handlers is swallowed without a message.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using WriteSysEntity.DB;
using WriteSysEntity;
using System.Linq;
using System.Windows.Documents;

namespace WriteSys.WriteTeacher.CorpusManage
{
    /// <summary>
    /// AddProverb.xaml 的交互逻辑
    /// </summary>
    public partial class AddProverb : Window
    {
        /// <summary>
        /// Left unset it stays 0, which Window_Loaded treats as the read-only view.
        /// </summary>
        private int isModify;
        /// <summary>
        /// 1=添加，3=修改，其他=查看
        /// </summary>
        public int IsModify
        {
            get { return isModify; }
            set { isModify = value; }
        }
        /// <summary>
        /// Record to prefill, edit or show; btnModify_Click changes this same object and sends it
        /// to UpdateProverb, so a caller still holding it sees the new text.
        /// </summary>
        private Proverb myproverb;

        public Proverb myProverb
        {
            get { return myproverb; }
            set { myproverb = value; }
        }

        /// <summary>
        /// Type id put into the combo's SelectedValue in the edit and view layouts.
        /// </summary>
        private int cmbLevelId;

        public int CmbLevel
        {
            get { return cmbLevelId; }
            set { cmbLevelId = value; }
        }

        /// <summary>
        /// Type name shown as plain text in txtCmblevel in the view layout.
        /// </summary>
        private string cmb;

        public string Cmb
        {
            get { return cmb; }
            set { cmb = value; }
        }

        private WriteSysService.WriteSysServiceClient myWriteSysService = null;
        public AddProverb()
        {
            InitializeComponent();
            // One client per window, reused by loading, submit and modify.
            myWriteSysService = WcfManager.GetWriteSysService();
        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void btnSubmit_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Proverb pp = new Proverb();

                TextRange tR = new TextRange(this.txtProverbContent.Document.ContentStart, this.txtProverbContent.Document.ContentEnd);
                TextRange tS = new TextRange(this.txtProverbSource.Document.ContentStart, this.txtProverbSource.Document.ContentEnd);

                // A TextRange over a whole FlowDocument ends with the last paragraph's line break,
                // so an empty box gives a length of 2; requiring more than 2 demands at least one
                // typed character.
                if (!(tR.Text.Length > 2))
                {
                    MessageBox.Show("请输入谚语内容！");
                    return;
                }

                // If the type list was empty, nothing is selected and SelectedValue is null, so
                // ToString throws and the catch ends the click with no message.
                pp.ProverbTypeId = Convert.ToInt32(cmbLevel.SelectedValue.ToString());
                // Stored untrimmed, trailing line break included; InitProverbInfo trims when it
                // loads the text back.
                pp.ProverbContent = tR.Text;
                pp.ProverbSource = tS.Text;
                // On success the window stays open, unlike the modify path, so several proverbs
                // can be added in a row.
                bool flag = myWriteSysService.AddProverb(pp);
                if (flag)
                {
                    ProverbManage p = new ProverbManage();
                    // The Owner must be a ProverbManage; otherwise the cast throws and the success
                    // message is never shown.
                    p = (ProverbManage)Owner;
                    p.Search();
                    MessageBox.Show("添加成功!");
                    
                }
                else
                {
                    MessageBox.Show("添加失败!");                    
                }
                
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// AppendText adds to what the boxes already hold, so calling this twice repeats the text.
        /// A null content or source makes Trim throw, and the catch leaves whatever was appended
        /// before it.
        /// </summary>
        private void InitProverbInfo()
        {
            if (myProverb != null)
            {
                try
                {
                    txtProverbContent.AppendText(myProverb.ProverbContent.Trim());
                    txtProverbSource.AppendText(myProverb.ProverbSource.Trim());

                }
                catch (Exception)
                {
                }
            }
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            //加载下拉框的数据
            ProverbType[] dataList = myWriteSysService.GetAllProverbType();
            cmbLevel.ItemsSource = dataList;

            // Preselects the first type so Submit has a SelectedValue to read.
            if (dataList.Count() > 0)
                cmbLevel.SelectedIndex = 0;

            if (IsModify == 1)
            {
                this.btnSubmit.Visibility = Visibility.Visible;
                this.btnModify.Visibility = Visibility.Hidden;

                // In add mode myProverb is usually null and nothing is prefilled; if it is set,
                // its text fills the boxes.
                InitProverbInfo();

                if (dataList.Count() > 0)
                    cmbLevel.SelectedIndex = 0;
            }
            else if (IsModify == 3)
            {
                this.btnSubmit.Visibility = Visibility.Hidden;
                this.btnModify.Visibility = Visibility.Visible;

                // The type cannot be changed while editing; btnModify_Click never reads the combo.
                this.cmbLevel.Visibility = Visibility.Collapsed;

                if (myProverb != null)
                {
                    InitProverbInfo();

                    if (dataList.Count() > 0)
                        cmbLevel.SelectedValue = CmbLevel;
                }
            }
            else
            {
                // View layout: both buttons hidden, the text boxes read-only, and the type shown
                // as the Cmb text instead of the combo.
                this.btnSubmit.Visibility = Visibility.Hidden;
                this.btnModify.Visibility = Visibility.Hidden;

                InitProverbInfo();

                this.cmbLevel.Visibility = Visibility.Collapsed;
                txtCmblevel.Visibility = Visibility.Visible;

                txtCmblevel.Text = Cmb;
                proverbTypeName.Visibility = Visibility.Visible;

                txtProverbContent.IsReadOnly = true;
                txtProverbSource.IsReadOnly = true;

                if (dataList.Count() > 0)
                    cmbLevel.SelectedValue = CmbLevel;
            }
        }

        private void btnModify_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                myProverb.ProverbID = myProverb.ProverbID;

                TextRange tR = new TextRange(this.txtProverbContent.Document.ContentStart, this.txtProverbContent.Document.ContentEnd);
                TextRange tS = new TextRange(this.txtProverbSource.Document.ContentStart, this.txtProverbSource.Document.ContentEnd);

                // The fields are overwritten before the call, so if the update fails the object
                // still holds the edited text.
                myProverb.ProverbContent = tR.Text;
                myProverb.ProverbSource = tS.Text;

                bool flag = myWriteSysService.UpdateProverb(myProverb);
                if (flag)
                {
                    ProverbManage p = new ProverbManage();
                    
                    p = (ProverbManage)Owner;
                    p.Search();
                    
                    MessageBox.Show("修改成功!");
                    // Closes only on success; after a failure the user can retry.
                    this.Close();
                }
                else MessageBox.Show("修改失败!");
            }
            catch (Exception)
            {
            }
        }
    }
}
