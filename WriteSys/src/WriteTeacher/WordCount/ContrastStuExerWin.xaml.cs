/*
 * Lets a teacher pick an exercise, then a class, and compare the submitted work of two students
 * from that class. Window_Loaded fills the exercise grid. Selecting an exercise loads its class
 * sets and selects the first one, which fires the class selection handler; that handler loads the
 * class's students joined with their exercise records. Submit then passes exactly two ticked
 * student rows to ContrastContentWin.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Win32;
using System.Windows;
using System.Windows.Controls;
using WriteSysUtil;
using WriteSys.WriteSysService;
using WriteSysEntity.DB;

namespace WriteSys.WriteTeacher.WordCount
{
    public partial class ContrastStuExerWin : Window
    {
        private WriteSysServiceClient myWriteSysService = null;

        public ContrastStuExerWin()
        {
            InitializeComponent();
            this.myWriteSysService = WcfManager.GetWriteSysService();
        }

        /// <summary>
        ///根据练习Id获取班级
        /// </summary>
        private void ClassSetData()
        {
            try
            {

                var teachExer = this.dgTeachExer.SelectedItem as TeachExer;
                if (teachExer != null)
                {
                    // A null or empty result leaves the combo box's previous items and selection
                    // as they were.
                    var myClassSets = this.myWriteSysService.GetClassSetbyExerId(teachExer.TeachExerID);
                    if (myClassSets != null)
                    {
                        if (myClassSets.Any())
                        {
                            this.cboClassSet.ItemsSource = myClassSets;
                            // Setting SelectedIndex raises cboClassSet_SelectionChanged, so the
                            // student grid refreshes for the first class without further user
                            // action.
                            this.cboClassSet.SelectedIndex = 0;
                        }
                    }
                }


            }
            catch (Exception)
            {
            }
        }

        public void TeachExerBingind()
        {
            List<TeachExer> teachExers = new List<TeachExer>();
            try
            {
                 var myTeachExer = myWriteSysService.GetTeachExerByTeachIdAndExerTypeOrPubState(Properties.Settings.Default.teaId, "1", "0");
                foreach (var el in myTeachExer)
                {
                    // Records with ExerType "1" get a suffix after their trimmed title so they can
                    // be told apart in the grid; all other titles are kept unchanged.
                    if (el.ExerType == "1")
                    {
                        el.TeachExerTitle = el.TeachExerTitle.Trim() + "(考试)";
                    }

                    teachExers.Add(el);
                }
              
            }
            catch (Exception)
            {
            }

            // This assignment sits outside the try, so after a service failure the grid still
            // receives the records added so far, possibly none.
            this.dgTeachExer.ItemsSource = teachExers;
          
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            this.TeachExerBingind();
        }

        private void cboClassSet_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
               
                var classSet = this.cboClassSet.SelectedItem as ClassSet;
                var teachExer = this.dgTeachExer.SelectedItem as TeachExer;
                // Both a class and an exercise must be selected. This handler also runs when
                // ClassSetData changes the class, so the exercise is read fresh from the grid.
                if (classSet == null)
                {
                    return;
                }

                if (teachExer == null)
                {
                    return;
                }

                var myStu = this.myWriteSysService.GetStudentByClassSet(classSet.ClassSetID);
                var myStuExerList = this.myWriteSysService.GetStuExerByExerIdOrClassId(teachExer.TeachExerID, classSet.ClassSetID);

                // Pairs every student with every exercise record and keeps the pairs whose
                // SysUserID matches and whose ExerState is "2"; with 30 students and 30 records,
                // that checks 900 pairs. The query is deferred and runs when the grid enumerates
                // it.
                var firstOrDefault = myStu.SelectMany(m => myStuExerList, (m, el) => new {m, el}).Where(a => a.m.SysUserID == a.el.SysUserID && a.el.ExerState == "2").Select(a => new StuExerEntity()
                {
                    RealName = a.m.RealName,StuExerContent = a.el.StuExerContent
                });


                this.dgStudent.ItemsSource = firstOrDefault;

            }
            catch (Exception)
            {
            }

        }

        private void dgTeachExer_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ClassSetData();
        }

        private void btnSubmit_Click(object sender, RoutedEventArgs e)
        {
            List<StuExerEntity> stuExerEntities=new List<StuExerEntity>();
            for (int i = 0; i < this.dgStudent.Items.Count; i++)
            {
                var e1 = this.dgStudent.Items[i];

                DataGridTemplateColumn myContentColumn = this.dgStudent.Columns[0] as DataGridTemplateColumn;
                FrameworkElement myFrameworkElement = this.dgStudent.Columns[0].GetCellContent(e1);
                // An unrealized row in the virtualized grid has no cell content until it is
                // scrolled into view and laid out, after which the lookup is retried.
                if (myFrameworkElement == null)
                {
                    this.dgStudent.ScrollIntoView(e1);
                    this.dgStudent.UpdateLayout();
                    myFrameworkElement = this.dgStudent.Columns[0].GetCellContent(e1);
                }

                CheckBox cBox =
                    myContentColumn.CellTemplate.FindName("cBoxSelectedEx", myFrameworkElement) as CheckBox;
                if (cBox != null && cBox.IsChecked==true)
                {
                    StuExerEntity myStuEx = this.dgStudent.Items[i] as StuExerEntity;
                    if (myStuEx!=null)
                    {
                        stuExerEntities.Add(myStuEx);
                    }
                }


            }
            // Any count other than two, such as one or three ticked rows, only shows a message.
            // With exactly two, the comparison window opens modally, receiving the rows in grid
            // order as se1 and se2.
            if (stuExerEntities.Count!=2)
            {
                MessageBox.Show("请选择两个学生!");
            }

            if (stuExerEntities.Count == 2)
            {
                ContrastContentWin contrastContentWin=new ContrastContentWin();
                contrastContentWin.se1 = stuExerEntities[0];
                contrastContentWin.se2 = stuExerEntities[1];
                contrastContentWin.ShowDialog();
            }


        }

    }
}
