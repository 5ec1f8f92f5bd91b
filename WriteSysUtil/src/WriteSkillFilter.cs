/*
 * Plain filter data; both fields are free-text strings.
 */
namespace WriteSysUtil
{
    /// <summary>
    /// 写作技巧查询条件：标题、内容
    /// </summary>
    public class WriteSkillFilter
    {
        public string Title { get; set; }

        public string content { get; set; }
    }
}
