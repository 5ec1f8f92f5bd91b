/*
 * Carries one chat message's text and send time, with both parties given by name rather than by
 * id.
 */
using System;

namespace WriteSysUtil
{
    /// <summary>
    /// 一条聊天消息及发送者、接收者的姓名
    /// </summary>
    public class ChatMsgEntity
    {
        public string senderName { get; set; }

        public string reperName { get; set; }

        public string ChatMsgContent { get; set; }

        public DateTime? SentMsgTime { get; set; }
    }
}
