/*
 * Window that lists the proofreading records of one student exercise and lets the user delete one,
 * open its details, add a new one or browse history. The caller sets myStuExer and title before
 * showing it. ProofContentLoad fetches the student's name and the records from the service, copies
 * each record into a ProofContentEntity with the translator's and proofreader's real names looked
 * up by id, and binds the result to the grid. Deleting and adding both call ProofContentLoad again
 * so the grid shows the current records, and unloading the window raises ChangeTextEvent1.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using WriteSysUtil;
using System.Windows.Markup;
using WriteSysEntity.DB;

namespace WriteSys.WriteTeacher.WriteStuExer
{
    /// <summary>
    /// ProofContentWindow.xaml 的交互逻辑
    /// </summary>
    public partial class ProofContentWindow : Window
    {
        public event ChangeTextHandler1 ChangeTextEvent1;
        /// <summary>
        /// Exercise whose records are shown; ProofContentLoad does nothing while it is null,
        /// leaving the grid as it was.
        /// </summary>
        public StuExer myStuExer = null;
        private WriteSysService.WriteSysServiceClient myWriteSysService = null;
        public string title = "";
        public ProofContentWindow()
        {
            InitializeComponent();
            myWriteSysService = WcfManager.GetWriteSysService();
        }

        private void dgWriteFormat_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            // Row headers show 1-based numbers, so the row at index 0 is labeled 1; LoadingRow
            // also fires when a row container is reused, so the number follows the row's current
            // index.
            e.Row.Header = (e.Row.GetIndex() + 1);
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

        private void ProofContentLoad()
        {
            try
            {
                if (myStuExer != null)
                {
                    tbTitle.Text = title;
                    tbStuName.Text = myWriteSysService.GetStuNameByStuExerId(myStuExer.StuExerID);
                    // A null result makes ToList throw, which the catch below turns into a cleared
                    // grid.
                    List<ProofContent> mylist = myWriteSysService.GetProofContentWordByStuExerId(myStuExer.StuExerID).ToList();
                    List<ProofContentEntity> lstTransAssessEntitys = null;
                    // With any non-null list this condition holds, so an empty result binds an
                    // empty list rather than null.
                    if (mylist != null || mylist.Count > 0)
                    {
                        lstTransAssessEntitys = new List<ProofContentEntity>();
                        ProofContentEntity TransAssessEntity = null;

                        foreach (var item in mylist)
                        {
                            TransAssessEntity = new ProofContentEntity();
                            TransAssessEntity.ProofContentId = item.ProofContentId;
                            TransAssessEntity.ProofUserId = item.ProofUserId;
                            TransAssessEntity.TransUserId = item.TransUserId;
                            TransAssessEntity.TransCount = item.TransCount;
                            TransAssessEntity.StuExerContent = item.StuExerContent;
                            TransAssessEntity.StuExerId = item.StuExerId;
                            TransAssessEntity.ProofSubmitDate = item.ProofSubmitDate;
                            TransAssessEntity.ProofSetDate = item.ProofSetDate;
                            TransAssessEntity.ProofEndDate = item.ProofEndDate;
                            TransAssessEntity.Title = item.ExerTitle;
                            TransAssessEntity.TransName = item.TransName;
                            TransAssessEntity.CommentText = item.CommentText;
                            TransAssessEntity.ProofContent1 = item.ProofContent1;
                            TransAssessEntity.PrepareIntOne = item.PrepareIntOne;
                            TransAssessEntity.PrepareIntTwo = item.PrepareIntTwo;
                            TransAssessEntity.ProofStutas = item.ProofStutas;
                            // Two service calls per record look up the translator and the
                            // proofreader; when a student is not found, the matching name stays
                            // unset.
                            Student trans = myWriteSysService.GetStudentById(item.TransUserId);
                            if (trans != null)
                            {
                                TransAssessEntity.TransUserName = trans.RealName;
                            }
                            Student proof = myWriteSysService.GetStudentById(item.ProofUserId);
                            if (proof != null)
                            {
                                TransAssessEntity.ProofUserName = proof.RealName;
                            }
                            lstTransAssessEntitys.Add(TransAssessEntity);
                        }
                    }
                    dgTransProof.ItemsSource = lstTransAssessEntitys;
                }
            }
            catch (Exception ex)
            {
                // Any failure while loading clears the grid instead of leaving stale rows.
                dgTransProof.ItemsSource = null;
            }
        }

        private void btnDel_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                ProofContentEntity proofContentEntity = dgTransProof.SelectedItem as ProofContentEntity;
                if (proofContentEntity != null)
                {
                    // Only a successful delete reloads; a failed one leaves the grid as it was.
                    bool flag = myWriteSysService.DeleteProofContent(proofContentEntity.ProofContentId);
                    if (flag)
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

        private void btnDetail_Click(object sender, RoutedEventArgs e)
        {
            ProofContentEntity proofContentEntity = dgTransProof.SelectedItem as ProofContentEntity;
            try
            {
                if (proofContentEntity != null)
                {
                    // Opens the detail dialog modally with the exercise and the selected record;
                    // exceptions from it are swallowed without a message.
                    DetileProofContent detile = new DetileProofContent();
                    detile.myStuExer = myStuExer;
                    detile.myproof = proofContentEntity;
                    detile.Owner = this;
                    detile.ShowDialog();
                }
            }
            catch (Exception ex)
            {
            }
        }

        private void btnProof_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (myStuExer != null)
                {
                    AddProofContent add = new AddProofContent();
                    // The add dialog gets the title and student name copied from this window's
                    // text blocks.
                    add.tbTitle.Text = tbTitle.Text;
                    add.tbStuName.Text = tbStuName.Text;
                    add.myStuExer = myStuExer;
                    add.Owner = this;
                    add.ShowDialog();
                    // ShowDialog blocks until the add dialog closes, so the reload picks up
                    // whatever it inserted.
                    ProofContentLoad();
                }
            }
            catch 
            {
                dgTransProof.ItemsSource = null;
            }
        }

        private void btnLook_Click(object sender, RoutedEventArgs e)
        {
            // Unlike the other buttons, this one has no null check or exception handling;
            // myStuExer is passed as is.
            HisProofContent his = new HisProofContent();
            his.tbTitle.Text = tbTitle.Text;
            his.tbStuName.Text = tbStuName.Text;
            his.myStuExer = myStuExer;
            his.Owner = this;
            his.ShowDialog();
        }

        private void Window_Unloaded(object sender, RoutedEventArgs e)
        {
            // The null check skips raising the event when nothing has subscribed.
            if (this.ChangeTextEvent1 != null)
            {
                this.ChangeTextEvent1();
            }
        }
    }
}
