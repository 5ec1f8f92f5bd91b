/*
 * A WPF window that lets a teacher pick one of their classes, then a student, and see that
 * student's scored exercises as a table, a score-band chart, a line chart and summary figures
 * (minimum, maximum, average, mode, variance, median). The constructor loads the teacher's
 * classes, the class combo's selection handler fills the student grid through StuLoad, and the
 * student grid's selection handler runs StuExerScoreLoad. The service client, teacher id and
 * exerType are shared by all the loaders, and exerType has to be set before a student is selected
 * to affect the query.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls.DataVisualization.Charting;
using System.Windows.Controls;
using WriteSysEntity.DB;
using System.Collections.ObjectModel;
using WriteSysUtil;

namespace WriteSys.WriteTeacher.ExerPractice
{

    public partial class ExerScoreByStu : System.Windows.Window
    {
        /// <summary>
        /// One client, obtained in the constructor, serves every service call in the window.
        /// </summary>
        WriteSysService.WriteSysServiceClient myWriteSysService = null;

        /// <summary>
        /// Teacher id read from the application settings, used to fetch the teacher's classes.
        /// </summary>
        private int SysUserId;
        /// <summary>
        /// Sent as ExerType in the exercise filter; public, so the code that opens the window can
        /// change it from its default "0" before loading.
        /// </summary>
        public string exerType = "0";



        public ExerScoreByStu()
        {
            InitializeComponent();
            myWriteSysService = WcfManager.GetWriteSysService();
            SysUserId = Properties.Settings.Default.teaId;
            // Runs last because ClassSetLoad needs both the service client and SysUserId assigned.
            ClassSetLoad();
        }

        //加载教师所带班级集合
        void ClassSetLoad()
        {
            // Any failure is swallowed here, leaving the class combo empty.
            try
            {
                var myClassSets = myWriteSysService.GetClassSetByTeaID(SysUserId).ToList();
                cmbClassSet.ItemsSource = myClassSets;
                if (myClassSets.Count > 0)
                {
                    // Preselects the first class; with no classes nothing is selected and the
                    // student grid stays unfilled.
                    cmbClassSet.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {

            }
        }

        //加载学生
        void StuLoad()
        {
            try
            {
                var myClassSet = cmbClassSet.SelectedItem as ClassSet;
                if (myClassSet != null)
                {
                    // Fetches every student and filters by the selected class on the client side.
                    var myStuList = myWriteSysService.GetAllStudent().Where(op => op.ClassSetID == myClassSet.ClassSetID).ToList();
                    dgStu.ItemsSource = myStuList;
                }

            }
            catch (Exception ex)
            {

            }
        }

        //加载学生练习成绩
        void StuExerScoreLoad(Student stu)
        {
            try
            {
                // Only exercises whose state is "2" and whose type equals exerType are requested
                // for the student.
                StuExerFilter myFilter = new StuExerFilter()
                {
                    ExerState = "2",
                    ExerType = exerType
                };

                var myStuExers = myWriteSysService.GetStuExerEntityByFilterAndStuId(stu.SysUserID, myFilter).ToList();

                // The line chart is fed the raw list, before null scores are replaced on the
                // entities further down.
                StuExerScoreLoad_Line(myStuExers);

                ObservableCollection<KeyValuePair<string, int>> mySource = new ObservableCollection<KeyValuePair<string, int>>();
                // Five inclusive bands; a null score falls in none of them, because comparisons
                // with null are false.
                int myCount = myStuExers.Where(x => x.TeacherScore >= 0 && x.TeacherScore <= 59).Count();
                mySource.Add(new KeyValuePair<string, int>("0-59", myCount));
                myCount = myStuExers.Where(x => x.TeacherScore >= 60 && x.TeacherScore <= 69).Count();
                mySource.Add(new KeyValuePair<string, int>("60-69", myCount));
                myCount = myStuExers.Where(x => x.TeacherScore >= 70 && x.TeacherScore <= 79).Count();
                mySource.Add(new KeyValuePair<string, int>("70-79", myCount));
                myCount = myStuExers.Where(x => x.TeacherScore >= 80 && x.TeacherScore <= 89).Count();
                mySource.Add(new KeyValuePair<string, int>("80-89", myCount));
                myCount = myStuExers.Where(x => x.TeacherScore >= 90 && x.TeacherScore <= 100).Count();
                mySource.Add(new KeyValuePair<string, int>("90-100", myCount));

                // The projection is lazy, so the grid triggers two title lookups per row when it
                // enumerates; null titles show as empty and null scores as 0.
                dgTeachExer.ItemsSource = myStuExers.Select(m => new
                {
                    ExerTitle = myWriteSysService.GetTeachExerByStuExer(m.StuExerID).TeachExerTitle == null ? "" : myWriteSysService.GetTeachExerByStuExer(m.StuExerID).TeachExerTitle,
                    TeacherScore = m.TeacherScore == null ? 0 : m.TeacherScore,
                    PublishTime = m.PublishTime,
                    ExerEndTime = m.ExerEndTime
                });

                OverallScore.ItemsSource = mySource;

                //概要
                double myAvg = 0;
                // Max over nullable scores skips nulls and yields null on an empty list, whose
                // text is "" and is shown as "0".
                string myMaxScore = myStuExers.Max(p => p.TeacherScore).ToString();
                foreach (var item in myStuExers)
                {
                    // A null score converts to 0 here but still counts in the divisor of the
                    // average.
                    myAvg += Convert.ToDouble(item.TeacherScore);
                }
                // Nulls become 0 before the minimum, so one unscored exercise makes the minimum 0;
                // an empty list gives null, shown as "0".
                string myMinScore = myStuExers.Select(m => new
                {
                    StuName = myWriteSysService.GetStuNameByStuExerId(m.StuExerID),
                    TeacherScore = m.TeacherScore == null ? 0 : m.TeacherScore
                }).Min(p => p.TeacherScore).ToString();

                // With no exercises this is 0 divided by 0, giving NaN; the checks below treat its
                // text, or an empty string, as "0".
                string myAvageScore = Math.Round((Convert.ToDouble(myAvg / myStuExers.Count())), 2).ToString();

                tbMinScore.Text = myMinScore == "" ? "0" : myMinScore;
                tbMaxScore.Text = myMaxScore == "" ? "0" : myMaxScore;
                tbAvageScore.Text = myAvageScore == ("") || myAvageScore == ("非数字") ? "0" : myAvageScore;

                // Writes 0 into each entity's null TeacherScore before converting, so the list
                // holds one double per exercise.
                List<double> scoreSet = myStuExers.Select(m =>
                {
                    m.TeacherScore = m.TeacherScore == null ? 0 : m.TeacherScore;
                    return Convert.ToDouble(m.TeacherScore);
                }).ToList();

                // Mode, variance and median are shown only when the average text is valid, which
                // in practice means the list is not empty.
                string myMostScore = Math.Round(getMostScore(scoreSet), 2).ToString();
                tbMostScore.Text = myAvageScore == ("") || myAvageScore == ("非数字") ? "0" : myMostScore;
                string mySquareDeviation = Math.Round(getSquareDeviation(scoreSet), 2).ToString();
                tbsquareDeviation.Text = myAvageScore == ("") || myAvageScore == ("非数字") ? "0" : mySquareDeviation;
                string myMidScore = Math.Round(getMidScore(scoreSet), 2).ToString();
                tbMidScore.Text = myAvageScore == ("") || myAvageScore == ("非数字") ? "0" : myMidScore;

            }
            catch (Exception ex)
            {
                dgTeachExer.ItemsSource = null;
                OverallScore.ItemsSource = null;
                OverallScore_Line.ItemsSource = null;
                // Any failure clears both charts, the table and every summary field, then shows
                // the error message.
                tbMinScore.Text = tbMaxScore.Text = tbAvageScore.Text = tbMostScore.Text = tbsquareDeviation.Text = tbMidScore.Text = "";
                System.Windows.MessageBox.Show(ex.Message);
            }

        }

        //众数：求一组数据中出现次数最多的数。
        public double getMostScore(List<double> scoreSet)
        {
            // Mode is 0 for an empty list; on a tie the score whose group comes first wins, since
            // only a strictly larger count replaces it. For 80, 90, 90, 80 both counts are 2, and
            // 80 is kept because its group appears first.
            double score = 0;

            //查询出scoreSet里每个分数出现的次数
            var groups = scoreSet.GroupBy(s => s).Select(g => new
            {
                score = g.Key,
                scoreCount = g.Count()
            });
            int count = 0;

            //找出最大的次数
            foreach (var item in groups)
            {
                if (item.scoreCount > count)
                {
                    count = item.scoreCount;
                    score = item.score;
                }
            }

            return score;
        }

        //求方差
        public double getSquareDeviation(List<double> scoreSet)
        {
            // Population variance as the mean of squares minus the squared mean. For 60 and 80,
            // the squares sum to 10000, divided by 2 that is 5000, minus 70 squared (4900) gives
            // 100. An empty list returns 0.
            double count = 0;
            if (scoreSet.Count > 0)
            {
                //求分数的平方集
                var scoreSquare = scoreSet.Select(score => new { soreSquare = score * score });
                //求平均数
                double average = scoreSet.Select(score => score).Average();
                //求平方集的总值
                double scoreSquareSum = scoreSquare.Sum(p => p.soreSquare);
                //根据公式求方差
                count = scoreSquareSum / scoreSet.Count - average * average;
            }
            return count;
        }

        //找出中位数
        public double getMidScore(List<double> scoreSet)
        {
            double mid = 0;
            // Sorts the caller's list in place; the mode and variance are computed before this,
            // and neither depends on order anyway.
            scoreSet.Sort();
            int i = 0;
            i = scoreSet.Count() % 2;
            if (scoreSet.Count != 0)
            {
                if (i == 1)
                {
                    // Odd count picks the middle element: for 70, 80, 90 the index is (3+1)/2-1 =
                    // 1, giving 80.
                    mid = scoreSet[(scoreSet.Count + 1) / 2 - 1];
                }
                else
                {
                    // For an even count this averages the two middle values. For 4 scores it
                    // averages indexes 1 and 2.
                    mid = (scoreSet[scoreSet.Count / 2 - 1] + scoreSet[scoreSet.Count / 2]) / 2;
                }
            }
            return mid;
        }

        //选择班级事件
        private void cmbClassSet_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // A class change reloads the student grid for the newly selected class.
            StuLoad();
        }

        //选择学生事件
        private void dgStu_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Failures here are swallowed; StuExerScoreLoad reports its own errors in a message
            // box.
            try
            {
                var myStu = dgStu.SelectedItem as Student;
                if (myStu != null)
                {
                    StuExerScoreLoad(myStu);
                }
            }
            catch (System.Exception ex)
            {

            }
        }

        //加载序号
        private void dgTeachExer_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            // Row headers show a 1-based sequence number.
            e.Row.Header = e.Row.GetIndex() + 1;
        }

        /// <summary>
        /// Plots one point per exercise, numbered 1 to n in list order, with null scores drawn as
        /// 0; a null or empty list binds an empty collection, which clears the line chart.
        /// </summary>
        private void StuExerScoreLoad_Line(List<StuExerEntity> stuExers)
        {
            try
            {
                ObservableCollection<KeyValuePair<int, double?>> mySource;
                if (stuExers != null && stuExers.Count > 0)
                {
                    mySource = new ObservableCollection<KeyValuePair<int, double?>>();
                    ObservableCollection<KeyValuePair<int, double?>> myobser = new ObservableCollection<KeyValuePair<int, double?>>();
                    int myCount = 1;
                    foreach (var item in stuExers)
                    {
                        myobser.Add(new KeyValuePair<int, double?>(myCount, item.TeacherScore == null ? 0 : item.TeacherScore));
                        myCount++;
                    }
                    if (myobser.Count > 0)
                        OverallScore_Line.ItemsSource = myobser;
                    else
                        OverallScore_Line.ItemsSource = mySource;
                }
                else
                {
                    mySource = new ObservableCollection<KeyValuePair<int, double?>>();
                    OverallScore_Line.ItemsSource = mySource;
                }
            }
            catch (Exception ex)
            {

            }
        }

    }

}
