/*
 * Shows, for each student in one teacher's classes, the counts that the service's count methods
 * return for each of that student's exercises. The counts appear either as a table (gridForm) or
 * as a chart with a title list beside it (gridTrendChart). On load, the class combo is filled and
 * its first class selected, which fills the student grid, and the analysis combo gets its labels.
 * Selecting a student reloads whichever view the analyType field names: FormAnalyLoad for "0",
 * StuExerData otherwise. All data goes through the one service client made in the constructor, and
 * exceptions are swallowed so the window stays open with its previous or cleared contents.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;

using WriteSysEntity;
using WriteSysEntity.DB;
using WriteSysUtil;
using WriteSys.WriteSysService;
using WriteSys.Properties;

namespace WriteSys.WriteTeacher.ExerPractice
{
    /// <summary>
    /// 教师端历史作文查看窗口
    /// </summary>
    public partial class ExamAnalyByStu : Window
    {
        /// <summary>
        /// Set in the constructor and used by every loader; each count in a row or chart point
        /// costs one service call.
        /// </summary>
        WriteSysServiceClient myWriteSysService = null;

        /// <summary>
        /// Read once when the window is constructed, so it holds the teacher id stored in settings
        /// at that moment.
        /// </summary>
        int SysUserId = Settings.Default.teaId;

        /// <summary>
        /// Passed as ExerType in the filter of both FormAnalyLoad and StuExerData; a caller that
        /// needs another value must set it before a student is selected.
        /// </summary>
        public string exerType = "1";

        /// <summary>
        /// "0" sends student selection to the table view, any other value to the chart view.
        /// </summary>
        public string analyType = "0";

        public ExamAnalyByStu()
        {
            InitializeComponent();
            this.myWriteSysService = WcfManager.GetWriteSysService();
        }

        #region Event

        /// <summary>
        /// Switching views only changes visibility; data for the newly shown view loads on the next
        /// student selection.
        /// </summary>
        private void btnExerList_Click(object sender, RoutedEventArgs e)
        {
            analyType = "0";
            gridForm.Visibility = Visibility.Visible;
            gridTrendChart.Visibility = Visibility.Collapsed;
        }

        private void btnStuList_Click(object sender, RoutedEventArgs e)
        {
            analyType = "1";

            gridForm.Visibility = Visibility.Collapsed;
            gridTrendChart.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// cmbAnalyLoad runs after the classes are loaded, and setting its first label raises
        /// cmbAnaly_SelectionChanged; if no student is selected then, the chart gets an empty
        /// source.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            ClassSetLoad();
            cmbAnalyLoad();
        }

        /// <summary>
        /// 加载历史班级列表
        /// </summary>
        private void ClassSetLoad()
        {
            try
            {
                // On an exception here, the combo keeps whatever source it had and no student list
                // is loaded.
                var myList = myWriteSysService.GetClassSetByTeaID(SysUserId).ToList();
                cmbClassSet.ItemsSource = myList;

                if (myList.Count > 0)
                {
                    // Setting SelectedIndex also raises cmbClassSet_SelectionChanged, which calls
                    // StuLoad as well.
                    this.cmbClassSet.SelectedIndex = 0;
                    StuLoad();
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// 加载学生列表
        /// </summary>
        private void StuLoad()
        {
            try
            {
                ClassSet myClassSet = cmbClassSet.SelectedItem as ClassSet;
                if (myClassSet != null)
                {
                    // Fetches every student and filters by class on the client, so the grid shows
                    // only students whose ClassSetID equals the selected class's.
                    List<Student> myList = myWriteSysService.GetAllStudent().Where
                   (op => op.ClassSetID == myClassSet.ClassSetID).ToList();
                    dgStudent.ItemsSource = myList;
                }
            }
            catch (Exception) { }
        }

        private void cmbClassSet_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            StuLoad();
        }

        /// <summary>
        /// 加载表格性分析数据
        /// </summary>
        private void FormAnalyLoad()
        {
            try
            {
                Student myStu = dgStudent.SelectedItem as Student;
                if (myStu != null)
                {
                    StuExerFilter myFilter;
                    myFilter = new StuExerFilter()
                    {
                        ExerState = "2",
                        ExerType = exerType
                    };


                    // The same filter is used in StuExerData, so both views work from the same
                    // exercise set for a student.
                    StuExerEntity[] myStuExerEntitys = this.myWriteSysService.
                      GetStuExerEntityByFilterAndStuId(myStu.SysUserID, myFilter);

                    // Clearing first means the table ends up empty when the student has no
                    // exercises.
                    dgForm.ItemsSource = null;
                    if (myStuExerEntitys.Count() > 0)
                    {
                        List<AnalyInfo> myList = new List<AnalyInfo>();
                        AnalyInfo myAnalyInfo = null;
                        foreach (var myStuExerEntity in myStuExerEntitys)
                        {
                            // An AnalyInfo is created before the type check, and exercises with
                            // ExerType "2" are skipped without being added to the list.
                            myAnalyInfo = new AnalyInfo();

                            if (myStuExerEntity.ExerType == "2")
                            {
                                continue;
                            }
                            // StuName holds the exercise title here, with null titles shown as an
                            // empty string.
                            myAnalyInfo.StuName = myStuExerEntity.TeachExerTitle == null ? "" : myStuExerEntity.TeachExerTitle;
                            myAnalyInfo.StuExerId = myStuExerEntity.StuExerID;
                            // Six separate service calls per exercise fill the row's counts.
                            myAnalyInfo.ThirdpersonCount = myWriteSysService.GetThirdCount(myStuExerEntity.StuExerID);
                            myAnalyInfo.CoordinatorCount = myWriteSysService.GetCoorConjunctionCount(myStuExerEntity.StuExerID);
                            myAnalyInfo.RelativeCount = myWriteSysService.GetRelativeCount(myStuExerEntity.StuExerID);
                            myAnalyInfo.SignIndexCount = myWriteSysService.GetSignIndexCount(myStuExerEntity.StuExerID);
                            myAnalyInfo.DemproCount = myWriteSysService.GetDemproCount(myStuExerEntity.StuExerID);
                            myAnalyInfo.ProverbWordCount = myWriteSysService.GetProverbCount(myStuExerEntity.StuExerID);
                            myList.Add(myAnalyInfo);
                        }
                        dgForm.ItemsSource = myList;
                    }
                }
            }
            catch (Exception)
            {
                // Any failure, including from a single count call, leaves the table empty rather
                // than partly filled.
                dgForm.ItemsSource = null;
            }
        }

        private void cmbAnalyLoad()
        {
            // The selected label is passed unchanged to StuExerData, so each entry must match one
            // of its switch cases exactly.
            var myAnalyTypeList = new List<string> 
            { 
                "指定代词", 
                "人称代词", 
                "连接词",
                "关系代词",
                "不定代词",
                "谚语"
            };

            cmbAnaly.ItemsSource = myAnalyTypeList;

            if (cmbAnaly.Items.Count > 0)
            {
                cmbAnaly.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// 加载学生作文情况数据
        /// </summary>
        private void StuExerData(string myAnalyType)
        {
            try
            {
                Student myStu = dgStudent.SelectedItem as Student;
                // Maps the running exercise number to the chosen count and becomes the chart's
                // points.
                Dictionary<int, int> myDict = new Dictionary<int, int>();
                List<string> myExerTitleList = new List<string>();
                if (myStu != null)
                {
                    StuExerFilter myFilter;
                    myFilter = new StuExerFilter()
                    {
                        ExerState = "2",
                        ExerType = exerType
                    };


                    StuExerEntity[] myStuExerEntitys = this.myWriteSysService.
                      GetStuExerEntityByFilterAndStuId(myStu.SysUserID, myFilter);
                    // Numbers the exercises from 1 in service order; it labels the titles and keys
                    // the points, so each key is unique and Add never meets a duplicate.
                    int loopInTi = 0;
                    foreach (var myStuExerEntity in myStuExerEntitys)
                    {
                        string exerTitle = myStuExerEntity.TeachExerTitle == null ? "" : myStuExerEntity.TeachExerTitle;
                        loopInTi++;
                        // For example, titles "A", "B" and null give "A--1", "B--2" and "--3", and
                        // the points are keyed 1, 2 and 3.
                        myExerTitleList.Add(exerTitle + "--" + loopInTi);
                        switch (myAnalyType)
                        {
                            case "连接词":
                                int myCoorConjunctionCount = myWriteSysService.GetCoorConjunctionCount(myStuExerEntity.StuExerID);
                                myDict.Add(loopInTi, myCoorConjunctionCount);
                                break;
                            case "指定代词":
                                int myDemo = myWriteSysService.GetDemproCount(myStuExerEntity.StuExerID);
                                myDict.Add(loopInTi, myDemo);
                                break;
                            case "人称代词":
                                int myThird = myWriteSysService.GetThirdCount(myStuExerEntity.StuExerID);
                                myDict.Add(loopInTi, myThird);
                                break;
                            case "关系代词":
                                int myRelativeCount = myWriteSysService.GetRelativeCount(myStuExerEntity.StuExerID);
                                myDict.Add(loopInTi, myRelativeCount);
                                break;
                            case "不定代词":
                                int mySignIndexCount = myWriteSysService.GetSignIndexCount(myStuExerEntity.StuExerID);
                                myDict.Add(loopInTi, mySignIndexCount);
                                break;
                            case "高级词汇":
                                int myAdvanceWordCount = myWriteSysService.GetAdvanceWordCount(myStuExerEntity.StuExerID);
                                myDict.Add(loopInTi, myAdvanceWordCount);
                                break;
                            case "谚语":
                                int myProverbCount = myWriteSysService.GetProverbCount(myStuExerEntity.StuExerID);
                                myDict.Add(loopInTi, myProverbCount);
                                break;
                            default:
                                // With an unmatched label, the dictionary becomes null and the
                                // later OrderBy throws into the empty catch, so neither list is
                                // updated.
                                myDict = null;
                                break;

                        }
                    }
                }
                // An empty collection, given to the chart when there are no points so its source
                // is empty rather than null.
                ObservableCollection<KeyValuePair<Int32, Nullable<double>>> myRoot = new ObservableCollection<KeyValuePair<Int32, Nullable<double>>>();

                ObservableCollection<KeyValuePair<Int32, Nullable<double>>> myOverallScoreOCList = new ObservableCollection<KeyValuePair<Int32, Nullable<double>>>();

                // Sorting by key keeps points in exercise order, whatever order the dictionary
                // enumerates in.
                foreach (var item in myDict.OrderBy(p => p.Key))
                {
                    myOverallScoreOCList.Add(new KeyValuePair<Int32, double?>(item.Key, item.Value));
                }

                // The titles are set even when there are no points, so the list and chart stay in
                // step on number.
                dgExerTitle.ItemsSource = myExerTitleList;

                if (myOverallScoreOCList.Count > 0)
                    OverallScore.ItemsSource = myOverallScoreOCList.OrderByDescending(p => p.Key);
                else
                    OverallScore.ItemsSource = myRoot;
            }
            catch (Exception)
            {

            }
        }


        private void cmbAnaly_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Reads the label straight from the combo, so a null selection reaches the switch's
            // default case.
            string analyType = cmbAnaly.SelectedItem as string;
            StuExerData(analyType);
        }

        /// <summary>
        /// 查看详细
        /// </summary>
        private void tbBtnView_MouseLeftButtonDown_1(object sender, MouseButtonEventArgs e)
        {
            // The clicked TextBlock's DataContext is its table row, so this gets that row's
            // AnalyInfo.
            AnalyInfo myAnalyInfo = (sender as TextBlock).DataContext as AnalyInfo;
            if (myAnalyInfo != null)
            {
                StuHisExerAnanlyWindow myStuHisExerAnanlyWindow = new StuHisExerAnanlyWindow();
                // The exercise id is set before ShowDialog so the detail window has it when it
                // opens; this window waits until that dialog closes.
                myStuHisExerAnanlyWindow.myStuExerId = myAnalyInfo.StuExerId;
                myStuHisExerAnanlyWindow.ShowDialog();
            }
        }

        #endregion

        private void dgStudent_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The field, not the combo, decides which loader runs.
            if (analyType == "0")
            {
                FormAnalyLoad();
            }
            else
            {
                // This local shadows the field and holds the combo's label, which StuExerData
                // needs.
                string analyType = cmbAnaly.SelectedItem as string;
                StuExerData(analyType);
            }
        }
    }
}
