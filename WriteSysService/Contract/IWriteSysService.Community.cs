/*
 * Declares the community half of the WCF contract: questions, blogs, the block and kind forum
 * records, chat, classes, notices, exercise norms and weekly reports. Because the interface is
 * partial, these methods join the others under the one [ServiceContract] declaration. Each
 * [OperationContract] method becomes a SOAP operation named after the method, so renaming one or
 * changing its parameters changes the message the client must send. Paged look-ups take a request
 * PageInfo and hand a PageInfo back as an out parameter, which travels in the reply next to the
 * returned array.
 */
using System;
using System.ServiceModel;
using WriteSysEntity.DB;
using WriteSysUtil;

namespace WriteSysService
{
    // Questions, blog, BBS, chat, classes, weekly reports, settings: 56 operations.
    public partial interface IWriteSysService
    {
        [OperationContract] bool AddExerNorm(ExerNorm exerNorm);
        [OperationContract] bool AddExerNotice(ExerNotice exerNotice);
        [OperationContract] bool Deleteblock(int blockId);
        [OperationContract] bool DeleteBlog(int blogId);
        [OperationContract] bool DeleteExerNotice(int exerNoticeId);
        [OperationContract] bool DeleteQuestion(int questionId);
        [OperationContract] bool DeleteTitlelist(int titlelistId);
        [OperationContract] bool DeleteWeeklys(int weeklysId);
        /// <summary>
        /// urRef is a filter object, and unlike Getblock this operation carries no PageInfo in or
        /// out.
        /// </summary>
        [OperationContract] blockEntity[] GetAllblock(BlockFilter urRef);
        [OperationContract] kind[] GetAllkind(KindFilter urRef);
        /// <summary>
        /// pagerinfo comes back in the reply message together with the array, so the client reads
        /// both from one call.
        /// </summary>
        [OperationContract] blockEntity[] Getblock(out PageInfo pagerinfo, BlockFilter filter, PageInfo page);
        [OperationContract] BlogEntity[] GetBlog(out PageInfo pg, BlogFilter filter, PageInfo page);
        [OperationContract] BlogAttentionEntity[] GetBlogAttentions(BlogAttentionFilter filter);
        [OperationContract] BlogEntity GetBlogById(int blogId);
        [OperationContract] BlogCategory[] GetBlogCategory(BlogCategoryFilter urRef);
        [OperationContract] BlogReplyEntity[] GetBlogReplys(out PageInfo pageinfo, int blogid, PageInfo page);
        [OperationContract] Chat getChatById(int chatId);
        [OperationContract] ChatMsgEntity[] getChatMsgByChatFilter(ChatFilter myChatFilter);
        [OperationContract] ClassInfoEntity[] GetClassInfoByTeaID(int teaId);
        [OperationContract] ClassSet GetClassSetById(int classSetId);
        [OperationContract] ClassSet GetClassSetBySetName(string classSetName);
        [OperationContract] ExerNorm[] GetExerNormByCategoryIDOrSysUserId(int categoryID, int sysUserId);
        [OperationContract] kindEntity[] Getkind(out PageInfo pageInfo, KindFilter filter, PageInfo page);
        [OperationContract] ExerNotice[] getNoticeByPage(out PageInfo pinfo, int teaID, PageInfo page);
        /// <summary>
        /// The operation name keeps its lower-case first letter; WCF matches operation names
        /// exactly, so the client must use the name as written here.
        /// </summary>
        [OperationContract] UserEntity[] getOnlineUser(Chat chat);
        [OperationContract] Question GetQuestionById(int questionId);
        /// <summary>
        /// The three question pages share one shape: a list of student ids plus a PageInfo go in,
        /// and the served PageInfo comes out.
        /// </summary>
        [OperationContract] Question[] getQuestionByPage(out PageInfo backinfo, int[] stuList, PageInfo pageinfo);
        [OperationContract] Question[] GetQuestionByPageYes(out PageInfo pageAnswer, int[] stuList, PageInfo pageInfo);
        [OperationContract] Question[] GetQuestionByStuPageNo(out PageInfo pageInfo2, int[] stuList, PageInfo pageInfo);
        [OperationContract] ReplylistEntity[] GetReplylist(out PageInfo pageinfo, ReplylistFilter filter, PageInfo page);
        /// <summary>
        /// The class ids are nullable ints, and a null element is serialized as a nil array item
        /// rather than dropped.
        /// </summary>
        [OperationContract] Student[] GetStudentByClassList(int?[] classList);
        [OperationContract] int[] GetStuListByTeachId(int teaId);
        [OperationContract] string GetStuNameByQuestionId(int questionId);
        [OperationContract] TeachClass[] GetTeachClassByTeaID(int teaId);
        [OperationContract] TeachClass[] GetTeachClassByTeaIdByClassName(int sysUserId, string className);
        [OperationContract] TitleEntity[] GetTitlelist(out PageInfo pagerinfo, TitlelistFilter filter, PageInfo page);
        [OperationContract] Titlelist GetTitlelistById(int titlelistId);
        [OperationContract] Weeklys[] GetWeeklyByTeaIdByDate(int teaID, DateTime startweek, DateTime endweek);
        [OperationContract] bool Insertblock(block block);
        [OperationContract] bool InsertBlog(Blog blog);
        [OperationContract] bool InsertBlogAttention(BlogAttention blogAttention);
        [OperationContract] bool InsertBlogCategory(BlogCategory blogCategory);
        [OperationContract] bool InsertBlogReadInfo(BlogReadInfo blogReadInfo);
        [OperationContract] bool InsertBlogReply(BlogReply blogReply);
        /// <summary>
        /// InsertChat answers with an int, where the other inserts in this file answer with bool.
        /// </summary>
        [OperationContract] int InsertChat(Chat chat);
        [OperationContract] bool InsertChatMsg(ChatMsg chatMsg);
        [OperationContract] bool Insertkind(kind kind);
        [OperationContract] bool InsertReplylist(replylist replylist);
        [OperationContract] bool InsertTitlelist(Titlelist titlelist);
        [OperationContract] bool InsertWeeklys(Weeklys weeklys);
        [OperationContract] bool Updateblock(block block);
        [OperationContract] bool UpdateChat(Chat chat);
        [OperationContract] bool UpdateExerNorm(ExerNorm exerNorm);
        [OperationContract] bool UpdateQuestion(Question question);
        [OperationContract] bool UpdateTitlelist(Titlelist titlelist);
        [OperationContract] bool UpdateWeeklys(Weeklys weeklys);
    }
}
