/*
 * Holds one blog post's fields, a second group of reply and user fields, and a list of
 * BlogReplyEntity items, all as plain get/set properties over private fields. No property checks
 * or derives anything: each getter returns what was last assigned, and unassigned members keep
 * their defaults of 0, null or DateTime.MinValue.
 */
using System;
using System.Collections.Generic;

namespace WriteSysUtil
{
    public class BlogAndReplyEntity
    {
        /// <summary>
        /// The post fields are neither filled nor checked here, so a new object has BlogId 0 and
        /// null text.
        /// </summary>
        private int _blogId;
        private string _blogTitle;
        private string _blogContent;
        private string _categoryName;
        /// <summary>
        /// ReplyCount is stored on its own and is not kept in step with replys, so an object can
        /// carry ReplyCount 5 while replys is null or empty.
        /// </summary>
        private int _replyCount;
        private int _readCount;
        /// <summary>
        /// Both DateTime fields default to DateTime.MinValue, which is a valid date, so this class
        /// alone cannot tell an unset time from an assigned one.
        /// </summary>
        private DateTime _createDate;
        private DateTime _replyTime;

        /// <summary>
        /// userId/roleId and repuserId/reproleId are two separate id pairs; nothing links or
        /// compares them here.
        /// </summary>
        private int _userId;
        private int _roleId;
        private int _repuserId;
        private int _reproleId;
        private string _replyContent;
        private string _userName;
        private string _roleName;
        /// <summary>
        /// Starts as null because the class creates no list, so code that adds replies must first
        /// assign one through replys.
        /// </summary>
        private List<BlogReplyEntity> _replys;
        public int BlogId
        {
            get
            {
                return _blogId;
            }
            set
            {
                _blogId = value;
            }
        }
        public string BlogTitle
        {
            get
            {
                return _blogTitle;
            }
            set
            {
                _blogTitle = value;
            }
        }
        public string BlogContent
        {
            get
            {
                return _blogContent;
            }
            set
            {
                _blogContent = value;
            }
        }
        public string CategoryName
        {
            get
            {
                return _categoryName;
            }
            set
            {
                _categoryName = value;
            }
        }

        public int ReplyCount
        {
            get
            {
                return _replyCount;
            }
            set
            {
                _replyCount = value;
            }
        }
        public int ReadCount
        {
            get
            {
                return _readCount;
            }
            set
            {
                _readCount = value;
            }
        }
        public DateTime CreateDate
        {
            get
            {
                return _createDate;
            }
            set
            {
                _createDate = value;
            }
        }
        public DateTime ReplyTime
        {
            get
            {
                return _replyTime;
            }
            set
            {
                _replyTime = value;
            }
        }
        /// <summary>
        /// The lower-case properties from here on each wrap exactly one field; for example,
        /// repuserId reads and writes only _repuserId.
        /// </summary>
        public int userId
        {
            get
            {
                return _userId;
            }
            set
            {
                _userId = value;
            }
        }
        public int roleId
        {
            get
            {
                return _roleId;
            }
            set
            {
                _roleId = value;
            }
        }
        public int repuserId
        {
            get
            {
                return _repuserId;
            }
            set
            {
                _repuserId = value;
            }
        }
        public int reproleId
        {
            get
            {
                return _reproleId;
            }
            set
            {
                _reproleId = value;
            }
        }
        public string replyContent
        {
            get
            {
                return _replyContent;
            }
            set
            {
                _replyContent = value;
            }
        }
        public string userName
        {
            get
            {
                return _userName;
            }
            set
            {
                _userName = value;
            }
        }
        public string roleName
        {
            get
            {
                return _roleName;
            }
            set
            {
                _roleName = value;
            }
        }

        /// <summary>
        /// Returns the assigned list reference itself, so changes made through it are seen by every
        /// holder of this object.
        /// </summary>
        public List<BlogReplyEntity> replys
        {
            get
            {
                return _replys;
            }
            set
            {
                _replys = value;
            }
        }

        }
    }
