/*
 * Shows one student exercise together with its earlier graded versions. The caller sets StuExerId,
 * and on load the window fetches that exercise from the service. It then fills the history grid,
 * the teacher-comment box and a score chart keyed by write count. Selecting a history row puts
 * that row's comment in the box instead. The selectType field records which version was chosen
 * last and steers the detail button to open either the current exercise or the selected history
 * row in a view-only annotation dialog; another button opens the exercise's change records.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Collections.ObjectModel;
using System.Windows.Controls.DataVisualization.Charting;
using WriteSys.WriteSysService;
using WriteSysUtil;
using WriteSys.WriteTeacher.WriteStuExer;

namespace WriteSys.WriteExer
{
    /// <summary>
    /// StuExerHistoryWindow.xaml 的交互逻辑
    /// </summary>
    public partial class StuExerHistoryWindow : Window
    {

        /// <summary>
        /// Set by the caller before the window loads; when it is 0, nothing is fetched and every
        /// control stays empty.
        /// </summary>
        public int StuExerId = 0;
        WriteSysServiceClient myWriteSysService = null;
        StuExerEntity[] stuExerEntitys;
        StuHisExerEntity myStuHistoryExer;
        StuExerEntity myStuExerEntity;

        public StuExerHistoryWindow()
        {

            InitializeComponent();

            myWriteSysService = WcfManager.GetWriteSysService();
        }
        // "0"初始状态  "1"原作  "2" 批改作业
        string selectType = "0";

        /// <summary>
        /// 初始化信息  等同于Window_Loaded
        /// </summary>
        void dgExerHistory()
        {
            // Cleared first because AppendText adds to whatever the box already holds.
            rtbTeaComment.Document.Blocks.Clear();

            // list stays empty and is bound only when there are no points, so the chart is reset
            // to nothing.
            ObservableCollection<KeyValuePair<int, double?>> list = new ObservableCollection<KeyValuePair<int, double?>>();
            ObservableCollection<KeyValuePair<int, double?>> list2 = new ObservableCollection<KeyValuePair<int, double?>>();

            if (myStuExerEntity != null)
            {
                selectType = "1";
                rtbTeaComment.AppendText(myStuExerEntity.TeacherComment);

                // This local array of history rows, not the field of the same name, feeds both the
                // grid and the chart.
                StuHisExerEntity[] stuExerEntitys = myWriteSysService.GetHisExerEntityByStuExerId (myStuExerEntity.StuExerID);
                dgStuExerHistory.ItemsSource = stuExerEntitys;

                // The current version goes in first, with a missing teacher score plotted as 0.
                list2.Add(new KeyValuePair<int, double?>(myStuExerEntity.WriteCount, myStuExerEntity.TeacherScore == null ? 0 : myStuExerEntity.TeacherScore));

                if (stuExerEntitys != null)
                {
                    foreach (var count in stuExerEntitys)
                    {
                        // Each history row adds one point at its own write count.
                        list2.Add(new KeyValuePair<int, double?>(count.WriteCount, (double)count.TeacherScore));
                    }
                }
            }
            if (list2.Count > 0)
            {
                // Sorted by write count, highest first: a current version with WriteCount 3 and
                // history rows with 1 and 2 plots in the order 3, 2, 1.
                SingleScore.ItemsSource = list2.OrderByDescending(p => p.Key);
            }
            else
                SingleScore.ItemsSource = list;

        }
        /// <summary>
        /// 初始化信息  等同于Window_Loaded
        /// </summary>
        void dgExerHistoryLine()
        {
            // Performs the same steps as dgExerHistory, so after Window_Loaded the service has
            // been queried twice and the grid and chart hold the second result.
            rtbTeaComment.Document.Blocks.Clear();

            ObservableCollection<KeyValuePair<int, double?>> list = new ObservableCollection<KeyValuePair<int, double?>>();
            ObservableCollection<KeyValuePair<int, double?>> list2 = new ObservableCollection<KeyValuePair<int, double?>>();
            if (myStuExerEntity != null)
            {
                selectType = "1";
                rtbTeaComment.AppendText(myStuExerEntity.TeacherComment);

                StuHisExerEntity[] stuExerEntitys = myWriteSysService.GetHisExerEntityByStuExerId(myStuExerEntity.StuExerID);
                dgStuExerHistory.ItemsSource = stuExerEntitys;

                list2.Add(new KeyValuePair<int, double?>(myStuExerEntity.WriteCount, myStuExerEntity.TeacherScore == null ? 0 : myStuExerEntity.TeacherScore));

                if (stuExerEntitys != null)
                {
                    foreach (var count in stuExerEntitys)
                    {
                        list2.Add(new KeyValuePair<int, double?>(count.WriteCount, (double)count.TeacherScore));
                    }
                }
            }
            if (list2.Count > 0)
            {
                SingleScore.ItemsSource = list2.OrderByDescending(p => p.Key);
            }
            else
                SingleScore.ItemsSource = list;

        }
        /// <summary>
        /// 加载历史原作列表新的教师评语
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgStuExerHistory_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // Cleared so that the new row's comment replaces the previous text rather than
                // being appended to it.
                rtbTeaComment.Document.Blocks.Clear();
                myStuHistoryExer = dgStuExerHistory.SelectedItem as StuHisExerEntity;
                if (myStuHistoryExer != null)
                {
                    // From here the detail button opens the history row. A null selection leaves
                    // selectType unchanged but still clears the box.
                    selectType = "2";
                    rtbTeaComment.AppendText(myStuHistoryExer.TeacherComment);
                }
            }
            catch (Exception ex)
            {
            }
        }
        /// <summary>
        /// 查看当前作业或者历史作业的批改信息，及作业内容
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnStuExerInfo_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // "0" means no exercise was loaded, so the button does nothing.
                switch (selectType)
                {
                    case "1":
                        StuExerInfo();
                        break;
                    case "2":
                        StuHistoryExerInfo();
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
            }

        }
        /// <summary>
        /// 查看当前作业的批改信息，及作业内容
        /// </summary>
        void StuExerInfo()
        {
            if (myStuExerEntity != null)
            {
                Annotation ann = new Annotation();
                ann.IsView = "view";
                // The annotation tools are hidden here and the share button further down, so the
                // dialog only views the work.
                ann.tools.Visibility = Visibility.Collapsed;
                // Fetched again so that the dialog receives the exercise as the service holds it
                // now, not the copy loaded with the window.
                StuExerEntity StuExer = myWriteSysService.GetStuExerEntityByStuExerId(myStuExerEntity.StuExerID);

                #region 共享界面处理
                // The share label is collapsed, though its text is still set from IfShared.
                ann.textBlock3.Visibility = Visibility.Collapsed;
                if (StuExer.IfShared == (int)ShareState.Acute)
                {
                    ann.textBlock3.Text = "优秀范文";
                }
                else if (StuExer.IfShared == (int)ShareState.Poor)
                {
                    ann.textBlock3.Text = "典型错误";
                }
                else
                {
                    ann.textBlock3.Text = "未共享";
                }
                ann.btnShare.Visibility = Visibility.Collapsed;
                #endregion

                ann.myStuExerEntity = StuExer;
                ann.ShowDialog();
            }
        }
        /// <summary>
        /// 查看历史作业的批改信息，及作业内容
        /// </summary>
        void StuHistoryExerInfo()
        {
            // Relies on myStuHistoryExer from the grid selection; the switch reaches this method
            // only after selectType has become "2".
            AnnotationHistory ann = new AnnotationHistory();
            ann.IsView = "view";
            #region 共享界面处理
            ann.textBlock3.Visibility = Visibility.Collapsed;
            if (myStuHistoryExer.IfShared == (int)ShareState.Acute)
            {
                ann.textBlock3.Text = "优秀范文";
            }
            else if (myStuHistoryExer.IfShared == (int)ShareState.Poor)
            {
                ann.textBlock3.Text = "典型错误";
            }
            else
            {
                ann.textBlock3.Text = "未共享";
            }
            #endregion
            ann.myStuHisExerEntity = myStuHistoryExer;
            // The history row's own StuExerID is passed on as well, tying the dialog to the
            // exercise that this version belongs to.
            ann.myStuExerId = myStuHistoryExer.StuExerID;
            ann.ShowDialog();
        }
        /// <summary>
        /// 关闭按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// 查看修改历史
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnHistoryExerChangingRecords_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                StuExerRecordsInfo();
            }
            catch (Exception ex)
            {
            }
        }
        void StuExerRecordsInfo()
        {
            ExerChangingRecords ECR = new ExerChangingRecords();
            // Needs myStuExerEntity from Window_Loaded; without it, the exception is absorbed by
            // the click handler's catch.
            ECR.stuExerId = myStuExerEntity.StuExerID;
            ECR.ShowDialog();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Leaving StuExerId at 0 skips both the fetch and the fill, so the controls stay
            // empty.
            if (StuExerId != 0)
            {
                myStuExerEntity = myWriteSysService.GetStuExerEntityByStuExerId(StuExerId);
                dgExerHistory();
                dgExerHistoryLine();
            }
        }

    }
}
