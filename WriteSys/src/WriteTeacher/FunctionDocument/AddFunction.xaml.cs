/*
 * Dialog that either adds a new Function record or edits the content of an existing one, as chosen
 * by IsAdd. Before showing it, the caller sets IsAdd and, for editing, myFunction. Window_Loaded
 * then sets the title, button text and textbox from those. The button sends an insert or update to
 * the service and reports the boolean result. The window stays open afterward, since only Cancel
 * closes it.
 */
using System;
using System.Windows;

namespace WriteSys.WriteTeacher.FunctionDocument
{
    /// <summary>
    /// AddFunction.xaml的交互逻辑
    /// </summary>
    public partial class AddFunction : Window
    {
        WriteSys.WriteSysService.WriteSysServiceClient myWriteSysService = null;
        /// <summary>
        /// In edit mode its FunctionContent is overwritten in place before UpdateFunction runs, so
        /// the caller's object holds the new text even when the update reports failure.
        /// </summary>
        public WriteSysEntity.DB.Function myFunction = null;
        /// <summary>
        /// 功能增加或者修改界面
        /// </summary>
        public bool IsAdd = true;
        //true 添加
        //false 修改
        public AddFunction()
        {
            InitializeComponent();
            myWriteSysService = WcfManager.GetWriteSysService();

        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            if (!IsAdd)
            {
                this.Title = "修改功能";
                this.btnAdd.Content = "修改";
                // With IsAdd false and no myFunction, the textbox keeps its default text, and the
                // button later does nothing.
                if (myFunction != null)
                {
                    this.textBox1.Text = myFunction.FunctionContent;
                }
            }
            else
            {
                this.Title = "添加功能";
                this.btnAdd.Content = "添加";
                this.textBox1.Text = "";
            }

        }

        private void btnAdd_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                bool result;
                if (!IsAdd)
                {
                    if (myFunction != null)
                    {
                        myFunction.FunctionContent = this.textBox1.Text;
                        result = myWriteSysService.UpdateFunction(myFunction);
                        if (result)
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
                    WriteSysEntity.DB.Function function = new WriteSysEntity.DB.Function
                    {
                        FunctionContent = this.textBox1.Text
                    };
                    result = myWriteSysService.InserFunction(function);
                    if (result)
                    {
                        MessageBox.Show("添加成功！");
                    }
                    else
                    {
                        MessageBox.Show("添加失败");
                    }
                }


            }
            catch (Exception)
            {
                // Exceptions from the service produce the same failure message as a false result,
                // chosen by the current mode.
                MessageBox.Show(IsAdd ? "添加失败" : "修改失败");
            }
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
