/*
 * Assigns the submitted exercises of one teacher exercise to students who will proofread them. The
 * caller must set teachExer before the window loads, because Window_Loaded reads its title and
 * every query uses its id. Two class lists drive two student lists. lbTeachClass, which has an
 * extra "all classes" entry with id 0, picks whose exercises appear in lbExerStu. lbTeachClass_2
 * picks the proofreaders shown in lbStu. btnLook_Click then stores one ProofContent for each
 * selected exercise and selected proofreader.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using WriteSysUtil;

namespace WriteSys.WriteTeacher.WriteStuExer
{
    public partial class MulProofContent : Window
    {
        int SysUserID = Properties.Settings.Default.teaId;
        WriteSys.WriteSysService.WriteSysServiceClient myWriteSysService = null;

        public string exerType = "0";
        //指定批改的练习
        public  StuExerEntity teachExer = null;
        public string btnType = string.Empty;

        /// <summary>
        /// Holds the raw array returned for the teacher, or null when the service returns none.
        /// </summary>
        public WriteSysEntity.DB.ClassSet[] setList = null;

        public MulProofContent()
        {
            InitializeComponent();
            myWriteSysService = WcfManager.GetWriteSysService();
        }

        private void Window_Loaded(object sender, RoutedEventArgs ex)
        {
            selectExer.Text = teachExer.TeachExerTitle;
            BindClass();
        }

        private void BindClass()
        {

            btnType = "exer";
            WriteSysEntity.DB.ClassSet[] teachClassList = myWriteSysService.GetTeachClassInfoByTeaId(SysUserID);
            setList = teachClassList;

            if (teachClassList != null)
            {
                List<WriteSysEntity.DB.ClassSet> classSetList = teachClassList.ToList();
                lbTeachClass_2.ItemsSource = classSetList.OrderBy(m => m.ClassSetID);

                //添加全部
                WriteSysEntity.DB.ClassSet All = new WriteSysEntity.DB.ClassSet();
                All.ClassName = "全部";
                // Id 0 marks this synthetic entry. Ordering by ClassSetID puts it ahead of any
                // class with a positive id, so index 0 selects it.
                All.ClassSetID = 0;
                classSetList.Add(All);
                lbTeachClass.ItemsSource = classSetList.OrderBy(m => m.ClassSetID);
            }

            if (lbTeachClass.Items.Count > 0)
            {
                // Setting both indexes raises the two SelectionChanged handlers, which load the
                // exercise list and the proofreader list.
                lbTeachClass.SelectedIndex = 0;
                lbTeachClass_2.SelectedIndex = 0;
            }
        } 

        private void lbTeachClass_SelectionChanged(object sender, SelectionChangedEventArgs ex)
        {
            refleshStu();
        }

        private void lbTeachClass_SelectionChanged_2(object sender, SelectionChangedEventArgs ex)
        {
            StuLoad();
        }

        private void lbExerStu_SelectionChanged(object sender, SelectedCellsChangedEventArgs ex)
        {
        }

        /// <summary>
        /// 通过班级查询学生  拟阅者
        /// 
        /// 刷新
        /// </summary>
        public void refleshStu()
        {
            try
            {
                WriteSysEntity.DB.ClassSet selectClass = null;
                List<StuExerEntity> exerList = null;

                selectClass = lbTeachClass.SelectedItem as WriteSysEntity.DB.ClassSet;
                // A null selection throws here, and the catch clears the exercise list.
                if (selectClass.ClassSetID == 0)
                {
                    //全部班级
                    exerList = myWriteSysService.getStuExerInfoAllStu(Convert.ToInt32(teachExer.TeachExerID)).ToList();

                }
                else
                {
                    exerList = myWriteSysService.getStuExerInfoByStuClass(Convert.ToInt32(teachExer.TeachExerID), Convert.ToInt32(selectClass.ClassSetID)).ToList();
                }
                this.lbExerStu.ItemsSource = exerList;

            }
            catch (Exception)
            {
                this.lbExerStu.ItemsSource = null;
            }
        }

        /// <summary>
        /// 拟阅者
        /// </summary>
        private void StuLoad()
        {
            try
            {
                WriteSysEntity.DB.Student[] studentList;
                WriteSysEntity.DB.ClassSet selectClass = lbTeachClass_2.SelectedItem as WriteSysEntity.DB.ClassSet;
                // When the selection is cleared, the current proofreader list is kept unchanged.
                if (selectClass == null)
                {
                    return;
                }
                studentList = myWriteSysService.GetStudentByClassSet(selectClass.ClassSetID);
                this.lbStu.ItemsSource = studentList;
            }
            catch
            {
                this.lbStu.ItemsSource = null;
            }
        }

        private void btnLook_Click(object sender, RoutedEventArgs e)
        {
            bool isProof = false;
            int result = 0;
            int exerCount = lbExerStu.SelectedItems.Count;
            int stuCount = lbStu.SelectedItems.Count;
            // Checks run in this order: exercises, end date, then proofreaders. Only the first
            // missing item is reported.
            if (exerCount == 0)
            {
                MessageBox.Show("请选择要分配的学生！");
                return;
            }
            else if (dpDateEnd.SelectedDate == null)
            {
                MessageBox.Show("请选择截止时间！");
                return;
            }
            else if (stuCount == 0)
            {
                MessageBox.Show("请选择指定批改的学生！");
                return;
            }
            else
            {    
                // For example, 3 exercises and 2 proofreaders give up to 6 inserts, each stamped
                // with the current time, status 0 and the chosen end date.
                for (int i = 0; i < exerCount; i++)
                {
                    //处理   指定批改的练习（数据） 加入数据库前得处理好数据
                    var exer = lbExerStu.SelectedItems[i] as StuExerEntity;
                    foreach(WriteSysEntity.DB.Student stu in lbStu.SelectedItems)
                    {
                        WriteSysEntity.DB.ProofContent proofContent = new WriteSysEntity.DB.ProofContent();
                        proofContent.ProofSetDate = DateTime.Now;

                        proofContent.ProofStutas = 0;
                        proofContent.TransCount = exer.WriteCount;
                        proofContent.StuExerContent = exer.StuExerContent;
                        proofContent.ProofEndDate = dpDateEnd.SelectedDate;

                        proofContent.StuExerId = exer.StuExerID;

                        // The writer's id is looked up once per insert, so it is fetched again for
                        // each proofreader of the same exercise.
                        proofContent.TransUserId = myWriteSysService.GetStuIDByStuExerId(exer.StuExerID);

                        proofContent.ProofUserId = stu.SysUserID;
                             
                        proofContent.ExerTitle = teachExer.TeachExerTitle;
                        proofContent.TransName = exer.RealName;


                        isProof = myWriteSysService.InsertProofContent(proofContent);
                        // The first failed insert skips the remaining proofreaders for this
                        // exercise. isProof then holds false, so the exercise is not counted.
                        if(!isProof)
                            break;
                    }
                    // isProof reflects the last insert attempted for this exercise, which is true
                    // only if every insert for it succeeded.
                    if(isProof)
                        result += 1;
                }

                // The message appears only when every exercise was fully assigned. For example, if
                // one of 3 exercises fails, result is 2, and no message of any kind is shown.
                if (result == exerCount)
                    MessageBox.Show("分配成功！");
                

               
            }
        }

    }
}
