/*
 * Holds a window whose button reads a fixed text file line by line and splits each non-blank line
 * into a proverb source and content with a regex, then reports completion. The show and hide
 * button handlers are empty.
 */
using System;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.IO;
using WriteSys.WriteSysService;
using WriteSysEntity;
using WriteSysUtil;
using WriteSysEntity.DB;
using WriteSys.Properties;
using System.ServiceModel.Description;

namespace WriteSys
{
    /// <summary>
    /// Interaction logic for Window6.xaml
    /// </summary>
    public partial class Window6 : Window
    {
        private WriteSysServiceClient myWriteSysService = null;

        public Window6()
        {
            InitializeComponent();

            myWriteSysService = WcfManager.GetWriteSysService();
        }

        private void ShowButton_Click(object sender, RoutedEventArgs e)
        {
        }

        private void HideButton_Click(object sender, RoutedEventArgs e)
        {
          
        }

        private void button1_Click(object sender, RoutedEventArgs e)
        {
            string aa = "C:\\1.txt";

            // Opens the file with the encoding that TxtFileEncoding.GetEncoding returns for the
            // same path, not the StreamReader default.
            Encoding eRet = TxtFileEncoding.GetEncoding(aa);
            
            StreamReader sr = new StreamReader(aa, eRet);

            string sLine = string.Empty;

            while ((sLine = sr.ReadLine()) != null)
            {

                try
                {
                    // Lines that are empty or all whitespace are skipped before any parsing.
                    if (sLine.Trim() == "")
                    {
                        continue;
                    }
                    Regex r = new Regex("^([^一-龥])*");

                    MatchCollection vg = r.Matches(sLine);

                    // The pattern is anchored with ^ and may match zero characters, so each line
                    // yields exactly one match: the leading run of characters outside the class
                    // range.
                    if (vg.Count == 1)
                    {
                        Proverb pp = new Proverb();

                        pp.ProverbSource = vg[0].Value.ToString();

                        // The content is what follows that prefix; when no prefix matches, the
                        // content is the whole line.
                        pp.ProverbContent = sLine.Substring(vg[0].Value.ToString().Length);
                    }
                }
                catch (Exception ex)
                {
                }
            }

            sr.Close();

            // Parsing errors for a line are caught inside the loop, so this message appears once
            // reading reaches the end of the file.
            MessageBox.Show("OK");

        }
    }
}
