/*
 * Holds one blog post and one reply to it as a record you can set freely. It has the post id,
 * title, body, category, reply and read counts, and creation and reply times. It also has ids and
 * names for a user and role, ids and names for a reply user and reply role, and the reply text.
 * Each property reads and writes only its own backing field; none checks input or derives a value
 * from another.
 */
using System;

namespace WriteSysUtil
{
    public class BlogEntity
    {

        private int blogId;
        private string blogTitle;
        private string  blogContent;
        
        private string categoryName;
        private int replyCount;
        private int readCount;
        /// <summary>
        /// createDate and replyTime are non-nullable DateTime, so an unset one reads as
        /// DateTime.MinValue rather than null.
        /// </summary>
        private DateTime createDate;
        private DateTime replyTime;

        /// <summary>
        /// These underscore fields back the lower-case properties such as userId and repuserName.
        /// The rep ids and names are stored apart from userId and roleId, and nothing links any id
        /// to its matching name.
        /// </summary>
        private int _userId;
        private int _roleId;
        private int _repuserId;
        private int _reproleId;
        private string _replyContent;

        private string _userName;
        private string _roleName;
        private string _repuserName;
        private string _reproleName;
        public int BlogId
        {
            set { blogId = value; }
            get { return blogId; }
        }
        public string BlogTitle
        {
            set { blogTitle = value; }
            get { return blogTitle; }
        }
        public string BlogContent
        {
            set { blogContent = value; }
            get { return blogContent; }
        }
        public string CategoryName
        {
            set { categoryName = value; }
            get { return categoryName; }
        }
        /// <summary>
        /// ReplyCount and ReadCount accept any int, negatives included, and nothing in this class
        /// increments them.
        /// </summary>
        public int ReplyCount
        {
            set { replyCount = value; }
            get { return replyCount; }
        }
        public int ReadCount
        {
            set { readCount = value; }
            get { return readCount; }
        }
        public DateTime CreateDate
        {
            set { createDate = value; }
            get { return createDate; }
        }
        public DateTime ReplyTime
        {
            set { replyTime = value; }
            get { return replyTime; }
        }
        public int userId
        {
            set { _userId = value; }
            get { return _userId; }
        }
        public int roleId
        {
            set { _roleId = value; }
            get { return _roleId; }
        }
        public int repuserId
        {
            set { _repuserId = value; }
            get { return _repuserId; }
        }
        public int reproleId
        {
            set { _reproleId = value; }
            get { return _reproleId; }
        }
        public string replyContent
        {
            set { _replyContent = value; }
            get { return _replyContent; }
        }

        public string userName
        {
            set { _userName = value; }
            get { return _userName; }
        }
        public string roleName
        {
            set { _roleName = value; }
            get { return _roleName; }
        }
        public string repuserName
        {
            set { _repuserName = value; }
            get { return _repuserName; }
        }
        public string reproleName
        {
            set { _reproleName = value; }
            get { return _reproleName; }
        }
    }
}
