/*
 * Holds a user's chat ID, name, role, class and user-table ID; all the IDs except chatid are
 * nullable.
 */
using System;
using System.Xml.Serialization;  //加当前命名空间

namespace WriteSysUtil
{
    public class UserEntity
    {

        /// <summary>
        /// Plain int, so it reads 0 when unset, while the Nullable&lt;int&gt; members read null.
        /// </summary>
        private int _chatid;
        /// <summary>
        /// userChat的id
        /// 
        /// </summary>
        public int chatid
        {
            get { return _chatid; }
            set { _chatid = value; }
        }

        private string _userName;
        /// <summary>
        /// 姓名
        /// 
        /// </summary>
        public string userName
        {
            get { return _userName; }
            set { _userName = value; }
        }
        //角色
        private Nullable<int> _roleid;
        /// <summary>
        /// 用户角色id
        /// 
        /// </summary>
        public Nullable<int> roleid
        {
            get { return _roleid; }
            set { _roleid = value; }
        }

        /// <summary>
        /// Nullable&lt;int&gt; is the same type as int?, so classSetId, like roleid and userId,
        /// reads null until set and keeps null distinct from 0.
        /// </summary>
        private Nullable<int> _classSetId;
        /// <summary>
        /// 班级ID
        /// 
        /// </summary>
        public Nullable<int> classSetId
        {
            get { return _classSetId; }
            set { _classSetId = value; }
        }

        private Nullable<int> _userId;
        /// <summary>
        /// 用户表ID
        /// 
        /// </summary>
        public Nullable<int> userId
        {
            get { return _userId; }
            set { _userId = value; }
        }
    }
}
