/*
 * Dialog that either adds a new function type under a function chosen from a combo box or renames
 * an existing one. The caller sets IsAdd, myType and, optionally, myFunction before showing it.
 * The Loaded handler fills the combo box from the service and switches the title, button caption
 * and text box between add and edit mode. Clicking the main button sends one insert or update call
 * to the service and reports the outcome in a message box, leaving the window open.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using WriteSysEntity.DB;
using WriteSysUtil;

namespace WriteSys.WriteTeacher.FunctionDocument
{
    /// <summary>
    /// AddFunctionType.xaml 的交互逻辑
    /// </summary>
    public partial class AddFunctionType : Window
    {
        private WriteSysService.WriteSysServiceClient myWriteSysService = null;
        /// <summary>
        /// Record edited when IsAdd is false; its text is overwritten in place before the update
        /// call, so the caller's instance carries the new text even if the update fails.
        /// </summary>
        public WriteSysEntity.DB.FunctionType myType = null;
        /// <summary>
        /// Only used to preselect a function in the combo box; the add path reads the combo
        /// selection instead.
        /// </summary>
        public Function myFunction = null;
        public bool IsAdd = true;
        public AddFunctionType()
        {
            myWriteSysService = WcfManager.GetWriteSysService();
            InitializeComponent();
        }
        private void cmbFunction()
        {
            try
            {
                // A null result leaves the combo box empty and makes Count throw, which is logged
                // below.
                WriteSysEntity.DB.Function[] fun = myWriteSysService.GetAllFunction();
                cmbFunctions.ItemsSource = fun;
                if (fun.Count() > 0)
                {
                    if (myFunction == null)
                    {
                        cmbFunctions.SelectedIndex = 0;
                    }
                    else
                    {
                        // If no function has a matching id, FirstOrDefault returns null and the
                        // combo box ends up with no selection, which makes a later add click do
                        // nothing.
                        cmbFunctions.SelectedItem = fun.FirstOrDefault(f => f.FunctionId == myFunction.FunctionId);
                    }
                }

            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "cmbFunction", "AddFunctionType");
            }
        }
        /// <summary>
        /// Edit mode changes only the type text and ignores the combo box. Add mode needs a
        /// selected function; without one nothing happens. Any exception shows the failure
        /// message.
        /// </summary>
        private void btnAdd_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!IsAdd)
                {
                    // Without a record to edit, the click does nothing and shows no message.
                    if (myType != null)
                    {
                        myType.FunctionTypeText = this.textBox1.Text;
                        bool Updateflag = myWriteSysService.UpdateFunctionType(myType);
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
                    // This local shadows the myFunction field, so the new type always goes under
                    // whatever is selected in the combo box.
                    Function myFunction = cmbFunctions.SelectedItem as Function;
                    if (myFunction != null)
                    {
                        FunctionType Type = new FunctionType();
                        Type.FunctionTypeText = this.textBox1.Text;
                        Type.FunctionId = myFunction.FunctionId;
                        bool InsertFunctionTypeFlag = myWriteSysService.InserFunctionType(Type);
                        if (InsertFunctionTypeFlag)
                        {
                            MessageBox.Show("添加成功！");
                        }
                        else
                        {
                            MessageBox.Show("添加失败");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(IsAdd ? "添加失败" : "修改失败");
            }
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void Window_Loaded_1(object sender, RoutedEventArgs e)
        {
            // Filled in both modes, although only add mode reads the selection.
            cmbFunction();
            if (!IsAdd)
            {
                this.Title = "修改功能类型";
                this.btnAdd.Content = "修改";
                if (myType != null)
                {
                    this.textBox1.Text = myType.FunctionTypeText;
                }
            }
            else
            {
                this.Title = "添加功能类型";
                this.btnAdd.Content = "添加";
                this.textBox1.Text = "";
            }
        }
    }
}
