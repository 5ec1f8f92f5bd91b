/*
 * Lists the forwarded grading records of one student exercise so that a teacher can inspect or
 * withdraw them. The caller sets myStuExer, and on load the window fetches that exercise's proof
 * content. It keeps the records whose ProofStutas is non-null and below 2, stores those raw rows
 * in mylists and binds converted ProofContentEntity rows to the grid, with the forwarder and
 * grader names looked up. Deleting one record reloads the list, deleting all of them walks
 * mylists, and the detail button opens the selected row in a child dialog.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using WriteSys.WriteSysService;
using WriteSysUtil;

namespace WriteSys.WriteTeacher.WriteStuExer
{
    /// <summary>
    /// IsCancelProofContent.xaml 的交互逻辑
    /// </summary>
    public partial class IsCancelProofContent : Window
    {
        /// <summary>
        /// Must be set before the window loads; when it is null, loading leaves the grid untouched.
        /// </summary>
        public WriteSysEntity.DB.StuExer myStuExer = null;
        WriteSysServiceClient myWriteSysService = null;
        public string title = "";

        /// <summary>
        /// Raw rows from the last load, used by delete-all and replaced on each reload.
        /// </summary>
        public List<WriteSysEntity.DB.ProofContent> mylists = new List<WriteSysEntity.DB.ProofContent>();

        public IsCancelProofContent()
        {
            InitializeComponent();
            myWriteSysService = WcfManager.GetWriteSysService();

        }

        /// <summary>
        /// dgWriteFormat加载行索引
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgWriteFormat_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            // GetIndex is zero-based, so the first row's header shows 1.
            e.Row.Header = e.Row.GetIndex() + 1;
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                ProofContentLoad();
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "Window_Loaded", "ProofContentWindow.xaml.cs");
            }
        }

        /// <summary>
        /// 加载所有的转批作业
        /// </summary>
        void ProofContentLoad()
        {
            try
            {
                if (myStuExer != null)
                {
                    var li = myWriteSysService.GetProofContentWordByStuExerId(myStuExer.StuExerID).ToList();
                    // Keeps statuses 0 and 1 only: of four rows with statuses 0, 1, 2 and null,
                    // two remain.
                    var ss = li.Where(p => p.ProofStutas < 2 && p.ProofStutas != null).ToList();
                    mylists = ss;

                    List<ProofContentEntity> pl = null;
                    if (ss!=null||ss.Count>0)
                    {
                        pl=new List<ProofContentEntity>();
                        ProofContentEntity pe=null;
                        foreach(var li2 in ss){
                        pe =new ProofContentEntity();
                        pe.ProofContentId = li2.ProofContentId;
                        pe.ProofUserId = li2.ProofUserId;
                        pe.TransUserId = li2.TransUserId;
                        pe.TransCount = li2.TransCount;
                        pe.StuExerContent = li2.StuExerContent;
                        pe.StuExerId = li2.StuExerId;
                        pe.ProofSubmitDate = li2.ProofSubmitDate;
                        pe.ProofSetDate = li2.ProofSetDate;
                        pe.ProofEndDate = li2.ProofEndDate;
                        pe.Title = li2.ExerTitle;
                        pe.TransName = li2.TransName;
                        pe.CommentText = li2.CommentText;
                        pe.ProofContent1 = li2.ProofContent1;
                        pe.PrepareIntOne = li2.PrepareIntOne;
                        pe.PrepareIntTwo = li2.PrepareIntTwo;
                        pe.ProofStutas = li2.ProofStutas;
                        // Two service calls per record turn the user IDs into real names; a
                        // student not found leaves that name unset.
                        var trs = myWriteSysService.GetStudentById(li2.TransUserId);
                        if (trs!=null)
                        {
                            pe.TransUserName = trs.RealName;
                        }
                        var prs = myWriteSysService.GetStudentById(li2.ProofUserId);
                        if (prs!=null)
                        {
                            pe.ProofUserName = prs.RealName;
                        }
                        pl.Add(pe);
                        }
                    }
                    // pl holds one converted row for each filtered record.
                    dgTransProof.ItemsSource = pl;
                }
            }
            catch (Exception ex)
            {
                // Any failure, including a service error partway through the loop, clears the grid
                // rather than showing partial rows.
                dgTransProof.ItemsSource = null;
            }
        }
        /// <summary>
        /// 删除单篇要转批的作业
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDel_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                ProofContentEntity PCE = dgTransProof.SelectedItem as ProofContentEntity;
                if (PCE != null)
                {
                    // Deletes by ProofContentId on the server; the list is reloaded only on
                    // success, so mylists and the grid rows are refreshed together.
                    bool ok = myWriteSysService.DeleteProofContent(PCE.ProofContentId);
                    if (ok)
                    {
                        MessageBox.Show("删除成功！");
                        ProofContentLoad();
                    }
                    else
                    {
                        MessageBox.Show("删除失败！");
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("删除失败！");
            }
        }
        /// <summary>
        /// 详情
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDetail_Click(object sender, RoutedEventArgs e)
        {
            ProofContentEntity PCE = dgTransProof.SelectedItem as ProofContentEntity;
            try
            {
                if (PCE != null)
                {
                    DetileProofContent info = new DetileProofContent();
                    info.myStuExer = myStuExer;
                    info.myproof = PCE;
                    // Owner ties the detail dialog to this window, and ShowDialog blocks until the
                    // dialog closes.
                    info.Owner = this;
                    info.ShowDialog();
                }
            }
            catch (Exception ex)
            {
            }
        }
        /// <summary>
        /// 删除所有转批的作业
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDelAll_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Starts true so that a loop with no failures ends in the success message; an
                // empty mylists shows no message at all.
                bool ok = true;
                if (mylists.Count > 0)
                {
                    foreach (var li in mylists)
                    {
                        ok = myWriteSysService.DeleteProofContent(li.ProofContentId);
                        if (!ok)
                        {
                            MessageBox.Show("删除失败！");
                            // Stops at the first failed deletion, and records deleted before it
                            // stay deleted.
                            break;
                        }
                    }
                    if (ok)
                    {
                        MessageBox.Show("删除成功！");
                    }
                }
            }
            catch
            {
                // An exception partway through the loop also leaves the earlier deletions in
                // place.
                MessageBox.Show("删除失败！");
            }
        }





    }
}
