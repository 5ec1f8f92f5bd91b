/*
 * Plain carrier of one sentence pattern: its text, its meaning and a nullable category id.
 */
namespace WriteSysUtil
{
    /// <summary>
    /// 句型
    /// </summary>
    public class SentPatternEntity
    {
        public int SentPatternID { get; set; }

        public int? SentPatternCategoryID { get; set; }

        public string SentPatternContent { get; set; }

        public string Meaning { get; set; }
    }
}
