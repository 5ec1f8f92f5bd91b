/*
 * Exercises the service layer's community features end to end against one database shared by all
 * tests in the xUnit "service" collection. Each test makes its own teachers, classes and students
 * through the fixture's factory methods, with unique names so other tests' rows don't match. It
 * then drives the service calls in the order a user would and checks what the listing queries
 * return. Where a test needs control over times or ownership that the service calls don't offer,
 * it writes rows straight through a database context first. Throughout, role id 2 goes with
 * teachers and 1 with students.
 */
using System;
using System.Linq;
using WriteSysEntity.DB;
using WriteSysUtil;
using Xunit;
using static ServiceFixture;

// Questions, blog, forum, chat, classes, weekly reports, norms, notices.
[Collection("service")]
public class CommunityTests
{
    /// <summary>
    /// The single fixture xUnit injects for the "service" collection; every test here shares it and
    /// its database, so each test relies on fresh ids and unique names rather than on empty tables.
    /// </summary>
    private readonly ServiceFixture fx;
    public CommunityTests(ServiceFixture fx)
    {
        this.fx = fx;
    }

    /// <summary>A teacher teaching a class of one student (names are unique).</summary>
    private Tuple<Teacher, ClassSet, Student> School()
    {
        Teacher tea = fx.MakeTeacher();
        ClassSet cls = fx.MakeClass();
        Student stu = fx.MakeStudent(cls.ClassSetID);
        // The TeachClass row is what links the teacher to the class; the student is linked only
        // through its ClassSetID, so look-ups from teacher to students go teacher, class, student.
        fx.Add(new TeachClass { ClassSetID = cls.ClassSetID, SysUserID = tea.SysUserID });
        return Tuple.Create(tea, cls, stu);
    }

    /// <summary>
    /// Inserts a question straight through the fixture and returns its generated id. A null answer
    /// leaves it unanswered and share 0 leaves it unshared; an answer with share 1 makes it both
    /// answered and shared.
    /// </summary>
    private int Ask(int stuId, string text, string answer = null, int share = 0)
    {
        return fx.Add(new Question { Stu_SysUserID = stuId, QuestionContent = text, QuestionTime = DateTime.Now, Answer = answer, ShareStatus = share }).QuestionID;
    }

    // The teacher's students' unanswered question is answered, shared, then deleted.
    [Fact]
    public void AnswerQuestion()
    {
        var s = School();
        int qid = Ask(s.Item3.SysUserID, ServiceFixture.Unique("why"));
        // Walks teacher to classes and then classes to students in two calls; with School's setup
        // the result is exactly the one student, as the next assertion checks.
        var classes = fx.Service.GetTeachClassByTeaID(s.Item1.SysUserID).Select(m => m.ClassSetID).ToArray();
        int[] stuList = fx.Service.GetStudentByClassList(classes).Select(m => m.SysUserID).ToArray();
        Assert.Equal(new[] { s.Item3.SysUserID }, stuList);
        PageInfo info;
        // The new question has no answer yet, so it must appear in the unanswered list for those
        // students.
        Assert.Contains(fx.Service.GetQuestionByStuPageNo(out info, stuList, Page(5, 0)), q => q.QuestionID == qid);
        Assert.Equal(s.Item3.RealName, fx.Service.GetStuNameByQuestionId(qid));

        Question question = fx.Service.GetQuestionById(qid);
        // The answering teacher's id is stored on the question along with the answer text and time
        // before saving.
        question.SysUserID = s.Item1.SysUserID;
        question.Answer = "because";
        question.AnswerTime = DateTime.Now;
        Assert.True(fx.Service.UpdateQuestion(question));
        // One call that yields the same student ids as the two-step look-up above.
        stuList = fx.Service.GetStuListByTeachId(s.Item1.SysUserID);
        Assert.Equal("because", fx.Service.GetQuestionByPageYes(out info, stuList, Page(4, 0)).Single().Answer);
        // Once answered, the question leaves the unanswered list, so the answered and unanswered
        // lists don't overlap.
        Assert.Empty(fx.Service.GetQuestionByStuPageNo(out info, stuList, Page(5, 0)));

        // Read again before setting the share flag, so the update carries the answer saved just
        // before.
        question = fx.Service.GetQuestionById(qid);
        question.ShareStatus = 1;
        Assert.True(fx.Service.UpdateQuestion(question));
        // Only after ShareStatus becomes 1 does the shared list hold the question.
        Assert.Equal(qid, fx.Service.getQuestionByPage(out info, stuList, Page(4, 0)).Single().QuestionID);
        // Deleting also takes it out of the answered list, which held only this question.
        Assert.True(fx.Service.DeleteQuestion(qid));
        Assert.Empty(fx.Service.GetQuestionByPageYes(out info, stuList, Page(4, 0)));
    }

    // Answered, unanswered and shared questions each land in their own list, newest first.
    [Fact]
    public void QuestionFilters()
    {
        int stu = School().Item3.SysUserID;
        // The three questions a, b and c have no answer; d is answered but not shared; e is
        // answered and shared.
        int open1 = Ask(stu, "a"), open2 = Ask(stu, "b"), open3 = Ask(stu, "c");
        int answered = Ask(stu, "d", "yes"), shared = Ask(stu, "e", "yes", 1);
        int[] list = { stu };
        PageInfo info;
        // Made in the order a, b, c, they come back c, b, a.
        Assert.Equal(new[] { open3, open2, open1 }, fx.Service.GetQuestionByStuPageNo(out info, list, Page(4, 0)).Select(q => q.QuestionID));
        // The answered list holds both answered questions, the shared one included, newest first.
        Assert.Equal(new[] { shared, answered }, fx.Service.GetQuestionByPageYes(out info, list, Page(4, 0)).Select(q => q.QuestionID));
        // The shared list keeps only the question made with share 1.
        Assert.Equal(new[] { shared }, fx.Service.getQuestionByPage(out info, list, Page(4, 0)).Select(q => q.QuestionID));
    }

    // A teacher makes a category and writes a blog in it; another teacher follows, reads and replies; the writer deletes it.
    [Fact]
    public void Blog()
    {
        Teacher writer = fx.MakeTeacher(), reader = fx.MakeTeacher();
        string catName = ServiceFixture.Unique("cat");
        Assert.True(fx.Service.InsertBlogCategory(new BlogCategory { CategoryName = catName, RoleId = 2, SysUserId = writer.SysUserID, CreateDate = DateTime.Now }));
        // The category is found again by owner and role, which gives exactly the one just made.
        BlogCategory cat = fx.Service.GetBlogCategory(new BlogCategoryFilter { UserId = writer.SysUserID, RoleId = 2 }).Single();
        Assert.Equal(catName, cat.CategoryName);
        string title = ServiceFixture.Unique("post");
        Assert.True(fx.Service.InsertBlog(new Blog { BlogTitle = title, BlogContent = "text", BlogCategoryId = cat.BlogCategoryId, CreateDate = DateTime.Now, IfShare = 1, RoleId = 2, SysUserId = writer.SysUserID }));
        PageInfo pg;
        // The same filter is reused after the delete to show the blog is gone from the listing.
        var filter = new BlogFilter { UserId = writer.SysUserID, RoleId = 2, CategoryId = cat.BlogCategoryId, ifShare = 2 };
        BlogEntity be = fx.Service.GetBlog(out pg, filter, Page(16, 0)).Single();
        // The listing joins in the category name and the writer's real name.
        Assert.Equal(new[] { title, cat.CategoryName, writer.RealName }, new[] { be.BlogTitle, be.CategoryName, be.userName });

        // SrcSysUserID is the follower and AttentionSysUserID the one followed; the two look-ups
        // below read this one relation from each side.
        Assert.True(fx.Service.InsertBlogAttention(new BlogAttention { SrcRoleId = 2, SrcSysUserID = reader.SysUserID, AttentionRoleId = 2, AttentionSysUserID = writer.SysUserID, CreateDate = DateTime.Now }));
        Assert.Equal(writer.RealName, fx.Service.GetBlogAttentions(new BlogAttentionFilter { srcRoleId = 2, srcUserId = reader.SysUserID }).Single().attUserName);
        Assert.Equal(reader.RealName, fx.Service.GetBlogAttentions(new BlogAttentionFilter { attRoleId = 2, attUserId = writer.SysUserID }).Single().srcUserName);
        Assert.True(fx.Service.InsertBlogReadInfo(new BlogReadInfo { BlogId = be.BlogId, BlogReadTime = DateTime.Now, RoleId = 2, SysUserId = reader.SysUserID }));
        Assert.True(fx.Service.InsertBlogReply(new BlogReply { BlogId = be.BlogId, BlogReplyContent = "nice", ReplyTime = DateTime.Now, RoleId = 2, SysUserId = reader.SysUserID }));
        // Read again after one read record and one reply have been added, so both counts come back
        // as 1.
        be = fx.Service.GetBlogById(be.BlogId);
        Assert.Equal(new[] { 1, 1 }, new[] { be.ReadCount, be.ReplyCount });
        BlogReplyEntity reply = fx.Service.GetBlogReplys(out pg, be.BlogId, Page(4, 0)).Single();
        // For role 2 the reply's role name comes back as the teacher label.
        Assert.Equal(new[] { "nice", reader.RealName, "教师" }, new[] { reply.replyContent, reply.userName, reply.roleName });

        Assert.True(fx.Service.DeleteBlog(be.BlogId));
        Assert.Empty(fx.Service.GetBlog(out pg, filter, Page(16, 0)));
    }

    // Replies come oldest first, whatever order they were made in.
    [Fact]
    public void BlogRepliesOldestFirst()
    {
        int tea = fx.MakeTeacher().SysUserID;
        long blogId;
        // Built through the context directly so each reply gets its own ReplyTime; the replies
        // ride on the blog's navigation collection and are saved with it in one SaveChanges.
        using (var db = fx.Db())
        {
            var blog = new Blog { BlogTitle = "b", RoleId = 2, SysUserId = tea, CreateDate = DateTime.Now };
            // Reply i is i minutes older than now: r0 is newest and r2, although made last, is two
            // minutes back and so the oldest.
            for (int i = 0; i < 3; i++)
                blog.BlogReply.Add(new BlogReply { BlogReplyContent = "r" + i, ReplyTime = DateTime.Now.AddMinutes(-i), RoleId = 2, SysUserId = tea });
            db.AddToBlog(blog);
            db.SaveChanges();
            blogId = blog.BlogId;
        }
        PageInfo info;
        // The expected r2, r1, r0 is ReplyTime ascending, the reverse of the order they were
        // added. The long id is cast to int for this call.
        Assert.Equal(new[] { "r2", "r1", "r0" }, fx.Service.GetBlogReplys(out info, (int)blogId, Page(4, 0)).Select(r => r.replyContent));
    }

    // A teacher opens a board and a kind, posts a title, replies to it, then removes title and board.
    [Fact]
    public void Forum()
    {
        Teacher tea = fx.MakeTeacher();
        string name = ServiceFixture.Unique("board");
        // block_Visible is a string flag, with "1" used for a visible board.
        Assert.True(fx.Service.Insertblock(new block { block_name = name, block_Visible = "1", RoleId = 2, SysUserId = tea.SysUserID }));
        // Filters by owner and this board's unique name; it is kept so the last step can check the
        // board is gone after deletion.
        var mine = new BlockFilter { roleid = 2, userid = tea.SysUserID, isVisible = "", block_name = name };
        blockEntity board = fx.Service.GetAllblock(mine).Single();
        Assert.True(fx.Service.Insertkind(new kind { block_id = board.blockId, kind_name = "k", kind_Visible = "1" }));
        kind kind = fx.Service.GetAllkind(new KindFilter { blockid = board.blockId, isVisible = "1" }).Single();
        string title = ServiceFixture.Unique("title");
        Assert.True(fx.Service.InsertTitlelist(new Titlelist { kind_id = kind.kind_id, title = title, title_content = "c", title_uptime = DateTime.Now, reply_count = 0, RoleId = 2, SysUserId = tea.SysUserID }));

        PageInfo pg;
        // The paged board listing, restricted to visible boards of this teacher, carries a summary
        // of what the board holds.
        board = fx.Service.Getblock(out pg, new BlockFilter { roleid = 2, userid = tea.SysUserID, isVisible = "1" }, Page(20, 0)).Single();
        // With one kind and one title, the summary names that title as the latest along with its
        // author, and counts 1 of each.
        Assert.Equal(new object[] { title, tea.RealName, 1, 1 }, new object[] { board.LastTitle, board.TitleUser, board.kindCount, board.titleCount });
        Assert.Equal(title, fx.Service.Getkind(out pg, new KindFilter { blockid = board.blockId, isVisible = "1" }, Page(10, 0)).Single().LastTitle);
        // kind_id is long while the filter takes an int, hence the cast.
        TitleEntity te = fx.Service.GetTitlelist(out pg, new TitlelistFilter { kindid = (int)kind.kind_id }, Page(16, 0)).Single();
        Assert.Equal(new[] { title, name, "k", tea.RealName }, new[] { te.TitleTitle, te.blockName, te.kindName, te.userName });

        Assert.True(fx.Service.InsertReplylist(new replylist { title_id = te.TitleId, reply_content = "re", reply_time = DateTime.Now, RoleId = 2, SysUserId = tea.SysUserID }));
        Titlelist t = fx.Service.GetTitlelistById(te.TitleId);
        // The test raises reply_count itself after adding the reply and saves the title; the
        // listing below then expects the string "1".
        t.reply_count = t.reply_count + 1;
        Assert.True(fx.Service.UpdateTitlelist(t));
        ReplylistEntity re = fx.Service.GetReplylist(out pg, new ReplylistFilter { titleid = te.TitleId }, Page(10, 0)).Single();
        Assert.Equal(new[] { "re", tea.RealName, title }, new[] { re.reply_content, re.SysUserName, re.titleTitle });
        // The same reply is found by its author and role as by its title.
        Assert.Equal(re.reply_id, fx.Service.GetReplylist(out pg, new ReplylistFilter { userid = tea.SysUserID, roleid = 2 }, Page(10, 0)).Single().reply_id);
        Assert.Equal("1", fx.Service.GetTitlelist(out pg, new TitlelistFilter { kindid = (int)kind.kind_id }, Page(16, 0)).Single().ReplyCount);

        // Deleting the title also takes its replies out of the reply listing.
        Assert.True(fx.Service.DeleteTitlelist(te.TitleId));
        Assert.Empty(fx.Service.GetReplylist(out pg, new ReplylistFilter { titleid = te.TitleId }, Page(10, 0)));
        // Updateblock gets a fresh object carrying only id, name and visibility; "0" hides the
        // board from the visible-only listing below.
        Assert.True(fx.Service.Updateblock(new block { block_id = board.blockId, block_name = name, block_Visible = "0" }));
        Assert.Empty(fx.Service.Getblock(out pg, new BlockFilter { roleid = 2, userid = tea.SysUserID, isVisible = "1" }, Page(20, 0)));
        Assert.True(fx.Service.Deleteblock(board.blockId));
        Assert.Empty(fx.Service.GetAllblock(mine));
    }

    // Titles by kind list every user's titles of that kind; with a user, only that user's; without a kind, the user's in every kind.
    [Fact]
    public void TitlesByKind()
    {
        int a = fx.MakeTeacher().SysUserID, b = fx.MakeTeacher().SysUserID;
        long k1, k2;
        using (var db = fx.Db())
        {
            // The whole tree of one board, two kinds and three titles is built in memory and saved
            // in one SaveChanges; b1 is stamped a minute later than a1.
            var board = new block { block_name = ServiceFixture.Unique("b"), block_Visible = "1", RoleId = 2, SysUserId = a };
            var kind1 = new kind { kind_name = "k1", kind_Visible = "1" };
            var kind2 = new kind { kind_name = "k2", kind_Visible = "1" };
            board.kind.Add(kind1);
            board.kind.Add(kind2);
            kind1.Titlelist.Add(new Titlelist { title = "a1", title_content = "c", RoleId = 2, SysUserId = a, title_uptime = DateTime.Now });
            kind1.Titlelist.Add(new Titlelist { title = "b1", title_content = "c", RoleId = 2, SysUserId = b, title_uptime = DateTime.Now.AddMinutes(1) });
            kind2.Titlelist.Add(new Titlelist { title = "a2", title_content = "c", RoleId = 2, SysUserId = a, title_uptime = DateTime.Now });
            db.AddToblock(board);
            db.SaveChanges();
            k1 = kind1.kind_id; k2 = kind2.kind_id;
        }
        PageInfo pg;
        // Runs the paged title listing for a filter and keeps only the titles.
        Func<TitlelistFilter, string[]> titles = f => fx.Service.GetTitlelist(out pg, f, Page(16, 0)).Select(t => t.TitleTitle).ToArray();
        // Every user's titles of kind 1, newest first, so b1 comes before a1.
        Assert.Equal(new[] { "b1", "a1" }, titles(new TitlelistFilter { kindid = (int)k1 }));
        // Adding role and user narrows the list to a's own title in that kind.
        Assert.Equal(new[] { "a1" }, titles(new TitlelistFilter { kindid = (int)k1, roleid = 2, userid = a }));
        // With no kind set, a's titles from both kinds come back; they are sorted here because
        // their order is not what is checked.
        Assert.Equal(new[] { "a1", "a2" }, titles(new TitlelistFilter { roleid = 2, userid = a }).OrderBy(t => t));
    }

    // Teacher and student enter the class room, talk in public and in private, the teacher leaves.
    [Fact]
    public void Chat()
    {
        var s = School();
        int cls = s.Item2.ClassSetID, tea = s.Item1.SysUserID;
        // A chat row is one user's presence in a class room; its id, not the user id, is what
        // messages use as sender and recipient.
        var teaChat = new Chat { ClassSetId = cls, RoleId = 2, UserId = tea, IsChatInRoom = 1, InRoomTime = DateTime.Now };
        int teaChatId = fx.Service.InsertChat(teaChat);
        Assert.Equal(teaChatId, fx.Service.InsertChat(teaChat)); // entering again keeps the one row
        int stuChatId = fx.Service.InsertChat(new Chat { ClassSetId = cls, RoleId = 1, UserId = s.Item3.SysUserID, IsChatInRoom = 1, InRoomTime = DateTime.Now });
        // The class's online users carry a display name of real name plus a role label in
        // parentheses.
        UserEntity[] online = fx.Service.getOnlineUser(new Chat { ClassSetId = cls });
        Assert.Equal(s.Item1.RealName + "(教师)", online.Single(u => u.chatid == teaChatId).userName);
        Assert.Equal(s.Item3.RealName + "(学生)", online.Single(u => u.chatid == stuChatId).userName);

        // A public message has no recipient; the private one below sets ReperId to the teacher's
        // chat id and IsPublic 0.
        Assert.True(fx.Service.InsertChatMsg(new ChatMsg { SenterId = teaChatId, ChatMsgContent = "all", SentMsgTime = DateTime.Now, IsPublic = 1 }));
        Assert.True(fx.Service.InsertChatMsg(new ChatMsg { SenterId = stuChatId, ReperId = teaChatId, ChatMsgContent = "psst", SentMsgTime = DateTime.Now, IsPublic = 0 }));
        ChatMsgEntity pub = fx.Service.getChatMsgByChatFilter(new ChatFilter { isPublic = 1, classId = cls }).Single();
        Assert.Equal(new[] { "all", s.Item1.RealName }, new[] { pub.ChatMsgContent, pub.senderName });
        // The private list filters by role and user; the teacher, as recipient, sees the student's
        // message with both sender and recipient names resolved.
        ChatMsgEntity priv = fx.Service.getChatMsgByChatFilter(new ChatFilter { isPublic = 0, roleId = 2, userId = tea, classId = cls }).Single();
        Assert.Equal(new[] { "psst", s.Item3.RealName, s.Item1.RealName }, new[] { priv.ChatMsgContent, priv.senderName, priv.reperName });

        // Leaving the room is an update that sets IsChatInRoom to 0, not a delete, and that alone
        // removes the teacher from the online list.
        Chat chat = fx.Service.getChatById(teaChatId);
        chat.IsChatInRoom = 0;
        Assert.True(fx.Service.UpdateChat(chat));
        Assert.DoesNotContain(fx.Service.getOnlineUser(new Chat { ClassSetId = cls }), u => u.chatid == teaChatId);
    }

    // A private list holds only the messages to or from that user; another pair's private talk stays out of it.
    [Fact]
    public void PrivateChatIsPrivate()
    {
        var s = School();
        int cls = s.Item2.ClassSetID;
        int tea = fx.Service.InsertChat(new Chat { ClassSetId = cls, RoleId = 2, UserId = s.Item1.SysUserID, IsChatInRoom = 1 });
        int stu = fx.Service.InsertChat(new Chat { ClassSetId = cls, RoleId = 1, UserId = s.Item3.SysUserID, IsChatInRoom = 1 });
        // A third chat row in the same class, for a second teacher.
        int other = fx.Service.InsertChat(new Chat { ClassSetId = cls, RoleId = 2, UserId = fx.MakeTeacher().SysUserID, IsChatInRoom = 1 });
        // Private between the student and the second teacher; it must stay out of the first
        // teacher's list even though the student also talks to that teacher.
        fx.Service.InsertChatMsg(new ChatMsg { SenterId = stu, ReperId = other, ChatMsgContent = "not for tea", IsPublic = 0 });
        fx.Service.InsertChatMsg(new ChatMsg { SenterId = tea, ReperId = stu, ChatMsgContent = "from tea", IsPublic = 0 });
        var msgs = fx.Service.getChatMsgByChatFilter(new ChatFilter { isPublic = 0, roleId = 2, userId = s.Item1.SysUserID, classId = cls });
        Assert.Equal(new[] { "from tea" }, msgs.Select(m => m.ChatMsgContent));
        // Only private messages were sent, so the class's public list is empty.
        Assert.Empty(fx.Service.getChatMsgByChatFilter(new ChatFilter { isPublic = 1, classId = cls }));
    }

    // Rule: updating a chat message changes its text; no second message is made.
    [Fact]
    public void UpdateChatMsgChangesTheMessage()
    {
        var s = School();
        int cls = s.Item2.ClassSetID;
        int tea = fx.Service.InsertChat(new Chat { ClassSetId = cls, RoleId = 2, UserId = s.Item1.SysUserID, IsChatInRoom = 1 });
        // Inserted straight through the fixture, so only the update goes through the business
        // layer.
        ChatMsg msg = fx.Add(new ChatMsg { SenterId = tea, ChatMsgContent = "draft", SentMsgTime = DateTime.Now, IsPublic = 1 });
        // A new ChatMsgBll is used directly rather than fx.Service, and it gets a fresh object
        // holding the stored id with new text, not the row read back.
        Assert.True(new WriteSysBll.ChatMsgBll.ChatMsgBll().UpdateChatMsg(new ChatMsg { ChatMsgId = msg.ChatMsgId, SenterId = tea, ChatMsgContent = "final", SentMsgTime = msg.SentMsgTime, IsPublic = 1 }));
        // A public list of exactly "final" shows the row was changed in place and no second
        // message was added.
        Assert.Equal(new[] { "final" }, fx.Service.getChatMsgByChatFilter(new ChatFilter { isPublic = 1, classId = cls }).Select(m => m.ChatMsgContent));
    }

    // A teacher adds a class (the window's duplicate check, then a look-up by name) and lists their classes;
    // another teacher's older class of the same name is not the one found.
    [Fact]
    public void TeacherClasses()
    {
        Teacher tea = fx.MakeTeacher();
        string name = ServiceFixture.Unique("class");
        // The class "theirs" is made first and is taught by another teacher.
        int theirs = fx.Add(new ClassSet { ClassName = name, ClassDes = "theirs" }).ClassSetID;
        fx.Add(new TeachClass { ClassSetID = theirs, SysUserID = fx.MakeTeacher().SysUserID });
        // The look-up is scoped to this teacher, so a class of that name taught by someone else
        // isn't found.
        Assert.Empty(fx.Service.GetTeachClassByTeaIdByClassName(tea.SysUserID, name));
        fx.Add(new ClassSet { ClassName = name, ClassDes = "d" });
        // With two classes of this name, the checks below pass only if this returns the newer one
        // described "d"; returning "theirs" would fail the ClassDes check.
        ClassSet cls = fx.Service.GetClassSetBySetName(name);
        fx.Add(new TeachClass { ClassSetID = cls.ClassSetID, SysUserID = tea.SysUserID });
        Assert.Single(fx.Service.GetTeachClassByTeaIdByClassName(tea.SysUserID, name));
        // Class info rows pair each class with its teacher's real name.
        ClassInfoEntity info = fx.Service.GetClassInfoByTeaID(tea.SysUserID).Single(c => c.ClassSetId == cls.ClassSetID);
        Assert.Equal(new[] { name, "d", tea.RealName }, new[] { info.ClassName, info.ClassDes, info.UserName });
    }

    // One weekly report a teacher a week: added, found for that week, changed, deleted.
    [Fact]
    public void WeeklyReport()
    {
        int tea = fx.MakeTeacher().SysUserID;
        // A seven-day week: the end is six days after the start.
        DateTime start = new DateTime(2024, 3, 4), end = start.AddDays(6);
        Assert.Empty(fx.Service.GetWeeklyByTeaIdByDate(tea, start, end));
        Assert.True(fx.Service.InsertWeeklys(new Weeklys { WeeklyTitle = "w", WeeklyContent = "c", WeeklyUserId = tea, WeeklyStartDate = start, WeeklyEndDate = end, NowDate = DateTime.Now }));
        // Found by teacher together with the start and end of the week.
        Weeklys w = fx.Service.GetWeeklyByTeaIdByDate(tea, start, end).Single();
        w.WeeklyTitle = "w2";
        Assert.True(fx.Service.UpdateWeeklys(w));
        Assert.Equal("w2", fx.Service.GetWeeklyByTeaIdByDate(tea, start, end).Single().WeeklyTitle);
        Assert.True(fx.Service.DeleteWeeklys(w.WeeklyId));
        Assert.Empty(fx.Service.GetWeeklyByTeaIdByDate(tea, start, end));
    }

    // The week's look-up leaves out the teacher's other weeks and other teachers' reports of that week.
    [Fact]
    public void WeeklyByTeacherAndWeek()
    {
        int tea = fx.MakeTeacher().SysUserID, other = fx.MakeTeacher().SysUserID;
        DateTime start = new DateTime(2024, 3, 11);
        using (var db = fx.Db())
        {
            // Three reports: this teacher's previous week, this teacher's current week, and
            // another teacher's current week; only the middle one matches both teacher and week.
            db.AddToWeeklys(new Weeklys { WeeklyTitle = "last", WeeklyUserId = tea, WeeklyStartDate = start.AddDays(-7), WeeklyEndDate = start.AddDays(-1) });
            db.AddToWeeklys(new Weeklys { WeeklyTitle = "this", WeeklyUserId = tea, WeeklyStartDate = start, WeeklyEndDate = start.AddDays(6) });
            db.AddToWeeklys(new Weeklys { WeeklyTitle = "other", WeeklyUserId = other, WeeklyStartDate = start, WeeklyEndDate = start.AddDays(6) });
            db.SaveChanges();
        }
        Assert.Equal("this", fx.Service.GetWeeklyByTeaIdByDate(tea, start, start.AddDays(6)).Single().WeeklyTitle);
    }

    // A teacher's norm for a category is added the first time and changed after; other categories and teachers keep theirs.
    [Fact]
    public void ExerNorms()
    {
        // Two teachers and two categories give three distinct teacher and category pairs below.
        int tea = fx.MakeTeacher().SysUserID, other = fx.MakeTeacher().SysUserID, cat = fx.MakeCategory().CategoryID, cat2 = fx.MakeCategory().CategoryID;
        Assert.Empty(fx.Service.GetExerNormByCategoryIDOrSysUserId(cat, tea));
        Assert.True(fx.Service.AddExerNorm(new ExerNorm { CategoryID = cat, SysUserId = tea, Standard_SentCount = 10 }));
        Assert.True(fx.Service.AddExerNorm(new ExerNorm { CategoryID = cat2, SysUserId = tea, Standard_SentCount = 20 }));
        Assert.True(fx.Service.AddExerNorm(new ExerNorm { CategoryID = cat, SysUserId = other, Standard_SentCount = 30 }));
        // The look-up by category and teacher returns the one row for that pair although the
        // teacher and the category each have another norm.
        ExerNorm norm = fx.Service.GetExerNormByCategoryIDOrSysUserId(cat, tea).Single();
        norm.Standard_SentCount = 12;
        Assert.True(fx.Service.UpdateExerNorm(norm));
        Assert.Equal(12, fx.Service.GetExerNormByCategoryIDOrSysUserId(cat, tea).Single().Standard_SentCount);
        // The other teacher's norm in the same category is untouched by the update.
        Assert.Equal(30, fx.Service.GetExerNormByCategoryIDOrSysUserId(cat, other).Single().Standard_SentCount);
    }

    // A notice to the teacher's class is listed with its class ids in the form the window splits, and deleted.
    [Fact]
    public void ExerNotices()
    {
        var s = School();
        int tea = s.Item1.SysUserID, cls = s.Item2.ClassSetID;
        // The class ids are stored wrapped in commas.
        Assert.True(fx.Service.AddExerNotice(new ExerNotice { UserID = tea, NoticeTitle = "n", NoticeContent = "c", Time = DateTime.Now, ObjClassID = "," + cls + "," }));
        PageInfo pinfo;
        ExerNotice notice = fx.Service.getNoticeByPage(out pinfo, tea, Page(10, 0)).Single();
        // An id n stored as ",n," would split into three parts, so Single() passes only if the
        // listed ObjClassID comes back as the bare id without its commas.
        Assert.Equal(s.Item2.ClassName, fx.Service.GetClassSetById(Convert.ToInt32(notice.ObjClassID.Split(',').Single())).ClassName);
        Assert.True(fx.Service.DeleteExerNotice(notice.ExerNoticeID));
        Assert.Empty(fx.Service.getNoticeByPage(out pinfo, tea, Page(10, 0)));
    }
}
