/*
 * Shows a ranking of finished student work for one teacher assignment, filtered by class. The
 * caller sets sTeaExerId and sTeaExerTitle before the window loads. Window_Loaded fills the class
 * list with an extra all-classes entry, and refleshStu loads the work through the shared service
 * client. It keeps only entries whose ExerState is "2", sorted by MachineScore from high to low,
 * and the grid numbers the rows as ranks. Clicking a view text block opens that entry in an
 * Annotation dialog.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;

using WriteSysUtil;
using WriteSys.WriteSysService;


namespace WriteSys.WriteTeacher.WriteStuExer
{
    /// <summary>
    /// StuExerRankingWin.xaml 的交互逻辑
    /// </summary>
    public partial class StuExerRankingWin : Window
    {
        WriteSysServiceClient myWriteSysService = null;//初始化接口
        /// <summary>
        /// Read in Window_Loaded and refleshStu, so it must be set before the window loads; if it
        /// is left at 0, the service is queried for assignment 0.
        /// </summary>
        public int sTeaExerId = 0;//本批作业id
        public string sTeaExerTitle = null;//本批作业标题
        private string btnType = string.Empty;

        public StuExerRankingWin()
        {
            InitializeComponent();
            myWriteSysService = WriteSys.WcfManager.GetWriteSysService();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            //显示作业标题
            this.tbTitle.Text = "作业标题：" + this.sTeaExerTitle;
            this.btnType = "exer";

            List<WriteSysEntity.DB.ClassSet> listClassSet = myWriteSysService.GetClassSetbyExerId(this.sTeaExerId).ToList();//获取指定作业的班级列表
            if (listClassSet != null)
            {
                //添加全部班级选项
                WriteSysEntity.DB.ClassSet classAll = new WriteSysEntity.DB.ClassSet();
                classAll.ClassName = "全部";
                // ID 0 is the marker that refleshStu checks to load every class instead of one.
                classAll.ClassSetID = 0;
                listClassSet.Insert(0, classAll);

                this.lbTeachClass.ItemsSource = listClassSet.OrderBy(m => m.ClassSetID);
                this.lbTeachClass.SelectedIndex = 0;
            }
            this.refleshStu();
        }

        /// <summary>
        /// 班级选择切换
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lbTeachClass_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {

            this.refleshStu();
        }

        private void lbExerStu_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            // GetIndex is zero-based, so after sorting the row with the highest MachineScore shows
            // 1, the next one 2, and so on.
            e.Row.Header = e.Row.GetIndex() + 1;
        }

        /// <summary>
        /// 绑定选择班级的学生
        /// </summary>
        private void refleshStu()
        {
            try
            {
                WriteSysEntity.DB.ClassSet classSet = null;
                List<StuExerEntity> stuExers = null;

                classSet = this.lbTeachClass.SelectedItem as WriteSysEntity.DB.ClassSet;//获取选择班级
                // With no selected class, classSet is null and this line throws; the catch below
                // then empties the grid.
                if (classSet.ClassSetID == 0)
                {
                    // For example, entries in state "2" with scores 88, 95 and 70 are listed as
                    // 95, 88, 70, and entries in any other state are dropped.
                    stuExers = myWriteSysService.getStuExerInfoAllStu(this.sTeaExerId).Where(m => m.ExerState == "2").OrderByDescending(m => m.MachineScore).ToList();//获取该老师所有学生作业，然后按照机器分从高到低显示
                }
                else
                {
                    stuExers = myWriteSysService.getStuExerInfoByStuClass(this.sTeaExerId, Convert.ToInt32(classSet.ClassSetID)).Where(m => m.ExerState == "2").OrderByDescending(m => m.MachineScore).ToList();//获取该老师某个班学生作业，然后按照机器分从高到低显示
                }
                this.lbExerStu.ItemsSource = stuExers;//显示学生作业列表
            }
            catch (Exception)
            {
                // Any failure in the service call, the filtering or the selection leaves the grid
                // empty, and no message is shown.
                this.lbExerStu.ItemsSource = null;
            }          
        }

        /// <summary>
        /// 查看(编辑、查看)作业
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbBtnView_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                TextBlock tb = sender as TextBlock;
                if (tb == null)
                    return;
                if (tb.Tag == null)
                    return;

                //通过学生作业Id，获取具体作业信息
                WriteSysEntity.DB.StuExer stuExer = this.myWriteSysService.GetStuExerById((int)tb.Tag);
                StuExerEntity stu = tb.DataContext as StuExerEntity;

                Annotation annotation = new Annotation();
                annotation.myStuExerId = stu.StuExerID;
                annotation.myTeachExerId = stu.TeachExerID ?? 0;
                // The voice playback controls are hidden when IntPrepareTwo is not 1 or
                // StringPrepareOne is empty.
                if (stu.IntPrepareTwo != 1 || stu.IntPrepareTwo == null || stu.StringPrepareOne == string.Empty)
                {
                    annotation.lbVoiceTip.Content = "";
                    annotation.Play.Visibility = Visibility.Hidden;
                    annotation.Pause.Visibility = Visibility.Hidden;
                    annotation.Stop.Visibility = Visibility.Hidden;

                }
                // Acute shows the model-essay label, Poor shows the typical-error label, and any
                // other value shows not shared.
                if (stu.IfShared == (int)ShareState.Acute)
                {
                    annotation.textBlock3.Text = "优秀范文";

                }
                else if (stu.IfShared == (int)ShareState.Poor)
                {

                    annotation.textBlock3.Text = "典型错误";
                }
                else
                {
                    annotation.textBlock3.Text = "未共享";
                }

                annotation.IsView = "view";
                annotation.btnModel.Visibility = Visibility.Collapsed;
                annotation.tools.Visibility = Visibility.Collapsed;
                annotation.btnShare.Visibility = Visibility.Visible;
                annotation.textBlock3.Visibility = Visibility.Visible;
                annotation.button1.Visibility = Visibility.Visible;
                annotation.Owner = this;

                // The dialog is modal with this window as its owner, so the ranking waits until it
                // closes and is not reloaded afterwards.
                annotation.ShowDialog();
            }
            catch (Exception)
            {
            }
        }

    }
}
