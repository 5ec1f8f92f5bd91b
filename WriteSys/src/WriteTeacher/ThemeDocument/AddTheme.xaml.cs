/*
 * Dialog that adds a new topic or edits the text of an existing one, depending on IsAdd and
 * myFunTheme, which the caller sets before showing it. The Loaded handler sets the title, button
 * caption and text box for the mode. The main button sends one insert or update call and reports
 * the result, and the window stays open afterward.
 */
using System.Windows;
using System.Windows.Controls;
using WriteSysEntity.DB;

namespace WriteSys.WriteTeacher.ThemeDocument
{
    /// <summary>
    /// AddTheme.xaml 的交互逻辑
    /// </summary>
    public partial class AddTheme : Window
    {
        private WriteSysService.WriteSysServiceClient myWriteSysService = null;
        /// <summary>
        /// Topic edited when IsAdd is false; its ThemeText is replaced in place before the update
        /// call.
        /// </summary>
        public FunTheme myFunTheme = null;
        public bool IsAdd = true;
        public AddTheme()
        {
            InitializeComponent();
            myWriteSysService = WcfManager.GetWriteSysService();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            if (!IsAdd)
            {
                this.Title = "修改话题";
                this.btnAdd.Content = "修改";
                if (myFunTheme != null)
                {
                    this.textBox1.Text = myFunTheme.ThemeText;
                }
            }
            else
            {
                this.Title = "添加话题";
                this.btnAdd.Content = "添加";
                this.textBox1.Text = "";
            }
        }

        /// <summary>
        /// No exception handling here, so a service failure propagates out of the click handler.
        /// </summary>
        private void btnAdd_Click(object sender, RoutedEventArgs e)
        {

            if (!IsAdd)
            {
                // In edit mode with no topic set, the click does nothing.
                if (myFunTheme != null)
                {
                    myFunTheme.ThemeText = this.textBox1.Text;
                    bool Updateflag = myWriteSysService.UpdateFunTheme(myFunTheme);
                    if (Updateflag)
                    {
                        MessageBox.Show("修改成功！");
                    }
                    else
                    {
                        MessageBox.Show("修改失败");
                    }
                }
            }
            else
            {
                // Only the text is filled in on the new topic.
                FunTheme besPreExer = new FunTheme();
                besPreExer.ThemeText = this.textBox1.Text;
                bool Insertflag = myWriteSysService.InsertFunTheme(besPreExer);
                if (Insertflag)
                {
                    MessageBox.Show("添加成功！");
                }
                else
                {
                    MessageBox.Show("添加失败");
                }
            }
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
    }
}
