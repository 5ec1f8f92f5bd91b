/*
 * Shows a student's exercise with part-of-speech tags and lets the teacher switch between two
 * views of it. On load it checks the stored FlowDocument XAML and parses it to plain text. It
 * sends that text to the service's POSTag method and rewrites each "word/pos" token as
 * "word<pos>". The tagged text is kept in showStr and the tag list in EndowedWordList. Both
 * buttons rebuild richTextBox1 from those two fields, either as tags only or as the full tagged
 * text with tags coloured by ChangeColorViewer. The grid is filled separately from GetAllEndowed.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.IO;
using System.Xml;
using System.Text.RegularExpressions;
using WriteSys.WriteSysService;

namespace WriteSys.WriteTeacher.WordCount
{
    public partial class EndowedContentWin : Window
    {
        /// <summary>
        /// Must be assigned before the window is shown; when it is null, Loaded leaves every
        /// control empty.
        /// </summary>
        public WriteSysUtil.StuExerEntity myStuExerEntity = null;
        private WriteSysServiceClient myWriteSysService = null;
        /// <summary>
        /// Tagged text built once in Loaded, with paragraphs separated by blank lines; both view
        /// buttons read it, so they show nothing until loading has run.
        /// </summary>
        private string showStr = string.Empty;
        /// <summary>
        /// Every "&lt;pos&gt;" tag found in showStr, in order, duplicates included; used as the
        /// keyword list for colouring.
        /// </summary>
        List<string> EndowedWordList = null;
        public EndowedContentWin()
        {
            InitializeComponent();
            myWriteSysService = WcfManager.GetWriteSysService();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            if (myStuExerEntity != null)
            {
                // EndowedData rethrows service errors, so a failure there stops the rest of the
                // loading.
                EndowedData();

                FlowDocument doc = new FlowDocument();
                // Throws XmlException on any element or attribute outside plain document markup,
                // which stops loading before XamlReader.Load can create objects from the stored
                // string.
                EnsureFlowDocumentMarkup(myStuExerEntity.StuExerContent);
                StringReader stringReader = new StringReader(myStuExerEntity.StuExerContent);
                XmlReader xmlReader = XmlReader.Create(stringReader);
                doc = (FlowDocument)System.Windows.Markup.XamlReader.Load(xmlReader);
                TextRange textRange = new TextRange(doc.ContentStart, doc.ContentEnd);

                this.textBox1.Text = textRange.Text;
                this.label1.Content = "标题: " + myStuExerEntity.StuExerTitle;
                //进行词性标记
                var str = myWriteSysService.POSTag(textRange.Text);
                // The tagger output separates paragraphs with blank lines, and the same separator
                // is used again when showStr is rebuilt below.
                string[] posArr = str.Split(new string[] { "\r\n\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                foreach(var poss in posArr)
                {

                    string[] sentsStr = poss.Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries);
                    string pp = string.Empty;
                    // A token without "/" makes Substring throw. The tokens already converted in
                    // that paragraph are kept, and the rest of the paragraph is dropped.
                    try
                    {
                        foreach(var s in sentsStr)
                        {
                            // Splitting at the last slash keeps any slash inside the word: "a/b/n"
                            // becomes word "a/b" and tag "n", giving "a/b<n>".
                            int index = s.LastIndexOf("/");
                            string word = s.Substring(0, index);
                            string pos = s.Substring(index + 1);
                            string iii = word + "<" + pos + ">";
                            pp += iii + " "; 
                        }
                    }catch(Exception ex)
                    {

                    }
                    this.showStr += pp.Trim()+"\r\n\r\n";
                }

                #region 加载带有词性标志过的文档词汇到list
                /* 将带有词性标志过的文档词汇(带有<>标志的词语)存储到List<>数据集合 */
                this.EndowedWordList = new List<string>();
                // The lazy quantifier matches each tag separately, so "book<n> read<v>" yields
                // "<n>" and "<v>" rather than one span from the first "<" to the last ">".
                Regex rex = new Regex("(<.*?>)");
                foreach (Match mm in rex.Matches(this.showStr.Trim()))
                {
                    this.EndowedWordList.Add(mm.Value.Trim());
                }
                #endregion
                /* 将词性标志过的文档词汇添加到richTextBox1上 */
                this.richTextBox1.AppendText(this.showStr.Trim());
                // Colours and bolds every tag occurrence in the freshly appended tagged text.
                ChangeColorViewer(System.Windows.Media.Color.FromScRgb((float)8, (float)42, (float)0, (float)28), this.richTextBox1, this.EndowedWordList);
            }
        }

        /// <summary>
        /// 给指定文字着色
        /// </summary>
        /// <param name="l">着色使用的颜色</param>
        /// <param name="richBox">需要显示的内容</param>
        /// <param name="keyword">需要着色的关键词</param>
        public void ChangeColorViewer(System.Windows.Media.Color l,RichTextBox richBox, List<string> keyword)
        {
            // Joins the keywords into one alternation, so ["<n>","<v>"] becomes "<n>|<v>"; the
            // pipe is added only between entries.
            string strReg = string.Empty;
            for (int i = 1; i <= keyword.Count(); i++)
            {
                strReg += keyword[i - 1];
                if (i != keyword.Count())
                {
                    strReg += "|";
                }
            }
            // "$" is the only regex metacharacter escaped; the keywords are otherwise used as
            // patterns as they are.
            strReg=strReg.Replace("$", "\\$");
            Regex r = new Regex(strReg, RegexOptions.IgnoreCase);

            // Walks the document one context position at a time, stopping at the end of the
            // content or when no next position exists.
            for (TextPointer startPointer = richBox.Document.ContentStart;
                startPointer != null && startPointer.CompareTo(richBox.Document.ContentEnd) < 0;
                startPointer = startPointer.GetNextContextPosition(LogicalDirection.Forward))
            {
                if (startPointer.GetPointerContext(LogicalDirection.Forward) == TextPointerContext.Text)
                {
                    // Only the first match in each text run is formatted here; the loop then
                    // resumes from the end of that match.
                    Match match = r.Match(startPointer.GetTextInRun(LogicalDirection.Forward));
                    TextRange textRange = new TextRange(startPointer.GetPositionAtOffset(match.Index, LogicalDirection.Forward),
                        startPointer.GetPositionAtOffset(match.Index + match.Length, LogicalDirection.Backward));
                    textRange.ApplyPropertyValue(TextElement.ForegroundProperty, new System.Windows.Media.SolidColorBrush(l));
                    textRange.ApplyPropertyValue(TextElement.FontWeightProperty, FontWeights.Bold);
                    // Resuming from the formatted range's end lets the loop reach later runs,
                    // including runs split off by the new formatting.
                    startPointer = textRange.End;
                }
            }
        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Validates that every element is a FlowDocument-related type in the WPF presentation
        /// namespace and every attribute is a plain value. The first violation throws XmlException.
        /// </summary>
        internal static void EnsureFlowDocumentMarkup(string xaml)
        {
            const string presentationNs = "http://schemas.microsoft.com/winfx/2006/xaml/presentation";
            const string xmlnsNs = "http://www.w3.org/2000/xmlns/";
            const string xmlNs = "http://www.w3.org/XML/1998/namespace";
            using (XmlReader reader = XmlReader.Create(new StringReader(xaml)))
            {
                while (reader.Read())
                {
                    if (reader.NodeType != XmlNodeType.Element)
                    {
                        continue;
                    }
                    // Property elements such as "Paragraph.Inlines" pass because
                    // IsDocumentElementName checks only the part before the dot.
                    if (reader.NamespaceURI != presentationNs || !IsDocumentElementName(reader.LocalName))
                    {
                        throw new XmlException("Unsupported element: " + reader.Name);
                    }
                    if (reader.MoveToFirstAttribute())
                    {
                        do
                        {
                            // Namespace declarations and xml:-prefixed attributes such as
                            // xml:space are allowed through.
                            if (reader.NamespaceURI == xmlnsNs || reader.NamespaceURI == xmlNs)
                            {
                                continue;
                            }
                            string value = reader.Value.TrimStart();
                            // Rejects any other namespaced attribute, such as x:Class, and any
                            // value opening a markup extension with "{". The "{}" escape prefix is
                            // still accepted as literal text.
                            if (reader.NamespaceURI.Length != 0 || (value.StartsWith("{") && !value.StartsWith("{}")))
                            {
                                throw new XmlException("Unsupported attribute: " + reader.Name);
                            }
                        } while (reader.MoveToNextAttribute());
                        // Returns the reader from the attributes to the element so the next Read
                        // moves on normally.
                        reader.MoveToElement();
                    }
                }
            }
        }

        private static bool IsDocumentElementName(string name)
        {
            // For "Paragraph.Inlines", dot is 9 and the type looked up is "Paragraph".
            int dot = name.IndexOf('.');
            string typeName = dot >= 0 ? name.Substring(0, dot) : name;
            // Looks in System.Windows.Documents of FlowDocument's assembly first, then
            // System.Windows of TextDecoration's assembly. A name such as "Button" is found in
            // neither, so t is null and the element is rejected.
            Type t = typeof(FlowDocument).Assembly.GetType("System.Windows.Documents." + typeName)
                ?? typeof(TextDecoration).Assembly.GetType("System.Windows." + typeName);
            return t != null && (t == typeof(FlowDocument) || typeof(TextElement).IsAssignableFrom(t)
                || t == typeof(TextDecoration) || t == typeof(TextDecorationCollection));
        }

        private void btnEndowed_Click(object sender, RoutedEventArgs e)
        {
          this.richTextBox1.Document.Blocks.Clear();
           
           // Rebuilds the view from showStr with only the tags, one line of tags per paragraph,
           // for example "book<n> read<v>" becomes "<n> <v>".
           string[] posArr = showStr.Split(new string[] { "\r\n\r\n" }, StringSplitOptions.RemoveEmptyEntries);
           string endowedWordstr = string.Empty;
           foreach (var poss in posArr)
           {
               #region 加载带有词性标志过的文档词汇到字符串
               /* 将带有词性标志过的文档词汇(带有<>标志的词语)拼接到字符串 */
               Regex rex = new Regex("(<.*?>)");
               foreach (Match mm in rex.Matches(poss.Trim()))
               {
                   endowedWordstr += mm.Value.Trim() + " ";
               }
               #endregion
               endowedWordstr += "\r\n\r\n";
           }
           /* 将词性标志过的文档词汇添加到richTextBox1上 */
           this.richTextBox1.AppendText(endowedWordstr.Trim());
            
        }

        private void btnEndowedOrSrcSent_Click(object sender, RoutedEventArgs e)
        {
            // Restores the full tagged text and reapplies the tag colouring, the same view Loaded
            // first shows.
            this.richTextBox1.Document.Blocks.Clear();
            this.richTextBox1.AppendText(this.showStr.Trim());
            ChangeColorViewer(System.Windows.Media.Color.FromScRgb((float)8, (float)42, (float)0, (float)28), this.richTextBox1, this.EndowedWordList);
  
        }

        private void EndowedData()
        {
            try
            {
                // Fills the grid with every entry returned by GetAllEndowed; any error is passed
                // back to the caller.
                dgEndowed.ItemsSource = myWriteSysService.GetAllEndowed();
            }
            catch (Exception ex)
            {
                throw;
            }
        }
    }
}
