/*
 * Shows how vocabulary usage changes across the revision history of one student exercise,
 * identified by myStuExerId, as both a table and a chart. On load it fills the category combo box
 * and then the table. Selecting the first combo entry raises SelectionChanged, which rebuilds the
 * chart for that category, so myStuExerId must be set before the window is shown. Each history
 * record costs service calls: the table asks for six counts per record and the chart asks for one.
 * The two buttons switch which of the table and chart grids is visible.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using WriteSys.Properties;
using WriteSys.WriteSysService;
using WriteSysEntity.DB;

namespace WriteSys.WriteTeacher.ExerPractice
{
    /// <summary>
    /// StuHisExerAnanlyWindow.xaml 的交互逻辑
    /// </summary>
    public partial class StuHisExerAnanlyWindow : Window
    {
        /// <summary>
        /// Identifies the student exercise whose history records are loaded. While it is 0 or
        /// negative the table load queries nothing, but the chart load still passes it to the
        /// service unchanged.
        /// </summary>
        public int myStuExerId =0;
        public StuHisExerAnanlyWindow()
        {
            InitializeComponent();
            // The one client is created per window and reused by both the table and chart loads.
            myWriteSysService = WcfManager.GetWriteSysService();
            Parts = new ObservableCollection<Part>();
         
        }

        private ObservableCollection<Part> parts;
        public ObservableCollection<Part> Parts { get { return parts; } set { parts = value; } }
        private WriteSysServiceClient myWriteSysService = null;
        /// <summary>
        /// Read from application settings once, when the window is constructed.
        /// </summary>
        private int SysUserId = Settings.Default.teaId;
        public string exerType = "0";
        public string analyType = "0";

        //页面加载
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // cmbAnalyLoad selects the first category, which synchronously loads the chart through
            // cmbAnaly_SelectionChanged before the table is built here.
            cmbAnalyLoad();
            FormAnalyLoad();
        }
       
        //练习分析
        private void btnExerList_Click(object sender, RoutedEventArgs e)
        {
            // analyType records which view is showing: "0" for the table grid, "1" for the chart
            // grid.
            analyType = "0";
            gridForm.Visibility = Visibility.Visible;
            gridTrendChart.Visibility = Visibility.Collapsed;
        }

        //学生分析
        private void btnStuList_Click(object sender, RoutedEventArgs e)
        {
            analyType = "1";
            gridForm.Visibility = Visibility.Collapsed;
            gridTrendChart.Visibility = Visibility.Visible;
            string selCondition = cmbAnaly.SelectedItem as string;
        }


        #region
        //学生选经表格加载
        private void FormAnalyLoad()
        {
            try
            {
                // Without a positive id nothing is queried and dgForm keeps whatever source it
                // already had.
                if (myStuExerId > 0)
                {
                    List<StuHistoryExer> stuHisList = myWriteSysService.GetAllStuHistoryExerByStuExerId(myStuExerId).ToList();
                    if (stuHisList.Count > 0)
                    {
                        List<WriteSysUtil.AnalyInfo> analyList = new List<WriteSysUtil.AnalyInfo>();
                        WriteSysUtil.AnalyInfo analyInfo = null;
                        foreach (StuHistoryExer item in stuHisList)
                        {
                            analyInfo = new WriteSysUtil.AnalyInfo();
                            // StuName carries the record's WriteCount as text, so each table row
                            // is labelled by its revision count rather than by a name.
                            analyInfo.StuName = item.WriteCount.ToString();
                            // Each record needs six separate service calls, so a history of 4
                            // records makes 1 + 24 calls in all.
                            analyInfo.ThirdpersonCount = myWriteSysService.GetHisThirdCount(item.StuHistoryExerID);
                            analyInfo.CoordinatorCount = myWriteSysService.GetHisCoorConjunctionCount(item.StuHistoryExerID);
                            analyInfo.RelativeCount = myWriteSysService.GetHisRelativeCount(item.StuHistoryExerID);
                            analyInfo.SignIndexCount = myWriteSysService.GetHisSignIndexCount(item.StuHistoryExerID);
                            analyInfo.DemproCount = myWriteSysService.GetHisDemproCount(item.StuHistoryExerID);
                            analyInfo.ProverbWordCount = myWriteSysService.GetHisProverbCount(item.StuHistoryExerID);
                            analyList.Add(analyInfo);
                        }
                        // The source is assigned only after every row is built, so a failure
                        // part-way leaves the catch below to clear the grid instead.
                        dgForm.ItemsSource = analyList;

                    }
                }

            }
            catch (Exception ex)
            {
                dgForm.ItemsSource = null;
            }
        }

        //学生选经词汇下拉加载
        private void cmbAnalyLoad()
        {
            List<string> myTypeList = new List<string>{ 
                "指定代词",
                "人称代词",
                "连接词",
                "关系代词",
                "不定代词",
                "谚语"};
            cmbAnaly.ItemsSource = myTypeList;
            if (cmbAnaly.Items.Count > 0)
            {
                // Changing SelectedIndex from -1 to 0 raises SelectionChanged, which loads the
                // chart for the first category in the list.
                cmbAnaly.SelectedIndex = 0;
            }
        }
        #endregion


        #region
        /// <summary>
        /// Rebuilds the chart for one category: each history record's WriteCount becomes the x
        /// value and the service's count for that category becomes the y value. Any exception is
        /// swallowed, which leaves OverallScore with its previous source.
        /// </summary>
        private void StuExerData(string myAnalyType)
        {
            // Parts is emptied on every reload, even when the load below fails.
            Parts.Clear();
            try
            {
                List<StuHistoryExer> stuHisList = myWriteSysService.GetAllStuHistoryExerByStuExerId(myStuExerId).ToList();

                Dictionary<int, int> dataLs = new Dictionary<int, int>();
                if (stuHisList != null)
                {
                    foreach (StuHistoryExer item in stuHisList)
                    {
                        int writeCount = item.WriteCount;
                        switch (myAnalyType)
                        {
                            case "连接词"://连接词次数
                                int conjuncNum = myWriteSysService.GetHisCoorConjunctionCount(item.StuHistoryExerID);
                                // WriteCount is the dictionary key, so two records with the same
                                // WriteCount make Add throw, and the chart is then not updated.
                                dataLs.Add(writeCount, conjuncNum);
                                break;

                            case "指定代词"://指定代词次数
                                int demNum = myWriteSysService.GetHisDemproCount(item.StuHistoryExerID);
                                dataLs.Add(writeCount, demNum);
                                break;

                            case "人称代词"://人称代词次数
                                int threeNum = myWriteSysService.GetHisThirdCount(item.StuHistoryExerID);
                                dataLs.Add(writeCount, threeNum);
                                break;
                            case "关系代词"://关系代词词次数
                                int relativeNum = myWriteSysService.GetHisRelativeCount(item.StuHistoryExerID);
                                dataLs.Add(writeCount, relativeNum);
                                break;
                            case "不定代词"://不定代词次数
                                int uncertaintyNum = myWriteSysService.GetHisSignIndexCount(item.StuHistoryExerID);
                                dataLs.Add(writeCount, uncertaintyNum);
                                break;
                            case "高级词汇"://高级词汇次数
                                int hisAdvWorNum = myWriteSysService.GetHisAdvanceWord(item.StuHistoryExerID);
                                dataLs.Add(writeCount, hisAdvWorNum);
                                break;
                            case "谚语"://谚语次数
                                int proverbNum = myWriteSysService.GetHisProverbCount(item.StuHistoryExerID);
                                dataLs.Add(writeCount, proverbNum);
                                break;

                            default:
                                dataLs = null;
                                break;
                        }

                    }

                }
                ObservableCollection<KeyValuePair<int, double?>> seriesData = new ObservableCollection<KeyValuePair<int, double?>>();
                foreach ( KeyValuePair<int, int> item in dataLs)
                {
                    // Example: a record with WriteCount 3 and a count of 7 becomes the chart point
                    // (3, 7.0).
                    seriesData.Add(new KeyValuePair<int, double?>(
                                Convert.ToInt32(item.Key),//评改次数
                                Convert.ToInt32(item.Value)));//词汇数量
                }

                OverallScore.ItemsSource = seriesData;
            }
            catch (Exception ex)
            {
               
            }
        }
        #endregion


        #region
        /// <summary>
        /// Runs for user picks and also for the programmatic first selection made in cmbAnalyLoad.
        /// </summary>
        private void cmbAnaly_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            string selCondition = cmbAnaly.SelectedItem as string;
            StuExerData(selCondition);
        }
        #endregion

        #region
        /// <summary>
        /// Holds a name and a quantity; Parts is a collection of these, which StuExerData empties
        /// before every chart load.
        /// </summary>
        public class Part
        {
            private string name;
            public string Name { get { return name; } set { name = value; } }
            private int quantity;
            public int Quantity { get { return quantity; } set { quantity = value; } }
        }
        #endregion
    }
}
