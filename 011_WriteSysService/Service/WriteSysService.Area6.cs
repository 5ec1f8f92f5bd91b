using System;
using System.IO;
using System.ServiceModel;
using WriteSys.WriteSysService;
using WriteSysEntity.DB;
using WriteSysUtil;

namespace WriteSysService
{
    // Area 6: questions, blog, forum, chat, classes, weekly reports, settings (J53-J60).
    public partial class WriteSysService
    {
        public bool AddExerNorm(ExerNorm exerNorm) { throw new NotImplementedException(); }
        public bool AddExerNotice(ExerNotice exerNotice) { throw new NotImplementedException(); }
        public bool Deleteblock(int blockId) { throw new NotImplementedException(); }
        public bool DeleteBlog(int blogId) { throw new NotImplementedException(); }
        public bool DeleteExerNotice(int exerNoticeId) { throw new NotImplementedException(); }
        public bool DeleteQuestion(int questionId) { throw new NotImplementedException(); }
        public bool DeleteTitlelist(int titlelistId) { throw new NotImplementedException(); }
        public bool DeleteWeeklys(int weeklysId) { throw new NotImplementedException(); }
        public blockEntity[] GetAllblock(BlockFilter urRef) { throw new NotImplementedException(); }
        public kind[] GetAllkind(KindFilter urRef) { throw new NotImplementedException(); }
        public blockEntity[] Getblock(out PageInfo pagerinfo, BlockFilter filter, PageInfo page) { throw new NotImplementedException(); }
        public BlogEntity[] GetBlog(out PageInfo pg, BlogFilter filter, PageInfo page) { throw new NotImplementedException(); }
        public BlogAttentionEntity[] GetBlogAttentions(BlogAttentionFilter filter) { throw new NotImplementedException(); }
        public BlogEntity GetBlogById(int blogId) { throw new NotImplementedException(); }
        public BlogCategory[] GetBlogCategory(BlogCategoryFilter urRef) { throw new NotImplementedException(); }
        public BlogReplyEntity[] GetBlogReplys(out PageInfo pageinfo, int blogid, PageInfo page) { throw new NotImplementedException(); }
        public Chat getChatById(int chatId) { throw new NotImplementedException(); }
        public ChatMsgEntity[] getChatMsgByChatFilter(ChatFilter myChatFilter) { throw new NotImplementedException(); }
        public ClassInfoEntity[] GetClassInfoByTeaID(int teaId) { throw new NotImplementedException(); }
        public ClassSet GetClassSetById(int classSetId) { throw new NotImplementedException(); }
        public ClassSet GetClassSetBySetName(string classSetName) { throw new NotImplementedException(); }
        public ExerNorm[] GetExerNormByCategoryIDOrSysUserId(int categoryID, int sysUserId) { throw new NotImplementedException(); }
        public kindEntity[] Getkind(out PageInfo pageInfo, KindFilter filter, PageInfo page) { throw new NotImplementedException(); }
        public ExerNotice[] getNoticeByPage(out PageInfo pinfo, int teaID, PageInfo page) { throw new NotImplementedException(); }
        public UserEntity[] getOnlineUser(Chat chat) { throw new NotImplementedException(); }
        public Question GetQuestionById(int questionId) { throw new NotImplementedException(); }
        public Question[] getQuestionByPage(out PageInfo backinfo, int[] stuList, PageInfo pageinfo) { throw new NotImplementedException(); }
        public Question[] GetQuestionByPageYes(out PageInfo pageAnswer, int[] stuList, PageInfo pageInfo) { throw new NotImplementedException(); }
        public Question[] GetQuestionByStuPageNo(out PageInfo pageInfo2, int[] stuList, PageInfo pageInfo) { throw new NotImplementedException(); }
        public ReplylistEntity[] GetReplylist(out PageInfo pageinfo, ReplylistFilter filter, PageInfo page) { throw new NotImplementedException(); }
        public Student[] GetStudentByClassList(int?[] classList) { throw new NotImplementedException(); }
        public int[] GetStuListByTeachId(int teaId) { throw new NotImplementedException(); }
        public string GetStuNameByQuestionId(int questionId) { throw new NotImplementedException(); }
        public TeachClass[] GetTeachClassByTeaID(int teaId) { throw new NotImplementedException(); }
        public TeachClass[] GetTeachClassByTeaIdByClassName(int sysUserId, string className) { throw new NotImplementedException(); }
        public TitleEntity[] GetTitlelist(out PageInfo pagerinfo, TitlelistFilter filter, PageInfo page) { throw new NotImplementedException(); }
        public Titlelist GetTitlelistById(int titlelistId) { throw new NotImplementedException(); }
        public Weeklys[] GetWeeklyByTeaIdByDate(int teaID, DateTime startweek, DateTime endweek) { throw new NotImplementedException(); }
        public bool Insertblock(block block) { throw new NotImplementedException(); }
        public bool InsertBlog(Blog blog) { throw new NotImplementedException(); }
        public bool InsertBlogAttention(BlogAttention blogAttention) { throw new NotImplementedException(); }
        public bool InsertBlogReadInfo(BlogReadInfo blogReadInfo) { throw new NotImplementedException(); }
        public bool InsertBlogReply(BlogReply blogReply) { throw new NotImplementedException(); }
        public int InsertChat(Chat chat) { throw new NotImplementedException(); }
        public bool InsertChatMsg(ChatMsg chatMsg) { throw new NotImplementedException(); }
        public bool Insertkind(kind kind) { throw new NotImplementedException(); }
        public bool InsertReplylist(replylist replylist) { throw new NotImplementedException(); }
        public bool InsertTitlelist(Titlelist titlelist) { throw new NotImplementedException(); }
        public bool InsertWeeklys(Weeklys weeklys) { throw new NotImplementedException(); }
        public bool Updateblock(block block) { throw new NotImplementedException(); }
        public bool UpdateChat(Chat chat) { throw new NotImplementedException(); }
        public bool UpdateExerNorm(ExerNorm exerNorm) { throw new NotImplementedException(); }
        public bool UpdateQuestion(Question question) { throw new NotImplementedException(); }
        public bool UpdateTitlelist(Titlelist titlelist) { throw new NotImplementedException(); }
        public bool UpdateWeeklys(Weeklys weeklys) { throw new NotImplementedException(); }
    }
}
