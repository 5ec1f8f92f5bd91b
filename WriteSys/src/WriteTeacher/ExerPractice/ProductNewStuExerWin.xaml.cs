/*
 * Looks up one of the teacher's exercises by the number typed in. The result goes into the list
 * box of the TeachExerManage window held in StuExerList, as a one-item list when found and as an
 * empty list box when not.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Threading;

namespace WriteSys.WriteTeacher.ExerPractice
{
    /// <summary>
    /// ProductNewStuExerWin.xaml 的交互逻辑
    /// </summary>
    public partial class ProductNewStuExerWin : Window
    {
        /// <summary>
        /// 0：生成新作业练习；1：重做作业练习
        /// </summary>
        public int serachType = 0;
        /// <summary>
        /// 1：推荐作业、0：自主查询
        /// </summary>
        public int matchNum = 0;
        private WriteSysService.WriteSysServiceClient myWriteSysService = null;
        /// <summary>
        /// Must be set by whoever opens this window; while it is null, submitting validates the
        /// input but shows nothing.
        /// </summary>
        public TeachExerManage StuExerList = null;
        private int SysUserId = Properties.Settings.Default.teaId;
        public ProductNewStuExerWin()
        {
            InitializeComponent();
            myWriteSysService = WcfManager.GetWriteSysService();
        }

        private void btnSubmit_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (txtTeacherExerId.Text == "")
                {
                    MessageBox.Show("请输入作业号！");
                    return;
                }
                // Accepts an optional minus sign, then a non-zero digit and any further digits, or
                // a lone 0: "12" and "-5" pass, "007" and "1.5" fail.
                System.Text.RegularExpressions.Regex r = new System.Text.RegularExpressions.Regex(@"^[-]?[1-9]{1}\d*$|^[0]{1}$");
                bool isCompanyNumber = r.IsMatch(txtTeacherExerId.Text);
                if (!isCompanyNumber)
                {
                    MessageBox.Show("作业号为数字,请输入正确的格式!");
                    return;
                }
                // A digit string beyond the int range passes the pattern but makes Convert.ToInt32
                // throw; the empty catch below then leaves the list as it was.
                int teacherExerId = Convert.ToInt32(txtTeacherExerId.Text);
                WriteSysUtil.StuExerEntity stuExerEntity = myWriteSysService.GetTeachExerByIDAndTeaId(teacherExerId, SysUserId);
                if (stuExerEntity != null && StuExerList != null)
                {
                    List<WriteSysUtil.StuExerEntity> stuExerList = new List<WriteSysUtil.StuExerEntity>();
                    stuExerList.Add(stuExerEntity);
                    StuExerList.lboxExer.ItemsSource = stuExerList;
                }
                else if (StuExerList != null)
                {
                    // No match clears the list, so an earlier result doesn't stay on screen.
                    StuExerList.lboxExer.ItemsSource = null;
                }
            }
            catch (Exception ex)
            {
            }
        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

    }
}
