/*
 * Summarises one block for listing: its ID, name, visibility text, kind and title counts, and
 * details of its latest title such as ID, name, time, author and author role. All fields are
 * declared together at the top and exposed below through plain get/set properties with no logic.
 * Nothing links the latest-title fields to each other or to titleCount, so whoever fills the
 * object must set them together.
 */
using System;
using System.Xml.Serialization;  //加当前命名空间

namespace WriteSysUtil
{
    public class blockEntity
    {
        //板块id
        private int _blockId;
        //板块名称
        private string _blockName;
        //板块显示
        private string _block_Visible;
        private int _kindCount;
        /// <summary>
        /// 最新主题的id
        /// </summary>
        private int _LastTitleId;
        /// <summary>
        /// 最新主题的名称
        /// </summary>
        private string _LastTitle;
        /// <summary>
        /// 最新主题的时间
        /// </summary>
        private DateTime _TitleCreateDate;
        /// <summary>
        /// 最新主题的作者
        /// </summary>
        private string _TitleUser;
        /// <summary>
        /// 最新主题的作者的userId
        /// </summary>
        private int _TitleUserId;
        /// <summary>
        /// 板块最新主题的作者的角色id
        /// </summary>
        private int _roleid;
        /// <summary>
        /// 主题的回复数
        /// </summary>
        private string _TitleReplyCount;

        private int _titleCount;



        public int blockId
        {
            get { return _blockId; }
            set { _blockId = value; }
        }
        public string blockName
        {
            get { return _blockName; }
            set { _blockName = value; }
        }
        /// <summary>
        /// Visibility is free text rather than a bool; this class does not interpret it.
        /// </summary>
        public string block_Visible
        {
            get { return _block_Visible; }
            set { _block_Visible = value; }
        }
        public int kindCount
        {
            get { return _kindCount; }
            set { _kindCount = value; }
        }
        public int LastTitleId
        {
            get { return _LastTitleId; }
            set { _LastTitleId = value; }
        }
        public string LastTitle
        {
            get { return _LastTitle; }
            set { _LastTitle = value; }
        }
        /// <summary>
        /// Non-nullable DateTime, so a block with no latest title reads DateTime.MinValue unless a
        /// value is set.
        /// </summary>
        public DateTime TitleCreateDate
        {
            get { return _TitleCreateDate; }
            set { _TitleCreateDate = value; }
        }
        public string TitleUser
        {
            get { return _TitleUser; }
            set { _TitleUser = value; }
        }
        public int TitleUserId
        {
            get { return _TitleUserId; }
            set { _TitleUserId = value; }
        }
        public int roleid
        {
            get { return _roleid; }
            set { _roleid = value; }
        }
        /// <summary>
        /// The reply count is held as a string, so callers must parse it before doing arithmetic.
        /// </summary>
        public string TitleReplyCount
        {
            get { return _TitleReplyCount; }
            set { _TitleReplyCount = value; }
        }
         public int titleCount
        {
            get { return _titleCount; }
            set { _titleCount = value; }
        }

    }
}
