/*
 * Plain filter data; the query code that reads it decides how the titles match.
 */
namespace WriteSysUtil
{
    /// <summary>
    /// 范文查询条件：英文标题、中文标题、话题（0 表示不限）
    /// </summary>
    public class EssayFilter
    {
        public string ETitle { get; set; }

        public string CTitle { get; set; }

        public int ThemeId { get; set; }
    }
}
