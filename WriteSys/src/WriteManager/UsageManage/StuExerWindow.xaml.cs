/*
 * Lists one student's exercises in a class set, page by page, and shows the selected exercise's
 * settings. The opener sets SysUserId and classSetId before Loaded, which calls Binding through
 * StuExerData. Binding first asks the service to add a student exercise record for each teacher
 * exercise of the class set. It then builds a filter from the date pickers, the exercise type and
 * the two state combo boxes, and binds one page of results. Selecting a row fills the summary
 * labels and stores the row in mysef. The detail button opens a read-only annotation window for
 * that row and downloads any attached file first. The paging buttons change CURRENT and call
 * Binding again. reLoad queries page 0 without the state filters.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using WriteSysEntity.DB;
using WriteSysUtil;
using System.Windows.Controls;
using LangAnalysis;
using System.IO;
using System.Text;


namespace WriteSys.WriteManager.UsageManage
{
    public partial class StuExerWindow : Window
    {
        protected const int Num = 7;
        #region//获取服务连接
        /// <summary>
        /// Shared service client from WcfManager; every read and write here goes through it.
        /// </summary>
        private WriteSys.WriteSysService.WriteSysServiceClient myWriteSysService = null;
        /// <summary>
        /// Exercise type sent to both the teacher-exercise and student-exercise queries; "1" also
        /// hides the dictionary and sentence rows on load.
        /// </summary>
        private string exerType = "0";
        /// <summary>
        /// Zero-based page index sent to the query, then replaced by the page the service reports.
        /// </summary>
        public int CURRENT = 0;
        /// <summary>
        /// Comment-state code from the combo box; "4" means all and adds no comment-state filter.
        /// </summary>
        public string SCommentState = "4";
        /// <summary>
        /// Exercise-state code from the combo box; "4" means all and adds no exercise-state filter.
        /// </summary>
        public string SExerState = "4";
        public int SysUserId;
        public int classSetId;
        /// <summary>
        /// Row most recently selected in the grid; read by IsStuHistoryExer and null until a row is
        /// chosen.
        /// </summary>
        WriteSysUtil.StuExerEntity mysef = null;
        //构造函数获取 Wcf 连接对象
        public StuExerWindow()
        {
            InitializeComponent();
            myWriteSysService = WcfManager.GetWriteSysService();
           
            //初始设置评改状态和答案状态均为查询全部
            cmbCommentState.SelectedIndex = 0;
            cmbExerState.SelectedIndex = 0;

 
        }
        #endregion
  
      
        #region//学生作业 读取信息实现 信息绑定
        /// <summary>
        /// 学生作业
        /// </summary>
        private void StuExerData()
        {


            try
            {
                // Binding has its own catch, and the service calls repeated inside it are guarded
                // as well.
                Binding();
            }
            catch (System.Exception ex)
            {

                // Logging here under the method name gives failures outside Binding's own catch a
                // trace.
                WriteSysLog.PrintLog(ex.Message, "TeacherExerData", "StuExerWindow"); ;
            }
            
          

       }
        private void dgStuExer_LoadingRow(object sender, DataGridRowEventArgs e)
        {
         
            // Row headers are one-based, so the first row shows 1.
            e.Row.Header = e.Row.GetIndex() + 1;
       }

        #endregion

        #region// 学生作业页面，点击学生作业的DataGrid 其他教师作业信息随之变化


        /// <summary>
        /// 选择条目时改变概要显示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgStuExer_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // Selections that are not student exercise rows leave mysef null and the labels
                // unchanged.
                mysef = dgStuExer.SelectedItem as WriteSysUtil.StuExerEntity;
                if (mysef != null)
                {
                    //lblTitle
                    string title = mysef.TeachExerTitle.Trim();
                    lblTitle.Content = title;

                    // tbkDesc
                    string desc = (mysef.TeachExerDesc ?? string.Empty).Trim();
                    tbkDesc.Text = desc;


                    // lblIsTime
                    string time = WriteConvert.StringConverter.ConvertToState(mysef.IfTimeExer);
                    lblIsTime.Content = time;

                    // lblTimeLang
                    string timeLang = mysef.WriteDur.ToString();
                    lblTimeLang.Content = timeLang;

                    // lblIsDict
                    string isDict = WriteConvert.StringConverter.ConvertToState(mysef.IfShowWord);
                    lblIsDict.Content = isDict;

                    // lblIsSent
                    string isSent = WriteConvert.StringConverter.ConvertToState(mysef.IfShowSent);
                    lblIsSent.Content = isSent;

                    // State "2" shows the detail button. State "1" hides it but keeps its space.
                    // Any other state collapses it so it takes no space.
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

                WriteSysUtil.WriteSysLog.PrintLog(ex.Message, "dgTeachExer_SelectionChanged", "StuExerWindow");
               
            }
         }


        #endregion

        #region //学生作业 搜索按钮
        /// <summary>
        /// 学生作业搜索按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSearch_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Search reruns Binding on the current page with the current date and state
                // selections.
                this.Binding();
            }
            catch (System.Exception)
            {


            }
        }
        private void frm_ChangeTextEvent(bool IsExam)
        {
         
            // The bool argument is ignored; any change event reloads the list from page 0.
            this.reLoad();

        }
        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
        #endregion


        #region //记录每次学生的提交历史
        /// <summary>
        /// 增加  作业历史记录表、分析表、
        /// </summary>
        private void IsStuHistoryExer()
        {
            try
            {

                if (mysef != null)
                {
                    // Only exercises in state "3" get history records.
                    if (mysef.ExerState == "3")
                    {
                        int temp = myWriteSysService.GetWriteCountByStuExerid(Convert.ToInt32(mysef.StuExerID));
                        // The service's stored write count is compared with the row's count. For
                        // example, 2 stored against 3 on the row adds history and analysis
                        // records, and equal counts add nothing. A result of -1 always leads to
                        // adding them.
                        if (temp != -1 && temp == mysef.WriteCount)
                        {
                           
                            return;
                        }
                        else
                        {
                            myWriteSysService.AddHistoryExer(mysef.StuExerID);
                            myWriteSysService.AddStuHistoryExerAnaly(mysef.WriteCount, mysef.StuExerID);


                        }
                    }



                }

            }
            catch (Exception)
            { 
            
            
            }
        }

        #endregion
        
        #region//打开批注详细按钮事件
        private void btnDetail_Click(object sender, RoutedEventArgs e)
        {
            // With no selected row, only a message is shown.
            if (dgStuExer.SelectedItem == null)
            {
                MessageBox.Show("请选择作业");
            }



            else
            {
                try
                {
                    // The annotation window gets the row's title, content, teacher comment,
                    // comment text and score, plus the row itself.
                    WriteSysUtil.StuExerEntity stuexer = this.dgStuExer.SelectedItem as WriteSysUtil.StuExerEntity;
                    var window = new WriteSys.WriteTeacher.WriteStuExer.Annotation();
                    window.title = stuexer.StuExerTitle;
                    window.exerContent = stuexer.StuExerContent;
                    window.teaComment = stuexer.TeacherComment;
                    window.commentText = stuexer.CommentText;
                    window.stuScore = stuexer.TeacherScore.ToString();
                    window.title = stuexer.StuExerTitle;
                    window.myStuExerEntity = stuexer;


                    StringBuilder sb = new StringBuilder();
                    // The summary has four lines: description, memo, start sentence and end
                    // sentence. A null description or memo shows as empty.
                    sb.Append(string.Format("作业信息:{0}\n", (stuexer.TeachExerDesc ?? string.Empty).Trim()));
                    sb.Append(string.Format("备注:{0}\n", stuexer.StuExerMemo == null ? "" : stuexer.StuExerMemo));
                    sb.Append(string.Format("开始句:{0}\n", stuexer.StartParagraphContent));
                    sb.Append(string.Format("结束句:{0}", stuexer.TailerParagraphContent));
                    window.myStr = sb.ToString();

                    //添加下载文件   
                    WriteSysEntity.DB.StuExerFile sf = myWriteSysService.GetStuExerFileByExerId(stuexer.StuExerID);
                    // With no attachment record, the attachment control is collapsed instead of
                    // pointing at a local file.
                    if (sf != null)
                    {
                        WriteSys.WriteExer.DownHelp helper = new WriteSys.WriteExer.DownHelp();


                        // The index is just past the last backslash. For "a\\b\\essay.doc" the
                        // file name is "essay.doc"; with no backslash, -1 + 1 gives 0 and the
                        // whole address is kept.
                        int a = sf.PhysicalAddress.LastIndexOf("\\") + 1;
                        // Attachments are cached in a StuExerFiles folder under the application
                        // directory, which is created on first use.
                        string path = System.AppDomain.CurrentDomain.BaseDirectory + "StuExerFiles\\";
                        if (!System.IO.Directory.Exists(path))
                        {
                            System.IO.Directory.CreateDirectory(path);
                        }
                        //用于存储文件夹存储的路径
                        string filepath = path.Trim() + sf.PhysicalAddress.Substring(a).Trim();
                        //文件存到本地缓存文件夹下
                        helper.DownFile(filepath, sf.PhysicalAddress);

                        // The local path of the downloaded copy is stored on the attachment
                        // control for the annotation window to use.
                        window.ExerAttachment.Tag = filepath;


                    }
                    else
                    { window.ExerAttachment.Visibility = Visibility.Collapsed; }


                    // Editing, voice, playback, submit, save, share, off-topic and model controls
                    // are all hidden, so the annotation window only displays the exercise.
                    window.OffTopicDetection.Visibility = Visibility.Hidden;
                    window.gdModifyWork.Visibility = Visibility.Hidden;  //修改中的作业不可修改
                    window.AnalysGrid.Visibility = Visibility.Hidden;
                    window.btnVoiceRecorder.Visibility = Visibility.Hidden;
                    window.lbVoiceTip.Visibility = Visibility.Hidden;
                    window.Play.Visibility = Visibility.Hidden;
                    window.Stop.Visibility = Visibility.Hidden;
                    window.Pause.Visibility = Visibility.Hidden;
                    window.btnSubmit.Visibility = Visibility.Hidden;         //因为修改中已完成的作业还没提交
                    window.btnSave.Visibility = Visibility.Hidden;           //已完成的作业在详细中不应该保存和分享
                    window.btnShare.Visibility = Visibility.Hidden;
                    window.OffTopicDetection.Visibility = Visibility.Hidden;
                    window.btnOffTopicTest.Visibility = Visibility.Hidden;

                    window.btnModel.Visibility = Visibility.Hidden;
                    // Opens modally, so this window waits until the annotation window closes.
                    window.ShowDialog();

                }
                catch
                { }
            }
           
        }

        #endregion

        #region//学是选出作业属性是否是在规定时间内完成   并 赋值学生作业答案
        /// <summary>
        /// 绑定学生作业使用
        /// </summary>
        public void Binding()
        {
            try
            {
                //将老师端添加后的作业 逐条遍历添加到数据库中
                WriteSysEntity.DB.TeachExer[] teachexerdata = myWriteSysService.GetExerByClassSetId(classSetId, exerType, SysUserId);
                // Each teacher exercise of the class set is sent to AddStuExer as a new student
                // record: not submitted, not commented, write count 0.
                foreach (WriteSysEntity.DB.TeachExer datanew in teachexerdata)  //老师端所发的作业
                {


                    WriteSysEntity.DB.StuExer entity = new WriteSysEntity.DB.StuExer();

                    entity.TeachExerID = datanew.TeachExerID;
                    entity.SysUserID = SysUserId;
                    entity.CommentState = "0";
                    entity.ExerState = "0";
                    entity.WriteCount = 0;
                    entity.StuExerSubmitTime = null;
                    // The student's deadline is copied from the teacher exercise's end time.
                    entity.DeadLine = datanew.ExerEndTime;
                    myWriteSysService.AddStuExer(entity);
                }

                WriteSysUtil.StuExerFilter filter = new WriteSysUtil.StuExerFilter();


                // Empty date pickers leave the filter's search range unset; filled ones are parsed
                // with Convert.ToDateTime.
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


                // The five exercise-state entries are reassigned on every Binding call; in list
                // order they map to codes "4" (all) and "0" to "3".
                List<String> stuExerState = new List<string>();
                stuExerState.Add("全部");
                stuExerState.Add("未交");
                stuExerState.Add("正在做");
                stuExerState.Add("已完成");
                stuExerState.Add("修改中");
                this.cmbExerState.ItemsSource = stuExerState;
                // If nothing is selected, no branch matches and SExerState keeps its previous
                // value, initially "4".
                string select = this.cmbExerState.SelectedItem as string;
                // If nothing is selected, no branch matches and SExerState keeps its previous
                // value, initially "4".
                if (select == "未交")
                {
                    SExerState = "0";
                }
                if (select == "正在做")
                {
                    SExerState = "1";
                }
                if (select == "已完成")
                {
                    SExerState = "2";
                }
                if (select == "修改中")
                {
                    SExerState = "3";
                }
                if (select == "全部")
                {
                    SExerState = "4";
                }
                if (SExerState != "4")
                {
                    filter.ExerState = SExerState;
                }



                // The four comment-state entries map in list order to "4" (all), "0", "1" and "2";
                // with nothing selected SCommentState also keeps its previous value.
                List<String> stuCommentState = new List<string>();
                stuCommentState.Add("全部");
                stuCommentState.Add("未评改");
                stuCommentState.Add("评改中");
                stuCommentState.Add("评改完");
                this.cmbCommentState.ItemsSource = stuCommentState;
                string select1 = this.cmbCommentState.SelectedItem as string;
                if (select1 == "未评改")
                {
                    SCommentState = "0";
                }
                if (select1 == "评改中")
                {
                    SCommentState = "1";
                }
                if (select1 == "评改完")
                {
                    SCommentState = "2";
                }
                if (select1 == "全部")
                {
                    SCommentState = "4";
                }
                if (SCommentState != "4")
                {
                    filter.CommentState = SCommentState;
                }
                WriteSysUtil.PageInfo page = new WriteSysUtil.PageInfo();
                // Eight exercise rows per page.
                page.PageSize = 8;
                page.CurrentPage = this.CURRENT;
                //调用方法，由服务器取得数据
                WriteSysUtil.PageInfo pageInfo = new WriteSysUtil.PageInfo();

                WriteSysUtil.StuExerEntity[] stuExer = myWriteSysService.GetStuExerByFilterAndPageAndStuId(out pageInfo, SysUserId, filter, page);

                // The service's page index replaces CURRENT, so the paging buttons continue from
                // the page shown.
                CURRENT = pageInfo.CurrentPage;
                tbkTotal.Text = pageInfo.PageNum.ToString();
                // The display is one-based when pages exist; with none, the raw index is shown
                // unchanged.
                if (pageInfo.PageNum != 0)
                {
                    tbkCurrentsize.Text = (pageInfo.CurrentPage + 1).ToString();
                }
                else
                {
                    tbkCurrentsize.Text = (pageInfo.CurrentPage).ToString();
                }

               
                dgStuExer.ItemsSource = stuExer;
               
               
               

            }



            catch (System.Exception)
            {

                
                // On any failure above, the add-record loop is retried without the deadline and
                // submit time, any further error is ignored, and the grid is cleared.
                try
                {
                    //将老师端添加后的作业 逐条遍历添加到数据库中
                    WriteSysEntity.DB.TeachExer[] teachexerdata = myWriteSysService.GetExerByClassSetId(classSetId, exerType, SysUserId);
                    foreach (WriteSysEntity.DB.TeachExer datanew in teachexerdata)  //老师端所发的作业
                    {


                        WriteSysEntity.DB.StuExer entity = new WriteSysEntity.DB.StuExer();

                        entity.TeachExerID = datanew.TeachExerID;
                        entity.SysUserID = SysUserId;
                        entity.CommentState = "0";
                        entity.ExerState = "0";
                        entity.WriteCount = 0;

                        myWriteSysService.AddStuExer(entity);
                    }
                }
                catch (System.Exception)
                {
                }

                // Clearing the grid leaves no stale rows after a failed query.
                dgStuExer.ItemsSource = null;
           
            
            }

        }



        #endregion


        #region//按页数读取学生信息

        private void btnGo_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (tbxPageNum.Text != null && tbxPageNum.Text != string.Empty)
                {
                    // The typed page is one-based; "2" sets CURRENT to 1. Empty text keeps the
                    // current page.
                    CURRENT = Convert.ToInt32(tbxPageNum.Text.ToString()) - 1;
                }
                this.Binding();
            }
            catch(System.Exception)
            {
                // Text that does not parse lands here, and the list reloads on the unchanged
                // CURRENT.
                this.Binding();
            }
            
        }

        private void btnUp_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // No lower bound is checked here; the decremented value is sent, and CURRENT is
                // then replaced by the page the service reports.
                CURRENT--;
                this.Binding();
            }
            catch (System.Exception) {

                
            }
          
                
                
               
            
        }

        private void btnNext_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // No upper bound is checked here; the page the service reports replaces CURRENT
                // after the query.
                CURRENT++;
                this.Binding();
            }
            catch (System.Exception)
            {

            
            }
        }

        #endregion

        #region 重新加载页面。

        public void reLoad()
        {
            
            // Unlike Binding, this adds no student records, ignores both state combo boxes and
            // always asks for page 0.
            WriteSysUtil.StuExerFilter filter = new WriteSysUtil.StuExerFilter();
            if (dpExerStart.Text != "")
            {
                filter.SearchStartTime = Convert.ToDateTime(dpExerStart.Text);
            }

            if (dpExerEnd.Text != "")
            {
                filter.SearchEndTime = Convert.ToDateTime(dpExerEnd.Text);

            }

            if(exerType!=null)
            {
                filter.ExerType = exerType;
            }

          
            WriteSysUtil.PageInfo page = new WriteSysUtil.PageInfo();
            page.PageSize = 8;
            page.CurrentPage = 0;
            //调用方法，由服务器取得数据
            WriteSysUtil.PageInfo pageInfo = new WriteSysUtil.PageInfo();

            // This runs outside any try block, so a service failure propagates to the caller of
            // reLoad.
            WriteSysUtil.StuExerEntity[] stuExer = myWriteSysService.GetStuExerByFilterAndPageAndStuId(out pageInfo, SysUserId, filter, page);

            CURRENT = pageInfo.CurrentPage;
            tbkTotal.Text = pageInfo.PageNum.ToString();
            if (pageInfo.PageNum != 0)
            {
                
                tbkCurrentsize.Text = (pageInfo.CurrentPage + 1).ToString();
            }
            else
            {
                tbkCurrentsize.Text = (pageInfo.CurrentPage).ToString();
            }




            dgStuExer.ItemsSource =stuExer ;



        }

        #endregion

        #region//根据作业状态 评改、答案等 两个下拉框进行搜索，选出相对应的作业情况

        /// <summary>
        /// Changing either state box does not query by itself; the selection takes effect on the
        /// next Binding call.
        /// </summary>
        private void cmbExerState_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {

        }

        private void cmbCommentState_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {

        }

        #endregion


        /// <summary>
        /// Loads the list once the opener has set SysUserId and classSetId; hides the dictionary and
        /// example-sentence rows only when exerType is "1".
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            StuExerData();
            //学生自由登录时显示隐藏，不显示课程考试相关
            if (exerType == "1")
            {
                // These labels and the dictionary and sentence flags are collapsed, so they take
                // no layout space.
                label18.Visibility = Visibility.Collapsed;
               label19.Visibility = Visibility.Collapsed;

                lblIsDict.Visibility = Visibility.Collapsed;
               lblIsSent.Visibility = Visibility.Collapsed;

            }
        }

       
    }
}
