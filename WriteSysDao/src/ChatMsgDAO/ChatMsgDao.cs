/*
 * Reads and writes the ChatMsg table through a WriteSysEntities context, with insert, update and
 * delete following the same save-and-check pattern. A failed save returns false, and errors are
 * logged and thrown again. Three read methods build deferred queries: public messages of a class,
 * private messages where a given user appears in either chat link, and all messages sent or
 * received under one chat id. Because the queries are deferred, database errors from them surface
 * when the caller enumerates the result, not inside these try blocks.
 */
using System;
using System.Linq;
using WriteSysEntity.DB;
using WriteSysEntity;
using WriteSysEntity.DBManager;
using WriteSysUtil;

namespace WriteSysDao.ChatMsgDAO
{
    public class ChatMsgDao
    {
        private const string className = "ChatMsgDao";
        private WriteSysEntities DBContext;

        public ChatMsgDao()
        {
            try
            {
                DBContext = DBContextManager.GetDBContext();
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Handing in an existing context lets this DAO share tracked objects with its caller.
        /// </summary>
        public ChatMsgDao(WriteSysEntities mDBContext) {
            DBContext = mDBContext;
        }

        public bool InsertChatMsg(ChatMsg m_ChatMsg)
        {
            try
            {
                DBContext.AddToChatMsg(m_ChatMsg);
                // A return of 0 from SaveChanges makes the method report false.
                int line = DBContext.SaveChanges();
                if (line < 1)
                    return false;
                return true;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "InsertChatMsg", className);
                throw ex;
            }
        }

        public bool UpdateChatMsg(ChatMsg m_ChatMsg)
        {
            try
            {
                var MyChatMsg = (from p in DBContext.ChatMsg
                                      where p.ChatMsgId == m_ChatMsg.ChatMsgId
                                      select p).First<ChatMsg>();
                // Only ChatMsgContent is copied from the argument. The sender, receiver and public
                // flag stay as stored.
                MyChatMsg.ChatMsgContent = m_ChatMsg.ChatMsgContent;
                int line = DBContext.SaveChanges();
                if (line < 1)
                    return false;
                return true;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "UpdateChatMsg", className);
                throw ex;
            }
        }

        public bool DeleteChatMsg(int m_ChatMsgId)
        {
            try
            {
                // First throws when the id is absent, and that error is logged and thrown again.
                var DeleteChatMsg = (from p in DBContext.ChatMsg
                                      where p.ChatMsgId == m_ChatMsgId
                                      select p).First<ChatMsg>();
                DBContext.DeleteObject(DeleteChatMsg);
                int line = DBContext.SaveChanges();
                if (line < 1)
                    return false;
                return true;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "DeleteChatMsg", className);
                throw ex;
            }
        }
        public IQueryable<ChatMsg> getPublicChatMsg(int classId) {
            try
            {
                // Messages count as public when IsPublic is 1, and they are matched by their
                // Chat's ClassSetId. Sorting by descending id and taking 100 keeps the newest
                // messages.
                var myChatMsg = (from c in DBContext.ChatMsg
                            where c.Chat.ClassSetId == classId && c.IsPublic == 1
                            orderby c.ChatMsgId descending
                            select c).
                            Take(100);
                // Sorting again by ascending id puts that newest slice in id order. For example,
                // with ids 1 to 250 the caller gets 151 to 250, oldest first.
                return (from m in myChatMsg
                        orderby m.ChatMsgId select m);
                
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "DeleteChatMsg", className);
                throw ex;
            }
        }
        public IQueryable<ChatMsg> getPrivateChatMsg(int roleId,int userId,int classId)
        {
            try
            {
                // && binds tighter than ||, so each side checks the full role, user and class
                // triple on Chat or on Chat1. IsPublic 0 then applies to both sides.
                var myChatMsg = (from c in DBContext.ChatMsg
                             where (c.Chat.RoleId == roleId && c.Chat.UserId == userId && c.Chat.ClassSetId == classId || c.Chat1.RoleId == roleId && c.Chat1.UserId == userId && c.Chat1.ClassSetId == classId)&& c.IsPublic == 0
                             orderby c.ChatMsgId descending
                             select c).
                             Take(50);
                // The 50 newest private messages come back in ascending id order.
                return (from m in myChatMsg
                        orderby m.ChatMsgId
                        select m);

            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "DeleteChatMsg", className);
                throw ex;
            }
        }

        public IQueryable<ChatMsg> getChatMsg(int chatId)
        {
            try
            {
                // Matches messages whose SenterId or ReperId equals chatId, with no ordering and
                // no size limit.
                var myChatMsg = from c in DBContext.ChatMsg
                                where c.SenterId == chatId ||c.ReperId==chatId
                                select  c;
                return myChatMsg;

            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "DeleteChatMsg", className);
                throw ex;
            }
        }
        }
}
