/*
 * Plain filter data for the topic word query, with no logic of its own.
 */
namespace WriteSysUtil
{
    /// <summary>
    /// 话题词汇查询条件：TopicId 为 0、字符串为空表示不限
    /// </summary>
    public class TopicWordFilter
    {
        public int TopicId { get; set; }

        public string TopicWordContent { get; set; }

        public string Meaning { get; set; }
    }
}
