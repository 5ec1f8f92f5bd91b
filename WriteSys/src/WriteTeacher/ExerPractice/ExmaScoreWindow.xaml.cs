/*
 * Shows score statistics for one teacher's published exercises, using a WCF service client created
 * in the constructor. Loading starts with the teacher's classes (teacher ID from the application
 * settings), then the published exercises of the selected class filtered by exerType. Selecting an
 * exercise loads its student records in state "2" and shows a five-band distribution, a ranked
 * name/score grid, and the minimum, maximum, mean, mode, variance and median. Service or binding
 * errors are swallowed; the score loader instead resets its display to zeros.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using WriteSys.WriteSysService;
using DB = WriteSysEntity.DB;



namespace WriteSys.WriteTeacher.ExerPractice
{
    /// <summary>
    /// ExmaScoreWindow.xaml 的交互逻辑
    /// </summary>
    public partial class ExmaScoreWindow : Window
    {
        /// <summary>
        /// Shared by every loader in the window; it is assigned in the constructor before the first
        /// load runs.
        /// </summary>
        WriteSysServiceClient myWriteSysService = null;
        /*班级、老师ID*/
        int SysUserId = WriteSys.Properties.Settings.Default.teaId;
        /// <summary>
        /// Passed to both the exercise query and the student-record query, so changing it affects
        /// only loads made after the change.
        /// </summary>
        public string exerType = "1";
        public ExmaScoreWindow()
        {
            InitializeComponent();
            myWriteSysService = WcfManager.GetWriteSysService();
            ClassSetLoad();
        }

        /// <summary>
        /// 班级列表加载
        /// </summary>
        private void ClassSetLoad()
        {
            try
            {
                // If the teacher has no classes, the exercise grid is left unbound.
                List<DB.ClassSet> classSetList = myWriteSysService.GetClassSetByTeaID(SysUserId).ToList();
                cmbClassSet.ItemsSource = classSetList;
                if (classSetList.Count > 0)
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
        /// 习题列表加载
        /// </summary>
        private void TeachExerLoad()
        {
            try
            {
                // With no selected class this throws, and the empty catch leaves the exercise grid
                // unchanged.
                DB.ClassSet classSet = cmbClassSet.SelectedItem as DB.ClassSet;
                DB.TeachExer[] teachExerArr = myWriteSysService.GetExerByCIdOrPublishState(classSet.ClassSetID, "1", exerType);
                dgTeachExer.ItemsSource = teachExerArr;
            }
            catch (Exception)
            {

            }
        }
         /// <summary>
         /// 已发布习题选择
         /// </summary>
         /// <param name="sender"></param>
         /// <param name="e"></param>
        private void dgTeachExer_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                DB.TeachExer teachExer = dgTeachExer.SelectedItem as DB.TeachExer;
                if (teachExer != null)
                {
                    // Runs only for a real selection, since clearing or rebinding the grid can
                    // leave SelectedItem null.
                    StuExerScoreLoad(teachExer.TeachExerID); //获取某习题全部学生已批改名单
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// 加载习题学生成绩统计
        /// </summary>
        /// <param name="teachExerId"></param>
        private void StuExerScoreLoad(int teachExerId)
        {
            try
            {
                // Fetches every record of this exercise type and filters on the client side,
                // keeping one exercise's records in state "2".
                DB.StuExer[] stuExerArray = myWriteSysService.GetAllStuExerByExerType(exerType);
                List<DB.StuExer> stuExerList = stuExerArray.Where(p => p.TeachExerID == teachExerId && p.ExerState == "2").ToList();
                ObservableCollection<KeyValuePair<string, int>> list = new ObservableCollection<KeyValuePair<string, int>>();
                // The bands are closed ranges on whole values, and a null score fails every
                // comparison, so null or out-of-range scores are counted in no band.
                int counts = stuExerList.Where(x => (x.TeacherScore >= 0 && x.TeacherScore <= 59)).Count();
                list.Add(new KeyValuePair<string, int>("0-59", counts));
                counts = stuExerList.Where(x => (x.TeacherScore >= 60 && x.TeacherScore <= 69)).Count();
                list.Add(new KeyValuePair<string, int>("60-69", counts));
                counts = stuExerList.Where(x => (x.TeacherScore >= 70 && x.TeacherScore <= 79)).Count();
                list.Add(new KeyValuePair<string, int>("70-79", counts));
                counts = stuExerList.Where(x => (x.TeacherScore >= 80 && x.TeacherScore <= 89)).Count();
                list.Add(new KeyValuePair<string, int>("80-89", counts));
                counts = stuExerList.Where(x => (x.TeacherScore >= 90 && x.TeacherScore <= 100)).Count();
                list.Add(new KeyValuePair<string, int>("90-100", counts));


                // The query is deferred, so the grid runs it when it enumerates the source, making
                // one name lookup call per record; null scores rank as 0.
                dgStuExerScore.ItemsSource = stuExerList.Select(m => new
                {
                    StuName =myWriteSysService.GetStuNameByStuExerId(m.StuExerID),
                    TeacherScore = m.TeacherScore == null ? 0 : m.TeacherScore ,

                }).OrderByDescending(p => p.TeacherScore);
                OverallScore.ItemsSource = list;


                /*总体分数统计*/
                double totalScore = 0;
                // The nullable Max skips nulls and returns null for an empty list, whose text is
                // empty and is shown as 0 below.
                string maxScore = stuExerList.ToList().Max(p => p.TeacherScore).ToString();
                foreach (DB.StuExer stu in stuExerList)
                {
                    totalScore += Convert.ToDouble(stu.TeacherScore);
                }
                // Unlike the maximum, nulls count here as 0. The projection also repeats the name
                // lookup for each record.
                string minScore = stuExerList.Select(m => new
                {
                    StuName =myWriteSysService.GetStuNameByStuExerId(m.StuExerID),
                    TeacherScore = m.TeacherScore == null ? 0 : m.TeacherScore,
                }).Min(p => p.TeacherScore).ToString();
                // An empty list gives 0/0, which is NaN. Its text under the Chinese culture is the
                // string tested below, so every derived box then shows 0.
                string avageScore = Math.Round(Convert.ToDouble(totalScore / (stuExerList.Count())), 2).ToString();
                tbMinScore.Text = minScore==""?"0":minScore;
                tbMaxScore.Text = maxScore==""?"0":maxScore;
                tbAvageScore.Text = avageScore == "" || avageScore == "非数字" ? "0" : avageScore;

                /*众数、方差、中位数统计*/
                List<double> scoreSet = stuExerList.Select(m =>  { m.TeacherScore = m.TeacherScore == null ? 0 : m.TeacherScore; return Convert.ToDouble(m.TeacherScore); }).ToList();
                string mostScore = Math.Round(getMostScore(scoreSet), 2).ToString();
                tbMostScore.Text = avageScore == "" || avageScore == "非数字" ? "0" : mostScore;
                string squareDeviation = Math.Round(getSquareDeviation(scoreSet), 2).ToString();
                tbsquareDeviation.Text = avageScore == "" || avageScore == "非数字" ? "0" : squareDeviation;
                string midScore = Math.Round(getMidScore(scoreSet), 2).ToString();
                tbMidScore.Text = avageScore == "" || avageScore == "非数字" ? "0" : midScore;
            }
            catch (Exception)
            {
                // Any failure, including a service call, clears both grids and zeroes all six
                // statistic boxes.
                dgStuExerScore.ItemsSource = null;
                OverallScore.ItemsSource = null;
                tbMinScore.Text = tbMaxScore.Text = tbAvageScore.Text = "0";
                tbMostScore.Text = tbsquareDeviation.Text = tbMidScore.Text = "0";
            }
        }

        /// <summary>
        /// Returns the mode. On a tie the group reached first wins, because GroupBy keeps
        /// first-appearance order and only a strictly larger count replaces it. For example,
        /// 70,80,80,70 gives 70, and an empty list gives 0.
        /// </summary>
        public double getMostScore(List<double> scoreSet)
        {
            double mostScore = 0;
            var scoreGroup = scoreSet.GroupBy(score => score).Select(g => new { score = g.Key, scoreCount = g.Count() });
            int maxCounts=0;
            foreach (var p in scoreGroup)
            {
                if (p.scoreCount > maxCounts)
                {
                    maxCounts = p.scoreCount;
                    mostScore = p.score;
                }
            }
            return mostScore;
        }

        /// <summary>
        /// Population variance, computed as the mean of squares minus the square of the mean. For
        /// example, 60,80 gives 10000/2 − 70² = 100; an empty list gives 0.
        /// </summary>
        public double getSquareDeviation(List<double> scoreSet)
        {
            double squareDeviation = 0;
            if (scoreSet.Count > 0)
            {
                var scoreGroup = scoreSet.Select(score => new { soreSquare = score * score });
                double average = scoreSet.Select(score => score).Average();
                double sumScore = scoreGroup.Sum(p => p.soreSquare);
                squareDeviation = sumScore / (scoreSet.Count) - average * average;
            }
            return squareDeviation;
        }

        public double getMidScore(List<double> scoreSet)
        {
            double midScore = 0;
            // Sorts the caller's list in place, so the list keeps its sorted order after the call.
            scoreSet.Sort();
            int isOdd = 0;
            isOdd = scoreSet.Count() % 2;
            if (scoreSet.Count != 0)
            {
                if (isOdd == 1)
                {
                    // Odd count: for 3 items the index is (3+1)/2−1 = 1, the middle element.
                    midScore = scoreSet[((scoreSet.Count + 1) / 2)-1];
                }
                else
                {
                    // For an even count this averages the two middle scores, so
                    // 60,70,80,90 gives 75.
                    midScore = (scoreSet[(scoreSet.Count / 2)-1] + scoreSet[scoreSet.Count / 2]) / 2;
                }
            }
            return midScore;
        }


        /// <summary>
        /// 班级下拉列表改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbClassSet_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Only the exercise list is reloaded; the score grid and statistics keep their
            // previous values until another exercise is selected.
            TeachExerLoad();  //加载教师某班级下的所有发布过的习题
        }

      
        
    }
}
