/*
 * Shows a teacher's published assignments one page at a time and, for the selected assignment and
 * class, the students' graded work as a grid, a line chart, a pie chart of score bands and summary
 * statistics. The constructor runs Search, which asks the service for a page and stores the
 * returned page number and page count in CURRENT and maxNum; the paging buttons change CURRENT and
 * call Search again. Selecting an assignment row runs ClassBind, which fills the class combo box
 * and selects its first entry. That selection then drives StuExerScoreLoad, StuExerScoreLoad_Line
 * and PanGraph. All of these share the one service client and the exerType value.
 */
namespace WriteSys.WriteTeacher.ExerPractice
{
    using WriteSys.WriteTeacher.WriteStuExer;
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using WriteSys.WriteSysService;
    using WriteSysUtil;
    using WriteSysEntity.DB;
    

    /// <summary>
    /// StuExamStatisticsWindow.xaml 的交互逻辑
    /// </summary>
    public partial class StuExamStatisticsWindow : Window
    {
        #region  属性

        /// <summary>
        /// Service client set once in the constructor and used by every load and lookup in the
        /// window.
        /// </summary>
        WriteSysServiceClient myWriteSysService = null;

        //客户端用户ID
        int SysUserId = WriteSys.Properties.Settings.Default.teaId;

        /// <summary>
        /// Page size sent to the service with each page request.
        /// </summary>
        protected const int Num = 18;

        /// <summary>
        /// Exercise type used in the server filter and in the client-side filters, and to decide
        /// whether the detail dialog shows its share label.
        /// </summary>
        public string exerType = "1";

        /// <summary>
        /// 最大页数
        /// </summary>
        public int maxNum = 0;

        /// <summary>
        /// 当前页数
        /// </summary>
        public int CURRENT = 0;
        #endregion

        #region  初始化显示
        /// <summary>
        /// 构造函数
        /// </summary>
        public StuExamStatisticsWindow()
        {
            this.InitializeComponent();
            myWriteSysService =  WcfManager.GetWriteSysService();
            // First load, sent with CURRENT still 0; BindTeachExer then replaces CURRENT with the
            // page the service reports.
            Search();
        }
        #endregion

        #region  事件

        # region "页面事件"

         /// <summary>
        /// 跳转查询
        /// </summary>
        /// <param name="sender">事件发送者</param>
        /// <param name="e">事件对象</param>
        private void btnGo_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Accepts only pages from 1 to maxNum, so maxNum must already come from a previous
                // Search.
                if (int.Parse(tbxPageNum.Text) <= maxNum && int.Parse(tbxPageNum.Text) > 0)
                {
                    // Text that is not a number makes int.Parse throw, and the catch ignores it.
                    CURRENT = int.Parse(tbxPageNum.Text);
                    Search();
                }
            }catch(Exception ex)
            {

            }
        }

        /// <summary>
        /// 上一页按钮方法
        /// </summary>
        /// <param name="sender">事件发送者</param>
        /// <param name="e">事件对象</param>
        private void btnUp_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Stops at 0 rather than 1; the page actually shown is whatever the service
                // returns for that request.
                if (CURRENT > 0)
                {
                    CURRENT--;
                    Search();
                }
            }catch(Exception ex)
            {

            }
        }

        private void btnNext_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // maxNum is the page count last reported by the service, so Next goes no further
                // than the last page.
                if (CURRENT < maxNum)
                {
                    CURRENT++;
                    Search();
                }
            }
            catch (Exception ex)
            {
                // Unlike the other handlers, a failed Search here is rethrown out of the click
                // handler.
                throw (ex);
            }
        }

       
        #endregion


        private void Search()
        {
            // Builds the page request from Num and CURRENT; the filter itself is set in
            // BindTeachExer.
            PageInfo page = new PageInfo();
            page.PageSize = Num;
            page.CurrentPage = CURRENT;
            BindTeachExer(page);
        }

        /// <summary>
        /// 读取教师布置的作业
        /// </summary>
        /// <param name="page"></param>
        private void BindTeachExer(PageInfo page)
        {
            //查询条件实体
            TeacherExerFilter filter = new TeacherExerFilter();

            // Only assignments of this teacher, of the current exercise type and with publishState
            // "1" are asked for.
            filter.teaId = SysUserId;
            filter.exerType = exerType;
            filter.publishState = "1";

            PageInfo pageout = new PageInfo();
            //教师布置的作业信息
            StuExerEntity[] tea = myWriteSysService.GetTeachExerByPageAndCondition(out pageout,filter,page);
            // CURRENT, the page label and maxNum all take the service's values, so later Prev/Next
            // and Go checks use the server's page numbering and count.
            CURRENT = pageout.CurrentPage;
            tbkTotal.Text = pageout.PageNum.ToString();  //总页数
            maxNum = pageout.PageNum;
            tbkCurrentsize.Text = pageout.CurrentPage.ToString();
            
            // Clearing the source first also clears the grid selection, which raises
            // dgTeachExer_SelectionChanged with no selected item.
            dgTeachExer.ItemsSource = null;
            dgTeachExer.ItemsSource = tea;

        }

        /// <summary>
        /// 显示班级ID
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgTeachExer_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // With no selected row ter is null, the next line throws and the empty catch
                // ignores it, so the class list keeps its previous entries.
                StuExerEntity ter = (dgTeachExer.SelectedItem) as StuExerEntity;
                 //设定为作业ID
                int teaExerId = Convert.ToInt32(ter.TeachExerID);
                ClassBind(teaExerId);
            }
            catch (Exception ex) {
                
            }
           
        }


        /// <summary>
        /// 根据选中作业的ID，选中该作业所布置班级
        /// </summary>
        /// <param name="teaExerId">选中的作业ID</param>
        public void ClassBind(int teaExerId)
        {
            try
            {
                StuExerEntity ter = (dgTeachExer.SelectedItem) as StuExerEntity;
                //作业布置过的班级
                List<ClassSet> claset = myWriteSysService.GetClassSetbyExerId(teaExerId).ToList();
                // Replacing the source clears the combo selection, which raises
                // cmbClassSet_SelectionChanged with a null item; that handler does nothing then,
                // so an empty class list leaves the grid and charts showing the previous class.
                cmbClassSet.ItemsSource = claset;

                if (claset.Count > 0)
                {
                    // Selecting the first class raises cmbClassSet_SelectionChanged, which loads
                    // the grid, line chart and statistics for it.
                    cmbClassSet.SelectedIndex = 0;
                }
            }
            catch (Exception ex) {
                
            }
           
        }

        /// <summary>
        /// 绑定学生作业表
        /// </summary>
        private void StuExerScoreLoad(int classSetId)
        {
            try
            {
                StuExerEntity ter = (dgTeachExer.SelectedItem) as StuExerEntity;
                // TeachExerID is read through Value, so a row without an ID throws here.
                int teachExerId = (ter.TeachExerID).Value;
                List<StuExerEntity> exer = new List<StuExerEntity>();
                StuExerEntity[] stuexers = myWriteSysService.getStuExerInfoByStuClass(teachExerId, classSetId);
                // Filtering happens on the client: only records of the current exercise type with
                // ExerState "2" are listed.
                exer = stuexers.Where(p => p.ExerType == exerType && p.ExerState == "2").ToList();
                dgStuExerScore.ItemsSource = exer;
            }
            catch (Exception ex)
            {
                throw (ex);
            }
        }

        private void dgStuExerScore_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            // Row headers show a 1-based row number.
            e.Row.Header = e.Row.GetIndex() + 1;
        }

        /// <summary>
        /// 显示选中班级ID对应班级学生写作信息
        /// </summary>
        /// <param name="sender">事件发送者</param>
        /// <param name="e">事件对象</param>
        private void cmbClassSet_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                ClassSet claSet = cmbClassSet.SelectedItem as ClassSet;
                if (claSet != null)
                {
                    int claSetId = claSet.ClassSetID;
                    // StuExerScoreLoad rethrows its errors, and the catch below swallows them, so
                    // a failure there also skips the line chart and PanGraph.
                    StuExerScoreLoad(claSetId);
                    StuExerScoreLoad_Line(claSetId);
                    PanGraph(claSetId);
                }
            }
            catch (Exception e1)
            {

            }
        }

        private void PanGraph(int claSetId)
        {
            try
            {
                StuExerEntity ter = (dgTeachExer.SelectedItem) as StuExerEntity;
                int teachExerId = (ter.TeachExerID).Value;
                List<StuExer> SEID = new List<StuExer>();
                // Keeps only this assignment's records with ExerState "2", the same rule the line
                // chart uses.
                SEID = myWriteSysService.GetAllStuExerByExerTypeClass(exerType, claSetId).Where(p => p.TeachExerID == teachExerId && p.ExerState == "2").ToList();
                ObservableCollection<KeyValuePair<string, int>> sebring = new ObservableCollection<KeyValuePair<string, int>>();
                int abc;
                // Each band is an inclusive range; a score outside 0 to 100, or a null score,
                // falls in no band. For example scores 55, 72, 78 and 95 give counts 1, 0, 2, 0,
                // 1.
                abc = SEID.Where(x => x.TeacherScore >= 0 && x.TeacherScore <= 59).Count();
                sebring.Add(new KeyValuePair<string, int>("0-59", abc));
                abc = SEID.Where(x => x.TeacherScore >= 60 && x.TeacherScore <= 69).Count();
                sebring.Add(new KeyValuePair<string, int>("60-69", abc));
                abc = SEID.Where(x => x.TeacherScore >= 70 && x.TeacherScore <= 79).Count();
                sebring.Add(new KeyValuePair<string, int>("70-79", abc));
                abc = SEID.Where(x => x.TeacherScore >= 80 && x.TeacherScore <= 89).Count();
                sebring.Add(new KeyValuePair<string, int>("80-89", abc));
                abc = SEID.Where(x => x.TeacherScore >= 90 && x.TeacherScore <= 100).Count();
                sebring.Add(new KeyValuePair<string, int>("90-100", abc));
                OverallScore_pie.ItemsSource = sebring;


                double Sum = 0;
                // Taken before the loop below, which only reads the scores.
                string max = SEID.Max(p => p.TeacherScore).ToString();
                foreach (var item in SEID)
                {
                    Sum += Convert.ToDouble(item.TeacherScore);
                }
                // Null scores count as 0 for the minimum; this projection also makes one name
                // lookup service call per record.
                string min = SEID.Select(m => new { StuName = myWriteSysService.GetStuNameByStuExerId(m.StuExerID), TeacherScore = m.TeacherScore == null ? 0 : m.TeacherScore }).Min(p => p.TeacherScore).ToString();
                // With no records this is 0 divided by 0, which gives NaN, so the checks below
                // test avg for the empty or NaN text before showing any statistic.
                string avg = (Math.Round(Convert.ToDouble(Sum / SEID.Count()), 2)).ToString();
                tbMinScore.Text = min == "" ? "0" : min;
                tbMaxScore.Text = max == "" ? "0" : max;
                tbAvageScore.Text = (avg == "" || avg == "非数字") ? "0" : avg;

                // The assignment inside the lambda writes 0 back into each record whose
                // TeacherScore was null, so the list holds one double per record.
                List<double> scoreSet = SEID.Select(m => Convert.ToDouble(m.TeacherScore = m.TeacherScore == null ? 0 : m.TeacherScore)).ToList();
                // Mode and variance are computed before getMidScore, which sorts scoreSet in
                // place.
                string mostScore = Math.Round(getMostScore(scoreSet), 2).ToString();
                tbMostScore.Text = (avg == "" || avg == "非数字") ? "0" : mostScore;
                string squareDeviation = Math.Round(getSquareDeviation(scoreSet), 2).ToString();
                tbsquareDeviation.Text = (avg == "" || avg == "非数字") ? "0" : squareDeviation;
                string midScore = Math.Round(getMidScore(scoreSet), 2).ToString();
                tbMidScore.Text = (avg == "" || avg == "非数字") ? "0" : midScore;
            }
            catch (Exception ex)
            {

            }
        }


        /// <summary>
        /// 获取众数
        /// </summary>
        /// <param name="scoreSet"></param>
        /// <returns></returns>
        public double getMostScore(List<double> scoreSet)
        {
            double mostScore = 0;
            // Groups equal scores; GroupBy yields groups in the order each score first appears.
            var result =
                from score in scoreSet
                group score by score into g
                select new
                {
                    score = g.Key,
                    scoreCount = g.Count()
                };
            int count = 0;
            foreach (var item in result)
            {
                // Strict greater-than keeps the earliest group on a tie: {80, 90, 80, 90} gives
                // 80. An empty list returns 0.
                if (item.scoreCount > count)
                {
                    count = item.scoreCount;
                    mostScore = item.score;
                }
            }
            return mostScore;
        }

        /// <summary>
        /// 获取方差
        /// </summary>
        /// <param name="scoreSet"></param>
        /// <returns></returns>
        public double getSquareDeviation(List<double> scoreSet)
        {
            double squareDeviation = 0;
            if (scoreSet.Count > 0)
            {
                // Population variance as the mean of squares minus the square of the mean, without
                // taking a square root.
                var soreAdd =
                                from score in scoreSet
                                select new
                                {
                                    soreSquare = score * score
                                };
                double average =
                       (from score in scoreSet
                        select score).Average(scores => scores);

                double sum =
                    soreAdd.Sum(p => p.soreSquare);

                // Example: {60, 80} gives squares summing to 10000, 10000 / 2 = 5000, mean 70,
                // 5000 - 4900 = 100.
                squareDeviation = (sum / scoreSet.Count) - (average * average);
            }
            return squareDeviation;
        }

        /// <summary>
        /// 获取中位分数
        /// </summary>
        /// <param name="scoreSet"></param>
        /// <returns></returns>
        public double getMidScore(List<double> scoreSet)
        {
            double midSocre = 0;
            // This sorts the caller's list in place. For an even count it averages the two middle
            // values: {70,80,90,100} gives 85.
            scoreSet.Sort();
            int remainder = 0;
            //保存计算后的余数，用来判断该组数是奇数个还是偶数个。
            remainder = scoreSet.Count() % 2;
            // An empty list returns 0. For an odd count the index (n + 1) / 2 - 1 picks the middle
            // value: {60, 70, 90} gives index 1, so 70.
            if (scoreSet.Count != 0)
            {
                if (remainder == 1)
                {
                    //如果是奇数个，就取第（n+1）/2个数，这里起始下标是0，所以n/2;
                    midSocre = scoreSet[(scoreSet.Count + 1) / 2 - 1];
                }
                else
                {
                    //如果是偶数个，就取第n/2个数和第n/2+1个数的平均数
                    midSocre = (scoreSet[scoreSet.Count / 2 - 1] + scoreSet[scoreSet.Count / 2]) / 2;
                }
            }
            return midSocre;
        }

        /// <summary>
        /// 绘制折线图
        /// </summary>
        /// <param name="classId">选中当前班级ID</param>
        private void StuExerScoreLoad_Line(int classId)
        {
            try
            {
                StuExerEntity ter = (dgTeachExer.SelectedItem) as StuExerEntity;
                int teachExerId = (ter.TeachExerID).Value;
                // Same record selection as PanGraph, made with a separate service call.
                List<StuExer> SEID = myWriteSysService.GetAllStuExerByExerTypeClass(exerType, classId).Where(p => p.TeachExerID == teachExerId && p.ExerState == "2").ToList();
                if (SEID != null && SEID.Count > 0)
                {
                    ObservableCollection<KeyValuePair<int, Nullable<double>>> sebring = new ObservableCollection<KeyValuePair<int, double?>>();
                    ObservableCollection<KeyValuePair<int, Nullable<double>>> sebring2 = new ObservableCollection<KeyValuePair<int, double?>>();
                    int num = 1;
                    foreach (var item in SEID)
                    {
                        // Points are numbered 1, 2, 3 in the order the service returns the
                        // records, and a null score is drawn as 0.
                        sebring2.Add(new KeyValuePair<int, Nullable<double>>(num, item.TeacherScore == null ? 0 : item.TeacherScore));
                        num++;
                    }
                    if (sebring2.Count > 0)
                        this.OverallScore.ItemsSource = sebring2;
                    else
                        this.OverallScore.ItemsSource = sebring;

                }
                else
                {
                    // With no records the chart is bound to an empty collection so the previous
                    // class's line is cleared.
                    ObservableCollection<KeyValuePair<int, Nullable<double>>> sebring = new ObservableCollection<KeyValuePair<int, double?>>();
                    this.OverallScore.ItemsSource = sebring;
                }

            }
            catch (Exception ex)
            {
                
            }
        }

        /// <summary>
        /// 查看学生习作详细
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void StuExerDetail_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                TextBlock label = sender as TextBlock;
                if (label == null)
                {
                    return;
                }
                // The Tag must be set before the dialog opens; it is read as the student exercise
                // ID.
                if (label.Tag == null)
                {

                    return;
                }
                //取得个人习作ID
                int stuExerId = Convert.ToInt32(label.Tag);
                // The row's entity from DataContext is what the dialog actually displays.
                StuExerEntity stuEntity = label.DataContext as StuExerEntity;

                Annotation stuExerDetail = new Annotation();
                stuExerDetail.IsView = "view";

                // The share label in the dialog is shown only when exerType is "0".
                if (exerType != "0")
                {
                    stuExerDetail.textBlock3.Visibility = Visibility.Hidden;
                }
                else
                {
                    stuExerDetail.textBlock3.Visibility = Visibility.Visible;

                }
                // IfShared is compared with the ShareState values Acute and Poor; any other value
                // shows the not-shared text.
                if (stuEntity.IfShared == (int)ShareState.Acute)
                {
                    stuExerDetail.textBlock3.Text = "优秀范文";
                }
                else if (stuEntity.IfShared == (int)ShareState.Poor)
                {
                    stuExerDetail.textBlock3.Text = "典型错误";
                }
                else
                {
                    stuExerDetail.textBlock3.Text = "未共享";
                }
                //设置按钮不可见
                stuExerDetail.btnShare.Visibility = Visibility.Hidden;
                stuExerDetail.myStuExerEntity = stuEntity;
                stuExerDetail.tools.Visibility = Visibility.Hidden;
                stuExerDetail.ShowDialog();

            }
            catch (Exception ex)
            {

                throw (ex);
            }
        }
        #endregion
    }
}
