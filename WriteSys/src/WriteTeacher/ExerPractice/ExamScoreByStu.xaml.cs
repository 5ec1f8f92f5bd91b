/*
 * Teacher-side window that shows score statistics for one student at a time. The constructor loads
 * the classes for the teacher id in settings and selects the first one. Choosing a class fills the
 * student grid, and choosing a student runs StuExerScoreLoad. That method fetches the student's
 * exercises matching ExerState "2" and exerType. It then fills a line chart, a five-band count
 * chart, a per-exercise grid and six text boxes with minimum, maximum, mean, mode, variance and
 * median, using getMostScore, getSquareDeviation and getMidScore on a list where missing scores
 * count as 0.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Collections.ObjectModel;
using WriteSys.Properties;
using WriteSysUtil;
using System.Windows.Markup;
using WriteSys.WriteSysService;
using WriteSysEntity.DB;

namespace WriteSys.WriteTeacher.ExerPractice
{
    /// <summary>
    /// ExamScoreByStu.xaml 的交互逻辑
    /// </summary>
    public partial class ExamScoreByStu : Window
    {
        WriteSysServiceClient myWriteSysService = null;

        /// <summary>
        /// Read once at construction; ClassSetLoad uses it to fetch this teacher's classes.
        /// </summary>
        private int SysUserId = Settings.Default.teaId;
        /// <summary>
        /// Public so the caller can change which exercise type is queried before a student is
        /// picked; it goes straight into the filter's ExerType.
        /// </summary>
        public string exerType = "1";
        public   ExamScoreByStu()
        {
            InitializeComponent();
            myWriteSysService = WcfManager.GetWriteSysService();

            ClassSetLoad();
        }

        /// <summary>
        /// 获取班级信息
        /// </summary>
        private void ClassSetLoad()
        {
            try
            {
                List<ClassSet> classList = myWriteSysService.GetClassSetByTeaID(SysUserId).ToList();
                cmbClassSet.ItemsSource = classList;

                if (classList.Count > 0)
                {
                    // Picking the first class raises the selection change, so the student grid
                    // loads without a user action.
                    cmbClassSet.SelectedIndex = 0;
                }
              
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// 获取学生信息
        /// </summary>
        private void StuLoad()
        {
            try
            {
                List<Student> stuList = null;
                    ClassSet myClassSet = (cmbClassSet.SelectedItem as ClassSet);
                    if (myClassSet != null)
                    {
                        // Every student is fetched and then filtered here by ClassSetID, so each
                        // class change downloads the full student list.
                        stuList = myWriteSysService.GetAllStudent().Where(op => op.ClassSetID==myClassSet.ClassSetID).ToList();
                        dgStu.ItemsSource = stuList;
                    }
            }
            catch (Exception)
            { 

            }
       
        }
        /// <summary>
        /// 加载成绩数据
        /// </summary>
        private void StuExerScoreLoad(Student stu)
        {
            try
            {
                StuExerFilter stuFilter = new StuExerFilter();
                stuFilter.ExerState = "2";
                stuFilter.ExerType = exerType;
                List<StuExerEntity> stuExers = myWriteSysService.GetStuExerEntityByFilterAndStuId(stu.SysUserID, stuFilter).ToList();

                StuExerScoreLoad_Line(stuExers);

                ObservableCollection<KeyValuePair<string, int>> ss = new ObservableCollection<KeyValuePair<string, int>>();
                int scoreCount;
               
                // Each band is an inclusive range and null scores are never counted; a score of
                // 100 lands in 90-100.
                scoreCount = stuExers.Where(x => (x.TeacherScore >= 0 && x.TeacherScore != null && x.TeacherScore <= 59)).Count();
                ss.Add(new KeyValuePair<string, int>("0-59", scoreCount));
                scoreCount = stuExers.Where(x => (x.TeacherScore >= 60 && x.TeacherScore != null && x.TeacherScore <= 69)).Count();
                ss.Add(new KeyValuePair<string, int>("60-69", scoreCount));
                scoreCount = stuExers.Where(x => (x.TeacherScore >= 70 && x.TeacherScore != null && x.TeacherScore <= 79)).Count();
                ss.Add(new KeyValuePair<string, int>("70-79", scoreCount));
                scoreCount = stuExers.Where(x => (x.TeacherScore >= 80 && x.TeacherScore != null && x.TeacherScore <= 89)).Count();
                ss.Add(new KeyValuePair<string, int>("80-89", scoreCount));
                scoreCount = stuExers.Where(x => (x.TeacherScore >= 90 && x.TeacherScore != null && x.TeacherScore <= 100)).Count();
                ss.Add(new KeyValuePair<string, int>("90-100", scoreCount));

                // Select is lazy, so the title lookups run when the grid enumerates its rows, with
                // two service calls per row whose title is not null.
                dgTeachExer.ItemsSource = stuExers.Select(m => 
                    new 
                    {
                        Title = myWriteSysService.GetTeachExerByStuExer(m.StuExerID).TeachExerTitle==null ? "" : myWriteSysService.GetTeachExerByStuExer(m.StuExerID).TeachExerTitle,
                        Score = (m.TeacherScore== null ? 0 : m.TeacherScore),
                        Time =m.ExerEndTime,
                        PTime = m.PublishTime,
                });

                OverallScore.ItemsSource = ss;

                double scoreSum = 0;
                // Max over nullable scores skips nulls and yields null for an empty list, whose
                // ToString is an empty string; the text box check below turns that into 0.
                string max = stuExers.Max(p => p.TeacherScore).ToString();
                foreach (StuExerEntity seti in stuExers)
                {
                    scoreSum = scoreSum + System.Convert.ToDouble(seti.TeacherScore);
                }
                // Unlike Max, this maps null scores to 0 before taking the minimum, so one
                // ungraded exercise makes the minimum 0; the name lookup calls the service once
                // per exercise while Min enumerates.
                string min = stuExers.Select(m => 
                    new
                    {
                        Name = myWriteSysService.GetStuNameByStuExerId(m.StuExerID),
                        TeacherScore = (m.TeacherScore== null ? 0 : m.TeacherScore),
                    })
                    .Min(p => p.TeacherScore).ToString();

                // The projection also writes 0 back into each null TeacherScore on the entities
                // themselves, and ToList forces that to happen now.
                List<double> scoreSet = stuExers.Select(m => {m.TeacherScore = (m.TeacherScore== null ? 0 : m.TeacherScore); return System.Convert.ToDouble(m.TeacherScore);}).ToList();
                // With no exercises this is 0/0, which is NaN; its text under a Chinese culture is
                // "非数字", which the checks below catch so the mean, mode, variance and median boxes
                // show 0.
                string average = System.Math.Round(System.Convert.ToDouble(scoreSum / stuExers.Count()), 2).ToString();


                tbMinScore.Text = min == "" ? "0" : min;
                tbMaxScore.Text = max == "" ? "0" : max;
                tbAvageScore.Text = (average == "" || average == "非数字") ? "0" : average;

                string most = System.Math.Round(getMostScore(scoreSet), 2).ToString();
                tbMostScore.Text = (average == "" || average == "非数字") ? "0" : most;

                string square = System.Math.Round(getSquareDeviation(scoreSet), 2).ToString();
                tbsquareDeviation.Text = (average == "" || average == "非数字") ? "0" : square;


                string middle = System.Math.Round(getMidScore(scoreSet), 2).ToString();
                tbMidScore.Text = (average == "" || average == "非数字") ? "0" : middle;
              

            }
            catch (Exception ex)
            { 
                // Any failure, including a service error, clears both charts, the grid and all six
                // boxes before showing the message.
                dgTeachExer.ItemsSource = null;
                OverallScore.ItemsSource = null;
                OverallScore_Line.ItemsSource = null;
                tbMinScore.Text = tbMaxScore.Text = tbAvageScore.Text = tbMostScore.Text = tbsquareDeviation.Text = tbMidScore.Text = "";
                MessageBox.Show(ex.Message);
            }

        }

        /// <summary>
        /// 求成绩众数
        /// </summary>
        /// <param name="scoreSet"></param>
        /// <returns></returns>
        public double getMostScore(List<double> scoreSet)
        {
            // Returned as 0 when the list is empty.
            double most=0; 

            //开始遍历
            var scoreKeyValue=from score in scoreSet
                           group score by score into g
                           select new{score=g.Key,scoreCount=g.Count()};

            int max=0;

            foreach (var scorekv in scoreKeyValue)
            {
                // Strict greater-than keeps the first group to reach a count, and groups follow
                // first appearance, so on a tie the earliest score wins: [70, 60, 60, 70] gives
                // 70.
                if (scorekv.scoreCount>max)
                {
                         max=scorekv.scoreCount;
                        most=scorekv.score;
                }
            }

            return most;
        }

        /// <summary>
        /// 求方差
        /// </summary>
        /// <param name="scoreSet"></param>
        /// <returns></returns>
        public double getSquareDeviation(List<double> scoreSet)
       {
            double square = 0;
            if (scoreSet.Count > 0)
            {
                var scoreSumS = from score in scoreSet
                                select new
                                {
                                    soreSquare = score*score
                                };
                //输出求得的平均值
                var avg = (from score in scoreSet select score).Average();
                //输出值的累加值
                var sum = scoreSumS.Sum(p => p.soreSquare);
                // Population variance as the mean of squares minus the square of the mean: [60,
                // 70, 80, 90] gives 23000/4 - 75*75 = 5750 - 5625 = 125.
                square = (sum / scoreSet.Count) - (avg * avg);
            }
            return square;
        }

        /// <summary>
        /// 求中位数
        /// </summary>
        /// <param name="scoreSet"></param>
        /// <returns></returns>
        public double getMidScore(List<double> scoreSet)
        {
            double middle = 0;
            // Sorts the caller's list in place, so scoreSet stays in ascending order after this
            // returns.
            scoreSet.Sort();
            int isShengYu = 0;
            isShengYu=scoreSet.Count() % 2;
            if (scoreSet.Count != 0)
            {
                if (isShengYu == 1)
                {
                    // For an odd count n the middle index is (n+1)/2-1; with five scores that is
                    // index 2.
                    middle = scoreSet[(scoreSet.Count + 1) / 2-1];
                }
                else
                {
                    // For an even count this takes the mean of the two middle values. For
                    // example, [60, 70, 80, 90] gives 75.
                    middle = (scoreSet[scoreSet.Count / 2-1] + scoreSet[scoreSet.Count / 2]) / 2;
                }
            }
            return middle;
        }


        private void cmbClassSet_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            StuLoad();
        }

        private void dgStu_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // SelectedItem is null when the grid's source is replaced after a class change,
                // and that case is skipped.
                Student stu = (dgStu.SelectedItem as Student);
                if (stu != null)
                {
                    StuExerScoreLoad(stu);
                }
            }
            catch (Exception)
            {
                
            }
        }

        //序列号
        private void dgTeachExer_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            // GetIndex is zero-based, so the first row's header shows 1.
            e.Row.Header = e.Row.GetIndex() + 1;
        }

        

        /// <summary>
        /// Plots one point per exercise, with x counting from 1 in the order the service returned
        /// and y the score with null as 0; a null or empty list gives the chart an empty
        /// collection.
        /// </summary>
        private void StuExerScoreLoad_Line(List<StuExerEntity> stuExers)
        {
            try
            {

                if (stuExers != null && stuExers.Count > 0)
                {
                    ObservableCollection<KeyValuePair<int, double?>> xx = new ObservableCollection<KeyValuePair<int, double?>>();
                    ObservableCollection<KeyValuePair<int, double?>> value = new ObservableCollection<KeyValuePair<int, double?>>();
                    int i = 1;
                    foreach (StuExerEntity stuExer in stuExers)
                    {
                        // Runs before the null scores are written back to 0, so it maps null
                        // itself.
                        value.Add(new KeyValuePair<int, double?>(i, (stuExer.TeacherScore == null ? 0 : stuExer.TeacherScore)));
                        i++;
                    }
                    //折线图数据
                    if (value.Count > 0) OverallScore_Line.ItemsSource = value; else OverallScore_Line.ItemsSource = xx;
                }
                else
                {
                    ObservableCollection<KeyValuePair<int, double?>> x = new ObservableCollection<KeyValuePair<int, double?>>();
                    OverallScore_Line.ItemsSource = x;
                }
            }
            catch (Exception)
            { 

            }

        }
    }
    
}
