/*
 * Flattens one blog reply together with the replying user and role, by both id and name, into a
 * single object.
 */
using System;

namespace WriteSysUtil
{
    /// <summary>
    /// 博客的一条回复及回复者
    /// </summary>
    public class BlogReplyEntity
    {
        public long BlogReplyId { get; set; }

        public long? BlogId { get; set; }

        public string replyContent { get; set; }

        public DateTime? ReplyTime { get; set; }

        public int? userId { get; set; }

        public int? roleId { get; set; }

        public string userName { get; set; }

        public string roleName { get; set; }
    }
}
