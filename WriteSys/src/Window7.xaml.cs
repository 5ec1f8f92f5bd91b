/*
 * Builds a small grid of row labels and text boxes at run time, then reads the boxes back as row
 * and column records. button1_Click stores each box's position in its Name as txt{row}_{col}.
 * button2_Click parses that Name back into numbers, so it finds boxes only after button1_Click has
 * run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace WriteSys
{
    /// <summary>
    /// Window7.xaml 的交互逻辑 
    /// </summary>
    public partial class Window7 : Window
    {
        public Window7()
        {
            InitializeComponent();
        }

        private void button1_Click(object sender, RoutedEventArgs e)
        {

            // Both loops below stop one short of these values, so the grid gets 4 rows and 3
            // columns.
            int rowT=5;
            int colT=4;
            for (int row = 1; row < rowT; row++)
            {
                MainGrid.RowDefinitions.Add(new RowDefinition());
            }
            for (int col = 1; col < colT; col++)
            {
               
                ColumnDefinition cd = new ColumnDefinition();
                // The first column holds the row labels, so it is fixed at 30 pixels.
                if (col == 1)
                {
                    cd.Width = new GridLength(30);
                }
                MainGrid.ColumnDefinitions.Add(cd);

            }

            TextBlock tb = null;
            TextBox  tx = null;
            // Column 0 gets a row-number label and columns 1 and 2 get boxes; for example, row 2,
            // column 1 becomes txt2_1 with the text "2_1".
            for (int col = 0; col < colT - 1; col++)
            {
                for (int row = 0; row < rowT - 1; row++)
                {
                    if (col == 0)
                    {
                       //行标题
                        tb = new TextBlock();
                        tb.Text = string.Format("{0}", row);

                        Grid.SetColumn(tb, col);
                        Grid.SetRow(tb, row);
                        MainGrid.Children.Add(tb);
                    }
                    else
                    {
                       //数据框
                        tx = new TextBox();
                        tx.Name = string.Format("txt{0}_{1}", row, col);
                        tx.Text = string.Format("{0}_{1}", row, col);
                        Grid.SetColumn(tx, col);
                        Grid.SetRow(tx, row);
                        MainGrid.Children.Add(tx);
                    }
                }
            }
            
           
        }

        private void button2_Click(object sender, RoutedEventArgs e)
        {
            List<Test> list = new List<Test>();
            foreach (var item in MainGrid.Children)
            {
                // The check matches the exact type name, so labels are skipped.
                if (item.GetType().Name == "TextBox")
                {
                    TextBox tb = item as TextBox;
                 
                    // Removing "txt" from "txt2_1" leaves "2_1", so part 0 is the row and part 1
                    // the column; Convert.ToInt32 throws if a name has another form.
                    string row = tb.Name.Replace("txt", "").Split('_')[0];
                    string col = tb.Name.Replace("txt", "").Split('_')[1];

                    Test test = new Test();
                    test.row = Convert.ToInt32(row);
                    test.col = Convert.ToInt32(col);
                    test.text = tb.Text;
                    list.Add(test);
                }
            }

            if (list.Count == 0)
            {
                return;
            }

            //根据行号进行分组

            int rowT = list.Select(m => m.row).Max();//获取行的最大数
            for (int row = 0; row <= rowT; row++)
            {
                List<Test> list2 = list.Where(m => m.row == row).OrderBy(p => p.col).ToList();
                // Each row holds two boxes sorted by column, so a holds column 1 and b holds
                // column 2.
                if (list2.Count == 2)
                {

                    string a = list2[0].text;
                    string b = list2[1].text;
                }
            }


            
            
           

        }
    }
}
