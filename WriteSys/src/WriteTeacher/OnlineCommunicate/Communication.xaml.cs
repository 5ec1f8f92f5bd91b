/*
 * Teacher-side chat window for one class. On load it registers the teacher as a chat entry through
 * the WCF service, fills the user lists once, then starts three endless background loops with
 * delegate BeginInvoke: online users every 20 seconds, public messages and messages sent to this
 * teacher every 5 seconds. Each loop hands its result to the UI thread through
 * Dispatcher.BeginInvoke, because WPF controls may only be touched on their own thread. The loops
 * share the isClose flag and the stus array with the UI handlers. Sending inserts a message
 * through the service and echoes it locally, and Window_Closed stops the loops and marks the chat
 * entry as out of the room.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

using WriteSysEntity.DB;
using WriteSysUtil;
namespace WriteSys.WriteTeacher.OnlineCommunicate
{
    /// <summary>
    /// Communication.xaml 的交互逻辑
    /// </summary>
    public partial class Communication : Window
    {
       /// <summary>
       /// Signatures for the BeginInvoke calls: SearchMethod starts each polling loop on a
       /// thread-pool thread, and the others wrap the UI updates queued to the Dispatcher.
       /// </summary>
       public delegate void SearchMethod();
       public delegate string AnsycMethod();
       public delegate void UIPrivateMethod(ChatMsgEntity[] msgs);
       public delegate void UIPublicMethod(ChatMsgEntity[] msgs);
       public delegate void UIUserMethod(UserEntity[] msgs);

        private int SysUserID = Properties.Settings.Default.teaId; //存储当前用户的编号(系统)
        private WriteSysService.WriteSysServiceClient myWriteSysService = null;
        /// <summary>
        /// Written by the user-polling thread and by the refresh handler, and read by the send
        /// handler; ClassBind compares each new poll against it to decide whether to rebind.
        /// </summary>
        private UserEntity[] stus = null;//存储当前查找的在线用户
        /// <summary>
        /// Despite its name, true means keep polling; Window_Closed sets it false, and each loop
        /// then ends after its current sleep, so up to 20 seconds later for ClassBind.
        /// </summary>
        private bool isClose = true;//控制所有线程的退出，用户控制线程
        /// <summary>
        /// Must be set by the creator before the window loads, since every service query filters on
        /// it.
        /// </summary>
        public int classSetId = 0; //当前老师上课的班级编号
        /// <summary>
        /// Id returned by InsertChat; used as the sender id of every message and to leave the
        /// teacher out of the recipient list.
        /// </summary>
        public int chatId = 0;//存储登记当前老师的聊天室编号
        /// <summary>
        /// Message count seen at the last scroll, so the public box only jumps to the end when the
        /// count changes.
        /// </summary>
        private int IsPublicHave = 0; //初始化为没有消息
        private int IsPrivateHave = 0; //初始化为没有消息
        private UserEntity selUserEntity = null;//当前选择的聊天人对象
        /// <summary>
        /// Must be assigned before the window is shown, because Window_Loaded calls Close on it and
        /// would throw on null.
        /// </summary>
        public SelectClass selectClass = null;//关闭选择聊天室窗口

        public Communication()
        {
            InitializeComponent();
            myWriteSysService = WcfManager.GetWriteSysService();
        }
        #region 窗口初始化
        /// <summary>
        /// 页面初始化初始化--登记聊天室，开启线程查找
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            selectClass.Close();//关闭选择聊天室窗口
            Chat myChat = new Chat();
            myChat.ClassSetId = classSetId;
            myChat.RoleId = (int)RoleEnum.老师;
            myChat.UserId = SysUserID;
            myChat.IsChatInRoom = 1;
            myChat.InRoomTime = DateTime.Now;
            // Has to run before UserBind, which removes the entry carrying this chatId from the
            // recipient list.
            chatId = myWriteSysService.InsertChat(myChat);             //当进入通信页面时插入数据库表
            // Runs synchronously so both lists are filled at once; ClassBind's first poll then
            // usually matches stus and skips rebinding.
            UserBind();
            SearchMethod mi = new SearchMethod(ClassBind);
            // Each BeginInvoke runs its loop on a thread-pool thread that keeps going until
            // isClose turns false.
            mi.BeginInvoke(null, null);         //执行异步程序
            SearchMethod ms = new SearchMethod(BindPublicRichText);
            ms.BeginInvoke(null, null);         //执行异步程序
            SearchMethod ma = new SearchMethod(BindPrivateRichText);
            ma.BeginInvoke(null, null);         //执行异步程序
        }
        #endregion

        #region 页面加载时聊天室友硬编码绑定
        /// <summary>
        /// 页面加载时聊天室友绑定 --用于规避可能出现的空用户的情况
        /// </summary>
        public void UserBind()
        {
            Chat myChat = new Chat();
            myChat.RoleId = 0;
            myChat.IsChatInRoom = 1;
            myChat.ClassSetId = classSetId;
            myChat.UserId = 0;
            // Same query as ClassBind and the refresh handler: entries of this class that are
            // marked in the room.
            stus = myWriteSysService.getOnlineUser(myChat);
            List<UserEntity> targets = stus.ToList<UserEntity>();
            // The list box shows everyone, the teacher included; only the recipient combo excludes
            // the teacher.
            lbClassName.ItemsSource = stus;
            // Relies on the service returning the teacher's own entry, inserted just before; First
            // throws if it is missing. Remove works by reference because the object comes from the
            // same array.
            targets.Remove(stus.Where(m => m.chatid == chatId).First()); //移除登记人
            cboStudent.ItemsSource = targets;
            if (cboStudent.Items.Count > 0)
            {
                cboStudent.SelectedIndex = 0;
            }
        }
        #endregion
        #region 异步
        /// <summary>
        /// 查询当前在线用户   绑定用户--异步
        /// </summary>
        public void ClassBind()
        {
            while (isClose) //高控制用户结束异步，查询
            {
                try
                {
                    #region
                    Chat myChat = new Chat();
                    myChat.RoleId = 0;
                    myChat.IsChatInRoom = 1;
                    myChat.ClassSetId = classSetId;
                    myChat.UserId = 0;
                    // Can return null; the null branch below treats that as a change and rebinds
                    // with null.
                    var items = myWriteSysService.getOnlineUser(myChat);
                    bool isUpdate = false;
                    #region ListBox控件绑定。目的：发送或退出用户再绑定（当用户无操作下）
                    // Change check sorted by chatid, so order does not matter. Example: old ids
                    // [3,5,8] and new [3,5,9] have equal counts, index 2 differs, so the lists are
                    // rebound; [3,5,8] against [8,3,5] matches and nothing is redrawn.
                    if (items != null && stus != null)
                    {
                        List<UserEntity> newDept = items.OrderBy(m => m.chatid).ToList();
                        List<UserEntity> oldDept = stus.OrderBy(m => m.chatid).ToList();
                    if (items.Count() != stus.Count())
                    {
                        isUpdate = true;//数量不一样则发生变动
                    }
                    else
                    {
                        for (int i = 0; i < stus.Count(); i++)
                        {
                            if (oldDept[i].chatid != newDept[i].chatid)
                            {
                                isUpdate = true;//内容发生变动
                                break;
                            }
                        }
                    }
                  }  
                    else
                    {
                        isUpdate = true;
                    }
                    if (isUpdate)
                    {
                        // stus is replaced here on the background thread, before the UI update
                        // queued below runs.
                        stus = items;
                        #region 收回动态等待图
                        // Queued at SystemIdle, so it runs after pending UI work;
                        // Collapsed_loading only returns a string and touches no control.
                        this.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.SystemIdle, new AnsycMethod(Collapsed_loading));
                        #endregion
                        #region 绑定用户
                        // items is passed as the argument, so UpdateUserUI works on this poll's
                        // array even if stus changes again.
                        this.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Normal, new UIUserMethod(UpdateUserUI), items);
                        #endregion
                    }
                    #endregion
                    System.Threading.Thread.Sleep(20000); //暂停20秒
                    #endregion
                }catch(Exception){
                    // Any failure, such as a service error, is swallowed, and the loop waits the
                    // same 20 seconds before trying again.
                    System.Threading.Thread.Sleep(20000); //暂停20秒
                }
            
            }
        }

        /// <summary>
        /// 绑定公共聊天室消息--异步
        /// </summary>
        public void BindPublicRichText()
        {
                while (isClose)//高控制用户结束异步，查询
                {
                    try
                    {
                        #region
                        ChatFilter myChatFilter = new ChatFilter();
                        myChatFilter.roleId = 0;
                        myChatFilter.isPublic = 1;//公共的
                        myChatFilter.classId = classSetId;
                        myChatFilter.userId = 0;
                        // Public messages for the whole class; unlike the user loop, there is no
                        // change check here, so both message boxes are rebuilt on every poll.
                        var items = myWriteSysService.getChatMsgByChatFilter(myChatFilter);
                        #region 收回动态等待图
                        this.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.SystemIdle, new AnsycMethod(Collapsed_loading));
                        #endregion
                        #region 绑定显示消息
                        this.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Normal, new UIPublicMethod(UpdatePublicUI), items);
                        #endregion
                        System.Threading.Thread.Sleep(5000); //暂停5秒
                        #endregion
                    }
                    catch (Exception)
                    {
                        System.Threading.Thread.Sleep(5000); //暂停5秒
                    }
                }
        }
        /// <summary>
        /// 绑定私聊聊天室消息--异步
        /// </summary>
        public void BindPrivateRichText()
        {
                while (isClose)//高控制用户结束异步，查询
                {
                    try
                    {
                        #region
                        ChatFilter myChatFilter = new ChatFilter();
                        myChatFilter.roleId = (int)RoleEnum.老师;
                        myChatFilter.isPublic = 0;//私聊的
                        myChatFilter.classId = classSetId;
                        // Filters by teacher role and this teacher's user id, so only private
                        // messages addressed to this teacher come back.
                        myChatFilter.userId = SysUserID; //发送给当前老师
                        var items = myWriteSysService.getChatMsgByChatFilter(myChatFilter);
                        #region 收回动态等待图
                        this.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.SystemIdle, new AnsycMethod(Collapsed_loading));
                        #endregion
                        #region 绑定显示消息
                        this.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Normal, new UIPublicMethod(UpdatePrivateUI), items);
                        #endregion
                        System.Threading.Thread.Sleep(5000); //暂停5秒
                        #endregion
                    }
                    catch (Exception)
                    {
                        System.Threading.Thread.Sleep(5000); //暂停5秒
                    }
                }
        }
        #endregion
        /// <summary>
        /// 关闭聊天室
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            // Closing raises Window_Closed, which stops the loops and marks the teacher as out of
            // the room.
            this.Close();
        }
        #region 异步绑定控件
        /// <summary>
        /// 异步绑定控件ListBox-用户列表
        /// </summary>
        /// <param name="stus1"></param>
        private void UpdateUserUI(UserEntity[] stus1)
        {
            try
            {
                #region
                // The current selection is saved first because replacing ItemsSource clears it.
                selUserEntity = (UserEntity)cboStudent.SelectedValue;
                lbClassName.ItemsSource = stus1; //在线人名称
                // targets is a deferred query over stus1 and is evaluated again each time it is
                // enumerated.
                var targets = stus1.Where(u => u.chatid != chatId); //选择器过滤器:登记的聊天室编号
                cboStudent.ItemsSource = targets;
                // If nothing was selected, selUserEntity is null and evaluating this at rs.Count()
                // throws; the empty catch then leaves the combo with no selection.
                var rs = targets.Where(u => u.chatid == selUserEntity.chatid); //选择器过滤器:登记的聊天室编号
                if (rs.Count() > 0)
                {
                    UserEntity user = rs.FirstOrDefault();
                    // Reselects by chatid, because the refreshed list holds new objects and the
                    // old instance would not match.
                    cboStudent.SelectedValue = user;
                }
                #endregion
            }
            catch (System.Exception)
            { 
                
            }

        }
        /// <summary>
        /// 异步绑定控件RichTextBox-公共消息聊天室
        /// </summary>
        /// <param name="sentList"></param>
        private void UpdatePublicUI(ChatMsgEntity[] sentList)
        {
            // The whole box is rebuilt from the server list on every poll, which also replaces any
            // locally echoed lines.
            rtbPublic.Document.Blocks.Clear(); //清空聊天室
            if (sentList != null)
            {
                foreach (ChatMsgEntity one in sentList)
                {
                    rtbPublic.AppendText(one.senderName + "(" + one.SentMsgTime + ")");
                    rtbPublic.AppendText(":" + one.ChatMsgContent + "\r\n");
                }
                // Scrolls on the first fill or when the count changes. Example: last count 4 and
                // the poll returns 4, so there is no scroll and a reader scrolled up stays put; it
                // returns 5, so the box scrolls and 5 is stored. While the count stays 0, it
                // scrolls on every poll.
                if (IsPublicHave != sentList.Count() || IsPublicHave == 0)
                {
                    rtbPublic.ScrollToEnd(); //滚动到底部
                    IsPublicHave = sentList.Count();
                }
            }
        }
        /// <summary>
        /// 异步绑定控件RichTextBox-私聊消息聊天室
        /// </summary>
        /// <param name="sentList"></param>
        private void UpdatePrivateUI(ChatMsgEntity[] sentList)
        {
            rtbPrivate.Document.Blocks.Clear(); //清空聊天室
            if (sentList != null)
            {
                foreach (ChatMsgEntity one in sentList)
                {
                    rtbPrivate.AppendText(one.senderName + "对" + one.reperName + "说：  " + one.SentMsgTime);
                    rtbPrivate.AppendText("\r\n          " + one.ChatMsgContent + "\r\n");
                }
                // Same scroll rule as the public box, tracked separately by IsPrivateHave.
                if (IsPrivateHave != sentList.Count() || IsPrivateHave == 0)
                {
                    rtbPrivate.ScrollToEnd(); //滚动到底部
                    IsPrivateHave = sentList.Count();
                }
            }
        }
        private string Collapsed_loading()
        {
            return "2";
        }
        #endregion

        #region 发送消息按钮
        /// <summary>
        /// 发送消息按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSentMsg_Click(object sender, RoutedEventArgs e)
        {
            // A range from ContentStart to ContentEnd yields the plain text of the whole input
            // box.
            TextRange richTextContent = new TextRange(rbMsg.Document.ContentStart, rbMsg.Document.ContentEnd);  //获取消息
            UserEntity sendUser = cboStudent.SelectedItem as UserEntity;
            // Whitespace-only input is rejected as well, because the text is trimmed first.
            if (richTextContent.Text.Trim() == "")
            {
                System.Windows.MessageBox.Show("发送内容不能为空，请重新输入！");
                return;
            }
            else
            {
                #region 群发公共聊天室
                // IsChecked is a nullable bool, so an indeterminate check box counts as unchecked
                // and the message goes the private route.
                if (IsPublicCommu.IsChecked == true) //群发公共聊天室
                {
                    ChatMsg chatMsg = new ChatMsg();
                    chatMsg.SentMsgTime = System.DateTime.Now;
                    // The sender is stored as the teacher's chat entry id, not the teacher's user
                    // id.
                    chatMsg.SenterId = chatId;
                    chatMsg.ChatMsgContent = richTextContent.Text.Trim();
                    chatMsg.IsPublic = 1;
                    bool isResult = myWriteSysService.InsertChatMsg(chatMsg);
                    if (!isResult)
                    {
                        System.Windows.MessageBox.Show("发送失败，请重新发送！");
                        return;
                    }
                    rbMsg.Document.Blocks.Clear();
                    // Local echo in the same layout as UpdatePublicUI, using the teacher name
                    // fetched from the service; the next poll redraws it from the server data.
                    rtbPublic.AppendText(myWriteSysService.GetTeacherById(SysUserID).RealName.Trim() + "(" + Convert.ToDateTime(chatMsg.SentMsgTime).ToString("yyyy-MM-dd HH:mm:ss") + ")");
                    rtbPublic.AppendText(":" + chatMsg.ChatMsgContent + "\r\n");
                    rtbPublic.ScrollToEnd(); //滚动到底部
                #endregion
                }
                else
                {
                    #region 私聊聊天室
                    // With no recipient selected, the private branch does nothing and gives no
                    // message.
                    if (sendUser != null)
                    {
                        // Checks the recipient against the last polled stus, which may be up to 20
                        // seconds old.
                        if (stus.Where(m => m.chatid == sendUser.chatid).Count() > 0)
                        {
                            ChatMsg chatMsg = new ChatMsg();
                            // The recipient is identified by its chat entry id, matching the
                            // chatid shown in the combo.
                            chatMsg.ReperId = sendUser.chatid; //发私聊--给谁
                            chatMsg.SentMsgTime = System.DateTime.Now;
                            chatMsg.SenterId = chatId;
                            chatMsg.ChatMsgContent = richTextContent.Text.Trim();
                            chatMsg.IsPublic = 0;
                            bool isResult = myWriteSysService.InsertChatMsg(chatMsg);
                            if (!isResult)
                            {
                                System.Windows.MessageBox.Show("发送失败，请重新发送！");
                                return;
                            }
                            rbMsg.Document.Blocks.Clear();
                            // The recipient name drops the last four characters of userName;
                            // Substring throws if the name is shorter than four characters.
                            rtbPrivate.AppendText(myWriteSysService.GetTeacherById(SysUserID).RealName.Trim() + "对" + sendUser.userName.Substring(0, sendUser.userName.Length - 4) + "说：  " + Convert.ToDateTime(chatMsg.SentMsgTime).ToString("yyyy-MM-dd HH:mm:ss"));
                            rtbPrivate.AppendText("\r\n          " + chatMsg.ChatMsgContent + "\r\n");
                            rtbPrivate.ScrollToEnd(); //滚动到底部
                        }
                        else
                        {
                            System.Windows.MessageBox.Show("该用户已不再聊天室，请刷新用户列表！");
                            return;
                        }
                    }
                    #endregion
                }
            }
        }
        #endregion

        #region 关闭窗口
        /// <summary>
        /// 关闭窗口 -- 从新绑定chat表 置为聊天室关闭1->0;
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Window_Closed(object sender, EventArgs e)
        {
            // Stops all three polling loops before the chat entry is updated.
            isClose = false;
            Chat chat = myWriteSysService.getChatById(chatId);
            // The online-user queries ask for IsChatInRoom = 1, so setting it to 0 removes this
            // entry from their results.
            chat.IsChatInRoom = 0;
            myWriteSysService.UpdateChat(chat);
        }
        #endregion

        #region 刷新用户列表
        /// <summary>
        /// 刷新用户列表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Image_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Manual refresh: the same query and self-removal as UserBind, but it leaves the list
            // box unchanged. It replaces stus, so the send check uses fresh data, and it needs the
            // teacher's own entry in the result for First to succeed.
            Chat myChat = new Chat();
            myChat.RoleId = 0;
            myChat.IsChatInRoom = 1;
            myChat.ClassSetId = classSetId;
            myChat.UserId = 0;
            stus = myWriteSysService.getOnlineUser(myChat);
            List<UserEntity> targets = stus.ToList<UserEntity>();
            targets.Remove(stus.Where(m => m.chatid == chatId).First()); //移除登记人
            cboStudent.ItemsSource = targets;
            if (cboStudent.Items.Count > 0)
            {
                cboStudent.SelectedIndex = 0;
            }
        }
        #endregion
    }
}
