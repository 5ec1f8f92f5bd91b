/*
 * Shows the history of one student exercise: when the Loaded handler runs, it fetches the exercise
 * and its history records through the WCF service client, binds the records to the grid and feeds
 * the score chart. The caller must set StuExerID before the window loads; with zero nothing is
 * fetched. Selecting a grid row stores that record and shows its teacher comment, and the stored
 * record is what the info button opens in a view-mode annotation dialog. The records button
 * instead passes the exercise loaded at startup to a change-records dialog.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using WriteSysEntity.DB;
using WriteSysUtil;
using System.Windows.Controls.DataVisualization.Charting;
using System.Collections.ObjectModel;
 
namespace WriteSys.WriteTeacher.WriteStuExer
{    
    /// <summary>
    /// StuHistoryExerWindow.xaml 的交互逻辑
    /// </summary>
    public partial class StuExamHistoryWindow : Window
    {
        public StuExer myStuExer;
        public int StuExerID;
        public WriteSys.WriteSysService.WriteSysServiceClient myWriteSysService = null;
        public StuHisExerEntity myStuHistoryExerEntity;
        

        public StuExamHistoryWindow()
        {
            InitializeComponent();
            // The service client is created once per window and reused by every later call.
            myWriteSysService = WcfManager.GetWriteSysService();
        }

        private void StuExerData()
        {
            rtbTeaComment.Document.Blocks.Clear();

            ObservableCollection<KeyValuePair<int, double?>> EmptyDataCollection = new ObservableCollection<KeyValuePair<int, double?>>();
            ObservableCollection<KeyValuePair<int, double?>> MyDataCollection    = new ObservableCollection<KeyValuePair<int, double?>>();

            // With a zero id no service call is made, the grid stays unbound and the chart gets an
            // empty collection.
            if (StuExerID != 0)
            {
                // Loads the current exercise, whose write count and teacher score (0 when the
                // score is null) become the first chart point.
                if (StuExerID != 0)
                {
                    //得到考试编辑ＩＤ对应的考试实体
                    myStuExer = myWriteSysService.GetStuExerById(StuExerID);
                }
                
                //初始化考试分数,当有考试分数的时候，跟新考试分数
                MyDataCollection.Add(new KeyValuePair<int, double?>(myStuExer.WriteCount,
                    (myStuExer.TeacherScore.HasValue) ? myStuExer.TeacherScore : 0));

                // History records for the same exercise id fill both the grid and the rest of the
                // chart, one point per record.
                StuHisExerEntity[] myStuHisExerEntity = myWriteSysService.GetHisExerEntityByStuExerId(StuExerID);
                dgStuExerHistory.ItemsSource = myStuHisExerEntity;

                foreach (StuHisExerEntity p in myStuHisExerEntity)
                {
                    MyDataCollection.Add(new KeyValuePair<int, double?>(p.WriteCount, (double)p.TeacherScore));
                }
            }
            
            if (MyDataCollection.Count > 0)
            {                
                // Points are ordered by write count, highest first: keys 1, 3, 2 reach the series
                // as 3, 2, 1, and because the LINQ sort is stable, a history record with the same
                // count as the current exercise stays after it.
                SingleScore.ItemsSource = MyDataCollection.OrderByDescending(p => p.Key);
            }
            else
            {
                SingleScore.ItemsSource = EmptyDataCollection;
            }
        }
        private void dgStuExer_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            // GetIndex is zero-based, so the first row shows 1 as its header.
            e.Row.Header = e.Row.GetIndex() + 1;
        }

        private void dgStuExerHistory_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // Clearing first matters because AppendText adds to the existing content; without
                // it, comments from earlier selections would pile up.
                rtbTeaComment.Document.Blocks.Clear();
                // The as cast yields null when the selection is cleared, which leaves the comment
                // box empty and also makes the info button do nothing.
                myStuHistoryExerEntity = dgStuExerHistory.SelectedItem as StuHisExerEntity;
                
                //教师评语存放在学生数据表中
                if (myStuHistoryExerEntity != null)
                {
                    rtbTeaComment.AppendText(myStuHistoryExerEntity.TeacherComment);
                }
            }
            catch (Exception)
            { }
        }      

        private void btnStuExerInfo_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Acts only after a grid row has been selected.
                if (myStuHistoryExerEntity != null)
                {
                    AnnotationHistory myAnnotationWindow = new AnnotationHistory();

                    myAnnotationWindow.myStuHisExerEntity = myStuHistoryExerEntity;

                    myAnnotationWindow.myStuExerId = myStuHistoryExerEntity.StuExerID;

                    // The share flag picks the dialog label: Acute and Poor get their own
                    // captions, and any other value shows the not-shared caption.
                    if (myStuHistoryExerEntity.IfShared == (int)ShareState.Acute)
                    {
                        myAnnotationWindow.textBlock3.Text = "优秀范文";
                    }
                    else if (myStuHistoryExerEntity.IfShared == (int)ShareState.Poor)
                    {
                        myAnnotationWindow.textBlock3.Text = "典型错误";
                    }
                    else
                    {
                        myAnnotationWindow.textBlock3.Text = "未共享";
                    }
                    myAnnotationWindow.IsView = "view";
                    // Owner ties the modal dialog to this window; ShowDialog blocks until the user
                    // closes it.
                    myAnnotationWindow.Owner = this;
                    myAnnotationWindow.ShowDialog();
                }
            }
            catch (Exception)
            { }
        }

        private void btnHistoryExerChangingRecords_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                StuExerRecordsInfo();
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Uses myStuExer as loaded in StuExerData, or as the caller set it when StuExerID is zero.
        /// </summary>
        private void StuExerRecordsInfo()
        {
            ExerChangingRecords myExerChangingRecords = new ExerChangingRecords();
            myExerChangingRecords.myStuExer = myStuExer;
            myExerChangingRecords.ShowDialog();

        }
        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            StuExerData();
        }
    }
}
