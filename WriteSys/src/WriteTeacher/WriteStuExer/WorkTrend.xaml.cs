/*
 * Lets a teacher browse a class's students, their submitted essays and each essay's revisions, and
 * charts their scores. On load it fetches the teacher's classes and fills the student grid for the
 * chosen class. Choosing a student fetches that student's exercises in state "2" of the current
 * exerType and builds the overall-score series. Choosing an exercise fetches its revisions, shows
 * its teacher comment and builds the per-revision series. The selectType field records whether the
 * exercise itself or one of its revisions was chosen last, and the detail button opens the
 * matching dialog. Most handlers end in empty catches, so a failed service call shows nothing
 * rather than an error.
 */
namespace WriteSys.WriteTeacher.WriteStuExer {
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using WriteSys.WriteSysService;
    using WriteSysEntity.DB;
    using WriteSysUtil;

    /// <summary>
    /// 趋势分析
    /// </summary>
    public partial class WorkTrend : Window {
        /// <summary>
        /// Exercise last chosen in dgStuExer; read by both detail dialogs and the change-records
        /// window, and reset to null whenever another student is chosen.
        /// </summary>
        StuExerEntity myStuExerEntity;
        List<StuExerEntity> stuExerEntitys;
        /// <summary>
        /// Revision last chosen in dgStuExerHistory; it becomes null when that grid is deselected
        /// or rebound.
        /// </summary>
        StuHisExerEntity myStuHistoryExerEntity;
        /// <summary>
        /// Passed to the service filter and to the trend window; only "0" keeps the share-state
        /// label visible in the detail dialogs.
        /// </summary>
        public string exerType = "0";
        /// <summary>
        /// Teacher id read from application settings, used to fetch this teacher's classes.
        /// </summary>
        private int SysUserId = WriteSys.Properties.Settings.Default.teaId;
        /// <summary>
        /// Service client taken once from WcfManager and reused for every fetch in the window.
        /// </summary>
        WriteSysServiceClient myWriteSysService = null;

        //总分数据
        public ObservableCollection<Part> Parts { get; set; }
        //单次分数
        public ObservableCollection<Part> Parts2 { get; set; }
        //默认选择的是总分走势的datagrid
        string selectType = "0";

        public class Part {
            public int Name { get; set; }
            public int Quantity { get; set; }
        }

        public WorkTrend() {
            this.InitializeComponent();
            myWriteSysService = WcfManager.GetWriteSysService();
            this.Parts = new ObservableCollection<Part>();
            Parts2 = new ObservableCollection<Part>();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e) {
            classSet();
        }

        /// <summary>
        /// Binds the teacher's classes and picks the first one so the student grid is filled
        /// without user action; with no classes the student grid stays empty.
        /// </summary>
        private void classSet() {
            try {
                ClassSet[] classSets = myWriteSysService.GetClassSetByTeaID(SysUserId);
                cmbClassSet.ItemsSource = classSets;
                if (classSets.Count() > 0) {
                    cmbClassSet.SelectedIndex = 0;
                    InitStudents();
                }
            } catch (Exception) {
            }
        }

        /// <summary>
        /// Fetches every student and keeps those whose ClassSetID matches the chosen class, so the
        /// filtering happens here rather than in the service.
        /// </summary>
        private void InitStudents() {
            try {
                ClassSet classSet = cmbClassSet.SelectedItem as ClassSet;
                if (classSet != null) {
                    Student[] students = myWriteSysService.GetAllStudent();
                    List<Student> lstStudent = students.Where(op => op.ClassSetID == classSet.ClassSetID).ToList();
                    dgStudent.ItemsSource = lstStudent;
                }
            } catch (Exception) {
            }
        }

        /// <summary>
        /// 学生作文数据
        /// </summary>
        private void StuExerData() {
            // Clears state left by the previous student first, so the revision grid, selectType
            // and the per-revision chart never refer to another student's essay.
            try {
                Parts.Clear();
                Parts2.Clear();
                dgStuExerHistory.ItemsSource = null;
                myStuExerEntity = null;
                selectType = "0";
                SingleScore.ItemsSource = new ObservableCollection<KeyValuePair<int, double?>>();
                Student student = dgStudent.SelectedItem as Student;
                if (student != null) {
                    StuExerFilter filter = new StuExerFilter();
                    filter.ExerState = "2";
                    filter.ExerType = this.exerType;
                    //已提交、已批改、已发布状态
                    stuExerEntitys = myWriteSysService.GetStuExerEntityByFilterAndStuId(student.SysUserID, filter).ToList();
                    dgStuExer.ItemsSource = stuExerEntitys;

                    ObservableCollection<KeyValuePair<int, double?>> dy = new ObservableCollection<KeyValuePair<int, double?>>();
                    ObservableCollection<KeyValuePair<int, double?>> dy2 = new ObservableCollection<KeyValuePair<int, double?>>();
                    // Points are numbered 1, 2, 3 in submission order, not by exercise id; a
                    // missing teacher score plots as 0. Example: scores 80, none, 90 submitted in
                    // that order give (1,80), (2,0), (3,90).
                    int index = 1;
                    foreach (var item in stuExerEntitys.OrderBy(p => p.StuExerSubmitTime)) {
                        dy2.Add(new KeyValuePair<int, double?>(index, item.TeacherScore == null ? 0 : item.TeacherScore));
                        index++;
                    }
                    if (dy2.Count > 0) {
                        // The series is bound with keys descending, so the example is shown as 3,
                        // 2, 1; with no exercises a fresh empty collection is bound instead.
                        OverallScore.ItemsSource = dy2.OrderByDescending(p => p.Key);
                    } else {
                        OverallScore.ItemsSource = dy;
                    }
                }
            } catch (Exception) {
            }
        }

        private void dgStuExer_LoadingRow(object sender, DataGridRowEventArgs e) {
            // Row headers show a 1-based position, e.g. the first row reads 1.
            e.Row.Header = e.Row.GetIndex() + 1;
        }

        private void dgStuExer_SelectionChanged(object sender, SelectionChangedEventArgs e) {
            try {
                // Returns at once for the deselection that UnselectAll below causes.
                if (dgStuExer.SelectedIndex == -1)
                    return;

                Parts.Clear();
                Parts2.Clear();

                this.rtbTeaComment.Document.Blocks.Clear();
                myStuExerEntity = dgStuExer.SelectedItem as StuExerEntity;

                ObservableCollection<KeyValuePair<int, double?>> dy = new ObservableCollection<KeyValuePair<int, double?>>();
                ObservableCollection<KeyValuePair<int, double?>> dy2 = new ObservableCollection<KeyValuePair<int, double?>>();
                if (myStuExerEntity != null) {
                    StuHisExerEntity[] hisExerEntitys = myWriteSysService.GetHisExerEntityByStuExerId(myStuExerEntity.StuExerID);
                    selectType = "1";
                    // Resetting the source deselects a revision row, whose handler clears the
                    // comment box, so the comment is written after it.
                    dgStuExerHistory.ItemsSource = hisExerEntitys;
                    this.rtbTeaComment.AppendText(myStuExerEntity.TeacherComment);
                    // Each point is keyed by WriteCount. Example: the current essay with
                    // WriteCount 3 scored 88 plus revisions with WriteCount 1 and 2 give keys 3,
                    // 2, 1 once sorted descending.
                    dy2.Add(new KeyValuePair<int, double?>(myStuExerEntity.WriteCount, myStuExerEntity.TeacherScore == null ? 0 : myStuExerEntity.TeacherScore));
                    foreach (var item in hisExerEntitys) {
                        dy2.Add(new KeyValuePair<int, double?>(item.WriteCount, (double)item.TeacherScore));
                    }
                }
                if (dy2.Count > 0) {
                    SingleScore.ItemsSource = dy2.OrderByDescending(p => p.Key);
                } else {
                    SingleScore.ItemsSource = dy;
                }

                // Clearing the selection makes a later click on the same row raise
                // SelectionChanged again, so the same essay can be reloaded.
                dgStuExer.UnselectAll();
            } catch (Exception) {
            }
        }

        private void btnStuExerInfo_Click(object sender, RoutedEventArgs e) {
            try {
                switch (selectType) {
                    case "1":
                        StuExerInfo();
                        break;
                    case "2":
                        StuHistoryExerInfo();
                        break;
                }
            } catch (Exception) {
            }
        }

        /// <summary>
        /// Opens the annotation dialog read-only for the chosen exercise, with its share button and
        /// tools hidden; the label text is chosen from the IfShared value compared against
        /// ShareState.
        /// </summary>
        private void StuExerInfo() {
            Annotation info = new Annotation();
            info.IsView = "view";
            if (exerType != "0") {
                info.textBlock3.Visibility = Visibility.Collapsed;
            } else {
                info.textBlock3.Visibility = Visibility.Visible;
            }
            if (myStuExerEntity.IfShared == (int)ShareState.Acute) {
                info.textBlock3.Text = "优秀范文";
            } else if (myStuExerEntity.IfShared == (int)ShareState.Poor) {
                info.textBlock3.Text = "典型错误";
            } else {
                info.textBlock3.Text = "未共享";
            }
            info.btnShare.Visibility = Visibility.Collapsed;
            info.myStuExerEntity = myStuExerEntity;
            info.tools.Visibility = Visibility.Collapsed;
            info.ShowDialog();
        }

        /// <summary>
        /// Needs both a chosen revision and its parent exercise, since the dialog takes the
        /// revision plus the exercise id and title; selectType is only "2" after a revision row of
        /// a loaded exercise was chosen.
        /// </summary>
        private void StuHistoryExerInfo() {
            AnnotationHistory info = new AnnotationHistory();
            info.IsView = "view";
            if (exerType != "0") {
                info.textBlock3.Visibility = Visibility.Collapsed;
            } else {
                info.textBlock3.Visibility = Visibility.Visible;
            }
            if (myStuHistoryExerEntity.IfShared == (int)ShareState.Acute) {
                info.textBlock3.Text = "优秀范文";
            } else if (myStuHistoryExerEntity.IfShared == (int)ShareState.Poor) {
                info.textBlock3.Text = "典型错误";
            } else {
                info.textBlock3.Text = "未共享";
            }
            info.myStuHisExerEntity = myStuHistoryExerEntity;
            info.myStuExerId = this.myStuExerEntity.StuExerID;
            info.StuTitle = myStuExerEntity.StuExerTitle;
            info.ShowDialog();
        }

        private void btnClose_Click(object sender, RoutedEventArgs e) {
            Close();
        }

        private void btnHistoryExerChangingRecords_Click(object sender, RoutedEventArgs e) {
            try {
                StuExerRecordsInfo();
            } catch (Exception) {
            }
        }

        /// <summary>
        /// Requires a chosen exercise; with none, reading myStuExerEntity throws and the click
        /// handler's empty catch ends the call with no window shown.
        /// </summary>
        private void StuExerRecordsInfo() {
            ExerChangingRecords info = new ExerChangingRecords();
            info.stuExerId = myStuExerEntity.StuExerID;
            info.ShowDialog();
        }

        private void cmbClassSet_SelectionChanged(object sender, SelectionChangedEventArgs e) {
            InitStudents();
        }

        private void dgStudent_SelectionChanged(object sender, SelectionChangedEventArgs e) {
            StuExerData();
        }

        private void dgStuExerHistory_SelectionChanged(object sender, SelectionChangedEventArgs e) {
            try {
                // The comment box is cleared even when the grid is only deselected, which is why
                // the exercise handlers write their comment after rebinding this grid.
                this.rtbTeaComment.Document.Blocks.Clear();
                myStuHistoryExerEntity = dgStuExerHistory.SelectedItem as StuHisExerEntity;
                // Deselection leaves selectType unchanged, so after rebinding it stays "1" and the
                // detail button still opens the exercise.
                if (myStuHistoryExerEntity != null) {
                    selectType = "2";
                    this.rtbTeaComment.AppendText(myStuHistoryExerEntity.TeacherComment);
                }
            } catch (Exception) {
            }
        }

        /// <summary>
        /// 鼠标抬起事件
        /// </summary>
        private void dgStuExer_MouseLeftButtonUp(object sender, MouseButtonEventArgs e) {
            // Does nothing when no row is selected, which is the state dgStuExer_SelectionChanged
            // leaves after its UnselectAll.
            if (dgStuExer.SelectedIndex == -1)
                return;
            Parts.Clear();
            Parts2.Clear();
            this.rtbTeaComment.Document.Blocks.Clear();
            myStuExerEntity = dgStuExer.SelectedItem as StuExerEntity;

            ObservableCollection<KeyValuePair<int, double?>> dy = new ObservableCollection<KeyValuePair<int, double?>>();
            ObservableCollection<KeyValuePair<int, double?>> dy2 = new ObservableCollection<KeyValuePair<int, double?>>();
            if (myStuExerEntity != null) {
                StuHisExerEntity[] hisExerEntitys = myWriteSysService.GetHisExerEntityByStuExerId(myStuExerEntity.StuExerID);
                selectType = "1";
                // Binding before AppendText keeps the comment from being cleared by the revision
                // grid's handler, as in the selection handler.
                dgStuExerHistory.ItemsSource = hisExerEntitys;
                this.rtbTeaComment.AppendText(myStuExerEntity.TeacherComment);

                dy2.Add(new KeyValuePair<int, double?>(myStuExerEntity.WriteCount, myStuExerEntity.TeacherScore == null ? 0 : myStuExerEntity.TeacherScore));
                foreach (var item in hisExerEntitys) {
                    dy2.Add(new KeyValuePair<int, double?>(item.WriteCount, (double)item.TeacherScore));
                }
            }
            if (dy2.Count > 0) {
                SingleScore.ItemsSource = dy2.OrderByDescending(p => p.Key);
            } else {
                SingleScore.ItemsSource = dy;
            }
        }

        /// <summary>
        /// Opens the trend window modally, owned by this one, for the chosen student and the same
        /// exerType; with no student chosen nothing opens.
        /// </summary>
        private void btnStuExerTrend_Click(object sender, RoutedEventArgs e) {
            Student student = dgStudent.SelectedItem as Student;
            if (student != null) {
                ExerPractice.StuExerTrendWindow win = new ExerPractice.StuExerTrendWindow();
                win.StuUserId = student.SysUserID;
                win.exerType = this.exerType;
                win.Owner = this;
                win.ShowDialog();
            }
        }
    }
}
