/*
 * Shows per-exercise statistics in a window: once the window has loaded, each entry of the
 * teaExers array becomes one StuSatisticsAllScore row holding its position, student exercise count
 * and trimmed title. The same row list is bound to both the OverallScore and dgOverallScore
 * controls. teaExers has to be assigned before the Loaded event, because it is read only then.
 * StuSatisticsAllScore can be ordered by Name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace WriteSys.WriteTeacher.UsageManage
{
    /// <summary>
    /// StuSatisticsOverallScore.xaml 的交互逻辑
    /// </summary>
    public partial class StuSatisticsOverallScoreWin : Window
    {
        private WriteSysUtil.TeachExerStatistic[] mw_teaExers;
        /// <summary>
        /// Read once, by ImgLoad when the window loads; assigning it later leaves the displayed
        /// rows unchanged.
        /// </summary>
        public WriteSysUtil.TeachExerStatistic[] teaExers
        {
            get { return mw_teaExers; }
            set { mw_teaExers = value; }
        }


        public StuSatisticsOverallScoreWin()
        {
            this.InitializeComponent();
        }

        #region 方法
        /// <summary>
        /// A null or empty teaExers leaves both controls as they are. Any exception while building
        /// or binding the rows is caught and discarded.
        /// </summary>
        private void ImgLoad()
        {
            try
            {
                if (teaExers != null)
                {
                    if (teaExers.Any())
                    {
                        List<StuSatisticsAllScore> ss = new List<StuSatisticsAllScore>();
                        // Index is the 1-based position in teaExers, so the third entry gets Index
                        // 3.
                        int i = 1;
                        foreach (var teastas in teaExers)
                        {
                            StuSatisticsAllScore s = new StuSatisticsAllScore();
                            s.Index = i;
                            s.ExerCount = teastas.stuExerCount;
                            s.Name = teastas.TeachExerTitle.Trim();
                            ss.Add(s);
                            i++;
                        }

                        if (ss.Count > 0)
                        {
                            // One list instance backs both controls.
                            this.OverallScore.ItemsSource = ss;
                            this.dgOverallScore.ItemsSource = ss;
                        }
                        else
                        {
                            this.OverallScore.ItemsSource = null;
                            this.dgOverallScore.ItemsSource = null;
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        #endregion

        #region 监听方法

        /// <summary>
        /// Loaded is the only point where rows are built.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            this.ImgLoad();
        }

        #endregion

    }

    /// <summary>
    /// 总分类 
    /// </summary>
    public class StuSatisticsAllScore : IComparable
    {
        /// <summary>
        /// 索引
        /// </summary>
        private int mx_Index;
        public int Index
        {
            get { return mx_Index; }
            set { mx_Index = value; }
        }

        /// <summary>
        /// 练笔数
        /// </summary>
        private int my_ExerCount;
        public int ExerCount
        {
            get { return my_ExerCount; }
            set { my_ExerCount = value; }
        }

        /// <summary>
        /// 名称
        /// </summary>
        private string mz_Name;
        public string Name
        {
            get { return mz_Name; }
            set { mz_Name = value; }
        }


        #region IComparable 成员

        /// <summary>
        /// Ordinal comparison ignoring case, so "abc" and "ABC" compare as 0 and keep no set order
        /// between them.
        /// </summary>
        public int CompareTo(object obj)
        {
            return String.Compare(Name, (obj as StuSatisticsAllScore).Name, StringComparison.OrdinalIgnoreCase);
        }

        #endregion
    }
}
