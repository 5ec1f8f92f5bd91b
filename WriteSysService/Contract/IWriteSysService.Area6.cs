using System;
using System.ServiceModel;
using WriteSysEntity.DB;
using WriteSysUtil;

namespace WriteSysService
{
    // Area 6: questions, blog, BBS, chat, classes, weekly reports, settings (J53-J60). 56 operations; the comment gives the jobs that call each one.
    public partial interface IWriteSysService
    {
        [OperationContract] bool AddExerNorm(ExerNorm exerNorm); // J59
        [OperationContract] bool AddExerNotice(ExerNotice exerNotice); // J60
        [OperationContract] bool Deleteblock(int blockId); // J55
        [OperationContract] bool DeleteBlog(int blogId); // J54
        [OperationContract] bool DeleteExerNotice(int exerNoticeId); // J60
        [OperationContract] bool DeleteQuestion(int questionId); // J53
        [OperationContract] bool DeleteTitlelist(int titlelistId); // J55
        [OperationContract] bool DeleteWeeklys(int weeklysId); // J58
        [OperationContract] blockEntity[] GetAllblock(BlockFilter urRef); // J55
        [OperationContract] kind[] GetAllkind(KindFilter urRef); // J55
        [OperationContract] blockEntity[] Getblock(out PageInfo pagerinfo, BlockFilter filter, PageInfo page); // J55
        [OperationContract] BlogEntity[] GetBlog(out PageInfo pg, BlogFilter filter, PageInfo page); // J54
        [OperationContract] BlogAttentionEntity[] GetBlogAttentions(BlogAttentionFilter filter); // J54
        [OperationContract] BlogEntity GetBlogById(int blogId); // J54
        [OperationContract] BlogCategory[] GetBlogCategory(BlogCategoryFilter urRef); // J54
        [OperationContract] BlogReplyEntity[] GetBlogReplys(out PageInfo pageinfo, int blogid, PageInfo page); // J54
        [OperationContract] Chat getChatById(int chatId); // J56
        [OperationContract] ChatMsgEntity[] getChatMsgByChatFilter(ChatFilter myChatFilter); // J56
        [OperationContract] ClassInfoEntity[] GetClassInfoByTeaID(int teaId); // J57 J58
        [OperationContract] ClassSet GetClassSetById(int classSetId); // J60
        [OperationContract] ClassSet GetClassSetBySetName(string classSetName); // J57
        [OperationContract] ExerNorm[] GetExerNormByCategoryIDOrSysUserId(int categoryID, int sysUserId); // J59
        [OperationContract] kindEntity[] Getkind(out PageInfo pageInfo, KindFilter filter, PageInfo page); // J55
        [OperationContract] ExerNotice[] getNoticeByPage(out PageInfo pinfo, int teaID, PageInfo page); // J60
        [OperationContract] UserEntity[] getOnlineUser(Chat chat); // J56
        [OperationContract] Question GetQuestionById(int questionId); // J53
        [OperationContract] Question[] getQuestionByPage(out PageInfo backinfo, int[] stuList, PageInfo pageinfo); // J53
        [OperationContract] Question[] GetQuestionByPageYes(out PageInfo pageAnswer, int[] stuList, PageInfo pageInfo); // J53
        [OperationContract] Question[] GetQuestionByStuPageNo(out PageInfo pageInfo2, int[] stuList, PageInfo pageInfo); // J53
        [OperationContract] ReplylistEntity[] GetReplylist(out PageInfo pageinfo, ReplylistFilter filter, PageInfo page); // J55
        [OperationContract] Student[] GetStudentByClassList(int?[] classList); // J53
        [OperationContract] int[] GetStuListByTeachId(int teaId); // J53
        [OperationContract] string GetStuNameByQuestionId(int questionId); // J53
        [OperationContract] TeachClass[] GetTeachClassByTeaID(int teaId); // J53
        [OperationContract] TeachClass[] GetTeachClassByTeaIdByClassName(int sysUserId, string className); // J57
        [OperationContract] TitleEntity[] GetTitlelist(out PageInfo pagerinfo, TitlelistFilter filter, PageInfo page); // J55
        [OperationContract] Titlelist GetTitlelistById(int titlelistId); // J55
        [OperationContract] Weeklys[] GetWeeklyByTeaIdByDate(int teaID, DateTime startweek, DateTime endweek); // J58
        [OperationContract] bool Insertblock(block block); // J55
        [OperationContract] bool InsertBlog(Blog blog); // J54
        [OperationContract] bool InsertBlogAttention(BlogAttention blogAttention); // J54
        [OperationContract] bool InsertBlogCategory(BlogCategory blogCategory); // J54
        [OperationContract] bool InsertBlogReadInfo(BlogReadInfo blogReadInfo); // J54
        [OperationContract] bool InsertBlogReply(BlogReply blogReply); // J54
        [OperationContract] int InsertChat(Chat chat); // J56
        [OperationContract] bool InsertChatMsg(ChatMsg chatMsg); // J56
        [OperationContract] bool Insertkind(kind kind); // J55
        [OperationContract] bool InsertReplylist(replylist replylist); // J55
        [OperationContract] bool InsertTitlelist(Titlelist titlelist); // J55
        [OperationContract] bool InsertWeeklys(Weeklys weeklys); // J58
        [OperationContract] bool Updateblock(block block); // J55
        [OperationContract] bool UpdateChat(Chat chat); // J56
        [OperationContract] bool UpdateExerNorm(ExerNorm exerNorm); // J59
        [OperationContract] bool UpdateQuestion(Question question); // J53
        [OperationContract] bool UpdateTitlelist(Titlelist titlelist); // J55
        [OperationContract] bool UpdateWeeklys(Weeklys weeklys); // J58
    }
}
