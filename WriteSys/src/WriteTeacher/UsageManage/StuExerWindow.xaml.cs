/*
 * Lists one student's exercises for a class set, page by page, and shows the selected exercise's
 * settings and graded work. Binding is the central path: it fetches the class set's teacher
 * exercises and posts a blank student record for each one. It then builds a StuExerFilter from the
 * date pickers and the two state combo boxes, fetches one page of eight records, and writes the
 * page counters. The paging buttons change CURRENT before calling Binding, and a successful call
 * replaces CURRENT with the page the service reports. A grid selection is stored in mysef for the
 * history method, and the detail button opens a read-only Annotation dialog. SysUserId and
 * classSetId need to be set before the window loads, because Window_Loaded triggers the first
 * Binding.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Controls.Primitives;
using System.ComponentModel;
using System.ServiceModel;
using System.Net.Security;
using System.ServiceModel.Description;

using System.Windows.Media.Animation;
using System.Windows.Threading;

using WriteSysUtil;
using WriteSysEntity.DB;
using WriteConvert;
using StringConverter = WriteConvert.StringConverter;
using System.IO;
using WriteSys.WriteExer;

namespace WriteSys.WriteTeacher.UsageManage
{
    /// <summary>
    /// ExerWindow.xaml 的交互逻辑
    /// </summary>
    public partial class StuExerWindow : Window
    {
        /// <summary>
        /// Service proxy created in the constructor and used by every data call in this window.
        /// </summary>
        WriteSysService.WriteSysServiceClient myWriteSysService = null;
        protected const int Num = 7;
        /// <summary>
        /// Exercise type code, starting at "0". It is passed both to GetExerByClassSetId and to
        /// filter.ExerType, and Window_Loaded checks it for "1".
        /// </summary>
        string exerType = "0";
        public int SysUserId;
        public int classSetId;
        /// <summary>
        /// Zero-based page index. It is sent as pageInfo.CurrentPage, overwritten by the page the
        /// service returns, and shown to the user as one higher.
        /// </summary>
        public int CURRENT = 0;
        /// <summary>
        /// State codes for the comment and exercise filters. "4" means no restriction: Binding only
        /// sets the filter's state when the code differs from "4".
        /// </summary>
        public string SCommentState = "4";
        public string SExerState = "4";
        /// <summary>
        /// Row last selected in the grid, set by dgStuExer_SelectionChanged. It is null when no
        /// StuExerEntity is selected.
        /// </summary>
        StuExerEntity mysef = null;


        /// <summary>
        /// 构造函数

        /// 进行初始化数据等操作
        /// </summary>
        public StuExerWindow()
        {
            InitializeComponent();
            // The proxy has to exist before Window_Loaded runs, because Binding uses it
            // immediately.
            myWriteSysService = WcfManager.GetWriteSysService();
            cmbCommentState.SelectedIndex = 0;
            cmbExerState.SelectedIndex = 0;
        }

        private void StuExerData()
        {
            try
            {
                // Binding handles its own failures; anything that escapes is logged here by
                // message under this method's tag.
                Binding();
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "TeacherExerData", "StuExerWindow");
            }
        }

        /// <summary>
        /// 为每行设置行号
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgStuExer_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            // GetIndex is zero-based, so the first visible row is labelled 1.
            e.Row.Header = e.Row.GetIndex() + 1;
        }

        /// <summary>
        /// 当教师作业列表改变时，需要演示一些信息
        /// 如：作业的详细信息，根据作业状态决定是否显示详情按钮等
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgStuExer_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                 // The "as" cast yields null when the selection is cleared or is not a
                 // StuExerEntity, and the detail panel then keeps its previous values.
                 mysef = dgStuExer.SelectedItem as StuExerEntity;
                if (mysef != null)
                {
                    // A null title throws here; the catch logs it, and the remaining labels keep
                    // their previous contents.
                    string title = mysef.TeachExerTitle.Trim();
                    lblTitle.Content = title;
                    // A missing description is shown as empty text rather than throwing.
                    string desc = (mysef.TeachExerDesc ?? string.Empty).Trim();
                    tbkDesc.Text = desc;
                    // The three flags are turned into display text by
                    // StringConverter.ConvertToState, and the write duration is shown as its plain
                    // ToString value.
                    string isTime = StringConverter.ConvertToState(mysef.IfTimeExer).ToString();
                    lblIsTime.Content = isTime;
                    string timeLang = mysef.WriteDur.ToString();
                    lblTimeLang.Content = timeLang;
                    string isDict = StringConverter.ConvertToState(mysef.IfShowWord).ToString();
                    lblIsDict.Content = isDict;
                    string isSent = StringConverter.ConvertToState(mysef.IfShowSent).ToString();
                    lblIsSent.Content = isSent;


                    // State "2" shows the detail button, and "1" hides it while keeping its layout
                    // space (Hidden). Any other state removes it from the layout entirely
                    // (Collapsed).
                    if (mysef.ExerState == "2")
                    {
                        btnDetail.Visibility = Visibility.Visible;
                   
                    }
                    else if (mysef.ExerState == "1")
                    {
                        btnDetail.Visibility = Visibility.Hidden;

                    }
                    else
                    {
                        btnDetail.Visibility = Visibility.Collapsed;

                    }
                }

            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "dgTeachExer_SelectionChanged", "StuExerWindow");
            }

        }
        /// <summary>
        /// 筛选
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSearch_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Reruns Binding with the current CURRENT, so a search stays on the same page
                // index instead of returning to the first. Failures are dropped silently.
                Binding();
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// 改变文本时，检测的事件
        /// </summary>
        /// <param name="IsExam"></param>
        private void frm_ChangeTextEvent(bool IsExam)
        {
            // Reloads from the first page using only the date and type filters.
            reLoad();
        }

        /// <summary>
        /// 取消
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// 依据作业完成情况决定是否记录历史作业
        /// </summary>
        private void IsStuHistoryExer()
        {
            try
            {
                // History is only considered for state "3", which the state combo labels 修改中.
                // GetWriteCountByStuExerid is compared with the row's WriteCount. For example, a
                // service result of 5 against a WriteCount of 5 returns without change, while 4 or
                // -1 leads to both history calls.
                if (mysef != null && mysef.ExerState == "3")
                {
                    int resultNum = myWriteSysService.GetWriteCountByStuExerid(Convert.ToInt32(mysef.StuExerID));
                    if (resultNum != -1 && resultNum == mysef.WriteCount)
                    {
                        return;
                    }
                    // The history record is added before the analysis record, and the analysis
                    // call receives the row's own WriteCount.
                    myWriteSysService.AddHistoryExer(mysef.StuExerID);
                    myWriteSysService.AddStuHistoryExerAnaly(mysef.WriteCount, mysef.StuExerID);
                }
            }
            catch (Exception ex)
            {

            }
        }
        /// <summary>
        /// 作业详情，弹出作业进行查看
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDetail_Click(object sender, RoutedEventArgs e)
        {
            // Without a selected row the dialog cannot be filled, so the user is prompted and
            // nothing else runs.
            if (dgStuExer.SelectedItem == null)
            {
                MessageBox.Show("请选择作业");
                return;
            }
            try
            {
                // The Annotation fields are filled from the selected row before ShowDialog. The
                // score is passed as text, and the whole entity is also handed over.
                StuExerEntity dgEntity = dgStuExer.SelectedItem as StuExerEntity;
                WriteTeacher.WriteStuExer.Annotation win = new WriteTeacher.WriteStuExer.Annotation();
                win.title = dgEntity.StuExerTitle;
                win.exerContent = dgEntity.StuExerContent;
                win.teaComment = dgEntity.TeacherComment;
                win.commentText = dgEntity.CommentText;
                win.stuScore = dgEntity.TeacherScore.ToString();
                win.title = dgEntity.StuExerTitle;
                win.myStuExerEntity = dgEntity;

                // Builds four labelled lines: description, memo, start sentence and end sentence,
                // with no newline after the last. A null description or memo becomes empty text,
                // and string.Format also renders a null start or end sentence as empty.
                System.Text.StringBuilder span = new System.Text.StringBuilder();
                span.Append(string.Format("作业信息:{0}\n", (dgEntity.TeachExerDesc ?? string.Empty).Trim()));
                span.Append(string.Format("备注:{0}\n", dgEntity.StuExerMemo == null ? "" : dgEntity.StuExerMemo));
                span.Append(string.Format("开始句:{0}\n", dgEntity.StartParagraphContent));
                span.Append(string.Format("结束句:{0}", dgEntity.TailerParagraphContent));
                win.myStr = span.ToString();
                // Looks up the attachment stored for this student exercise; a null result means
                // there is none.
                StuExerFile file = myWriteSysService.GetStuExerFileByExerId(dgEntity.StuExerID);//根据练习题ID取得练习题附件
                
                if (file != null)
                {
                    DownHelp dh = new DownHelp();
                    // Takes the text after the last backslash as the file name. For
                    // "x\\y\\essay.doc" the index is 4, giving "essay.doc". With no backslash,
                    // LastIndexOf returns -1, num is 0, and the whole address is used.
                    int num = file.PhysicalAddress.LastIndexOf("\\") + 1;
                    // Files are placed in a StuExerFiles folder under the application's base
                    // directory, which is created on first use.
                    string path = AppDomain.CurrentDomain.BaseDirectory + @"StuExerFiles\";
                    if (!Directory.Exists(path))
                    {
                        Directory.CreateDirectory(path);
                    }
                    string fileName = path.Trim() + file.PhysicalAddress.Substring(num).Trim();
                    // The local path and the stored address go to DownHelp.DownFile. The local
                    // path is kept in the attachment control's Tag for the dialog to use.
                    dh.DownFile(fileName, file.PhysicalAddress);
                    win.ExerAttachment.Tag = fileName;
                }
                else//若无附件
                {
                   win.ExerAttachment.Visibility = Visibility.Collapsed;//设置练习题附件隐藏
                  }
                // Hides off-topic detection, editing, analysis, voice, submit, save, share and
                // model controls so the dialog only displays the work. ShowDialog blocks until it
                // closes, and any error while preparing it is ignored.
                win.OffTopicDetection.Visibility = Visibility.Hidden;
                win.gdModifyWork.Visibility = Visibility.Hidden;
                win.AnalysGrid.Visibility = Visibility.Hidden;

                win.btnVoiceRecorder.Visibility = Visibility.Hidden;
                win.lbVoiceTip.Visibility = Visibility.Hidden;
                win.Play.Visibility = Visibility.Hidden;
                win.Stop.Visibility = Visibility.Hidden;
                win.Pause.Visibility = Visibility.Hidden;

                win.btnSubmit.Visibility = Visibility.Hidden;
                win.btnSave.Visibility = Visibility.Hidden;
                win.btnShare.Visibility = Visibility.Hidden;

                win.OffTopicDetection.Visibility = Visibility.Hidden;
                win.btnOffTopicTest.Visibility = Visibility.Hidden;

                win.btnModel.Visibility = Visibility.Hidden;
                win.ShowDialog();
            }
            catch
            {
            }
        }

        /// <summary>
        ///绑定数据集；分页；筛选
        /// </summary>
        public void Binding()
        {
            DateTime dateStart = new DateTime();
            DateTime dateEnd = new DateTime();
            try
            {
                // On every call, including each page change and search, one StuExer per teacher
                // exercise of the class set is sent to AddStuExer. Each record has both states
                // "0", a write count of 0, no submit time and the deadline copied from
                // ExerEndTime.
                TeachExer[] myte = myWriteSysService.GetExerByClassSetId(classSetId, exerType, SysUserId);
                foreach (TeachExer te in myte)
                {
                    StuExer se = new StuExer();
                    se.TeachExerID = te.TeachExerID;

                    se.SysUserID = SysUserId;
                    se.CommentState = "0";
                    se.ExerState = "0";
                    se.WriteCount = 0;
                    se.StuExerSubmitTime = null;
                    se.DeadLine = (DateTime)te.ExerEndTime;
                    myWriteSysService.AddStuExer(se);
                }

                StuExerFilter filter = new StuExerFilter();


                // An empty date picker leaves that bound unset; otherwise its text is parsed with
                // Convert.ToDateTime under the current culture.
                if (dpExerStart.Text != "")
                {
                    filter.SearchStartTime = Convert.ToDateTime(dpExerStart.Text);
                }
                if (dpExerEnd.Text != "")
                {
                    filter.SearchEndTime = Convert.ToDateTime(dpExerEnd.Text);
                }
                if (exerType != null)
                {
                    filter.ExerType = exerType;
                }
                // The item list is rebuilt on every call. Positions 1 to 4 map to exercise state
                // codes "0" to "3", and position 0 (全部) maps to "4".
                List<string> lst = new List<string>();
                lst.Add("全部");
                lst.Add("未交");
                lst.Add("正在做");
                lst.Add("已完成");
                lst.Add("修改中");
                cmbExerState.ItemsSource = lst;
                // The selection is read after ItemsSource has been replaced. If nothing is
                // selected, no branch matches and SExerState keeps its last value, starting from
                // the field's "4".
                string stuExerState = cmbExerState.SelectedItem as string;
                if (stuExerState == "未交")
                {
                    SExerState = "0";
                }
                if (stuExerState == "正在做")
                {
                    SExerState = "1";
                }
                if (stuExerState == "已完成")
                {
                    SExerState = "2";
                }
                if (stuExerState == "修改中")
                {
                    SExerState = "3";
                }
                if (stuExerState == "全部")
                {
                    SExerState = "4";
                }
                // Only a real state code restricts the query; "4" leaves filter.ExerState at its
                // default.
                if (SExerState != "4")
                {
                    filter.ExerState = SExerState;
                }

                // Comment state items map 未评改 to "0", 评改中 to "1" and 评改完 to "2", while 全部 maps to
                // "4", so no item yields "3".
                List<string> lss = new List<string>();
                lss.Add("全部");
                lss.Add("未评改");
                lss.Add("评改中");
                lss.Add("评改完");
                cmbCommentState.ItemsSource = lss;
                // As with the exercise state, a null selection matches no branch and SCommentState
                // keeps its previous code.
                string stuCommentState = cmbCommentState.SelectedItem as string;
                if (stuCommentState == "未评改")
                {
                    SCommentState = "0";
                }
                if (stuCommentState == "评改中")
                {
                    SCommentState = "1";
                }
                if (stuCommentState == "评改完")
                {
                    SCommentState = "2";
                }
                if (stuCommentState == "全部")
                {
                    SCommentState = "4";
                }
                if (SCommentState != "4")
                {
                    filter.CommentState = SCommentState;
                }

                // Requests page CURRENT with eight rows per page. The out PageInfo carries back
                // the page the service used and the total page count, and CURRENT takes that page
                // so the next Up or Next steps from it.
                PageInfo pageInfo = new PageInfo();
                pageInfo.PageSize = 8;
                pageInfo.CurrentPage = CURRENT;
                PageInfo temInfo = new PageInfo();
                StuExerEntity[] items = myWriteSysService.GetStuExerByFilterAndPageAndStuId(out temInfo, SysUserId, filter, pageInfo);
                CURRENT = temInfo.CurrentPage;
                tbkTotal.Text = temInfo.PageNum.ToString();
                // With three pages and CurrentPage 0, the counters read "1" and "3". With no
                // pages, the zero-based value is shown unchanged, so an empty result reads "0" and
                // "0".
                if (temInfo.PageNum != 0)
                {
                    tbkCurrentsize.Text = (temInfo.CurrentPage + 1).ToString();
                }
                else
                {
                    tbkCurrentsize.Text = temInfo.CurrentPage.ToString();
                }
                dgStuExer.ItemsSource = items;

            }
            catch (System.Exception e)
            {

                // The catch block posts the same blank records again without a deadline and
                // empties the grid. A failure of that second post is dropped, so Binding does not
                // throw.
                try
                {
                    TeachExer[] myte = myWriteSysService.GetExerByClassSetId(classSetId, exerType, SysUserId);
                    foreach (TeachExer te in myte)
                    {
                        StuExer se = new StuExer();
                        se.TeachExerID = te.TeachExerID;

                        se.SysUserID = SysUserId;
                        se.CommentState = "0";
                        se.ExerState = "0";
                        se.WriteCount = 0;
                        myWriteSysService.AddStuExer(se);
                    }
                }
                catch (System.Exception)
                {
                }
                dgStuExer.ItemsSource = null;
            }
        }

        /// <summary>
        /// 跳转到第几页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnGo_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The typed page is one-based, so "3" sets CURRENT to 2. A non-numeric entry
                // throws before CURRENT changes, and the catch rebinds the page already in use.
                if (tbxPageNum.Text != null && tbxPageNum.Text != string.Empty)
                {
                    CURRENT = Convert.ToInt32(tbxPageNum.Text.ToString()) - 1;
                }
                Binding();
            }
            catch (Exception ex)
            {
                Binding();
            }
        }
        /// <summary>
        /// 上一页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnUp_Click(object sender, RoutedEventArgs e)
        {
            try
            {

                // No lower bound is checked here, so -1 can be sent; CURRENT then takes whatever
                // page the service reports back.
                CURRENT--;
                Binding();
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// 下一页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnNext_Click(object sender, RoutedEventArgs e)
        {
            try
            {

                // No upper bound is checked here; the requested page may be past the end, and
                // CURRENT then follows the page the service returns.
                CURRENT++;
                Binding();
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// 文本均被删除后，重新绑定数据集
        /// </summary>
        public void reLoad()
        {
            // Unlike Binding, this posts no blank records, ignores both state filters and has no
            // try block, so service errors reach the caller.
            StuExerFilter filter = new StuExerFilter();
            if (dpExerStart.Text != "")
            {
                filter.SearchStartTime = Convert.ToDateTime(dpExerStart.Text);
            }
            if (dpExerEnd.Text != "")
            {
                filter.SearchEndTime = Convert.ToDateTime(dpExerEnd.Text);
            }
            if (exerType != null)
            {
                filter.ExerType = exerType;
            }
            PageInfo pageInfo = new PageInfo();
            pageInfo.PageSize = 8;
            // Always requests the first page, whatever CURRENT held before.
            pageInfo.CurrentPage = 0;
            PageInfo temInfo = new PageInfo();
            StuExerEntity[] items = myWriteSysService.GetStuExerByFilterAndPageAndStuId(out temInfo, SysUserId, filter, pageInfo);
            CURRENT = temInfo.CurrentPage;
            tbkTotal.Text = temInfo.PageNum.ToString();
            if (temInfo.PageNum != 0)
            {
                tbkCurrentsize.Text = (temInfo.CurrentPage + 1).ToString();
            }
            else
            {
                tbkCurrentsize.Text = temInfo.CurrentPage.ToString();
            }

            dgStuExer.ItemsSource = items;
        }



        /// <summary>
        /// Changing either state combo does nothing on its own; the choice is read the next time
        /// Binding runs.
        /// </summary>
        private void cmbExerState_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {

        }

        private void cmbCommentState_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {

        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Loads the list once the opener has set SysUserId and classSetId.
            StuExerData();
            // For type "1", label18, label19 and the dictionary and sentence labels are collapsed,
            // so they take no layout space.
            if (exerType=="1")
            {
                label18.Visibility = Visibility.Collapsed;
                label19.Visibility = Visibility.Collapsed;
                lblIsDict.Visibility = Visibility.Collapsed;
                lblIsSent.Visibility = Visibility.Collapsed;
            }
        }

    }
}
