/*
 * Shows, for a teacher's classes, how students scored on a chosen exercise and how one student's
 * score changed across rewrites. Loading the window fills the class list from the service.
 * Selecting a class lists its exercises, and selecting an exercise fills the score grid and the
 * OverallScore chart. Selecting a student row fills the comment box, the history grid and the
 * SingleScore chart. The last selected student, history entry and selectType are kept in fields so
 * the detail and record buttons can open dialogs for that selection, and every handler swallows
 * exceptions, so a failed service call shows no error.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using WriteSys.WriteSysService;
using WriteSysEntity.DB;
using WriteSysUtil;

namespace WriteSys.WriteTeacher.WriteStuExer
{
    /// <summary>
    /// WorkTrendByExer.xaml 的交互逻辑
    /// </summary>
    public partial class WorkTrendByExer : Window
    {
        public WorkTrendByExer()
        {
            InitializeComponent();
            // One service client is created here and shared by every handler in the window.
            myWriteSysService = WcfManager.GetWriteSysService();
            Parts = new ObservableCollection<Part>();
            Parts2 = new ObservableCollection<Part>();
        }
        WriteSys.WriteSysService.WriteSysServiceClient myWriteSysService = null;
        /// <summary>
        /// Student exercise fetched from the service for the last selected score row; the history
        /// and change-record dialogs read its id.
        /// </summary>
        StuExer myStuExer;
        List<StuExer> stuExers;
        /// <summary>
        /// Row object of the last selected score row; StuExerInfo opens the annotation view from
        /// it.
        /// </summary>
        StuExerEntity myExerEntity;
        /// <summary>
        /// History entry last selected in dgStuExerHistory; it becomes null when the history grid
        /// loses its selection.
        /// </summary>
        StuHisExerEntity myStuHistoryExer;
        /// <summary>
        /// Exercise type passed to both service queries; set it before the window loads so the
        /// first exercise list uses it.
        /// </summary>
        public string exerType="0";
        /// <summary>
        /// Teacher id read from application settings once, when the window is created.
        /// </summary>
        private int SysUserId = WriteSys.Properties.Settings.Default.teaId;

        public ObservableCollection<Part> Parts { get; set; }
        public ObservableCollection<Part> Parts2 { get; set; }
        
        public class Part
        {
            public int Name { get; set; }
            public int Quantity { get; set; }     
        }

        /// <summary>
        /// Row model for dgStuExerScore: the display fields carry label prefixes, while the two ids
        /// are kept to open the annotation view.
        /// </summary>
        public class StuExerEntity
        {
            public string StuName { get; set; }
            public string MarkName { get; set; }
            public int stuExerId { get; set; }
            public string TeacherScore { get; set; }
            public string WriteCount { get; set; }
            public int? TeachExerId { get; set; }
        }

        /// <summary>
        /// Records which grid was selected last: "1" for a score row, "2" for a history row, and
        /// "0" until then, in which case the detail button does nothing.
        /// </summary>
        private string selectType = "0";

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            classSet();
        }

        #region 班级
        private void classSet()
        {
            try
            {
                List<WriteSysEntity.DB.ClassSet> classset = myWriteSysService.GetClassSetByTeaID(SysUserId).ToList();
                cmbClassSet.ItemsSource = classset;
                // With no classes the exercise grid is left empty.
                if (classset.Count > 0)
                {
                    cmbClassSet.SelectedIndex = 0;
                    // Setting SelectedIndex also raises cmbClassSet_SelectionChanged, which loads
                    // the same exercise list.
                    TeachExerLoad();
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region 批改过的练习
        private void TeachExerLoad()
        {
            try
            {
                WriteSysEntity.DB.ClassSet classSet = cmbClassSet.SelectedItem as WriteSysEntity.DB.ClassSet;
                // Asks the service for the selected class's exercises with the literal "1" and the
                // current exerType; with no class selected the null reference is caught below and
                // the grid stays as it was.
                WriteSysEntity.DB.TeachExer[] teachs = myWriteSysService.GetExerByCIdOrPublishState(classSet.ClassSetID, "1", exerType);
                dgTeachExer.ItemsSource = teachs;
            }
            catch (Exception)
            { }
        }
        #endregion
       
        #region 学生成绩
        private void StuExerScoreLoad(int teachExerId)
        {
            try
            {
                // The service returns every student exercise of this type, and only the submitted
                // ones of the chosen exercise are kept here.
                var stuExers = myWriteSysService.GetAllStuExerByExerType(exerType).Where(p => p.TeachExerID == teachExerId && p.ExerState == "2").ToList();
                int markIndex = 0;
                if (stuExers != null && stuExers.Count > 0)
                {

                    // Rows are built lazily when the grid enumerates them: the select runs in list
                    // order, so the 序号 labels follow the service order, and the sort then puts the
                    // highest score first, looking the raw score up again with null taken as 0.
                    // Each row also makes one service call for the student name.
                    dgStuExerScore.ItemsSource = (from m in stuExers
                                                  select new StuExerEntity()
                                                  {
                                                      StuName = myWriteSysService.GetStuNameByStuExerId(m.StuExerID),
                                                      MarkName = "序号" + (++markIndex),
                                                      TeacherScore = "分数：" + System.Convert.ToDouble(m.TeacherScore == null ? 0 : m.TeacherScore),
                                                      WriteCount = "次数" + m.WriteCount,
                                                      stuExerId = m.StuExerID,
                                                      TeachExerId = m.TeachExerID
                                                  }).OrderByDescending(p => System.Convert.ToDouble(stuExers.First(s => s.StuExerID == p.stuExerId).TeacherScore == null ? 0 : stuExers.First(s => s.StuExerID == p.stuExerId).TeacherScore));

                    ObservableCollection<KeyValuePair<int, double?>> resourceSources = new ObservableCollection<KeyValuePair<int, double?>>();
                    ObservableCollection<KeyValuePair<int, double?>> HistorySources = new ObservableCollection<KeyValuePair<int, double?>>();

                    int IndexCount = 1;
                    foreach (var stu in stuExers)
                    {
                        // The overall chart gets one point per student, keyed 1, 2, 3 in service
                        // order rather than score order; for example scores 80, null and 95 give
                        // points (1,80), (2,0), (3,95).
                        HistorySources.Add(new KeyValuePair<int, double?>(IndexCount, Convert.ToDouble(stu.TeacherScore == null ? 0 : stu.TeacherScore)));
                        IndexCount++;
                    }
                    if (HistorySources.Count > 0)
                        OverallScore.ItemsSource = HistorySources;
                    else
                        OverallScore.ItemsSource = resourceSources;
                }
                else
                {
                    // With no submitted work the grid is emptied and the chart gets an empty
                    // series instead of keeping the previous exercise's points.
                    dgStuExerScore.ItemsSource = null;
                    ObservableCollection<KeyValuePair<int, double?>> resourceSources = new ObservableCollection<KeyValuePair<int, double?>>();
                    OverallScore.ItemsSource = resourceSources;
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion
        #region 班级改变
        /// <summary>
        /// Changing class reloads only the exercise list; the score grid and charts keep showing
        /// the previous exercise.
        /// </summary>
        private void cmbClassSet_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            TeachExerLoad();
        }
        #endregion

        #region 关闭
        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
        #endregion

        private void dgStuExer_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            // Row headers show a 1-based position.
            e.Row.Header = e.Row.GetIndex() + 1;
        }

        #region 批改详细
        private void btnStuExerInfo_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Opens the current-exercise or history view depending on which grid was selected
                // last.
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
            catch (Exception)
            { }
        }
        #endregion

        #region 查看学生练习方法
        private void StuExerInfo()
        {
            if (myExerEntity != null)
            {
                Annotation anNotation = new Annotation();
                anNotation.IsView = "view";
                anNotation.tools.Visibility = System.Windows.Visibility.Collapsed;
                anNotation.myStuExerId = myExerEntity.stuExerId;
                // If TeachExerId is null this cast throws, and the catch in btnStuExerInfo_Click
                // means no dialog opens.
                anNotation.myTeachExerId = (int)myExerEntity.TeachExerId;
                anNotation.btnHistoryStuExer.Visibility = System.Windows.Visibility.Collapsed;
                anNotation.btnShare.Visibility = System.Windows.Visibility.Collapsed;
                anNotation.ShowDialog();
            }
        }
        #endregion

        #region 查看历史练习方法
        private void StuHistoryExerInfo()
        {
            AnnotationHistory history = new AnnotationHistory();
            history.IsView = "view";
            // textBlock3 in the history dialog is shown only for exercise type "0".
            if (exerType != "0")
            {
                history.textBlock3.Visibility = System.Windows.Visibility.Collapsed;
            }
            else
            {
                history.textBlock3.Visibility = System.Windows.Visibility.Visible;
            }
            // Both fields are set here because selectType becomes "2" only after a student row and
            // then one of its history rows were selected.
            history.myHisExerId = myStuHistoryExer.StuHisExerID;
            history.myStuExerId = myStuExer.StuExerID;
            history.ShowDialog();
        }
        #endregion

        #region 历史课堂练习批改记录
        private void btnHistoryExerChangingRecords_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                StuExerRecordsInfo();
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region 查看学生历史练习改动记录
        private void StuExerRecordsInfo()
        {
            ExerChangingRecords changingRecords = new ExerChangingRecords();
            // With no student selected yet myStuExer is null, and the resulting exception is
            // swallowed by the caller, so no dialog opens.
            changingRecords.stuExerId = myStuExer.StuExerID;
            changingRecords.ShowDialog();
        }
        #endregion

        #region 历史练习
        private void dgStuExerHistory_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // The comment box is cleared on every change, including when the selection is
                // lost, and refilled with the history entry's teacher comment.
                rtbTeaComment.Document.Blocks.Clear();
                myStuHistoryExer = dgStuExerHistory.SelectedItem as StuHisExerEntity;
                if (myStuHistoryExer != null)
                {
                    selectType = "2";
                    rtbTeaComment.AppendText(myStuHistoryExer.TeacherComment);
                }
            }
            catch (Exception)
            { }
        }
        #endregion

        #region 课堂练习
        private void dgTeachExer_SelectionChanged_1(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                WriteSysEntity.DB.TeachExer teachExer = dgTeachExer.SelectedItem as WriteSysEntity.DB.TeachExer;
                if (teachExer != null)
                {
                    // The score grid and overall chart are reloaded only when an exercise is
                    // actually selected; losing the selection leaves them unchanged.
                    StuExerScoreLoad(teachExer.TeachExerID);
                }
            }
            catch (Exception)
            { }
        }
        #endregion

        #region 学生批改
        private void dgStuExerScore_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // UnselectAll at the end of this handler raises the event again with no selection;
                // returning here keeps what the first pass displayed.
                if (dgStuExerScore.SelectedIndex == -1)
                {
                    return;
                }
                // Parts and Parts2 are emptied on each new student selection.
                Parts.Clear();
                Parts2.Clear();
                rtbTeaComment.Document.Blocks.Clear();
                myExerEntity = dgStuExerScore.SelectedItem as StuExerEntity;
                myStuExer = myWriteSysService.GetStuExerById(myExerEntity.stuExerId);
                ObservableCollection<KeyValuePair<int, double?>> resourceSources = new ObservableCollection<KeyValuePair<int, double?>>();
                ObservableCollection<KeyValuePair<int, double?>> HistorySources = new ObservableCollection<KeyValuePair<int, double?>>();
                if (myStuExer != null)
                {
                    selectType = "1";
                    var stuHis = myWriteSysService.GetHisExerEntityByStuExerId(myStuExer.StuExerID);
                    // Resetting the source deselects a history row, whose handler clears the
                    // comment box, so the comment is written after it.
                    dgStuExerHistory.ItemsSource = stuHis;
                    rtbTeaComment.AppendText(myStuExer.TeacherComment);
                    // The single-student chart is keyed by WriteCount: the current attempt plus
                    // each history attempt, with null scores as 0.
                    HistorySources.Add(new KeyValuePair<int, double?>(myStuExer.WriteCount, Convert.ToDouble(myStuExer.TeacherScore == null ? 0 : myStuExer.TeacherScore)));
                    var his = myWriteSysService.GetHisExerByStuExerId(myStuExer.StuExerID);
                    if (his != null)
                    {
                        foreach (var h in his)
                        {
                            HistorySources.Add(new KeyValuePair<int, double?>(h.WriteCount, Convert.ToDouble(h.TeacherScore == null ? 0 : h.TeacherScore)));
                        }
                    }
                }
                // Sorted by key descending, so a current WriteCount of 3 scoring 85 with history
                // counts 1 and 2 plots in order 3, 2, 1; if the student exercise was not found, an
                // empty series clears the chart.
                if (HistorySources.Count > 0)
                    SingleScore.ItemsSource = HistorySources.OrderByDescending(p => p.Key);
                else
                    SingleScore.ItemsSource = resourceSources;

                // Clearing the selection lets the same row be clicked again to reload it, while
                // myExerEntity and myStuExer keep the chosen student for the buttons.
                dgStuExerScore.UnselectAll();
            }
            catch (Exception)
            {
            }
        }
        #endregion
    }
}
