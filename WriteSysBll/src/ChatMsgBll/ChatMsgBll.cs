/*
 * Handles chat messages by passing each operation to a new ChatMsgDao that is built over the one
 * WriteSysEntities context the constructor fetches from DBContextManager. All ChatMsgDao objects
 * made by one instance share that context. Every method catches any exception, logs its message
 * through WriteSysLog and returns a fallback value: false for delete, insert and update, and null
 * for the three queries. Callers can learn of a failure only from that return value.
 */
using System;
using System.Linq;
using WriteSysUtil;
using WriteSysEntity.DB;
using WriteSysEntity.DBManager;
using WriteSysDao.ChatMsgDAO;

namespace WriteSysBll.ChatMsgBll
{
   public class ChatMsgBll
    {
        private const string className = "ChatMsgBll";
        /// <summary>
        /// Set once by the constructor and passed to every ChatMsgDao this instance creates.
        /// </summary>
        private WriteSysEntities DBContext;
        public ChatMsgBll()
        {
            // If GetDBContext throws, the exception is discarded and DBContext keeps its default
            // null, which each method then passes to ChatMsgDao.
            try
            {
                DBContext = WriteSysEntity.DBManager.DBContextManager.GetDBContext();
            }
            catch (Exception ex)
            {
                
            }
        }

        public bool DeleteChatMsg(int m_ChatMsgId)
        {
            try
            {
                ChatMsgDao cmd = new ChatMsgDao(DBContext);
               // The caller gets false both when the DAO reports false and when the catch below
               // handles an exception, and cannot tell the two cases apart.
               return cmd.DeleteChatMsg(m_ChatMsgId);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "DeleteChatMsg", className);
                return false;
            }
        }

        public bool InsertChatMsg(ChatMsg m_ChatMsg)
        {
            try
            {
                ChatMsgDao cmd = new ChatMsgDao(DBContext);
               // The DAO's result is returned as is. Only a thrown exception is turned into false.
               return cmd.InsertChatMsg(m_ChatMsg);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "InsertChatMsg", className);
                return false;
            }
        }

       public bool UpdateChatMsg(ChatMsg m_ChatMsg)
        {
            try
            {
                ChatMsgDao cmd = new ChatMsgDao(DBContext);
                return cmd.UpdateChatMsg(m_ChatMsg);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "UpdateChatMsg", className);
                return false;
            }
        }
        public IQueryable<ChatMsg> getPublicChatMsg(int classId)
        {
            try
            {
                ChatMsgDao cmd = new ChatMsgDao(DBContext);
               // Only exceptions thrown while the DAO call runs are caught here. The returned
               // IQueryable is enumerated later by the caller, outside this try.
               return cmd.getPublicChatMsg(classId);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "InsertChatMsg", className);
                return null;
            }
        }
        public IQueryable<ChatMsg> getPrivateChatMsg(int roleId, int userId,int classId)
        {
            try
            {
                ChatMsgDao cmd = new ChatMsgDao(DBContext);
               // The three ids are forwarded unchanged and in the same order, roleId, userId,
               // classId, with no checks at this level.
               return cmd.getPrivateChatMsg(roleId, userId, classId);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "InsertChatMsg", className);
                return null;
            }
        }
        public IQueryable<ChatMsg> getChatMsg(int chatId)
        {
            try
            {
                ChatMsgDao cmd = new ChatMsgDao(DBContext);
                // A null return means the DAO threw, so callers must test for null before
                // enumerating.
                return cmd.getChatMsg(chatId);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "InsertChatMsg", className);
                return null;
            }
        }

    }
}
