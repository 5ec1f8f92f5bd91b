/*
 * Plagiarism check window for a teacher. Load fills the class list with the teacher's classes and
 * selects the first one. That selection loads the class's students, and choosing a student loads
 * that student's exercises of type exerType into the grid. Clicking a tagged text block in the
 * grid opens MatchSentWindow for that exercise. Service failures in Load, the refresh and the
 * click handler are caught and dropped, so lists stay empty or keep their earlier contents.
 */
namespace WriteSys.WriteTeacher.StuExerCheck
{
    using WriteSys.WriteSysService;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;

    /// <summary>抄袭检测</summary>
    public partial class StuExerCheckWindow : Window
    {
        /// <summary>SysUserID设置老师ID</summary>
        private int SysUserID = Properties.Settings.Default.teaId;
        
        /// <summary>作业信息Entity类</summary>
        public WriteSysUtil.StuExerEntity myTeachExer = null;
        
        /// <summary>WriteSysService服务实例化</summary>
        private WriteSysServiceClient myWriteSysService = null;
        
        /// <summary>btnType按钮类型</summary>
        private string btnType = string.Empty;
        
        /// <summary>
        /// "0" checks homework and "1" checks exam papers; it sets the title and is passed to
        /// getStuExerInfoByStuId, so set it before the window loads.
        /// </summary>
        public string exerType = "0";
        
        /// <summary>myProofList定义要进行对比的学生作业</summary>
        private List<WriteSysUtil.StuExerEntity> myProofList = null;

        /// <summary>初始化StuExerCheckWindow类的实例。</summary>
        public StuExerCheckWindow()
        {
            InitializeComponent();
            
            myWriteSysService = WcfManager.GetWriteSysService();
        }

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
                // Select loads students only when btnType is "stu", so this must be set before the
                // first class is selected below.
                btnType = "stu";

                WriteSysEntity.DB.ClassSet[] css = myWriteSysService.GetTeachClassInfoByTeaId(SysUserID);
                
                this.lbTeachClass.ItemsSource = css;
               
                if (lbTeachClass.Items.Count > 0)
                {
                    // Setting SelectedIndex raises SelectionChanged, which runs Select and loads
                    // the first class's students.
                    lbTeachClass.SelectedIndex = 0;
                }
               
            }
            catch (Exception)
            {
            }
        }
        
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            Load();
        }

        private void lbTeachClass_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            this.Select();
        }

        private void Select()
        {
            // With no class selected, the student list and grid keep their current contents.
            if (lbTeachClass.SelectedItems.Count == 0)
            {
                return;
            }

            WriteSysEntity.DB.ClassSet selectClass = lbTeachClass.SelectedItem as WriteSysEntity.DB.ClassSet;

            if (btnType == "stu")
            {
                // Clears the student list and grid first; any SelectionChanged this raises finds
                // ItemsSource null, so refleshStuExer returns early.
                lbStu.ItemsSource = null;
                dgStuExer.ItemsSource = null;
                WriteSysEntity.DB.Student[] css = myWriteSysService.GetStudentByClassSet(selectClass.ClassSetID);
                // No student is selected in the new list, so the grid stays empty until one is
                // chosen.
                lbStu.ItemsSource = css;
            }
        }

        private void lbStu_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            refleshStuExer();
        }

        /// <summary>
        /// Public hook that reloads the selected student's exercises through refleshStuExer,
        /// whatever btnType holds.
        /// </summary>
        public void FuncSettingClosed()
        {
            if (btnType == "exer")
            {
                this.refleshStuExer();
            }
            else
            {
                this.refleshStuExer();
            }
        }

        /// <summary>刷新学生作业</summary>
        public void refleshStuExer()
        {
            try
            {
                // Skips the refresh while the student list is being cleared or has never been
                // filled.
                if (lbStu.ItemsSource == null)
                {
                    return;
                }
                // If no student is selected, selectStu is null and the next line throws; the catch
                // swallows it and the grid stays as it was.
                WriteSysEntity.DB.Student selectStu = lbStu.SelectedItem as WriteSysEntity.DB.Student;

                WriteSysUtil.StuExerEntity[] _wses = myWriteSysService.getStuExerInfoByStuId(selectStu.SysUserID, exerType);

                List<WriteSysUtil.StuExerEntity> newList = _wses.ToList();
                // myProofList holds the same list the grid shows.
                myProofList = newList;
                dgStuExer.ItemsSource = newList;
                var _newWses = newList.Where(c => c.ExerState == "2");
            }
            catch (Exception)
            {
            }
        }
        
        /// <summary>StuExerCheck_MouseLeftButtonDown</summary>
        /// <param name="sender">事件触发者</param>
        /// <param name="e">事件实参</param>
        private void StuExerCheck_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            try
            {
                // The text block's Tag carries the student exercise id as a boxed int; a Tag of
                // any other type makes the unboxing cast throw, and the catch absorbs it.
                TextBlock tb = sender as TextBlock;

                if (tb == null)
                {
                    return;
                }
                if (tb.Tag == null)
                {
                    return;
                }


                MatchSentWindow mtw = new MatchSentWindow();
                mtw.stuExerId = (int)tb.Tag;
                mtw.Owner = this;
                // ShowDialog blocks until the match window closes.
                mtw.ShowDialog();
            }
            catch (Exception)
            {
            }
        }
    }
}
