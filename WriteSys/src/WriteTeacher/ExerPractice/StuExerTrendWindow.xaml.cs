/*
 * Shows one student's exercises of a given type with a score trend chart, and for the exercise
 * picked in the grid, its earlier writes, teacher comment and a per-write score chart. The caller
 * sets exerType and StuUserId before the window loads, because loading reads them once. Choosing
 * an exercise or a history row writes that item's comment into the comment box. It also sets
 * selectType, which the details button uses to open either the annotation window or the history
 * annotation window. The change-records button opens a records window for the selected exercise.
 */
using GalaSoft.MvvmLight.Messaging;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using WriteSysUtil;
using WriteSys.WriteSysService;
using System.Windows.Controls.DataVisualization.Charting;
namespace WriteSys.WriteTeacher.ExerPractice
{
    /// <summary>
    /// StuExerTrendWindow.xaml 的交互逻辑
    /// </summary>
    public partial class StuExerTrendWindow : Window
    {

        /// <summary>
        /// Sent as the exercise type filter; the detail windows also show their share label only
        /// when it is "0".
        /// </summary>
        public string exerType = "0";
        /// <summary>
        /// Read only in Window_Loaded, so it must be set before the window is shown.
        /// </summary>
        public int StuUserId = 0;
        private WriteSysServiceClient myWriteSysService = null;
        /// <summary>
        /// The exercises from the last load; myStuExerEntity below is the selected one and is also
        /// read by both detail methods and the records method.
        /// </summary>
        StuExerEntity[] stuExerEntitys;
        StuExerEntity myStuExerEntity;

        /// <summary>
        /// 存储历史册数选择显示批语
        /// </summary>
        StuHisExerEntity myStuHistoryExerEntity;
        /// <summary>
        /// 存储选择类型（1用来显示批改详情，2用来显示历史批改详情）
        /// </summary>
        private string selectType = "0"; 

        public StuExerTrendWindow()
        {
            InitializeComponent();
            myWriteSysService = WcfManager.GetWriteSysService();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            StuExerData();
        }

        /// <summary>
        ///  学生历史作业数据加载
        /// </summary>
        private void StuExerData()
        {
            try
            {
                //用来存储曲线图数据
                ObservableCollection<KeyValuePair<int, double?>> myStuComment = new ObservableCollection<KeyValuePair<int, double?>>();
                ObservableCollection<KeyValuePair<int, double?>> myStuComments = new ObservableCollection<KeyValuePair<int, double?>>();
                StuExerFilter filter = new StuExerFilter();
                filter.ExerType = exerType;
                // The state filter is fixed at "2" whatever the caller sets.
                filter.ExerState = "2";
                // A null result would make OrderBy throw after the grid is bound; the empty catch
                // then leaves the trend chart unchanged.
                stuExerEntitys = myWriteSysService.GetStuExerEntityByFilterAndStuId(StuUserId, filter);
                dgStuExer.ItemsSource = stuExerEntitys;
                int count = 1;
                // Points are numbered from 1 in ascending submit time, so with three submissions
                // the oldest is key 1 and the newest key 3; a null score is plotted as 0.
                foreach (var i in stuExerEntitys.OrderBy(p => p.StuExerSubmitTime))
                {
                    myStuComments.Add(new KeyValuePair<int, double?>(count, i.TeacherScore == null ? 0 : i.TeacherScore));
                    count++;
                }
                // Bound in descending key order, newest first; an empty collection is bound when
                // there is nothing to plot.
                if (myStuComments.Count > 0)
                    OverallScore.ItemsSource = myStuComments.OrderByDescending(p => p.Key);
                else
                    OverallScore.ItemsSource = myStuComment;

                
            }
            catch (Exception)
            {
            }
            // Runs after the try even when loading failed, dropping any history selection.
            dgStuExerHistory.UnselectAll();
        }
        /// <summary>
        /// datagird加载自增序列
        /// </summary>
        private void dgStuExer_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            // Gives each row a one-based number as its header.
            e.Row.Header = e.Row.GetIndex() + 1;
        }
        /// <summary>
        /// 数据选择事件触发绑定批语
        /// </summary>
        private void dgStuExer_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {

            // Cleared first so a deselection leaves the box empty instead of showing the previous
            // comment.
            rtbTeaComment.Document.Blocks.Clear();
            myStuExerEntity = dgStuExer.SelectedItem as StuExerEntity;
            //用来存储曲线图数据
            ObservableCollection<KeyValuePair<int, double?>> myStuComment = new ObservableCollection<KeyValuePair<int, double?>>();
            ObservableCollection<KeyValuePair<int, double?>> myStuComments = new ObservableCollection<KeyValuePair<int, double?>>();
            if (myStuExerEntity != null)
            {
                // Marks the exercise as the last choice so the details button opens the annotation
                // window.
                selectType = "1";

                StuHisExerEntity[] myStuHisExer = myWriteSysService.GetHisExerEntityByStuExerId(myStuExerEntity.StuExerID);
                // Resetting the source deselects a history row, whose handler clears the comment
                // box, so the comment is written after it.
                dgStuExerHistory.ItemsSource = myStuHisExer;
                rtbTeaComment.AppendText(myStuExerEntity.TeacherComment);
                // The exercise itself is plotted at its own WriteCount, then one point per history
                // record; for WriteCount 3 with history writes 1 and 2 the chart shows 3, 2, 1.
                // There is no catch here, so a service failure reaches the caller.
                myStuComments.Add(new KeyValuePair<int, double?>(myStuExerEntity.WriteCount, myStuExerEntity.TeacherScore == null ? 0 : myStuExerEntity.TeacherScore));
                if (myStuHisExer != null)
                {
                    foreach (var item in myStuHisExer)
                    {
                        myStuComments.Add(new KeyValuePair<int, double?>(item.WriteCount, item.TeacherScore == null ? 0 : item.TeacherScore));
                    }
                }
            }
            if (myStuComments.Count > 0)
                SingleScore.ItemsSource = myStuComments.OrderByDescending(p => p.Key);
            else
                SingleScore.ItemsSource = myStuComment;

        }
        /// <summary>
        /// 填写历史册数切换批语
        /// </summary>
        private void dgStuExerHistory_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                rtbTeaComment.Document.Blocks.Clear();
                myStuHistoryExerEntity = dgStuExerHistory.SelectedItem as StuHisExerEntity;
                if (myStuHistoryExerEntity != null)
                {
                    // Marks the history row as the last choice, so the details button opens the
                    // history window until an exercise row is chosen again.
                    selectType = "2";
                    rtbTeaComment.AppendText(myStuHistoryExerEntity.TeacherComment);

                }
            }
            catch (Exception)
            {
            }
        }
        #region 按钮事件
        private void btnStuExerInfo_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Exceptions from either detail method are swallowed; for example, if the exercise
                // selection has become null since selectType was set, reading it throws and the
                // button has no visible effect.
                switch (selectType)
                {

                    case "1":
                        StuExerInfo();
                        break;
                    case "2":
                        StuHistoryExerInfo();
                        break;
                       
                }

            }
            catch (Exception)
            {
            }
        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }


        #endregion
        /// <summary>
        /// 点击查看批改详情
        /// </summary>
        private void StuExerInfo()
        {
            WriteSys.WriteTeacher.WriteStuExer.Annotation myWindow = new WriteSys.WriteTeacher.WriteStuExer.Annotation();
            myWindow.IsView = "view";
            // The share label is shown only for exercise type "0".
            if (exerType != "0")
            {
                myWindow.textBlock3.Visibility = Visibility.Hidden;
            }
            else
            {
                myWindow.textBlock3.Visibility = Visibility.Visible;
            }
            // The label text depends on IfShared matching ShareState.Acute or ShareState.Poor, and
            // any other value gets the third text.
            if (myStuExerEntity.IfShared == (int)ShareState.Acute)
            {
                myWindow.textBlock3.Text = "优秀范文";

            }
            else if (myStuExerEntity.IfShared == (int)ShareState.Poor)
            {
                myWindow.textBlock3.Text = "典型错误";
            }
            else
            {
                myWindow.textBlock3.Text = "未共享";
            }

            // The window opens in view mode with the share button and tools hidden, so the
            // exercise is only displayed.
            myWindow.btnShare.Visibility = Visibility.Hidden;
            myWindow.myStuExerEntity = myStuExerEntity;
            myWindow.tools.Visibility = System.Windows.Visibility.Hidden;      
            myWindow.ShowDialog();
        }
        /// <summary>
        /// 弹窗显示查看历史批改详情
        /// </summary>
        private void StuHistoryExerInfo()
        {
            WriteSys.WriteTeacher.WriteStuExer.AnnotationHistory myWindow = new WriteSys.WriteTeacher.WriteStuExer.AnnotationHistory();
            myWindow.IsView = "view";
            if (exerType != "0")
            {
                myWindow.textBlock3.Visibility = Visibility.Hidden;
            }
            else
            {
                myWindow.textBlock3.Visibility = Visibility.Visible;
            }
            if (myStuHistoryExerEntity.IfShared == (int)ShareState.Acute)
            {
                myWindow.textBlock3.Text = "优秀范文";
            }
            else if (myStuHistoryExerEntity.IfShared == (int)ShareState.Poor)
            {
                myWindow.textBlock3.Text = "典型错误";
            }
            else
            {
                myWindow.textBlock3.Text = "未共享";
            }
            // Besides the history record, the history window gets the id and title of the parent
            // exercise selected in the main grid.
            myWindow.myStuHisExerEntity = myStuHistoryExerEntity;
            myWindow.myStuExerId = myStuExerEntity.StuExerID;
            myWindow.StuTitle = myStuExerEntity.StuExerTitle;
            myWindow.ShowDialog();
        }

        private void btnHistoryExerChangingRecords_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Exceptions are swallowed, so with no exercise selected the null entity makes the
                // click do nothing.
                StuExerRecordsInfo();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 修改记录
        /// </summary>
        private void StuExerRecordsInfo()
        {
            WriteSys.WriteTeacher.WriteStuExer.ExerChangingRecords myWindow = new WriteSys.WriteTeacher.WriteStuExer.ExerChangingRecords();
            // The records window is keyed only by the selected exercise's id.
            myWindow.stuExerId = myStuExerEntity.StuExerID;
            myWindow.ShowDialog();
        }
    }
}
