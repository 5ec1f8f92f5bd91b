namespace WriteSysUtil
{
    /// <summary>
    /// 博客分组查询过滤模型
    /// </summary>
    public class BlogCategoryFilter
    {
        /// <summary>
        /// 用户ID
        /// </summary>
        public int UserId { get; set; }
        /// <summary>
        /// 角色ID
        /// </summary>
        public int RoleId { get; set; }
        /// <summary>
        /// 分组名称
        /// </summary>
        public string CategoryName { get; set; }
    }
}
