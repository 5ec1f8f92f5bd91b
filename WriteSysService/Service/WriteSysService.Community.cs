/*
 * Serves the community side of the program: Q&A questions, blog, forum boards, kinds, titles and
 * replies, class chat, teacher classes, weekly reports and exercise settings. Most calls build a
 * fresh business or data-access object, forward the arguments and pass its result back. Listing
 * calls order their query with a tie-break key and hand it to Page with the caller's PageInfo,
 * which returns the adjusted PageInfo through an out parameter. Each row of the page is then
 * mapped to a display entity. Those mappings fill user names through UserRealName, and the three
 * question listings share QuestionPage, differing only in their filter.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using WriteSysEntity.DB;
using WriteSysUtil;
using BlockBll = WriteSysBll.UserBlockBll.BlockBll;
using BlogAttentionBll = WriteSysBll.BlogAttentionBLL.BlogAttentionBll;
using BlogBll = WriteSysBll.BlogBLL.BlogBll;
using BlogCategoryDao = WriteSysDao.BlogCategoryDAO.BlogCategoryDao;
using BlogReplyBll = WriteSysBll.BlogReplyBLL.BlogReplyBll;
using ChatDao = WriteSysDao.ChatDAO.ChatDao;
using ChatMsgBll = WriteSysBll.ChatMsgBll.ChatMsgBll;
using ClassSetBll = WriteSysBll.WriteUser.ClassSetBll;
using ExerNormBll = WriteSysBll.WriteSetting.ExerNormBll;
using ExerNoticeBll = WriteSysBll.TeaExerNotice.ExerNoticeBll;
using KindBll = WriteSysBll.UserKindBll.KindBll;
using QuestionBll = WriteSysBll.WriteOnline.QuestionBll;
using ReplyListBll = WriteSysBll.UserReplyListBll.ReplyListBll;
using StudentBll = WriteSysBll.WriteUser.StudentBll;
using TeachClassBll = WriteSysBll.WriteUser.TeachClassBll;
using TeacherDao = WriteSysDao.WriteUser.TeacherDao;
using TitlelistBll = WriteSysBll.UserTitlelistBll.TitlelistBll;
using WeeklyBll = WriteSysBll.WriteUser.WeeklyBll;

namespace WriteSysService
{
    // Questions, blog, forum, chat, classes, weekly reports, settings.
    public partial class WriteSysService
    {
        public bool AddExerNorm(ExerNorm exerNorm) { return new ExerNormBll().InsertExerNorm(exerNorm); }
        public bool AddExerNotice(ExerNotice exerNotice) { return new ExerNoticeBll().InsertExerNotice(exerNotice); }
        public bool Deleteblock(int blockId) { return new BlockBll().Deleteblock(blockId); }
        public bool DeleteBlog(int blogId) { return new BlogBll().DeleteBlog(blogId); }
        public bool DeleteExerNotice(int exerNoticeId) { return new ExerNoticeBll().DeleteExerNotice(exerNoticeId); }
        public bool DeleteQuestion(int questionId) { return new QuestionBll().DeleteQuestion(questionId); }
        public bool DeleteTitlelist(int titlelistId) { return new TitlelistBll().DeleteTitlelist(titlelistId); }
        public bool DeleteWeeklys(int weeklysId) { return new WeeklyBll().DeleteWeeklys(weeklysId); }
        /// <summary>
        /// ToArray runs the board query first, so ToBlockEntity, with its further lookups per
        /// board, works on loaded rows. Every board matching the filter is mapped, with no paging.
        /// </summary>
        public blockEntity[] GetAllblock(BlockFilter urRef) { return new BlockBll().GetAllblock(urRef).ToArray().Select(ToBlockEntity).ToArray(); }
        /// <summary>
        /// Returns the stored kind rows themselves, without the newest-title details that Getkind
        /// adds.
        /// </summary>
        public kind[] GetAllkind(KindFilter urRef) { return new KindBll().GetAllkind(urRef).ToArray(); }
        public blockEntity[] Getblock(out PageInfo pagerinfo, BlockFilter filter, PageInfo page)
        {
            // Ordering by block_id gives Page a fixed row order, so a page number always picks the
            // same boards. ToBlockEntity then runs only for the rows of the returned page.
            return Page(new BlockBll().GetAllblock(filter).OrderBy(b => b.block_id), page, out pagerinfo).Select(ToBlockEntity).ToArray();
        }
        public BlogEntity[] GetBlog(out PageInfo pg, BlogFilter filter, PageInfo page)
        {
            // Newest blogs come first. BlogId breaks ties between equal CreateDate values, so a
            // blog is neither shown on two pages nor skipped when the window turns pages.
            return Page(new BlogBll().GetAllBlog(filter).OrderByDescending(b => b.CreateDate).ThenByDescending(b => b.BlogId), page, out pg).Select(ToBlogEntity).ToArray();
        }
        public BlogAttentionEntity[] GetBlogAttentions(BlogAttentionFilter filter)
        {
            // Null ids go out as 0, but the name lookups receive the nullable ids, so a missing
            // role reaches UserRealName as null and takes its student branch.
            return new BlogAttentionBll().GetBlogAttentions(filter).Select(a => new BlogAttentionEntity
            {
                srcUserId = a.SrcSysUserID ?? 0, srcRoleId = a.SrcRoleId ?? 0, srcUserName = UserRealName(a.SrcRoleId, a.SrcSysUserID),
                attUserId = a.AttentionSysUserID ?? 0, attRoleId = a.AttentionRoleId ?? 0, attUserName = UserRealName(a.AttentionRoleId, a.AttentionSysUserID)
            }).ToArray();
        }
        /// <summary>
        /// Answers null when no blog has the id, rather than handing null to ToBlogEntity.
        /// </summary>
        public BlogEntity GetBlogById(int blogId) { Blog b = new BlogBll().GetBlogById(blogId); return b == null ? null : ToBlogEntity(b); }
        public BlogCategory[] GetBlogCategory(BlogCategoryFilter urRef) { return new BlogCategoryDao().GetAllBlogCategory(urRef).ToArray(); }
        public BlogReplyEntity[] GetBlogReplys(out PageInfo pageinfo, int blogid, PageInfo page)
        {
            // Replies are read oldest first, with BlogReplyId breaking ties. AsQueryable turns the
            // ordered sequence into the query form that Page takes.
            var replies = new BlogReplyBll().GetAllBlogReply(blogid).OrderBy(r => r.ReplyTime).ThenBy(r => r.BlogReplyId).AsQueryable();
            // roleName stays null for a reply with no Role. One name lookup runs per reply on the
            // page.
            return Page(replies, page, out pageinfo).Select(r => new BlogReplyEntity
            {
                BlogReplyId = r.BlogReplyId, BlogId = r.BlogId, replyContent = r.BlogReplyContent, ReplyTime = r.ReplyTime,
                userId = r.SysUserId, roleId = r.RoleId, userName = UserRealName(r.RoleId, r.SysUserId), roleName = r.Role == null ? null : r.Role.RoleName
            }).ToArray();
        }
        public Chat getChatById(int chatId) { return new ChatDao().GetChatById(chatId); }
        public ChatMsgEntity[] getChatMsgByChatFilter(ChatFilter myChatFilter)
        {
            var bll = new ChatMsgBll();
            // isPublic 1 selects the class's public messages. Any other value, 0 included, selects
            // the private messages of the given role and user in that class.
            var msgs = myChatFilter.isPublic == 1 ? bll.getPublicChatMsg(myChatFilter.classId) : bll.getPrivateChatMsg(myChatFilter.roleId, myChatFilter.userId, myChatFilter.classId);
            // senderName comes from Chat and reperName from Chat1. When either entry is absent,
            // its name goes out as null.
            return msgs.ToArray().Select(m => new ChatMsgEntity
            {
                senderName = m.Chat == null ? null : UserRealName(m.Chat.RoleId, m.Chat.UserId),
                reperName = m.Chat1 == null ? null : UserRealName(m.Chat1.RoleId, m.Chat1.UserId),
                ChatMsgContent = m.ChatMsgContent, SentMsgTime = m.SentMsgTime
            }).ToArray();
        }
        /// <summary>
        /// Loads the teacher's class links before mapping them, so the name lookup in
        /// ToClassInfoEntity runs on loaded rows.
        /// </summary>
        public ClassInfoEntity[] GetClassInfoByTeaID(int teaId) { return new TeachClassBll().GetTeachClassByTeaId(teaId).ToArray().Select(ToClassInfoEntity).ToArray(); }
        public ClassSet GetClassSetById(int classSetId) { return new ClassSetBll().GetClassSetById(classSetId); }
        public ClassSet GetClassSetBySetName(string classSetName) { return new ClassSetBll().GetClassSetBySetName(classSetName); }
        public ExerNorm[] GetExerNormByCategoryIDOrSysUserId(int categoryID, int sysUserId) { return new ExerNormBll().GetExerNormByCategoryIDOrSysUserId(categoryID, sysUserId).ToArray(); }
        public kindEntity[] Getkind(out PageInfo pageInfo, KindFilter filter, PageInfo page)
        {
            // Kinds come in kind_id order, and each kind on the page gets its newest title. A kind
            // with no titles gets 0 ids and null texts.
            return Page(new KindBll().GetAllkind(filter).OrderBy(k => k.kind_id), page, out pageInfo).Select(k =>
            {
                // A fresh KindBll is made per kind, so a page of n kinds costs n extra title
                // lookups on top of the name lookups.
                Titlelist last = new KindBll().GetLastTitle((int)k.kind_id);
                return new kindEntity
                {
                    kindId = (int)k.kind_id, kindName = k.kind_name, LastTitleId = last == null ? 0 : (int)last.title_id, LastTitle = last == null ? null : last.title,
                    TitleUser = last == null ? null : UserRealName(last.RoleId, last.SysUserId), TitleUserId = last == null ? 0 : last.SysUserId ?? 0, roleid = last == null ? 0 : last.RoleId ?? 0
                };
            }).ToArray();
        }
        /// <summary>A teacher's notices, newest first; the class ids (stored as ",3,5,") go out as "3,5", the form the window splits.</summary>
        public ExerNotice[] getNoticeByPage(out PageInfo pinfo, int teaID, PageInfo page)
        {
            // Keeps only the teacher's notices (UserID equals teaID), newest Time first, with
            // ExerNoticeID breaking ties.
            ExerNotice[] notices = Page(new ExerNoticeBll().GetAllExerNotice().Where(n => n.UserID == teaID).OrderByDescending(n => n.Time).ThenByDescending(n => n.ExerNoticeID), page, out pinfo);
            // Trim removes commas at both ends only, so inner separators stay. A null value is
            // left null, and a value made only of commas becomes empty. The change is made on the
            // page's own notice objects before they are returned.
            foreach (ExerNotice n in notices) if (n.ObjClassID != null) n.ObjClassID = n.ObjClassID.Trim(',');
            return notices;
        }
        /// <summary>Users in the chat room of the class; the name ends in a four-character role mark the window cuts off.</summary>
        public UserEntity[] getOnlineUser(Chat chat)
        {
            // If UserRealName answers null, the concatenation still yields the role mark alone,
            // because C# joins null as an empty string. Role 2 gets the teacher mark and every
            // other role the student mark.
            return new ChatDao().getOnlineUser(chat).ToArray().Select(c => new UserEntity
            {
                chatid = c.ChatId, userName = UserRealName(c.RoleId, c.UserId) + (c.RoleId == 2 ? "(教师)" : "(学生)"), roleid = c.RoleId, classSetId = c.ClassSetId, userId = c.UserId
            }).ToArray();
        }
        public Question GetQuestionById(int questionId) { return new QuestionBll().GetQuestionById(questionId); }
        /// <summary>The students' shared questions.</summary>
        public Question[] getQuestionByPage(out PageInfo backinfo, int[] stuList, PageInfo pageinfo) { return QuestionPage(stuList, pageinfo, out backinfo, q => q.ShareStatus == 1); }
        /// <summary>The students' answered questions.</summary>
        public Question[] GetQuestionByPageYes(out PageInfo pageAnswer, int[] stuList, PageInfo pageInfo) { return QuestionPage(stuList, pageInfo, out pageAnswer, q => q.Answer != null && q.Answer != ""); }
        /// <summary>The students' questions not yet answered.</summary>
        public Question[] GetQuestionByStuPageNo(out PageInfo pageInfo2, int[] stuList, PageInfo pageInfo) { return QuestionPage(stuList, pageInfo, out pageInfo2, q => q.Answer == null || q.Answer == ""); }
        /// <summary>A title's replies (filter.titleid), else a user's (userid, roleid).</summary>
        public ReplylistEntity[] GetReplylist(out PageInfo pageinfo, ReplylistFilter filter, PageInfo page)
        {
            var bll = new ReplyListBll();
            // A nonzero titleid wins, and userid and roleid are then ignored. A titleid of 0 lists
            // the replies of user userid in role roleid.
            var replies = filter.titleid != 0 ? bll.GetReplylistByTitle(filter.titleid) : bll.GetAllreplylistByUser(filter.userid, filter.roleid);
            // Oldest reply first, with reply_id breaking ties, so the page order stays fixed.
            return Page(replies.OrderBy(r => r.reply_time).ThenBy(r => r.reply_id), page, out pageinfo).Select(r =>
            {
                // The mapping reads the reply's title, the title's kind and the kind's block
                // without null checks, so each reply on the page has to reach all three.
                Titlelist t = r.Titlelist;
                return new ReplylistEntity
                {
                    reply_id = (int)r.reply_id, title_id = (int)r.title_id, titleTitle = t.title, reply_content = r.reply_content, reply_time = r.reply_time ?? default(DateTime),
                    SysUserID = r.SysUserId ?? 0, RoleId = r.RoleId ?? 0, SysUserName = UserRealName(r.RoleId, r.SysUserId), RoleName = r.Role == null ? null : r.Role.RoleName,
                    kindId = (int)t.kind_id, kindName = t.kind.kind_name, blockId = t.kind.block_id, blockName = t.kind.block.block_name
                };
            }).ToArray();
        }
        public Student[] GetStudentByClassList(int?[] classList) { return new StudentBll().GetStudentByClassList(classList.ToList()).ToArray(); }
        /// <summary>Ids of the students in the teacher's classes.</summary>
        public int[] GetStuListByTeachId(int teaId)
        {
            // Collects the class ids of every class linked to the teacher, then asks for all their
            // students in one call.
            var classes = new TeachClassBll().GetTeachClassByTeaId(teaId).Select(t => t.ClassSetID).ToList();
            return new StudentBll().GetStudentByClassList(classes).Select(s => s.SysUserID).ToArray();
        }
        /// <summary>The real name of the student who asked the question.</summary>
        public string GetStuNameByQuestionId(int questionId)
        {
            Question q = new QuestionBll().GetQuestionById(questionId);
            // Role 0 is passed because any role other than 2 makes UserRealName look in the
            // student table. A missing question answers null.
            return q == null ? null : UserRealName(0, q.Stu_SysUserID);
        }
        public TeachClass[] GetTeachClassByTeaID(int teaId) { return new TeachClassBll().GetTeachClassByTeaId(teaId).ToArray(); }
        public TeachClass[] GetTeachClassByTeaIdByClassName(int sysUserId, string className) { return new TeachClassBll().GetTeachClassByTeaIdByClassName(sysUserId, className).ToArray(); }
        /// <summary>Titles of a kind (filter.kindid), of a user (roleid, userid), or of both; newest first.</summary>
        public TitleEntity[] GetTitlelist(out PageInfo pagerinfo, TitlelistFilter filter, PageInfo page)
        {
            var bll = new TitlelistBll();
            // A kindid of 0 lists the user's titles. A kind with roleid 0 lists every title of the
            // kind, and a kind with a role lists that user's titles in the kind. For example,
            // kindid 4 with roleid 0 takes the kind branch whatever userid holds.
            var titles = filter.kindid == 0 ? bll.GetTitlelistByUser(filter.roleid, filter.userid)
                : filter.roleid == 0 ? bll.GetTitlelistByKind(filter.kindid) : bll.GetTitlelistByKindAndUser(filter.roleid, filter.userid, filter.kindid);
            // Newest title_uptime first, with title_id breaking ties.
            return Page(titles.OrderByDescending(t => t.title_uptime).ThenByDescending(t => t.title_id), page, out pagerinfo).Select(t => new TitleEntity
            {
                TitleId = (int)t.title_id, TitleTitle = t.title, TitleContent = t.title_content, kindName = t.kind.kind_name, blockName = t.kind.block.block_name,
                ReplyCount = (t.reply_count ?? 0).ToString(), ReadCount = (int)(t.click_count ?? 0), CreateDate = t.title_uptime ?? default(DateTime), ReplyTime = t.reply_endtime,
                userId = t.SysUserId ?? 0, roleId = t.RoleId ?? 0, userName = UserRealName(t.RoleId, t.SysUserId), roleName = t.Role == null ? null : t.Role.RoleName
            }).ToArray();
        }
        public Titlelist GetTitlelistById(int titlelistId) { return new TitlelistBll().GetTitlelistById(titlelistId); }
        /// <summary>The teacher's reports that fall within the week from startweek to endweek.</summary>
        public Weeklys[] GetWeeklyByTeaIdByDate(int teaID, DateTime startweek, DateTime endweek)
        {
            // A report matches only when its whole span lies inside the range, both ends
            // inclusive. With a range from the 3rd to the 9th, a report from the 3rd to the 9th
            // matches, but one from the 2nd to the 8th does not.
            return new WeeklyBll().GetAllWeeklys().Where(w => w.WeeklyUserId == teaID && w.WeeklyStartDate >= startweek && w.WeeklyEndDate <= endweek).ToArray();
        }
        public bool Insertblock(block block) { return new BlockBll().Insertblock(block); }
        public bool InsertBlog(Blog blog) { return new BlogBll().InsertBlog(blog); }
        public bool InsertBlogAttention(BlogAttention blogAttention) { return new BlogAttentionBll().InsertBlogAttention(blogAttention); }
        public bool InsertBlogCategory(BlogCategory blogCategory) { return new BlogCategoryDao().InsertBlogCategory(blogCategory); }
        public bool InsertBlogReadInfo(BlogReadInfo blogReadInfo) { return new BlogBll().InsertBlogReadInfo(blogReadInfo); }
        public bool InsertBlogReply(BlogReply blogReply) { return new BlogReplyBll().InsertBlogReply(blogReply); }
        public int InsertChat(Chat chat) { return new ChatDao().InsertChat(chat); }
        public bool InsertChatMsg(ChatMsg chatMsg) { return new ChatMsgBll().InsertChatMsg(chatMsg); }
        public bool Insertkind(kind kind) { return new KindBll().Insertkind(kind); }
        public bool InsertReplylist(replylist replylist) { return new ReplyListBll().Insertreplylist(replylist); }
        public bool InsertTitlelist(Titlelist titlelist) { return new TitlelistBll().InsertTitlelist(titlelist); }
        public bool InsertWeeklys(Weeklys weeklys) { return new WeeklyBll().InsertWeeklys(weeklys); }
        public bool Updateblock(block block) { return new BlockBll().Updateblock(block); }
        public bool UpdateChat(Chat chat) { return new ChatDao().UpdateChat(chat); }
        public bool UpdateExerNorm(ExerNorm exerNorm) { return new ExerNormBll().UpdateExerNorm(exerNorm); }
        public bool UpdateQuestion(Question question) { return new QuestionBll().UpdateQuestion(question); }
        public bool UpdateTitlelist(Titlelist titlelist) { return new TitlelistBll().UpdateTitlelist(titlelist); }
        public bool UpdateWeeklys(Weeklys weeklys) { return new WeeklyBll().UpdateWeeklys(weeklys); }


        /// <summary>A user's real name: role 2 is a teacher, any other a student (the client's convention).</summary>
        private static string UserRealName(int? roleId, int? userId)
        {
            // Any exception from the lookup or from reading RealName is swallowed and gives null,
            // so one bad user cannot fail a whole listing.
            try
            {
                // A null userId is looked up as 0, and a null roleId takes the student branch.
                return roleId == 2 ? new TeacherDao().GetTeacherById(userId ?? 0).RealName : new StudentBll().GetStudentById(userId ?? 0).RealName;
            }
            catch (Exception) { return null; }
        }

        /// <summary>
        /// The filter is an expression, so Where composes it into the question query instead of
        /// testing loaded objects.
        /// </summary>
        private static Question[] QuestionPage(int[] stuList, PageInfo page, out PageInfo info, Expression<Func<Question, bool>> which)
        {
            var questions = new QuestionBll().GetAllQuestionByStuList(stuList.ToList()).Where(which);
            // Newest question first, with QuestionID breaking ties.
            return Page(questions.OrderByDescending(q => q.QuestionTime).ThenByDescending(q => q.QuestionID), page, out info);
        }

        /// <summary>A teacher-class link with its class and the teacher's real name.</summary>
        private static ClassInfoEntity ToClassInfoEntity(TeachClass t)
        {
            // Role 2 is passed so the link's user is always looked up as a teacher. A link without
            // its ClassSet gets null class texts, and null dates become DateTime.MinValue.
            return new ClassInfoEntity
            {
                SysUserId = t.SysUserID, ClassSetId = t.ClassSetID, TeachClassId = t.TeachClassId, UserName = UserRealName(2, t.SysUserID),
                ClassName = t.ClassSet == null ? null : t.ClassSet.ClassName, ClassDes = t.ClassSet == null ? null : t.ClassSet.ClassDes,
                StartDate = t.StartDate ?? default(DateTime), EndDate = t.EndDate ?? default(DateTime)
            };
        }

        private static BlogEntity ToBlogEntity(Blog b)
        {
            // ReplyCount and ReadCount are the sizes of the blog's reply and read-info
            // collections. A null CreateDate becomes DateTime.MinValue.
            return new BlogEntity
            {
                BlogId = (int)b.BlogId, BlogTitle = b.BlogTitle, BlogContent = b.BlogContent, CategoryName = b.BlogCategory == null ? null : b.BlogCategory.CategoryName,
                ReplyCount = b.BlogReply.Count, ReadCount = b.BlogReadInfo.Count, CreateDate = b.CreateDate ?? default(DateTime),
                userId = b.SysUserId ?? 0, roleId = b.RoleId ?? 0, userName = UserRealName(b.RoleId, b.SysUserId), roleName = b.Role == null ? null : b.Role.RoleName
            };
        }

        /// <summary>A board with its kind and title counts and its newest title.</summary>
        private static blockEntity ToBlockEntity(block b)
        {
            var bll = new BlockBll();
            // The newest title and the title count come from the business object, while kindCount
            // is the size of the board's own kind collection.
            Titlelist last = bll.GetLastTitle(b.block_id);
            var e = new blockEntity { blockId = b.block_id, blockName = b.block_name, block_Visible = b.block_Visible, kindCount = b.kind.Count, titleCount = bll.GetTitleCount(b.block_id) };
            // A board without a newest title returns here with its Last and Title fields left
            // unset.
            if (last == null) return e;
            e.LastTitleId = (int)last.title_id; e.LastTitle = last.title; e.TitleCreateDate = last.title_uptime ?? default(DateTime);
            e.TitleUserId = last.SysUserId ?? 0; e.roleid = last.RoleId ?? 0; e.TitleUser = UserRealName(last.RoleId, last.SysUserId); e.TitleReplyCount = (last.reply_count ?? 0).ToString();
            return e;
        }
    }
}
