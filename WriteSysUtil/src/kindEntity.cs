/*
 * Carries one forum category joined with its latest topic and that topic's author. The
 * latest-topic fields keep their defaults, 0 or null, unless they are set.
 */
namespace WriteSysUtil
{
    /// <summary>
    /// 论坛分类及其最新主题
    /// </summary>
    public class kindEntity
    {
        public int kindId { get; set; }

        public string kindName { get; set; }

        /// <summary>
        /// 最新主题的id、名称、作者、作者的userId 和角色id
        /// </summary>
        public int LastTitleId { get; set; }

        public string LastTitle { get; set; }

        public string TitleUser { get; set; }

        public int TitleUserId { get; set; }

        public int roleid { get; set; }
    }
}
