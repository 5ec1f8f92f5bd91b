/*
 * Shows every clause example in a grid. Add, edit and view all go through one helper, which opens
 * AddClauseExample modally with a mode number and the selected row and then reloads the grid.
 * Delete asks for confirmation, sends the example's id to the service, and reloads only on
 * success.
 */
using System;
using System.Windows;
using WriteSys.WriteSysService;
using WriteSysEntity.DB;
using WriteSysUtil;

namespace WriteSys.WriteTeacher.CorpusManage
{
    /// <summary>
    /// 从句例句管理: lists the clause examples and opens AddClauseExample to add (3), edit (1) or
    /// view (2) one.
    /// </summary>
    public partial class ClauseExampleManage : Window
    {
        private WriteSysServiceClient myWriteSysService = null;

        public ClauseExampleManage()
        {
            InitializeComponent();
            myWriteSysService = WcfManager.GetWriteSysService();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            SearchExample();
        }

        /// <summary>
        /// 查询全部例句
        /// </summary>
        public void SearchExample()
        {
            try
            {
                // This replaces the whole grid source, so the selection is lost after each reload.
                // A failing call is only logged, and the previous rows stay.
                dgClauseExample.ItemsSource = myWriteSysService.GetAllClauseExample();
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "SearchExample", "ClauseExampleManage");
            }
        }

        /// <summary>
        /// isModify is 3 for add, 1 for edit and 2 for view, and example is null when adding.
        /// ShowDialog blocks until the dialog closes, so the reload after it sees any change made
        /// there.
        /// </summary>
        private void OpenExample(int isModify, ClauseExample example)
        {
            AddClauseExample win = new AddClauseExample();
            win.IsModify = isModify;
            win.PClauseExample = example;
            // Owner must be set for CenterOwner to place the dialog over this window.
            win.Owner = this;
            win.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            win.ShowDialog();
            SearchExample();
        }

        private void btnAdd_Click(object sender, RoutedEventArgs e)
        {
            OpenExample(3, null);
        }

        private void btnModify_Click(object sender, RoutedEventArgs e)
        {
            ClauseExample example = dgClauseExample.SelectedItem as ClauseExample;
            if (example == null)
            {
                MessageBox.Show("请选择例句");
                return;
            }
            OpenExample(1, example);
        }

        private void btnView_Click(object sender, RoutedEventArgs e)
        {
            ClauseExample example = dgClauseExample.SelectedItem as ClauseExample;
            if (example == null)
            {
                MessageBox.Show("请选择例句");
                return;
            }
            OpenExample(2, example);
        }

        private void btnDelete_Click(object sender, RoutedEventArgs e)
        {
            ClauseExample example = dgClauseExample.SelectedItem as ClauseExample;
            if (example == null)
            {
                MessageBox.Show("请选择例句");
                return;
            }
            // Any answer other than OK, including closing the message box, cancels the delete.
            if (MessageBox.Show("确定删除该例句？", "提示", MessageBoxButton.OKCancel) != MessageBoxResult.OK)
            {
                return;
            }
            // The grid is reloaded only when the service reports success. On false the row stays
            // and a message is shown.
            if (myWriteSysService.DeleteClauseExample(example.ClauseExampleId))
            {
                SearchExample();
            }
            else
            {
                MessageBox.Show("删除失败");
            }
        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
