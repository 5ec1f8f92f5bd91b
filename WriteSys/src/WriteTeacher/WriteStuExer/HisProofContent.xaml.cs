/*
 * Shows, for one student exercise passed in through myStuExer, the proof records of a chosen
 * round, and lets the teacher delete a record or open its details. On load, cmbWriteLoad fills a
 * round selector with labels for rounds 1 to WriteCount - 1. ProofContentLoad fetches every proof
 * record of the exercise from the WCF service, keeps those whose TransCount equals the round,
 * copies each into a ProofContentEntity and fills in the proof user's real name with one more
 * service call per record. Changing the round, or deleting a record, reruns ProofContentLoad for
 * the round the selector shows. myStuExer must be set before the window loads; if it is null, the
 * selector and grid stay empty.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Linq;
using WriteSysEntity.DB;
using System.ServiceModel;
using WriteSysUtil;
using WriteSys.Properties;
using WriteSys.WriteSysService;


namespace WriteSys.WriteTeacher.WriteStuExer
{
    /// <summary>
    /// 作文批改界面
    /// </summary>
    public partial class HisProofContent : Window
    {
        /// <summary>
        /// 获得参数
        /// </summary>
        public StuExer myStuExer = null;

         /// <summary>
         /// Created once in the constructor and shared by the load and delete paths.
         /// </summary>
         private WriteSysServiceClient myWriteSysService = null;

         public HisProofContent()
        {
            InitializeComponent();
            myWriteSysService = WcfManager.GetWriteSysService();
        }

        private void dgWriteFormat_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            // Row headers number the shown records from 1.
            e.Row.Header = e.Row.GetIndex() + 1;
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                cmbWriteLoad();
                //加载批改记录
                ProofContentLoad(1);
            }
            catch (Exception ex)
            {
                // ProofContentLoad catches its own exceptions, so only failures from cmbWriteLoad
                // reach this point; they are logged, not shown.
                WriteSysUtil.WriteSysLog.PrintLog(ex.Message, "Window_Loaded", "ProofContentWindow.xaml.cs");
            }
         
        }

         #region 加载次序数据
        /// <summary>
        /// 加载次序数据
        /// </summary>
        private void cmbWriteLoad()
        {
            List<string> writeCountList = null;
            if (myStuExer != null)
            {
                writeCountList = new List<string>();
                // One entry per earlier round: WriteCount 3 yields "第 1 次" and "第 2 次", and a
                // WriteCount of 1 or less yields no entries.
                for (int i = 0; i < myStuExer.WriteCount - 1; i++)
                {
                    int writeCount = 1 + i;
                    // The round number must stay the second space-separated token, because
                    // cmbLevel_SelectionChanged parses it back with Split(' ')[1].
                    writeCountList.Add("第 " + writeCount + " 次");
                }
                this.cmbWriteCount.ItemsSource = writeCountList;
                this.cmbWriteCount.SelectedIndex = 0;
            }
        }
         #endregion

         #region 加载批改内容
        /// <summary>
        /// 加载批改内容
        /// </summary>
        private void ProofContentLoad(int writeCount)
        {
            try
            {
                if (myStuExer != null)
                {
                    // All rounds are fetched on every call and filtered here by TransCount, so
                    // each switch of round goes back to the service.
                    List<ProofContent> proofContentList = this.myWriteSysService.GetProofContentWordByStuExerId(myStuExer.StuExerID).ToList();
                    List<ProofContent> proofContentContain = proofContentList.Where(p => p.TransCount == writeCount).ToList();
                    #region 将数据转换成实体类型
                    List<ProofContentEntity> proofContentEntityList = null;
                    if (proofContentContain != null || proofContentContain.Count > 0)
                    {
                        proofContentEntityList = new List<ProofContentEntity>();
                        ProofContentEntity proofContentEntity = null;
                        foreach (ProofContent item in proofContentContain)
                        {
                            proofContentEntity = new ProofContentEntity();
                            proofContentEntity.ProofContentId = item.ProofContentId;
                            proofContentEntity.ProofUserId = item.ProofUserId;
                            proofContentEntity.TransUserId = item.TransUserId;
                            proofContentEntity.TransCount = item.TransCount;
                            proofContentEntity.StuExerContent = item.StuExerContent;
                            proofContentEntity.StuExerId = item.StuExerId;
                            proofContentEntity.ProofSubmitDate = item.ProofSubmitDate;
                            proofContentEntity.ProofSetDate = item.ProofSetDate;
                            proofContentEntity.ProofEndDate = item.ProofEndDate;
                            proofContentEntity.Title = item.ExerTitle;
                            proofContentEntity.TransName = item.TransName;
                            proofContentEntity.CommentText = item.CommentText;
                            proofContentEntity.ProofContent1 = item.ProofContent1;
                            proofContentEntity.PrepareIntOne = item.PrepareIntOne;
                            proofContentEntity.PrepareIntTwo = item.PrepareIntTwo;
                            proofContentEntity.ProofStutas = item.ProofStutas;
                            #region 获取角色名
                            // ProofUserId is looked up as a student id; when no student comes
                            // back, ProofUserName stays unset for that row.
                            Student student = this.myWriteSysService.GetStudentById(item.ProofUserId);
                            if (student != null)
                            {
                                proofContentEntity.ProofUserName = student.RealName;
                            }
                            #endregion
                            proofContentEntityList.Add(proofContentEntity);
                        }
                    }
                    #endregion
                    // A round with no records binds an empty list, which clears the grid.
                    this.dgTransProof.ItemsSource = proofContentEntityList;
                }
            }
            catch (Exception)
            {
                // Any service or conversion failure clears the grid, so records from the
                // previously shown round do not linger.
                this.dgTransProof.ItemsSource = null;
            }
        }
         #endregion

        #region 操作按钮响应事件
        /// <summary>
        /// 删除记录响应事件
        /// </summary>
        private void btnDel_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Nothing happens without a selected row.
                ProofContentEntity proofContentselect = this.dgTransProof.SelectedItem as ProofContentEntity;
                if (proofContentselect != null)
                {
                    // After a successful delete the grid reloads the round the combo box shows,
                    // or round 1 when nothing is selected.
                    bool flag = this.myWriteSysService.DeleteProofContent(proofContentselect.ProofContentId);
                    if (flag)
                    {
                        MessageBox.Show("删除成功！");
                        ProofContentLoad(this.cmbWriteCount.SelectedIndex >= 0 ? this.cmbWriteCount.SelectedIndex + 1 : 1);
                    }
                    else
                    {
                        MessageBox.Show("删除失败！");
                    }
                }
            }
            catch (Exception)
            {
                // A thrown exception, such as a failed service call, shows the same failure
                // message as a false result.
                MessageBox.Show("删除失败！");
            }
        }

        /// <summary>
        /// 详情响应事件
        /// </summary>
        private void btnDetail_Click(object sender, RoutedEventArgs e)
        {
            // The selection is read before the try; with no selected row the click does nothing.
            ProofContentEntity proofContentselect = this.dgTransProof.SelectedItem as ProofContentEntity;
            try
            {
                if (proofContentselect != null)
                {
                    // The detail window gets both the exercise and the selected record and opens
                    // modally with this window as owner, so this handler waits until it closes.
                    DetileProofContent detileProofContent = new DetileProofContent();
                    detileProofContent.myStuExer = myStuExer;
                    detileProofContent.myproof = proofContentselect;
                    detileProofContent.Owner = this;
                    detileProofContent.ShowDialog();
                }
            }
            catch (Exception)
            {

            }
        }
        #endregion

        #region 次数选择改变事件
        /// <summary>
        /// 次数选择改变事件
        /// </summary>
        private void cmbLevel_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            string strlevel = this.cmbWriteCount.SelectedItem as string;
            if (strlevel != null)
            {
                // The label "第 2 次" splits on spaces into three parts, and part 1, "2", is the
                // round passed to ProofContentLoad; labels built in cmbWriteLoad have this form.
                int count = Convert.ToInt32(strlevel.Split(' ')[1]);
                ProofContentLoad(count);
            }
        }
        #endregion
    }
}
