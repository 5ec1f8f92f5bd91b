namespace WriteSysUtil
{
    /// <summary>
    /// 博客查询条件：UserId、RoleId、CategoryId 为 0 表示不限，ifShare 为 2 表示不限
    /// </summary>
    public class BlogFilter
    {
        public int UserId { get; set; }

        public int RoleId { get; set; }

        public int CategoryId { get; set; }

        public int ifShare { get; set; }
    }
}
