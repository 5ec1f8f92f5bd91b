/*
 * A WPF window that lets the signed-in teacher compare how students who submitted an exercise use
 * cohesive devices such as pronouns, connectives and proverbs. Loading the window fills the class
 * combo, and the first class's published exercises, then the category combo. Picking an exercise
 * refreshes one of two views, chosen by the shared analyType flag. The table view calls six count
 * services per submission and fills one row per student. The chart view plots a single chosen
 * count per student, keyed by the student's position in the result list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Collections.ObjectModel;
using WriteSys.WriteSysService;
using WriteSysEntity.DB;
using WriteSysUtil;
namespace WriteSys.WriteTeacher.ExerPractice
{
    /// <summary>
    /// StuExamAnalyWindow.xaml 的交互逻辑
    /// </summary>
    public partial class StuExamAnalyWindow : Window
    {
        /// <summary>
        /// Builds the controls, creates the service client used by every load, and creates Parts,
        /// which StuExerData clears outside its try block.
        /// </summary>
        public StuExamAnalyWindow()
        {
            InitializeComponent();
            myWriteSysService = WcfManager.GetWriteSysService();
            Parts = new ObservableCollection<Part>();
        }

        /// <summary>
        /// 语篇综合分析列表
        /// </summary>

        private void btnExerList_Click(object sender, RoutedEventArgs e)
        {
            // Changing to the table view reloads the data for the selected exercise.
            analyType = "0";
            FormAnalyLoad();
            this.gridForm.Visibility = Visibility.Visible;
            this.gridTrendChart.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Switches to the chart view and loads the per-student counts for whatever category
        /// cmbAnaly currently shows.
        /// </summary>
        private void btnStuList_Click(object sender, RoutedEventArgs e)
        {
            analyType = "1";
            StuExerData(cmbAnaly.SelectedItem as string);
            this.gridForm.Visibility = Visibility.Collapsed;
            this.gridTrendChart.Visibility = Visibility.Visible;
        }
        /// <summary>
        /// Class sets load first, because the exercise list depends on the selected class; the
        /// category combo is filled afterwards.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            ClassSetLoad();
            cmbAnalyLoad();
        }

        /// <summary>
        /// One service client shared by all the load methods in this window.
        /// </summary>
        private WriteSysServiceClient myWriteSysService = null;
        /// <summary>
        /// Teacher id is read from application settings once, when the window object is created.
        /// </summary>
        private int SysUserId = WriteSys.Properties.Settings.Default.teaId;
        /// <summary>
        /// Passed as the third argument of GetExerByCIdOrPublishState, so only exercises of this
        /// type are listed.
        /// </summary>
        public string exerType = "1"; 
        /// <summary>
        /// "0" means the table view, "1" the chart; lbTeachExer_SelectionChanged uses it to decide
        /// which view to refresh.
        /// </summary>
        public string analyType = "0"; 

        /// <summary>
        /// 班级加载
        /// </summary>
        private void ClassSetLoad() {
            // Any service failure is swallowed, leaving the class combo as it was.
            try
            {
                List<ClassSet> myClassSetList = myWriteSysService.GetClassSetByTeaID(SysUserId).ToList<ClassSet>();
               
                this.cmbClassSet.ItemsSource = myClassSetList;
                // With no class sets the first entry is not selected and the exercise list is
                // never loaded.
                if (myClassSetList.Count > 0)
                {
                    this.cmbClassSet.SelectedIndex = 0;
                    TeachExerLoad();
                }
            }
            catch (Exception)
            {
               
            }
        }
        /// <summary>
        /// 我发布的所有作业加载
        /// </summary>
        private void TeachExerLoad()
        {
            try
            {
                // If no class is selected this is null, the next line throws, and the empty catch
                // leaves lbTeachExer unchanged.
                ClassSet mySelectedClassSet =this.cmbClassSet.SelectedItem as ClassSet;

                // "1" is the publish-state argument, so only exercises in that state for the
                // chosen class are returned.
                TeachExer[] myExerLists = myWriteSysService.GetExerByCIdOrPublishState(mySelectedClassSet.ClassSetID, "1",exerType);
                this.lbTeachExer.ItemsSource = myExerLists;

            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Refreshes only the view that is currently active, using the selected exercise.
        /// </summary>
        private void lbTeachExer_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (analyType == "0")
            {
                FormAnalyLoad();
            }
            else
            {
                string myAnalyType = cmbAnaly.SelectedItem as string;
                StuExerData(myAnalyType);
            }
            
        }

        /// <summary>
        /// A new class replaces the exercise list; both views stay stale until an exercise is
        /// picked again.
        /// </summary>
        private void cmbClassSet_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            TeachExerLoad();
        }

        /// <summary>
        /// Fills dgForm with one AnalyInfo per submission of the selected exercise, each carrying
        /// six separately fetched counts and the StuExerId that the view link later opens.
        /// </summary>
        private void FormAnalyLoad()
        {
            try
            {
                TeachExer myTeachExer = this.lbTeachExer.SelectedItem as TeachExer;
                // With no exercise selected or no submissions the grid is emptied.
                this.dgForm.ItemsSource = null;
                if (myTeachExer != null)
                {
                    StuExerFilter myStuExerFilter = new StuExerFilter();
                    // Only student exercises whose ExerState is "2" are analysed.
                    myStuExerFilter.ExerState = "2";
                    StuExerEntity[] myStuExerEntitys = myWriteSysService.GetStuExerEntityByFilterAndTeachExerId(myTeachExer.TeachExerID, myStuExerFilter);
                    if (myStuExerEntitys.Count() > 0)
                    {
                        List<AnalyInfo> myAnalyInfo = new List<AnalyInfo>();
                        AnalyInfo myInfo = null;
                        // Each student costs six service round trips, so load time grows with
                        // class size.
                        foreach (StuExerEntity item in myStuExerEntitys)
                        {
                            myInfo = new AnalyInfo();
                            myInfo.StuName = item.RealName;
                            myInfo.StuExerId = item.StuExerID;
                            myInfo.ThirdpersonCount = myWriteSysService.GetThirdCount(item.StuExerID);
                            myInfo.CoordinatorCount = myWriteSysService.GetCoorConjunctionCount(item.StuExerID);
                            myInfo.RelativeCount = myWriteSysService.GetRelativeCount(item.StuExerID);
                            myInfo.SignIndexCount = myWriteSysService.GetSignIndexCount(item.StuExerID);
                            myInfo.DemproCount = myWriteSysService.GetDemproCount(item.StuExerID);
                            myInfo.ProverbWordCount = myWriteSysService.GetProverbCount(item.StuExerID);
                            myAnalyInfo.Add(myInfo);
                        }
                        this.dgForm.ItemsSource = myAnalyInfo;
                        
                    }
                }
            }
            catch (Exception)
            {
                // A failure in any single count call discards every row, not just that student's.
                this.dgForm.ItemsSource = null;
            }
        }

        /// <summary>
        /// The six labels act as selectors: StuExerData switches on the exact string, so a label
        /// must match a case there to produce data.
        /// </summary>
        private void cmbAnalyLoad()
        {
            List<string> list=new List<string>();
            list.Add("指定代词");
            list.Add("人称代词");
            list.Add("连接词");
            list.Add("关系代词");
            list.Add("不定代词");
            list.Add("谚语");
            this.cmbAnaly.ItemsSource = list;
            if (this.cmbAnaly.Items.Count > 0)
            {
                // The first label becomes the default category for the chart.
                this.cmbAnaly.SelectedIndex = 0;

            }
        }
        /// <summary>
        /// Cleared at the start of every StuExerData call.
        /// </summary>
        public ObservableCollection<Part> Parts { get; set; }
        public class Part
        {
            public string Name { get; set; }
            public int Quantity { get; set; }
        }

        /// <summary>
        /// Builds the chart for one category: each submission gets a 1-based key, a "name_key"
        /// entry in lbStu and, under the same key, the count returned by the service chosen by
        /// myAnalyType.
        /// </summary>
        private void StuExerData(string myAnalyType)
        {
            Parts.Clear();
            try
            {
                TeachExer myTeachExer = this.lbTeachExer.SelectedItem as TeachExer;
                // Maps a student's 1-based position in the result list to that student's count for
                // the chosen category.
                Dictionary<int, int> myDict = new Dictionary<int, int>();
                if (myTeachExer != null)
                {
                    int key = 0;
                    List<string> myNameList = new List<string>();
                    StuExerFilter myStuExerFilter = new StuExerFilter();
                    myStuExerFilter.ExerState = "2";
                    StuExerEntity[] myStuExerEntitys = myWriteSysService.GetStuExerEntityByFilterAndTeachExerId(myTeachExer.TeachExerID, myStuExerFilter);
                    foreach (StuExerEntity item in myStuExerEntitys)
                    {
                        string name = item.RealName;
                        // Pre-increment makes the first student's key 1; a name padded with
                        // spaces, listed second, becomes "name_2", the same key as its chart
                        // point.
                        myNameList.Add(name.Trim()+"_"+(++key));
                        // The category label picks which count service is called for this
                        // submission.
                        switch (myAnalyType)
                        {
                            case "连接词":
                                int myCoorCount = myWriteSysService.GetCoorConjunctionCount(item.StuExerID);
                                myDict.Add(key, myCoorCount);
                                break;
                            case "指定代词":
                                int myDemproCount = myWriteSysService.GetDemproCount(item.StuExerID);
                                myDict.Add(key, myDemproCount);
                                break;
                            case "人称代词":
                                int myThirdCount = myWriteSysService.GetThirdCount(item.StuExerID);
                                myDict.Add(key, myThirdCount);
                                break;
                            case "关系代词":
                                int myRelativeCount = myWriteSysService.GetRelativeCount(item.StuExerID);
                                myDict.Add(key, myRelativeCount);
                                break;
                            case "不定代词":
                                int mySignIndexCount = myWriteSysService.GetSignIndexCount(item.StuExerID);
                                myDict.Add(key, mySignIndexCount);
                                break;
                            case "高级词汇":
                                int myAdvaceWordCount = myWriteSysService.GetAdvanceWordCount(item.StuExerID);
                                myDict.Add(key, myAdvaceWordCount);
                                break;
                            case "谚语":
                                int myProverbWordCount = myWriteSysService.GetProverbCount(item.StuExerID);
                                myDict.Add(key, myProverbWordCount);
                                break;
                            default:
                                myDict = null;
                                break;
                        }

                    }
                    lbStu.ItemsSource = myNameList;
                    
                    // collection1 stays empty and is bound only when there are no points, so the
                    // chart is cleared instead of keeping the previous exercise's data.
                    ObservableCollection<KeyValuePair<int, double?>> collection1 = new ObservableCollection<KeyValuePair<int, double?>>();
                    ObservableCollection<KeyValuePair<int, double?>> collection2 = new ObservableCollection<KeyValuePair<int, double?>>();
                    foreach (var entry in myDict)
                    {
                        // The int count is widened to double? to fit the chart's value type; for
                        // example, a count of 3 for key 2 becomes the pair (2, 3.0).
                        collection2.Add(new KeyValuePair<int, double?>(entry.Key, (double)entry.Value));
                    }
                    if (collection2.Count > 0)
                        this.OverallScore.ItemsSource = collection2;
                    else
                        this.OverallScore.ItemsSource = collection1;

             }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Reloads the chart data whenever the category changes, even while the table view is
        /// visible.
        /// </summary>
        private void cmbAnaly_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            string myAnalyType = this.cmbAnaly.SelectedItem as string;
            StuExerData(myAnalyType);
        }


        /// <summary>
        /// The clicked TextBlock's DataContext is the grid row's AnalyInfo; its StuExerId is passed
        /// to a modal history analysis window, which blocks this window until it closes.
        /// </summary>
        private void tbBtnView_MouseLeftButtonDown_1(object sender, MouseButtonEventArgs e)
        {
            AnalyInfo myAnalyInfo =(sender as TextBlock).DataContext as AnalyInfo;
            if (myAnalyInfo != null)
            {
                StuHisExerAnanlyWindow myAnlyWin = new StuHisExerAnanlyWindow();
                myAnlyWin.myStuExerId = myAnalyInfo.StuExerId;
                myAnlyWin.ShowDialog();
            }
        }
    }
}
