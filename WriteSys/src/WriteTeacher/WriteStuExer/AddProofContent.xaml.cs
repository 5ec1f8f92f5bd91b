/*
 * A window for handing one student exercise, myStuExer, to other students for proofreading; the
 * caller sets myStuExer. On load it fills the class list with the classes the service returns for
 * the teacher id from settings and selects the first class. That selection raises
 * SelectionChanged, which loads the students of the selected class. The assign button inserts one
 * ProofContent record per selected student, copying the exercise's content and write count, and
 * stops at the first insert that fails.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace WriteSys.WriteTeacher.WriteStuExer
{
    /// <summary>
    /// AddProofContent.xaml 的交互逻辑
    /// </summary>
    public partial class AddProofContent : Window
    {
        /// <summary>
        /// Read from application settings once, when the window is created.
        /// </summary>
        private int SysUserID = WriteSys.Properties.Settings.Default.teaId;
        public WriteSysEntity.DB.StuExer myStuExer = null;
        /// <summary>
        /// Starts true and keeps the last insert result between clicks, since each insert in the
        /// loop overwrites it.
        /// </summary>
        private bool isSuccess = true;
        private WriteSysService.WriteSysServiceClient myWriteSysService = null;
        public AddProofContent()
        {
            InitializeComponent();
            this.myWriteSysService = WcfManager.GetWriteSysService();
        }

        private void btnLook_Click(object sender, RoutedEventArgs e)
        {
            // The end date is checked before myStuExer. If myStuExer is null, the click then does
            // nothing and shows no message.
            if (!dpDateEnd.SelectedDate.HasValue)
            {
                MessageBox.Show("请选择截止时间！");
                return;
            }
            if (myStuExer != null)
            {
                try
                {
                    if (lbStu.SelectedItems != null && lbStu.SelectedItems.Count > 0)
                    {
                        WriteSysEntity.DB.ProofContent myProofContent = null;
                        foreach (WriteSysEntity.DB.Student myStudent in lbStu.SelectedItems)
                        {
                            myProofContent = new WriteSysEntity.DB.ProofContent();
                            myProofContent.ProofSetDate = DateTime.Now;
                            myProofContent.ProofStutas = 0;
                            myProofContent.TransCount = myStuExer.WriteCount;
                            myProofContent.StuExerContent = myStuExer.StuExerContent;
                            myProofContent.ProofEndDate = dpDateEnd.SelectedDate;
                            myProofContent.StuExerId = myStuExer.StuExerID;
                            // This lookup depends only on the exercise, yet it runs once per
                            // selected student, which costs one extra service call per student.
                            myProofContent.TransUserId = myWriteSysService.GetStuIDByStuExerId(myStuExer.StuExerID);
                            myProofContent.ProofUserId = myStudent.SysUserID;
                            myProofContent.ExerTitle = tbTitle.Text;
                            myProofContent.TransName = tbStuName.Text;
                            // Records inserted before a failure are not removed here, so a failure
                            // message can follow partial assignment.
                            isSuccess = myWriteSysService.InsertProofContent(myProofContent);
                            if (!isSuccess)
                            {
                                break;
                            }
                        }

                        if (isSuccess)
                        {
                            MessageBox.Show("分配成功！");
                        }
                        else
                        {
                            MessageBox.Show("分配失败！");
                        }
                    }
                    else
                    {
                        MessageBox.Show("请选择学生!");
                    }

                }
                catch
                {
                    MessageBox.Show("分配失败！");
                }
            }
        }
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            ClassLoad();
        }

        /// <summary>
        /// 班级模块装载
        /// </summary>
        private void ClassLoad()
        {
            try
            {
                // If the service throws, the exception is swallowed and both lists stay empty.
                WriteSysEntity.DB.ClassSet[] classSetArray = myWriteSysService.GetClassSetByTeaID(SysUserID);
                lbTeachClass.ItemsSource = classSetArray;
                if (lbTeachClass.Items.Count > 0)
                {
                    // Setting the index raises SelectionChanged, which runs StuLoad for the first
                    // class.
                    lbTeachClass.SelectedIndex = 0;
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// 学生模块装载
        /// </summary>
        private void StuLoad()
        {
            try
            {
                // When no class is selected, the student list keeps its previous items.
                if (lbTeachClass.SelectedItems.Count == 0)
                {
                    return;
                }
                WriteSysEntity.DB.ClassSet myClassSet = lbTeachClass.SelectedItem as WriteSysEntity.DB.ClassSet;
                WriteSysEntity.DB.Student[] studentArray = myWriteSysService.GetStudentByClassSet(myClassSet.ClassSetID);
                lbStu.ItemsSource = studentArray;
            }
            catch
            {
                // Any failure, including a null class, clears the student list.
                lbStu.ItemsSource = null;
            }
        }
        private void lbTeachClass_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            StuLoad();
        }
    }
}
