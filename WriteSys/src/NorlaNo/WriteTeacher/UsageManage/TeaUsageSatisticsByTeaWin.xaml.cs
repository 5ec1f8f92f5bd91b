/*
 * Fetches, for the teacher in settings and a date range, per-exercise usage figures, lists them in
 * a grid and draws them as a stacked column chart. The query button runs Search, which needs both
 * dates, then StuExerChart, which charts whatever array the grid is bound to. ChartLoad makes one
 * MultiDataValue per row, binds them as DataContext and fills each with the exercise id and two
 * comment counts. The chart series is detached and reattached around the update.
 */
using System.Windows;
using WriteSys;
using System.Windows.Controls.DataVisualization.Charting;
using System;
using System.Data;
using System.Linq;

namespace NorlaNo.WriteTeacher.UsageManage
{
    /// <summary>
    /// TeaUsageSatisticsByTeaWin.xaml 的交互逻辑
    /// </summary>
    public partial class TeaUsageSatisticsByTeaWin : Window
    {
        WriteSys.WriteSysService.WriteSysServiceClient myWriteSysService = null;
        /// <summary>
        /// Teacher id from the application settings; it is sent as the filter's teaId.
        /// </summary>
        private int SysUserID = WriteSys.Properties.Settings.Default.teaId;

        public TeaUsageSatisticsByTeaWin()
        {
            InitializeComponent();
            myWriteSysService = WriteSys.WcfManager.GetWriteSysService();
        }
         //班级选择改变函数
        private void ClassSetList_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
        }

        ////根据“教师Id”，“开始时间”，“结束时间”，"未批阅"来进一步查询老师练习
        public void Search()
        {
            // Both dates must be filled in; otherwise no query runs and the grid keeps its
            // previous rows.
            if (this.StartDateTime.Text != null && this.StartDateTime.Text != "" && !string.IsNullOrEmpty(this.EndDateTime.Text))
            {
                WriteSysUtil.TeacherExerFilter filter = new WriteSysUtil.TeacherExerFilter();
                filter.DStart = Convert.ToDateTime(this.StartDateTime.Text);
                filter.DEnd = Convert.ToDateTime(this.EndDateTime.Text);
                filter.exerType = "0";
                filter.teaId = SysUserID;
                filter.publishState = "1";

                QueryMethod(filter);
            }

        }


        private void Button_Click(object sender, RoutedEventArgs e)
        {

            Search();
            StuExerChart();
        }


        ////根据查询信息来查询老师练习信息
        private void QueryMethod(WriteSysUtil.TeacherExerFilter filter)
        {
            WriteSysUtil.StuExerStatistic[] teaExers = null;
                teaExers = myWriteSysService.GetTeachExerFilterByTea(filter);
                // Setting null first makes the grid drop its old rows before the new array is
                // bound.
                dgStuUsages.ItemsSource = null;
                dgStuUsages.ItemsSource = teaExers;
        }


        /// <summary>
        /// 统计图
        /// </summary>
        private void StuExerChart()
        {
            // If Search skipped the query because a date was not picked, this is the earlier
            // result or null. ChartLoad ignores null and empty arrays.
            WriteSysUtil.StuExerStatistic[] teaExers = (dgStuUsages.ItemsSource) as WriteSysUtil.StuExerStatistic[];

            ChartLoad(teaExers);
        }
        

        private void ChartLoad(WriteSysUtil.StuExerStatistic[] teaExers)
        {
            if (teaExers != null)
            {
                if (teaExers.Any())
                {
                    // _charts and _stackedSeries are parallel arrays: entry i of one is the first
                    // series of entry i of the other.
                    _charts = new Chart[] { StackedColumnChart };
                    _stackedSeries = _charts.Select(c => c.Series.First())
                        .Cast<DefinitionSeries>().ToArray();
                    // One data point per grid row, e.g. 5 exercises give 5 points.
                    _data = new MultiDataValue[teaExers.Length];
                    for (int i = 0; i < _data.Length; i++)
                    {
                        _data[i] = new MultiDataValue();
                    }
                    DataContext = _data;
                    // Passing null only detaches and reattaches the series.
                    UpdateChartAllowingAxisChanges(null);
                    // The values are written into the same objects already set as DataContext.
                    SetDependentValuesToSmallPositiveIntegers(teaExers);
                }
           
            }
        }

        private Chart[] _charts;
        private DefinitionSeries[] _stackedSeries;
        private MultiDataValue[] _data;

        /// <summary>
        /// Detaches every series, runs the optional action, then re-adds _stackedSeries[i] to
        /// _charts[i]; both arrays must be set by ChartLoad first and must be the same length.
        /// </summary>
        private void UpdateChartAllowingAxisChanges(Action action)
        {
            // Detach the series from the charts before running the action.
            foreach (Chart chart in _charts)
            {
                chart.Series.Clear();
            }

            if (null != action)
            {
                action();
            }

            // Reattach the series to the charts.
            for (int i = 0; i < _charts.Length; i++)
            {
                _charts[i].Series.Add(_stackedSeries[i]);
            }
        }

        private void SetDependentValuesToSmallPositiveIntegers(WriteSysUtil.StuExerStatistic[] teaExers)//用于设置标注内容
        {
            // _data was sized from teaExers in ChartLoad, so every index i is valid in both
            // arrays. A row with TeachExerID 12, NoCommentCount 3 and AllCommentCount 7 becomes a
            // column at 12 with A = 3 and B = 7.
            for (int i = 0; i < _data.Count(); i++)
            {

                _data[i].IndependentValue = Convert.ToInt32(teaExers[i].TeachExerID);
                _data[i].DependentValueA = teaExers[i].NoCommentCount;
                _data[i].DependentValueB = teaExers[i].AllCommentCount;
            }            
        }
    }
}
