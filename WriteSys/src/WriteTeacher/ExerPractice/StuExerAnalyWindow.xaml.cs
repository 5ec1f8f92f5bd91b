/*
 * Shows, for a teacher's classes, how often each student used certain word categories in graded
 * exercises, either as a table or as a line chart. On load the class list is fetched for the
 * teacher id stored in settings. Selecting a class fills the exercise list, and selecting an
 * exercise redraws whichever view analyType names. Both views fetch the student exercises with
 * ExerState "2" and then make one service call per count per student. Service errors are
 * swallowed, so a failed load leaves an empty or unchanged view rather than a message.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using WriteSysUtil;

namespace WriteSys.WriteTeacher.ExerPractice
{
    public partial class StuExerAnalyWindow : Window
    {
        /// <summary>
        /// 学生的词法分析情况
        /// </summary>
        public ObservableCollection<Part> Parts { get; set; }

        WriteSys.WriteSysService.WriteSysServiceClient myWriteSysService = null;
        /// <summary>
        /// Read from application settings when the window is constructed; every class lookup uses
        /// this teacher id.
        /// </summary>
        int SysUserId = Properties.Settings.Default.teaId;

        /// <summary>
        /// Passed as the third argument to GetExerByCIdOrPublishState, together with publish state
        /// "1", to choose which exercises are listed.
        /// </summary>
        public string exerType = "0";
        /// <summary>
        /// "0" selects the table view and "1" the trend chart; lbTeachExer_SelectionChanged reads
        /// it to decide which view to rebuild.
        /// </summary>
        public string analyType = "0";//表格形式

        public StuExerAnalyWindow()
        {
            InitializeComponent();
            myWriteSysService = WcfManager.GetWriteSysService();

            Parts = new ObservableCollection<Part>();
        }

        private void btnExerList_Click(object sender, RoutedEventArgs e)
        {
            // Switching mode reloads the new view for the selected exercise.
            analyType = "0";
            FormAnalyLoad();
            this.gridForm.Visibility = Visibility.Visible;
            this.gridTrendChart.Visibility = Visibility.Collapsed;
        }

        private void btnStuList_Click(object sender, RoutedEventArgs e)
        {
            // Set before loading so that later exercise selections also refresh the chart instead
            // of the table; the current category in cmbAnaly decides which count is plotted.
            analyType = "1";
            StuExerData(cmbAnaly.SelectedItem as string);
            this.gridForm.Visibility = Visibility.Collapsed;
            this.gridTrendChart.Visibility = Visibility.Visible;
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Classes load before the category list, so by the time cmbAnaly's first selection
            // triggers StuExerData, no exercise is selected yet and the chart is only cleared.
            ClassSetLoad();
            cmbAnalyLoad();
        }

        private void ClassSetLoad()
        {
            try
            {
                List<WriteSysEntity.DB.ClassSet> classSetList = myWriteSysService.GetClassSetByTeaID(SysUserId).ToList();
                this.cmbClassSet.ItemsSource = classSetList;
                if (classSetList.Count > 0)
                {
                    // Setting SelectedIndex raises cmbClassSet_SelectionChanged, which loads the
                    // exercise list as well.
                    cmbClassSet.SelectedIndex = 0;
                    TeachExerLoad();
                }



            }
            catch (Exception)
            {

            }
        }
        /// <summary>
        /// 教师批改的练习
        /// </summary>
        private void TeachExerLoad()
        {
            try
            {
                // If no class is selected, cs is null, the next line throws, and the catch leaves
                // the previous list in place.
                WriteSysEntity.DB.ClassSet cs = this.cmbClassSet.SelectedItem as WriteSysEntity.DB.ClassSet;
                WriteSysEntity.DB.TeachExer[] exerList = myWriteSysService.GetExerByCIdOrPublishState(cs.ClassSetID, "1", exerType);
                this.lbTeachExer.ItemsSource = exerList;
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// 分析学生数据
        /// </summary>
        private void lbTeachExer_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {

            if (analyType == "0")
                FormAnalyLoad();
            else
            {
                string analyString = cmbAnaly.SelectedItem as string;
                StuExerData(analyString);
            }
        }

        private void cmbClassSet_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            TeachExerLoad();
        }
        /// <summary>
        /// 表格形式
        /// </summary>
        private void FormAnalyLoad()
        {
            try
            {
                // dgForm is cleared first, so a missing selection or a failed request never leaves
                // the previous exercise's rows showing.
                WriteSysEntity.DB.TeachExer tExer = lbTeachExer.SelectedItem as WriteSysEntity.DB.TeachExer;
                this.dgForm.ItemsSource = null;
                if (tExer != null)
                {
                    WriteSysUtil.StuExerFilter filter = new StuExerFilter { ExerState = "2" };
                    WriteSysUtil.StuExerEntity[] sExerList = myWriteSysService.GetStuExerEntityByFilterAndTeachExerId(tExer.TeachExerID, filter);

                    // When the exercise has no matching student exercises, the table stays
                    // empty.
                    if (sExerList.Count() > 0)
                    {
                        List<WriteSysUtil.AnalyInfo> analyList = new List<AnalyInfo>();
                        WriteSysUtil.AnalyInfo analy = null;
                        // Each student costs six service calls; for example, 30 submissions mean
                        // one list request plus 180 count requests, all made on the UI thread.
                        foreach (var model in sExerList)
                        {
                            analy = new WriteSysUtil.AnalyInfo();
                            analy.StuName = model.RealName;
                            analy.StuExerId = model.StuExerID;
                            analy.ThirdpersonCount = myWriteSysService.GetThirdCount(model.StuExerID);
                            analy.CoordinatorCount = myWriteSysService.GetCoorConjunctionCount(model.StuExerID);
                            analy.RelativeCount = myWriteSysService.GetRelativeCount(model.StuExerID);
                            analy.SignIndexCount = myWriteSysService.GetSignIndexCount(model.StuExerID);
                            analy.DemproCount = myWriteSysService.GetDemproCount(model.StuExerID);
                            analy.ProverbWordCount = myWriteSysService.GetProverbCount(model.StuExerID);

                            analyList.Add(analy);
                        }
                        this.dgForm.ItemsSource = analyList;
                    }

                }

            }
            catch (Exception)
            {
                this.dgForm.ItemsSource = null;

            }
        }

        private void cmbAnalyLoad()
        {
            List<string> strList = new List<string>
            {
                "指定代词",
                "人称代词",
                "连接词",
                "关系代词",
                "不定代词",
                "谚语"
            };
            this.cmbAnaly.ItemsSource = strList;
            // The list always has six entries, so the first one is selected, which raises
            // cmbAnaly_SelectionChanged.
            if (cmbAnaly.Items.Count > 0)
            {
                cmbAnaly.SelectedIndex = 0;
            }
        }
        /// <summary>
        /// 趋势图 学生词法分析
        /// </summary>
        /// <param name="myAnalyType"></param>
        private void StuExerData(string myAnalyType)
        {
            // Parts is cleared before any request, so it is emptied even when no exercise is
            // selected.
            Parts.Clear();
            try
            {
                WriteSysEntity.DB.TeachExer tExer = lbTeachExer.SelectedItem as WriteSysEntity.DB.TeachExer;
                Dictionary<int, int> listDemo = new Dictionary<int, int>();
                if (tExer != null)
                {
                    // n starts at 1 and is pre-incremented per student, so the label suffix and
                    // the dictionary key match. For example, with three students the labels are
                    // "Name_1", "Name_2" and "Name_3", and the keys are 1 to 3.
                    int n = 0;
                    List<string> stuNames = new List<string>();
                    WriteSysUtil.StuExerFilter filter = new StuExerFilter { ExerState = "2" };
                    WriteSysUtil.StuExerEntity[] sExerList = myWriteSysService.GetStuExerEntityByFilterAndTeachExerId(tExer.TeachExerID, filter);
                    // Only the count that belongs to the chosen category label is requested, which
                    // gives one service call per student.
                    foreach (var model in sExerList)
                    {
                        string name = model.RealName;
                        stuNames.Add(name.Trim() + "_" + (++n));
                        //词法分析
                        switch (myAnalyType)
                        {
                            case "连接词":
                                int coorcount = myWriteSysService.GetCoorConjunctionCount(model.StuExerID);
                                listDemo.Add(n, coorcount);
                                break;
                            case "指定代词":
                                int demcount = myWriteSysService.GetDemproCount(model.StuExerID);
                                listDemo.Add(n, demcount);
                                break;
                            case "人称代词":
                                int tcount = myWriteSysService.GetThirdCount(model.StuExerID);
                                listDemo.Add(n, tcount);
                                break;
                            case "关系代词":
                                int relacount = myWriteSysService.GetRelativeCount(model.StuExerID);
                                listDemo.Add(n, relacount);
                                break;
                            case "不定代词":
                                int scount = myWriteSysService.GetSignIndexCount(model.StuExerID);
                                listDemo.Add(n, scount);
                                break;
                            case "高级词汇":
                                int acount = myWriteSysService.GetAdvanceWordCount(model.StuExerID);
                                listDemo.Add(n, acount);
                                break;
                            case "谚语":
                                int pcount = myWriteSysService.GetProverbCount(model.StuExerID);
                                listDemo.Add(n, pcount);
                                break;

                            default:
                                listDemo = null;
                                break;

                        }
                    }

                    //1.X轴的名称绑定到线形图的类别轴上，绑定到集合即可
                    this.lbStu.ItemsSource = stuNames;


                    //创建LineSeries的数据集合OverallScore
                    ObservableCollection<KeyValuePair<int, double?>> values = new ObservableCollection<KeyValuePair<int, double?>>();
                    // values stays empty and is bound only when no points were produced, so the
                    // series is reset to nothing rather than keeping old points.
                    ObservableCollection<KeyValuePair<int, double?>> values2 = new ObservableCollection<KeyValuePair<int, double?>>();


                    //2.创建KeyValuePair，用来存储线形图的数据，最好是集合
                    foreach (var KeyValues in listDemo)
                    {
                        // Counts are widened to double to match the series type. For example,
                        // counts 2, 0 and 5 become the points (1, 2.0), (2, 0.0) and (3, 5.0).
                        values2.Add(new KeyValuePair<int, double?>(KeyValues.Key, (double)KeyValues.Value));
                    }

                    //3.绑定线性表的值集合
                    if (values2.Count > 0)
                        this.OverallScore.ItemsSource = values2;
                    else
                        this.OverallScore.ItemsSource = values;

                }
            }
            catch (Exception)
            {
            }
        }


        private void cmbAnaly_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Recomputes the chart for the new category even while the table view is shown.
            string analyString = cmbAnaly.SelectedItem as string;
            StuExerData(analyString);
        }
        /// <summary>
        /// 词法分析数据显示--显示详细信息（统计情况词性）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbBtnView_MouseLeftButtonDown_1(object sender, MouseButtonEventArgs e)
        {
            // Reads the clicked row (the cell is clicked before its row is selected), then opens the
            // per-student detail modally for that student exercise id.
            WriteSysUtil.AnalyInfo seExer = (sender as TextBlock).DataContext as WriteSysUtil.AnalyInfo;
            if (seExer != null)
            {
                //查看详细
                StuHisExerAnanlyWindow sh = new StuHisExerAnanlyWindow { myStuExerId = seExer.StuExerId };
                sh.ShowDialog();
            }
        }


        /// <summary>
        /// Part代表学生柱状图统计情况
        /// </summary>
        public class Part
        {
            private string name;
            /// <summary>
            /// 学生名称
            /// </summary>
            public string Name
            {
                get { return name; }
                set { name = value; }
            }
            /// <summary>
            /// 练习统计
            /// </summary>
            private int quantity;
            public int Quantity
            {
                get { return quantity; }
                set { quantity = value; }
            }

        }

    }
}
