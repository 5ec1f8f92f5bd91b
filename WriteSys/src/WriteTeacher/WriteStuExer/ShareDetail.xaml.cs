/*
 * Shows a student exercise's stored content as a rich document. The caller sets MyStuExer before
 * the window loads, and Window_Loaded then parses that content string as XAML into a FlowDocument
 * shown in lbStuExerDeatil.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Xml;
using System.IO;
using System.Windows.Markup;
using System.Windows.Documents;
using WriteSysEntity.DB;
using WriteSysUtil;
using WriteSysLinq;
using System.IO.IsolatedStorage;
using WriteConvert;
using System.Xml.Serialization;
using System.Windows.Threading;

namespace WriteSys.WriteTeacher.WriteStuExer
{
    /// <summary>
    /// ShareDetail.xaml 的交互逻辑
    /// </summary>
    public partial class ShareDetail : Window
    {
        public ShareDetail()
        {
            InitializeComponent();
        }

        private StuExer we;
        /// <summary>
        /// Set this before the window is shown, because a null value at load time leaves the label
        /// untouched.
        /// </summary>
        public StuExer MyStuExer
        {
            get { return we; }
            set { we = value; }
        }



        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                if (MyStuExer != null)
                {
                    WordCount.EndowedContentWin.EnsureFlowDocumentMarkup(MyStuExer.StuExerContent);
                    StringReader stringReader = new StringReader(MyStuExer.StuExerContent);
                    XmlReader xmlReader = XmlReader.Create(stringReader);
                    // The cast throws if the XAML root is not a FlowDocument, and the empty catch
                    // below absorbs that and any parse error, so the label keeps its earlier
                    // content.
                    lbStuExerDeatil.Content = (FlowDocument)XamlReader.Load(xmlReader);
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
