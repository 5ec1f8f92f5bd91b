namespace WriteSysUtil
{
    /// <summary>
    /// Chat query filter. All fields are plain ints, so an unset field reads 0. isPublic is an int
    /// flag, not bool.
    /// </summary>
    public class ChatFilter
    {
        /// <summary>
        /// 在线交流主键
        /// </summary>
        public int chatID { get; set; }
        /// <summary>
        /// 是否为公有
        /// </summary>
        public int isPublic { get; set; }
        /// <summary>
        /// 班级ID
        /// </summary>
        public int classId { get; set; }
        /// <summary>
        /// 当前登录
        /// </summary>
        public int userId { get; set; }
        /// <summary>
        /// 角色ID  学生查询班级信息
        /// </summary>
        public int roleId { get; set; }
    }


}
