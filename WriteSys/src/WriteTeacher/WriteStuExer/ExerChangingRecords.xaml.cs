/*
 * Shows a student exercise's revision history as an HTML page in a browser control, with one row
 * per saved version and a word-level diff against the version before it. On load the window
 * fetches the exercise record by ID unless one was already handed in, then StuExerData merges the
 * current text with the history versions from the service, sorts them by write count and builds
 * the page. Texts stored as FlowDocument XAML are flattened to plain text before they are
 * displayed or compared. compareStr splits two versions into words, EditDistanceEx fills an
 * edit-distance table with back-pointers, and GetDiff walks those pointers back from the end to
 * produce HTML that marks inserted words in red and removed words struck through.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Controls;
using System.IO;
using System.Net;
using System.Xml;
using System.Windows.Markup;
using System.Windows.Documents;
using WriteSys.WriteSysService;
using WriteSysUtil;
using System.Windows;
using WriteSysEntity.DBEntity;
using WriteSysEntity.DB;

namespace WriteSys.WriteTeacher.WriteStuExer
{
    /// <summary>
    /// ExerChangingRecords.xaml 的交互逻辑
    /// </summary>
    public partial class ExerChangingRecords : Window, IGetContent
    {
        /// <summary>
        /// Service client created once in the constructor; Window_Loaded uses it for the record
        /// fetch and StuExerData for the history query.
        /// </summary>
        WriteSysServiceClient myWriteSysService = null;

        /// <summary>
        /// 修改履历的StuExerID
        /// </summary>
        public int stuExerId;

        /// <summary>
        /// 修改履历
        /// </summary>
        public StuExer myStuExer;

        public ExerChangingRecords()
        {
            InitializeComponent();
            myWriteSysService = WcfManager.GetWriteSysService();
        }

        /// <summary>
        /// 获取修改履历信息
        /// </summary>
        private void StuExerData()
        {
            // Any exception while loading or building the page is swallowed here and leaves the
            // browser empty, including the case where myStuExer is still null because neither it
            // nor stuExerId was supplied.
            try
            {
                string txtSrc = "";
                string txtTarget = "";

                // The current text goes into the same list as the history entries, so the sort
                // places it by its WriteCount like any other version.
                List<ExerContentInfo> myExerList = new List<ExerContentInfo>();
                ExerContentInfo myExerInfo = new ExerContentInfo();
                myExerInfo.WriteNo = myStuExer.WriteCount;
                myExerInfo.WriteContent = myStuExer.StuExerContent;
                myExerList.Add(myExerInfo);

                // Earlier saved versions of the same exercise, each carrying its own WriteCount.
                StuHisExerEntity[] myStuHisExerEntity = myWriteSysService.GetHisExerEntityByStuExerId(myStuExer.StuExerID);

                foreach (StuHisExerEntity m in myStuHisExerEntity)
                {
                    ExerContentInfo myExerInfoSrc = new ExerContentInfo();
                    myExerInfoSrc.WriteNo = m.WriteCount;
                    myExerInfoSrc.WriteContent = m.StuExerContent;
                    myExerList.Add(myExerInfoSrc);
                }

                //获取想要的list
                List<ExerContentInfo> result = (from c in myExerList select c).OrderBy(a => a.WriteNo).ToList<ExerContentInfo>();

                //返回给页面
                StringBuilder sbHtml = new StringBuilder();
                // The page is built as one string; its inline style gives the grid table collapsed
                // borders and lets long words break inside cells.
                sbHtml.Append("<html>");
                sbHtml.Append("<head>");
                sbHtml.Append("<meta http-equiv='Content-Type' content='text/html; charset=utf-8'/>");
                sbHtml.Append("<title>");
                sbHtml.Append("修改履历");
                sbHtml.Append("</title>");
                sbHtml.Append("<style type='text/css'>");
                sbHtml.Append("table.datagrid2{ border-collapse: collapse; word-break: break-all; }table.datagrid2 th{ text-align: left; background: #9cf; padding: 3px; border: 1px #333 solid;}table.datagrid2 td{ padding: 3px; border: none; border:1px #333 solid;} ");
                sbHtml.Append("</style>");
                sbHtml.Append("</head>");
                sbHtml.Append("<body bgcolor='#F0FFF0' >");
                sbHtml.Append("<table id='tab' class='datagrid2' bgcolor='#F0FFF0' width='100%' >");
                sbHtml.Append("<tr>");
                sbHtml.Append("<td width='10%' align='center'>");
                sbHtml.Append("修改次数");
                sbHtml.Append("</td>");
                sbHtml.Append("<td width='50%'>");
                sbHtml.Append("修改履历");
                sbHtml.Append("</td>");
                sbHtml.Append("<td align='center'>");
                sbHtml.Append("详细内容");
                sbHtml.Append("</td>");
                sbHtml.Append("</tr>");

                // A single version has nothing to compare against, so its text appears unchanged
                // in both columns and is labelled as the original.
                if (result.Count == 1)
                {
                    sbHtml.Append("<tr>");
                    sbHtml.Append("<td width='10%' align='center'>");
                    sbHtml.Append("原文");
                    sbHtml.Append("</td>");
                    sbHtml.Append("<td>");
                    sbHtml.Append(ContentToHtml(result[0].WriteContent));
                    sbHtml.Append("</td>");
                    sbHtml.Append("<td>");
                    sbHtml.Append(ContentToHtml(result[0].WriteContent));
                    sbHtml.Append("</td>");
                    sbHtml.Append("</tr>");
                }
                else
                {
                    // For n versions the table gets n rows: the first shows result[0] as is, and
                    // each later row diffs the previous version against that row's version. For
                    // example, with n = 4 the loop runs for i = 0 and 1, giving rows labelled 2
                    // and 3 that compare 0→1 and 1→2, and the final row compares 2→3.
                    string tempSrc = "";

                    sbHtml.Append("<tr>");
                    sbHtml.Append("<td width='10%' align='center'>");
                    sbHtml.Append("第1次修改");
                    sbHtml.Append("</td>");
                    sbHtml.Append("<td width='50%'>");
                    sbHtml.Append(ContentToHtml(result[0].WriteContent));
                    sbHtml.Append("</td>");
                    sbHtml.Append("<td>");
                    sbHtml.Append(ContentToHtml(result[0].WriteContent));
                    sbHtml.Append("</td>");
                    sbHtml.Append("</tr>");

                    // The bound stops one pair short so that the last pair is rendered by the
                    // separate row labelled as current.
                    for (int i = 0; i < result.Count - 2; i++)
                    {
                        txtSrc = result[i].WriteContent;
                        txtTarget = result[i + 1].WriteContent;

                        sbHtml.Append("<tr>");
                        sbHtml.Append("<td align='center' width='10%'>");
                        sbHtml.Append("第");
                        sbHtml.Append(i + 2);
                        sbHtml.Append("次修改");
                        sbHtml.Append("</td>");
                        sbHtml.Append("<td width='50%'>");

                        tempSrc = compareStr(txtSrc, txtTarget);
                        // The diff is already HTML, so line breaks are converted here rather than
                        // encoded. Each \r and each \n becomes a break, and two breaks separated
                        // by one space, as the token separator added by GetDiff can produce, are
                        // merged into one.
                        tempSrc = tempSrc.Replace("\r", "<br />");
                        tempSrc = tempSrc.Replace("\n", "<br />");
                        tempSrc = tempSrc.Replace("<br /> <br />", "<br />");

                        sbHtml.Append(tempSrc);
                        sbHtml.Append("</td>");
                        sbHtml.Append("<td>");
                        sbHtml.Append(ContentToHtml(result[i + 1].WriteContent));
                        sbHtml.Append("</td>");
                        sbHtml.Append("</tr>");
                    }

                    // Last pair: the second-newest version against the newest version.
                    txtSrc = result[result.Count - 2].WriteContent;
                    txtTarget = result[result.Count - 1].WriteContent;

                    sbHtml.Append("<tr>");
                    sbHtml.Append("<td align='center' width='10%'>");
                    sbHtml.Append("当前");
                    sbHtml.Append("</td>");
                    sbHtml.Append("<td width='50%' >");
                    tempSrc = compareStr(txtSrc, txtTarget);
                    tempSrc = tempSrc.Replace("\r", "<br />");
                    tempSrc = tempSrc.Replace("\n", "<br />");
                    tempSrc = tempSrc.Replace("<br /> <br />", "<br />");
                    sbHtml.Append(tempSrc);
                    sbHtml.Append("</td>");
                    sbHtml.Append("<td>");
                    sbHtml.Append(ContentToHtml(result[result.Count - 1].WriteContent));
                    sbHtml.Append("</td>");
                    sbHtml.Append("</tr>");
                }

                sbHtml.Append("</table>");
                sbHtml.Append("</body>");
                sbHtml.Append("</html>");

                String myString = sbHtml.ToString();
                // The browser control renders the built string directly, so no file is written.
                wbResult.NavigateToString(myString);
            }
            catch (Exception)
            {
                
            }
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // The record is fetched only when a caller set the ID and did not already pass in the
            // record; a record passed in directly takes precedence.
            if (stuExerId != 0 && myStuExer==null)
            {
                myStuExer = myWriteSysService.GetStuExerById(stuExerId);
            }

            // This must run after myStuExer is set, because StuExerData reads its ID, content and
            // write count.
            StuExerData();
        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }   

        private static string ContentToHtml(string content)
        {
            string text = content;
            // Content containing the FlowDocument marker is treated as XAML and flattened. If
            // parsing throws, the raw string is kept, so the markup itself is shown as text.
            if (content != null && content.IndexOf("FlowDocument") != -1)
            {
                try
                {
                    text = FlowDocumentToText(content);
                }
                catch (Exception)
                {
                }
            }
            // Encoding makes angle brackets and ampersands in the text appear literally instead of
            // being read as tags.
            return WebUtility.HtmlEncode(text);
        }

        private static string FlowDocumentToText(string content)
        {
            StringBuilder sb = new StringBuilder();
            // Text is collected in document order from text, CDATA and significant whitespace
            // nodes, and also from the Text attribute of Run elements.
            using (XmlReader reader = XmlReader.Create(new StringReader(content)))
            {
                while (reader.Read())
                {
                    if (reader.NodeType == XmlNodeType.Text || reader.NodeType == XmlNodeType.CDATA || reader.NodeType == XmlNodeType.SignificantWhitespace)
                        sb.Append(reader.Value);
                    else if (reader.NodeType == XmlNodeType.Element && reader.LocalName == "Run" && reader.GetAttribute("Text") != null)
                        sb.Append(reader.GetAttribute("Text"));
                    else if (reader.NodeType == XmlNodeType.Element && reader.LocalName == "LineBreak")
                        sb.Append("\r\n");

                    // A paragraph ends with a CRLF whether it closes with an end tag or is written
                    // as an empty element, so consecutive paragraphs stay on separate lines.
                    if (reader.LocalName == "Paragraph" && (reader.NodeType == XmlNodeType.EndElement || (reader.NodeType == XmlNodeType.Element && reader.IsEmptyElement)))
                        sb.Append("\r\n");
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// 获取一篇作文扩写或精简前后的内容，如果是扩写，返回多出内容，如果精简，返回删除n
        /// </summary>
        /// <param name="srcContent">派发作文内容</param>
        /// <param name="targetContent">学生作文内容</param>
        /// <returns></returns>
        public string compareStr(string srcContent, string targetContent)
        {
            // Both inputs are flattened from FlowDocument XAML when needed, so the comparison runs
            // on plain text.
            if (srcContent.IndexOf("FlowDocument") != -1)
            {
                  srcContent = FlowDocumentToText(srcContent);
            }

            if (targetContent.IndexOf("FlowDocument") != -1)
            {
                targetContent = FlowDocumentToText(targetContent);
            }
            
            SentenceDeal test = new SentenceDeal();
            //注意：英语切分语句需要去掉逗号分割的语句，而汉语则不能去掉
            string pattern = test.getPattern(1033);
            List<SentWords> sentWordsResultTemp1 = new List<SentWords>();

            // Each split unit's word field becomes one token; the diff inserts, deletes or
            // replaces whole tokens, never characters.
            sentWordsResultTemp1 = test.SplitterSentWord(srcContent, pattern);
            string[] str1 = new string[sentWordsResultTemp1.Count];
            for (int i = 0; i < sentWordsResultTemp1.Count; i++)
            {
                str1[i] = sentWordsResultTemp1[i].word;
            }

            List<SentWords> sentWordsResultTemp2 = new List<SentWords>();
            sentWordsResultTemp2 = test.SplitterSentWord(targetContent, pattern);
            string[] str2 = new string[sentWordsResultTemp2.Count];
            for (int i = 0; i < sentWordsResultTemp2.Count; i++)
            {
                str2[i] = sentWordsResultTemp2[i].word;
            }

            MatchRecord[,] myMatchDist;
            // Only the back-pointer table filled by EditDistanceEx is used afterwards. GetDiff
            // starts at the cell that covers every token of both sides.
            double h = (double)EditDistanceEx(str1, str2,out myMatchDist);

            string text2 = GetDiff(myMatchDist, str1.Length, str2.Length, str1, str2);
            return text2;
        }

        /// <summary>
        /// 返回a,b,c中的最小值
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <param name="c"></param>
        /// <returns></returns>
        public static int min(int a, int b, int c)
        {
            // Ties keep the earlier argument, which has no effect on the returned value.
            int min = a;
            if (min > b)
                min = b;
            if (min > c)
                min = c;
            return min;
        }

        /// <summary>
        /// 用来返回两个字符串的比较的结果
        /// 主要算法是：把源字符串变换为目标字符串
        /// 允许的操作有修改一个字符、插入一个字符、删除一个字符
        /// 当两个字符串完全一致时，返回0
        /// </summary>
        /// <param name="str1">字符串1</param>
        /// <param name="str2">字符串2</param>
        /// <returns>如果str1.length==0，返回str2.length；如果str2.length==0，返回str1.length；如果两个字符串完全相同，返回0；否则返回一个不等于0的整数.</returns>
        public int EditDistanceEx(string[] str1, string[] str2, out MatchRecord[,] myMatchDist)
        {
            // Classic dynamic-programming edit distance over word tokens. distance[i,j] is the
            // cost of turning the first i tokens of str1 into the first j tokens of str2, and
            // myMatchDist[i,j] records which neighbouring cell that cost came from so that GetDiff
            // can rebuild the path.
            int len1 = str1.Length;
            int len2 = str2.Length;

            int i, j;
            int[,] distance = new int[len1 + 1, len2 + 1];
            myMatchDist = new MatchRecord[len1 + 1, len2 + 1];

            // Base costs: turning i tokens into none takes i deletions, and turning none into j
            // tokens takes j insertions.
            for (i = 0; i <= len1; i++) distance[i, 0] = i;
            for (j = 0; j <= len2; j++) distance[0, j] = j;

            for (i = 0; i <= len1; i++)
            {
                for (j = 0; j <= len2; j++)
                {
                    // Every cell is given a record first, so later code can write its fields
                    // without null checks.
                    myMatchDist[i, j] = new MatchRecord();
                    myMatchDist[i, j].PreviousHop_i = 0;
                    myMatchDist[i, j].PreviousHop_j = 0;
                    myMatchDist[i, j].Distance = 0;
                    myMatchDist[i, j].wordIsSame = 0;
                }
            }

            //边界：只能通过删除或插入到达
            for (i = 1; i <= len1; i++) { myMatchDist[i, 0].PreviousHop_i = i - 1; myMatchDist[i, 0].Distance = 1; }
            // Boundary cells point one step back along their edge with cost 1, so a walk from any
            // edge cell always reaches (0,0) through pure deletions or pure insertions.
            for (j = 1; j <= len2; j++) { myMatchDist[0, j].PreviousHop_j = j - 1; myMatchDist[0, j].Distance = 1; }

            // The boundary pointers are already set before these early returns, so when one side
            // is empty GetDiff still renders the other side as all deletions or all insertions.
            if (len1 == 0) return len2;
            else if (len2 == 0) return len1;
            else
            {
                for (i = 1; i <= len1; i++)
                {
                    for (j = 1; j <= len2; j++)
                    {
                        int tempFlag;
                        // Tokens are compared after trimming, so differences only in surrounding
                        // whitespace count as a match.
                        if (str1[i - 1].Trim().Equals(str2[j - 1].Trim())) tempFlag = 0; //相同记录为0，否则记录为1
                        else tempFlag = 1;

                        distance[i, j] =
                            min(distance[i - 1, j] + 1,
                            distance[i, j - 1] + 1,
                            distance[i - 1, j - 1] + tempFlag);

                        // When costs tie, deletion is preferred over insertion, and both over the
                        // diagonal. As a result, a change whose costs tie with a delete-and-insert
                        // path is shown as those two steps rather than as a replacement.
                        if (distance[i - 1, j] + 1 == distance[i, j])
                        {
                            myMatchDist[i, j].PreviousHop_i = i - 1;
                            myMatchDist[i, j].PreviousHop_j = j;
                            myMatchDist[i, j].Distance = 1;
                        }
                        else if (distance[i, j - 1] + 1 == distance[i, j])
                        {
                            myMatchDist[i, j].PreviousHop_i = i;
                            myMatchDist[i, j].PreviousHop_j = j - 1;
                            myMatchDist[i, j].Distance = 1;
                        }
                        else
                        {
                            // Diagonal step: Distance and wordIsSame hold 0 for a matching token
                            // and 1 for a replaced one. GetDiff relies on Distance 0 meaning the
                            // tokens match.
                            myMatchDist[i, j].PreviousHop_i = i - 1;
                            myMatchDist[i, j].PreviousHop_j = j - 1;
                            myMatchDist[i, j].Distance = tempFlag;
                            myMatchDist[i, j].wordIsSame = tempFlag;
                        }
                    }
                }

                return distance[len1, len2];
            }
        }   

        /// <summary>
        /// 返回前后内容的比较信息
        /// </summary>
        /// <param name="myMatchDist"></param>
        /// <param name="index_x"></param>
        /// <param name="index_y"></param>
        /// <param name="s1"></param>
        /// <param name="s2"></param>
        /// <returns></returns>
        public string GetDiff(MatchRecord[,] myMatchDist, int index_x, int index_y, string[] s1, string[] s2)
        {            
            int i = 0;
            int j = 0;
           
            StringBuilder sb = new StringBuilder();
            int tempHop_i = 0;
            int tempHop_j = 0;
            
            int x = index_x;
            int y = index_y;
            String result = "";

            while (!(x == 0 && y == 0))
            {
                tempHop_i = myMatchDist[x, y].PreviousHop_i;
                tempHop_j = myMatchDist[x, y].PreviousHop_j;

                if (myMatchDist[x, y].Distance != 0)
                {
                    // A diagonal step with a cost is a replacement. The new word is prepended
                    // first and the old word second, so the struck-through old word appears before
                    // the red new word.
                    if (x == tempHop_i + 1 && y == tempHop_j + 1)
                    {
                        //有不同的词
                        result = "<font color=red>" + WebUtility.HtmlEncode(s2[y - 1]) + "</font> " + result;
                        result = "<SPAN style='TEXT-DECORATION: line-through'>" + WebUtility.HtmlEncode(s1[x - 1]) + "</SPAN> " + result;
                    }
                    else
                    {                       
                        // The row index did not change, so the step consumed only a target token,
                        // which is an insertion.
                        if (x == tempHop_i)
                        {
                            //插入词
                            result = "<font color=red>" + WebUtility.HtmlEncode(s2[y - 1]) + "</font> " + result;
                        }
                        else
                        {
                            //删除词
                            result = "<SPAN style='TEXT-DECORATION: line-through'>" + WebUtility.HtmlEncode(s1[x - 1]) + "</SPAN> " + result;
                        }
                    }
                }
                else
                {
                    // A zero-cost step is a matching token, and the target text is shown plain.
                    if (y > 0)
                    {
                        result = WebUtility.HtmlEncode(s2[y - 1]) + " " + result;
                    }
                    else
                    {
                        result = "<SPAN style='TEXT-DECORATION: line-through'>" + WebUtility.HtmlEncode(s1[x - 1]) + "</SPAN> " + result;
                    }
                }

                // Follow the stored back-pointer; every step reduces x, y or both, so the loop
                // ends at (0,0).
                x = tempHop_i;
                y = tempHop_j;
            }

            return result;
        }        
    }
}
