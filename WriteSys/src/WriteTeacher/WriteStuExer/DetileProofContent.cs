/*
 * Shows a student's answer as a flow document on which sticky-note annotations can be made, with
 * the teacher's comment and score shown in read-only boxes. The caller sets myStuExer and myproof
 * before the window loads. OnLoaded parses the answer markup into Viewer, writes any saved
 * annotations from myproof.CommentText to a local XML file, and enables an annotation service
 * whose store reads and writes that file. When the window unloads, BtnExecution flushes and closes
 * the store, reads the file back, copies the annotations, comment and score onto myStuExer, and
 * deletes the file.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.IO;
using System.Xml;
using System.Windows.Annotations;
using System.Windows.Annotations.Storage;
using WriteSys.WriteSysService;
using System.Collections.ObjectModel;
using WriteSysEntity.DB;
using WriteSysUtil;


namespace WriteSys.WriteTeacher.WriteStuExer
{
    public partial class DetileProofContent : Window
    {
        public WriteSysEntity.DB.TeachExer myTeachExer = null;
        public WriteSysEntity.DB.StuExer myStuExer = null;
        /// <summary>
        /// Relative path, so the annotation file is created in the process's current directory; it
        /// is deleted before loading and again after its contents are read back.
        /// </summary>
        public string fileName = "proofContent.xml";
        private WriteSysServiceClient myWriteSysService = null;
        /// <summary>
        /// Supplies the answer markup, the saved annotation XML and the teacher comment; it must be
        /// non-null when the window loads.
        /// </summary>
        public ProofContentEntity myproof = null;
        public string exerContent = string.Empty;
        public string teaComment = string.Empty;
        public string commentText = string.Empty;
        public string HandWriteText = string.Empty;
        public string HandWriteType = string.Empty;
        public string title = string.Empty;
        public string stuScore = "0";
        public string myStr = string.Empty;
        /// <summary>
        /// Stays open for the life of the annotation store so that BtnExecution can close it before
        /// reopening the same file for reading.
        /// </summary>
        private Stream AnnotationStream;
        public DetileProofContent()
        {
            this.InitializeComponent();
            myWriteSysService = WcfManager.GetWriteSysService();
        }

        /// <summary>
        /// Handle the StyleSelected event from the ComboBox to update the style 
        /// applied to the StickyNote control used to convey annotations.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void OnStyleSelected(object sender, SelectionChangedEventArgs e)
        {
            ComboBox cb = (ComboBox)e.Source;
            StyleMetaData md = (StyleMetaData)cb.SelectedItem;

            // Create a new Style, based on the Style selected from the resource collection
            Style style = new Style(typeof(StickyNoteControl));
            style.BasedOn = md.Value;

            // Insert the new Style into the resource collection, overriding the base style
            Type resourceKey = typeof(StickyNoteControl);
            // A resource dictionary cannot hold two entries under one key, so any earlier override
            // is removed before the new style is added under the StickyNoteControl type key.
            if (Viewer.Resources.Contains(resourceKey))
                Viewer.Resources.Remove(resourceKey);
            Viewer.Resources.Add(resourceKey, style);

            //Nudge the Annotations system to build a new StickyNoteControl instance with the new style
            AnnotationService annSvc = AnnotationService.GetService(Viewer);
            annSvc.Disable();
            annSvc.Enable(annSvc.Store);
        }

        protected void OnLoaded(object sender, RoutedEventArgs e)
        {
            // Every loading step runs inside one try whose catch is empty, so a failure stops the
            // remaining steps without any message.
            try
            {
                // myStuExer must already be set here: its id fetches the teacher's exercise, whose
                // description is shown as a remark, with a null description shown as empty.
                myTeachExer = myWriteSysService.GetTeachExerByStuExer(myStuExer.StuExerID);
                if (myTeachExer != null)
                {
                    rtbExerDetail.AppendText(string.Format("备注:{0}\n", (myTeachExer.TeachExerDesc ?? string.Empty).Trim()));
                }
                if (myStuExer != null)
                {
                    tbTitle.Text = myStuExer.StuExerTitle;
                }
                tbkTeacherScore.IsReadOnly = true;
                rtbTeacherComment.IsReadOnly = true;
                if (File.Exists(fileName))
                {
                    File.Delete(fileName);
                }
                //将学生答题添加到FlowDocument中
                WordCount.EndowedContentWin.EnsureFlowDocumentMarkup(myproof.StuExerContent);
                StringReader stringReader = new StringReader(myproof.StuExerContent);
                XmlReader xmlReader = XmlReader.Create(stringReader);
                // The answer markup is parsed as XAML and its root must be a FlowDocument, or the
                // cast throws and the rest of the load is skipped.
                Viewer.Document = (FlowDocument)System.Windows.Markup.XamlReader.Load(xmlReader);

                // Saved annotations are written only when present; otherwise the file is first
                // created, empty, by the stream opened for the store below.
                if (myproof.CommentText != null && myproof.CommentText != "")
                {
                    FileStream fileStream = new FileStream(fileName, FileMode.OpenOrCreate);
                    StreamWriter streamWriter = new StreamWriter(fileStream);
                    // Seeking to the end appends, but the file was deleted above, so it ends up
                    // holding only this text.
                    streamWriter.BaseStream.Seek(0, SeekOrigin.End);
                    streamWriter.WriteLine(myproof.CommentText);
                    streamWriter.Flush();
                    streamWriter.Close();
                }
                rtbTeacherComment.AppendText(myproof.ProofContent1);
                tbkTeacherScore.Text = myStuExer.TeacherScore.ToString();

                AnnotationService myAnnotationService = AnnotationService.GetService(Viewer);
                // A new service is built only when none is attached to Viewer. AutoFlush makes the
                // store write each annotation change to the file straight away.
                if (myAnnotationService == null)
                {
                    AnnotationStream = new FileStream(fileName, FileMode.OpenOrCreate);
                    myAnnotationService = new AnnotationService(Viewer);
                    AnnotationStore myAnnotationStore = new XmlStreamStore(AnnotationStream);
                    myAnnotationStore.AutoFlush = true;
                    myAnnotationService.Enable(myAnnotationStore);
                }
                stringReader.Close();
                xmlReader.Close();
            }
            catch (Exception)
            {

            }
        }
       

        /// <summary>
        /// 关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void OnUnloaded(object sender, RoutedEventArgs e)
        {
            // Unloading runs the save path without a message; the collected values are stored only
            // on myStuExer.
            BtnExecution("OnUnloaded");
        }

        /// <summary>
        /// Turns a collection of resource dictionaries into StyleMetaData items, keeping only the
        /// styles that target StickyNoteControl. The value must be a
        /// Collection&lt;ResourceDictionary&gt;, and every key must be a string because the loop
        /// casts each key.
        /// </summary>
        [ValueConversion(typeof(Collection<DetileProofContent.StyleMetaData>), typeof(Collection<ResourceDictionary>))]
        public class ResourceEntryToComboItemConverter : System.Windows.Data.IValueConverter
        {
            public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
            {
                Collection<ResourceDictionary> rdCollection = value as Collection<ResourceDictionary>;
                Collection<StyleMetaData> styles = new Collection<StyleMetaData>();
                foreach (ResourceDictionary rd in rdCollection)
                    foreach (String key in rd.Keys)
                    {
                        Style style = rd[key] as Style;
                        if (style != null && style.TargetType.Equals(typeof(StickyNoteControl)))
                            styles.Add(new DetileProofContent.StyleMetaData(key, style));
                    }
                return styles;
            }

            /// <summary>
            /// One-way only: converting back always yields null.
            /// </summary>
            public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
            {
                return null;
            }
        }

        //Simple Data type to serve as both a container for metadata and the data source for the ComboBox
        public class StyleMetaData : DependencyObject
        {
            /// <summary>
            /// Key is a dependency property so it can be bound, while Value is a plain field that
            /// OnStyleSelected reads directly.
            /// </summary>
            public static readonly DependencyProperty KeyProperty = DependencyProperty.Register("Key", typeof(string), typeof(StyleMetaData));
            public Style Value;

            public StyleMetaData(string key, Style value)
            {
                Key = key;
                Value = value;
            }

            public string Key
            {
                get { return (string)GetValue(KeyProperty); }
                set { SetValue(KeyProperty, value); }
            }
        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// 批改后提交
        /// </summary>
        private void BtnExecution(string IsType)
        {
            string successMsg = "批改成功！";
            string errorMsg = "批改失败！";
            AnnotationService myAnnotationService = AnnotationService.GetService(Viewer);
            // Runs only while the annotation service is enabled; because the first run disables
            // it, later calls do nothing.
            if (myAnnotationService != null && myAnnotationService.IsEnabled == true)
            {
                // The order matters: flushing sends pending changes to the file, disabling
                // detaches the store, and closing the stream frees the file for the reader opened
                // next.
                myAnnotationService.Store.Flush();
                myAnnotationService.Disable();
                AnnotationStream.Close();
                FileStream fileStream = new FileStream(fileName, FileMode.Open, FileAccess.ReadWrite);
                StreamReader streamReader = new StreamReader(fileStream);

                TextRange textRange = new TextRange(rtbTeacherComment.Document.ContentStart, rtbTeacherComment.Document.ContentEnd);
                // These locals hide the public fields of the same names, which stay unchanged.
                string HandWriteText = textRange.Text;
                string HandWriteType = tbkTeacherScore.Text;
                string commentText = streamReader.ReadToEnd();
                streamReader.Close();
                myStuExer.TeacherComment = HandWriteText;
                // An empty score box counts as 0, and text such as "85.5" gives 85.5; text that is
                // not a number makes double.Parse throw.
                myStuExer.TeacherScore = double.Parse(HandWriteType == "" ? "0" : HandWriteType);
                myStuExer.CommentText = commentText;

                // "submit" also sets the comment state to "2", while "save" only changes the
                // messages; any other value, such as "OnUnloaded", keeps the defaults.
                switch (IsType)
                {
                    case "submit":
                        myStuExer.CommentState = "2";
                        successMsg = "批改成功！";
                        errorMsg = "批改失败！";
                        break;
                    case "save":
                        successMsg = "保存成功！";
                        errorMsg = "保存失败！";
                        break;
                    default:
                        break;
                }
                if (File.Exists(fileName))
                {
                    File.Delete(fileName);
                }
                // The unload path closes the window without showing a message.
                if (IsType != "OnUnloaded")
                {
                    MessageBox.Show(successMsg);
                }
                this.Close();
            }
        }
    }
}
