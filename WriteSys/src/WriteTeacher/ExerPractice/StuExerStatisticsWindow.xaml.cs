/*
 * Pages through a teacher's published exercises. For a picked exercise and class it shows student
 * scores in a grid, a line chart and a pie chart, plus summary statistics. Paging state lives in
 * CURRENT and maxNum: each page request goes through Search to BindTeachExer, which writes back
 * the page number and page count that the service returns. Picking an exercise fills the class
 * combo box through ClassBind, and selecting a class then runs StuExerScoreLoad,
 * StuExerScoreLoad_Line and PanGraph, which all read the exercise from the grid's current
 * selection. Clicking a score row's text opens a detail or history window as a modal dialog.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using WriteSys.WriteSysService;
using WriteSysEntity.DB;
using WriteSysUtil;
using System.Windows.Controls.DataVisualization.Charting;

namespace WriteSys.WriteTeacher.ExerPractice
{
    public partial class StuExerStatisticsWindow : Window
    {
        /// <summary>
        /// Service client obtained in the constructor and used by every query in this window.
        /// </summary>
        private WriteSysServiceClient myWriteSysService = null;
        /// <summary>
        /// Page size sent with every request: 18 rows per page.
        /// </summary>
        protected const int Num = 18;
        private int SysUserId = Properties.Settings.Default.teaId;
        /// <summary>
        /// Exercise type that filters the exercise list, the student scores and both charts, and
        /// decides whether the detail window shows its share label; the constructor's first search
        /// uses its value at that moment.
        /// </summary>
        public string exerType = "0";
        /// <summary>
        /// Page count and current page as last reported by the service; the Go, Up and Next buttons
        /// bound their moves by these.
        /// </summary>
        public int maxNum = 0;
        public int CURRENT = 0;
        public StuExerStatisticsWindow()
        {
            InitializeComponent();
            myWriteSysService = WcfManager.GetWriteSysService();
            // The first page is requested at once with CURRENT at 0; the service's reply then sets
            // the real current page.
            Search();
        }

        private void btnGo_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Only pages from 1 to maxNum are accepted; text that is not a number throws in
                // int.Parse and the empty catch below ignores it, so nothing happens.
                if (int.Parse(tbxPageNum.Text) <= maxNum && int.Parse(tbxPageNum.Text) > 0)
                {
                    CURRENT = int.Parse(tbxPageNum.Text);
                    Search();
                }
            }
            catch (Exception)
            {

            }
        }

        private void btnUp_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (CURRENT > 0)
                {
                    // Steps back one page; BindTeachExer then replaces CURRENT with the page the
                    // service reports.
                    CURRENT--;
                    Search();
                }
            }
            catch (Exception)
            {

            }

        }

        private void btnNext_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Forward moves stop once CURRENT reaches maxNum, the page count from the last
                // reply.
                if (CURRENT < maxNum)
                {
                    CURRENT++;
                    Search();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private void Search()
        {
            // Builds a request for the page in CURRENT, Num rows long, and hands it to
            // BindTeachExer.
            PageInfo page = new PageInfo();
            page.PageSize = Num;
            page.CurrentPage = CURRENT;
            BindTeachExer(page);
        }

        private void BindTeachExer(PageInfo page)
        {
            // Limits results to this teacher's exercises of the current type with publish state
            // "1".
            TeacherExerFilter filter = new TeacherExerFilter();
            filter.teaId = SysUserId;
            filter.exerType = exerType;
            filter.publishState = "1";
            PageInfo pageInfo = new PageInfo();
            // The out parameter carries the service's paging result; its CurrentPage and PageNum
            // replace CURRENT and maxNum, so the buttons follow what the service actually
            // returned.
            StuExerEntity[] dataSource = myWriteSysService.GetTeachExerByPageAndCondition(out pageInfo, filter, page);
            CURRENT = pageInfo.CurrentPage;
            tbkTotal.Text = (pageInfo.PageNum).ToString();
            maxNum = pageInfo.PageNum;
            tbkCurrentsize.Text = (pageInfo.CurrentPage).ToString();
            // Clearing first drops the old rows and the old selection before the new array is
            // bound.
            dgTeachExer.ItemsSource = null;
            dgTeachExer.ItemsSource = dataSource;
        }

        private void dgTeachExer_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // When the selection is cleared, teaExer is null and the next line throws; the
                // empty catch turns that into no action.
                StuExerEntity teaExer = dgTeachExer.SelectedItem as StuExerEntity;
                int teachExerId = Convert.ToInt32(teaExer.TeachExerID);
                ClassBind(teachExerId);
            }
            catch (Exception)
            {

            }
        }

        public void ClassBind(int teaExerId)
        {
            try
            {
                StuExerEntity teaExer = dgTeachExer.SelectedItem as StuExerEntity;
                // Classes returned for the exercise are tried first; if that list is empty,
                // GetClassSetByNoCheckClassTeaExer fills the combo box instead.
                List<ClassSet> classSetList = myWriteSysService.GetClassSetbyExerId(teaExerId).ToList();
                if (classSetList != null)
                {
                    if (classSetList.Any())
                    {
                        cmbClassSet.ItemsSource = classSetList;
                    }
                    else
                    {
                        classSetList = myWriteSysService.GetClassSetByNoCheckClassTeaExer(teaExerId).ToList();
                        cmbClassSet.ItemsSource = classSetList;
                    }
                    if (classSetList.Count > 0)
                    {
                        // Selecting the first class raises cmbClassSet_SelectionChanged, which
                        // loads that class's scores and charts without a further click.
                        cmbClassSet.SelectedIndex = 0;
                    }
                }
            }
            catch (Exception)
            {

            }
        }

        private void StuExerScoreLoad(int classSetId)
        {
            try
            {
                StuExerEntity teaExer = dgTeachExer.SelectedItem as StuExerEntity;
                int teachExerId = teaExer.TeachExerID.Value;
                List<StuExerEntity> stuExer = new List<StuExerEntity>();
                // Only entries of the current exercise type with state "2" are listed.
                stuExer = myWriteSysService.getStuExerInfoByStuClass(teachExerId, classSetId).Where(p => p.ExerType == exerType && p.ExerState == "2").ToList();
                dgStuExerScore.ItemsSource = stuExer;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private void dgStuExerScore_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            // Row headers number rows from 1, since GetIndex is zero-based.
            e.Row.Header = e.Row.GetIndex() + 1;
        }

        private void cmbClassSet_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                ClassSet classSet = cmbClassSet.SelectedItem as ClassSet;
                if (classSet != null)
                {
                    int classId = classSet.ClassSetID;
                    // The three loaders run in this order; StuExerScoreLoad rethrows, and an
                    // exception from it lands in the empty catch here, so the line and pie charts
                    // are then not loaded.
                    StuExerScoreLoad(classId);
                    StuExerScoreLoad_Line(classId);
                    PanGraph(classId);
                }
            }
            catch (Exception)
            {

            }

        }

        //图表
        private void PanGraph(int claSetId)
        {
            try
            {
                StuExerEntity teaExer = dgTeachExer.SelectedItem as StuExerEntity;
                int teachExerId = teaExer.TeachExerID.Value;
                // Same query and filter as StuExerScoreLoad_Line: every submission of this class
                // and type, kept only for the selected exercise and state "2".
                List<StuExer> stuExer = myWriteSysService.GetAllStuExerByExerTypeClass(exerType,claSetId).Where(p => p.TeachExerID == teachExerId && p.ExerState == "2").ToList();

                ObservableCollection<KeyValuePair<string, int>> source = new ObservableCollection<KeyValuePair<string, int>>();

                // Five buckets count teacher scores in closed ranges from 0-59 to 90-100; a null
                // score or one outside 0-100 falls in no bucket. Example: scores 55, 72 and 78
                // give counts 1, 0, 2, 0, 0.
                Int32 score = stuExer.Where(x => x.TeacherScore >= 0 && x.TeacherScore <= 59).Count();
                source.Add(new KeyValuePair<string, int>("0-59", score));
                score = stuExer.Where(x => x.TeacherScore >= 60 && x.TeacherScore <= 69).Count();
                source.Add(new KeyValuePair<string, int>("60-69", score));
                score = stuExer.Where(x => x.TeacherScore >= 70 && x.TeacherScore <= 79).Count();
                source.Add(new KeyValuePair<string, int>("70-79", score));
                score = stuExer.Where(x => x.TeacherScore >= 80 && x.TeacherScore <= 89).Count();
                source.Add(new KeyValuePair<string, int>("80-89", score));
                score = stuExer.Where(x => x.TeacherScore >= 90 && x.TeacherScore <= 100).Count();
                source.Add(new KeyValuePair<string, int>("90-100", score));
                OverallScore_pie.ItemsSource = source;

                //统计信息

                //==分数计算==

                //最高分，最低分，平均分
                Double total = 0;
                // A null maximum turns into the empty string, which is shown as 0 below.
                String maxScoreString = stuExer.Max(p => p.TeacherScore).ToString();
                foreach (var item in stuExer)
                {
                    // A null score converts to 0 and so lowers the average; with no students,
                    // total / 0 gives NaN.
                    total += Convert.ToDouble(item.TeacherScore);
                }
                // Min treats null scores as 0; the projection calls the service once per student.
                String minScoreString = stuExer.Select(m => new
                {
                    studentName = myWriteSysService.GetStuNameByStuExerId(m.StuExerID),
                    TeacherScore = m.TeacherScore == null ? 0 : m.TeacherScore
                }).Min(p => p.TeacherScore).ToString();
                // Rounded to two places: 70, 75 and 81 sum to 226, and 226 / 3 gives 75.33.
                String averageScoreString = (Math.Round(Convert.ToDouble(total / stuExer.Count()), 2)).ToString();
                tbMinScore.Text = minScoreString == "" ? "0" : minScoreString;
                tbMaxScore.Text = maxScoreString == "" ? "0" : maxScoreString;
                // When the average text is empty or equals the given string, this box and the
                // mode, variance and median boxes all show 0.
                tbAvageScore.Text = (averageScoreString == "" || averageScoreString == "非数字") ? "0" : averageScoreString;

                //列表计算
                //1、众数：
                //2、方差：
                //3、中位数：
                List<Double> scoreSet = stuExer.Select(m => 
                                                                   {m.TeacherScore =m.TeacherScore ==null?0: m.TeacherScore;  return Convert.ToDouble(m.TeacherScore); }).ToList();
                //众数
                String mostScoreString = (Math.Round(getMostScore(scoreSet), 2)).ToString();
                // The projection that built scoreSet also wrote 0 into each null TeacherScore of
                // the fetched entries, so nulls count as 0 in mode, variance and median.
                tbMostScore.Text = (averageScoreString == "" || averageScoreString == "非数字") ? "0" : mostScoreString;
                //方差
                String squareDeviationString = (Math.Round(getSquareDeviation(scoreSet), 2)).ToString();
                tbsquareDeviation.Text = (averageScoreString == "" || averageScoreString == "非数字") ? "0" : squareDeviationString;
                //中位数
                String midscoreString = (Math.Round(getMidScore(scoreSet), 2)).ToString();
                tbMidScore.Text = (averageScoreString == "" || averageScoreString == "非数字") ? "0" : midscoreString;
            }
            catch (Exception)
            {

            }
        }

        //==方法区==

        //众数方法，返回某个集合scoreSet中次数最多的那一个score
        public Double getMostScore(List<Double> scoreSet)
        {
            // Returns 0 for an empty list. Groups keep first-appearance order and only a strictly
            // larger count replaces the leader, so ties go to the score seen first: {70, 80, 80,
            // 70} gives 70.
            Double mostScore = 0;
            //按照分数分组，select的匿名类型的元素类型 结构是{score:..,scoreCount}，再把多个分组放到另一个集合里
            var groupScores = from score in scoreSet
                              group score by score into g
                              select new { score = g.Key, scoreCount = g.Count() };
            //取出次数最多的那个分数
            int max_Count = 0;
            foreach (var item in groupScores)
            {
                if (item.scoreCount > max_Count)
                {
                    max_Count = item.scoreCount;
                    mostScore = item.score;
                }
            }
            return mostScore;
        }

        //方差方法，返回某个集合scoreSet的方差
        public Double getSquareDeviation(List<Double> scoreSet)
        {
            Double DX = 0;//DX是X的平均数
            Double EX2 = 0;//EX2是X^2的平均数
            Double squareDeviation = 0;//方差
            if (scoreSet.Count > 0)
            {
                var sqSet = from score in scoreSet
                            select new { soreSquare = score * score };
                DX = scoreSet.Select(score => score).Average();
                // EX2 receives the sum of squares here and is divided by the count on the next
                // line.
                EX2 = sqSet.Sum(p => p.soreSquare);
                // Population variance as mean of squares minus square of mean: {60, 80} gives
                // 10000 / 2 − 70 × 70 = 100. An empty list returns 0.
                squareDeviation = EX2 / scoreSet.Count - DX * DX;
            }
            return squareDeviation;
        }

        //中位数，返回集合scoreSet的中位数
        public Double getMidScore(List<Double> scoreSet)
        {
            Double midScore = 0;
            // Sorts the caller's list in place, so scoreSet in PanGraph is left in ascending
            // order.
            scoreSet.Sort();
            int isOdd = 0;
            isOdd = scoreSet.Count() % 2;
            if (scoreSet.Count != 0)
            {
                if (isOdd == 1)
                {
                    // An odd count takes the middle element: 5 values give index (5 + 1) / 2 − 1 =
                    // 2. An empty list returns 0.
                    midScore = scoreSet[(scoreSet.Count + 1) / 2 - 1];
                }
                else
                {
                    // Even count averages the two middle values: for {60, 70, 80, 90} that is
                    // (70 + 80) / 2 = 75.
                    midScore = (scoreSet[(scoreSet.Count) / 2 - 1] + scoreSet[(scoreSet.Count) / 2]) / 2;
                }
            }
            return midScore;
        }

        //成绩分布折线图
        private void StuExerScoreLoad_Line(int classId)
        {
            try
            {
                StuExerEntity teaExer = dgTeachExer.SelectedItem as StuExerEntity;
                int teachExerId = teaExer.TeachExerID.Value;
                List<StuExer> stuExer = myWriteSysService.GetAllStuExerByExerTypeClass(exerType,classId).Where(p => p.TeachExerID == teachExerId && p.ExerState == "2").ToList();
                // Cleared first so that a class with no matching entries shows an empty chart
                // instead of the previous class's line.
                OverallScore.DataContext = null;
                if (stuExer != null)
                {
                    if (stuExer.Any())
                    {
                        List<SalesData> line = new List<SalesData>();

                        int num = 1;
                        foreach (var item in stuExer)
                        {
                            SalesData data = new SalesData();
                            // Points are numbered 1, 2, 3 and so on in the order the service
                            // returned them; null machine or teacher scores plot as 0.
                            data.Num = num;
                            data.MTScore = item.MachineScore == null ? 0 : item.MachineScore;
                            data.TeaScore = item.TeacherScore == null ? 0 : item.TeacherScore;
                            line.Add(data);
                            num = num + 1;
                        }

                        OverallScore.DataContext = line;
                    }
                }
            }
            catch (Exception)
            {

            }
        }

        //我的练习成绩详情
        private void StuExerDetail_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            try
            {
                TextBlock stuExerID = sender as TextBlock;
                // Expects a TextBlock whose Tag is set; any other sender, or a null Tag, is
                // ignored.
                if (stuExerID == null)
                {
                    return;
                }
                if (stuExerID.Tag == null)
                {
                    return;
                }
                int StuExerID = Convert.ToInt32(stuExerID.Tag);
                // The row's entity, taken from the TextBlock's DataContext, is what the dialog
                // receives.
                var stuExerInfo = stuExerID.DataContext as StuExerEntity;
                //跳转至练习批注、评语窗口
                WriteStuExer.Annotation annotion = new WriteStuExer.Annotation();
                annotion.IsView = "view";
                // The share label shows only for exercise type "0"; its text follows IfShared
                // compared with ShareState.Acute and ShareState.Poor, and any other value gets the
                // third text.
                if (exerType != "0")
                {
                    annotion.textBlock3.Visibility = Visibility.Collapsed;
                }
                else
                {
                    annotion.textBlock3.Visibility = Visibility.Visible;
                }
                if (stuExerInfo.IfShared == (int)ShareState.Acute)
                {
                    annotion.textBlock3.Text = "优秀范文";
                }
                else if (stuExerInfo.IfShared == (int)ShareState.Poor)
                {
                    annotion.textBlock3.Text = "典型错误";
                }
                else
                {
                    annotion.textBlock3.Text = "未共享";
                }
                // The share button and tools are hidden, so the dialog only displays the entry.
                annotion.btnShare.Visibility = Visibility.Collapsed;
                annotion.myStuExerEntity = stuExerInfo;
                annotion.tools.Visibility = Visibility.Collapsed;
                annotion.ShowDialog();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        //作业排名
        private void btnRanking_Click(object sender, RoutedEventArgs e)
        {
            StuExerEntity teaExer = dgTeachExer.SelectedItem as StuExerEntity;
            // Nothing opens until an exercise is picked.
            if (teaExer == null)
            {
                return;
            }
            // The ranking window reads the exercise id and title when it loads.
            WriteStuExer.StuExerRankingWin win = new WriteStuExer.StuExerRankingWin();
            win.sTeaExerId = Convert.ToInt32(teaExer.TeachExerID);
            win.sTeaExerTitle = teaExer.TeachExerTitle;
            win.Owner = this;
            win.ShowDialog();
        }

        //历史练习成绩详情
        private void StuExerHistoryDetail_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            try
            {
                TextBlock stuExerID = sender as TextBlock;
                if (stuExerID == null)
                {
                    return;
                }
                if (stuExerID.Tag == null)
                {
                    return;
                }
                int StuExerID = Convert.ToInt32(stuExerID.Tag);
                //跳转至历史练习查看窗口
                WriteExer.StuExerHistoryWindow annotion = new WriteExer.StuExerHistoryWindow();
                annotion.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
                // The id comes from the TextBlock's Tag; the window opens centred on screen and
                // modal.
                annotion.StuExerId = StuExerID;
                annotion.ShowDialog();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
