/*
 * Shows the classes of the teacher whose ID comes from application settings, the students of the
 * selected class, and the selected student's exercises, which are homework when exerType is "0"
 * and exam papers when it is "1". It also opens a sentence matching dialog for a chosen exercise.
 * Window_Loaded calls Load, which sets the title, sets btnType to "stu", binds the classes and
 * selects the first. That selection fires Select, which binds the students; choosing a student
 * fires refleshStuExer, which queries the service by student ID and exerType. exerType is public,
 * so it can be set before the window loads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using WriteSysEntity.DB;
using WriteSysUtil;
using System.Windows.Input;


namespace WriteSys.WriteTeacher.StuExerCheck
{
    /// <summary>
    /// StuExamCheckWindow.xaml 的交互逻辑
    /// </summary>
    public partial class StuExamCheckWindow : Window
    {
        //教师ID
        private int SysUserID = Properties.Settings.Default.teaId;
        //作业、试卷实体
        public StuExerEntity myTeachExer = null;
        //服务
        WriteSysService.WriteSysServiceClient myWriteSysService = null;
        //默认学生试卷审核按钮
        private string btnType = string.Empty;
        //练习类型：试卷还是作业（作业：0 试卷：1）
        public string exerType = "1";

        //查重后列表
        List<StuExerEntity> myProofList = null;

        public StuExamCheckWindow()
        {
            InitializeComponent();
            myWriteSysService = WcfManager.GetWriteSysService();
        }

        //Load
        public void Load()
        {
            try
            {
                if (exerType == "0")
                {
                    this.Title = "作业抄袭检测";
                }
                if (exerType == "1")
                {
                    this.Title = "试卷抄袭检测";
                }

                // btnType must be "stu" before the class is selected below, because Select only
                // loads students in that case.
                btnType = "stu";

                //加载教师名下的班级
                ClassSet[] classArr = myWriteSysService.GetTeachClassInfoByTeaId(SysUserID);
                lbTeachClass.ItemsSource = classArr;
                //默认选中第一个班级
                if (lbTeachClass.Items.Count > 0)
                {
                    // Setting SelectedIndex raises lbTeachClass_SelectionChanged, so the first
                    // class's students load without a click.
                    lbTeachClass.SelectedIndex = 0;
                }
            }
            catch (Exception)
            {
            }
        }

        
        //Loaded事件
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            Load();
        }

        //班级切换事件
        private void lbTeachClass_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Select();
        }

        //选中班级或教师后触发
        private void Select()
        {
            // With nothing selected, such as before any class is bound, there is nothing to load.
            if (lbTeachClass.SelectedItems.Count == 0)
            {
                return;
            }
            //当前班级
            ClassSet currClass = lbTeachClass.SelectedItem as ClassSet;

            //学生
            if (btnType == "stu")
            {
                // Both lists are cleared first so the exercise grid does not keep showing rows
                // from a student in the previous class.
                lbStu.ItemsSource = null;
                dgStuExer.ItemsSource = null;
                //课程班制度服务，加载班级学生列表
                Student[] stuArr = myWriteSysService.GetStudentByClassSet(currClass.ClassSetID);
                lbStu.ItemsSource = stuArr;//绑定到班级学生列表
            }
        }

        //学生切换事件
        private void lbStu_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            refleshStuExer();
        }

        //学生作业/试卷信息
        public void FuncSettingClosed()
        {
            if (btnType == "exer")
            {
                refleshStuExer();
            }
            else
            {
                refleshStuExer();
            }
        }

        /// <summary>
        /// 加载右侧学生作业/试卷
        /// </summary>
        public void refleshStuExer()
        {
            try
            {
                // No bound student list means no class has been loaded, so there is no student to
                // query.
                if (lbStu.ItemsSource == null)
                {
                    return;
                }
                Student stu = lbStu.SelectedItem as Student;

                // exerType is passed through as "0" or "1" to choose homework or exam papers.
                StuExerEntity[] myStuExerArr = myWriteSysService.getStuExerInfoByStuId(stu.SysUserID, exerType);

                List<StuExerEntity> stuExerlist = null;
                if (myStuExerArr != null)
                {
                    stuExerlist = myStuExerArr.ToList();
                }

                // myProofList refers to the same list that is bound to the grid.
                myProofList = stuExerlist;

                dgStuExer.ItemsSource = stuExerlist;

                IEnumerable<StuExerEntity> fail = from fail2 in stuExerlist where fail2.ExerState=="2" select fail2;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 抄袭比较
        /// </summary>
        private void StuExerCheck_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                TextBlock tbNum = sender as TextBlock;
                if (tbNum == null)
                {
                    return;
                }
                // Rows without a Tag carry no exercise ID and are ignored.
                if (tbNum.Tag == null)
                {
                    return;
                }

                // The Tag must hold a boxed int; any other type throws, and the exception is
                // swallowed by the catch below.
                int stuExerId = (int)tbNum.Tag;
                MatchSentWindow windowMatchSentence = new MatchSentWindow();
                windowMatchSentence.stuExerId = stuExerId;
                windowMatchSentence.Owner = this;
                // ShowDialog blocks until the dialog closes; setting Owner keeps it tied to this
                // window.
                windowMatchSentence.ShowDialog();

            }
            catch (Exception)
            {
            }
        }
    }
}
