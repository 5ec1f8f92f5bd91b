/*
 * Flat data carrier for a title, holding its text, block and kind names, counts, creation date,
 * and the poster's and replier's ids, roles and names, plus reply details.
 */
using System;

namespace WriteSysUtil
{
    public class TitleEntity
    {
        public int TitleId { get; set; }
        public string TitleTitle { get; set; }
        public string TitleContent { get; set; }
        public string blockName { get; set; }
        public string kindName { get; set; }
        /// <summary>
        /// ReplyCount and ReplyTime are strings, while ReadCount is an int and CreateDate is a
        /// DateTime.
        /// </summary>
        public string ReplyCount { get; set; }
        public int ReadCount { get; set; }
        public DateTime CreateDate { get; set; }
        public string ReplyTime { get; set; }
        public int userId { get; set; }
        public int roleId { get; set; }
        public int repuserId { get; set; }
        public int reproleId { get; set; }
        public string replyContent { get; set; }
        public string userName { get; set; }
        public string roleName { get; set; }
        public string repuserName { get; set; }
        public string reproleName { get; set; }
        public string lastReply { get; set; }
    }
}
