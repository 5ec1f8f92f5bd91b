/*
 * Charts exercise counts per user. The caller assigns teaExers, and when the window loads, each
 * entry becomes a pair of trimmed user name and exercise count that is given to OverallScore as
 * its items.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using WriteSysUtil;
using System.Windows.Controls.DataVisualization.Charting;
using System.Collections.ObjectModel;

namespace WriteSys.WriteTeacher.UsageManage
{
    public partial class TeaUsageOverallScoreWin : Window
    {
        private TeachExerStatistic[] ow;

        public TeachExerStatistic[] teaExers
        {
            get { return ow; }
            // The array is only read when the window loads, so assigning it later does not refresh
            // the chart.
            set { this.ow = value; }
        }

        public TeaUsageOverallScoreWin()
        {
            this.InitializeComponent();
        }
        
        private void ImgLoad()
        {
            try
            {
                // A null or empty array leaves OverallScore without items.
                if (teaExers != null)
                {
                    if (teaExers.Any())
                    {
                        ObservableCollection<KeyValuePair<string, double?>> items =
                            new ObservableCollection<KeyValuePair<string, double?>>();
                        ObservableCollection<KeyValuePair<string, double?>> items2 =
                            new ObservableCollection<KeyValuePair<string, double?>>();
                        int a = 1;
                        foreach (TeachExerStatistic s in teaExers)
                        {
                            // Trim throws on a null UserName; that and any other exception is
                            // caught below, and the chart stays empty.
                            items2.Add(new KeyValuePair<string, double?>(s.UserName.Trim(), (double)s.teaExerCount));
                            a = a + 1;
                        }
                        if (items2.Count > 0)
                            OverallScore.ItemsSource = items2;
                        else
                            OverallScore.ItemsSource = items;
                    }
                }
            }
            catch (Exception)
            {
              
            }
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            ImgLoad();
        }
    }
}
