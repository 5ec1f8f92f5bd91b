/*
 * Plain carrier of one word group: its id, a nullable type id, the text and its meaning.
 */
namespace WriteSysUtil
{
    /// <summary>
    /// 词汇习语
    /// </summary>
    public class WordGroupEntity
    {
        public int WordGroupId { get; set; }

        public int? WordGroupTypeId { get; set; }

        public string WordGroupContent { get; set; }

        public string WordGroupMeaning { get; set; }
    }
}
