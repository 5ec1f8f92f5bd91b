/*
 * Shows a teacher's exercises, the classes tied to a chosen exercise and, for the chosen exercise
 * and class, a score table, a five-band chart and summary figures. The constructor fills the
 * exercise grid first and then the teacher's class list. Picking an exercise rebinds the class
 * combo box to that exercise's classes and selects the first one. A class change then reloads the
 * score table and, through PanGraph, the chart plus the minimum, maximum, average, mode, variance
 * and median. Each loader reads the current grid and combo box selections, and any exception it
 * hits is swallowed, leaving the controls as they were.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using WriteSysEntity.DB;
using WriteSysEntity;
using WriteSys.WriteSysService;

namespace WriteSys.WriteTeacher.ExerPractice
{
    /// <summary>
    /// ClassScoreWindow.xaml 的交互逻辑
    /// </summary>
    public partial class ClassScoreWindow : Window
    {
        /// <summary>
        /// 服务
        /// </summary>
        private WriteSysServiceClient myWriteSysService = null;

        /// <summary>
        /// 当前登录教师
        /// </summary>
        private int SysUserId = Properties.Settings.Default.teaId;

        /// <summary>
        /// Exercise type sent to the service on each load; the exercise grid is filled only from
        /// the constructor, so changing it later affects only the score and chart loads.
        /// </summary>
        public string exerType = "0";

        /// <summary>
        /// 构造函数
        /// </summary>
        public ClassScoreWindow()
        {
            InitializeComponent();
            // The client must exist before the loaders run, and the exercise grid is filled before
            // ClassSetLoad so that method can read its selection.
            myWriteSysService = WcfManager.GetWriteSysService();
            TeachExerLoad();
            ClassSetLoad();
        }

        /// <summary>
        /// 班级列表加载
        /// </summary>
        private void ClassSetLoad()
        {
            try
            {
                // Classes are fetched by teacher here; once an exercise is picked, ClassBind
                // replaces this list with that exercise's classes.
                List<ClassSet> result = myWriteSysService.GetClassSetByTeaID(SysUserId).ToList();
                cmbClassSet.ItemsSource = result;
                if (result.Count > 0)
                {
                    // Selecting the first class can raise cmbClassSet_SelectionChanged, which
                    // reloads scores and chart when an exercise is selected.
                    cmbClassSet.SelectedIndex = 0;
                    TeachExer _TeachExer = dgTeachExer.SelectedItem as TeachExer;
                    if (_TeachExer != null)
                    {
                        StuExerScoreLoad(_TeachExer.TeachExerID);
                    }
                }
            }
            catch (Exception ex)
            {

            }
        }


        /// <summary>
        /// 班级列表加载
        /// </summary>
        public void ClassBind()
        {
            try
            {
                TeachExer _TeachExer = dgTeachExer.SelectedItem as TeachExer;
                // With no exercise selected _TeachExer is null, the lookup throws, and the catch
                // leaves the old class list in place.
                List<ClassSet> result = myWriteSysService.GetClassSetbyExerId(_TeachExer.TeachExerID).ToList();
                cmbClassSet.ItemsSource = result;
                if (result.Count > 0)
                {
                    // This selection change drives cmbClassSet_SelectionChanged, so the table and
                    // chart follow the new exercise.
                    cmbClassSet.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// 教师批阅列表加载
        /// </summary>
        private void TeachExerLoad()
        {
            try
            {
                // Passes the teacher id, the literal "1" and exerType, in that order.
                TeachExer[] teachExer = myWriteSysService.GetTeachExerByTeachIdAndExerTypeOrPubState(SysUserId, "1", exerType);
                dgTeachExer.ItemsSource = teachExer;
            }
            catch (Exception ex)
            {

            }
        }

        private void PanGraph(int teachExerId)
        {
            try
            {
                ClassSet _ClassSet = cmbClassSet.SelectedItem as ClassSet;
                // Keeps only this exercise's student work whose ExerState is "2"; with no class
                // selected _ClassSet is null and the exception is swallowed.
                StuExer[] derExer = myWriteSysService.GetAllStuExerByExerTypeClass(exerType, _ClassSet.ClassSetID);
                List<StuExer> StuExerSet = derExer.Where(p => p.TeachExerID == teachExerId && p.ExerState == "2").ToList();
                ObservableCollection<KeyValuePair<string, int>> collection = new ObservableCollection<KeyValuePair<string, int>>();
                // Bands include both ends and cover only 0 to 100, so a null score, or a
                // fractional one such as 59.5, falls in no band.
                int groupCount = StuExerSet.Where(x => x.TeacherScore >= 0 && x.TeacherScore <= 59).Count();
                collection.Add(new KeyValuePair<string, int>("0-59", groupCount));

                groupCount = StuExerSet.Where(x => x.TeacherScore >= 60 && x.TeacherScore <= 69).Count();
                collection.Add(new KeyValuePair<string, int>("60-69", groupCount));

                groupCount = StuExerSet.Where(x => x.TeacherScore >= 70 && x.TeacherScore <= 79).Count();
                collection.Add(new KeyValuePair<string, int>("70-79", groupCount));

                groupCount = StuExerSet.Where(x => x.TeacherScore >= 80 && x.TeacherScore <= 89).Count();
                collection.Add(new KeyValuePair<string, int>("80-89", groupCount));

                groupCount = StuExerSet.Where(x => x.TeacherScore >= 90 && x.TeacherScore <= 100).Count();
                collection.Add(new KeyValuePair<string, int>("90-100", groupCount));
                OverallScore.ItemsSource = collection;



                double sum = 0;
                // On an empty list the nullable Max yields null, whose ToString is empty, and the
                // check below shows "0" instead.
                string maxScore = StuExerSet.Max(p => p.TeacherScore).ToString();
                foreach (var item in StuExerSet)
                {
                    sum += Convert.ToDouble(item.TeacherScore);
                }
                // Nulls count as 0 here, so one unscored student makes the minimum 0; a name
                // lookup runs per student though only the score is used.
                string minScore = StuExerSet.Select(m => new
                {
                    StuName = myWriteSysService.GetStuNameByStuExerId(m.StuExerID),
                    TeacherScore = m.TeacherScore == null ? 0 : m.TeacherScore,
                }).Min(p => p.TeacherScore).ToString();
                // With no students this is 0 / 0, giving NaN; the checks below treat an empty or
                // not-a-number average as no data and show "0" for each figure.
                string avalScore = Math.Round(Convert.ToDouble(sum / StuExerSet.Count()), 2).ToString();
                tbMinScore.Text = minScore == "" ? "0" : minScore;
                tbMaxScore.Text = maxScore == "" ? "0" : maxScore;
                tbAvageScore.Text = (avalScore == "" || avalScore == "非数字") ? "0" : avalScore;
                List<double> scoreList = StuExerSet.Select(m =>
                {
                    // Writes 0 back into each null TeacherScore of the fetched objects, so the
                    // list holds one double per student.
                    m.TeacherScore = m.TeacherScore == null ? 0 : m.TeacherScore;
                    return Convert.ToDouble(m.TeacherScore);
                }).ToList<double>();
                // The mode is taken before getMidScore sorts scoreList in place; swapping the
                // calls would change which score wins a tie in getMostScore.
                string mostScore = Math.Round(getMostScore(scoreList), 2).ToString();
                tbMostScore.Text = (avalScore == "" || avalScore == "非数字") ? "0" : mostScore;
                string squareDeviation = Math.Round(getSquareDeviation(scoreList), 2).ToString();
                tbsquareDeviation.Text = (avalScore == "" || avalScore == "非数字") ? "0" : squareDeviation;
                string midScore = Math.Round(getMidScore(scoreList), 2).ToString();
                tbMidScore.Text = (avalScore == "" || avalScore == "非数字") ? "0" : midScore;
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// 批阅列表选择切换事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgTeachExer_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // ClassBind swaps in the new exercise's classes, and its selection change then
                // refreshes the scores.
                ClassBind();
            }
            catch (Exception ex)
            {

            }
        }


        /// <summary>
        ///  成绩列表 加载数据
        /// </summary>
        private void StuExerScoreLoad(int teachExerId)
        {
            try
            {
                ClassSet _ClassSet = cmbClassSet.SelectedItem as ClassSet;
                StuExer[] derExer = myWriteSysService.GetAllStuExerByExerTypeClass(exerType, _ClassSet.ClassSetID);
                List<StuExer> StuExerSet = derExer.Where(p => p.TeachExerID == teachExerId && p.ExerState == "2").ToList();
                // Each row's name comes from its own service call; rows are ordered highest score
                // first, with null scores shown as 0.
                dgStuExerScore.ItemsSource = StuExerSet.Select(m => new
                {
                    StuName = myWriteSysService.GetStuNameByStuExerId(m.StuExerID),
                    TeacherScore = m.TeacherScore == null ? 0 : m.TeacherScore,
                }).OrderByDescending(p => p.TeacherScore);
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// 获得班级成绩分析 众数
        /// </summary>
        /// <param name="scoreSet"></param>
        /// <returns></returns>
        public double getMostScore(List<double> scoreSet)
        {
            double mostScore = 0;

            // GroupBy keeps groups in the order each score first appears in the list.
            var CountScoreSet = from score in scoreSet
                                group score by score into g
                                select new
                                {
                                    score = g.Key,
                                    scoreCount = g.Count()
                                };
            int ScoreCount = 0;
            foreach (var _CountScoreSet in CountScoreSet)
            {
                // Strict > keeps the first group to reach the top count: for 80, 90, 90, 80 both
                // counts are 2 and 80 is returned; an empty list returns 0.
                if (_CountScoreSet.scoreCount > ScoreCount)
                {
                    ScoreCount = _CountScoreSet.scoreCount;
                    mostScore = _CountScoreSet.score;
                }
            }
            return mostScore;
        }

        /// <summary>
        /// 获得班级成绩分析 方差
        /// </summary>
        /// <param name="scoreSet"></param>
        /// <returns></returns>
        public double getSquareDeviation(List<double> scoreSet)
        {
            double squareDeviation = 0;
            if (scoreSet.Count > 0)
            {
                var scoreSetSquare = from score in scoreSet
                                     select new
                                     {
                                         soreSquare = score * score
                                     };

                var _Average = from score in scoreSet
                               select score;
                var Average = _Average.Average();
                var smoreSquareSum = scoreSetSquare.Sum(p => p.soreSquare);
                // Population variance as the mean of squares minus the squared mean: for 60 and
                // 80, squares average 5000, mean 70 squared is 4900, result 100; an empty list
                // returns 0.
                squareDeviation = smoreSquareSum / scoreSet.Count - Average * Average;


            }
            return squareDeviation;
        }

        /// <summary>
        /// 获得班级成绩分析 中位数
        /// </summary>
        /// <param name="scoreSet"></param>
        /// <returns></returns>
        public double getMidScore(List<double> scoreSet)
        {
            double midScore = 0;
            // Sorts the caller's list in place, so the caller sees it reordered afterwards.
            scoreSet.Sort();
            int mod = 0;
            mod = scoreSet.Count() % 2;
            if (scoreSet.Count != 0)
            {
                if (mod == 1)
                {
                    // An odd count n takes index (n+1)/2-1, the middle one: for 5 scores, index 2.
                    midScore = scoreSet[(scoreSet.Count + 1) / 2 - 1];
                }
                else
                {
                    // An even count averages the two middle entries: for 60, 70, 80, 90, indices 1
                    // and 2 give 75; an empty list returns 0.
                    midScore = (scoreSet[(scoreSet.Count) / 2 - 1] + scoreSet[(scoreSet.Count) / 2]) / 2;
                }
            }
            return midScore;
        }

        private void cmbClassSet_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                TeachExer _TeachExer = dgTeachExer.SelectedItem as TeachExer;

                // With no exercise selected, the table and chart keep their previous contents.
                if (_TeachExer != null)
                {
                    StuExerScoreLoad(_TeachExer.TeachExerID);
                    // Each of the two loaders fetches the same student work from the service on
                    // its own.
                    PanGraph(_TeachExer.TeachExerID);
                } 
            }
            catch (Exception ex)
            {

            }
        }
    }
}
