/*
 * Shows a teacher's exercise usage by term. A term combo box drives a data grid, and a separate
 * chart lists a count per term. The constructor gets the service client, then TeaTermLoad fills
 * the combo box with an extra "全部" entry first, selects it, and loads both the grid and the chart.
 * DataGridBinding builds a filter from the selected term's dates for the logged-in teacher, and
 * the refresh button reruns it for whichever term is selected.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using WriteSysUtil;
using WriteSys.Properties;
using WriteSysEntity.DB;


namespace WriteSys.WriteTeacher.UsageManage
{
    /// <summary>
    /// TeaUsageSatisticsByTermsWin.xaml 的交互逻辑
    /// </summary>
    public partial class TeaUsageSatisticsByTermsWin : Window
    {
        #region 变量
        WriteSysService.WriteSysServiceClient myWriteSysService = null;        //WCF接口
        /// <summary>
        /// The cast requires the stored "teaId" setting to hold an int; it is read once, when the
        /// window is created.
        /// </summary>
        int SysUserID = (int)Settings.Default["teaId"];       //教师用户ID
        #endregion

        public TeaUsageSatisticsByTermsWin()
        {
            InitializeComponent();

            myWriteSysService = WcfManager.GetWriteSysService();
            TeaTermLoad();
        }

        #region 方法
        //初始化学期
        private void TeaTermLoad()
        {
            Terms[] myTerms = myWriteSysService.GetAllTerms();

            if (myTerms != null)
            {
                if (myTerms.Any())
                {
                    List<Terms> myTermsList = new List<Terms>();

                    // Synthetic entry with TermId -1 that spans the earliest start to the latest
                    // end of all terms, so choosing it queries every term at once; two terms, say
                    // spring and autumn, give a range from the spring start to the autumn end.
                    Terms myTermsTemp = new Terms();
                    myTermsTemp.TermId = -1;
                    myTermsTemp.TermStartDate = myTerms.Select(p => p.TermStartDate).Min();
                    myTermsTemp.TermEndDate = myTerms.Select(p => p.TermEndDate).Max();
                    myTermsTemp.TermName = "全部";
                    myTermsList.Add(myTermsTemp);

                    myTermsList.AddRange(myTerms);

                    cbmTerms.ItemsSource = myTermsList;
                    // Must be set before DataGridBinding, which reads SelectedItem; index 0 is the
                    // "全部" entry. When the service returns null or no terms, neither the grid nor
                    // the chart is loaded.
                    cbmTerms.SelectedIndex = 0;

                    DataGridBinding();
                    TermStatisticsLoad();
                }
            }
        }

        //学期统计
        private void TermStatisticsLoad()
        {
            // This call is outside the try, so only building the chart rows is guarded; a null
            // TermName makes Trim throw and leaves the chart unchanged.
            TeachExerStatistic[] myTeachExerStatistic = myWriteSysService.GetTeachExerStatisticByTerms(SysUserID);

            try
            {
                if (myTeachExerStatistic != null)
                {
                    List<TermData> listTermDatas = new List<TermData>();
                    foreach (TeachExerStatistic myTeachExerStatisticTemp in myTeachExerStatistic)
                    {
                        TermData mydata = new TermData();
                        mydata.Value = myTeachExerStatisticTemp.TermName.Trim();
                        // Key holds the count and Value the trimmed term name.
                        mydata.Key = myTeachExerStatisticTemp.TermCount;
                        listTermDatas.Add(mydata);
                    }

                    if (listTermDatas.Count > 0)
                        OverallScoreTerm.ItemsSource = listTermDatas;
                }
            }
            catch (Exception) { }
        }

        //刷新dataGrid
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            DataGridBinding();
        }

        //数据绑定
        private void DataGridBinding()
        {
            WriteSysEntity.DB.Terms myTerms = cbmTerms.SelectedItem as WriteSysEntity.DB.Terms;
            if (myTerms != null)
            {
                try
                {
                    WriteSysUtil.TeacherExerFilter myTeacherExerFilter = new TeacherExerFilter();
                    myTeacherExerFilter.DStart = Convert.ToDateTime(myTerms.TermStartDate);
                    myTeacherExerFilter.DEnd = Convert.ToDateTime(myTerms.TermEndDate);
                    // Fixed filter codes sent as strings with the teacher id; their meaning is set
                    // by the service.
                    myTeacherExerFilter.exerType = "0";
                    myTeacherExerFilter.teaId = SysUserID;
                    myTeacherExerFilter.publishState = "1";
                    StuExerStatistic[] myStuExerStatistics = myWriteSysService.GetTeachExerFilterByTea(myTeacherExerFilter);
                    // The old rows are dropped before the new array is bound; any exception while
                    // building the filter or querying leaves the grid empty.
                    dgStuUsages.ItemsSource = null;
                    dgStuUsages.ItemsSource = myStuExerStatistics;
                }
                catch (Exception) { dgStuUsages.ItemsSource = null; }
            }
        }
        #endregion
    }
}
