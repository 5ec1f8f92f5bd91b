/*
 * Lets a teacher browse student exercises that were marked as shared, narrowing them by exercise,
 * class and share state, and open one read-only in an Annotation dialog. Loading fills the
 * exercise and class lists from the WCF service; picking an exercise reloads the classes, and
 * picking a class fetches that exercise's student work into sharedWorks. The status list then
 * filters sharedWorks in memory without calling the service again, so a class must be chosen
 * before the status filter has anything to show. Service errors while filling the lists are logged
 * rather than shown.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using WriteSys.Properties;
using WriteSysUtil;

namespace WriteSys.WriteTeacher.WriteStuExer
{
    /// <summary>
    /// Interaction logic for SharedInformation.xaml
    /// </summary>
    public partial class SharedInformation : Window
    {
        /// <summary>
        /// Read once when the window is constructed, so a later change to the setting does not
        /// affect this window.
        /// </summary>
        private int teaID=Settings.Default.teaId;
        private WriteSysService.WriteSysServiceClient myWriteSysService = null;
        /// <summary>
        /// Shared works for the current exercise and class; null until a class is picked, and
        /// replaced on each class change.
        /// </summary>
        private StuExerEntity[] sharedWorks=null;
        
        /// <summary>
        /// Set before the window loads, or by picking one of the teacher's exercises in cmbExer;
        /// the classes are fetched for it.
        /// </summary>
        public int teaExerId;

        public SharedInformation()
        {
            InitializeComponent();
            // The service client is created once and reused by every handler below.
            myWriteSysService = WcfManager.GetWriteSysService();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Starts the status filter on its first entry, which QueryConditions treats as showing
            // every shared work.
            cmbStatus.SelectedIndex = 0;
            // Uses whatever teaExerId was set before loading; if none was set, the default 0 is
            // sent.
            ClassDataSource();
            try
            {
                cmbExer.ItemsSource = myWriteSysService.GetTeachExerByTeachIdAndExerTypeOrPubState(teaID, "1", null);
            }
            catch (Exception error)
            {
                WriteSysLog.PrintLog(error.Message, "Window_Loaded", "SharedInformation.xmal.cs");
            }
        }
        private void cmbExer_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (cmbExer.SelectedValue != null)
            {
                // Switching exercise reloads the class list, but the grid keeps the old class's
                // results until a class is picked again.
                teaExerId = Convert.ToInt32(cmbExer.SelectedValue);
                ClassDataSource();
            }
        }
        private void ClassDataSource()
        {
            try
            {
                WriteSysEntity.DB.ClassSet[] myClassSets = myWriteSysService.GetTeachClassInfoByTeaExerId(this.teaExerId);
                cmbClass.ItemsSource = myClassSets;
            }
            catch (Exception error)
            {
                WriteSysLog.PrintLog(error.Message, "ClassDataSource", "SharedInformation.xmal.cs");
            }
        }
       
        private void cmbClass_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (cmbClass.SelectedValue != null)
            {
                int classId = Convert.ToInt32(cmbClass.SelectedValue);
                // Keeps only works in the chosen class whose ExerState is "2" and whose IfShared
                // is above zero, so unshared works (IfShared 0) never reach the grid.
                sharedWorks = myWriteSysService.GetStuExerByTeachExerIdEx(teaExerId).Where(op => op.ClassSetID == classId).Where(op => op.ExerState == "2" && op.IfShared > 0).ToArray();
                // Reapplies the current status filter so the grid matches the status already
                // selected.
                QueryConditions(cmbStatus.SelectedIndex.ToString());
            }
        }
        private void QueryConditions(string condition)
        {
            try
            {
                StuExerEntity[] myStuExerEntities = null;
                // The status index arrives as text: index 1 selects ShareState.Acute, index 2
                // ShareState.Poor, and 0 or any other value shows all of sharedWorks.
                switch (condition)
                {
                    case "1"://优秀
                        myStuExerEntities = sharedWorks.Where(op => op.IfShared == (int)ShareState.Acute).ToArray();

                        dgShared.ItemsSource = myStuExerEntities;
                        break;

                    case "2"://典型错误
                        myStuExerEntities = sharedWorks.Where(op => op.IfShared == (int)ShareState.Poor).ToArray();

                        dgShared.ItemsSource = myStuExerEntities;
                        break;
                    default:
                        dgShared.ItemsSource = sharedWorks;
                        break;
                }
            }
            catch (Exception)
            {
            }
        }
        private void cmbStatus_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            QueryConditions(cmbStatus.SelectedIndex.ToString());
        }
        private void tbBtnView_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            try
            {
                TextBlock myBtn = sender as TextBlock;
                // Returns quietly unless the sender is a TextBlock with a Tag, which the cast
                // below needs as the exercise id.
                if (myBtn==null)
                {
                    return;
                }
                if (myBtn.Tag==null)
                {
                    return;
                }
                WriteSysEntity.DB.StuExer myStuExerSet = myWriteSysService.GetStuExerById((int)myBtn.Tag);
                StuExerEntity myAnnotationEntity = myBtn.DataContext as StuExerEntity;

                Annotation myAnnotation = new Annotation();
                myAnnotation.myStuExerEntity = myAnnotationEntity;
                // The dialog label follows the work's IfShared value, with a separate text for a
                // value that is neither Acute nor Poor.
                if (myAnnotationEntity.IfShared == (int)ShareState.Acute)//优秀范文的批注和点评结果
                {
                    myAnnotation.textBlock3.Text = "优秀范文";
                }
                else if (myAnnotationEntity.IfShared == (int)ShareState.Poor)//典型错误范文的批注和点评结果
                {
                    myAnnotation.textBlock3.Text = "典型错误";
                }
                else //未共享
                {
                    myAnnotation.textBlock3.Text = "未共享";
                }
                myAnnotation.IsView = "view";
                // Stored in application settings before the dialog opens, overwriting any earlier
                // id.
                Settings.Default.StuExerId = myAnnotationEntity.StuExerID;

                // Opens the dialog for viewing only: btnModel and the tools are hidden while
                // button1 is shown.
                myAnnotation.btnModel.Visibility = Visibility.Collapsed;
                myAnnotation.tools.Visibility = Visibility.Collapsed;

                myAnnotation.button1.Visibility = Visibility.Visible;

                myAnnotation.Owner = this;
                // Modal and owned by this window, so this window waits until the dialog closes.
                myAnnotation.ShowDialog();
            }
            catch (Exception )
            {
                
            }
        }
    }
}
