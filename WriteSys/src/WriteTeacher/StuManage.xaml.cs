/*
 * Lists the students of the classes taught by the teacher whose id is in the application settings,
 * fifteen per page. The window loads that teacher's classes into a combo box, and a class
 * selection rebinds the grid at page 1 through Binding. Binding fetches the class's full student
 * list from the WCF service and slices one page from it. The total page count and current page
 * number are kept only as text in tbkTotal and tbkCurrentsize, and the Go, Up and Next handlers
 * parse that text back to choose a page, so Binding must have run before paging works.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using WriteSys;
using WriteSysEntity.DB;
using WriteSys.WriteManager.PersonnelManage;

namespace WriteSys.WriteTeacher
{
    /// <summary>
    /// 学员管理界面
    /// </summary>
    public partial class StuManage : Window
    {
         /// <summary>
         /// One service client is created in the constructor and reused by every load and paging
         /// call in this window.
         /// </summary>
         private WriteSys.WriteSysService.WriteSysServiceClient myWriteSysService = null;

         public StuManage()
        {
            InitializeComponent();
            myWriteSysService = WcfManager.GetWriteSysService();
        }

        #region 窗体初始化
        /// <summary>
        /// 窗体初始化
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            InitData();
        }
        #endregion

        #region 数据加载
        /// <summary>
        /// 数据加载
        /// </summary>
        public void InitData()
        {
            try
            {
                // Errors while loading classes are swallowed, which leaves the combo box empty and
                // the grid unbound.
                ClassSet[] claInfolist = this.myWriteSysService.GetTeachClassInfoByTeaId(Properties.Settings.Default.teaId);
                this.cmbClass.ItemsSource = claInfolist;
                if (claInfolist.Count() > 0)
                {
                    // Selecting the first class raises the combo's SelectionChanged event, so the
                    // grid can fill without user action; with no classes, nothing is selected.
                    this.cmbClass.SelectedIndex = 0;
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion

        /// <summary>
        /// Rows per page; every call to Binding passes this value as number.
        /// </summary>
        protected const int Num = 15;

        #region 窗体操作按钮响应事件
        /// <summary>
        /// 按班级统计选择变化
        /// </summary>
        private void cmbClass_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Binding(Num, 1);
        }

        /// <summary>
        /// 输出序列式
        /// </summary>
        private void dgStudentInfo_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            // Headers use the row's index within the current page plus one, so numbering restarts
            // at 1 on each page.
            e.Row.Header = e.Row.GetIndex() + 1;
        }

        /// <summary>
        ///修改学生信息
        /// </summary> 
        public void btnStuInfoModify_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Student studentSelect = this.dgStudentInfo.SelectedItem as Student;
                StudentInfo studentInfo = new StudentInfo();
                studentInfo.StuUser = studentSelect;
                studentInfo.Owner = this;
                studentInfo.IsModify = "stuInfo";
                studentInfo.Owner = this;
                studentInfo.ShowDialog();
            }
            catch (Exception ex)
            {
                // Any exception while opening the dialog is only logged, not shown to the user.
                WriteSysUtil.WriteSysLog.PrintLog(ex.Message, "btnStuInfoModify_Click",
                    "StudentInfoManage");
            }
        }

        #endregion

        #region 点击统计页码按钮
        /// <summary>
        /// 统计参数
        /// </summary>
        private void Binding(int number,int currentSize)
        {
            try
            {
                ClassSet classSelect = this.cmbClass.SelectedItem as ClassSet;
                 List<Student> studentInfo = new List<Student>();
                if (classSelect != null)
                {
                    studentInfo = this.myWriteSysService.GetStudentByClassSet(classSelect.ClassSetID).ToList();
                }
                int totalCount = studentInfo.Count();//获取总数
                int totalNumber=0;
                #region 求出当前页数
                // Ceiling division: 31 students with 15 per page gives 31 % 15 = 1, so 31 / 15 + 1
                // = 3 pages, while 30 students give exactly 2; with no students or no selected
                // class the total is 0.
                if (totalCount % number == 0)
                {
                    totalNumber = totalCount / number;
                }
                else
                {
                    totalNumber = totalCount / number + 1;
                }
                #endregion
                this.tbkTotal.Text = totalNumber.ToString();
                this.tbkCurrentsize.Text = currentSize.ToString();
                #region 分页功能
                // Take then Skip keeps one page of rows: for page 3 of 31 students, Take(45) keeps
                // all 31 and Skip(30) leaves only the 31st.
                studentInfo = studentInfo.Take(number * currentSize).Skip(number * (currentSize - 1)).ToList();
                #endregion
                this.dgStudentInfo.ItemsSource = studentInfo;
            }
            catch (Exception)
            {
                // If the student query fails, the class list is fetched again and rebound, and the
                // grid keeps what it showed before.
                try
                {
                    ClassSet[] claInfolist = this.myWriteSysService.GetTeachClassInfoByTeaId(Properties.Settings.Default.teaId);
                    this.cmbClass.ItemsSource = claInfolist;
                }
                catch (Exception)
                {
                }
            }
        }
        #endregion

        #region 点击相关按钮
        private void btnGo_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                int pg = int.Parse(this.tbxPageNum.Text);
                int totalNumber = int.Parse(this.tbkTotal.Text);
                // Page numbers outside 1..total are ignored without a message; when the total is
                // 0, no page passes.
                if (pg >= 1 && pg <= totalNumber)
                {
                    Binding(Num,pg);
                }
            }
            catch (Exception)
            {
                // Non-numeric text in either box falls back to page 1.
                Binding(Num, 1);
            }
          
        }

        private void btnUp_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                int pag = int.Parse(this.tbkCurrentsize.Text);
                // On page 1 this button does nothing.
                if (pag > 1)
                {
                    Binding(Num, pag - 1);
                }
            }
            catch (Exception)
            {
            }
        }

        private void btnNext_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                int pag = int.Parse(this.tbkTotal.Text);
                int paNext = int.Parse(this.tbkCurrentsize.Text);
                // Next stops at the last page; with a total of 0, page 1 is not below it.
                if (paNext < pag)
                {
                    Binding(Num, paNext + 1);
                }
            }
            catch (Exception)
            {

            }
        }
     #endregion
    }
}
